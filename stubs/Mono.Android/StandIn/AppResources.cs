// Stand-in for Android's resource table (R.java / aapt): the app's generated Resource class is found
// by reflection, and resource files are read from Resources/ next to the app (layout, xml, values).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace AndroidStandIn
{
    public static class AppResources
    {
        public const string AppNamespace = "OBDEZA.MobileApps.PaperApp.Droid";
        public static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        private static readonly object Gate = new object();
        private static Type _resourceType;
        private static readonly Dictionary<string, Dictionary<string, int>> ByName = new Dictionary<string, Dictionary<string, int>>(StringComparer.Ordinal);
        private static readonly Dictionary<string, Dictionary<int, string>> ById = new Dictionary<string, Dictionary<int, string>>(StringComparer.Ordinal);
        private static readonly Dictionary<string, int> GeneratedIds = new Dictionary<string, int>(StringComparer.Ordinal);
        private static int _nextGeneratedId = 0x7E000001;
        private static Dictionary<string, string> _values;

        /// <summary>The assembly whose [Application] or activities run; set by the device.</summary>
        public static Assembly AppAssembly { get; set; }

        /// <summary>Folder holding layout/, xml/, values/ (default: Resources next to the app).</summary>
        public static string ResourceFolder { get; set; }

        private static string Folder
        {
            get
            {
                if (ResourceFolder != null)
                    return ResourceFolder;
                var baseDir = AppAssembly != null && !string.IsNullOrEmpty(AppAssembly.Location)
                    ? Path.GetDirectoryName(AppAssembly.Location)
                    : AppContext.BaseDirectory;
                return Path.Combine(baseDir, "Resources");
            }
        }

        /// <summary>The app's Resource class: OBDEZA.MobileApps.PaperApp.Droid.Resource, else any Resource with Layout and Id.</summary>
        public static Type ResourceType
        {
            get
            {
                if (_resourceType != null)
                    return _resourceType;
                lock (Gate)
                {
                    if (_resourceType != null)
                        return _resourceType;
                    var assemblies = new List<Assembly>();
                    if (AppAssembly != null) assemblies.Add(AppAssembly);
                    assemblies.AddRange(AppDomain.CurrentDomain.GetAssemblies().Where(a => a != AppAssembly && !a.IsDynamic));
                    Type found = null;
                    foreach (var a in assemblies)
                    {
                        found = a.GetType(AppNamespace + ".Resource", false);
                        if (found != null) break;
                    }
                    if (found == null)
                    {
                        foreach (var a in assemblies)
                        {
                            Type[] types;
                            try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                            found = types.FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Layout") != null && t.GetNestedType("Id") != null);
                            if (found != null) break;
                        }
                    }
                    _resourceType = found;
                    return found;
                }
            }
            set
            {
                lock (Gate)
                {
                    _resourceType = value;
                    ByName.Clear();
                    ById.Clear();
                }
            }
        }

        private static void Load(string kind)
        {
            if (ByName.ContainsKey(kind))
                return;
            var names = new Dictionary<string, int>(StringComparer.Ordinal);
            var ids = new Dictionary<int, string>();
            var nested = ResourceType?.GetNestedType(kind);
            if (nested != null)
            {
                foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    if (f.FieldType != typeof(int)) continue;
                    var value = (int)f.GetValue(null);
                    names[f.Name] = value;
                    if (!ids.ContainsKey(value)) ids[value] = f.Name;
                }
            }
            ByName[kind] = names;
            ById[kind] = ids;
        }

        /// <summary>kind is the nested class name: Layout, Id, Xml, Drawable, Color, Dimension, Animation, Attribute, String...</summary>
        public static string NameOf(string kind, int id)
        {
            lock (Gate)
            {
                Load(kind);
                if (ById[kind].TryGetValue(id, out var name))
                    return name;
                if (kind == "Id")
                {
                    foreach (var pair in GeneratedIds)
                        if (pair.Value == id) return pair.Key;
                    if (id == Android.Resource.Id.Home) return "android:home";
                }
                return null;
            }
        }

        public static int IdOf(string kind, string name)
        {
            lock (Gate)
            {
                Load(kind);
                if (ByName[kind].TryGetValue(name, out var id))
                    return id;
                return 0;
            }
        }

        /// <summary>The value of Resource.Id.name; a layout id the Resource class lacks gets an id of its own.</summary>
        public static int ViewId(string name)
        {
            var id = IdOf("Id", name);
            if (id != 0)
                return id;
            lock (Gate)
            {
                if (!GeneratedIds.TryGetValue(name, out id))
                {
                    // This stub gives each id missing from the Resource class a new number,
                    // counting up from 0x7E000001 in order of first request, with no upper bound.
                    // On Android, aapt assigns every @+id a fixed value when the app is built.
                    id = _nextGeneratedId++;
                    GeneratedIds[name] = id;
                }
                return id;
            }
        }

        /// <summary>Kinds as written in XML references (@drawable/x) mapped to the Resource class's nested class.</summary>
        public static string KindOfReference(string xmlKind)
        {
            switch (xmlKind)
            {
                case "id": return "Id";
                case "layout": return "Layout";
                case "xml": return "Xml";
                case "drawable": return "Drawable";
                case "mipmap": return "Mipmap";
                case "color": return "Color";
                case "dimen": return "Dimension";
                case "anim": return "Animation";
                case "attr": return "Attribute";
                case "string": return "String";
                case "style": return "Style";
                default: return char.ToUpperInvariant(xmlKind[0]) + xmlKind.Substring(1);
            }
        }

        /// <summary>Resolves "@kind/name" or "@+id/name" to a resource id (0 when unknown).</summary>
        public static int ResolveReference(string reference)
        {
            if (string.IsNullOrEmpty(reference) || reference[0] != '@')
                return 0;
            var body = reference.TrimStart('@', '+');
            if (body.StartsWith("android:", StringComparison.Ordinal))
                return body == "android:id/home" ? Android.Resource.Id.Home : 0;
            var slash = body.IndexOf('/');
            if (slash < 0) return 0;
            var kind = body.Substring(0, slash);
            var name = body.Substring(slash + 1);
            return kind == "id" ? ViewId(name) : IdOf(KindOfReference(kind), name);
        }

        /// <summary>The Resources folder in use (it need not exist).</summary>
        internal static string ResourcesFolder => Folder;

        public static string LayoutPath(int layoutId) => FilePath("Layout", "layout", layoutId);

        public static string XmlPath(int xmlId) => FilePath("Xml", "xml", xmlId);

        private static string FilePath(string kind, string folder, int id)
        {
            var name = NameOf(kind, id);
            if (name == null)
                throw new Android.Content.Res.Resources.NotFoundException($"Resource ID #0x{id:x} ({kind}) is not in the app's Resource class");
            var dir = Path.Combine(Folder, folder);
            var path = Path.Combine(dir, name + ".xml");
            if (File.Exists(path))
                return path;
            if (Directory.Exists(dir))
            {
                // Android lower-cases resource file names; accept either spelling.
                var match = Directory.GetFiles(dir, "*.xml").FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase));
                if (match != null)
                    return match;
            }
            throw new Android.Content.Res.Resources.NotFoundException($"{folder}/{name}.xml not found under {Folder}");
        }

        /// <summary>All values/*.xml entries keyed "kind/name" (dimen, color, string, integer, bool).</summary>
        private static Dictionary<string, string> Values
        {
            get
            {
                if (_values != null)
                    return _values;
                var values = new Dictionary<string, string>(StringComparer.Ordinal);
                var dir = Path.Combine(Folder, "values");
                if (Directory.Exists(dir))
                {
                    foreach (var file in Directory.GetFiles(dir, "*.xml").OrderBy(f => f, StringComparer.Ordinal))
                    {
                        try
                        {
                            var doc = XDocument.Load(file);
                            foreach (var e in doc.Root.Elements())
                            {
                                var name = (string)e.Attribute("name");
                                if (name == null) continue;
                                var kind = e.Name.LocalName == "item" ? (string)e.Attribute("type") ?? "item" : e.Name.LocalName;
                                values[kind + "/" + name] = e.Value.Trim();
                            }
                        }
                        catch (Exception ex)
                        {
                            // A values file that fails to load is only reported, and its entries
                            // are left out. On Android, a malformed resource file stops aapt from
                            // building the app.
                            Console.Error.WriteLine($"[resources] {file}: {ex.Message}");
                        }
                    }
                }
                _values = values;
                return values;
            }
        }

        public static string Value(string kind, string name)
        {
            Values.TryGetValue(kind + "/" + name, out var v);
            return v;
        }

        /// <summary>A dimension in pixels: "16dp", "12sp", "3px", "@dimen/x".</summary>
        public static int DimensionPixels(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return 0;
            text = text.Trim();
            if (text.StartsWith("@dimen/", StringComparison.Ordinal))
                return DimensionPixels(Value("dimen", text.Substring(7)));
            if (text.StartsWith("?", StringComparison.Ordinal))
            {
                var attr = text.Substring(Math.Max(text.LastIndexOf('/'), text.LastIndexOf(':')) + 1);
                var themed = Android.Content.Res.TypedArray.ThemeValue(attr);
                return themed == null || themed.StartsWith("?", StringComparison.Ordinal) ? 0 : DimensionPixels(themed);
            }
            var unit = new string(text.Where(char.IsLetter).ToArray());
            var number = text.Substring(0, text.Length - unit.Length);
            if (!float.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out var value))
                return 0;
            switch (unit)
            {
                case "dp":
                case "dip":
                case "sp":
                    // Both sp and dp are multiplied by Density alone, so the user's font scale is
                    // ignored. Android scales sp by scaledDensity, which includes that scale.
                    value *= Device.Density;
                    break;
                case "pt":
                    value *= Device.Density * 160f / 72f;
                    break;
                case "in":
                    value *= Device.Density * 160f;
                    break;
                case "mm":
                    value *= Device.Density * 160f / 25.4f;
                    break;
            }
            // For example, with density 3, "0.1dp" is 0.3 px and rounds to 0. Android's
            // getDimensionPixelSize gives at least 1 (or -1) for any value that is not zero.
            return (int)(value >= 0 ? value + 0.5f : value - 0.5f);
        }

        /// <summary>A colour "#RGB", "#RRGGBB", "#AARRGGBB" or "@color/x" as ARGB.</summary>
        public static int ParseColor(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                throw new Android.Content.Res.Resources.NotFoundException("empty colour");
            text = text.Trim();
            if (text.StartsWith("@color/", StringComparison.Ordinal))
            {
                var v = Value("color", text.Substring(7));
                if (v == null) throw new Android.Content.Res.Resources.NotFoundException(text);
                return ParseColor(v);
            }
            if (text.StartsWith("@android:color/", StringComparison.Ordinal))
            {
                // Only white, black and transparent are known among the framework's colours; any
                // other @android:color name goes on to Color.ParseColor.
                switch (text.Substring(15))
                {
                    case "white": return unchecked((int)0xFFFFFFFF);
                    case "black": return unchecked((int)0xFF000000);
                    case "transparent": return 0;
                }
            }
            return Android.Graphics.Color.ParseColor(text).ToArgb();
        }

        public static string ResolveString(string text)
        {
            if (text != null && text.StartsWith("@string/", StringComparison.Ordinal))
                return Value("string", text.Substring(8)) ?? text;
            return text;
        }

        public static XDocument LoadXml(string path) => XDocument.Load(path);
    }
}
