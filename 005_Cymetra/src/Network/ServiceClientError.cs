/*
 * Mutable holder for a service error's numeric status code and message.
 */
using System;

namespace Cymetra.Network
{
    public class ServiceClientError
    {
        public int StatusCode { get; set; }
        public String Message { get; set; }

        public ServiceClientError()
        {
        }
    }
}
