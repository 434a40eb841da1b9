/*
 * Checks that Aggregate folds left to right and throws on an empty sequence.
 */
namespace RESTfulExtension
{
    using System;
    using Xunit;

    public class EnumerableExtensionsTest
    {
        [Fact]
        public void Aggregate()
        {
            var source = new[] { "a", "b", "c" };
            Assert.Equal("a, b, c", source.Aggregate((a, b) => a + ", " + b));
            // Swapping arguments exposes the order: "a","b" gives "b-a", then with "c" gives
            // "c-b-a".
            Assert.Equal("c-b-a", source.Aggregate((a, b) => b + "-" + a));
            Assert.Throws<InvalidOperationException>(() => new string[0].Aggregate((a, b) => a + ", " + b));
        }
    }
}
