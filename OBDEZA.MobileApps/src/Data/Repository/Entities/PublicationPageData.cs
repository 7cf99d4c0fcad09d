/*
 * Defines an SQLite row for one page of a publication, holding its number, URL, section, body and
 * download flag. AdheseAds is kept in memory only. AppendData merges a newer page into a stored
 * one without losing text fields the newer copy lacks.
 */
using System.Collections.Generic;
using System.Diagnostics;
using SQLite;

namespace OBDEZA.MobileApps.Data.Repository.Entities
{
    [DebuggerDisplay("PublicationInfoDataId = {PublicationInfoDataId}, Id = {Id}, PageNumber = {PageNumber}")]
    public class PublicationPageData : IDataLayerData, IPublicationInfoRelation
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public bool DownloadComplete { get; set; }

        public int PageNumber { get; set; }

        public string Url { get; set; }

        public string Section { get; set; }

        public string PublicationKey { get; set; }

        public string Body { get; set; }

        public string ExternalId { get; set; }

        public string DataLayer { get; set; }

        public int PublicationInfoDataId { get; set; }

        /// <summary>
        /// Not stored in this table; PublicationAdvertisementData rows point back through
        /// PublicationPageDataId.
        /// </summary>
        [Ignore]
        public List<PublicationAdvertisementData> AdheseAds { get; set; }

        /// <summary>
        /// Text fields keep the destination's value when the source's is null or empty. For
        /// example, a source Body of "" leaves a stored Body of "x" unchanged. The link id,
        /// DownloadComplete, PageNumber and Url are always overwritten, so a null source Url clears
        /// the stored one. Id and AdheseAds are never touched.
        /// </summary>
        public static PublicationPageData AppendData(PublicationPageData destination, PublicationPageData source)
        {
            destination.PublicationInfoDataId = source.PublicationInfoDataId;
            destination.Body = string.IsNullOrEmpty(source.Body) ? destination.Body : source.Body;
            destination.PublicationKey = string.IsNullOrEmpty(source.PublicationKey) ? destination.PublicationKey : source.PublicationKey;
            destination.Section = string.IsNullOrEmpty(source.Section) ? destination.Section : source.Section;
            destination.DownloadComplete = source.DownloadComplete;
            destination.PageNumber = source.PageNumber;
            destination.Url = source.Url;
            destination.ExternalId = string.IsNullOrEmpty(source.ExternalId) ? destination.ExternalId : source.ExternalId;
            destination.DataLayer = string.IsNullOrEmpty(source.DataLayer) ? destination.DataLayer : source.DataLayer;
            return destination;
        }
    }
}
