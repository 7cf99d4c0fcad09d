/*
 * One table-of-contents entry linking a page id and page number to a section name.
 */
using System.Diagnostics;

namespace OBDEZA.MobileApps.PaperApp.Screens.ViewModels
{
    [DebuggerDisplay("PageNumber = {PageNumber}")]
    public class TableOfContentViewModel : BaseViewModel
    {
        public string PageId { get; set; }
        public int PageNumber { get; set; }
        public string Section { get; set; }
    }
}
