using System.Threading.Tasks;

namespace OBDEZA.MobileApps.Components.Versioning
{
    public interface IVersionInfoService
    {
        /// <summary>
        /// The update information for the installed version, or null when none is known.
        /// </summary>
        Task<VersionUpdateInfo> CheckForAppUpdate();
    }
}
