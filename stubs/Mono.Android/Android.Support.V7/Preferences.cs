// Stand-in for the Android support library's preferences (Android.Support.V7.Preferences as Xamarin
// binds them): preference trees built from the app's Resources/xml files, click and change events
// the device fires ("tap KEY [N]"), and PreferenceFragmentCompat, whose view is a list the device
// prints preference by preference.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidStandIn;

namespace Android.Support.V7.Preferences
{
    public class Preference : Java.Lang.Object
    {
        public Preference(Context context) { Context = context; }

        public Preference(Context context, IAttributeSet attrs) : this(context)
        {
            var a = attrs as XmlAttributeSet;
            if (a == null) return;
            Key = a.Get("key");
            Title = AppResources.ResolveString(a.Get("title"));
            Summary = AppResources.ResolveString(a.Get("summary"));
            if (a.Get("persistent") == "false") Persistent = false;
            if (a.Get("enabled") == "false") Enabled = false;
            if (a.Get("selectable") == "false") Selectable = false;
            if (a.Get("isPreferenceVisible") == "false") Visible = false;
            DefaultValue = a.Get("defaultValue");
        }

        public Preference(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs) { }

        protected Preference(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context { get; }
        public string Key { get; set; }
        public string Title { get; set; }
        public string TitleFormatted { get => Title; set => Title = value; }
        public string Summary { get; set; }
        public string SummaryFormatted { get => Summary; set => Summary = value; }
        public bool Persistent { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public bool Selectable { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IconSpaceReserved { get; set; }
        public int Order { get; set; } = int.MaxValue;
        public int LayoutResource { get; set; }
        public Intent Intent { get; set; }
        public PreferenceGroup Parent { get; internal set; }
        internal string DefaultValue { get; }

        public void SetTitle(int titleResId) => Title = Android.Content.Res.Resources.App.GetString(titleResId);
        public void SetSummary(int summaryResId) => Summary = Android.Content.Res.Resources.App.GetString(summaryResId);
        /// <summary>
        /// The icon is ignored in this stub, unlike the support library, which loads the drawable
        /// and shows it beside the title.
        /// </summary>
        public void SetIcon(int iconResId) { }
        public void SetOnPreferenceClickListener(IOnPreferenceClickListener listener) => ClickListener = listener;
        public void SetOnPreferenceChangeListener(IOnPreferenceChangeListener listener) => ChangeListener = listener;

        internal IOnPreferenceClickListener ClickListener { get; private set; }
        internal IOnPreferenceChangeListener ChangeListener { get; private set; }

        public interface IOnPreferenceClickListener : IJavaObject
        {
            bool OnPreferenceClick(Preference preference);
        }

        public interface IOnPreferenceChangeListener : IJavaObject
        {
            bool OnPreferenceChange(Preference preference, Java.Lang.Object newValue);
        }

        public class PreferenceClickEventArgs : EventArgs
        {
            public PreferenceClickEventArgs(bool handled, Preference preference)
            {
                Handled = handled;
                Preference = preference;
            }

            public bool Handled { get; set; }
            public Preference Preference { get; }
        }

        public class PreferenceChangeEventArgs : EventArgs
        {
            public PreferenceChangeEventArgs(bool handled, Preference preference, Java.Lang.Object newValue)
            {
                Handled = handled;
                Preference = preference;
                NewValue = newValue;
            }

            public bool Handled { get; set; }
            public Preference Preference { get; }
            public Java.Lang.Object NewValue { get; }
        }

        public event EventHandler<PreferenceClickEventArgs> PreferenceClick;
        public event EventHandler<PreferenceChangeEventArgs> PreferenceChange;

        /// <summary>Asks the change listeners whether a new value may be stored (Android's callChangeListener).</summary>
        public bool CallChangeListener(Java.Lang.Object newValue)
        {
            var ok = true;
            if (ChangeListener != null) ok = ChangeListener.OnPreferenceChange(this, newValue);
            var handler = PreferenceChange;
            if (handler != null)
            {
                var args = new PreferenceChangeEventArgs(true, this, newValue);
                handler(this, args);
                ok &= args.Handled;
            }
            return ok;
        }

        /// <summary>A tap on the preference (the device's "tap KEY"): OnClick, then the click listeners.</summary>
        public void PerformClick()
        {
            if (!Enabled || !Selectable) return;
            OnClick();
            // Unlike the support library, a tap here never reaches the preference manager's
            // tree-click handling and never starts Intent, even when one is set; only OnClick and
            // the listeners run.
            if (ClickListener != null && ClickListener.OnPreferenceClick(this)) return;
            PreferenceClick?.Invoke(this, new PreferenceClickEventArgs(true, this));
        }

        protected virtual void OnClick() { }

        protected ISharedPreferences SharedPreferences => Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Context);

        internal bool ShouldPersist => Persistent && !string.IsNullOrEmpty(Key);

        /// <summary>What the device prints for this preference besides title and summary.</summary>
        internal virtual string Describe() => null;

        internal virtual void OnAttached() { }
    }

    public abstract class PreferenceGroup : Preference
    {
        private readonly List<Preference> _children = new List<Preference>();

        protected PreferenceGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected PreferenceGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int PreferenceCount => _children.Count;

        public Preference GetPreference(int index) => _children[index];

        internal IReadOnlyList<Preference> Children => _children;

        public bool AddPreference(Preference preference)
        {
            if (_children.Contains(preference)) return true;
            preference.Parent?.RemovePreference(preference);
            _children.Add(preference);
            preference.Parent = this;
            preference.OnAttached();
            return true;
        }

        public bool RemovePreference(Preference preference)
        {
            if (!_children.Remove(preference)) return false;
            preference.Parent = null;
            return true;
        }

        public void RemoveAll()
        {
            foreach (var p in _children) p.Parent = null;
            _children.Clear();
        }

        public Preference FindPreference(string key)
        {
            if (key == null) throw new Java.Lang.IllegalArgumentException("Key cannot be null");
            if (Key == key) return this;
            foreach (var c in _children)
            {
                if (c.Key == key) return c;
                if (c is PreferenceGroup g)
                {
                    var found = g.FindPreference(key);
                    if (found != null) return found;
                }
            }
            return null;
        }
    }

    public class PreferenceCategory : PreferenceGroup
    {
        public PreferenceCategory(Context context) : base(context, null) { }

        public PreferenceCategory(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected PreferenceCategory(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public sealed class PreferenceScreen : PreferenceGroup
    {
        internal PreferenceScreen(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public PreferenceScreen(Context context, IAttributeSet attrs, int unused) : base(context, attrs) { }
    }

    public abstract class TwoStatePreference : Preference
    {
        private bool _checked;

        protected TwoStatePreference(Context context) : base(context) { }

        protected TwoStatePreference(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _checked = DefaultValue == "true";
        }

        protected TwoStatePreference(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public string SummaryOn { get; set; }
        public string SummaryOff { get; set; }

        public bool Checked
        {
            get => _checked;
            set
            {
                _checked = value;
                if (ShouldPersist) SharedPreferences.Edit().PutBoolean(Key, value).Apply();
            }
        }

        internal override void OnAttached()
        {
            if (ShouldPersist && SharedPreferences.Contains(Key))
                _checked = SharedPreferences.GetBoolean(Key, _checked);
        }

        /// <summary>A tap toggles the state when the change listeners agree.</summary>
        protected override void OnClick()
        {
            var newValue = !Checked;
            // The new state goes to the change listeners as a Java string "true" or "false",
            // whereas the support library passes a boxed Boolean, so a listener that casts
            // newValue to Java.Lang.Boolean fails here.
            if (CallChangeListener(new Java.Lang.String(newValue ? "true" : "false")))
                Checked = newValue;
        }

        internal override string Describe() => Checked ? "[x]" : "[ ]";
    }

    public class CheckBoxPreference : TwoStatePreference
    {
        public CheckBoxPreference(Context context) : base(context) { }

        public CheckBoxPreference(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected CheckBoxPreference(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class SwitchPreferenceCompat : TwoStatePreference
    {
        public SwitchPreferenceCompat(Context context) : base(context) { }

        public SwitchPreferenceCompat(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public abstract class DialogPreference : Preference
    {
        protected DialogPreference(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            DialogTitle = AppResources.ResolveString((attrs as XmlAttributeSet)?.Get("dialogTitle"));
        }

        protected DialogPreference(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public string DialogTitle { get; set; }
        public string PositiveButtonText { get; set; }
        public string NegativeButtonText { get; set; }
    }

    public class ListPreference : DialogPreference
    {
        private string[] _entries = new string[0];
        private string[] _values = new string[0];
        private string _value;

        public ListPreference(Context context) : this(context, null) { }

        public ListPreference(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var a = attrs as XmlAttributeSet;
            _entries = Inflater.StringArray(a?.Get("entries")) ?? _entries;
            _values = Inflater.StringArray(a?.Get("entryValues")) ?? _values;
            _value = DefaultValue;
        }

        protected ListPreference(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public void SetEntries(string[] entries) => _entries = entries ?? new string[0];
        public void SetEntryValues(string[] entryValues) => _values = entryValues ?? new string[0];
        public string[] GetEntries() => _entries;
        public string[] GetEntryValues() => _values;

        public string Value
        {
            get => _value;
            set
            {
                _value = value;
                if (ShouldPersist) SharedPreferences.Edit().PutString(Key, value).Apply();
            }
        }

        public string Entry
        {
            get
            {
                var i = FindIndexOfValue(_value);
                return i >= 0 && i < _entries.Length ? _entries[i] : null;
            }
        }

        public int FindIndexOfValue(string value)
        {
            if (value == null) return -1;
            for (var i = _values.Length - 1; i >= 0; i--)
                if (_values[i] == value) return i;
            return -1;
        }

        public void SetValueIndex(int index) => Value = _values[index];

        internal override void OnAttached()
        {
            if (ShouldPersist && SharedPreferences.Contains(Key))
                _value = SharedPreferences.GetString(Key, _value);
        }

        /// <summary>The dialog's choice (the device's "tap KEY N"): the change listeners, then the value.</summary>
        public bool Choose(int index)
        {
            if (index < 0 || index >= _values.Length) return false;
            var newValue = _values[index];
            if (!CallChangeListener(new Java.Lang.String(newValue))) return false;
            Value = newValue;
            return true;
        }

        internal override string Describe()
        {
            var items = _entries.Select((e, i) => (i == FindIndexOfValue(_value) ? "*" : string.Empty) + i + ":" + e);
            return "{" + string.Join(" | ", items) + "}";
        }
    }

    public class EditTextPreference : DialogPreference
    {
        public EditTextPreference(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>
        /// A plain property here: setting Text neither persists it to shared preferences nor reads
        /// it back on attach, unlike the support library's EditTextPreference, which persists its
        /// text under Key.
        /// </summary>
        public string Text { get; set; }

        internal override string Describe() => "\"" + Text + "\"";
    }

    public class PreferenceManager : Java.Lang.Object
    {
        internal PreferenceManager(Context context) { Context = context; }

        public Context Context { get; }

        public ISharedPreferences SharedPreferences => GetDefaultSharedPreferences(Context);

        public static ISharedPreferences GetDefaultSharedPreferences(Context context) => Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(context);
    }

    public abstract class PreferenceFragmentCompat : Android.Support.V4.App.Fragment
    {
        private PreferenceScreen _screen;
        private PreferenceManager _manager;

        protected PreferenceFragmentCompat() { }

        protected PreferenceFragmentCompat(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract void OnCreatePreferences(Bundle savedInstanceState, string rootKey);

        public PreferenceManager PreferenceManager => _manager ??= new PreferenceManager(Activity);

        public PreferenceScreen PreferenceScreen
        {
            get => _screen;
            set
            {
                _screen = value;
                (View as PreferenceListView)?.Refresh();
            }
        }

        /// <summary>
        /// Always null in this stub, whereas the support library returns the RecyclerView that
        /// lists the preferences.
        /// </summary>
        public RecyclerListPlaceholder ListView => null;

        public void AddPreferencesFromResource(int preferencesResId)
        {
            _screen = Inflater.InflatePreferences(Activity, preferencesResId, _screen);
        }

        public void SetPreferencesFromResource(int preferencesResId, string key)
        {
            var screen = Inflater.InflatePreferences(Activity, preferencesResId, null);
            if (key != null)
            {
                var sub = screen.FindPreference(key) as PreferenceScreen;
                if (sub == null) throw new Java.Lang.IllegalArgumentException("Preference object with key " + key + " is not a PreferenceScreen");
                screen = sub;
            }
            _screen = screen;
        }

        public Preference FindPreference(string key) => _screen?.FindPreference(key);

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            OnCreatePreferences(savedInstanceState, Arguments?.GetString("android.support.v7.preference.PreferenceFragmentCompat.PREFERENCE_ROOT"));
        }

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            => new PreferenceListView(Activity, this);

        /// <summary>
        /// Empty in this stub, whereas the support library shows a dialog here for list and
        /// edit-text preferences; a list choice is made instead through ListPreference.Choose.
        /// </summary>
        public virtual void OnDisplayPreferenceDialog(Preference preference) { }

        /// <summary>Xamarin exposes the list as a RecyclerView; nothing here needs it.</summary>
        public sealed class RecyclerListPlaceholder { }
    }

    /// <summary>The list a PreferenceFragmentCompat shows: the device prints its fragment's preferences.</summary>
    public sealed class PreferenceListView : FrameLayout
    {
        internal PreferenceListView(Context context, PreferenceFragmentCompat fragment) : base(context)
        {
            Fragment = fragment;
        }

        internal PreferenceFragmentCompat Fragment { get; }

        internal PreferenceScreen Screen => Fragment.PreferenceScreen;

        internal void Refresh() => RequestLayout();

        internal override void MeasureContent(int maxWidth, out int width, out int height)
        {
            width = maxWidth;
            height = (int)(72 * Device.Density) * Math.Max(1, Screen?.PreferenceCount ?? 0);
        }
    }
}
