// Stand-in for Android's SharedPreferences: each named file lives as shared_prefs/NAME.xml in the
// device's data folder, in Android's own <map> format, and is written on Apply/Commit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Runtime;

namespace Android.Content
{
    public interface ISharedPreferences : IJavaObject
    {
        IDictionary<string, object> All { get; }
        bool Contains(string key);
        ISharedPreferencesEditor Edit();
        bool GetBoolean(string key, bool defValue);
        float GetFloat(string key, float defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        string GetString(string key, string defValue);
        ICollection<string> GetStringSet(string key, ICollection<string> defValues);
    }

    public interface ISharedPreferencesEditor : IJavaObject
    {
        void Apply();
        ISharedPreferencesEditor Clear();
        bool Commit();
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutStringSet(string key, ICollection<string> values);
        ISharedPreferencesEditor Remove(string key);
    }

    internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        private static readonly Dictionary<string, SharedPreferences> Files = new Dictionary<string, SharedPreferences>(StringComparer.Ordinal);
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>(StringComparer.Ordinal);
        private readonly string _path;

        private SharedPreferences(string path)
        {
            _path = path;
            Load();
        }

        public static ISharedPreferences Get(string name)
        {
            lock (Files)
            {
                var path = Path.Combine(AndroidStandIn.Device.Folder("shared_prefs"), name + ".xml");
                if (!Files.TryGetValue(path, out var prefs))
                {
                    prefs = new SharedPreferences(path);
                    Files[path] = prefs;
                }
                return prefs;
            }
        }

        /// <summary>Forgets loaded files (the device's data folder changed).</summary>
        public static void Reset()
        {
            lock (Files) Files.Clear();
        }

        private void Load()
        {
            if (!File.Exists(_path))
                return;
            try
            {
                foreach (var e in XDocument.Load(_path).Root.Elements())
                {
                    var key = (string)e.Attribute("name");
                    if (key == null) continue;
                    var value = (string)e.Attribute("value");
                    switch (e.Name.LocalName)
                    {
                        case "string": _values[key] = e.Value; break;
                        case "boolean": _values[key] = value == "true"; break;
                        case "int": _values[key] = int.Parse(value, CultureInfo.InvariantCulture); break;
                        case "long": _values[key] = long.Parse(value, CultureInfo.InvariantCulture); break;
                        case "float": _values[key] = float.Parse(value, CultureInfo.InvariantCulture); break;
                        case "set": _values[key] = e.Elements("string").Select(s => s.Value).ToList(); break;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine($"[prefs] cannot read {_path}: {ex.Message}");
            }
        }

        private void Save()
        {
            XElement root;
            lock (_values)
            {
                root = new XElement("map", _values.OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => ToElement(p.Key, p.Value)));
            }
            var tmp = _path + ".tmp";
            new XDocument(new XDeclaration("1.0", "utf-8", "yes"), root).Save(tmp);
            File.Move(tmp, _path, true);
        }

        private static XElement ToElement(string key, object value)
        {
            switch (value)
            {
                case string s: return new XElement("string", new XAttribute("name", key), s);
                case bool b: return new XElement("boolean", new XAttribute("name", key), new XAttribute("value", b ? "true" : "false"));
                case int i: return new XElement("int", new XAttribute("name", key), new XAttribute("value", i.ToString(CultureInfo.InvariantCulture)));
                case long l: return new XElement("long", new XAttribute("name", key), new XAttribute("value", l.ToString(CultureInfo.InvariantCulture)));
                case float f: return new XElement("float", new XAttribute("name", key), new XAttribute("value", f.ToString("R", CultureInfo.InvariantCulture)));
                case IEnumerable<string> set: return new XElement("set", new XAttribute("name", key), set.Select(s => new XElement("string", s)));
                default: return new XElement("string", new XAttribute("name", key), Convert.ToString(value, CultureInfo.InvariantCulture));
            }
        }

        public IDictionary<string, object> All
        {
            get { lock (_values) return new Dictionary<string, object>(_values); }
        }

        public bool Contains(string key)
        {
            lock (_values) return _values.ContainsKey(key);
        }

        private T Read<T>(string key, T defValue)
        {
            lock (_values)
            {
                if (!_values.TryGetValue(key, out var v))
                    return defValue;
                if (v is T t)
                    return t;
                throw new Java.Lang.ClassCastException($"{key} holds a {v.GetType().Name}, not a {typeof(T).Name}");
            }
        }

        public bool GetBoolean(string key, bool defValue) => Read(key, defValue);
        public float GetFloat(string key, float defValue) => Read(key, defValue);
        public int GetInt(string key, int defValue) => Read(key, defValue);
        public long GetLong(string key, long defValue) => Read(key, defValue);
        public string GetString(string key, string defValue) => Read(key, defValue);

        /// <summary>
        /// Returns a copy of a list, so order and duplicates survive, whereas Android returns its
        /// own stored set.
        /// </summary>
        public ICollection<string> GetStringSet(string key, ICollection<string> defValues)
        {
            lock (_values)
                return _values.TryGetValue(key, out var v) && v is List<string> l ? new List<string>(l) : defValues;
        }

        public ISharedPreferencesEditor Edit() => new Editor(this);

        private sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            private readonly SharedPreferences _owner;
            private readonly Dictionary<string, object> _changes = new Dictionary<string, object>(StringComparer.Ordinal);
            private static readonly object Removed = new object();
            private bool _clear;

            public Editor(SharedPreferences owner) { _owner = owner; }

            private ISharedPreferencesEditor Put(string key, object value)
            {
                _changes[key] = value ?? Removed;
                return this;
            }

            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public ISharedPreferencesEditor PutFloat(string key, float value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, value);
            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
            public ISharedPreferencesEditor PutStringSet(string key, ICollection<string> values) => Put(key, values == null ? null : new List<string>(values));
            public ISharedPreferencesEditor Remove(string key) => Put(key, null);

            public ISharedPreferencesEditor Clear()
            {
                _clear = true;
                return this;
            }

            public bool Commit()
            {
                lock (_owner._values)
                {
                    if (_clear) _owner._values.Clear();
                    foreach (var change in _changes)
                    {
                        if (change.Value == Removed) _owner._values.Remove(change.Key);
                        else _owner._values[change.Key] = change.Value;
                    }
                    _changes.Clear();
                    _clear = false;
                }
                try
                {
                    lock (_owner) _owner.Save();
                    return true;
                }
                catch (IOException ex)
                {
                    Console.Error.WriteLine($"[prefs] cannot write {_owner._path}: {ex.Message}");
                    return false;
                }
            }

            /// <summary>
            /// Writes to disk synchronously, exactly as Commit does, whereas Android updates memory
            /// at once and writes the file in the background.
            /// </summary>
            public void Apply() => Commit();
        }
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static Android.Content.ISharedPreferences GetDefaultSharedPreferences(Android.Content.Context context)
            => Android.Content.SharedPreferences.Get(AndroidStandIn.Device.PackageName + "_preferences");
    }
}
