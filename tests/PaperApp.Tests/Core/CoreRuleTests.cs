using System;
using System.Threading.Tasks;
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
    }
}
