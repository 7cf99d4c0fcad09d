/*
 * Turns a page view model either into a new storage entity or into a smaller object that carries
 * only ExternalId, PageNumber and Body.
 */
using OBDEZA.MobileApps.Data.Repository.Entities;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels.WebreaderBridge;
using Newtonsoft.Json;

namespace OBDEZA.MobileApps.PaperApp.Mappers
{
	public static class PublicationContentViewModelMapper
	{
		public static PublicationPageData ToEntity(this PublicationContentViewModel source)
		{
			// Section is not set here, unlike the AppendData overload for service content.
			// DataLayer becomes JSON, or an empty string when it is null.
			return new PublicationPageData
			{
				Body = source.Body,
				DataLayer = source.DataLayer == null ? string.Empty : JsonConvert.SerializeObject(source.DataLayer),
				AdheseAds = source.AdheseAds.ToEntity(),
				ExternalId = source.ExternalId,
				PageNumber = source.PageNumber,
				DownloadComplete = source.DownloadComplete,
				PublicationKey = source.PublicationKey
			};
		}

		public static PublicationContentJavaScriptViewModel ToJavaScriptViewModel(this PublicationContentViewModel source)
		{
			return new PublicationContentJavaScriptViewModel
			{
				ExternalId = source.ExternalId,
				PageNumber = source.PageNumber,
				Body = source.Body
			};
		}
	}
}
