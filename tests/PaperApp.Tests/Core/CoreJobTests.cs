/*
 * Runs controllers and helpers resolved from the shared CoreContainer against scripted service
 * answers: each test sets _core.Api to a function of the request path and query, which the
 * loopback listener calls for the requests those controllers send. Api is not restored afterwards;
 * each test here sets its own before acting. xUnit builds a new instance per test, so the
 * constructor stores zip code 2000 before each one, and the vitrine, archive and city answers are
 * keyed on it.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Data.Repository.Entities;
using OBDEZA.MobileApps.PaperApp.Authorization;
using OBDEZA.MobileApps.PaperApp.Config.Settings;
using OBDEZA.MobileApps.PaperApp.Download;
using OBDEZA.MobileApps.PaperApp.Helpers;
using OBDEZA.MobileApps.PaperApp.Helpers.Viewer;
using OBDEZA.MobileApps.PaperApp.Screens.Controllers;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using Xunit;

namespace PaperApp.Tests.Core
{
    [Collection("core")]
    public class CoreJobTests
    {
        private readonly CoreContainer _core;

        public CoreJobTests(CoreContainer core)
        {
            _core = core;
            // The zip code the paths below expect, such as /api/v2/publication/2000, and the city
            // GetCityList is expected to mark as selected.
            _core.Resolve<ICitySetting>().ZipCode = "2000";
        }

        /// <summary>
        /// Doubled braces are literal ones. Pub("pub/a", "Ochtend", 2) gives Url "pub/a", Name
        /// "Ochtend" and PublicationDate "2024-03-02T00:00:00", the format 00 padding the day to
        /// two digits.
        /// </summary>
        private static string Pub(string url, string name, int day) =>
            $"{{\"Url\":\"{url}\",\"Name\":\"{name}\",\"ProductCode\":\"NB\",\"EditionCode\":\"E\",\"BookCode\":\"B\",\"PublicationDate\":\"2024-03-{day:00}T00:00:00\",\"OptimizedAvailable\":true,\"ReplicaAvailable\":true}}";

        [Fact]
        public async Task Vitrine_is_fetched_for_the_region_stored_and_read_back()
        {
            // A fresh Guid as Hash on each request; any other path gets 404.
            _core.Api = path => path.StartsWith("/api/v2/publication/2000?preview=false")
                ? (200, $"{{\"Hash\":\"{Guid.NewGuid()}\",\"PublicationList\":{{\"Publications\":[{Pub("pub/a", "Ochtend", 2)},{Pub("pub/b", "Bijlage", 1)}]}}}}")
                : (404, "");
            var controller = _core.Resolve<PublicationOverviewContainerController>();

            await controller.UpdateVitrineCache();
            var vitrine = await controller.GetVitrineFromDatabase();

            // Keys are sorted, so only which publications were stored is checked, not their order.
            Assert.Equal(new[] { "pub/a", "pub/b" }, vitrine.Publications.Select(p => p.PublicationKey).OrderBy(k => k));
        }

        [Fact]
        public async Task Archive_lists_categories_and_loads_the_next_page()
        {
            // Days 11 to 20: ten publications, arch/11 to arch/20, one full page of pageSize=10.
            var firstPage = string.Join(",", Enumerable.Range(11, 10).Select(day => Pub($"arch/{day}", "Za", day)));
            var weekend = $"{{\"Name\":\"Weekend\",\"Code\":7,\"PublicationList\":{{\"HasMoreItems\":true,\"Publications\":[{firstPage}]}}}}";
            // Read by the lambda on each request, so reassigning it below changes the next archive
            // answer without replacing Api.
            var categories = weekend;
            _core.Api = path =>
                path.StartsWith("/api/v2/publication/archive/2000?pageSize=10")
                    ? (200, $"{{\"Hash\":\"{Guid.NewGuid()}\",\"Categories\":[{categories}]}}")
                : path.StartsWith("/api/v2/publication/archive/7/2000?pageNumber=2&pageSize=10")
                    ? (200, $"{{\"Category\":{{\"Name\":\"Weekend\",\"Code\":7,\"PublicationList\":{{\"HasMoreItems\":false,\"Publications\":[{Pub("arch/1", "Za", 1)}]}}}}}}")
                : (404, "");
            var controller = _core.Resolve<PublicationArchiveContainerController>();

            var archive = await controller.GetArchive();
            var category = archive.Categories.Single(c => c.Code == 7);
            Assert.True(controller.HasMoreItems(7));

            // Sent as pageNumber=2 for category 7, whose answer holds a single publication with
            // HasMoreItems false.
            var next = await controller.LoadNextPublicationsForCategory(category, 1);

            // The archive's Weekend list still holds ten: the next page comes back in next and is
            // not counted there.
            Assert.Equal(10, archive.ArchivePublications["Weekend"].Count);
            Assert.Equal("arch/1", next.Single().PublicationKey);
            Assert.False(controller.HasMoreItems(7));

            // A category new to the database but first in the service's list is shown first.
            categories = $"{{\"Name\":\"Magazines\",\"Code\":3,\"PublicationList\":{{\"Publications\":[{Pub("arch/m", "Mag", 9)}]}}}},{weekend}";
            var reordered = await controller.GetArchive();
            Assert.Equal(new[] { "Magazines", "Weekend" }, reordered.Categories.Select(c => c.Name));
        }

        [Fact]
        public async Task Cities_are_listed_sorted_and_searched()
        {
            _core.Api = path => path == "/api/v2/publication/cities"
                ? (200, "[{\"CityName\":\"Gent\",\"ZipCode\":\"9000\"},{\"CityName\":\"Antwerpen\",\"ZipCode\":\"2000\"},{\"CityName\":\"Mortsel\",\"ZipCode\":\"2640\"}]")
                : (404, "");
            var controller = _core.Resolve<CitiesContainerController>();

            var cities = await controller.GetCityList();
            // "ANT" finds Antwerpen only: the asserts expect case to be ignored, and neither Gent
            // nor Mortsel contains those letters.
            var found = controller.GetSearchedCityList("ANT");

            Assert.Equal(3, cities.Cities.Count);
            Assert.Equal("2000", cities.SelectedCity.ZipCode);
            Assert.Equal("2000", found.Cities.Single().ZipCode);
        }

        [Fact]
        public void Download_queue_starts_one_and_keeps_the_next_waiting()
        {
            var queue = _core.Resolve<IDownloadQueueManager>();
            // Starts from an empty queue, whatever earlier tests left in it.
            queue.ClearQueue();
            var first = new PublicationInfoData { PublicationKey = "q/1", Name = "1" };
            var second = new PublicationInfoData { PublicationKey = "q/2", Name = "2" };

            // The first edition starts at once (true); the second, offered while q/1 runs, waits
            // (false).
            Assert.True(queue.StartOrEnqueue(first, DownloadType.UserInitiated, true, true));
            Assert.False(queue.StartOrEnqueue(second, DownloadType.UserInitiated, true, true));
            Assert.True(queue.IsStarted("q/1"));
            Assert.False(queue.IsStarted("q/2"));

            // An edition that waited keeps its turn over one that arrives after a Dequeue.
            var third = new PublicationInfoData { PublicationKey = "q/3", Name = "3" };
            var fourth = new PublicationInfoData { PublicationKey = "q/4", Name = "4" };
            // Trace: q/2 and q/3 wait in that order; Dequeue gives q/2, which then starts; Dequeue
            // gives q/3; q/4, offered next, waits, while q/3, offered after it, starts.
            Assert.False(queue.StartOrEnqueue(third, DownloadType.UserInitiated, true, true));
            Assert.Equal("q/2", queue.Dequeue().PublicationUrl);
            Assert.True(queue.StartOrEnqueue(second, DownloadType.UserInitiated, true, true));
            Assert.Equal("q/3", queue.Dequeue().PublicationUrl);
            Assert.False(queue.StartOrEnqueue(fourth, DownloadType.UserInitiated, true, true));
            Assert.True(queue.StartOrEnqueue(third, DownloadType.UserInitiated, true, true));
        }

        [Fact]
        public async Task Refused_authorization_without_purchase_means_no_permission()
        {
            _core.Api = path => path.StartsWith("/api/v2/authorization?") ? (200, "{\"Authorized\":false}") : (404, "");
            var publication = new PublicationViewModel { PublicationKey = "auth/1", ProductCode = "NB", EditionCode = "E", BookCode = "B", PublicationDate = new DateTime(2024, 3, 4) };

            Assert.False(await _core.Resolve<IAuthorizationController>().CanReadPublication(publication));
            // The publication date goes into the query as 20240304, beside productCode=NB;
            // Requests holds every request of the run, so this only shows that one such request
            // was made.
            Assert.Contains(_core.Requests, r => r.Contains("20240304") && r.Contains("productCode=NB"));
        }

        [Fact]
        public async Task Viewer_starts_a_download_of_an_authorized_edition_not_on_disk()
        {
            // Authorized true, and the edition is not on disk, since NoReaderSdk stores nothing,
            // so the viewer is expected to start a download.
            _core.Api = path => path.StartsWith("/api/v2/authorization?") ? (200, "{\"Authorized\":true}") : (404, "");
            var publication = new PublicationViewModel { PublicationKey = "view/1", ProductCode = "NB", PublicationDate = new DateTime(2024, 3, 5), OptimizedAvailable = true, ReplicaAvailable = true };

            Assert.Equal(PublicationAction.StartDownload, await _core.Resolve<IPublicationViewer>().CheckViewPublication(publication));
        }

        [Fact]
        public async Task Internal_links_give_share_correction_and_website_actions()
        {
            // Only the share endpoint for article 42 answers; it gives the URL the share action
            // carries as Body.
            _core.Api = path => path == "/api/v2/share/article/42" ? (200, "{\"Url\":\"https://www.dailypaper.example/a/42\"}") : (404, "");
            var handler = _core.Resolve<IHyperlinkHandler>();

            var share = await handler.GetInternalAppLinkAction("paper://share?articleid=42&title=Titel");
            // A correction link yields the article id, 42, whatever markup the title carries.
            var correction = await handler.GetInternalAppLinkAction("paper://correct?articleid=42&title=<p>Fout</p>");
            // An ordinary link to the paper's site stays Regular, with inapp=true appended as its
            // query.
            var site = await handler.GetInternalAppLinkAction("https://www.dailypaper.example/cnt/1");

            Assert.Equal((InternalLinkType.Share, "https://www.dailypaper.example/a/42"), (share.LinkType, share.Body));
            Assert.Equal((InternalLinkType.CorrectionMail, "42"), (correction.LinkType, correction.ArticleId));
            Assert.Equal((InternalLinkType.Regular, "https://www.dailypaper.example/cnt/1?inapp=true"), (site.LinkType, site.Body));
        }
    }
}
