/*
 * Maps stored publication records to screen models: a list form, and a detailed form with
 * sections, pages, ads and file names. Download states become true/false flags, and the metadata
 * JSON string becomes a string dictionary. The sequence overload passes each non-null record
 * through the list form.
 */
using System.Collections.Generic;
using System.Linq;
using OBDEZA.MobileApps.Data.Repository.Entities;
using OBDEZA.MobileApps.PaperApp.Helpers.Grid;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using Newtonsoft.Json;

namespace OBDEZA.MobileApps.PaperApp.Mappers
{
  public static class PublicationInfoDataMapper
  {
    /// <summary>
    /// Url takes the PublicationKey value as well. Each download flag is true only when its status
    /// is DownloadStatus.Complete, so any other status reads as not downloaded.
    /// </summary>
    public static PublicationViewModel ToViewModel(this PublicationInfoData info)
    {
      PublicationViewModel publicationViewModel = new PublicationViewModel
      {
        PublicationKey = info.PublicationKey,
        Url = info.PublicationKey,
        Name = info.Name,
        ReplicaAvailable = info.ReplicaAvailable,
        OptimizedAvailable = info.OptimizedAvailable,
        PublicationDate = info.PublicationDate,
        ProductCode = info.ProductCode,
        EditionCode = info.EditionCode,
        BookCode = info.BookCode,
        PublicationCode = info.PublicationCode,
        ExpiryDate = info.ExpiryDate,
        IsDownloadedOptimized = info.OptimizedDownloadStatus == DownloadStatus.Complete,
        IsDownloadedReplica = info.ReplicaDownloadStatus == DownloadStatus.Complete,
        CoverImageLandscapeOptimized = info.CoverImageLandscapeOptimized,
        CoverImagePortraitOptimized = info.CoverImagePortraitOptimized,
        CoverImageLandscapeReplica = info.CoverImageLandscapeReplica,
        CoverImagePortraitReplica = info.CoverImagePortraitReplica,
        IsPreview = info.IsPreview,
        IsSpecial = info.IsSpecial,
        Size = info.Size.Map(),
        Sequence = info.Sequence
      };
      // DataLayer is parsed only when the string is not null; otherwise the view model keeps its
      // default value.
      if (info?.DataLayer != null)
      {
        publicationViewModel.DataLayer = JsonConvert.DeserializeObject<IDictionary<string, string>>(info.DataLayer);
      }
      return publicationViewModel;
    }

    public static PublicationInfoViewModel ToInfoViewModel(
      this PublicationInfoData info)
    {
      // Sections, pages and ads go through their own mappers. Assets and Images keep only
      // non-blank file names, and a null collection becomes an empty list, so the names "a.png", "
      // " and "" yield ["a.png"].
      PublicationInfoViewModel infoViewModel = new PublicationInfoViewModel
      {
        Id = info.Id,
        PublicationKey = info.PublicationKey,
        PublicationCode = info.PublicationCode,
        ProductCode = info.ProductCode,
        EditionCode = info.EditionCode,
        BookCode = info.BookCode,
        ReplicaId = info.ReplicaId,
        ReplicaProductId = info.ReplicaProductId,
        ReplicaSections = info.ReplicaSections.ToViewModel(),
        OptimizedSections = info.OptimizedSections.ToViewModel(),
        IsDownloadedOptimized = info.OptimizedDownloadStatus == DownloadStatus.Complete,
        IsDownloadedReplica = info.ReplicaDownloadStatus == DownloadStatus.Complete,
        Name = info.Name,
        PublicationDate = info.PublicationDate,
        IsPreview = info.IsPreview,
        IsSpecial = info.IsSpecial,
        TableOfContent = info.Pages.ToTableOfContentViewModel(),
        Advertisements = info.Advertisements.ToViewModel(),
        Assets = info.Assets != null ? info.Assets.Where(f => !string.IsNullOrWhiteSpace(f.FileName)).Select(a => a.FileName).ToList() : new List<string>(),
        Images = info.Images != null ? info.Images.Where(f => !string.IsNullOrWhiteSpace(f.FileName)).Select(a => a.FileName).ToList() : new List<string>(),
        DataLayer = string.IsNullOrEmpty(info.DataLayer) ? new Dictionary<string, string>() : JsonConvert.DeserializeObject<Dictionary<string, string>>(info.DataLayer)
      };
      // Metadata is parsed a second time here, replacing the dictionary set above; an empty string
      // is skipped so the empty dictionary stays.
      if (!string.IsNullOrEmpty(info?.DataLayer))
      {
        infoViewModel.DataLayer = JsonConvert.DeserializeObject<IDictionary<string, string>>(info.DataLayer);
      }
      return infoViewModel;
    }

    /// <summary>
    /// Execution is deferred: the records are mapped each time the result is enumerated, not when
    /// this method is called.
    /// </summary>
    public static IEnumerable<PublicationViewModel> ToViewModel(
      this IEnumerable<PublicationInfoData> source)
    {
      foreach (var info in source)
      {
        // Null entries are skipped, so a source of record, null, record yields two view models.
        if (info != null)
        {
          yield return info.ToViewModel();
        }
      }
    }
  }
}
