/*
 * Merges a remote PublicationInfo into a local PublicationInfoData entity and returns it. Scalar
 * fields and the serialized data layer are overwritten on every call. Pages, assets, images and
 * both section lists are filled only while the local collection is null or empty, so children
 * already stored from an earlier merge are kept as they are. New children copy destination.Id as
 * it stands at call time, so the entity should already carry its key before this runs.
 */
namespace OBDEZA.MobileApps.PaperApp.Mappers
{
    using OBDEZA.MobileApps.Data.Repository.Entities;
    using OBDEZA.MobileApps.Services.Models;
    using OBDEZA.MobileApps.Utilities.Diagnostics;
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Publication Mapper class.
    /// </summary>
    public static class PublicationInfoMapper
    {
        /// <summary>
        /// Copies the scalars, then runs the three child helpers, then the sections, then the
        /// remaining scalars; the caller should use the returned entity.
        /// </summary>
        public static PublicationInfoData AppendData(this PublicationInfoData destination, PublicationInfo source)
        {
            // A null source does not touch destination: a fresh, empty PublicationInfoData is
            // returned instead, so a caller that ignores the return value keeps its old object
            // unchanged.
            if (source == null)
            {
                return new PublicationInfoData();
            }

            destination.Name = source.Name;
            // The remote Url becomes the local PublicationKey, the same mapping
            // PublicationMapper.ToData uses, so entities from the list and from the detail share
            // one key.
            destination.PublicationKey = source.Url;
            destination.ReplicaVersion = source.ReplicaVersion;
            destination.OptimizedVersion = source.OptimizedVersion;
            // Only the date part is kept, so a publication time of 18:45 is stored as midnight of
            // the same day.
            destination.PublicationDate = source.PublicationDate.Date;

            // Each helper returns at once when its destination collection already has entries, so
            // this order does not change the result.
            MapTableOfContent(destination, source);
            MapAssets(destination, source);
            MapImages(destination, source);

            // Sections are rebuilt only when none are stored; a null source list leaves the
            // property null, and ToList forces the otherwise lazy sequence from ToReplicaEntity.
            if (destination.ReplicaSections == null ||
                destination.ReplicaSections.Count == 0)
            {
                destination.ReplicaSections = source.ReplicaSections?.ToReplicaEntity(destination.Id).ToList();
            }

            if (destination.OptimizedSections == null ||
                destination.OptimizedSections.Count == 0)
            {
                destination.OptimizedSections = source.OptimizedSections?.ToOptimizedEntity(destination.Id).ToList();
            }

            destination.ReplicaId = source.ReplicaId;
            destination.ReplicaProductId = source.ReplicaProductId;
            destination.OptimizedAvailable = source.OptimizedAvailable;
            destination.IsPreview = source.IsPreview;
            destination.PublicationCode = source.PublicationCode;
            destination.ProductCode = source.ProductCode;
            destination.EditionCode = source.EditionCode;
            destination.BookCode = source.BookCode;
            destination.ExpiryDate = source.ExpiryDate;
            destination.ReplicaAvailable = source.ReplicaAvailable;
            // The data layer object is stored as JSON text.
            destination.DataLayer = (source == null) ? string.Empty : JsonConvert.SerializeObject(source.DataLayer);

            return destination;
        }

        /// <summary>
        /// Adds one ImageData per source image with a non-blank FileName, but only when the
        /// destination has no images yet. Each name is checked case-insensitively against images
        /// added earlier in this same loop, so "Cover.JPG" and "cover.jpg" in the source give one
        /// entry, keeping the first caption.
        /// </summary>
        private static void MapImages(PublicationInfoData destination, PublicationInfo source)
        {
            if (destination.Images != null &&
                destination.Images.Count > 0)
            {
                return;
            }

            if(source.Images != null)
            {
                foreach (var image in source.Images.Where(i => !string.IsNullOrWhiteSpace(i.FileName)))
                {
                    var persistedImage = destination.Images?.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.FileName) && x.FileName.Equals(image.FileName, System.StringComparison.OrdinalIgnoreCase));
                    if (persistedImage == null)
                    {
                        if (destination.Images == null)
                        {
                            destination.Images = new List<ImageData>();
                        }

                        var img = new ImageData()
                        {
                            PublicationInfoDataId = destination.Id,
                            FileName = image.FileName,
                            Caption = image.Caption
                        };

                        destination.Images.Add(img);
                    }
                }
            }
            else
            {
                if(destination.Images != null)
                {
                    //drop images
                    destination.Images = destination.Images.Where(f => !string.IsNullOrWhiteSpace(f.FileName)).ToList();
                }
            }                
        }

        /// <summary>
        /// Follows the same rules as MapImages but copies only the file name. Because a matching
        /// name is skipped before it is added, the list never holds two equal names, so
        /// SingleOrDefault finds at most one match.
        /// </summary>
        private static void MapAssets(PublicationInfoData destination, PublicationInfo source)
        {
            if (destination.Assets != null &&
                destination.Assets.Count > 0)
            {
                return;
            }

            if (source.Assets != null)
            {
                foreach (var asset in source.Assets.Where(a => !string.IsNullOrWhiteSpace(a.FileName)))
                {
                    var persistedAsset = destination.Assets?.SingleOrDefault(x => !string.IsNullOrWhiteSpace(x.FileName) && x.FileName.Equals(asset.FileName, System.StringComparison.OrdinalIgnoreCase));
                    if (persistedAsset == null)
                    {
                        if (destination.Assets == null)
                        {
                            destination.Assets = new List<AssetData>();
                        }

                        var img = new AssetData()
                        {
                            PublicationInfoDataId = destination.Id,
                            FileName = asset.FileName,
                        };

                        destination.Assets.Add(img);
                    }
                }
            }
            else
            {
                if(destination.Assets != null)
                {
                    //drop assets
                    destination.Assets = destination.Assets.Where(f => !string.IsNullOrWhiteSpace(f.FileName)).ToList();
                }
            }
        }

        /// <summary>
        /// Turns each table-of-content entry into a page entity when the destination has no pages
        /// yet; entries are processed in source order and each one is handled on its own.
        /// </summary>
        private static void MapTableOfContent(PublicationInfoData destination, PublicationInfo source)
        {
            if (destination.Pages != null &&
                destination.Pages.Count > 0)
            {
                return;
            }

            foreach (var tableOfContent in source.TableOfContent)
            {
                try
                {
                    // A page counts as the same only when ExternalId, PageNumber and Url all
                    // match; an entry repeating all three is passed to AppendData on the page
                    // added earlier instead of creating a second page.
                    var persistedPage = destination.Pages?.FirstOrDefault(x => x.ExternalId == tableOfContent.PageId && x.PageNumber == tableOfContent.PageNumber && x.Url == tableOfContent.Url);
                    if (persistedPage == null)
                    {
                        if (destination.Pages == null)
                        {
                            destination.Pages = new List<PublicationPageData>();
                        }

                        destination.Pages.Add(tableOfContent.ToEntity(destination));
                    }
                    else
                    {
                        persistedPage.AppendData(tableOfContent);
                    }
                }
                catch (System.InvalidOperationException ioe)
                {
                    Logger.Error(ioe, "Duplicate pages", new Dictionary<string, object>
                    {
                        { "PageId", tableOfContent.PageId },
                        { "PageNumber", tableOfContent.PageNumber.ToString() },
                        { "Url", tableOfContent.Url },
                        { "local publication", JsonConvert.SerializeObject(destination) },
                        { "remote publication", JsonConvert.SerializeObject(source) }
                    });
                }
            }
        }
    }
}
