/*
 * Decides which publication format is read. Replica is forced whenever the read-permission check
 * returns its default value; otherwise the stored value is used, or the brand default when nothing
 * is stored. SetValue writes only on a real change and tracks only when asked and changed. The
 * tracker and the data-layer factory are lazy and are resolved on the first tracked change.
 */
using System;
using System.Collections.Generic;
using OBDEZA.MobileApps.Components.Settings;
using OBDEZA.MobileApps.Components.Tracking;
using OBDEZA.MobileApps.PaperApp.Config.Settings.Enums;
using OBDEZA.MobileApps.PaperApp.Download;
using OBDEZA.MobileApps.PaperApp.Resources;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using OBDEZA.MobileApps.PaperApp.Tracking;

namespace OBDEZA.MobileApps.PaperApp.Config.Settings
{
    public class PublicationReadSetting : IPublicationReadSetting
    {
        private const string SettingsKey = "Paper_PublicationReadSetting";

        private readonly ISettingsStorage _settingsStorage;
        /// <summary>
        /// Lazy, so the factory is not resolved until a tracked change needs it. The same applies
        /// to the tracker below.
        /// </summary>
        private readonly Lazy<IPaperAppDataLayerFactory> _dataLayerFactory;
        private readonly IPermissionToRead _permissionToRead;
        private readonly Lazy<IEventTracker> _eventTracker;
        private readonly IPaperAppConfiguration _paperAppConfiguration;

        private List<ReadingPreferenceViewModel> _readingPrefs;

        public PublicationReadSetting(ISettingsStorage settingsStorage, Lazy<IEventTracker> eventTracker,
            IPermissionToRead permissionToRead, Lazy<IPaperAppDataLayerFactory> dataLayerFactory,
            IPaperAppConfiguration paperAppConfiguration)
        {
            _settingsStorage = settingsStorage;
            _eventTracker = eventTracker;
            _dataLayerFactory = dataLayerFactory;
            _permissionToRead = permissionToRead;
            _paperAppConfiguration = paperAppConfiguration;
        }

        public PublicationReadValue Value
        {
            get
            {
                // While this check returns its default value, the stored preference is ignored but
                // kept in storage.
                if (_permissionToRead.CheckPermissionToRead() == default)
                {
                    return PublicationReadValue.Replica;
                }

                // The brand default is used only when no value has been stored under this key.
                return (PublicationReadValue)_settingsStorage.Get(
                    SettingsKey,
                    _paperAppConfiguration.BrandPublicationReadSetting);
            }
        }

        public void SetValue(PublicationReadValue value, bool fireTracking)
        {
            // Compares against Value, which reports Replica without permission. Example: no
            // permission and TabletOptimized stored; SetValue(Replica) sees no change, so nothing
            // is written and nothing is tracked.
            var valueChanged = value != Value;
            fireTracking = fireTracking && valueChanged;

            if (valueChanged)
            {
                _settingsStorage.AddOrUpdate(
                    SettingsKey, 
                    (int)value);
            }

            if (fireTracking)
            {
                var dataLayer = _dataLayerFactory.Value.BuildReadingPreference(value);
                _eventTracker.Value.Track(dataLayer);
            }
        }

        public List<ReadingPreferenceViewModel> GetReadingPreferences()
        {
            // Built once per instance, and the same list object is returned every time, so changes
            // made by a caller are seen by later callers.
            _readingPrefs ??= new List<ReadingPreferenceViewModel>
            {
                new ReadingPreferenceViewModel(
                    DisplayValues.Menu_ReadingPreference_TabletOptimized,
                    PublicationReadValue.TabletOptimized),
                new ReadingPreferenceViewModel(
                    DisplayValues.Menu_ReadingPreference_Replica,
                    PublicationReadValue.Replica)
            };

            return _readingPrefs;
        }
    }
}
