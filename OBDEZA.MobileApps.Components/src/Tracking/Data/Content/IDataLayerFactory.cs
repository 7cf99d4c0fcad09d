using System.Collections.Generic;

namespace OBDEZA.MobileApps.Components.Tracking.Data.Content
{
    public interface IDataLayerFactory
    {
        /// <summary>
        /// The values plus the app, device and brand fields every data layer carries.
        /// </summary>
        DataLayer BuildDataLayer(IDictionary<string, string> values);
    }
}
