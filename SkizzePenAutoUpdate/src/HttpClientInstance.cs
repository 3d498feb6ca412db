/*
 * Lazily creates one HttpClient shared by all downloads. Double-checked locking makes concurrent
 * first callers get the same instance, and the 20-minute timeout applies to every request.
 */
using System;
using System.Net.Http;

namespace SkizzePenAutoUpdate
{
    public sealed class HttpClientInstance
    {
        private static readonly object lockObject = new object();

        private static HttpClient httpClient;

        public static HttpClient GetInstance()
        {
            if (httpClient == null)
            {
                lock (lockObject)
                {
                    if (httpClient == null)
                    {
                        httpClient = new HttpClient
                        {
                            Timeout = TimeSpan.FromMinutes(20)
                        };
                    }
                }
            }
            return httpClient;
        }
    }
}
