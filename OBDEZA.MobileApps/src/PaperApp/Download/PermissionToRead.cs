/*
 * Chooses which readers may be used. It returns Replica when the device is an Android phone whose
 * main system version is 19 or lower, or whenever the ReplicaReaderOnly feature switch is on. In
 * every other case, including Android tablets, it returns Both.
 */
using OBDEZA.MobileApps.PaperApp.Configs;
using OBDEZA.MobileApps.Utilities;

namespace OBDEZA.MobileApps.PaperApp.Download
{
    public class PermissionToRead : IPermissionToRead
    {
        private readonly IDeviceInformation _deviceInformation;

        public PermissionToRead(IDeviceInformation deviceInformation)
        {
            _deviceInformation = deviceInformation;
        }

        public AllowedToReadValue CheckPermissionToRead()
        {
            if ((
                    _deviceInformation.DevicePlatform == DevicePlatform.Android &&
                    _deviceInformation.MainSystemVersion <= 19 &&
                    _deviceInformation.IsPhone
                ) || FeatureSwitchConfig.ReplicaReaderOnly)
            {
                return AllowedToReadValue.Replica;
            }
            else
            {
                return AllowedToReadValue.Both;
            }
        }
    }
}
