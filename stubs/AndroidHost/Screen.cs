// The device's screen as text: the top activity, its action bar and visible view tree (class, id
// name, text, checked state, image source; list and pager items numbered), open dialogs, the
// loading indicator, the options menu, toasts and what was handed to other apps.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Acr.UserDialogs;
using Android.Views;
using Android.Widget;
using AndroidStandIn;

namespace AndroidHost
{
    internal static class Screen
    {
        /// <summary>The options menu the "menu" command opened, until an item is chosen or the screen changes.</summary>
        internal static Menu OpenMenu { get; set; }
        internal static Android.App.Activity OpenMenuOwner { get; set; }

        public static void Print()
        {
            string text = null;
            if (!UiThread.TryInvoke(() => text = Render(), 20000))
                text = "(screen not drawn: the app's main thread is busy)" + Environment.NewLine;
            Console.Write(text);
            Console.Out.Flush();
        }

        private static string Render()
        {
            var sb = new StringBuilder();
            var top = ActivityManager.Top;
            var stack = string.Join(" > ", ActivityManager.Activities.Select(a => a.GetType().Name));
            sb.AppendLine("==================================================================");
            if (top == null)
            {
                sb.AppendLine("(no activity on screen)");
            }
            else
            {
                sb.Append("screen: ").Append(top.GetType().Name);
                if (ActivityManager.InBackground) sb.Append("  [app in background]");
                sb.AppendLine();
                sb.AppendLine("stack: " + stack);
                if (top is Android.Support.V7.App.AppCompatActivity compat && compat.SupportActionBar != null && compat.SupportActionBar.IsShowing)
                {
                    var bar = compat.SupportActionBar;
                    sb.Append("action bar: \"").Append(bar.Title).Append('"');
                    if (bar.HomeAsUpEnabled) sb.Append("  [home/up: tap home]");
                    sb.AppendLine();
                }
                var root = top.DecorView;
                foreach (var child in root.Children)
                    Append(sb, child, 1);
            }
            if (OpenMenu != null && OpenMenuOwner == top)
            {
                sb.AppendLine("options menu:");
                foreach (var item in OpenMenu.Items.Where(i => i.IsVisible))
                    sb.AppendLine($"  - \"{item.Title}\" ({IdName(item.ItemId) ?? item.ItemId.ToString()})");
            }
            AppendDialogs(sb);
            foreach (var report in Device.TakeReports())
                sb.AppendLine("* " + report);
            sb.AppendLine("------------------------------------------------------------------");
            return sb.ToString();
        }

        private static void AppendDialogs(StringBuilder sb)
        {
            if (!(UserDialogs.Instance is UserDialogsImplementation dialogs)) return;
            foreach (var d in dialogs.Dialogs)
            {
                sb.Append("dialog: ");
                if (!string.IsNullOrEmpty(d.Title)) sb.Append('[').Append(d.Title).Append("] ");
                sb.Append(d.Message);
                sb.Append("   buttons: ").AppendLine(string.Join(" | ", d.Buttons));
            }
            if (dialogs.IsLoading)
                sb.AppendLine("loading: " + (dialogs.LoadingTitle ?? "..."));
            foreach (var toast in dialogs.TakeToasts())
                sb.AppendLine("* toast: " + toast);
        }

        internal static string IdName(int id) => id == View.NoId || id == 0 ? null : AppResources.NameOf("Id", id);

        private static bool IsPlatformContainer(View v)
        {
            var t = v.GetType();
            return t.Assembly == typeof(View).Assembly && v is ViewGroup
                && !(v is Android.Support.V7.Widget.RecyclerView) && !(v is Android.Support.V4.View.ViewPager)
                && !(v is Android.Webkit.WebView) && !(v is Android.Support.V7.Preferences.PreferenceListView)
                && !(v is Android.Support.V7.Widget.Toolbar);
        }

        private static void Append(StringBuilder sb, View v, int depth)
        {
            if (v.Visibility != ViewStates.Visible) return;
            var id = IdName(v.Id);
            var clickable = v.HasOnClickListeners && !(v is Button);
            // Layout containers without an id or a click handler only group: their children are shown in their place.
            if (IsPlatformContainer(v) && id == null && !clickable)
            {
                foreach (var c in Children(v)) Append(sb, c, depth);
                return;
            }
            sb.Append(new string(' ', depth * 2)).Append("- ").Append(v.GetType().Name);
            if (id != null) sb.Append(" #").Append(id);
            Describe(sb, v);
            if (clickable) sb.Append("  (tappable)");
            if (!v.Enabled) sb.Append("  (disabled)");
            sb.AppendLine();
            switch (v)
            {
                case Android.Support.V7.Widget.RecyclerView rv:
                    foreach (var holder in rv.BoundHolders)
                    {
                        sb.Append(new string(' ', depth * 2 + 2)).Append('[').Append(holder.AdapterPosition).AppendLine("]");
                        Append(sb, holder.ItemView, depth + 2);
                    }
                    return;
                case Android.Support.V4.View.ViewPager pager:
                    var page = pager.CurrentPageView;
                    if (page != null) Append(sb, page, depth + 1);
                    return;
                case Android.Support.V7.Preferences.PreferenceListView list:
                    if (list.Screen != null)
                        foreach (var p in list.Screen.Children) AppendPreference(sb, p, depth + 1);
                    return;
                case Android.Webkit.WebView web:
                    AppendWeb(sb, web, depth + 1);
                    return;
            }
            foreach (var c in Children(v)) Append(sb, c, depth + 1);
        }

