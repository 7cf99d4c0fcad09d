using System;

namespace OBDEZA.MobileApps.Utilities.Exceptions
{
    /// <summary>
    /// The API answered 404 Not Found.
    /// </summary>
    public class ApiNotFoundException : Exception
    {
        public ApiNotFoundException(string message, Exception innerException = null)
            : base(message, innerException)
        {
        }
    }
}
