/*
 * Computes cover sizes in pixels for portrait and landscape from the current display, whatever
 * orientation the device is in. Widths use the real display size, which includes system
 * decorations. Heights use the available display size minus a fixed dimension resource and the
 * status bar height. In landscape, width and height are swapped, so each property always describes
 * the orientation it is named for.
 */
using Android.App;
using Android.Runtime;
using Android.Views;
using OBDEZA.MobileApps.PaperApp.Helpers;
using OBDEZA.MobileApps.Utilities;

namespace OBDEZA.MobileApps.PaperApp.Droid.Helpers
{
    public class CoverSize : ICoverSize
    {
        private readonly IDeviceInformation _deviceInformation;

        public CoverSize(IDeviceInformation deviceInformation)
        {
            _deviceInformation = deviceInformation;
        }

        /// <summary>
        /// Example: on a 1080x1920 screen held in portrait this returns 1080. After rotating to
        /// landscape the real width is 1920, so the real height, 1080, is returned instead and the
        /// value stays the same.
        /// </summary>
        public int CoverWidthPortrait => _deviceInformation.IsInPortrait ? GetRealScreenWidth() : GetRealScreenHeight();

        public int CoverHeightPortrait
        {
            get
            {
                // This fixed dimension resource is read again on each access. Together with the
                // status bar height, it is taken off the available height.
                var actionbarSize = Application.Context.Resources.GetDimensionPixelSize(2131165195);
                return (_deviceInformation.IsInPortrait ? GetAvailableScreenHeight() : GetAvailableScreenWidth()) - (actionbarSize + GetStatusBarHeight());
            }
        }

        public int CoverWidthLandscape => _deviceInformation.IsInPortrait ? GetRealScreenHeight() : GetRealScreenWidth();

        public int CoverHeightLandscape
        {
            get
            {
                var actionbarSize = Application.Context.Resources.GetDimensionPixelSize(2131165195);
                return (_deviceInformation.IsInPortrait ? GetAvailableScreenWidth() : GetAvailableScreenHeight()) - (actionbarSize + GetStatusBarHeight());
            }
        }

        private int GetStatusBarHeight()
        {
            // Looks up the platform's status_bar_height dimension by name. An id of 0 means it was
            // not found, and the status bar height then counts as 0.
            var resourceId = Application.Context.Resources.GetIdentifier("status_bar_height", "dimen", "android");
            if (resourceId > 0)
            {
                return Application.Context.Resources.GetDimensionPixelSize(resourceId);
            }
            return 0;
        }

        private int GetAvailableScreenWidth()
        {
            var display = Application.Context.GetSystemService(Android.Content.Context.WindowService).JavaCast<IWindowManager>().DefaultDisplay;
            var size = new Android.Util.DisplayMetrics();
            // GetMetrics reports the usable area, which can leave out decorations such as the
            // navigation bar. GetRealMetrics, used below, reports the full display.
            display.GetMetrics(size);
            return size.WidthPixels;
        }
        private int GetAvailableScreenHeight()
        {
            var display = Application.Context.GetSystemService(Android.Content.Context.WindowService).JavaCast<IWindowManager>().DefaultDisplay;
            var size = new Android.Util.DisplayMetrics();
            display.GetMetrics(size);
            return size.HeightPixels;
        }

        private int GetRealScreenWidth()
        {
            var display = Application.Context.GetSystemService(Android.Content.Context.WindowService).JavaCast<IWindowManager>().DefaultDisplay;
            var size = new Android.Util.DisplayMetrics();
            display.GetRealMetrics(size);
            return size.WidthPixels;
        }

        private int GetRealScreenHeight()
        {
            var display = Application.Context.GetSystemService(Android.Content.Context.WindowService).JavaCast<IWindowManager>().DefaultDisplay;
            var size = new Android.Util.DisplayMetrics();
            display.GetRealMetrics(size);
            return size.HeightPixels;
        }

    }
}
