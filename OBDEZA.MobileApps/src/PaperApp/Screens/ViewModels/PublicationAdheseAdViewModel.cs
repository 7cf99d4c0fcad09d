/*
 * One ad entry: its creative id and the target type it applies to.
 */
using OBDEZA.MobileApps.Data.Repository.Entities;

namespace OBDEZA.MobileApps.PaperApp.Screens.ViewModels
{
    public class PublicationAdheseAdViewModel
    {
        public string CreativeId { get; set; }

        public AdheseTargetType TargetType { get; set; }
    }
}
