/*
 * A publication section: its name, first page number, and background and text colors; page lookups
 * compare against StartPageNumber.
 */
using System.Diagnostics;
using OBDEZA.MobileApps.Utilities.Models;

namespace OBDEZA.MobileApps.PaperApp.Screens.ViewModels
{
    [DebuggerDisplay("Name = {Name}")]
    public class SectionViewModel : BaseViewModel
    {
        public string Name { get; set; }
        public int StartPageNumber { get; set; }

        public Color BgColor { get; set; }

        public Color TextColor { get; set; }
    }
}
