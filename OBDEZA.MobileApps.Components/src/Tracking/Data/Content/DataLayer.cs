using System.Collections.Generic;

namespace OBDEZA.MobileApps.Components.Tracking.Data.Content
{
    /// <summary>
    /// A tracking data layer: key-value pairs describing one event or page view.
    /// </summary>
    public class DataLayer : Dictionary<string, string>
    {
        public DataLayer()
        {
        }

        public DataLayer(IDictionary<string, string> values) : base(values ?? new Dictionary<string, string>())
        {
        }
    }
}
