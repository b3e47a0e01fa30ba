/*
 * Fetches a URL with a synchronous GET and turns the JSON body into an object of the requested
 * type using Newtonsoft. A non-success status yields the type's default, which is null for
 * classes. Any thrown failure is rethrown as a plain Exception that carries only the original
 * message.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace Utility
{
    public class JsonRequest
    {
        public string apiUrl { get; set; }

        public JsonRequest(string url)
        {
            apiUrl = url;
        }

        public T MakeJsonRequest<T>()
        {

            try
            {

                using HttpClient client = new HttpClient();
                client.BaseAddress = new Uri(apiUrl);

                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                using HttpResponseMessage response = client.GetAsync(apiUrl).Result;  // Blocking call! Program will wait here until a response is received or a timeout occurs.

                if (response.IsSuccessStatusCode)
                {
                    return JsonConvert.DeserializeObject<T>(response.Content.ReadAsStringAsync().Result);
                }
            }
            catch (Exception e)
            {
                // Because .Result wraps failures in an AggregateException, the message kept here
                // is usually the aggregate's message rather than the inner one.
                throw new Exception(e.Message);
            }

            return default(T);

        }



    }
}
