/*
 * Turns a screen's data layer into a page-view event: the factory builds the event dictionary from
 * it, the event type and any given page title and URL are written over it, and the event tracker
 * sends it.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Components.Tracking.Data.Content;

namespace OBDEZA.MobileApps.Components.Tracking.UI
{
    /// <summary>
    /// Page views are events of type "pageview" with the app's common fields.
    /// </summary>
    public class ViewTracker : IViewTracker
    {
        private readonly IEventTracker _eventTracker;
        private readonly IDataLayerFactory _dataLayerFactory;

        public ViewTracker(IEventTracker eventTracker, IDataLayerFactory dataLayerFactory)
        {
            _eventTracker = eventTracker;
            _dataLayerFactory = dataLayerFactory;
        }

        public Task TrackView(IDictionary<string, string> dataLayer, string pageName = null, string pageUrl = null)
        {
            if (dataLayer == null)
                return Task.CompletedTask;

            var view = _dataLayerFactory.BuildDataLayer(dataLayer);
            // Written after building, so the event type is "pageview" whatever the data layer or
            // factory put there.
            view["event"] = "pageview";
            if (pageName != null)
                view["page_title"] = pageName;
            if (pageUrl != null)
                view["app_url"] = pageUrl;

            return _eventTracker.Track(view);
        }
    }
}
