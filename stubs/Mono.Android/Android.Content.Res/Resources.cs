// Stand-in for Android's Android.Content.Res API (Resources, Theme, TypedArray, Configuration,
// AssetManager): values come from the app's Resources/values/*.xml by the name its Resource class
// gives an id; the display metrics and orientation from the device settings.
using System;
using System.IO;
using Android.Util;
using AndroidStandIn;

namespace Android.Content.Res
{
    public enum Orientation
    {
        Undefined = 0,
        Portrait = 1,
        Landscape = 2,
    }

    public class Configuration : Java.Lang.Object
    {
        public Configuration() { }

        public Orientation Orientation { get; set; }
        public int ScreenWidthDp { get; set; }
        public int ScreenHeightDp { get; set; }
        public int SmallestScreenWidthDp { get; set; }
        public int DensityDpi { get; set; }
        public float FontScale { get; set; } = 1f;
        public Java.Util.Locale Locale { get; set; } = Java.Util.Locale.Default;

        internal static Configuration FromDevice()
        {
            var width = Device.ScreenWidth / Device.Density;
            var height = Device.ScreenHeight / Device.Density;
            return new Configuration
            {
                Orientation = Device.Landscape ? Orientation.Landscape : Orientation.Portrait,
                ScreenWidthDp = (int)width,
                ScreenHeightDp = (int)height,
                SmallestScreenWidthDp = (int)Math.Min(width, height),
                DensityDpi = (int)(Device.Density * 160),
            };
        }
    }

    public class Resources : Java.Lang.Object
    {
        /// <summary>Platform dimension ids GetIdentifier hands out for "android" resources.</summary>
        private const int StatusBarHeightId = 0x01050010;
        private const int NavigationBarHeightId = 0x01050011;

        internal static readonly Resources App = new Resources();

        private Theme _theme;

        public class NotFoundException : Android.Util.AndroidRuntimeException
        {
            public NotFoundException() { }
            public NotFoundException(string message) : base(message) { }
        }

        internal Theme AppTheme => _theme ??= new Theme(this);

        /// <summary>
        /// Android's system Resources hold only platform resources; here it is the app's own
        /// object, so app ids resolve through it as well.
        /// </summary>
        public static Resources System => App;

        /// <summary>
        /// Each read builds a new DisplayMetrics, so changing the returned object has no effect on
        /// later reads; Android hands back its own instance.
        /// </summary>
        public virtual DisplayMetrics DisplayMetrics
        {
            get
            {
                var m = new DisplayMetrics();
                m.FillFromDevice(false);
                return m;
            }
        }

        public virtual Configuration Configuration => Configuration.FromDevice();

        public Theme NewTheme() => new Theme(this);

        private string Name(string kind, int id)
        {
            var name = AppResources.NameOf(kind, id);
            if (name == null)
                throw new NotFoundException($"Resource ID #0x{id:x}");
            return name;
        }

        public virtual float GetDimension(int id)
        {
            if (id == StatusBarHeightId) return Device.StatusBarHeight;
            if (id == NavigationBarHeightId) return Device.NavigationBarHeight;
            var name = Name("Dimension", id);
            var value = AppResources.Value("dimen", name);
            if (value == null)
                throw new NotFoundException($"Resource ID #0x{id:x} (dimen/{name}) has no value in Resources/values");
            return AppResources.DimensionPixels(value);
        }

        /// <summary>
        /// Truncates the value; Android rounds it to the nearest pixel and makes any non-zero size
        /// at least one pixel.
        /// </summary>
        public virtual int GetDimensionPixelSize(int id) => (int)GetDimension(id);

        public virtual int GetDimensionPixelOffset(int id) => (int)GetDimension(id);

        public virtual int GetColor(int id) => GetColor(id, null);

        public virtual int GetColor(int id, Theme theme)
        {
            var name = Name("Color", id);
            var value = AppResources.Value("color", name);
            if (value == null)
                throw new NotFoundException($"Resource ID #0x{id:x} (color/{name}) has no value in Resources/values");
            return AppResources.ParseColor(value);
        }

        public virtual string GetString(int id)
        {
            var name = Name("String", id);
            return AppResources.Value("string", name) ?? throw new NotFoundException($"String resource ID #0x{id:x}");
        }

        /// <summary>
        /// A known integer with no value gives 0 here; Android throws NotFoundException.
        /// </summary>
        public virtual int GetInteger(int id) => int.Parse(AppResources.Value("integer", Name("Integer", id)) ?? "0");

        /// <summary>
        /// A known boolean with no value gives false here; Android throws NotFoundException.
        /// </summary>
        public virtual bool GetBoolean(int id) => AppResources.Value("bool", Name("Boolean", id)) == "true";

        public virtual Android.Graphics.Drawables.Drawable GetDrawable(int id) => GetDrawable(id, null);

        public virtual Android.Graphics.Drawables.Drawable GetDrawable(int id, Theme theme)
            => Android.Graphics.Drawables.Drawable.FromResource(id);

        public virtual string GetResourceEntryName(int id)
        {
            foreach (var kind in new[] { "Id", "Drawable", "Layout", "Color", "Dimension", "String", "Xml" })
            {
                var name = AppResources.NameOf(kind, id);
                if (name != null) return name;
            }
            throw new NotFoundException($"Unable to find resource ID #0x{id:x}");
        }

