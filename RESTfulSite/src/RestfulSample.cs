/*
 * Fetches a sample by numeric id as a string over HTTP, building the URL either by plain
 * concatenation or through Flurl's fluent path building.
 */
namespace RESTfulSite
{
    using System.Net.Http;
    using System.Threading.Tasks;
    using Flurl;
    using Flurl.Http;

    public class RestfulSample : IRestfulSample
    {
        static readonly HttpClient client = new HttpClient();

        readonly string address;

        public RestfulSample(string address)
        {
            this.address = address;
        }

        public Task<string> GetSample(int id)
        {
            return client.GetStringAsync(address + "/" + id);
        }

        public Task<string> GetSampleUsingFluentInterface(int id)
        {
            return address.AppendPathSegment(id).GetStringAsync();
        }
    }
}
