// The device's input: each command is what a user (or the system) does to the phone, run on the
// app's main thread: tap, type, back, menu, swipe, answer a dialog, call a page's JavaScript
// interface, deliver a push, send the app to the background and back, wait, network changes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Acr.UserDialogs;
using Android.Views;
using Android.Widget;
using AndroidStandIn;

namespace AndroidHost
{
    internal sealed class Commands
    {
        public const string Help =
            "commands:\n" +
            "  tap ID [N]          tap a view (id name, or its text), item N of a list/pager, link N of a web view,\n" +
            "                      a preference by key (N = choice of a list preference), a menu item, or 'home'\n" +
            "  type ID TEXT        type into a text field (end TEXT with \\n to press the keyboard's action key)\n" +
            "  back | menu         the back key; the menu key (opens the drawer, or the options menu)\n" +
            "  swipe ID DIR        DIR = left|right|up|down on a pager, list, scroll view or refresh layout (or one in ID)\n" +
            "  answer BUTTON       answer the open dialog (button text or number)\n" +
            "  js NAME ARGS        call a web view's JavaScript interface method (NAME = method or iface.method)\n" +
            "  push MESSAGE        deliver a push notification\n" +
            "  ID#K                in tap, type and swipe: the K-th view on screen with that id (a plain ID is the first)\n" +
            "  background | foreground | wait SECONDS | network on|off|wifi|mobile | screen | help | quit";

        public bool Run(string line)
        {
            var parts = line.Split(new[] { ' ' }, 2);
            var verb = parts[0].ToLowerInvariant();
            var rest = parts.Length > 1 ? parts[1].Trim() : string.Empty;
            switch (verb)
            {
                case "quit":
                case "exit":
                    return true;
                case "help":
                    Console.WriteLine(Help);
                    return false;
                case "screen":
                    return false;
                case "wait":
                    var seconds = double.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out var s) ? s : 1;
                    System.Threading.Thread.Sleep(TimeSpan.FromSeconds(Math.Max(0, seconds)));
                    return false;
                case "tap":
                    OnMain(() => Tap(rest));
                    return false;
                case "type":
                    OnMain(() => Type(rest));
                    return false;
                case "back":
                    OnMain(Back);
                    return false;
                case "menu":
                    OnMain(Menu);
                    return false;
                case "swipe":
                    OnMain(() => Swipe(rest));
                    return false;
                case "answer":
                    Answer(rest);
                    return false;
                case "js":
                    Js(rest);
                    return false;
                case "push":
                    if (!Device.DeliverPush(rest))
                        Console.WriteLine("(no push hook registered: nothing received the push)");
                    return false;
                case "background":
                    OnMain(ActivityManager.Background);
                    // ProcessLifecycleOwner reports the stop 700 ms after the last activity stopped.
                    System.Threading.Thread.Sleep(900);
                    return false;
                case "foreground":
                    OnMain(ActivityManager.Foreground);
                    return false;
                case "network":
                    var on = rest != "off";
                    var wifi = rest != "mobile";
                    OnMain(() => Android.Net.ConnectivityManager.SetNetwork(on, wifi));
                    return false;
                default:
                    Console.WriteLine("?? unknown command; type 'help'");
                    return false;
            }
        }

        /// <summary>Runs the input on the main thread; after 20 s the device reports the app not responding.</summary>
        internal static void OnMain(Action action)
        {
            // Android itself reports an input as not responding after about 5 seconds and shows a
            // dialog offering to close the app; this stub waits 20 seconds and only prints a line,
            // leaving the input queued.
            if (!UiThread.TryInvoke(action, 20000))
                Console.WriteLine("!! the app is not responding: its main thread is busy (the input stays queued)");
        }

        private static Android.App.Activity Top => ActivityManager.Top ?? throw new InvalidOperationException("no activity on screen");

        /// <summary>Views on screen, in tree order (hidden views, closed drawers and off-screen pages skipped).</summary>
        private static IEnumerable<View> Visible(View v)
        {
            if (v.Visibility != ViewStates.Visible) yield break;
            yield return v;
            IEnumerable<View> children;
            if (v is Android.Support.V4.Widget.DrawerLayout d) children = d.VisibleChildren.ToList();
            else if (v is Android.Support.V4.View.ViewPager p) children = p.CurrentPageView == null ? new List<View>() : new List<View> { p.CurrentPageView };
            else if (v is ViewGroup g) children = g.Children.ToList();
            else children = Enumerable.Empty<View>();
            foreach (var c in children)
                foreach (var x in Visible(c)) yield return x;
        }

