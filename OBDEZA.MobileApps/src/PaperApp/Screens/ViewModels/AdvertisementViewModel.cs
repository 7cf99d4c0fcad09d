/*
 * Holds an advertisement's portrait and landscape image sources, its tracking and click links, its
 * page and its target type.
 */
using System;
using OBDEZA.MobileApps.Data.Repository.Entities;

namespace OBDEZA.MobileApps.PaperApp.Screens.ViewModels
{
    public class AdvertisementViewModel : BaseViewModel
    {
        public string ImageUri { get; set; }
        public string ImagePath { get; set; }

        public string ImageUriLandscape { get; set; }
        public string ImagePathLandscape { get; set; }
        public string TrackerHref { get; set; }
        public string ClicksHref { get; set; }
        public string Page { get; set; }
        /// <summary>
        /// Page must hold an integer; int.Parse throws for null or non-numeric text.
        /// </summary>
        public int PageNumber => int.Parse(Page);

        public AdheseTargetType TargetType { get; set; }

        /// <summary>
        /// Clickable only when there is a click link and it does not point at a local-host address.
        /// </summary>
        public bool IsClickable => !string.IsNullOrEmpty(ClicksHref) && !ClicksHref.Contains("http://localhost");
    }
}
