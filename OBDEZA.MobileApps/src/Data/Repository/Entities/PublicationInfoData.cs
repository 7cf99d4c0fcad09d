/*
 * Defines the stored record for one publication: its key, cover images, optimized and replica
 * availability, versions and dates, and per-format download status. Its related lists are kept out
 * of this table and live in rows that point back through PublicationInfoDataId. The two methods
 * move the download state between complete and removed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using SQLite;

namespace OBDEZA.MobileApps.Data.Repository.Entities
{
    [DebuggerDisplay("PublicationKey = {PublicationKey}, Id = {Id}, PublicationDate = {PublicationDate}")]
    public class PublicationInfoData
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string ReplicaId { get; set; }

        public string ReplicaProductId { get; set; }

        /// <summary>
        /// The unique index makes a second insert with the same key fail, and DataAppender matches
        /// publications on this key.
        /// </summary>
        [NotNull, Indexed(Unique = true)]
        public string PublicationKey { get; set; }

        public string CoverImagePortraitOptimized { get; set; }

        public string CoverImagePortraitReplica { get; set; }

        public string CoverImageLandscapeOptimized { get; set; }

        public string CoverImageLandscapeReplica { get; set; }

        public bool IsPreview { get; set; }

        public bool IsSpecial { get; set; }

        public string PublicationCode { get; set; }

        public string ProductCode { get; set; }

        public string EditionCode { get; set; }

        public string BookCode { get; set; }

        public string Name { get; set; }

        public int ReplicaVersion { get; set; }

        public int OptimizedVersion { get; set; }

        /// <summary>
        /// When it is filled through DataAppender, only the date part is kept.
        /// </summary>
        public DateTime PublicationDate { get; set; }

        public DateTime? ExpiryDate { get; set; }

        public DateTime? DownloadDate { get; set; }

        public bool OptimizedAvailable { get; set; }

        public bool ReplicaAvailable { get; set; }

        public int Sequence { get; set; }

        public CoverSize Size { get; set; }

        public bool LastDownloadUserInitiated { get; set; }

        public string DataLayer { get; set; }

        public DownloadStatus OptimizedDownloadStatus { get; set; }

        public DownloadStatus ReplicaDownloadStatus { get; set; }

        /// <summary>
        /// Each [Ignore] list lives in its own table, linked back by PublicationInfoDataId, and
        /// must be loaded and saved separately.
        /// </summary>
        [Ignore]
        public List<PublicationPageData> Pages { get; set; }

        [Ignore]
        public List<OptimizedSectionData> OptimizedSections { get; set; }

        [Ignore]
        public List<ReplicaSectionData> ReplicaSections { get; set; }

        [Ignore]
        public List<AdheseData> Advertisements { get; set; }

        [Ignore]
        public List<AssetData> Assets { get; set; }

        [Ignore]
        public List<ImageData> Images { get; set; }

        /// <summary>
        /// Marks only the requested format as complete; the other format's status is left
        /// unchanged.
        /// </summary>
        public void MarkPublicationDownloaded(bool optimized)
        {
            if(optimized)
            {
                OptimizedDownloadStatus = DownloadStatus.Complete;
            }
            else
            {
                ReplicaDownloadStatus = DownloadStatus.Complete;
            }

            // Records that the last download ran to completion and stamps it in UTC.
            LastDownloadUserInitiated = false;
            DownloadDate = DateTime.UtcNow;
        }

        /// <summary>
        /// Both formats are marked removed, and Pages and Assets are dropped from memory. Sections,
        /// Images and Advertisements are kept, and DownloadDate is not cleared.
        /// </summary>
        public void MarkPublicationRemoved()
        {
            OptimizedDownloadStatus = DownloadStatus.Removed;
            ReplicaDownloadStatus = DownloadStatus.Removed;
            Pages = null;
            Assets = null;
            LastDownloadUserInitiated = false;
        }
    }
}
