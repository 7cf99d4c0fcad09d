/*
 * Turns a service archive list into stored category records tagged CategoryType.Archive. Each
 * record gets its publications, a more-items flag and the list's metadata serialized to JSON.
 */
using System.Collections.Generic;
using System.Linq;
using OBDEZA.MobileApps.Data.Repository.Entities;
using OBDEZA.MobileApps.Services.Models;
using Newtonsoft.Json;

namespace OBDEZA.MobileApps.PaperApp.Mappers
{
  public static class PublicationArchiveListMapper
  {
    public static List<PublicationCategoryData> ToData(this PublicationArchiveList source)
    {
      // A null source or null Categories gives null, not an empty list. HasMoreItems is read from
      // the first category with the same name, so two categories named "A" flagged true then false
      // both get true.
      return source?.Categories?
        .Select(c => new PublicationCategoryData
        {
          Name = c.Name,
          Code = c.Code,
          CategoryType = CategoryType.Archive,
          Publications = c.PublicationList != null ? PublicationListMapper.ToData(c.PublicationList).ToList() : new List<PublicationInfoData>(),
          HasMoreItems = source.Categories.Any(ca => ca.Name == c.Name) && source.Categories.First(ca => ca.Name == c.Name).PublicationList?.HasMoreItems == true,
          DataLayer = source.DataLayer == null ? string.Empty : JsonConvert.SerializeObject(source.DataLayer)
        })
        .ToList();
    }
  }
}
