// Stand-in for the Unity engine (not Unity itself): web requests, sent over real HTTP.
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        internal Task<string> reply;

        // The body of the reply; empty while it is on its way or when the request failed.
        public string text
        {
            get { return reply != null && reply.IsCompletedSuccessfully ? reply.Result : ""; }
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal Task task;

        public override bool isDone
        {
            get { return task.IsCompleted; }
        }
    }

    public class UnityWebRequest : System.IDisposable
    {
        public enum Result { InProgress, Success, ConnectionError, ProtocolError, DataProcessingError }

        static readonly HttpClient client = new HttpClient();
        readonly string url;
        readonly WWWForm form;
        readonly CancellationTokenSource abort = new CancellationTokenSource();
        bool statusOk;

        UnityWebRequest(string url, WWWForm form)
        {
            this.url = url;
            this.form = form;
        }

        public DownloadHandler downloadHandler { get; } = new DownloadHandler();

        // Success for a 2xx reply, ProtocolError for another status, ConnectionError when no reply came.
        public Result result
        {
            get
            {
                Task<string> reply = downloadHandler.reply;
                if (reply == null || !reply.IsCompleted)
                {
                    return Result.InProgress;
                }
                return !reply.IsCompletedSuccessfully ? Result.ConnectionError : statusOk ? Result.Success : Result.ProtocolError;
            }
        }

        // Aborts the request if it is still on its way.
        public void Dispose()
        {
            abort.Cancel();
        }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri, null);
        }

        public static UnityWebRequest Post(string uri, WWWForm formData)
        {
            return new UnityWebRequest(uri, formData);
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            Interlocked.Increment(ref Engine.pendingRequests);
            downloadHandler.reply = Send();
            Task done = downloadHandler.reply.ContinueWith(t => Interlocked.Decrement(ref Engine.pendingRequests));
            return new UnityWebRequestAsyncOperation { task = done };
        }

        async Task<string> Send()
        {
            using HttpResponseMessage response = form == null
                ? await client.GetAsync(url, abort.Token)
                : await client.PostAsync(url, new FormUrlEncodedContent(form.fields), abort.Token);
            statusOk = response.IsSuccessStatusCode;
            return await response.Content.ReadAsStringAsync(abort.Token);
        }
    }
}
