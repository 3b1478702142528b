using System;

namespace Rose.Common.BusinessLayer.Exceptions
{
    /// <summary>
    /// One validation or save error, returned to the caller with its message rather than thrown.
    /// </summary>
    public class ServerError : Exception
    {
        public ServerError(string message) : base(message)
        {
        }
    }
}
