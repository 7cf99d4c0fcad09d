// Stand-in for Android's LayoutInflater/PreferenceInflater/MenuInflater machinery: reads the app's
// XML resources (Resources/layout, Resources/xml, Resources/menu, Resources/anim next to the app)
// and builds the stand-in's views and preferences, or the app's own classes for fully qualified tags.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Util;
using Android.Views;

namespace AndroidStandIn
{
    public static class Inflater
    {
        private static readonly Dictionary<string, Type> TypeCache = new Dictionary<string, Type>(StringComparer.Ordinal);

        /// <summary>Xamarin-style tags the platform offers under short or Java names.</summary>
        private static readonly Dictionary<string, Type> PlatformTags = new Dictionary<string, Type>(StringComparer.Ordinal)
        {
            ["View"] = typeof(View),
            ["LinearLayout"] = typeof(Android.Widget.LinearLayout),
            ["FrameLayout"] = typeof(Android.Widget.FrameLayout),
            ["RelativeLayout"] = typeof(Android.Widget.RelativeLayout),
            ["GridLayout"] = typeof(Android.Widget.GridLayout),
            ["ScrollView"] = typeof(Android.Widget.ScrollView),
            ["HorizontalScrollView"] = typeof(Android.Widget.HorizontalScrollView),
            ["TextView"] = typeof(Android.Widget.TextView),
            ["EditText"] = typeof(Android.Widget.EditText),
            ["Button"] = typeof(Android.Widget.Button),
            ["CheckBox"] = typeof(Android.Widget.CheckBox),
            ["Switch"] = typeof(Android.Widget.Switch),
            ["RadioButton"] = typeof(Android.Widget.RadioButton),
            ["ImageView"] = typeof(Android.Widget.ImageView),
            ["ImageButton"] = typeof(Android.Widget.ImageButton),
            ["ProgressBar"] = typeof(Android.Widget.ProgressBar),
            ["WebView"] = typeof(Android.Webkit.WebView),
        };

        // ---- layouts ----

        public static View InflateLayout(Context context, int resource, ViewGroup root, bool attachToRoot)
        {
            var path = AppResources.LayoutPath(resource);
            var doc = AppResources.LoadXml(path);
            return InflateDocument(context, doc.Root, root, attachToRoot, Path.GetFileNameWithoutExtension(path));
        }

        private static View InflateDocument(Context context, XElement rootElement, ViewGroup root, bool attachToRoot, string layoutName)
        {
            if (rootElement.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot)
                    throw new Android.Views.InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                InflateChildren(context, rootElement, root);
                return root;
            }
            var attrs = Attributes(rootElement);
            var view = CreateView(context, rootElement, attrs, layoutName);
            ViewGroup.LayoutParams lp = null;
            if (root != null)
            {
                lp = root.GenerateLayoutParamsFromXml(attrs);
                if (!attachToRoot)
                    view.LayoutParametersInternal(lp);
            }
            if (view is ViewGroup group)
                InflateChildren(context, rootElement, group);
            view.FinishInflate();
            if (root != null && attachToRoot)
            {
                root.AddView(view, lp);
                return root;
            }
            return view;
        }

        private static void InflateChildren(Context context, XElement parentElement, ViewGroup parent)
        {
            foreach (var element in parentElement.Elements())
            {
                var tag = element.Name.LocalName;
                // requestFocus is skipped here. On Android, it gives focus to the enclosing view.
                if (tag == "requestFocus")
                    continue;
                if (tag == "include")
                {
                    var layout = (string)element.Attribute("layout");
                    var id = AppResources.ResolveReference(layout);
                    var included = InflateLayout(context, id, parent, false);
                    var attrs = Attributes(element);
                    if (attrs.Get("id") != null) included.Id = AppResources.ResolveReference(attrs.Get("id"));
                    if (attrs.Get("layout_width") != null)
                        included.LayoutParametersInternal(parent.GenerateLayoutParamsFromXml(attrs));
                    parent.AddView(included);
                    continue;
                }
                if (tag == "fragment")
                    throw new Android.Views.InflateException("<fragment> tags are not supported by the stand-in; add fragments with a FragmentTransaction");
                var childAttrs = Attributes(element);
                var child = CreateView(context, element, childAttrs, null);
                var lp = parent.GenerateLayoutParamsFromXml(childAttrs);
                if (child is ViewGroup g)
                    InflateChildren(context, element, g);
                child.FinishInflate();
                parent.AddView(child, lp);
            }
        }

        internal static XmlAttributeSet Attributes(XElement element)
        {
            var list = new List<KeyValuePair<string, string>>();
            foreach (var a in element.Attributes())
            {
                if (a.IsNamespaceDeclaration) continue;
                var prefix = a.Name.Namespace == XNamespace.None ? null : element.GetPrefixOfNamespace(a.Name.Namespace) ?? "app";
                list.Add(new KeyValuePair<string, string>(prefix == null ? a.Name.LocalName : prefix + ":" + a.Name.LocalName, a.Value));
            }
            return new XmlAttributeSet(list, element.Name.LocalName);
        }

