/*
 * Lays out publication covers on a column grid. CalculateCells takes each publication's cover size
 * as a width and height in cells, shortens tall covers so they fit the screen, and places each one
 * in the first free spot found by scanning rows from the top. It then returns the placed blocks.
 * All placement state lives in _blocks, where every cell a block covers points to that same Block
 * instance. CalculateBlockSize must run first, because the screen-fit correction and the Height,
 * Width and HorizontalRestWidth properties read BlockSize.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBDEZA.MobileApps.Data.Repository.Entities;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using OBDEZA.MobileApps.Utilities;

namespace OBDEZA.MobileApps.PaperApp.Helpers.Grid
{
    [System.Diagnostics.DebuggerDisplay("Row = {Row}, StartColumn = {StartColumn}, BlockWidthCount = {BlockWidthCount}, BlockHeightCount = {BlockHeightCount} PublicationIndex = {PublicationIndex}")]
    public class Block
    {
        public int Row { get; set; }
        public int StartColumn { get; set; }
        public int BlockWidthCount { get; set; }
        public int BlockHeightCount { get; set; }
        public int PublicationIndex { get; set; }

        public override string ToString()
        {
            return
                $"[Block: Row={Row}, StartColumn={StartColumn}, BlockWidthCount={BlockWidthCount}, BlockHeightCount={BlockHeightCount} PublicationIndex={PublicationIndex}]";
        }
    }


    public class GridCalculator
    {
        /// <summary>
        /// Maps a row index to a map of column index to Block, so a block spanning 2 columns and 3
        /// rows fills 6 entries. A missing row, a missing column or a null entry counts as a free
        /// cell.
        /// </summary>
        private Dictionary<int, Dictionary<int, Block>> _blocks = new Dictionary<int, Dictionary<int, Block>>();
        private const float LandscapeInvertedRatio = 0.75f; // Inverted ratio from StaticMagazineGridRatio, which is 4:3.

        private readonly IGridLayoutConfiguration _gridlayoutConfiguration;
        private readonly IDeviceInformation _deviceInformation;

        public Size BlockSize { get; private set; }
        public int NumberOfColumns => _gridlayoutConfiguration?.NumberOfColumns ?? 0;
        public float NavigationBarHeight { get; set; }

        /// <summary>
        /// Only rows holding at least one cell exist, because AddToList creates them; 3 rows with a
        /// BlockSize height of 120 give 360.
        /// </summary>
        public float Height => BlockSize.Height * _blocks.Keys.Count;

        public float Width => BlockSize.Width * NumberOfColumns;

        /// <summary>
        /// The cast truncates the block width before multiplying, so a 1080 px screen with a block
        /// width of 154.3 and 7 columns leaves 1080 - 154 * 7 = 2 pixels.
        /// </summary>
        public int HorizontalRestWidth => _deviceInformation.ScreenWidthPixels - (int)BlockSize.Width * NumberOfColumns;

        public GridCalculator(IGridLayoutConfiguration gridlayoutConfiguration, IDeviceInformation deviceInformation)
        {
            _gridlayoutConfiguration = gridlayoutConfiguration;
            _deviceInformation = deviceInformation;
        }

        /// <summary>
        /// Rebuilds the layout from scratch, and a null or empty list yields an empty result.
        /// Publications are placed in list order, so earlier covers get the upper free spots.
        /// </summary>
        public List<Block> CalculateCells(List<PublicationViewModel> publications)
        {
            _blocks = new Dictionary<int, Dictionary<int, Block>>();

            for (var i = 0; i < publications?.Count; i++)
            {
                var coverSize = publications[i].Size;
                var isExtraLarge = coverSize == GridLayoutCoverSize.ExtraLarge;

                var blockSize = _gridlayoutConfiguration.GetBlockSizeForCoverSize(coverSize);

                // Whenever there is single full screen and the cover size isn't small, correct height to compensate for nav bar.
                if (_gridlayoutConfiguration.SingleFullScreenCover || _deviceInformation.IsPhone)
                {
                    if (coverSize != GridLayoutCoverSize.Small)
                    {
                        blockSize.Height -= CalculateFullScreenCoverCorrection(blockSize.Height);
                    }
                }

                // Whenever we're in a landscape tablet, we use static ratio and correct (extra large single full screen only)
                // for buttonbar and nav bar.
                if (_deviceInformation.IsTablet && _deviceInformation.IsInLandscape)
                {
                    if (isExtraLarge && _gridlayoutConfiguration.SingleFullScreenCover)
                    {
                        // Width times 0.75 rounded down, so 4 cells wide gives 3 rows. This
                        // replaces any correction made above, and the correction is then computed
                        // again for the new height.
                        blockSize.Height = (int)Math.Floor(blockSize.Width * LandscapeInvertedRatio);
                        blockSize.Height -= CalculateFullScreenCoverCorrection(blockSize.Height);
                    }
                }

                var block = GetAvailableBlockForSize(blockSize);
                block.PublicationIndex = i;

                AddToList(block);
            }

            if (_blocks.Count > 0)
            {
                var blockList = new List<Block>();

                // Each block appears once for every cell it covers, so it is kept only the first
                // time its (Row, StartColumn) is seen.
                foreach (var row in _blocks)
                {
                    foreach (var cell in row.Value)
                    {
                        if (!blockList.Any(x => x.Row == cell.Value.Row && x.StartColumn == cell.Value.StartColumn))
                        {
                            blockList.Add(cell.Value);
                        }
                    }
                }

                return blockList;
            }

            return new List<Block>();
        }

        /// <summary>
        /// Returns null when no block for that index was placed by the last CalculateCells call.
        /// </summary>
        public Block GetBlock(int publicationIndex)
        {
            foreach (var row in _blocks.Values)
            {
                var block = row.Values.FirstOrDefault(v => v.PublicationIndex == publicationIndex);
                if (block != null)
                {
                    return block;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns one block per publication index, removing the repeated cell entries by
        /// PublicationIndex rather than by position.
        /// </summary>
        public List<Block> GetBlocks()
        {
            var dictionary = new Dictionary<int, Block>();

            foreach (var row in _blocks)
            {
                foreach (var block in row.Value.Values)
                {
                    if (!dictionary.ContainsKey(block.PublicationIndex))
                    {
                        dictionary.Add(block.PublicationIndex, block);
                    }
                }
            }

            return dictionary.Select(b => b.Value).ToList();
        }

        /// <summary>
        /// Blocks are square: a 1080-wide grid with 4 columns gives 270 by 270.
        /// </summary>
        public void CalculateBlockSize(float gridWidth)
        {
            var width = gridWidth / NumberOfColumns;
            var height = width;

            BlockSize = new Size(width, height);
        }

        /// <summary>
        /// Walks the occupied columns in ascending order and returns the first column of every gap
        /// wide enough: the gap before the first one, gaps between neighbours, and the gap after
        /// the last. For example, with 4 columns, column 1 taken and width 1, the result is 0 and
        /// 2. An empty row gives no positions.
        /// </summary>
        private List<int> GetAvailablePositionsInRow(Dictionary<int, Block> row, int numberOfBlocks)
        {
            var availablePositions = new List<int>();

            var ordered = row.Where(c => c.Value != null).OrderBy(b => b.Key);

            if ((NumberOfColumns - ordered.Count()) >= numberOfBlocks)
            {
                int? previous = null;

                foreach (var block in ordered)
                {
                    if (previous == null)
                    {
                        //first available spot is first condition check
                        //lets see if the magazine/item fits
                        if (numberOfBlocks - block.Key <= 0)
                        {
                            availablePositions.Add(0);
                        }
                    }
                    else
                    {
                        //we have a gap
                        if (numberOfBlocks - (block.Key - (previous + 1)) <= 0)
                        {
                            availablePositions.Add(previous.Value + 1);
                        }
                    }

                    //check for space after the last item of the row
                    if (ordered.Last().Key == block.Key)
                    {
                        if (NumberOfColumns - 1 - block.Key >= numberOfBlocks)
                        {
                            availablePositions.Add(block.Key + 1);
                        }
                    }

                    previous = block.Key;
                }
            }

            return availablePositions;
        }

        /// <summary>
        /// The very first block goes to (0, 0). Later blocks take the first row with enough free
        /// cells where a start column also fits across every row the block spans. Failing that, the
        /// block starts a new row at column 0.
        /// </summary>
        private Block GetAvailableBlockForSize(BlockSize blockSize)
        {
            if (_blocks.Count == 0)
            {
                var block = new Block()
                {
                    Row = 0,
                    StartColumn = 0,
                    BlockWidthCount = blockSize.Width,
                    BlockHeightCount = blockSize.Height
                };

                return block;
            }

            int row = -1;
            int column = -1;

            //find the first row that has space
            foreach (var rowFromGrid in _blocks.Where(r => r.Value.Count(b => b.Value != null) + blockSize.Width <= NumberOfColumns))
            {
                var availablePositionsInRow = GetAvailablePositionsInRow(rowFromGrid.Value, blockSize.Width);

                // A one-row block needs no check of other rows, because the gap already fits its
                // width.
                if (blockSize.Height == 1 && availablePositionsInRow.Count > 0)
                {
                    //all available positions in the grid where found
                    row = rowFromGrid.Key;
                    column = availablePositionsInRow.First();

                    break;
                }

                foreach (var availableColumn in availablePositionsInRow)
                {
                    //in the available space there needs to be enough room for the height of the item
                    if (CheckIfColumnIsAvailableInOtherRows(blockSize, rowFromGrid, availableColumn))
                    {
                        row = rowFromGrid.Key;
                        column = availableColumn;

                        break;
                    }
                }

                if (row >= 0 && column >= 0)
                {
                    break;
                }
            }

            if (row < 0 || column < 0)
            {
                // No fit anywhere, so the block opens a row one past the row key enumerated last.
                row = _blocks.Last().Key + 1;
                column = 0;
            }

            var retValue = new Block()
            {
                Row = row,
                StartColumn = column,
                BlockWidthCount = blockSize.Width,
                BlockHeightCount = blockSize.Height
            };

            return retValue;
        }

        /// <summary>
        /// Tests every cell from the given row down blockSize.Height rows and across
        /// blockSize.Width columns. Rows that do not exist yet count as free, so a tall block may
        /// reach below the current grid.
        /// </summary>
        private bool CheckIfColumnIsAvailableInOtherRows(BlockSize blockSize, KeyValuePair<int, Dictionary<int, Block>> row, int column)
        {
            var available = true;
            for (int r = row.Key; r < row.Key + blockSize.Height; r++)
            {
                for (int c = column; c < column + blockSize.Width; c++)
                {
                    available = BlockIsAvailable(r, c);
                    if (!available)
                    {
                        break;
                    }
                }

                if (!available)
                {
                    break;
                }
            }

            return available;
        }

        /// <summary>
        /// Creates missing rows and points each covered cell at the block, which is how later
        /// searches see that space as taken.
        /// </summary>
        private void AddToList(Block block)
        {
            for (int r = block.Row; r < block.Row + block.BlockHeightCount; r++)
            {
                if (!_blocks.ContainsKey(r))
                {
                    _blocks[r] = new Dictionary<int, Block>();
                }

                // Registers the start cell even when BlockWidthCount is 0, in which case the loop
                // below writes nothing.
                _blocks[r][block.StartColumn] = block;

                for (int c = block.StartColumn; c < block.StartColumn + block.BlockWidthCount; c++)
                {
                    _blocks[r][c] = block;
                }
            }
        }

        private bool BlockIsAvailable(int row, int column)
        {
            if (_blocks.ContainsKey(row) && _blocks[row].ContainsKey(column) && _blocks[row][column] != null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Counts the rows by which the cover's pixel height exceeds the screen minus the
        /// navigation bar, rounded up, plus one more row except on iOS phones. Example:
        /// BlockSize.Height 100, 8 rows, screen 700 and bar 50 give (800 - 650) / 100 = 1.5, which
        /// rounds up to 2, plus 1 on an Android phone = 3. With 4 rows the sum is -1, which is
        /// clamped to 0.
        /// </summary>
        private int CalculateFullScreenCoverCorrection(int blockHeightCount)
        {
            var height = blockHeightCount * BlockSize.Height;

            // Calculate with screen height, which is different per OS (Android: pixel height).
            var screenHeight = _deviceInformation.DevicePlatform == DevicePlatform.Android ? _deviceInformation.ScreenHeightPixels : _deviceInformation.ScreenHeight;

            // divide by BlockSize.Height to obtain correction in rows instead of pixels.
            var extraMagsHeight = (int)Math.Ceiling((height - (screenHeight - NavigationBarHeight)) / BlockSize.Height);
            var statusBarCorrection = _deviceInformation.DevicePlatform == DevicePlatform.iOS ? 0 : 1;
            var tabMenuCorrection = _deviceInformation.IsPhone ? statusBarCorrection : 1;
            var correction = extraMagsHeight + tabMenuCorrection;
            return correction >= 0 ? correction : 0;
        }
    }
}
