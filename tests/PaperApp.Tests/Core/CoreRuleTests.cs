/*
 * Checks three core rules against a shared container whose API answers every request through a
 * replaceable function and records each request path. A 404 must raise ApiNotFoundException after
 * exactly one request. An error code built by the logger must keep its cause, the converter's user
 * text and its arguments. A payload that cannot be unpacked must leave neither the zip nor its
 * folder behind, so the next download goes to the server again.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using OBDEZA.MobileApps.PaperApp.Download;
using OBDEZA.MobileApps.PaperApp.Logging;
using OBDEZA.MobileApps.Services;
using OBDEZA.MobileApps.Services.Models;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using OBDEZA.MobileApps.Utilities.Exceptions;
using Xunit;

namespace PaperApp.Tests.Core
{
    [Collection("core")]
    public class CoreRuleTests
    {
        private readonly CoreContainer _core;

        public CoreRuleTests(CoreContainer core)
        {
            _core = core;
        }

        [Fact]
        public async Task Missing_edition_on_the_api_is_ApiNotFound_without_retry()
        {
            // Every request now gets a 404 with an empty body. The assertion below counts recorded
            // paths, so any retry would show up as a second entry for this path.
            _core.Api = _ => (404, "");
            var service = _core.Resolve<IRestService<PublicationInfo>>();

            await Assert.ThrowsAsync<ApiNotFoundException>(() => service.Get("https://newsapi.dailypaper.example/api/v2/publication/gone/data", true));
            Assert.Single(_core.Requests.FindAll(r => r == "/api/v2/publication/gone/data"));
        }

        [Fact]
        public void Error_code_carries_cause_and_user_text_from_the_app_converter()
        {
            var cause = new InvalidOperationException("disk");

            var exception = Logger.ErrorWithErrorCode("D08", cause, "pub/x").ToLogException();

            Assert.Same(cause, exception.InnerException);
            Assert.Equal(ErrorCodeConverter.GetUserErrorMessage("D08"), exception.LogMessage.UserMessage);
            Assert.Equal(new object[] { "pub/x" }, exception.LogMessage.Arguments);
        }

        [Fact]
        public async Task Zip_that_fails_to_unpack_is_removed_so_the_next_download_fetches_it_again()
        {
            // The body is plain text, so the stored file is not a valid zip and unpacking it must
            // fail.
            _core.Api = _ => (200, "not a zip");
            var folder = Directory.CreateDirectory(Path.Combine(_core.Root, "unpack")).FullName;
            var downloader = _core.Resolve<IFileDownloader>();

            // The first call stores the file under the folder by name. The second call, given the
            // zip's full path, is expected to throw. Both calls must have reached the server
            // (count 2), and neither the zip nor an unpacked ed folder may remain.
            await downloader.DownloadAndStoreFile("https://cdn.dailypaper.example/ed.zip", folder, "ed.zip", true);
            await Assert.ThrowsAnyAsync<Exception>(() => downloader.DownloadAndStoreFile("https://cdn.dailypaper.example/ed.zip", Path.Combine(folder, "ed.zip"), false));

            Assert.Equal(2, _core.Requests.FindAll(r => r == "/ed.zip").Count);
            Assert.False(File.Exists(Path.Combine(folder, "ed.zip")));
            Assert.False(Directory.Exists(Path.Combine(folder, "ed")));
        }
    }
}
