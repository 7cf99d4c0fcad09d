using System;
using System.Collections.Generic;

namespace OBDEZA.MobileApps.Services.Configuration
{
    /// <summary>
    /// Remote app settings as the settings endpoint serves them: named values and when they were
    /// fetched.
    /// </summary>
    public class SettingsModel
    {
        public Dictionary<string, string> Values { get; set; } = new Dictionary<string, string>();
        public DateTime FetchedUtc { get; set; }
    }
}
