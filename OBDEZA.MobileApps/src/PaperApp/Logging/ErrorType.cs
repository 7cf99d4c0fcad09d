/*
 * Single-letter category prefixes that ErrorCodeConverter compares with the first character of
 * each error code.
 */
namespace OBDEZA.MobileApps.PaperApp.Logging
{
    public class ErrorType
    {
        /// <summary>
        /// Adding a category needs a prefix here plus new cases in the converter's classifier and
        /// in both message switches.
        /// </summary>
        public const string General = "G";
        public const string Download = "D";
        public const string Account = "A";
        public const string Optimized = "O";
        public const string Replica = "R";
    }
}
