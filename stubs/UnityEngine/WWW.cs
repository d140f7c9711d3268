// Stand-in for the Unity engine (UnityEngine): WWW over real HTTP. It is not Unity.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW
    {
        private static readonly HttpClient client = new HttpClient();
        private static readonly List<WWW> running = new List<WWW>();
        private readonly Task<string> request;
        private string failure;
        private bool done;

        public WWW(string url) : this(url, null, null)
        {
        }

        public WWW(string url, byte[] postData) : this(url, postData, null)
        {
        }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            HttpRequestMessage message = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
            if (postData != null)
            {
                message.Content = new ByteArrayContent(postData);
                message.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
                if (headers != null)
                {
                    foreach (KeyValuePair<string, string> header in headers)
                    {
                        if (!message.Headers.TryAddWithoutValidation(header.Key, header.Value))
                        {
                            message.Content.Headers.Remove(header.Key);
                            message.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
                        }
                    }
                }
            }
            request = Send(message);
            running.Add(this);
        }

        /// <summary>
        /// As in Unity, a request is seen done only from the frame after it finished.
        /// </summary>
        internal static void Poll()
        {
            foreach (WWW www in running.FindAll(w => w.request.IsCompleted))
            {
                www.done = true;
                running.Remove(www);
            }
        }

        internal static void Clear()
        {
            running.Clear();
        }

        private async Task<string> Send(HttpRequestMessage message)
        {
            try
            {
                using (HttpResponseMessage response = await client.SendAsync(message))
                {
                    string body = await response.Content.ReadAsStringAsync();
                    if (!response.IsSuccessStatusCode)
                    {
                        failure = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                    return body;
                }
            }
            catch (Exception e)
            {
                failure = e.InnerException != null ? e.InnerException.Message : e.Message;
                return string.Empty;
            }
        }

        public bool isDone
        {
            get { return done; }
        }

        public float progress
        {
            get { return isDone ? 1f : 0f; }
        }

        /// <summary>
        /// null while running and after a success.
        /// </summary>
        public string error
        {
            get { return isDone ? failure : null; }
        }

        public string text
        {
            get { return isDone ? request.Result : string.Empty; }
        }

        public static string UnEscapeURL(string s)
        {
            return WebUtility.UrlDecode(s);
        }
    }
}
