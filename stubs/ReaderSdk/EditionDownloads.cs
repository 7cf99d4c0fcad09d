// Stands in for the reader SDK's edition downloader (com.lorrevio.readersdk): fetches an edition's
// page list and pages from the publisher's replica server over HTTP through the platform handler
// (Xamarin.Android.Net.AndroidClientHandler, which honours the device's host map), stores them with
// EditionStore and reports to the Java listeners: progress 0..100, then finished or failed with a
// DownloaderException built through its binding.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Com.Lorrevio.Httputils;
using Java.Interop;

namespace ReaderSdk
{
    internal static class EditionDownloads
    {
        private const string ReplicaServer = "https://replica.dailypaper.example";
        private const string ListenerFailed = "(Lcom/lorrevio/httputils/DownloaderException;)V";

        private sealed class Download
        {
            public readonly CancellationTokenSource Cancel = new CancellationTokenSource();
            public readonly List<object> Listeners = new List<object>();
        }

        private sealed class DownloadFailure : Exception
        {
            public DownloadFailure(string error, int httpCode = 0) : base(error)
            {
                Error = error;
                HttpCode = httpCode;
            }

            public string Error { get; }
            public int HttpCode { get; }
        }

        private static readonly Dictionary<string, Download> Running = new Dictionary<string, Download>();

        public static TimeSpan FailureTimeout { get; set; } = TimeSpan.FromSeconds(30);

        public static string PagesUrl(string editionGuid, string publicationGuid) =>
            ReplicaServer + "/editions/" + Uri.EscapeDataString(publicationGuid ?? string.Empty) + "/" + Uri.EscapeDataString(editionGuid) + "/pages";

        /// <summary>Starts a download, or adds the listener to the one already running for the edition.</summary>
        public static void Start(string editionGuid, string publicationGuid, object listener)
        {
            Download download;
            lock (Running)
            {
                if (Running.TryGetValue(editionGuid, out var running))
                {
                    if (listener != null) running.Listeners.Add(listener);
                    return;
                }
                download = new Download();
                if (listener != null) download.Listeners.Add(listener);
                Running[editionGuid] = download;
            }
            Task.Run(() => Run(editionGuid, publicationGuid, download));
        }

        public static bool IsDownloading(string editionGuid)
        {
            lock (Running) { return editionGuid != null && Running.ContainsKey(editionGuid); }
        }

        public static void Cancel(string editionGuid)
        {
            lock (Running)
            {
                if (editionGuid != null && Running.TryGetValue(editionGuid, out var download)) download.Cancel.Cancel();
            }
        }

        public static void CancelAll()
        {
            lock (Running)
            {
                foreach (var download in Running.Values) download.Cancel.Cancel();
            }
        }

