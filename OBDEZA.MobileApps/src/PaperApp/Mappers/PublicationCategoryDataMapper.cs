/*
 * Builds the archive and overview screen models from stored category records. The archive model
 * gets a name-keyed publication dictionary, a filtered category list and metadata parsed from the
 * first record's JSON. The overview model gets one category's publications and metadata.
 */
using System.Collections.Generic;
using System.Linq;
using OBDEZA.MobileApps.Data.Repository.Entities;
using OBDEZA.MobileApps.PaperApp.Resources;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using Newtonsoft.Json;

namespace OBDEZA.MobileApps.PaperApp.Mappers
{
  public static class PublicationCategoryDataMapper
  {
    public static PublicationArchiveViewModel ToPublicationArchiveViewModel(this List<PublicationCategoryData> source)
    {
      Dictionary<string, List<PublicationViewModel>> publicationsDic = new Dictionary<string, List<PublicationViewModel>>();
      // Every non-null category with a publication list enters the dictionary, including empty
      // ones and the one named DisplayValues.Vitrine_Title. Dictionary.Add throws if two
      // categories share a name.
      foreach (var category in source)
      {
        if (category?.Publications != null)
        {
          var publications = category.Publications
            .ToViewModel()
            .ToList();
          publicationsDic.Add(category.Name, publications);
        }
      }

      // Unlike the dictionary, the category list leaves out the Vitrine_Title category and any
      // category without publications.
      var categoriesList = source
        .Where(c => c.Name != DisplayValues.Vitrine_Title && c.Publications?.Any() == true)
        .ToPublicationCategoryViewModel()
        .ToList();

      // DataLayer comes from the first record only; an empty or missing string gives an empty
      // dictionary.
      return new PublicationArchiveViewModel
      {
        ArchivePublications = publicationsDic,
        Categories = categoriesList,
        DataLayer = string.IsNullOrEmpty(source.FirstOrDefault()?.DataLayer) ? new Dictionary<string, string>() : JsonConvert.DeserializeObject<Dictionary<string, string>>(source.FirstOrDefault().DataLayer)
      };
    }

    public static PublicationOverviewViewModel ToPublicationOverviewViewModel(
      this PublicationCategoryData source)
    {
      // With null or no publications the result is a bare view model, and DataLayer is not parsed.
      if (source.Publications != null && source.Publications.Any())
      {
        var publications = source.Publications
          .ToViewModel()
          .ToList();
        return new PublicationOverviewViewModel
        {
          Publications = publications,
          DataLayer = string.IsNullOrEmpty(source.DataLayer) ? new Dictionary<string, string>() : JsonConvert.DeserializeObject<Dictionary<string, string>>(source.DataLayer)
        };
      }

      return new PublicationOverviewViewModel();
    }

    private static IEnumerable<PublicationCategoryViewModel> ToPublicationCategoryViewModel(
      this IEnumerable<PublicationCategoryData> source)
    {
      return source
        .Select(c => new PublicationCategoryViewModel
        {
          Name = c.Name,
          Code = c.Code
        });
    }
  }
}
