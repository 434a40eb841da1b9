/*
 * Speeds up string folding when the fold expression is exactly a + constant + b: the expression
 * tree is inspected, and a matching shape is served by a StringBuilder join. Any other shape falls
 * back to compiling the expression and running the standard LINQ fold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;

namespace RESTfulExtension
{
    /// <summary>
    /// https://msdn.microsoft.com/ja-jp/library/dd460700(v=vs.90).aspx
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>
        /// The first element is written alone, then each later one is preceded by the delimiter. An
        /// empty source throws from First, and the source is enumerated twice.
        /// </summary>
        static String Join(this IEnumerable<string> source, String delimiter)
        {
            StringBuilder ret = new StringBuilder();
            ret.Append(source.First());
            foreach (var s in source.Skip(1))
            {
                ret.Append(delimiter);
                ret.Append(s);
            }
            return ret.ToString();
        }

        public static string Aggregate(this IEnumerable<string> source, Expression<Func<string, string, string>> func)
        {


            //https://msdn.microsoft.com/ja-jp/library/orm-9780596000271-01-15.aspx

            var exp = func.Body as BinaryExpression;
            // For (a, b) => a + ", " + b the tree is (a + ", ") + b, so {"x","y","z"} becomes "x,
            // y, z".
            if (exp != null && exp.NodeType == ExpressionType.Add)
            {
                var left = exp.Left as BinaryExpression;
                if (left != null && left.NodeType == ExpressionType.Add)
                {

                    var s = left.Left as ParameterExpression;
                    if (s != null)
                    {
                        var str = left.Right as ConstantExpression;
                        if (str != null)
                        {
                            var right = exp.Right as ParameterExpression;
                            if(right != null)
                            {
                                // Checking parameter order keeps b + ", " + a off the fast path,
                                // since joining would not reverse the order.
                                if(
                                    s.Name == func.Parameters[0].Name &&
                                    right.Name == func.Parameters[1].Name
                                )
                                {
                                    return source.Join((string)str.Value);
                                }
                            }

                        }
                    }
                }
            }
            // Compile returns a Func, so the Enumerable.Aggregate overload runs here, not this
            // method again.
            return source.Aggregate(func.Compile());
        }

    }
}
