using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace Zalnovio.Tests
{
    // Drives the site that "./run.sh test" serves as a browser would; the rows come from tests/seed.sql.
    public class SiteTests
    {
        readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
        {
            BaseAddress = new Uri("http://127.0.0.1:8080/")
        };

        async Task<(string Url, string Html)> Open(string url, HttpContent content = null)
        {
            var response = content == null ? await client.GetAsync(url) : await client.PostAsync(url, content);
            return (response.RequestMessage.RequestUri.PathAndQuery, await response.Content.ReadAsStringAsync());
        }

        async Task<string[]> Ask(string service, string prefixText, int count)
        {
            var json = new StringContent(JsonSerializer.Serialize(new { prefixText, count }), Encoding.UTF8, "application/json");
            var answer = JsonDocument.Parse((await Open(service, json)).Html).RootElement.GetProperty("d");
            return answer.EnumerateArray().Select(e => e.GetString()).OrderBy(s => s).ToArray();
        }

        [Fact]
        public async Task Services_ListRegistrantsNotYetServed_ByPrefix_AtMostCount()
        {
            Assert.Equal(new[] { "Ana Souza", "Antonio Pereira" }, await Ask("WSnome.asmx/Retornanome", "A", 10));
            Assert.Single(await Ask("WSnome.asmx/Retornanome", "A", 1));
            Assert.Equal(new[] { "11122233344", "11155566677" }, await Ask("WSCPF.asmx/Retornacpf", "111", 10));
            Assert.Empty(await Ask("WSCPF.asmx/Retornacpf", "222", 10));
        }
    }
}
