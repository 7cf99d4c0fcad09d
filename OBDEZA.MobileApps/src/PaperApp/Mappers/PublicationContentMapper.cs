/*
 * Overwrites fields of an existing page entity from one of three sources: service content, the
 * content view model or a table-of-content entry. Each overload sets only its own subset, so the
 * fields it leaves alone keep their earlier values.
 */
using System.Linq;
using OBDEZA.MobileApps.Data.Repository.Entities;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using OBDEZA.MobileApps.Services.Models;
using Newtonsoft.Json;

namespace OBDEZA.MobileApps.PaperApp.Mappers
{
	public static class PublicationContentMapper
	{
		public static void AppendData(
			this PublicationPageData destination,
			PublicationContent source)
		{
			destination.Body = source.Body;
			destination.DataLayer = source.DataLayer == null ? string.Empty : JsonConvert.SerializeObject(source.DataLayer);
			// Service content supplies its PublicationUrl as the key. This overload leaves
			// DownloadComplete and ExternalId alone.
			destination.PublicationKey = source.PublicationUrl;
			destination.AdheseAds = source.AdheseAds.ToEntity().ToList();
			destination.PageNumber = source.PageNumber;
			destination.Section = source.Section;
		}

		public static void AppendData(
			this PublicationPageData destination,
			PublicationContentViewModel source)
		{
			// Unlike the service overload, this one sets DownloadComplete and ExternalId but not
			// Section.
			destination.Body = source.Body;
			destination.DataLayer = source.DataLayer == null ? string.Empty : JsonConvert.SerializeObject(source.DataLayer);
			destination.PublicationKey = source.PublicationKey;
			destination.AdheseAds = source.AdheseAds.ToEntity().ToList();
			destination.DownloadComplete = source.DownloadComplete;
			destination.ExternalId = source.ExternalId;
			destination.PageNumber = source.PageNumber;
		}

		public static void AppendData(this PublicationPageData destination, PublicationTableOfContent source)
		{
			// Only the section and page number change, so a page that already holds a body keeps
			// it.
			destination.Section = source.Section;
			destination.PageNumber = source.PageNumber;
		}
	}
}