        /// <summary>Looks a resource up by name: the app's (package null or the app's) or a few platform dimensions.</summary>
        public virtual int GetIdentifier(string name, string defType, string defPackage)
        {
            // Only status_bar_height and navigation_bar_height are known for the "android"
            // package; Android resolves every platform resource.
            if (defPackage == "android")
            {
                if (defType == "dimen" && name == "status_bar_height") return StatusBarHeightId;
                if (defType == "dimen" && name == "navigation_bar_height") return NavigationBarHeightId;
                return 0;
            }
            if (defType == null)
            {
                var slash = name.IndexOf('/');
                if (slash < 0) return 0;
                defType = name.Substring(0, slash);
                name = name.Substring(slash + 1);
            }
            return AppResources.IdOf(AppResources.KindOfReference(defType), name);
        }

        /// <summary>Theme attributes of the app's AppCompat theme the stand-in knows.</summary>
        public class Theme : Java.Lang.Object
        {
            private readonly Resources _resources;

            internal Theme(Resources resources) { _resources = resources; }

            public Resources Resources => _resources;

            public TypedArray ObtainStyledAttributes(int[] attrs) => new TypedArray(attrs);

            /// <summary>
            /// defStyleAttr and defStyleRes are ignored in this stub; Android falls back to them
            /// for attributes the XML leaves out.
            /// </summary>
            public TypedArray ObtainStyledAttributes(IAttributeSet set, int[] attrs, int defStyleAttr, int defStyleRes) => new TypedArray(attrs, set);

            /// <summary>
            /// Empty body: Android copies the style's attributes into the theme.
            /// </summary>
            public void ApplyStyle(int resId, bool force) { }
        }
    }

    public class TypedArray : Java.Lang.Object
    {
        private readonly int[] _attrs;
        private readonly IAttributeSet _set;
        private bool _recycled;

        internal TypedArray(int[] attrs, IAttributeSet set = null)
        {
            _attrs = attrs ?? new int[0];
            _set = set;
        }

        public int Length() => _attrs.Length;

        /// <summary>The attribute's value: from the element's XML when given, else the theme's.</summary>
        private string Raw(int index)
        {
            if (_recycled) throw new Java.Lang.RuntimeException("Cannot make calls to a recycled instance!");
            if (index < 0 || index >= _attrs.Length) return null;
            var id = _attrs[index];
            var name = AppResources.NameOf("Attribute", id) ?? (id == Android.Resource.Attribute.ActionBarSize ? "actionBarSize" : null);
            if (name == null) return null;
            var fromXml = (_set as XmlAttributeSet)?.Get(name);
            if (fromXml != null) return fromXml;
            return ThemeValue(name);
        }

        internal static string ThemeValue(string name)
        {
            switch (name)
            {
                case "actionBarSize": return "56dp";
                case "colorPrimary": return AppResources.Value("color", "colorPrimary");
                case "colorAccent": return AppResources.Value("color", "colorAccent");
                default: return AppResources.Value("attr", name);
            }
        }

        public bool HasValue(int index) => Raw(index) != null;

        public int GetDimensionPixelSize(int index, int defValue)
        {
            var v = Raw(index);
            return v == null ? defValue : AppResources.DimensionPixels(v);
        }

        /// <summary>
        /// Goes through the integer pixel size, so fractions are lost; Android returns the
        /// unrounded float.
        /// </summary>
        public float GetDimension(int index, float defValue) => GetDimensionPixelSize(index, (int)defValue);

        public int GetColor(int index, int defValue)
        {
            var v = Raw(index);
            return v == null ? defValue : AppResources.ParseColor(v);
        }

        public string GetString(int index) => AppResources.ResolveString(Raw(index));

        public bool GetBoolean(int index, bool defValue)
        {
            var v = Raw(index);
            return v == null ? defValue : v == "true";
        }

        public int GetInt(int index, int defValue) => int.TryParse(Raw(index), out var i) ? i : defValue;

        public int GetResourceId(int index, int defValue)
        {
            var id = AppResources.ResolveReference(Raw(index));
            return id != 0 ? id : defValue;
        }

        /// <summary>
        /// A second call does nothing here; Android throws a RuntimeException when an array is
        /// recycled twice.
        /// </summary>
        public void Recycle() { _recycled = true; }
    }

    /// <summary>The app's Assets folder next to the app (Assets/ beside Resources/).</summary>
    public class AssetManager : Java.Lang.Object
    {
        internal static readonly AssetManager Instance = new AssetManager();

        private static string Folder => Path.Combine(
            AppResources.AppAssembly != null && !string.IsNullOrEmpty(AppResources.AppAssembly.Location)
                ? Path.GetDirectoryName(AppResources.AppAssembly.Location)
                : AppContext.BaseDirectory, "Assets");

        public Stream Open(string fileName) => File.OpenRead(Path.Combine(Folder, fileName));

        public string[] List(string path)
        {
            var dir = Path.Combine(Folder, path ?? string.Empty);
            if (!Directory.Exists(dir)) return new string[0];
            return Array.ConvertAll(Directory.GetFileSystemEntries(dir), p => Path.GetFileName(p));
        }
    }
}
