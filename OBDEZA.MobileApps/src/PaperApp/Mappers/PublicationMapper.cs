/*
 * Builds a new PublicationInfoData from a Publication summary by copying its cover images, dates,
 * flags, codes and versions. The remote Url is stored as PublicationKey, and the source property
 * OptmizedVersion feeds OptimizedVersion. Id, pages, assets, images and sections are not set here;
 * PublicationInfoMapper.AppendData fills those later from the detailed model.
 */
namespace OBDEZA.MobileApps.PaperApp.Mappers
{
    using OBDEZA.MobileApps.Data.Repository.Entities;
    using OBDEZA.MobileApps.Services.Models;
    using System.Collections.Generic;
    using System.Linq;

    public static class PublicationMapper
    {
        public static PublicationInfoData ToData(this Publication source)
        {
            return new PublicationInfoData()
            {
                CoverImageLandscapeOptimized = source.CoverImageLandscapeOptimized,
                CoverImagePortraitOptimized = source.CoverImagePortraitOptimized,
                CoverImageLandscapeReplica = source.CoverImageLandscapeReplica,
                CoverImagePortraitReplica = source.CoverImagePortraitReplica,
                PublicationDate = source.PublicationDate,
                ExpiryDate = source.ExpiryDate,
                IsPreview = source.IsPreview,
                IsSpecial = source.IsSpecial,
                Name = source.Name,
                OptimizedAvailable = source.OptimizedAvailable,
                ReplicaAvailable = source.ReplicaAvailable,
                ReplicaId = source.ReplicaId,
                ReplicaProductId = source.ReplicaProductId,
                PublicationCode = source.PublicationCode,
                PublicationKey = source.Url,
                ReplicaVersion = source.ReplicaVersion,
                OptimizedVersion = source.OptmizedVersion,
                EditionCode = source.EditionCode,
                ProductCode = source.ProductCode,
                BookCode = source.BookCode,
                Sequence = source.Sequence,
                Size = source.Size
            };
        }

        /// <summary>
        /// The result is lazy: nothing is mapped until it is enumerated, and every enumeration
        /// creates new entity objects, so callers that need stable instances call ToList, as
        /// PublicationOverviewMapper does.
        /// </summary>
        public static IEnumerable<PublicationInfoData> ToData(this IEnumerable<Publication> source)
        {
            return source.Select(x => x.ToData());
        }
    }
}