        private static async Task Run(string editionGuid, string publicationGuid, Download download)
        {
            string partFolder = null;
            DownloadFailure failure = null;
            try
            {
                Notify(download, "updateEditionProgress", "(Ljava/lang/Integer;)V", new Java.Lang.Integer(0));
                partFolder = EditionStore.PartFolder(editionGuid);
                using (var client = new HttpClient(new Xamarin.Android.Net.AndroidClientHandler()) { Timeout = Timeout.InfiniteTimeSpan })
                {
                    var pagesUrl = new Uri(PagesUrl(editionGuid, publicationGuid));
                    var pages = ReadPageList(await Fetch(client, pagesUrl, download.Cancel.Token));
                    for (var i = 0; i < pages.Count; i++)
                    {
                        var pageUrl = new Uri(pagesUrl, pages[i]);
                        var bytes = await Fetch(client, pageUrl, download.Cancel.Token);
                        var extension = Path.GetExtension(pageUrl.AbsolutePath);
                        File.WriteAllBytes(Path.Combine(partFolder, "page" + (i + 1).ToString("000") + (extension.Length > 0 && extension.Length <= 5 ? extension : ".img")), bytes);
                        Notify(download, "updateEditionProgress", "(Ljava/lang/Integer;)V", new Java.Lang.Integer((i + 1) * 100 / pages.Count));
                    }
                    download.Cancel.Token.ThrowIfCancellationRequested();
                    EditionStore.Save(editionGuid, publicationGuid, partFolder, pages.Count);
                    partFolder = null;
                }
            }
            catch (DownloadFailure e) { failure = e; }
            catch (OperationCanceledException) when (download.Cancel.IsCancellationRequested) { failure = new DownloadFailure("REQUEST_CANCELLED"); }
            catch (OperationCanceledException) { failure = new DownloadFailure("REQUEST_TIMEOUT"); }
            catch (HttpRequestException) { failure = new DownloadFailure("NO_NETWORK_NOCACHE"); }
            catch (UriFormatException) { failure = new DownloadFailure("MALFORMED_URL"); }
            catch (JsonException) { failure = new DownloadFailure("BADDOWNLOAD_NOCACHE"); }
            catch (IOException) { failure = new DownloadFailure("IOEXCEPTION"); }
            catch (UnauthorizedAccessException) { failure = new DownloadFailure("FILE_NO_STORAGE"); }
            catch (Exception e)
            {
                Console.Error.WriteLine("readersdk: download of " + editionGuid + " failed: " + e);
                failure = new DownloadFailure("EXCEPTION");
            }
            finally
            {
                lock (Running) { Running.Remove(editionGuid); }
                if (partFolder != null) EditionStore.DeleteFolder(partFolder);
            }

            if (failure == null)
            {
                Notify(download, "editionDownloadFinished", "()V");
            }
            else
            {
                var error = DownloaderException.ERROR.ValueOf(failure.Error);
                Notify(download, "editionDownloadFailed", ListenerFailed, new DownloaderException(error, null, failure.HttpCode));
            }
        }

        private static async Task<byte[]> Fetch(HttpClient client, Uri url, CancellationToken cancel)
        {
            using (var timeout = CancellationTokenSource.CreateLinkedTokenSource(cancel))
            {
                timeout.CancelAfter(FailureTimeout);
                using (var response = await client.GetAsync(url, timeout.Token))
                {
                    if (!response.IsSuccessStatusCode) throw new DownloadFailure(ErrorFor(response.StatusCode), (int) response.StatusCode);
                    return await response.Content.ReadAsByteArrayAsync(timeout.Token);
                }
            }
        }

        private static string ErrorFor(HttpStatusCode status)
        {
            switch (status)
            {
                case HttpStatusCode.NotFound: return "REQUEST_404";
                case HttpStatusCode.BadRequest: return "REQUEST_BAD_REQUEST";
                case HttpStatusCode.Unauthorized: return "REQUEST_UNAUTHORIZED";
                case HttpStatusCode.Forbidden: return "REQUEST_FORBIDDEN";
                case HttpStatusCode.InternalServerError: return "REQUEST_INTERNALSERVERERROR";
                case HttpStatusCode.ServiceUnavailable: return "REQUEST_SERVICE_UNAVAILABLE";
                case HttpStatusCode.RequestTimeout: return "REQUEST_TIMEOUT";
                default: return "REQUEST_OTHERHTTPCODE";
            }
        }

        /// <summary>{"pages":["url of page 1", …]}</summary>
        private static List<string> ReadPageList(byte[] json)
        {
            using (var document = JsonDocument.Parse(json))
            {
                if (!document.RootElement.TryGetProperty("pages", out var pages) || pages.ValueKind != JsonValueKind.Array || pages.GetArrayLength() == 0)
                {
                    throw new DownloadFailure("BADDOWNLOAD_NOCACHE");
                }
                var urls = new List<string>();
                foreach (var page in pages.EnumerateArray()) urls.Add(page.GetString());
                return urls;
            }
        }

        private static void Notify(Download download, string method, string signature, params object[] args)
        {
            object[] listeners;
            lock (Running) { listeners = download.Listeners.ToArray(); }
            foreach (var listener in listeners)
            {
                try
                {
                    JavaClasses.CallMethod(listener, method, signature, args);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("readersdk: listener " + method + " threw " + e);
                }
            }
        }
    }
}
