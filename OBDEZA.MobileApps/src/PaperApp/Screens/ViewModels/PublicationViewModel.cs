/*
 * Describes one publication in a list or grid and tracks its download state, raising events so
 * views can redraw when progress, the in-progress flag or either downloaded flag changes. It also
 * derives display text: an availability label from the expiry date, dates in the NL-BE culture,
 * and cover image URLs that prefer the optimized image over the replica. MarkDownloadInProgress,
 * ResetDownloadProgress and SetRemoved move the state between download stages.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using OBDEZA.MobileApps.Components.Tracking.UI;
using OBDEZA.MobileApps.PaperApp.Helpers.Grid;
using OBDEZA.MobileApps.PaperApp.Resources;

namespace OBDEZA.MobileApps.PaperApp.Screens.ViewModels
{
    [DebuggerDisplay("PublicationKey = {PublicationKey}")]
    public class PublicationViewModel : BaseViewModel, IDataLayerViewModel
    {
        private int _percentageComplete;
        private bool _downloadInProgress;
        private bool _isDownloadedOptimized;
        private bool _isDownloadedReplica;

        public event EventHandler ProgressChanged;
        public event EventHandler DownloadInProgressChanged;
        public event EventHandler DownloadOptimizedChanged;
        public event EventHandler DownloadReplicaChanged;

        public string CoverImageLandscapeOptimized { get; set; }

        public string CoverImagePortraitOptimized { get; set; }

        public string CoverImageLandscapeReplica { get; set; }

        public string CoverImagePortraitReplica { get; set; }

        public string PublicationCode { get; set; }

        public string ProductCode { get; set; }

        public string EditionCode { get; set; }

        public string BookCode { get; set; }

        public string PublicationKey { get; set; }
        public string Url { get; set; }

        public string Name { get; set; }

        public DateTime PublicationDate { get; set; }

        public DateTime? ExpiryDate { get; set; }

        public int ReplicaVersion { get; set; }

        public int OptmizedVersion { get; set; }

        public bool OptimizedAvailable { get; set; }

        public bool ReplicaAvailable { get; set; }

        public IDictionary<string, string> DataLayer { get; set; }
        public bool IsPreview { get; set; }
        public bool IsSpecial { get; set; }

        public int Sequence { get; set; }

        public GridLayoutCoverSize Size { get; set; }

        /// <summary>
        /// Unlike the other state properties, this raises ProgressChanged on every set, even when
        /// the value is unchanged.
        /// </summary>
        public int PercentageComplete
        {
            get => _percentageComplete;

            set
            {
                _percentageComplete = value;
                ProgressChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raises DownloadInProgressChanged only when the value actually changes.
        /// </summary>
        public bool DownloadInProgress
        {
            get => _downloadInProgress;
            set
            {
                if (_downloadInProgress != value)
                {
                    _downloadInProgress = value;
                    DownloadInProgressChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Marks the current download as in progress
        /// </summary>
        public void MarkDownloadInProgress()
        {
            // Progress is raised to 1 so a starting download shows as begun; the percentage is set
            // before the flag, so ProgressChanged fires before DownloadInProgressChanged.
            if (PercentageComplete <= 0)
                PercentageComplete = 1;

            DownloadInProgress = true;
        }

        /// <summary>
        /// Resets the download progress.
        /// </summary>
        public void ResetDownloadProgress()
        {
            // ProgressChanged always fires here; DownloadInProgressChanged fires only if a
            // download was running.
            PercentageComplete = 0;
            DownloadInProgress = false;
        }

        /// <summary>
        /// Like IsDownloadedReplica, this raises its event only when the value changes;
        /// IsDownloaded is true when either flag is set.
        /// </summary>
        public bool IsDownloadedOptimized
        {
            get => _isDownloadedOptimized;
            set
            {
                if (_isDownloadedOptimized != value)
                {
                    _isDownloadedOptimized = value;
                    DownloadOptimizedChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public bool IsDownloadedReplica
        {
            get => _isDownloadedReplica;
            set
            {
                if (_isDownloadedReplica != value)
                {
                    _isDownloadedReplica = value;
                    DownloadReplicaChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public bool IsDownloaded => IsDownloadedOptimized || IsDownloadedReplica;

        public bool ShowLabel => !string.IsNullOrEmpty(LabelText);

        /// <summary>
        /// Remaining days come first, then preview, then special; null makes ShowLabel false. An
        /// expiry tomorrow gives '1' plus the singular label, three days the plural one, and an
        /// expired or undated publication falls through to the preview and special checks.
        /// </summary>
        public string LabelText
        {
            get
            {
                var numberOfValidDays = NumberOfValidDays();

                if (numberOfValidDays >= 1)
                    return numberOfValidDays == 1 ? $@"{numberOfValidDays} {DisplayValues.Cover_DaysAvailableSingle}" : $@"{numberOfValidDays} {DisplayValues.Cover_DaysAvailable}";

                if (IsPreview)
                    return DisplayValues.Cover_Preview;

                if (IsSpecial)
                    return DisplayValues.Cover_Special;

                return null;
            }
        }

        /// <summary>
        /// The day is the first three letters of the full NL-BE day name, followed by the day
        /// number and abbreviated month.
        /// </summary>
        public string DateText => $"{PublicationDate.ToString("dddd", new System.Globalization.CultureInfo("NL-BE")).Substring(0, 3)} {PublicationDate.ToString("dd MMM", new System.Globalization.CultureInfo("NL-BE"))}";

        public string DateTitle => PublicationDate.ToString("d MMMM yyyy", new System.Globalization.CultureInfo("NL-BE"));

        /// <summary>
        /// Whole calendar days from today to the expiry date, ignoring time of day; null, MinValue
        /// and MaxValue give 0, and a past date gives a negative number.
        /// </summary>
        public int NumberOfValidDays()
        {
            return ExpiryDate != null && ExpiryDate != DateTime.MaxValue && ExpiryDate != DateTime.MinValue ? ExpiryDate.Value.Date.Subtract(DateTime.Now.Date).Days : 0;
        }

        public string VitrinePortraitCoverImageUrl
        {
            get
            {
                // Only a non-empty value with a file extension counts; the optimized image wins
                // over the replica, and null means neither qualifies. The landscape getter follows
                // the same order.
                if (!string.IsNullOrEmpty(CoverImagePortraitOptimized) && System.IO.Path.HasExtension(CoverImagePortraitOptimized))
                    return CoverImagePortraitOptimized;
                if (!string.IsNullOrEmpty(CoverImagePortraitReplica) && System.IO.Path.HasExtension(CoverImagePortraitReplica))
                    return CoverImagePortraitReplica;
                return null;
            }
        }

        public string VitrineLandscapeCoverImageUrl
        {
            get
            {
                if (!string.IsNullOrEmpty(CoverImageLandscapeOptimized) && System.IO.Path.HasExtension(CoverImageLandscapeOptimized))
                    return CoverImageLandscapeOptimized;
                if (!string.IsNullOrEmpty(CoverImageLandscapeReplica) && System.IO.Path.HasExtension(CoverImageLandscapeReplica))
                    return CoverImageLandscapeReplica;
                return null;
            }
        }

        /// <summary>
        /// Resets the download state of the publication.
        /// </summary>
        public void SetRemoved()
        {
            // ProgressChanged always fires; the other three events fire only for flags that were
            // true.
            PercentageComplete = 0;
            DownloadInProgress = false;
            IsDownloadedOptimized = false;
            IsDownloadedReplica = false;
        }
    }
}
