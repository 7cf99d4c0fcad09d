using System;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Xunit;

namespace PaperApp.Tests.NewsApi
{
    /// <summary>The publisher's servers stand-in, started in-process on a free loopback port.</summary>
    public sealed class NewsApiFixture : IDisposable
    {
        public WebApplication App { get; } = global::NewsApi.NewsApiServer.Start("http://127.0.0.1:0", null);

        public HttpClient Client { get; }

        public NewsApiFixture()
        {
            Client = new HttpClient { BaseAddress = new Uri(App.Urls.First()) };
        }

        public JsonElement Get(string path) => JsonDocument.Parse(Client.GetStringAsync(path).GetAwaiter().GetResult()).RootElement;

        public void Dispose()
        {
            Client.Dispose();
            App.StopAsync().GetAwaiter().GetResult();
        }
    }

    public class NewsApiTests : IClassFixture<NewsApiFixture>
    {
        private readonly NewsApiFixture _server;

        public NewsApiTests(NewsApiFixture server)
        {
            _server = server;
        }

        [Fact]
        public void OverviewFollowsTheRegionOfTheCity()
        {
            // 2000 is Antwerpen's own zip; 3600 (Genk) belongs to the Limburg region through its master zip.
            var antwerp = _server.Get("/api/v2/publication/2000?preview=false");
            var genk = _server.Get("/api/v2/publication/3600?preview=false");

            string Codes(JsonElement o) => string.Join(",", o.GetProperty("PublicationList").GetProperty("Publications").EnumerateArray()
                .Select(p => p.GetProperty("PublicationCode").GetString()).Distinct().OrderBy(c => c));
            Assert.Contains("NB_ANT", Codes(antwerp));
            Assert.DoesNotContain("NB_LIM", Codes(antwerp));
            Assert.Contains("NB_LIM", Codes(genk));
            Assert.NotEqual(antwerp.GetProperty("Hash").GetString(), genk.GetProperty("Hash").GetString());
            Assert.StartsWith("https://newsapi.dailypaper.example/", antwerp.GetProperty("PublicationList").GetProperty("Publications")[0].GetProperty("Url").GetString());
        }

        [Fact]
        public void ArchiveCategoryPagesAreDisjointAndEndWithoutMore()
        {
            JsonElement Page(int n) => _server.Get($"/api/v2/publication/archive/1/2000?pageNumber={n}&pageSize=10&preview=false&showExpired=true")
                .GetProperty("Category").GetProperty("PublicationList");
            var first = Page(1);
            var last = Page(3);

            string[] Urls(JsonElement list) => list.GetProperty("Publications").EnumerateArray().Select(p => p.GetProperty("Url").GetString()).ToArray();
            Assert.Equal(10, Urls(first).Length);
            Assert.True(first.GetProperty("HasMoreItems").GetBoolean());
            Assert.InRange(Urls(last).Length, 1, 9);
            Assert.False(last.GetProperty("HasMoreItems").GetBoolean());
            Assert.Empty(Urls(first).Intersect(Urls(last)));
        }

        [Fact]
        public void AuthorizationAllowsOnlyTheFreeEditionToAnAnonymousReader()
        {
            bool Authorized(DateTime date) => _server.Get("/api/v2/authorization?resource=content/plus/publication/" + date.ToString("yyyyMMdd")
                + "/ochtend&productCode=NB&editionCode=ANT&bookCode=ochtend").GetProperty("Authorized").GetBoolean();

            Assert.False(Authorized(DateTime.Today));
            Assert.True(Authorized(DateTime.Today.AddDays(-1)));
        }

        [Fact]
        public async Task EditionDataIsRefusedForAPaidEditionWithoutPurchaseToken()
        {
            var paid = "/api/v2/publication/edition/NB_ANT/" + DateTime.Today.ToString("yyyyMMdd") + "/data?includedLayoutPageCount=3";

            Assert.Equal(403, (int)(await _server.Client.GetAsync(paid)).StatusCode);
            Assert.Equal(8, _server.Get(paid + "&token=receipt").GetProperty("Pages").GetArrayLength());
        }
    }
}
