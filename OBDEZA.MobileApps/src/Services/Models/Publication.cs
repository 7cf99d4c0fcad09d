/*
 * Plain data models for publications: listings, archive categories, per-publication detail, page
 * content, images, ads, assets, cities and a table of contents. Listing types nest:
 * PublicationOverview and each PublicationArchiveCategory carry a PublicationList of Publication
 * entries, and PublicationArchiveList groups categories. The two top-level listing types carry
 * DataLayer and Hash for IDataLayer. PublicationInfo gathers one publication's pages, sections,
 * table of contents, assets and images. Only PublicationContent and PublicationInfo have
 * constructors, which create most of their collections empty; every other collection property
 * stays null until assigned.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using OBDEZA.MobileApps.Data.Repository.Entities;
using OBDEZA.MobileApps.Utilities.Models;

namespace OBDEZA.MobileApps.Services.Models
{
    /// <summary>
    /// The debugger shows each Publication by its Url.
    /// </summary>
    [DebuggerDisplay("Url = {Url}")]
    public class Publication 
    {
        public string ReplicaId { get; set; }
        public string ReplicaProductId { get; set; }
        public string Url { get; set; }
        public string Name { get; set; }
        public string PublicationCode { get; set; }
        public string ProductCode { get; set; }
        public string EditionCode { get; set; }
        public string BookCode { get; set; }
        public string CoverImagePortraitOptimized { get; set; }
        public string CoverImageLandscapeOptimized { get; set; }
        public string CoverImagePortraitReplica { get; set; }
        public string CoverImageLandscapeReplica { get; set; }
        public DateTime PublicationDate { get; set; }
        public DateTime? ExpiryDate { get; set; }
        public bool OptimizedAvailable { get; set; }
        public bool ReplicaAvailable { get; set; }
        public int ReplicaVersion { get; set; }
        /// <summary>
        /// Spelled OptmizedVersion here and OptimizedVersion on PublicationInfo, so any code that
        /// copies between the two types by property name will not match this pair.
        /// </summary>
        public int OptmizedVersion { get; set; }
        public bool IsPreview { get; set; }
        public bool IsSpecial { get; set; }
        public CoverSize Size { get; set; }
        public int Sequence { get; set; }
    }

    [DebuggerDisplay("Name = {Name}, Code = {Code}")]
    public class PublicationArchiveCategory
    {
        public string Name { get; set; }
        public int Code { get; set; }
        /// <summary>
        /// Each category holds its own PublicationList of entries.
        /// </summary>
        public PublicationList PublicationList { get; set; }
    }

    public class PublicationArchiveList : IDataLayer
    {
        public List<PublicationArchiveCategory> Categories { get; set; }
        public IDictionary<string, string> DataLayer { get; set; }
        public string Hash { get; set; }
    }

    public class PublicationArchiveMoreInCategory 
    {
        public PublicationArchiveCategory Category { get; set; }
    }

    public class PublicationAuthorization 
    {
        public bool Authorized { get; set; }
    }

    public class PublicationCity 
    {
        public string CityName { get; set; }
        public string CityNameMaster { get; set; }
        public string ZipCodeMaster { get; set; }
        public string ZipCode { get; set; }
    }

    public class PublicationContent
    {
        /// <summary>
        /// Collections start empty, so a page with no images, ads, assets or data layer entries has
        /// empty collections rather than null ones unless a caller replaces them.
        /// </summary>
        public PublicationContent()
        {
            Images = new List<PublicationImage>();
            AdheseAds = new List<PublicationAdheseAd>();
            Assets = new List<Asset>();
            DataLayer = new Dictionary<string, string>();
        }

        public string PublicationUrl { get; set; }
        public string Body { get; set; }
        public string ExternalId { get; set; }

        public List<PublicationImage> Images { get; set; }
        public List<PublicationAdheseAd> AdheseAds { get; set; }
        public List<Asset> Assets { get; set; }

        public string Title { get; set; }
        public string Section { get; set; }
        public int Version { get; set; } 
        public int PageType { get; set; }
        public int PageNumber { get; set; }

        public MobileApps.Utilities.Models.AuthenticationDetail AuthenticationDetail { get; set; }

        public Dictionary<string, string> DataLayer { get; set; }
    }

    public class PublicationAdheseAd
    {
        public string CreativeId { get; set; }
    }

    public class Asset 
    {
        public string FileName { get; set; }
        public string DownloadUrl { get; set; }
        public AssetType Type { get; set; }
    }

    public class PublicationImage
    {
        public string FileName { get; set; }
        public string DownloadUrl { get; set; }
        public string Caption { get; set; } 
    }

    /// <summary>
    /// Despite the PublicationKey label, the debugger shows the Url value.
    /// </summary>
    [DebuggerDisplay("PublicationKey = {Url}")]
    public class PublicationInfo 
    {
        /// <summary>
        /// The six lists start empty; DataLayer is not set here and stays null until assigned.
        /// </summary>
        public PublicationInfo()
        {
            TableOfContent = new List<PublicationTableOfContent>();
            OptimizedSections = new List<PublicationSection>();
            ReplicaSections = new List<PublicationSection>();
            Assets = new List<Asset>();
            Images = new List<PublicationImage>();
            Pages = new List<PublicationContent>();
        }

        public List<PublicationContent> Pages { get; set; }
        public List<PublicationTableOfContent> TableOfContent { get; set; }
        public List<PublicationSection> OptimizedSections { get; set; }
        public List<PublicationSection> ReplicaSections { get; set; }

        public List<Asset> Assets { get; set; }
        public List<PublicationImage> Images { get; set; }

        public string ReplicaId { get; set; }
        public string ReplicaProductId { get; set; }
        public string Url { get; set; }
        public string Name { get; set; }
        public string PublicationCode { get; set; }
        public string ProductCode { get; set; }
        public string EditionCode { get; set; }
        public string BookCode { get; set; }
        public string CoverImagePortraitOptimized { get; set; }
        public string CoverImageLandscapeOptimized { get; set; }
        public string CoverImagePortraitReplica { get; set; }
        public string CoverImageLandscapeReplica { get; set; }
        public DateTime PublicationDate { get; set; }
        public DateTime? ExpiryDate { get; set; }
        public bool OptimizedAvailable { get; set; }
        public bool ReplicaAvailable { get; set; }
        public string Layout { get; set; }
        public int OptimizedVersion { get; set; }
        public int ReplicaVersion { get; set; }
        public bool IsPreview { get; set; }
        public bool IsSpecial { get; set; }

        public Dictionary<string, string> DataLayer { get; set; }
    }

    public class PublicationOverview : IDataLayer
    {
        public PublicationList PublicationList { get; set; }
        public IDictionary<string, string> DataLayer { get; set; }
        public string Hash { get; set; }
    }

    /// <summary>
    /// Publications has no default value, so it is null until assigned.
    /// </summary>
    public class PublicationList 
    {
        public List<Publication> Publications { get; set; }
        public bool HasMoreItems { get; set; }
    }

    /// <summary>
    /// The debugger shows the page number, section and page id together for each entry.
    /// </summary>
    [DebuggerDisplay("PageNumber = {PageNumber}, Section = {Section}, PageId = {PageId}")]
    public class PublicationTableOfContent
    {
        public string PageId { get; set; }
        public string Url { get; set; }
        public string Section { get; set; }
        public int PageNumber { get; set; }
    }
}