        /// <summary>A view by id name ("ID#K" is the K-th on screen with that id, 1-based) or by its text.</summary>
        private static View FindView(string name)
        {
            var views = Visible(Top.DecorView).ToList();
            var hash = name.LastIndexOf('#');
            if (hash > 0 && int.TryParse(name.Substring(hash + 1), NumberStyles.None, CultureInfo.InvariantCulture, out var k) && k >= 1)
            {
                var id = name.Substring(0, hash);
                var same = views.Where(v => string.Equals(Screen.IdName(v.Id), id, StringComparison.OrdinalIgnoreCase)).ToList();
                if (same.Count > 0) return k <= same.Count ? same[k - 1] : throw new InvalidOperationException($"only {same.Count} views '{id}' on screen");
            }
            var byId = views.FirstOrDefault(v => Screen.IdName(v.Id) == name)
                ?? views.FirstOrDefault(v => string.Equals(Screen.IdName(v.Id), name, StringComparison.OrdinalIgnoreCase));
            if (byId != null) return byId;
            return views.OfType<TextView>().FirstOrDefault(t => string.Equals(t.DisplayText, name, StringComparison.OrdinalIgnoreCase) || string.Equals(t.Text, name, StringComparison.OrdinalIgnoreCase))
                ?? (View)views.OfType<Android.Support.V7.Widget.Toolbar>().FirstOrDefault(t => t.Title == name);
        }

        /// <summary>(name, index) from "NAME [N]"; the name may contain spaces (a text).</summary>
        private static (string name, int? index) NameAndIndex(string arg)
        {
            var last = arg.LastIndexOf(' ');
            if (last > 0 && int.TryParse(arg.Substring(last + 1), out var n))
                return (arg.Substring(0, last).Trim(), n);
            return (arg, null);
        }

        private static void Tap(string arg)
        {
            var (name, index) = NameAndIndex(arg);
            var top = Top;

            if (name == "home")
            {
                var toolbar = Visible(top.DecorView).OfType<Android.Support.V7.Widget.Toolbar>().FirstOrDefault();
                if (toolbar != null && toolbar.PerformNavigationClick()) return;
                if (top is Android.Support.V7.App.AppCompatActivity compat) { compat.SelectHome(); return; }
                top.OnOptionsItemSelected(Android.Views.Menu.Home());
                return;
            }

            if (Screen.OpenMenu != null && Screen.OpenMenuOwner == top)
            {
                var item = Screen.OpenMenu.Items.FirstOrDefault(i => i.IsVisible && (string.Equals(i.Title, name, StringComparison.OrdinalIgnoreCase) || Screen.IdName(i.ItemId) == name));
                if (item != null)
                {
                    Screen.OpenMenu = null;
                    top.OnOptionsItemSelected(item);
                    return;
                }
            }

            var view = FindView(name);
            if (view == null)
            {
                var preference = FindPreference(top, name);
                if (preference != null)
                {
                    if (index.HasValue && preference is Android.Support.V7.Preferences.ListPreference list)
                    {
                        preference.PerformClick();
                        if (!list.Choose(index.Value)) Console.WriteLine($"(no choice {index} in {name})");
                    }
                    else
                    {
                        preference.PerformClick();
                    }
                    return;
                }
                foreach (var bar in Visible(top.DecorView).OfType<Android.Support.V7.Widget.Toolbar>())
                {
                    var menuItem = bar.MenuItems.Items.FirstOrDefault(i => string.Equals(i.Title, name, StringComparison.OrdinalIgnoreCase) || Screen.IdName(i.ItemId) == name);
                    if (menuItem != null)
                    {
                        if (!bar.PerformMenuItemClick(menuItem)) top.OnOptionsItemSelected(menuItem);
                        return;
                    }
                }
                throw new InvalidOperationException($"nothing named '{name}' on screen");
            }

            if (index.HasValue)
            {
                switch (view)
                {
                    case Android.Support.V7.Widget.RecyclerView rv:
                        var holder = rv.FindViewHolderForAdapterPosition(index.Value);
                        if (holder == null)
                        {
                            rv.ScrollToPosition(index.Value);
                            holder = rv.FindViewHolderForAdapterPosition(index.Value);
                        }
                        if (holder == null) throw new InvalidOperationException($"{name} has no item {index}");
                        TapItem(holder.ItemView);
                        return;
                    case Android.Support.V4.View.ViewPager pager:
                        pager.SetCurrentItem(index.Value, true);
                        if (pager.CurrentPageView != null) TapView(pager.CurrentPageView);
                        return;
                    case Android.Webkit.WebView web:
                        if (index.Value < 0 || index.Value >= web.Links.Count) throw new InvalidOperationException($"{name} has no link {index}");
                        if (web.Tap()) web.Navigate(web.Links[index.Value]);
                        else Console.WriteLine("(the web view ignores touches)");
                        return;
                    case ViewGroup group:
                        var children = group.Children.Where(c => c.Visibility == ViewStates.Visible).ToList();
                        if (index.Value < 0 || index.Value >= children.Count) throw new InvalidOperationException($"{name} has no child {index}");
                        TapView(children[index.Value]);
                        return;
                }
            }
            TapView(view);
        }

