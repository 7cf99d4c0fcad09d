using System.Threading.Tasks;

namespace OBDEZA.MobileApps.Services.Sharing
{
    public interface ISocialShareService
    {
        /// <summary>The public URL of an article known by its content-system id, or null.</summary>
        Task<string> BuildShareUrlForDmfId(string articleId);

        /// <summary>The public URL of an article known by its external id, or null.</summary>
        Task<string> BuildShareUrlForExternalId(string externalId);
    }
}
