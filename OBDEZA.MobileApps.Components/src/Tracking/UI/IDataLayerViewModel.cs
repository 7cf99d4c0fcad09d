using System.Collections.Generic;

namespace OBDEZA.MobileApps.Components.Tracking.UI
{
    /// <summary>
    /// A view model that carries the data layer of the screen it describes.
    /// </summary>
    public interface IDataLayerViewModel
    {
        IDictionary<string, string> DataLayer { get; set; }
    }
}
