using System.Collections.Generic;

namespace OBDEZA.MobileApps.Utilities.Models
{
    /// <summary>
    /// An API answer that carries its tracking data layer and a hash of its content.
    /// </summary>
    public interface IDataLayer
    {
        IDictionary<string, string> DataLayer { get; set; }
        string Hash { get; set; }
    }
}
