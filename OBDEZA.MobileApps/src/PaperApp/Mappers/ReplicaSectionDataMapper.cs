/*
 * Turns stored replica sections into section view models, with background and text colours looked
 * up from the section name by CoreUtils.
 */
namespace OBDEZA.MobileApps.PaperApp.Mappers
{
    using OBDEZA.MobileApps.Data.Repository.Entities;
    using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Section Mapper class.
    /// </summary>
    public static class ReplicaSectionDataMapper
    {
        public static SectionViewModel ToViewModel(this ReplicaSectionData source)
        {
            return new SectionViewModel()
            {
                Name = source.Name,
                StartPageNumber = source.StartPageNumber,
                BgColor = CoreUtils.GetSectionColorForName(source.Name),
                TextColor = CoreUtils.GetSectionTextColorForName(source.Name)
            };
        }

        /// <summary>
        /// Null in gives null out. Otherwise sections are sorted by StartPageNumber ascending;
        /// OrderBy is stable, so sections starting on the same page keep their stored order.
        /// </summary>
        public static List<SectionViewModel> ToViewModel(this IEnumerable<ReplicaSectionData> source)
        {
            if (source == null)
            {
                return null;
            }

            return source.Select(x => x.ToViewModel()).OrderBy(x => x.StartPageNumber).ToList();
        }
    }
}
