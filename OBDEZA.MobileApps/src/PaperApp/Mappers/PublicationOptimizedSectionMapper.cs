/*
 * Converts section data in both directions between the stored replica and optimized section
 * entities and the PublicationSection model, copying only the name and start page. Entity
 * conversions also stamp the parent publication's key. The collection overloads return null for
 * null input and otherwise a lazy sequence, which callers such as AppendData materialize with
 * ToList.
 */
namespace OBDEZA.MobileApps.PaperApp.Mappers
{
    using OBDEZA.MobileApps.Data.Repository.Entities;
    using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
    using OBDEZA.MobileApps.Services;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Section Optimized Mapper class.
    /// </summary>
    public static class PublicationOptimizedSectionMapper
    {
        /// <summary>
        /// Replica and optimized entities map to the same model shape, so the view cannot tell
        /// which layout a section came from.
        /// </summary>
        public static PublicationSection ToModel(this OptimizedSectionData source)
        {
            return new PublicationSection()
            {
                Name = source.Name,
                StartPageNumber = source.StartPageNumber,
            };
        }

        public static PublicationSection ToModel(this ReplicaSectionData source)
        {
            return new PublicationSection()
            {
                Name = source.Name,
                StartPageNumber = source.StartPageNumber,
            };
        }

        public static IEnumerable<PublicationSection> ToModel(this IEnumerable<ReplicaSectionData> source)
        {
            // Null in gives null out, not an empty sequence, so callers must check before
            // enumerating.
            if (source == null)
            {
                return null;
            }

            return source.Select(x => x.ToModel());
        }

        public static IEnumerable<PublicationSection> ToModel(this IEnumerable<OptimizedSectionData> source)
        {
            if (source == null)
            {
                return null;
            }

            return source.Select(x => x.ToModel());
        }

        /// <summary>
        /// publicationInfoDataId is copied as given; passing the parent's Id before it has been
        /// assigned links the section to that unassigned value.
        /// </summary>
        public static OptimizedSectionData ToOptimizedEntity(this PublicationSection source, int publicationInfoDataId)
        {
            return new OptimizedSectionData()
            {
                Name = source.Name,
                StartPageNumber = source.StartPageNumber,
                PublicationInfoDataId = publicationInfoDataId
            };
        }

        /// <summary>
        /// Deferred: each enumeration creates new entity objects, so the result should be
        /// materialized once before it is stored.
        /// </summary>
        public static IEnumerable<OptimizedSectionData> ToOptimizedEntity(this IEnumerable<PublicationSection> source, int publicationInfoDataId)
        {
            if (source == null)
            {
                return null;
            }

            return source.Select(x => x.ToOptimizedEntity(publicationInfoDataId));
        }

        public static ReplicaSectionData ToReplicaEntity(this PublicationSection source, int publicationInfoDataId)
        {
            return new ReplicaSectionData()
            {
                Name = source.Name,
                StartPageNumber = source.StartPageNumber,
                PublicationInfoDataId = publicationInfoDataId
            };
        }

        /// <summary>
        /// Same contract as ToOptimizedEntity: null stays null, and the projection runs only when
        /// enumerated.
        /// </summary>
        public static IEnumerable<ReplicaSectionData> ToReplicaEntity(this IEnumerable<PublicationSection> source, int publicationInfoDataId)
        {
            if (source == null)
            {
                return null;
            }

            return source.Select(x => x.ToReplicaEntity(publicationInfoDataId));
        }
    }
}
