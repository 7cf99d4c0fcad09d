/*
 * Runs a replica edition download end to end against a local TCP server. ReplicaServer opens a
 * loopback listener on a free port, appends a host mapping to PAPERAPP_HOSTS, and answers each
 * connection from a fixed route table. Each test instance builds its own Autofac container holding
 * the config, downloader and manager. A test starts a download and turns the downloader's
 * completed and failed events into one task, awaited for at most 20 seconds. One edition id serves
 * three good pages; the other fails from its second page, so the tests cover progress, size and
 * deletion on success, and the error and empty storage on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Autofac;
using OBDEZA.MobileApps.PaperApp;
using OBDEZA.MobileApps.PaperApp.Advertisement;
using OBDEZA.MobileApps.PaperApp.Config;
using OBDEZA.MobileApps.PaperApp.Download;
using OBDEZA.MobileApps.PaperApp.Droid.Download;
using OBDEZA.MobileApps.PaperApp.Events;
using Xunit;

namespace PaperApp.Tests.Replica
{
    /// <summary>
    /// A replica edition goes PageSuiteDownloader -> bound ReaderManager -> JNI dispatch -> the
    /// reader SDK replacement, which fetches pages from a loopback server standing in for the
    /// publisher's replica host (reached through PAPERAPP_HOSTS).
    /// </summary>
    [Collection("AndroidDevice")]
    public sealed class ReplicaDownloadTests : IDisposable
    {
        /// <summary>
        /// Byte length of every page served, so a stored three-page edition must take at least 3000
        /// bytes.
        /// </summary>
        internal const int PageSize = 1000;

        // One server per process: the device reads its host map once.
        private static readonly ReplicaServer Server = new ReplicaServer();
        private readonly IContainer _container;

        public ReplicaDownloadTests()
        {
            // Reading Server forces its static initialization, so the host mapping is in the
            // environment before any download starts.
            GC.KeepAlive(Server);

            // As the app registers them (the app's RegistrationModule.RegisterDownloaders, the core's IPageSuiteConfig).
            var builder = new ContainerBuilder();
            // The config is shared as a single instance, while the downloader and manager are
            // created anew on each resolve.
            builder.RegisterType<PageSuiteConfig>().As<IPageSuiteConfig>().SingleInstance();
            builder.RegisterType<PageSuiteDownloader>().As<IPageSuiteDownloader>();
            builder.RegisterType<PageSuiteManager>().As<IPageSuiteManager>();
            _container = builder.Build();
        }

        public void Dispose()
        {
            _container.Dispose();
        }

        [Fact]
        public async Task Edition_downloads_with_progress_then_is_measured_and_deleted()
        {
            var downloader = _container.Resolve<IPageSuiteDownloader>();
            var manager = _container.Resolve<IPageSuiteManager>();
            var progress = new List<int>();
            // RunContinuationsAsynchronously keeps the awaiting test from resuming on the
            // downloader's event thread. TrySet lets the first event decide the outcome and
            // ignores any later one.
            var done = new TaskCompletionSource<PageSuiteDownloadEvent>(TaskCreationOptions.RunContinuationsAsynchronously);
            // Progress may be raised from other threads, so additions are locked.
            downloader.DownloadProgressChanged += (s, e) => { lock (progress) progress.Add(e.Progress); };
            downloader.DownloadCompleted += (s, e) => done.TrySetResult(e);
            downloader.DownloadFailed += (s, e) => done.TrySetException(new Exception(e.Error));

            downloader.DownloadPublication("edition-key", "replica-ok", "product", new List<AdInfo>(), true);

            var completed = await done.Task.WaitAsync(TimeSpan.FromSeconds(20));
            Assert.Equal("edition-key", completed.PublicationKey);
            Assert.True(completed.UserInitiated);
            // The server lists three pages, so the expected reports are 0 and then 33, 66 and 100.
            Assert.Equal(new[] { 0, 33, 66, 100 }, progress);
            Assert.Equal(3, manager.GetPublicationNumberOfPages("replica-ok"));
            var size = manager.GetPublicationSize("replica-ok", "product");
            // Checked as a lower bound, because the stored size may include more than the page
            // bytes.
            Assert.True(size >= 3 * PageSize, "size " + size);
            Assert.True(manager.GetTotalLocalSize() >= size);

            manager.DeletePageSuitePublication("replica-ok", "product");

            Assert.Equal(0, manager.GetPublicationSize("replica-ok", "product"));
            Assert.Equal(0, manager.GetPublicationNumberOfPages("replica-ok"));
        }

        [Fact]
        public async Task Failing_page_reports_the_download_error_and_stores_nothing()
        {
            var downloader = _container.Resolve<IPageSuiteDownloader>();
            var manager = _container.Resolve<IPageSuiteManager>();
            var failed = new TaskCompletionSource<PageSuiteDownloadEvent>(TaskCreationOptions.RunContinuationsAsynchronously);
            // A completion is turned into a failure here, so a download that succeeds when it
            // should not fails the await.
            downloader.DownloadCompleted += (s, e) => failed.TrySetException(new Exception("completed"));
            downloader.DownloadFailed += (s, e) => failed.TrySetResult(e);

            downloader.DownloadPublication("broken-key", "replica-broken", "product", new List<AdInfo>(), false);

            var error = await failed.Task.WaitAsync(TimeSpan.FromSeconds(20));
            Assert.Equal("broken-key", error.PublicationKey);
            // Pages 2 and 3 of this edition answer 500, so the error text is expected to carry
            // that status name.
            Assert.Contains("REQUEST_INTERNALSERVERERROR", error.Error);
            Assert.Equal(0, manager.GetPublicationSize("replica-broken", "product"));
        }
    }

    /// <summary>
    /// The publisher's replica host on loopback: the pages list of an edition, then its pages.
    /// A minimal HTTP/1.1 responder, since the device keeps the original Host header.
    /// </summary>
    internal sealed class ReplicaServer
    {
        /// <summary>
        /// Port 0 lets the operating system pick a free port, which is read back after Start.
        /// </summary>
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);

        public ReplicaServer()
        {
            _listener.Start();
            var port = ((IPEndPoint) _listener.LocalEndpoint).Port;
            var hosts = Environment.GetEnvironmentVariable("PAPERAPP_HOSTS");
            Environment.SetEnvironmentVariable("PAPERAPP_HOSTS", (string.IsNullOrEmpty(hosts) ? "" : hosts + ",") + "replica.dailypaper.example=127.0.0.1:" + port);
            Task.Run(Accept);
        }

        private async Task Accept()
        {
            while (true)
            {
                // Loops for the life of the process; each client is answered on its own task so a
                // slow request does not hold up later accepts.
                var client = await _listener.AcceptTcpClientAsync();
                _ = Task.Run(() => Answer(client));
            }
        }

        private static async Task Answer(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                var reader = new System.IO.StreamReader(stream, Encoding.ASCII);
                // The path is the second space-separated token of the request line: "GET
                // /pages/replica-ok/1.jpg HTTP/1.1" gives "/pages/replica-ok/1.jpg". It is empty
                // if the connection closes before a line arrives.
                var path = (await reader.ReadLineAsync() ?? "").Split(' ').ElementAtOrDefault(1) ?? "";
                // Header lines are skipped up to the blank line or end of stream; request bodies
                // are never read.
                while (!string.IsNullOrEmpty(await reader.ReadLineAsync())) { }
                var (status, body) = Route(path);
                // Content-Length and Connection: close tell the client where the body ends and
                // that the socket is not reused; the reason text is always "X".
                var head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + " X\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                await stream.WriteAsync(head.Concat(body).ToArray());
            }
        }

        private static (int, byte[]) Route(string path)
        {
            var parts = path.Split('/');
            // An edition pages request such as "/editions/a/replica-ok/pages" splits into five
            // parts with an empty first part and the edition id at index 3.
            if (parts.Length == 5 && parts[1] == "editions" && parts[4] == "pages" && parts[3].StartsWith("replica-"))
            {
                // The page URLs point back at the mapped replica host, so the page requests also
                // reach this server.
                var pages = Enumerable.Range(1, 3).Select(n => "\"https://replica.dailypaper.example/pages/" + parts[3] + "/" + n + ".jpg\"");
                return (200, Encoding.UTF8.GetBytes("{\"pages\":[" + string.Join(",", pages) + "]}"));
            }
            // Every page of replica-ok and page 1 of replica-broken get PageSize zero bytes. Other
            // replica-broken pages get 500, and any other path gets 404.
            if (path.StartsWith("/pages/replica-ok/") || path == "/pages/replica-broken/1.jpg") return (200, new byte[ReplicaDownloadTests.PageSize]);
            return path.StartsWith("/pages/replica-broken/") ? (500, new byte[0]) : (404, new byte[0]);
        }
    }
}
