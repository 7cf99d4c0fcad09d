// Stand-in for Android's android.webkit API as Xamarin binds it. A WebView has no renderer and runs
// no JavaScript: it records the URL, its history and the scripts it is asked to evaluate, fetches
// http(s) pages through the device's network (AndroidClientHandler, cookies from CookieManager) to
// report errors and links, and hands navigations to its WebViewClient in Android's order. Objects
// added with AddJavascriptInterface are kept by name so the device can call their
// [JavascriptInterface]/[Export] methods ("js NAME ARGS").
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidStandIn;

namespace Android.Webkit
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class JavascriptInterfaceAttribute : Attribute { }

    public interface IValueCallback : IJavaObject
    {
        void OnReceiveValue(Java.Lang.Object value);
    }

    public interface IWebResourceRequest : IJavaObject
    {
        Android.Net.Uri Url { get; }
        bool IsForMainFrame { get; }
        bool HasGesture { get; }
        string Method { get; }
        IDictionary<string, string> RequestHeaders { get; }
    }

    internal sealed class WebResourceRequest : Java.Lang.Object, IWebResourceRequest
    {
        public WebResourceRequest(string url, bool gesture)
        {
            Url = Android.Net.Uri.Parse(url);
            HasGesture = gesture;
        }

        public Android.Net.Uri Url { get; }
        /// <summary>
        /// Every request made here claims the main frame and GET, as the next two lines show;
        /// Android reports false for requests that come from subframes and gives the request's real
        /// method.
        /// </summary>
        public bool IsForMainFrame => true;
        public bool HasGesture { get; }
        public string Method => "GET";
        public IDictionary<string, string> RequestHeaders { get; } = new Dictionary<string, string>();
    }

    public class WebResourceError : Java.Lang.Object
    {
        internal WebResourceError(ClientError code, string description)
        {
            ErrorCode = code;
            Description = description;
        }

        public ClientError ErrorCode { get; }
        public string Description { get; }
    }

    public class WebResourceResponse : Java.Lang.Object
    {
        public WebResourceResponse(string mimeType, string encoding, Stream data)
        {
            MimeType = mimeType;
            Encoding = encoding;
            Data = data;
        }

        /// <summary>
        /// The responseHeaders argument is dropped in this stub, while Android's
        /// WebResourceResponse keeps those headers and returns them from its ResponseHeaders
        /// property.
        /// </summary>
        public WebResourceResponse(string mimeType, string encoding, int statusCode, string reasonPhrase, IDictionary<string, string> responseHeaders, Stream data)
            : this(mimeType, encoding, data)
        {
            StatusCode = statusCode;
            ReasonPhrase = reasonPhrase;
        }

        public string MimeType { get; }
        public string Encoding { get; }
        public Stream Data { get; }
        public int StatusCode { get; } = 200;
        public string ReasonPhrase { get; } = "OK";
    }

    public enum ClientError
    {
        Unknown = -1,
        HostLookup = -2,
        Connect = -6,
        Timeout = -8,
        BadUrl = -12,
        File = -13,
        FileNotFound = -14,
    }

    public enum CacheModes
    {
        Default = -1,
        Normal = 0,
        CacheElseNetwork = 1,
        NoCache = 2,
        CacheOnly = 3,
    }

    public enum MixedContentHandling
    {
        AlwaysAllow = 0,
        NeverAllow = 1,
        CompatibilityMode = 2,
    }

    public class WebSettings : Java.Lang.Object
    {
        internal WebSettings() { }

        public bool JavaScriptEnabled { get; set; }
        public bool DomStorageEnabled { get; set; }
        public bool DatabaseEnabled { get; set; }
        public bool AllowFileAccess { get; set; } = true;
        public bool AllowContentAccess { get; set; } = true;
        public bool AllowFileAccessFromFileURLs { get; set; }
        public bool AllowUniversalAccessFromFileURLs { get; set; }
        public bool JavaScriptCanOpenWindowsAutomatically { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public bool UseWideViewPort { get; set; }
        public bool BuiltInZoomControls { get; set; }
        public bool DisplayZoomControls { get; set; } = true;
        public bool LoadsImagesAutomatically { get; set; } = true;
        public bool MediaPlaybackRequiresUserGesture { get; set; } = true;
        public bool BlockNetworkImage { get; set; }
        public int TextZoom { get; set; } = 100;
        public CacheModes CacheMode { get; set; } = CacheModes.Default;
        public MixedContentHandling MixedContentMode { get; set; } = MixedContentHandling.NeverAllow;
        public string UserAgentString { get; set; } = "Mozilla/5.0 (Linux; Android 9; StandIn) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/70.0 Mobile Safari/537.36";
        public string DefaultTextEncodingName { get; set; } = "UTF-8";
        /// <summary>
        /// These six setters ignore their arguments, unlike Android's WebSettings, which records
        /// each setting and applies it to the view.
        /// </summary>
        public void SetSupportZoom(bool support) { }
        public void SetAppCacheEnabled(bool flag) { }
        public void SetGeolocationEnabled(bool flag) { }
        public void SetSupportMultipleWindows(bool support) { }
        public void SetRenderPriority(RenderPriority priority) { }
        public void SetLayoutAlgorithm(LayoutAlgorithm l) { }
        public enum RenderPriority { Normal, High, Low }
        public enum LayoutAlgorithm { Normal, SingleColumn, NarrowColumns, TextAutosizing }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public WebViewClient() { }

        protected WebViewClient(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        [Obsolete("deprecated")]
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;

        /// <summary>As Android: the request overload calls the string overload by default.</summary>
        public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
#pragma warning disable 618
            => ShouldOverrideUrlLoading(view, request.Url.ToString());
#pragma warning restore 618

        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon) { }
        public virtual void OnPageFinished(WebView view, string url) { }
        public virtual void OnLoadResource(WebView view, string url) { }
        public virtual void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error) { }
        [Obsolete("deprecated")]
        public virtual void OnReceivedError(WebView view, ClientError errorCode, string description, string failingUrl) { }
        public virtual void OnReceivedHttpError(WebView view, IWebResourceRequest request, WebResourceResponse errorResponse) { }
        public virtual WebResourceResponse ShouldInterceptRequest(WebView view, IWebResourceRequest request) => null;
        public virtual void DoUpdateVisitedHistory(WebView view, string url, bool isReload) { }
    }

    public class WebChromeClient : Java.Lang.Object
    {
        public WebChromeClient() { }

        public virtual void OnProgressChanged(WebView view, int newProgress) { }
        public virtual void OnReceivedTitle(WebView view, string title) { }
        public virtual bool OnConsoleMessage(ConsoleMessage consoleMessage) => false;
    }

    public class ConsoleMessage : Java.Lang.Object
    {
        internal ConsoleMessage(string message) { Message = message; }
        public string Message { get; }
        public string Msg() => Message;
    }

    public class WebView : Android.Widget.AbsoluteLayout
    {
        private readonly List<string> _history = new List<string>();
        private int _index = -1;
        private readonly Dictionary<string, Java.Lang.Object> _interfaces = new Dictionary<string, Java.Lang.Object>(StringComparer.Ordinal);
        private readonly List<string> _scripts = new List<string>();
        private int _load;

        public WebView(Context context) : base(context) { }

        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>
        /// defStyleAttr is not passed on, so no default style is applied, unlike Android, which
        /// resolves the view's attributes with it.
        /// </summary>
        public WebView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs) { }

        protected WebView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>A page takes every touch while the view is enabled, as Android's WebView does.</summary>
        public override bool OnTouchEvent(MotionEvent e) => Enabled || base.OnTouchEvent(e);

        public WebSettings Settings { get; } = new WebSettings();
        public WebViewClient WebViewClient { get; private set; } = new WebViewClient();
        public WebChromeClient WebChromeClient { get; private set; }
        public string Url => _index >= 0 ? _history[_index] : null;
        public string OriginalUrl => Url;
        public string Title { get; private set; }
        public int Progress { get; private set; } = 100;
        public int ContentHeight { get; private set; }
        public bool IsDestroyed { get; private set; }

        /// <summary>What the device shows: the page's links (from a fetched page), scripts evaluated, errors.</summary>
        internal IReadOnlyList<string> Links { get; private set; } = new List<string>();
        internal string LastError { get; private set; }
        internal string PageText { get; private set; }
        internal IReadOnlyList<string> Scripts => _scripts;
        internal IReadOnlyDictionary<string, Java.Lang.Object> JavascriptInterfaces => _interfaces;

        public void SetWebViewClient(WebViewClient client) => WebViewClient = client ?? new WebViewClient();

        public void SetWebChromeClient(WebChromeClient client) => WebChromeClient = client;

        /// <summary>
        /// Does nothing in this stub; on Android it turns on remote debugging of the app's
        /// WebViews.
        /// </summary>
        public static void SetWebContentsDebuggingEnabled(bool enabled) { }

        public void AddJavascriptInterface(Java.Lang.Object @object, string name) => _interfaces[name] = @object;

        public void RemoveJavascriptInterface(string name) => _interfaces.Remove(name);

        /// <summary>
        /// No script runs here: the callback always gets the string null, posted to the UI thread,
        /// unlike Android, where it gets the script's result as JSON.
        /// </summary>
        public void EvaluateJavascript(string script, IValueCallback resultCallback)
        {
            _scripts.Add(script);
            if (_scripts.Count > 50) _scripts.RemoveAt(0);
            // HTML the app hands the page's script (JSON strings) is what the script would insert:
            // its links become tappable, as on a rendered page.
            var added = Regex.Matches(script.Replace("\\\"", "\"").Replace("\\/", "/"), "<a\\s[^>]*href\\s*=\\s*\"([^\"]+)\"", RegexOptions.IgnoreCase)
                .Cast<Match>().Select(m => System.Net.WebUtility.HtmlDecode(m.Groups[1].Value)).Where(l => !Links.Contains(l)).ToList();
            if (added.Count > 0) Links = Links.Concat(added).Distinct().ToList();
            if (resultCallback != null)
                UiThread.Post(() => resultCallback.OnReceiveValue(new Java.Lang.String("null")));
        }

        public void LoadUrl(string url) => LoadUrl(url, null);

        /// <summary>The app asks for a URL: Android calls no ShouldOverrideUrlLoading for it.</summary>
        public void LoadUrl(string url, IDictionary<string, string> additionalHttpHeaders)
        {
            if (url == null) return;
            if (url.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase))
            {
                EvaluateJavascript(url.Substring(11), null);
                return;
            }
            Push(url);
            StartLoad(url, null, additionalHttpHeaders);
        }

        public void LoadData(string data, string mimeType, string encoding) => LoadDataWithBaseURL(null, data, mimeType, encoding, null);

        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            var url = baseUrl ?? "data:" + (mimeType ?? "text/html");
            Push(historyUrl ?? url);
            StartLoad(url, data ?? string.Empty, null);
        }

        /// <summary>
        /// A navigation the page makes (a tapped link, a redirect): the client may take it over with
        /// ShouldOverrideUrlLoading; otherwise the view loads it. The device's "tap WEBVIEW N" uses this.
        /// </summary>
        public void Navigate(string url, bool userGesture = true)
        {
            if (WebViewClient.ShouldOverrideUrlLoading(this, new WebResourceRequest(url, userGesture)))
                return;
            Push(url);
            StartLoad(url, null, null);
        }

        public bool CanGoBack() => _index > 0;
        public bool CanGoForward() => _index >= 0 && _index < _history.Count - 1;

        public void GoBack()
        {
            if (!CanGoBack()) return;
            _index--;
            StartLoad(_history[_index], null, null);
        }

        public void GoForward()
        {
            if (!CanGoForward()) return;
            _index++;
            StartLoad(_history[_index], null, null);
        }

        public void Reload()
        {
            if (Url != null) StartLoad(Url, null, null);
        }

        public void StopLoading() => _load++;

        public void ClearHistory()
        {
            if (_index < 0) return;
            var current = _history[_index];
            _history.Clear();
            _history.Add(current);
            _index = 0;
        }

        /// <summary>
        /// These six methods have empty bodies; on Android they clear the cache and the form data,
        /// pause or resume the view, and pause or resume its JavaScript timers.
        /// </summary>
        public void ClearCache(bool includeDiskFiles) { }
        public void ClearFormData() { }
        public void OnPause() { }
        public void OnResume() { }
        public void PauseTimers() { }
        public void ResumeTimers() { }

        public void Destroy()
        {
            _load++;
            IsDestroyed = true;
            _interfaces.Clear();
        }

        private void Push(string url)
        {
            if (_index < _history.Count - 1)
                _history.RemoveRange(_index + 1, _history.Count - _index - 1);
            _history.Add(url);
            _index = _history.Count - 1;
        }

        private void StartLoad(string url, string data, IDictionary<string, string> headers)
        {
            var load = ++_load;
            LastError = null;
            Progress = 0;
            UiThread.Post(() =>
            {
                if (load != _load) return;
                WebViewClient.OnPageStarted(this, url, null);
                WebViewClient.DoUpdateVisitedHistory(this, url, false);
                if (data != null)
                {
                    Loaded(load, url, data, null, 0);
                    return;
                }
                var scheme = Android.Net.Uri.Parse(url).Scheme?.ToLowerInvariant();
                if (scheme == "http" || scheme == "https")
                {
                    var userAgent = Settings.UserAgentString;
                    Task.Run(() => Fetch(url, headers, userAgent)).ContinueWith(t =>
                    {
                        var (body, error, status) = t.Result;
                        UiThread.Post(() => Loaded(load, url, body, error, status));
                    });
                }
                else if (scheme == "file")
                {
                    var path = Android.Net.Uri.Parse(url).Path;
                    if (File.Exists(path)) Loaded(load, url, File.ReadAllText(path), null, 0);
                    else Loaded(load, url, null, "file not found: " + path, -1);
                }
                else
                {
                    Loaded(load, url, string.Empty, null, 0);
                }
            });
        }

        private static (string body, string error, int status) Fetch(string url, IDictionary<string, string> headers, string userAgent)
        {
            try
            {
                using (var client = new HttpClient(new Xamarin.Android.Net.AndroidClientHandler { AllowAutoRedirect = true, UseCookies = false }))
                {
                    client.Timeout = TimeSpan.FromSeconds(20);
                    var request = new HttpRequestMessage(HttpMethod.Get, url);
                    request.Headers.TryAddWithoutValidation("User-Agent", userAgent);
                    var cookie = CookieManager.Instance.GetCookie(url);
                    if (!string.IsNullOrEmpty(cookie)) request.Headers.TryAddWithoutValidation("Cookie", cookie);
                    if (headers != null)
                        foreach (var h in headers) request.Headers.TryAddWithoutValidation(h.Key, h.Value);
                    var response = client.SendAsync(request).GetAwaiter().GetResult();
                    if (response.Headers.TryGetValues("Set-Cookie", out var setCookies))
                        foreach (var c in setCookies) CookieManager.Instance.SetCookie(url, c);
                    var body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                    return (body, null, (int)response.StatusCode);
                }
            }
            catch (Exception e)
            {
                return (null, e.GetBaseException().Message, -1);
            }
        }

        private void Loaded(int load, string url, string body, string error, int status)
        {
            if (load != _load || IsDestroyed) return;
            Progress = 100;
            if (error != null)
            {
                LastError = error;
                Links = new List<string>();
                PageText = null;
                var request = new WebResourceRequest(url, false);
                // The code is always ClientError.Connect, whatever the failure was, a timeout or a
                // failed host lookup included, while Android passes a matching code. Both
                // overloads are called here; Android calls only the request overload, whose
                // default forwards to the deprecated one for the main frame.
                WebViewClient.OnReceivedError(this, request, new WebResourceError(ClientError.Connect, error));
#pragma warning disable 618
                WebViewClient.OnReceivedError(this, ClientError.Connect, error, url);
#pragma warning restore 618
            }
            else
            {
                Title = Regex.Match(body ?? string.Empty, "<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups[1].Value.Trim();
                if (Title.Length == 0) Title = url;
                Links = Regex.Matches(body ?? string.Empty, "<a\\s[^>]*href\\s*=\\s*[\"']([^\"']+)[\"']", RegexOptions.IgnoreCase)
                    .Cast<Match>().Select(m => Absolute(url, System.Net.WebUtility.HtmlDecode(m.Groups[1].Value))).ToList();
                var text = Regex.Replace(body ?? string.Empty, "<(script|style)[^>]*>.*?</\\1>", " ", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                text = Regex.Replace(text, "<[^>]+>", " ");
                text = Regex.Replace(System.Net.WebUtility.HtmlDecode(text), "\\s+", " ").Trim();
                PageText = text.Length > 200 ? text.Substring(0, 200) + "…" : text;
                ContentHeight = Math.Max(1, PageText.Length / 40) * 20;
                if (status >= 400)
                {
                    LastError = "HTTP " + status;
                    WebViewClient.OnReceivedHttpError(this, new WebResourceRequest(url, false),
                        new WebResourceResponse("text/html", "utf-8", status, "HTTP " + status, new Dictionary<string, string>(), new MemoryStream()));
                }
                WebChromeClient?.OnReceivedTitle(this, Title);
            }
            WebChromeClient?.OnProgressChanged(this, 100);
            WebViewClient.OnPageFinished(this, url);
        }

        private static string Absolute(string baseUrl, string href)
        {
            if (Regex.IsMatch(href, "^[a-zA-Z][a-zA-Z0-9+.-]*:")) return href;
            if (System.Uri.TryCreate(baseUrl, UriKind.Absolute, out var b) && System.Uri.TryCreate(b, href, out var combined)) return combined.ToString();
            return href;
        }

        /// <summary>
        /// Calls a method of an object added with AddJavascriptInterface as page script would, on a
        /// background thread (Android's JavaBridge thread). Only [JavascriptInterface] or [Export]
        /// methods are reachable. Arguments are converted to the parameter types.
        /// </summary>
        public object InvokeJavascriptInterface(string interfaceName, string method, string[] args)
        {
            if (!_interfaces.TryGetValue(interfaceName, out var target))
                throw new InvalidOperationException($"no JavaScript interface named {interfaceName}");
            var candidates = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                .Where(m => (m.Name == method || ExportName(m) == method) && Reachable(m))
                .ToList();
            var chosen = candidates.FirstOrDefault(m => m.GetParameters().Length == args.Length) ?? candidates.FirstOrDefault();
            if (chosen == null)
                throw new InvalidOperationException($"{interfaceName}.{method} is not a [JavascriptInterface] method");
            var parameters = chosen.GetParameters();
            if (parameters.Length == 1 && args.Length > 1 && parameters[0].ParameterType == typeof(string))
                args = new[] { string.Join(" ", args) };
            var values = new object[parameters.Length];
            for (var i = 0; i < parameters.Length; i++)
                values[i] = i < args.Length ? ConvertArg(args[i], parameters[i].ParameterType) : (parameters[i].ParameterType.IsValueType ? Activator.CreateInstance(parameters[i].ParameterType) : null);
            object result = null;
            Exception error = null;
            var thread = new Thread(() =>
            {
                try { result = chosen.Invoke(target, values); }
                catch (TargetInvocationException e) { error = e.InnerException; }
                catch (Exception e) { error = e; }
            }) { IsBackground = true, Name = "JavaBridge" };
            thread.Start();
            thread.Join();
            if (error != null) throw new TargetInvocationException(error);
            return result;
        }

        private static bool Reachable(MethodInfo m)
            => m.IsDefined(typeof(JavascriptInterfaceAttribute), true) || m.GetCustomAttributes(true).Any(a => a.GetType().Name == "ExportAttribute");

        private static string ExportName(MethodInfo m)
        {
            var export = m.GetCustomAttributes(true).FirstOrDefault(a => a.GetType().Name == "ExportAttribute");
            return export?.GetType().GetProperty("Name")?.GetValue(export) as string;
        }

        private static object ConvertArg(string value, Type type)
        {
            if (type == typeof(string)) return value == "null" ? null : value;
            if (type == typeof(Java.Lang.String)) return value == "null" ? null : new Java.Lang.String(value);
            if (type == typeof(bool)) return value == "true" || value == "1";
            if (type == typeof(int)) return int.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
            if (type == typeof(long)) return long.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
            if (type == typeof(double)) return double.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
            if (type == typeof(float)) return float.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
            return Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
        }

        internal override void MeasureContent(int maxWidth, out int width, out int height)
        {
            width = maxWidth;
            height = ContentHeight;
        }
    }

    /// <summary>The WebView's cookie store, per host, kept in the device's data folder (app_webview/cookies).</summary>
    public class CookieManager : Java.Lang.Object
    {
        private static readonly CookieManager Shared = new CookieManager();
        private readonly Dictionary<string, Dictionary<string, string>> _byHost = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
        private bool _loaded;

        public static CookieManager Instance => Shared;

        public bool AcceptCookie { get; private set; } = true;

        public void SetAcceptCookie(bool accept) => AcceptCookie = accept;

        /// <summary>
        /// The webview and the flag are ignored; Android keeps, for each WebView, whether it
        /// accepts third-party cookies.
        /// </summary>
        public void SetAcceptThirdPartyCookies(WebView webview, bool accept) { }

        private string FilePath => System.IO.Path.Combine(Device.Folder("app_webview"), "cookies.txt");

        private void EnsureLoaded()
        {
            if (_loaded) return;
            _loaded = true;
            if (!File.Exists(FilePath)) return;
            foreach (var line in File.ReadAllLines(FilePath))
            {
                var parts = line.Split(new[] { '\t' }, 3);
                if (parts.Length != 3) continue;
                if (!_byHost.TryGetValue(parts[0], out var jar)) _byHost[parts[0]] = jar = new Dictionary<string, string>(StringComparer.Ordinal);
                jar[parts[1]] = parts[2];
            }
        }

        private static string HostOf(string url)
        {
            if (System.Uri.TryCreate(url, UriKind.Absolute, out var u)) return u.Host;
            return url;
        }

        /// <summary>Stores "name=value; attributes" for the URL's host; an expired date deletes it.</summary>
        public void SetCookie(string url, string value)
        {
            if (value == null) return;
            lock (_byHost)
            {
                EnsureLoaded();
                var host = HostOf(url);
                var domain = Regex.Match(value, "(?i);\\s*domain=\\.?([^;]+)").Groups[1].Value.Trim();
                if (domain.Length > 0) host = domain;
                var pair = value.Split(';')[0];
                var eq = pair.IndexOf('=');
                if (eq <= 0) return;
                var name = pair.Substring(0, eq).Trim();
                var v = pair.Substring(eq + 1).Trim();
                if (!_byHost.TryGetValue(host, out var jar)) _byHost[host] = jar = new Dictionary<string, string>(StringComparer.Ordinal);
                var expires = Regex.Match(value, "(?i);\\s*expires=([^;]+)").Groups[1].Value;
                var maxAge = Regex.Match(value, "(?i);\\s*max-age=(-?\\d+)").Groups[1].Value;
                var expired = (maxAge.Length > 0 && long.Parse(maxAge) <= 0)
                    || (expires.Length > 0 && DateTimeOffset.TryParse(expires, out var when) && when < DateTimeOffset.UtcNow);
                if (expired) jar.Remove(name);
                else jar[name] = v;
            }
        }

        public void SetCookie(string url, string value, IValueCallback callback)
        {
            SetCookie(url, value);
            if (callback != null) UiThread.Post(() => callback.OnReceiveValue(new Java.Lang.String("true")));
        }

        /// <summary>"a=1; b=2" for the URL's host and its parent domains.</summary>
        public string GetCookie(string url)
        {
            lock (_byHost)
            {
                EnsureLoaded();
                var host = HostOf(url);
                var pairs = new List<string>();
                foreach (var entry in _byHost)
                {
                    if (string.Equals(entry.Key, host, StringComparison.OrdinalIgnoreCase) || host.EndsWith("." + entry.Key, StringComparison.OrdinalIgnoreCase))
                        pairs.AddRange(entry.Value.Select(p => p.Key + "=" + p.Value));
                }
                return pairs.Count == 0 ? null : string.Join("; ", pairs);
            }
        }

        public bool HasCookies()
        {
            lock (_byHost)
            {
                EnsureLoaded();
                return _byHost.Values.Any(j => j.Count > 0);
            }
        }

        public void RemoveAllCookie() => RemoveAllCookies(null);

        public void RemoveAllCookies(IValueCallback callback)
        {
            lock (_byHost)
            {
                EnsureLoaded();
                _byHost.Clear();
            }
            Flush();
            if (callback != null) UiThread.Post(() => callback.OnReceiveValue(new Java.Lang.String("true")));
        }

        /// <summary>
        /// RemoveSessionCookie removes nothing, and RemoveSessionCookies passes true to its
        /// callback without removing any cookie; Android deletes cookies that have no expiry date
        /// and reports whether any were removed.
        /// </summary>
        public void RemoveSessionCookie() { }

        public void RemoveSessionCookies(IValueCallback callback) => callback?.OnReceiveValue(new Java.Lang.String("true"));

        public void Flush()
        {
            lock (_byHost)
            {
                EnsureLoaded();
                File.WriteAllLines(FilePath, _byHost.SelectMany(h => h.Value.Select(c => h.Key + "\t" + c.Key + "\t" + c.Value)));
            }
        }
    }
}

namespace Android.Widget
{
    public class AbsoluteLayout : Android.Views.ViewGroup
    {
        public AbsoluteLayout(Context context) : base(context) { }

        public AbsoluteLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected AbsoluteLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
