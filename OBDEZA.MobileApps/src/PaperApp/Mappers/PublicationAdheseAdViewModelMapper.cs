/*
 * Copies ad view model fields into storage entities, either one object or a whole list. Only
 * CreativeId and TargetType are carried over.
 */
using System.Collections.Generic;
using System.Linq;
using OBDEZA.MobileApps.Data.Repository.Entities;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;

namespace OBDEZA.MobileApps.PaperApp.Mappers
{
	public static class PublicationAdheseAdViewModelMapper
	{
		public static PublicationAdvertisementData ToEntity(this PublicationAdheseAdViewModel source)
		{
			return new PublicationAdvertisementData
			{
				CreativeId = source.CreativeId,
				TargetType = source.TargetType
			};
		}

		/// <summary>
		/// The list form maps eagerly into a new list, passing each element through the single-item
		/// overload.
		/// </summary>
		public static List<PublicationAdvertisementData> ToEntity(this List<PublicationAdheseAdViewModel> source)
		{
			return source
				.Select(x => x.ToEntity())
				.ToList();
		}
	}
}
