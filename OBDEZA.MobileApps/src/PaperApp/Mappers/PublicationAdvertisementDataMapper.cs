/*
 * Maps stored ad entries back into view models, copying CreativeId and TargetType, for one entry
 * or a list.
 */
using System.Collections.Generic;
using System.Linq;
using OBDEZA.MobileApps.Data.Repository.Entities;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;

namespace OBDEZA.MobileApps.PaperApp.Mappers
{
	public static class PublicationAdvertisementDataMapper
	{
		public static PublicationAdheseAdViewModel ToViewModel(this PublicationAdvertisementData source)
		{
			return new PublicationAdheseAdViewModel
			{
				CreativeId = source.CreativeId,
				TargetType = source.TargetType
			};
		}

		public static List<PublicationAdheseAdViewModel> ToViewModel(this List<PublicationAdvertisementData> source)
		{
			// A null list yields an empty list, so callers can iterate the result without checking
			// it first.
			if (source == null)
			{
				return new List<PublicationAdheseAdViewModel>();
			}

			return source
				.Select(x => x.ToViewModel())
				.ToList();
		}
	}
}
