/*
 * Tests both fetch methods of RestfulSample against an in-process HttpListener that answers each
 * request with "sample " plus the id taken from the path.
 */
namespace RESTfulSite
{
    using System.Net;
    using System.Text;
    using System.Threading.Tasks;
    using Xunit;

    public class RestfulSampleTest
    {
        [Fact]
        public async Task GetSample()
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:8123/samples/");
            listener.Start();
            _ = Task.Run(async () =>
            {
                while (true)
                {
                    var context = await listener.GetContextAsync();
                    // For "/samples/1" the segments are "/", "samples/", "1", so index 2 is the
                    // id.
                    context.Response.Close(Encoding.UTF8.GetBytes("sample " + context.Request.Url.Segments[2]), false);
                }
            });
            IRestfulSample sample = new RestfulSample("http://localhost:8123/samples");
            Assert.Equal("sample 1", await sample.GetSample(1));
            Assert.Equal("sample 2", await sample.GetSampleUsingFluentInterface(2));
            // Stopping makes the pending GetContextAsync fail, which ends the discarded background
            // loop.
            listener.Stop();
        }
    }
}
