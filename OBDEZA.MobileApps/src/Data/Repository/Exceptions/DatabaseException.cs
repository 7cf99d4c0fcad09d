/*
 * Defines an exception that carries a message and keeps the underlying exception as its
 * InnerException.
 */
using System;

namespace OBDEZA.MobileApps.Data.Repository.Exceptions
{
    public class DatabaseException : Exception
    {
        public DatabaseException(string message, Exception ex) : base(message, ex)
        {

        }
    }
}
