using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using OBDEZA.MobileApps.Components.Network;
using OBDEZA.MobileApps.Data;
using OBDEZA.MobileApps.PaperApp;
using OBDEZA.MobileApps.PaperApp.Advertisement;
using OBDEZA.MobileApps.PaperApp.Download;
using OBDEZA.MobileApps.PaperApp.Events;
using OBDEZA.MobileApps.PaperApp.Helpers;
using OBDEZA.MobileApps.PaperApp.Network;
using OBDEZA.MobileApps.PaperApp.Services;
using OBDEZA.MobileApps.Services.Authentication;
using OBDEZA.MobileApps.Services.Authentication.Rest;
using OBDEZA.MobileApps.Services.Parsers;
using OBDEZA.MobileApps.Utilities.Configuration;
using OBDEZA.MobileApps.Services.Network;
using OBDEZA.MobileApps.Utilities;
using OBDEZA.MobileApps.Utilities.Helpers;
using OBDEZA.MobileApps.Utilities.Interfaces;
using Xunit;

namespace PaperApp.Tests.Core
{
    /// <summary>
    /// The core as the app joins it: the core's RegistrationModule plus the services the Android layer
    /// registers, here for a test machine (files in a temp folder, an Android phone, no reader SDK,
    /// no sign-in cookies). Requests to the app's hosts are answered by a loopback listener: the
    /// platform message handler rewrites the host, the app config is untouched.
    /// One container per test run, because the app's database connection is process-wide.
    /// </summary>
    public sealed class CoreContainer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        public IContainer Container { get; }
        /// <summary>
        /// A new folder name per run, so files from an earlier run are never read back.
        /// </summary>
        public string Root { get; } = Path.Combine(Path.GetTempPath(), "paperapp-core-" + Guid.NewGuid().ToString("N"));
        public int Port { get; }
        /// <summary>
        /// Every path and query the listener has taken, in arrival order, for the whole run; Serve
        /// writes it from its own task, so readers lock on it.
        /// </summary>
        public List<string> Requests { get; } = new List<string>();

        /// <summary>Answers a request path and query with a status and JSON body.</summary>
        public Func<string, (int status, string body)> Api { get; set; } = _ => (404, "");

        public CoreContainer()
        {
            // Port 0 asks the OS for a free port; the probe is stopped again so HttpListener can
            // bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // HttpListener prefixes must end in '/'; the host is the one HostRewriter writes into
            // requests.
            _listener.Prefixes.Add($"http://127.0.0.1:{Port}/");
            _listener.Start();
            // Not awaited: the loop runs on the thread pool for the container's whole life.
            Task.Run(Serve);

            Directory.CreateDirectory(Root);
            var builder = new ContainerBuilder();
            // The module comes first; each later registration of the same service becomes the
            // default Autofac resolves.
            builder.RegisterModule(new RegistrationModule());
            builder.RegisterInstance(new TempFileSystem(Root)).As<IFileSystem>();
            builder.RegisterType<Database>().As<IDatabase>().SingleInstance();
            builder.RegisterInstance(new PhoneDevice()).As<IDeviceInformation>();
            builder.RegisterInstance(new InlineDispatcher()).As<IDispatchOnUIThread>();
            builder.RegisterInstance(new NoReaderSdk()).As<IPageSuiteManager>().As<IPageSuiteDownloader>();
            builder.RegisterInstance(new NoPlatformUi()).As<IHud>().As<IInAppPurchaseData>().As<IInstabugService>().As<IAuthenticationCookieRepository>().As<ICoverSize>();
            builder.RegisterType<TestRetryPolicyProvider>().As<IRetryPolicyProvider>().SingleInstance();
            // Handlers the core asks this factory for pass their requests through HostRewriter.
            builder.RegisterInstance(new LoopbackHandlerFactory(Port)).As<IMessageHandlerFactory>();
            builder.RegisterType<OBDEZA.MobileApps.Components.Authentication.AccountRepository>().As<IAccountRepository>().SingleInstance();
            // Built in a lambda that names each constructor argument, so the client gets the
            // loopback IMessageHandlerFactory registered above.
            builder.Register(c => new RestAuthenticationClient(c.Resolve<IAuthenticationConfiguration>(), c.Resolve<IAppConfig>(), c.Resolve<IJsonParser>(),
                c.Resolve<OBDEZA.MobileApps.Services.Network.IHttpClientFactory>(), c.Resolve<IDeviceInformation>(), c.Resolve<IMessageHandlerFactory>())).As<IAuthenticationClient>();
            Container = builder.Build();
            // Takes the built container, so it must follow Build; the collection fixture is
            // created once, so this runs once per test run.
            CoreApp.Initialize(Container);
        }

