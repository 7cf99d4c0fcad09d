/*
 * Persists the preview flag. Every write starts background work that removes preview publications
 * when the flag is turned off, tracks the new preference and then publishes FetchNewDataEvent. A
 * logout subscription is made in the constructor so that logging out switches preview off.
 * Disposing through IDisposable removes that subscription once.
 */
using System.Threading.Tasks;
using OBDEZA.MobileApps.Components.Events;
using OBDEZA.MobileApps.Components.Settings;
using OBDEZA.MobileApps.Components.Tracking;
using OBDEZA.MobileApps.PaperApp.Download;
using OBDEZA.MobileApps.PaperApp.Events;
using OBDEZA.MobileApps.PaperApp.Tracking;
using OBDEZA.MobileApps.Utilities;
using PubSub;
using System;

namespace OBDEZA.MobileApps.PaperApp.Config.Settings
{
    public class PreviewSetting : IPreviewSetting, IDisposable
    {
        private readonly IPublicationMaintenanceService _publicationMaintenance;
        private readonly ISettingsStorage _settingsStorage;
        private readonly IEventTracker _eventTracker;
        private readonly IPaperAppDataLayerFactory _dataLayerFactory;
        /// <summary>
        /// Kept in a field so the same delegate instance can be passed to Unsubscribe in Dispose.
        /// </summary>
        private readonly Action<UserLoggedOutEventArgs> _userLoggedOutHandler;
        private const string _settingsKeyPreview = "Paper_PreviewSetting";
        private bool disposed = false;

        public PreviewSetting(ISettingsStorage settingsStorage, IEventTracker eventTracker, IPublicationMaintenanceService publicationMaintenance, IPaperAppDataLayerFactory dataLayerFactory)
        {
            _settingsStorage = settingsStorage;
            _eventTracker = eventTracker;
            _publicationMaintenance = publicationMaintenance;
            _dataLayerFactory = dataLayerFactory;

            _userLoggedOutHandler = obj =>
            {
                // Checking first means a logout while preview is already off does not start the
                // removal, tracking and fetch.
                if (Enabled)
                {
                    Enabled = false;
                }
            };
            this.Subscribe(_userLoggedOutHandler);
        }

        public bool Enabled
        {
            get => _settingsStorage.Get(_settingsKeyPreview, false);

            set
            {
                _settingsStorage.AddOrUpdate(_settingsKeyPreview, value);

                // Not awaited, so the setter returns before removal, tracking and the fetch event
                // are done.
                UpdatePreviewData(value).Forget();
            }
        }

        private async Task UpdatePreviewData(bool value)
        {
            if (!value)
            {
                // Removal is awaited before tracking and before the publish, so the fetch that
                // follows starts after preview publications are gone.
                await _publicationMaintenance.RemovePreviewPublications();
            }

            await _eventTracker.Track(_dataLayerFactory.BuildPreviewPreference(value));

            this.Publish<FetchNewDataEvent>();
        }

        /// <summary>
        /// Explicit implementation, so it is callable only through an IDisposable reference. The
        /// flag makes repeated calls do nothing.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (!disposed)
            {
                this.Unsubscribe(_userLoggedOutHandler);

               disposed = true;
            }
        }
    }
}
