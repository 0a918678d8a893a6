/*
 * Thrown by both pre-processors when a request fails tenant or user authorization.
 */
using System;

namespace Wms.Mediatr.Authorization
{
    public class UnauthorizedException : Exception
    {
        public UnauthorizedException() { }

        public UnauthorizedException(string message) : base(message) { }
    }
}
