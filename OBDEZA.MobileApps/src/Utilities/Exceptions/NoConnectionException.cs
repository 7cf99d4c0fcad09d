using System;

namespace OBDEZA.MobileApps.Utilities.Exceptions
{
    /// <summary>
    /// The device has no network connection, or the host could not be reached.
    /// </summary>
    public class NoConnectionException : Exception
    {
        public NoConnectionException(string message, Exception innerException = null)
            : base(message, innerException)
        {
        }
    }
}
