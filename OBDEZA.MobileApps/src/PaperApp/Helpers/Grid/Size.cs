/*
 * A width and height pair set only by the constructor; GridCalculator keeps the pixel size of one
 * cell in it.
 */
namespace OBDEZA.MobileApps.PaperApp.Helpers.Grid
{
    public class Size
    {
        public Size(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public float Width { get; private set; }
        public float Height { get; private set; }
    }
}
