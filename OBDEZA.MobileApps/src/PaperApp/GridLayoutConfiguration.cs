/*
 * Sizes covers on a grid. Column and covers-per-row counts depend on phone or tablet and on
 * orientation. A cover size becomes a width in columns, a multiple of one cover's share of a row,
 * and a height in base rows.
 */
using OBDEZA.MobileApps.PaperApp.Helpers.Grid;
using OBDEZA.MobileApps.Utilities;

namespace OBDEZA.MobileApps.PaperApp
{
    public class GridLayoutConfiguration : IGridLayoutConfiguration
    {
        private readonly IDeviceInformation _deviceInformation;

        public GridLayoutConfiguration(IDeviceInformation deviceInformation)
        {
            _deviceInformation = deviceInformation;
        }

        /// <summary>
        /// Phone 6, tablet portrait 25, tablet landscape 30 columns.
        /// </summary>
        public int NumberOfColumns => _deviceInformation.IsPhone ? 6 : _deviceInformation.IsInPortrait ? 25 : 30;

        public int NumberOfCoversPerRow => _deviceInformation.IsPhone ? 2 : _deviceInformation.IsInPortrait ? 5 : 6;

        public bool SingleFullScreenCover => false;

        private int GetBlockWidthCount(GridLayoutCoverSize size)
        {
            // Integer division gives one cover's width: phone 6/2=3, portrait 25/5=5, landscape
            // 30/6=5.
            var blockWidth = NumberOfColumns / NumberOfCoversPerRow;
            var widthCount = 0;
            
            switch (size)
            {
                case GridLayoutCoverSize.Small: widthCount = blockWidth; break;
                case GridLayoutCoverSize.Medium: widthCount = blockWidth *2; break;
                case GridLayoutCoverSize.Large: widthCount = blockWidth *3; break;
                case GridLayoutCoverSize.ExtraLarge: widthCount = NumberOfColumns; break;
                // An unhandled size gets a width of 2 columns, skipping the clamp.
                default: return 2;
            }

            // The clamp stops widths exceeding the grid; on a phone Large is 3×3=9, clamped to 6.
            return widthCount > NumberOfColumns ? NumberOfColumns : widthCount;
        }

        /// <summary>
        /// Heights are multiples of 5 rows on phones and 8 on tablets.
        /// </summary>
        private int BaseBlockHeightCount => _deviceInformation.IsPhone ? 5 : 8;

        private int GetBlockHeightCount(GridLayoutCoverSize size)
        {
            var heightMutliplierCount = 1;

            switch (size)
            {
                case GridLayoutCoverSize.Small: heightMutliplierCount = 1; break;
                case GridLayoutCoverSize.Medium: heightMutliplierCount = 2; break;
                // On a phone Large and ExtraLarge are both 2×5=10 rows high, while on a tablet
                // they are 24 and 32.
                case GridLayoutCoverSize.Large: heightMutliplierCount = _deviceInformation.IsPhone ? 2 : 3; break;
                case GridLayoutCoverSize.ExtraLarge: heightMutliplierCount = _deviceInformation.IsPhone ? 2 : 4; break;
            }
            
            return BaseBlockHeightCount * heightMutliplierCount;
        }

        /// <summary>
        /// Example, tablet portrait Medium: width 5×2=10 columns and height 8×2=16 rows.
        /// </summary>
        public BlockSize GetBlockSizeForCoverSize(Helpers.Grid.GridLayoutCoverSize size)
        {
            var width = GetBlockWidthCount(size);
            var height = GetBlockHeightCount(size);

            return new BlockSize(width, height);
        }
    }
}
