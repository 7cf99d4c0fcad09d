// Stand-in for Android's android.net API: Uri (over System.Uri parsing rules kept simple) and the
// connectivity manager, whose state follows the device's setting (AndroidStandIn.Device.Connected).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using AndroidStandIn;

namespace Android.Net
{
    public abstract class Uri : Java.Lang.Object
    {
        public static Uri Parse(string uriString) => new StringUri(uriString ?? throw new Java.Lang.NullPointerException("uriString"));

        public static Uri FromFile(Java.IO.File file) => new StringUri("file://" + file.AbsolutePath);

        public static string Encode(string s) => s == null ? null : System.Uri.EscapeDataString(s);

        public static string Decode(string s) => s == null ? null : System.Uri.UnescapeDataString(s);

        public static Uri Empty => new StringUri(string.Empty);

        public abstract string Scheme { get; }
        public abstract string SchemeSpecificPart { get; }
        public abstract string Authority { get; }
        public abstract string Host { get; }
        public abstract int Port { get; }
        public abstract string Path { get; }
        public abstract string EncodedPath { get; }
        public abstract string Query { get; }
        public abstract string EncodedQuery { get; }
        public abstract string Fragment { get; }
        public abstract IList<string> PathSegments { get; }
        public string LastPathSegment => PathSegments.LastOrDefault();
        public bool IsAbsolute => Scheme != null;
        public bool IsRelative => Scheme == null;

        public string GetQueryParameter(string key)
        {
            var q = EncodedQuery;
            if (q == null) return null;
            foreach (var part in q.Split('&'))
            {
                var eq = part.IndexOf('=');
                var name = Decode(eq < 0 ? part : part.Substring(0, eq));
                if (name == key) return eq < 0 ? string.Empty : Decode(part.Substring(eq + 1).Replace('+', ' '));
            }
            return null;
        }

        public ICollection<string> QueryParameterNames
            => EncodedQuery == null ? new List<string>() : EncodedQuery.Split('&').Select(p => Decode(p.Split('=')[0])).Distinct().ToList();

        private sealed class StringUri : Uri
        {
            private readonly string _s;
            private readonly string _scheme, _ssp, _authority, _path, _query, _fragment;

            public StringUri(string s)
            {
                _s = s;
                var rest = s;
                var hash = rest.IndexOf('#');
                if (hash >= 0) { _fragment = Decode(rest.Substring(hash + 1)); rest = rest.Substring(0, hash); }
                var colon = rest.IndexOf(':');
                var slash = rest.IndexOf('/');
                if (colon > 0 && (slash < 0 || colon < slash)) { _scheme = rest.Substring(0, colon); rest = rest.Substring(colon + 1); }
                _ssp = rest;
                if (rest.StartsWith("//", StringComparison.Ordinal))
                {
                    rest = rest.Substring(2);
                    var end = rest.IndexOfAny(new[] { '/', '?' });
                    _authority = end < 0 ? rest : rest.Substring(0, end);
                    rest = end < 0 ? string.Empty : rest.Substring(end);
                }
                var qm = rest.IndexOf('?');
                if (qm >= 0) { _query = rest.Substring(qm + 1); rest = rest.Substring(0, qm); }
                _path = rest;
            }

            public override string Scheme => _scheme;
            public override string SchemeSpecificPart => _ssp;
            public override string Authority => _authority;
            public override string Host
            {
                get
                {
                    if (_authority == null) return null;
                    var h = _authority.Substring(_authority.IndexOf('@') + 1);
                    var c = h.LastIndexOf(':');
                    return c >= 0 && !h.EndsWith("]", StringComparison.Ordinal) ? h.Substring(0, c) : h;
                }
            }
            public override int Port
            {
                get
                {
                    if (_authority == null) return -1;
                    var h = _authority.Substring(_authority.IndexOf('@') + 1);
                    var c = h.LastIndexOf(':');
                    return c >= 0 && int.TryParse(h.Substring(c + 1), out var p) ? p : -1;
                }
            }
            public override string Path => _path == null ? null : Decode(_path);
            public override string EncodedPath => _path;
            public override string Query => _query == null ? null : Decode(_query);
            public override string EncodedQuery => _query;
            public override string Fragment => _fragment;
            public override IList<string> PathSegments => (_path ?? string.Empty).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(Decode).ToList();
            public override string ToString() => _s;
            public override bool Equals(object obj) => obj is StringUri u && u._s == _s;
            public override int GetHashCode() => _s.GetHashCode();
        }
    }

    public enum ConnectivityType
    {
        Mobile = 0,
        Wifi = 1,
        Ethernet = 9,
    }

    public class NetworkInfo : Java.Lang.Object
    {
        protected NetworkInfo(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal NetworkInfo(bool connected, ConnectivityType type)
        {
            IsConnected = connected;
            Type = type;
        }

        public bool IsConnected { get; }
        public bool IsConnectedOrConnecting => IsConnected;
        public bool IsAvailable => IsConnected;
        public ConnectivityType Type { get; }
        public string TypeName => Type == ConnectivityType.Wifi ? "WIFI" : "MOBILE";
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";

        internal static readonly ConnectivityManager Instance = new ConnectivityManager();

        public NetworkInfo ActiveNetworkInfo => Device.Connected ? new NetworkInfo(true, Device.Wifi ? ConnectivityType.Wifi : ConnectivityType.Mobile) : null;

        public bool IsActiveNetworkMetered => !Device.Wifi;

        public NetworkInfo GetNetworkInfo(ConnectivityType type)
            => new NetworkInfo(Device.Connected && (type == ConnectivityType.Wifi) == Device.Wifi, type);

        /// <summary>The device changes the network: registered receivers get CONNECTIVITY_CHANGE.</summary>
        public static void SetNetwork(bool connected, bool wifi)
        {
            Device.Connected = connected;
            Device.Wifi = wifi;
            Broadcasts.Send(Android.App.Application.Context, new Intent(ConnectivityAction));
        }
    }
}
