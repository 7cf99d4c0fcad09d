// Stand-in for Android's Android.Util API (IAttributeSet, DisplayMetrics, Log, TypedValue):
// attribute sets come from the layout XML the stand-in inflates, metrics from the device settings.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace Android.Util
{
    /// <summary>
    /// XmlAttributeSet answers every lookup by local name, so a layout's android: and app:
    /// attributes share one namespace. DisplayMetrics and TypedValue turn the device's density into
    /// pixel factors. Log prints unless PAPERAPP_LOGCAT is 0.
    /// </summary>
    public interface IAttributeSet : IJavaObject
    {
        int AttributeCount { get; }
        string GetAttributeName(int index);
        string GetAttributeValue(int index);
        string GetAttributeValue(string namespaceURI, string name);
        bool GetAttributeBooleanValue(string namespaceURI, string attribute, bool defaultValue);
        int GetAttributeIntValue(string namespaceURI, string attribute, int defaultValue);
        int GetAttributeResourceValue(string namespaceURI, string attribute, int defaultValue);
        string IdAttribute { get; }
    }

    /// <summary>The attributes of one XML element of a layout or preference file.</summary>
    public sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
    {
        private readonly List<KeyValuePair<string, string>> _attributes;

        /// <param name="attributes">"prefix:name" (android:text, app:x) or bare names, with raw values.</param>
        public XmlAttributeSet(IEnumerable<KeyValuePair<string, string>> attributes, string tag)
        {
            _attributes = attributes.ToList();
            Tag = tag;
        }

        /// <summary>The element's tag name.</summary>
        public string Tag { get; }

        public int AttributeCount => _attributes.Count;
        public string GetAttributeName(int index) => _attributes[index].Key;
        public string GetAttributeValue(int index) => _attributes[index].Value;

        /// <summary>Looks an attribute up by its local name (android:name, app:name or name).</summary>
        public string Get(string name)
        {
            foreach (var pair in _attributes)
            {
                var key = pair.Key;
                var colon = key.IndexOf(':');
                var local = colon >= 0 ? key.Substring(colon + 1) : key;
                if (local == name)
                    return pair.Value;
            }
            return null;
        }

        /// <summary>
        /// The namespace argument is ignored, unlike Android, which matches the attribute's
        /// namespace; any prefix with this local name answers, and the first match wins.
        /// </summary>
        public string GetAttributeValue(string namespaceURI, string name) => Get(name);

        public bool GetAttributeBooleanValue(string namespaceURI, string attribute, bool defaultValue)
        {
            var v = Get(attribute);
            return v == null ? defaultValue : string.Equals(v, "true", StringComparison.OrdinalIgnoreCase);
        }

        public int GetAttributeIntValue(string namespaceURI, string attribute, int defaultValue)
        {
            var v = Get(attribute);
            return int.TryParse(v, out var i) ? i : defaultValue;
        }

        public int GetAttributeResourceValue(string namespaceURI, string attribute, int defaultValue)
        {
            var id = AndroidStandIn.AppResources.ResolveReference(Get(attribute));
            return id != 0 ? id : defaultValue;
        }

        public string IdAttribute => Get("id");
    }

    public enum DisplayMetricsDensity
    {
        Low = 120,
        Medium = 160,
        Tv = 213,
        High = 240,
        Xhigh = 320,
        Xxhigh = 480,
        Xxxhigh = 640,
        Default = 160,
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public DisplayMetrics() { }

        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
        public float Density { get; set; }
        public DisplayMetricsDensity DensityDpi { get; set; }
        public float ScaledDensity { get; set; }
        public float Xdpi { get; set; }
        public float Ydpi { get; set; }

        public void SetToDefaults()
        {
            // Uses a fixed density of 1 and 160 dpi and leaves Xdpi and Ydpi as they were, whereas
            // Android resets all of them from the device's own density.
            WidthPixels = 0;
            HeightPixels = 0;
            Density = 1f;
            ScaledDensity = 1f;
            DensityDpi = DisplayMetricsDensity.Default;
        }

        /// <summary>Fills the metrics from the device; real=false takes the navigation bar off the height.</summary>
        internal void FillFromDevice(bool real)
        {
            WidthPixels = AndroidStandIn.Device.ScreenWidth;
            HeightPixels = AndroidStandIn.Device.ScreenHeight - (real || AndroidStandIn.Device.Landscape ? 0 : AndroidStandIn.Device.NavigationBarHeight);
            if (!real && AndroidStandIn.Device.Landscape)
                WidthPixels -= AndroidStandIn.Device.NavigationBarHeight;
            Density = AndroidStandIn.Device.Density;
            ScaledDensity = Density;
            DensityDpi = (DisplayMetricsDensity)(int)(Density * 160);
            Xdpi = Ydpi = Density * 160f;
        }
    }

    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2,
        Pt = 3,
        In = 4,
        Mm = 5,
    }

    public class TypedValue : Java.Lang.Object
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            switch (unit)
            {
                case ComplexUnitType.Dip: return value * metrics.Density;
                case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
                case ComplexUnitType.Pt: return value * metrics.Xdpi / 72f;
                case ComplexUnitType.In: return value * metrics.Xdpi;
                case ComplexUnitType.Mm: return value * metrics.Xdpi / 25.4f;
                default: return value;
            }
        }
    }

    /// <summary>logcat: written to standard error as "L/tag: message".</summary>
    public static class Log
    {
        public static bool Enabled { get; set; } = System.Environment.GetEnvironmentVariable("PAPERAPP_LOGCAT") != "0";

        private static int Write(string level, string tag, string msg, Exception tr = null)
        {
            if (Enabled)
                Console.Error.WriteLine($"{level}/{tag}: {msg}{(tr != null ? System.Environment.NewLine + tr : string.Empty)}");
            // Returns the message length, where Android returns the number of bytes written to the
            // log; it returns the length even when Enabled is false and nothing is written.
            return msg?.Length ?? 0;
        }

        public static int Verbose(string tag, string msg) => Write("V", tag, msg);
        public static int Debug(string tag, string msg) => Write("D", tag, msg);
        public static int Info(string tag, string msg) => Write("I", tag, msg);
        public static int Warn(string tag, string msg) => Write("W", tag, msg);
        public static int Error(string tag, string msg) => Write("E", tag, msg);
        public static int Debug(string tag, string format, params object[] args) => Write("D", tag, string.Format(format, args));
        public static int Info(string tag, string format, params object[] args) => Write("I", tag, string.Format(format, args));
        public static int Warn(string tag, string format, params object[] args) => Write("W", tag, string.Format(format, args));
        public static int Error(string tag, string format, params object[] args) => Write("E", tag, string.Format(format, args));
        public static int Wtf(string tag, string msg) => Write("F", tag, msg);
    }
}
