// Replacement for Unity's UnityWebRequest on System.Net.Http: a real HTTP GET, begun by Send and
// finishing in the background while the game polls isDone once a frame.
using System;
using System.Net.Http;
using System.Text;
using System.Threading;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        static readonly HttpClient client = new HttpClient();

        readonly HttpRequestMessage _message;
        readonly CancellationTokenSource _abort = new CancellationTokenSource();
        volatile bool _isDone;
        volatile bool _isError;

        public DownloadHandlerBuffer downloadHandler { get; set; }
        public bool disposeDownloadHandlerOnDispose { get; set; } = true;

        UnityWebRequest(HttpMethod method, string url)
        {
            _message = new HttpRequestMessage(method, url);
        }

        public static UnityWebRequest Get(string url)
        {
            return new UnityWebRequest(HttpMethod.Get, url);
        }

        public bool isDone { get { return _isDone; } }

        /// <summary>
        /// True when no response came: refused, unknown host or aborted. An HTTP error status is
        /// still a response.
        /// </summary>
        public bool isError { get { return _isError; } }

        public void SetRequestHeader(string name, string value)
        {
            _message.Headers.Remove(name);
            _message.Headers.TryAddWithoutValidation(name, value);
        }

        public async void Send()
        {
            try
            {
                using (HttpResponseMessage response = await client.SendAsync(_message, _abort.Token))
                {
                    byte[] body = await response.Content.ReadAsByteArrayAsync(_abort.Token);
                    if (downloadHandler != null)
                    {
                        downloadHandler.data = body;
                    }
                }
            }
            catch (Exception)
            {
                _isError = true;
            }
            _isDone = true;
        }

        /// <summary>
        /// Aborts a request still running.
        /// </summary>
        public void Dispose()
        {
            _abort.Cancel();
            if (disposeDownloadHandlerOnDispose && downloadHandler != null)
            {
                downloadHandler.Dispose();
            }
        }
    }

    public class DownloadHandlerBuffer : IDisposable
    {
        public byte[] data { get; internal set; }

        public string text
        {
            get { return data == null ? null : Encoding.UTF8.GetString(data); }
        }

        public void Dispose()
        {
            data = null;
        }
    }
}