        /// <summary>A tap on a list item lands on its outermost view that takes touches (the item's own area, not a button in it).</summary>
        private static void TapItem(View item) =>
            TapView(Visible(item).FirstOrDefault(v => v.Clickable || v.HasOnClickListeners) ?? item);

        /// <summary>A touch goes to the view under the finger and bubbles up until a view takes it.</summary>
        private static void TapView(View view)
        {
            for (var v = view; v != null; v = v.Parent as View)
            {
                if (!v.Enabled && (v.Clickable || v.HasOnClickListeners))
                {
                    Console.WriteLine($"({v.GetType().Name} is disabled)");
                    return;
                }
                if (v.Tap()) return;
            }
            Console.WriteLine("(nothing took the tap)");
        }

        private static Android.Support.V7.Preferences.Preference FindPreference(Android.App.Activity top, string key)
        {
            foreach (var list in Visible(top.DecorView).OfType<Android.Support.V7.Preferences.PreferenceListView>())
            {
                var screen = list.Screen;
                if (screen == null) continue;
                var found = screen.FindPreference(key) ?? FindByTitle(screen, key);
                if (found != null) return found;
            }
            return null;
        }

        private static Android.Support.V7.Preferences.Preference FindByTitle(Android.Support.V7.Preferences.PreferenceGroup group, string title)
        {
            foreach (var p in group.Children)
            {
                if (string.Equals(p.Title, title, StringComparison.OrdinalIgnoreCase)) return p;
                if (p is Android.Support.V7.Preferences.PreferenceGroup g)
                {
                    var found = FindByTitle(g, title);
                    if (found != null) return found;
                }
            }
            return null;
        }

        private static void Type(string arg)
        {
            var space = arg.IndexOf(' ');
            var name = space < 0 ? arg : arg.Substring(0, space);
            var text = space < 0 ? string.Empty : arg.Substring(space + 1);
            var action = text.EndsWith("\\n", StringComparison.Ordinal);
            if (action) text = text.Substring(0, text.Length - 2);
            var view = FindView(name) as TextView ?? throw new InvalidOperationException($"no text field '{name}' on screen");
            if (!view.Enabled) throw new InvalidOperationException($"{name} is disabled");
            view.RequestFocus();
            view.Text = text;
            if (view is EditText edit) edit.SetSelection(text.Length);
            if (action)
            {
                var ime = view.ImeOptions == Android.Views.InputMethods.ImeAction.Unspecified ? Android.Views.InputMethods.ImeAction.Done : view.ImeOptions;
                view.OnEditorAction(ime);
            }
        }

        private static void Back()
        {
            Screen.OpenMenu = null;
            var top = Top;
            var drawer = Visible(top.DecorView).OfType<Android.Support.V4.Widget.DrawerLayout>().FirstOrDefault(d => d.Children.Any(c => d.IsDrawerView(c) && d.IsDrawerOpen(c)));
            if (drawer != null)
            {
                drawer.CloseDrawers();
                return;
            }
            ActivityManager.Back();
        }

        private static void Menu()
        {
            var top = Top;
            var drawer = Visible(top.DecorView).OfType<Android.Support.V4.Widget.DrawerLayout>().FirstOrDefault();
            if (drawer != null && drawer.ToggleStartDrawer()) return;
            var menu = new Android.Views.Menu();
            if (top.OnCreateOptionsMenu(menu) && top.OnPrepareOptionsMenu(menu) && menu.HasVisibleItems)
            {
                Screen.OpenMenu = menu;
                Screen.OpenMenuOwner = top;
            }
            else
            {
                Console.WriteLine("(no options menu)");
            }
        }

