using System;

namespace OBDEZA.MobileApps.Services.Authentication
{
    /// <summary>The identity service's answer for the user behind a set of cookies.</summary>
    public class AuthenticationResult
    {
        public bool Authenticated { get; set; }
        public string AccountId { get; set; }
        public string ZipCode { get; set; }
        public bool HasPreviewRight { get; set; }
        public DateTime? ExpiresUtc { get; set; }
    }
}