        private static IEnumerable<View> Children(View v)
        {
            if (v is Android.Support.V4.Widget.DrawerLayout drawer) return drawer.VisibleChildren.ToList();
            return v is ViewGroup g ? g.Children.ToList() : Enumerable.Empty<View>();
        }

        private static void Describe(StringBuilder sb, View v)
        {
            switch (v)
            {
                case CompoundButton cb:
                    sb.Append(cb.Checked ? " [x]" : " [ ]");
                    if (!string.IsNullOrEmpty(cb.DisplayText)) sb.Append(" \"").Append(Flat(cb.DisplayText)).Append('"');
                    break;
                case EditText et:
                    sb.Append(" text=\"").Append(Flat(et.Text)).Append('"');
                    if (!string.IsNullOrEmpty(et.Hint)) sb.Append(" hint=\"").Append(Flat(et.Hint)).Append('"');
                    break;
                case TextView tv:
                    if (!string.IsNullOrEmpty(tv.DisplayText)) sb.Append(" \"").Append(Flat(tv.DisplayText)).Append('"');
                    break;
                case ImageView iv:
                    sb.Append(" image=").Append(iv.ImageSource ?? "none");
                    break;
                case ProgressBar pb:
                    sb.Append(pb.Indeterminate ? " (spinning)" : $" {pb.Progress}/{pb.Max}");
                    break;
                case Android.Support.V7.Widget.RecyclerView rv:
                    var count = rv.GetAdapter()?.ItemCount ?? 0;
                    sb.Append($" items {count}");
                    if (count > 0) sb.Append($", showing {rv.FirstVisible}..{rv.LastVisible}");
                    break;
                case Android.Support.V4.View.ViewPager pager:
                    sb.Append($" page {pager.CurrentItem + 1}/{pager.Adapter?.Count ?? 0}");
                    break;
                case Android.Support.V7.Widget.Toolbar bar:
                    if (!string.IsNullOrEmpty(bar.Title)) sb.Append(" \"").Append(Flat(bar.Title)).Append('"');
                    break;
                case Android.Support.V4.Widget.DrawerLayout drawer:
                    var open = drawer.Children.Any(c => drawer.IsDrawerView(c) && drawer.IsDrawerOpen(c));
                    sb.Append(open ? " (drawer open)" : " (drawer closed)");
                    break;
            }
            if (v.Background != null && v is ViewGroup == false && !(v is TextView) && !(v is ImageView))
                sb.Append(" background=").Append(v.Background.Describe());
        }

        private static void AppendPreference(StringBuilder sb, Android.Support.V7.Preferences.Preference p, int depth)
        {
            if (!p.Visible) return;
            sb.Append(new string(' ', depth * 2));
            if (p is Android.Support.V7.Preferences.PreferenceCategory)
            {
                sb.Append("== ").Append(p.Title).Append(" ==");
                if (p.Key != null) sb.Append("  (").Append(p.Key).Append(')');
                sb.AppendLine();
                foreach (var c in ((Android.Support.V7.Preferences.PreferenceGroup)p).Children) AppendPreference(sb, c, depth + 1);
                return;
            }
            sb.Append("- ");
            var extra = p.Describe();
            if (extra != null && p is Android.Support.V7.Preferences.TwoStatePreference) sb.Append(extra).Append(' ');
            sb.Append('"').Append(Flat(p.Title)).Append('"');
            if (!string.IsNullOrEmpty(p.Summary)) sb.Append(" — ").Append(Flat(p.Summary));
            if (extra != null && !(p is Android.Support.V7.Preferences.TwoStatePreference)) sb.Append(' ').Append(extra);
            if (p.Key != null) sb.Append("  [").Append(p.Key).Append(']');
            if (!p.Enabled) sb.Append(" (disabled)");
            sb.AppendLine();
        }

        private static void AppendWeb(StringBuilder sb, Android.Webkit.WebView web, int depth)
        {
            var pad = new string(' ', depth * 2);
            sb.Append(pad).Append("url: ").AppendLine(web.Url ?? "(none)");
            if (web.Title != null && web.Title != web.Url) sb.Append(pad).Append("title: ").AppendLine(web.Title);
            if (web.LastError != null) sb.Append(pad).Append("error: ").AppendLine(web.LastError);
            if (!string.IsNullOrEmpty(web.PageText)) sb.Append(pad).Append("text: ").AppendLine(web.PageText);
            for (var i = 0; i < web.Links.Count && i < 30; i++)
                sb.Append(pad).Append("link ").Append(i).Append(": ").AppendLine(web.Links[i]);
            if (web.JavascriptInterfaces.Count > 0)
                sb.Append(pad).Append("js interfaces: ").AppendLine(string.Join(", ", web.JavascriptInterfaces.Keys));
            foreach (var script in web.Scripts.Skip(Math.Max(0, web.Scripts.Count - 3)))
                sb.Append(pad).Append("script: ").AppendLine(Flat(script.Length > 160 ? script.Substring(0, 160) + "…" : script));
        }

        private static string Flat(string s) => s?.Replace("\r", string.Empty).Replace("\n", "⏎").Replace("\t", " ");
    }
}
