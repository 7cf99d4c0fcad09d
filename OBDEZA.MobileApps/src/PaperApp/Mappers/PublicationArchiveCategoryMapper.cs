/*
 * Maps service archive categories to view models that carry only Name and Code, for one item or a
 * sequence.
 */
using System.Collections.Generic;
using System.Linq;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using OBDEZA.MobileApps.Services.Models;

namespace OBDEZA.MobileApps.PaperApp.Mappers
{
  public static class PublicationArchiveCategoryMapper
  {
    public static PublicationCategoryViewModel ToViewModel(this PublicationArchiveCategory source)
    {
      return new PublicationCategoryViewModel
      {
        Name = source.Name,
        Code = source.Code
      };
    }

    public static IEnumerable<PublicationCategoryViewModel> ToViewModel(
      this IEnumerable<PublicationArchiveCategory> source)
    {
      // The result is lazy: Select runs the mapping only when the sequence is enumerated, and
      // again on each enumeration.
      return source.Select(c => c.ToViewModel());
    }
  }
}
