/*
 * A category's display name and integer code; the debugger display shows both values.
 */
using System.Diagnostics;

namespace OBDEZA.MobileApps.PaperApp.Screens.ViewModels
{
    [DebuggerDisplay("Name = {Name}, Code = {Code}")]
    public class PublicationCategoryViewModel : BaseViewModel
    {
        public string Name { get; set; }
        public int Code { get; set; }
    }
}