        private static void Swipe(string arg)
        {
            var space = arg.LastIndexOf(' ');
            if (space < 0) throw new InvalidOperationException("swipe ID left|right|up|down");
            var name = arg.Substring(0, space).Trim();
            var dir = arg.Substring(space + 1).Trim().ToLowerInvariant();
            var view = FindView(name) ?? throw new InvalidOperationException($"nothing named '{name}' on screen");
            // A swipe over a container (a fragment's frame, say) moves the first scrolling view under the finger.
            if (!Scrolls(view) && !(view is Android.Support.V4.Widget.SwipeRefreshLayout)) view = Visible(view).FirstOrDefault(Scrolls) ?? view;
            var forward = dir == "left" || dir == "up";
            bool moved;
            switch (view)
            {
                case Android.Support.V4.View.ViewPager pager:
                    moved = pager.Swipe(forward);
                    break;
                case Android.Support.V7.Widget.RecyclerView rv:
                    moved = rv.Swipe(forward);
                    break;
                case Android.Support.V4.Widget.SwipeRefreshLayout refresh when dir == "down":
                    refresh.PullToRefresh();
                    moved = true;
                    break;
                case HorizontalScrollView hs:
                    hs.ScrollTo(hs.ScrollX + (forward ? hs.Width : -hs.Width), 0);
                    moved = true;
                    break;
                case ScrollView sv:
                    sv.ScrollTo(0, sv.ScrollY + (forward ? sv.Height : -sv.Height));
                    moved = true;
                    break;
                default:
                    throw new InvalidOperationException($"{name} ({view.GetType().Name}) does not scroll");
            }
            if (!moved) Console.WriteLine("(already at the end)");
        }

        private static bool Scrolls(View v) =>
            v is Android.Support.V4.View.ViewPager || v is Android.Support.V7.Widget.RecyclerView || v is HorizontalScrollView || v is ScrollView;

        private static void Answer(string button)
        {
            if (!(UserDialogs.Instance is UserDialogsImplementation dialogs) || dialogs.Current == null)
                throw new InvalidOperationException("no dialog open");
            var dialog = dialogs.Current;
            var chosen = dialog.Buttons.FirstOrDefault(b => string.Equals(b, button, StringComparison.OrdinalIgnoreCase));
            if (chosen == null && int.TryParse(button, out var n) && n >= 0 && n < dialog.Buttons.Count) chosen = dialog.Buttons[n];
            if (chosen == null) throw new InvalidOperationException($"the dialog has no button '{button}' ({string.Join(" | ", dialog.Buttons)})");
            // The answer resumes the awaiting code through the main thread's queue.
            OnMain(() => dialog.Answer(chosen));
        }

        private static void Js(string arg)
        {
            var parts = arg.Split(new[] { ' ' }, 2);
            var name = parts[0];
            var args = parts.Length > 1 ? SplitArgs(parts[1]) : new string[0];
            var webs = UiThread.Invoke(() => Visible(Top.DecorView).OfType<Android.Webkit.WebView>().ToList());
            var dot = name.LastIndexOf('.');
            foreach (var web in webs)
            {
                foreach (var iface in web.JavascriptInterfaces.Keys.ToList())
                {
                    if (dot > 0 && name.Substring(0, dot) != iface) continue;
                    var method = dot > 0 ? name.Substring(dot + 1) : name;
                    object result;
                    try
                    {
                        result = web.InvokeJavascriptInterface(iface, method, args);
                    }
                    catch (InvalidOperationException) when (dot < 0)
                    {
                        continue;
                    }
                    Console.WriteLine($"js {iface}.{method} returned {(result == null ? "(nothing)" : "\"" + result + "\"")}");
                    return;
                }
            }
            throw new InvalidOperationException($"no JavaScript interface method '{name}' on screen");
        }

        /// <summary>Arguments separated by spaces; "double quotes" keep spaces.</summary>
        private static string[] SplitArgs(string text)
        {
            var result = new List<string>();
            var i = 0;
            while (i < text.Length)
            {
                while (i < text.Length && text[i] == ' ') i++;
                if (i >= text.Length) break;
                if (text[i] == '"')
                {
                    var end = text.IndexOf('"', i + 1);
                    if (end < 0) end = text.Length;
                    result.Add(text.Substring(i + 1, end - i - 1));
                    i = end + 1;
                }
                else
                {
                    var end = text.IndexOf(' ', i);
                    if (end < 0) end = text.Length;
                    result.Add(text.Substring(i, end - i));
                    i = end;
                }
            }
            return result.ToArray();
        }
    }
}