        /// <summary>
        /// Handles one request at a time: it awaits the write of each answer before taking the
        /// next, and reads Api afresh per request, so a test that swaps Api changes the very next
        /// answer.
        /// </summary>
        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                // GetContextAsync throws once Dispose closes the listener; that ends the loop.
                try { context = await _listener.GetContextAsync(); } catch { return; }
                var pathAndQuery = context.Request.Url.PathAndQuery;
                lock (Requests) Requests.Add(pathAndQuery);
                // Runs on the listener's task, not the test's thread; the delegate sees only the
                // path and query, such as "/api/v2/version/android".
                var (status, body) = Api(pathAndQuery);
                var bytes = Encoding.UTF8.GetBytes(body ?? "");
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                await context.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public T Resolve<T>() => Container.Resolve<T>();

        /// <summary>
        /// The listener closes first so Serve stops; an IOException while deleting the folder is
        /// ignored and leaves it behind.
        /// </summary>
        public void Dispose()
        {
            _listener.Close();
            Container.Dispose();
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }

        private sealed class LoopbackHandlerFactory : IMessageHandlerFactory
        {
            private readonly int _port;
            public LoopbackHandlerFactory(int port) { _port = port; }
            public HttpMessageHandler Create() => new HostRewriter(_port);
        }

        /// <summary>Sends every *.example host to the loopback listener, as the device's host map does.</summary>
        private sealed class HostRewriter : DelegatingHandler
        {
            private readonly int _port;
            public HostRewriter(int port) : base(new HttpClientHandler()) { _port = port; }

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                if (request.RequestUri.Host.EndsWith(".example"))
                {
                    request.RequestUri = new UriBuilder(request.RequestUri) { Scheme = "http", Host = "127.0.0.1", Port = _port }.Uri;
                }
                return base.SendAsync(request, cancellationToken);
            }
        }
    }

    /// <summary>
    /// xUnit creates one CoreContainer for all classes marked Collection("core") and disposes it
    /// after the last of them.
    /// </summary>
    [CollectionDefinition("core")]
    public class CoreCollection : ICollectionFixture<CoreContainer> { }

    /// <summary>
    /// Adds nothing to BaseRetryPolicyProvider; the container registers this concrete type as a
    /// single instance.
    /// </summary>
    public sealed class TestRetryPolicyProvider : BaseRetryPolicyProvider
    {
        public TestRetryPolicyProvider(IHttpRequestTracker tracker) : base(tracker) { }
    }

    public sealed class TempFileSystem : IFileSystem
    {
        public TempFileSystem(string root)
        {
            // Two subfolders of root serve as the documents and cache folders; FullName makes both
            // paths absolute.
            DocumentsDirectory = Directory.CreateDirectory(Path.Combine(root, "files")).FullName;
            TempDirectory = Directory.CreateDirectory(Path.Combine(root, "cache")).FullName;
        }
        public string DocumentsDirectory { get; }
        public string TempDirectory { get; }
        public bool FileExists(string path) => File.Exists(path);
        public bool DirectoryExists(string path) => Directory.Exists(path);
        public void CreateDirectory(string path) => Directory.CreateDirectory(path);
        /// <summary>
        /// A missing folder is a no-op instead of an error.
        /// </summary>
        public void DeleteDirectory(string path, bool recursive) { if (Directory.Exists(path)) Directory.Delete(path, recursive); }
        public void DeleteFile(string path) => File.Delete(path);
        /// <summary>
        /// A path naming a folder is deleted with its contents; any other path is passed to
        /// File.Delete.
        /// </summary>
        public void Delete(string path) { if (Directory.Exists(path)) Directory.Delete(path, true); else File.Delete(path); }
        public void CopyFile(string source, string destination) => File.Copy(source, destination, true);
        public Task WriteToFile(string path, byte[] data) => File.WriteAllBytesAsync(path, data);
        public Task WriteToFile(string path, string body) => File.WriteAllTextAsync(path, body);
        public IEnumerable<string> GetFilesInDirectory(string path) => Directory.GetFiles(path);
        public DateTime GetFileLastWriteTime(string path) => File.GetLastWriteTime(path);
        /// <summary>
        /// Bytes of all files at any depth, e.g. three files of 100 bytes in nested folders give
        /// 300; a missing folder gives 0.
        /// </summary>
        public long GetFolderLength(string path) => Directory.Exists(path) ? Directory.GetFiles(path, "*", SearchOption.AllDirectories).Sum(f => new FileInfo(f).Length) : 0;
        /// <summary>
        /// Free and total space are those of the drive holding DocumentsDirectory.
        /// </summary>
        public long GetAvailableDiskSpace() => new DriveInfo(DocumentsDirectory).AvailableFreeSpace;
        public long GetTotalDiskSpace() => new DriveInfo(DocumentsDirectory).TotalSize;
    }

    /// <summary>
    /// A fixed Android 9 phone in portrait. Pixel sizes are the point sizes times Scale: 400 x 800
    /// at 2 gives 800 x 1600. AppVersionName "1.0" sits below the 2.0 minimum the update test
    /// scripts.
    /// </summary>
    public sealed class PhoneDevice : IDeviceInformation
    {
        public DevicePlatform DevicePlatform => DevicePlatform.Android;
        public string DeviceType => "Test phone";
        public bool IsPhone => true;
        public bool IsTablet => false;
        public bool IsInPortrait => true;
        public bool IsInLandscape => false;
        public double Scale => 2;
        public int ScreenWidth => 400;
        public int ScreenHeight => 800;
        public int ScreenWidthIgnoreRotation => 400;
        public int ScreenWidthPixels => 800;
        public int ScreenHeightPixels => 1600;
        public int ScreenHeightPixelsIgnoreRotation => 1600;
        public int MainSystemVersion => 28;
        public string SystemVersion => "9";
        public string AppVersionName => "1.0";
        public string AppVersionCode => "1";
        public string UniqueDeviceId => "test-device";
    }

    /// <summary>
    /// Both run the action at once on the caller's thread, so BeginInvoke returns only after the
    /// action has finished.
    /// </summary>
    public sealed class InlineDispatcher : IDispatchOnUIThread
    {
        public void BeginInvoke(Action action) => action();
        public void Invoke(Action action) => action();
    }

    /// <summary>The reader SDK is absent: nothing stored, downloads never report.</summary>
    public sealed class NoReaderSdk : IPageSuiteManager, IPageSuiteDownloader
    {
        /// <summary>
        /// Add and remove ignore the handler, so subscribers are never kept or called.
        /// </summary>
        public event EventHandler<PageSuiteDownloadProgressEvent> DownloadProgressChanged { add { } remove { } }
        public event EventHandler<PageSuiteDownloadEvent> DownloadCompleted { add { } remove { } }
        public event EventHandler<PageSuiteDownloadEvent> DownloadFailed { add { } remove { } }
        public void DownloadPublication(string publicationKey, string replicaId, string replicaProductId, List<AdInfo> ads, bool userInitiated) { }
        public void DeletePageSuitePublication(string replicaId, string replicaProductId) { }
        public void CancelAllDownloads() { }
        public void DeleteAllPagesuitePublications() { }
        /// <summary>
        /// Sizes and page counts are always zero.
        /// </summary>
        public long GetTotalLocalSize() => 0;
        public long GetPublicationSize(string replicaId, string replicaProductId) => 0;
        public int GetPublicationNumberOfPages(string replicaId) => 0;
    }

    /// <summary>A phone's cover size; no hud, no receipt, no bug reporter, no sign-in cookies.</summary>
    public sealed class NoPlatformUi : IHud, IInAppPurchaseData, IInstabugService, IAuthenticationCookieRepository, ICoverSize
    {
        /// <summary>
        /// Portrait is 400 x 560; landscape swaps the two.
        /// </summary>
        public int CoverWidthPortrait => 400;
        public int CoverHeightPortrait => 560;
        public int CoverWidthLandscape => 560;
        public int CoverHeightLandscape => 400;
        public bool ShouldShowHud { get; set; }
        public void ShowHud(string text = null) { }
        public void Hide() { }
        public string Base64Receipt => null;
        public void Init(string apiKey) { }
        public void SetAttachmentTypesEnabled(bool a, bool b, bool c, bool d, bool e) { }
        public void SetUserAttribute(string key, string value) { }
        public void SetPromptOptionsEnabledWithBug(bool a, bool b, bool c) { }
        public void EnableIntroMessage(bool enable) { }
        public IList<Cookie> GetCookies(string domain) => new List<Cookie>();
        public void ClearCookies(string domain) { }
    }
}