        private static View CreateView(Context context, XElement element, XmlAttributeSet attrs, string layoutName)
        {
            var tag = element.Name.LocalName;
            if (tag == "view")
                tag = (string)element.Attribute("class") ?? tag;
            var type = ResolveViewType(tag);
            if (type == null)
                throw new Android.Views.InflateException($"Binary XML file{(layoutName != null ? " " + layoutName + ".xml" : string.Empty)}: Error inflating class {tag}");
            return (View)Construct(type, context, attrs, tag);
        }

        internal static object Construct(Type type, Context context, IAttributeSet attrs, string tag)
        {
            var ctor = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
            try
            {
                if (ctor != null)
                    return ctor.Invoke(new object[] { context, attrs });
                // This stub falls back to a (Context) constructor. Android's LayoutInflater only
                // calls the (Context, AttributeSet) constructor and fails when a view class lacks
                // it.
                ctor = type.GetConstructor(new[] { typeof(Context) });
                if (ctor != null)
                    return ctor.Invoke(new object[] { context });
            }
            catch (TargetInvocationException e)
            {
                throw new Android.Views.InflateException($"Error inflating class {tag}: {e.InnerException?.Message}", e.InnerException);
            }
            throw new Android.Views.InflateException($"Error inflating class {tag}: {type.FullName} has no (Context, IAttributeSet) constructor");
        }

        /// <summary>
        /// Finds the class for a tag: platform short names (TextView) and Java names
        /// (android.support.v7.widget.Toolbar), the app's classes by their C# name (any case of the
        /// namespace, as Xamarin writes ACW names) or by their [Register] name.
        /// </summary>
        public static Type ResolveViewType(string tag)
        {
            lock (TypeCache)
            {
                if (TypeCache.TryGetValue(tag, out var cached))
                    return cached;
                Type type = null;
                // A tag without a dot resolves only if it is listed in PlatformTags; any other
                // short name is cached as null and inflating it throws. Android instead tries the
                // android.widget, android.webkit and android.app packages for such names.
                if (!tag.Contains('.'))
                {
                    PlatformTags.TryGetValue(tag, out type);
                }
                else
                {
                    type = FindTypeByName(tag);
                }
                TypeCache[tag] = type;
                return type;
            }
        }

