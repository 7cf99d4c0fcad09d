/*
 * Maps a screen height in pixels to a maximum image size by testing fixed bands from the largest
 * down, with 420 as the floor.
 */
namespace OBDEZA.MobileApps.PaperApp.Helpers
{
    public class ImageDownloadSize
    {

        public ImageDownloadSize(int screenHeight)
        {
            _screenHeight = screenHeight;
        }

        private readonly int _screenHeight;
        public int GetMaxImageSize()
        {
            if (_screenHeight > 2000) return 1200;

            if (_screenHeight <= 2000 && _screenHeight > 1300) return 900;

            // Heights 1301 to 1350 have already returned 900, so this branch covers 1001 to 1300.
            // For example, 1320 returns 900.
            if (_screenHeight <= 1350 && _screenHeight > 1000) return 700;

            if (_screenHeight <= 1000 && _screenHeight > 800) return 500;

            return 420;
        }
    }
}
