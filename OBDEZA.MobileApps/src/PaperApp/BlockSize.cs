/*
 * Integer width and height pair with per-dimension addition and subtraction, and value equality
 * over both fields. The == operator, != operator and Equals all compare the same two fields, so
 * they always agree.
 */
using System.Diagnostics;

namespace OBDEZA.MobileApps.PaperApp
{
    [DebuggerDisplay("Width = {Width}, Height = {Height}")]
    public struct BlockSize
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public BlockSize(int blockWidth, int blockHeight)
        {
            Width = blockWidth;
            Height = blockHeight;
        }

        /// <summary>
        /// Adds each dimension separately, e.g. (2,3) + (4,1) gives (6,4).
        /// </summary>
        public static BlockSize operator +(BlockSize bs1, BlockSize bs2)
        {
            return new BlockSize(bs1.Width + bs2.Width, bs1.Height + bs2.Height);
        }

        public static bool operator ==(BlockSize bs1, BlockSize bs2)
        {
            return bs1.Width == bs2.Width && bs1.Height == bs2.Height;
        }

        public static bool operator !=(BlockSize bs1, BlockSize bs2)
        {
            return bs1.Width != bs2.Width || bs1.Height != bs2.Height;
        }

        /// <summary>
        /// Subtracts per dimension with no clamping, so (2,3) - (4,1) gives (-2,2).
        /// </summary>
        public static BlockSize operator -(BlockSize bs1, BlockSize bs2)
        {
            return new BlockSize(bs1.Width - bs2.Width, bs1.Height - bs2.Height);
        }

        public override string ToString()
        {
            return string.Format("[BlockSize: Width={0}, Height={1}]", Width, Height);
        }

        public override bool Equals(object obj)
        {
            // A null or a non-BlockSize object fails the type test and returns false.
            return obj is BlockSize && this == (BlockSize)obj;
        }

        public override int GetHashCode()
        {
            // XOR of the dimensions; swapped sizes such as (3,5) and (5,3) both hash to 6, and
            // Equals still tells them apart.
            return Width ^ Height;
        }
    }

}
