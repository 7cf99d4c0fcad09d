/*
 * Maps stored section data to section view models, coloured by section name, and returns lists
 * ordered by start page.
 */
using System.Collections.Generic;
using System.Linq;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using OBDEZA.MobileApps.Data.Repository.Entities;

namespace OBDEZA.MobileApps.PaperApp.Mappers {

    public static class OptimizedSectionDataMapper {

        public static SectionViewModel ToViewModel(this OptimizedSectionData source) {
            return new SectionViewModel() {
                Name = source.Name,
                StartPageNumber = source.StartPageNumber,
                BgColor = CoreUtils.GetSectionColorForName(source.Name),
                TextColor = CoreUtils.GetSectionTextColorForName(source.Name)
            };
        }

        public static List<SectionViewModel> ToViewModel(this IEnumerable<OptimizedSectionData> source) {
            // Sorting happens after mapping. OrderBy is stable, so sections sharing a start page
            // keep their input order. A null sequence yields null.
            return source?.Select(x => x.ToViewModel()).OrderBy(x => x.StartPageNumber).ToList();
        }
    }
}