        internal static Type FindTypeByName(string tag)
        {
            var slashName = tag.Replace('.', '/');
            var assemblies = new List<Assembly>();
            if (AppResources.AppAssembly != null) assemblies.Add(AppResources.AppAssembly);
            assemblies.Add(typeof(View).Assembly);
            assemblies.AddRange(AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic && !assemblies.Contains(a)));
            foreach (var a in assemblies)
            {
                var exact = a.GetType(tag, false, false);
                if (exact != null) return exact;
            }
            foreach (var a in assemblies)
            {
                if (a.FullName.StartsWith("System", StringComparison.Ordinal) || a.FullName.StartsWith("Microsoft", StringComparison.Ordinal))
                    continue;
                Type[] types;
                try { types = a.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var t in types)
                {
                    if (t.FullName != null && string.Equals(t.FullName.Replace('+', '.'), tag, StringComparison.OrdinalIgnoreCase))
                        return t;
                }
                foreach (var t in types)
                {
                    foreach (var attr in t.GetCustomAttributes(false))
                    {
                        if (attr.GetType().Name != "RegisterAttribute") continue;
                        var name = attr.GetType().GetProperty("Name")?.GetValue(attr) as string;
                        if (name != null && (name == tag || name == slashName))
                            return t;
                    }
                }
            }
            return null;
        }

        // ---- menus ----

        public static void InflateMenu(int menuRes, IMenu menu)
        {
            var name = AppResources.NameOf("Menu", menuRes) ?? throw new Android.Content.Res.Resources.NotFoundException($"Menu resource ID #0x{menuRes:x}");
            var path = FindResourceFile("menu", name);
            if (path == null) throw new Android.Content.Res.Resources.NotFoundException("menu/" + name + ".xml");
            var order = 0;
            // Items in nested submenus and groups are added to the same flat menu, all with group
            // 0, and in document order. Only id, title, visible and enabled are read; Android also
            // reads icon, showAsAction, checkable, orderInCategory and builds real submenus.
            foreach (var item in AppResources.LoadXml(path).Root.Descendants().Where(e => e.Name.LocalName == "item"))
            {
                var a = Attributes(item);
                var added = menu.Add(0, AppResources.ResolveReference(a.Get("id")), order++, AppResources.ResolveString(a.Get("title")) ?? string.Empty);
                if (a.Get("visible") == "false") added.SetVisible(false);
                if (a.Get("enabled") == "false") added.SetEnabled(false);
            }
        }

        // ---- animations ----

        public static Android.Views.Animations.Animation LoadAnimation(int id)
        {
            var name = AppResources.NameOf("Animation", id) ?? throw new Android.Content.Res.Resources.NotFoundException($"Animation resource ID #0x{id:x}");
            // Android builds the full animation tree (AnimationSet, interpolators, alpha,
            // translate and so on). Here only a named Animation is returned, whose Duration is the
            // largest android:duration found anywhere in the file. For example, two child
            // animations of 200 and 350 give 350, and a file with no durations leaves Duration
            // unset.
            var animation = new Android.Views.Animations.Animation { Name = name };
            var path = FindResourceFile("anim", name);
            if (path != null)
            {
                var durations = AppResources.LoadXml(path).Root.DescendantsAndSelf()
                    .Select(e => (string)e.Attribute(AppResources.AndroidNs + "duration"))
                    .Where(d => d != null && long.TryParse(d, out _)).Select(long.Parse).ToList();
                if (durations.Count > 0) animation.Duration = durations.Max();
            }
            return animation;
        }

        internal static string FindResourceFile(string folder, string name)
        {
            try
            {
                var probe = Path.Combine(AppResources.ResourcesFolder, folder);
                var path = Path.Combine(probe, name + ".xml");
                if (File.Exists(path)) return path;
                if (Directory.Exists(probe))
                    return Directory.GetFiles(probe, "*.xml").FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase));
            }
            catch (Exception) { }
            return null;
        }

        // ---- preferences ----

        /// <summary>Builds the preference tree of xml/NAME.xml under the given screen (or a new one).</summary>
        public static Android.Support.V7.Preferences.PreferenceScreen InflatePreferences(Context context, int xmlId, Android.Support.V7.Preferences.PreferenceScreen into)
        {
            var path = AppResources.XmlPath(xmlId);
            var root = AppResources.LoadXml(path).Root;
            var screen = into;
            if (screen == null)
            {
                screen = new Android.Support.V7.Preferences.PreferenceScreen(context, Attributes(root));
            }
            AddPreferenceChildren(context, root, screen);
            return screen;
        }

        private static void AddPreferenceChildren(Context context, XElement element, Android.Support.V7.Preferences.PreferenceGroup group)
        {
            foreach (var child in element.Elements())
            {
                var attrs = Attributes(child);
                var tag = child.Name.LocalName;
                Type type;
                switch (tag)
                {
                    // Android's PreferenceInflater also tries default packages for unlisted short
                    // tags. Here any other tag goes to FindTypeByName, so a short name outside
                    // this list resolves only if some loaded type has exactly that full name.
                    case "PreferenceScreen": type = typeof(Android.Support.V7.Preferences.PreferenceScreen); break;
                    case "PreferenceCategory": type = typeof(Android.Support.V7.Preferences.PreferenceCategory); break;
                    case "Preference": type = typeof(Android.Support.V7.Preferences.Preference); break;
                    case "CheckBoxPreference": type = typeof(Android.Support.V7.Preferences.CheckBoxPreference); break;
                    case "SwitchPreferenceCompat": type = typeof(Android.Support.V7.Preferences.SwitchPreferenceCompat); break;
                    case "ListPreference": type = typeof(Android.Support.V7.Preferences.ListPreference); break;
                    case "EditTextPreference": type = typeof(Android.Support.V7.Preferences.EditTextPreference); break;
                    default: type = FindTypeByName(tag); break;
                }
                if (type == null)
                    throw new Android.Views.InflateException($"Error inflating preference class {tag}");
                var preference = (Android.Support.V7.Preferences.Preference)Construct(type, context, attrs, tag);
                group.AddPreference(preference);
                if (preference is Android.Support.V7.Preferences.PreferenceGroup g)
                    AddPreferenceChildren(context, child, g);
            }
        }

        /// <summary>string-array values (@array/x) from Resources/values.</summary>
        internal static string[] StringArray(string reference)
        {
            if (reference == null || !reference.StartsWith("@array/", StringComparison.Ordinal))
                return null;
            var name = reference.Substring(7);
            var dir = Path.Combine(AppResources.ResourcesFolder, "values");
            if (!Directory.Exists(dir)) return null;
            foreach (var file in Directory.GetFiles(dir, "*.xml"))
            {
                var e = XDocument.Load(file).Root.Elements().FirstOrDefault(x => (x.Name.LocalName == "string-array" || x.Name.LocalName == "array") && (string)x.Attribute("name") == name);
                if (e != null)
                    return e.Elements("item").Select(i => AppResources.ResolveString(i.Value.Trim())).ToArray();
            }
            return null;
        }
    }
}

namespace Android.Views
{
    public class InflateException : Android.Util.AndroidRuntimeException
    {
        public InflateException(string message) : base(message) { }
        public InflateException(string message, Exception inner) : base(message + (inner != null ? " (" + inner.GetType().Name + ")" : string.Empty)) { InnerCause = inner; }
        public Exception InnerCause { get; }
    }
}
