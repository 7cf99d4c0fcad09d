using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using OBDEZA.MobileApps.Components.Tracking.Data.Content;
using OBDEZA.MobileApps.Utilities;

namespace OBDEZA.MobileApps.Components.Tracking
{
    /// <summary>
    /// A visit runs from the app coming to the foreground until it goes to the background; its
    /// length in whole seconds is journaled as an attention-time event. A background without a
    /// foreground before it tracks nothing.
    /// </summary>
    public class AttentionTimeService : IAttentionTimeService
    {
        private readonly object _locker = new object();
        private readonly IEventTracker _eventTracker;
        private readonly IDataLayerFactory _dataLayerFactory;
        private Stopwatch _visit;

        public AttentionTimeService(IEventTracker eventTracker, IDataLayerFactory dataLayerFactory)
        {
            _eventTracker = eventTracker;
            _dataLayerFactory = dataLayerFactory;
        }

        public void AppForegrounded()
        {
            lock (_locker)
            {
                _visit = Stopwatch.StartNew();
            }
        }

        public void AppBackgrounded()
        {
            TimeSpan attention;
            lock (_locker)
            {
                if (_visit == null)
                    return;
                attention = _visit.Elapsed;
                _visit = null;
            }

            var dataLayer = _dataLayerFactory.BuildDataLayer(new Dictionary<string, string>
            {
                ["event_category"] = "AppEvent",
                ["event_action"] = "attentiontime",
                ["page_event"] = "attention-time",
                ["attention_time"] = ((long)attention.TotalSeconds).ToString(CultureInfo.InvariantCulture)
            });

            _eventTracker.Queue(dataLayer).Forget();
        }
    }
}
