/*
 * Keeps a single shared HttpClient and token in static fields. InitializeApiClient builds a new
 * client that asks for JSON and, when a token has already been set, sends that token in the
 * Authorization header, so Token must be assigned before the call.
 */
using System.Net.Http;
using Utils;

namespace ContentSync
{
    class ApiSession
    {
        static string token;
        static HttpClient apiClient;

        public static string Token { get { return token; } set { token = value; } }

        public static HttpClient ApiClient { get { return apiClient; } set { apiClient = value; } }

        public static void InitializeApiClient()
        {
            ApiClient = new HttpClient();

            ApiClient.DefaultRequestHeaders.Accept.Clear();

            ApiClient.DefaultRequestHeaders.Accept.Add(new
                System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(Strings.jsonMediaType));

            // A null or empty token leaves Authorization unset, and setting Token later does not
            // change a client that already exists.
            if (!string.IsNullOrEmpty(Token))
            {
                ApiClient.DefaultRequestHeaders.Authorization =
                    new System.Net.Http.Headers.AuthenticationHeaderValue(
                        Strings.authSchema,
                        Token
                    );
            }
        }

    }
}
