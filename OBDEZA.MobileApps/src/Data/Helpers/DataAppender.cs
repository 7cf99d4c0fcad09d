/*
 * Merges freshly fetched category and publication data into objects that already exist, so their
 * database identity and local download state survive a refresh. The category overload copies the
 * category's scalar fields, then walks the incoming publications and matches each one by
 * PublicationKey. An unmatched publication is added as is. A matched one is updated in place by
 * the publication overload, which receives the source category's CategoryType. That overload
 * decides which fields are overwritten, which keep their old value when the new one is null, and
 * which are left alone.
 */
using System.Linq;
using OBDEZA.MobileApps.Data.Repository.Entities;

namespace OBDEZA.MobileApps.Data.Helpers
{
    public static class DataAppender
    {
        /// <summary>
        /// Id, CategoryType and the Publications list reference are not copied, so the destination
        /// keeps its own values for them.
        /// </summary>
        public static PublicationCategoryData AppendData(this PublicationCategoryData destination, PublicationCategoryData source)
        {
            destination.Name = source.Name;
            destination.Code = source.Code;
            destination.DataLayer = source.DataLayer;
            destination.HasMoreItems = source.HasMoreItems;
            destination.Sequence = source.Sequence;

            // A null incoming list leaves the destination's publications as they were, rather than
            // clearing them.
            if(source.Publications == null)
            {
                return destination;
            }

            foreach(var publication in source.Publications)
            {
                // When the destination has no list yet, nothing is added, so source publications
                // are merged only into a list that already exists.
                if(destination.Publications != null)
                {
                    // The lookup is linear for each incoming publication, so a merge of n into m
                    // items costs about n times m comparisons.
                    var existingPublication = destination.Publications.FirstOrDefault(p => p.PublicationKey == publication.PublicationKey);

                    if(existingPublication == null)
                    {
                        destination.Publications.Add(publication);
                    }
                    else
                    {
                        // The CategoryType comes from the source category, not the destination, so
                        // an incoming Automatic category controls whether Sequence and Size are
                        // copied.
                        existingPublication.AppendData(publication, source.CategoryType);
                    }
                }
            }
            
            return destination;
        }
    
        /// <summary>
        /// Id, PublicationCode, Pages, Images, both download statuses and LastDownloadUserInitiated
        /// are never touched, so local download progress survives a refresh.
        /// </summary>
        public static PublicationInfoData AppendData(this PublicationInfoData destination, PublicationInfoData source, CategoryType categoryType)
        {
            destination.PublicationKey = source.PublicationKey;
            destination.Name = source.Name;
            destination.CoverImageLandscapeOptimized = source.CoverImageLandscapeOptimized;
            destination.CoverImagePortraitOptimized = source.CoverImagePortraitOptimized;
            destination.CoverImageLandscapeReplica = source.CoverImageLandscapeReplica;
            destination.CoverImagePortraitReplica = source.CoverImagePortraitReplica;
            // The ?? keeps the stored value when the source has none; plain assignments such as
            // Advertisements and Assets instead replace it even with null.
            destination.DataLayer = source.DataLayer ?? destination.DataLayer;
            destination.Advertisements = source.Advertisements;
            destination.Assets = source.Assets;
            // Keeps an existing local download time when the source carries none.
            destination.DownloadDate = source.DownloadDate ?? destination.DownloadDate;
            destination.ExpiryDate = source.ExpiryDate;
            destination.EditionCode = source.EditionCode;
            destination.BookCode = source.BookCode;
            destination.IsPreview = source.IsPreview;
            destination.IsSpecial = source.IsSpecial;
            destination.OptimizedAvailable = source.OptimizedAvailable;
            destination.ReplicaAvailable = source.ReplicaAvailable;
            destination.OptimizedSections = source.OptimizedSections ?? destination.OptimizedSections;
            destination.ReplicaSections = source.ReplicaSections ?? destination.ReplicaSections;
            destination.ReplicaId = source.ReplicaId;
            destination.ReplicaProductId = source.ReplicaProductId;
            // Only the calendar day is kept, so a source value of 14:30 on a day is stored as
            // midnight of that day.
            destination.PublicationDate = source.PublicationDate.Date;
            destination.ProductCode = source.ProductCode;
            destination.ReplicaVersion = source.ReplicaVersion;
            destination.OptimizedVersion = source.OptimizedVersion;

            // Only categories of type Automatic take the source's ordering and cover size; for
            // other types the destination keeps its own values.
            if(categoryType == CategoryType.Automatic)
            {
                destination.Sequence = source.Sequence;
                destination.Size = source.Size;
            }

            return destination;
        }
    }
}
