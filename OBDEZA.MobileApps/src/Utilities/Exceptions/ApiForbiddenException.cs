using System;

namespace OBDEZA.MobileApps.Utilities.Exceptions
{
    /// <summary>
    /// The API answered 403 Forbidden: the user may not read this resource.
    /// </summary>
    public class ApiForbiddenException : Exception
    {
        public ApiForbiddenException(string message, Exception innerException = null)
            : base(message, innerException)
        {
        }
    }
}
