/*
 * Declares a contract of two asynchronous operations, each mapping an integer id to a string.
 */
namespace RESTfulSite
{
    using System.Threading.Tasks;

    public interface IRestfulSample
    {
        Task<string> GetSample(int id);

        Task<string> GetSampleUsingFluentInterface(int id);
    }
}
