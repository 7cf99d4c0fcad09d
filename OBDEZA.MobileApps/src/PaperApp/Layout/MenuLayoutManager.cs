/*
 * Computes the menu width. Phones get 80% of the screen width regardless of rotation. Tablets get
 * the smaller of that width and a configured maximum; on Android tablets with scale above 1.5, the
 * 80% width is first divided by the scale.
 */
using OBDEZA.MobileApps.PaperApp.Config;
using OBDEZA.MobileApps.Utilities;

namespace OBDEZA.MobileApps.PaperApp.Layout
{
    public class MenuLayoutManager : IMenuLayoutManager
    {
        private readonly IDeviceInformation _deviceInformation;
        private readonly IPaperAppConfiguration _paperAppConfiguration;

        public MenuLayoutManager(IDeviceInformation deviceInformation, IPaperAppConfiguration paperAppConfiguration)
        {
            _deviceInformation = deviceInformation;
            _paperAppConfiguration = paperAppConfiguration;
        }

        public int GetMenuWidth()
        {
            // The cast truncates toward zero: for example, a width of 1080 gives 864.
            var screenWidth = (int)(_deviceInformation.ScreenWidthIgnoreRotation * 0.8); // 80% width

            // for phone return 80% screen width
            if (_deviceInformation.IsPhone)
            {
                return screenWidth;
            }

            var configurationWidth = _paperAppConfiguration.MaxMenuWidth;
            if (_deviceInformation.DevicePlatform == DevicePlatform.Android && _deviceInformation.Scale > 1.5) // if android tablet compare maxManueWidth with scaled screen width
            {
                // Example: width 1600 gives 1280, and scale 2 gives 640. A configured 500 then
                // returns 500, while a configured 700 returns 640. A scale of exactly 1.5 is not
                // divided.
                screenWidth = (int)(screenWidth / _deviceInformation.Scale);
            }

            if (configurationWidth >= screenWidth)
            {
                return screenWidth;
            }

            return _paperAppConfiguration.MaxMenuWidth;
        }
    }
}
