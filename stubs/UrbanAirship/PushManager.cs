// Stand-in for the UrbanAirship Xamarin binding: the push manager (device tags, user opt-in,
// registration, notification listener). Tags and the opt-in persist in a file in the device's data
// folder; a delivered push is shown as a notification when the user opted in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UrbanAirship.Push.Notifications;

namespace UrbanAirship.Push
{
    public class PushManager : Java.Lang.Object
    {
        private readonly object _gate = new object();
        private readonly HashSet<string> _tags = new HashSet<string>(StringComparer.Ordinal);
        private readonly string _storeFile;
        private bool _userNotificationsEnabled;
        private INotificationListener _listener;

        internal PushManager()
        {
            _storeFile = Path.Combine(AndroidStandIn.Device.Folder("airship"), "push.txt");
            Load();
        }

        public NotificationChannelRegistry NotificationChannelRegistry { get; } = new NotificationChannelRegistry();

        public bool UserNotificationsEnabled
        {
            get { lock (_gate) return _userNotificationsEnabled; }
            set
            {
                lock (_gate)
                {
                    _userNotificationsEnabled = value;
                    Save();
                }
            }
        }

        /// <summary>Tags as last applied.</summary>
        public IReadOnlyCollection<string> Tags
        {
            get { lock (_gate) return _tags.OrderBy(t => t, StringComparer.Ordinal).ToList(); }
        }

        /// <summary>Times the registration (channel with its tags) was sent.</summary>
        public int RegistrationUpdates { get; private set; }

        public TagEditor EditTags() => new TagEditor(this);

        /// <summary>
        /// This stub only adds one to RegistrationUpdates, whereas the Airship SDK schedules an
        /// update of the channel's registration with its push service.
        /// </summary>
        public void UpdateRegistration()
        {
            lock (_gate)
            {
                RegistrationUpdates++;
            }
        }

        public void SetNotificationListener(INotificationListener listener)
        {
            lock (_gate) _listener = listener;
        }

        internal void ApplyTagChanges(IEnumerable<string> add, IEnumerable<string> remove)
        {
            lock (_gate)
            {
                foreach (var tag in remove) _tags.Remove(tag);
                foreach (var tag in add) _tags.Add(tag);
                Save();
            }
        }

        /// <summary>A push arrived from the push service: post it, then tell the listener.</summary>
        internal void Deliver(string alert)
        {
            INotificationListener listener;
            bool enabled;
            lock (_gate)
            {
                listener = _listener;
                enabled = _userNotificationsEnabled;
            }

            var message = new PushMessage(alert);
            if (!enabled)
            {
                AndroidStandIn.Device.Report("Push received, not shown (notifications off): " + alert);
                return;
            }

            var info = new NotificationInfo(message, NextNotificationId());
            AndroidStandIn.Device.Report("Notification: " + alert);
            listener?.OnNotificationPosted(info);
        }

        private static int _notificationId;

        private static int NextNotificationId() => System.Threading.Interlocked.Increment(ref _notificationId);

        private void Load()
        {
            if (!File.Exists(_storeFile))
                return;
            foreach (var line in File.ReadAllLines(_storeFile))
            {
                if (line.StartsWith("enabled=", StringComparison.Ordinal))
                    _userNotificationsEnabled = line.Substring(8) == "true";
                else if (line.StartsWith("tag=", StringComparison.Ordinal))
                    _tags.Add(line.Substring(4));
            }
        }

        private void Save()
        {
            var lines = new List<string> { "enabled=" + (_userNotificationsEnabled ? "true" : "false") };
            lines.AddRange(_tags.OrderBy(t => t, StringComparer.Ordinal).Select(t => "tag=" + t));
            File.WriteAllLines(_storeFile, lines);
        }
    }

    public class TagEditor : Java.Lang.Object
    {
        private readonly PushManager _pushManager;
        private readonly List<string> _add = new List<string>();
        private readonly List<string> _remove = new List<string>();

        internal TagEditor(PushManager pushManager)
        {
            _pushManager = pushManager;
        }

        public TagEditor AddTag(string tag)
        {
            if (!string.IsNullOrEmpty(tag))
            {
                _remove.Remove(tag);
                _add.Add(tag);
            }
            return this;
        }

        public TagEditor RemoveTag(string tag)
        {
            if (!string.IsNullOrEmpty(tag))
            {
                _add.Remove(tag);
                _remove.Add(tag);
            }
            return this;
        }

        public void Apply()
        {
            _pushManager.ApplyTagChanges(_add, _remove);
        }
    }

    /// <summary>Listener for notifications the SDK posts and the user opens or dismisses.</summary>
    public interface INotificationListener : Android.Runtime.IJavaObject
    {
        void OnNotificationPosted(NotificationInfo notificationInfo);

        bool OnNotificationOpened(NotificationInfo notificationInfo);

        void OnNotificationDismissed(NotificationInfo notificationInfo);
    }

    public class PushMessage : Java.Lang.Object
    {
        public PushMessage(string alert)
        {
            Alert = alert;
        }

        public string Alert { get; }

        public IDictionary<string, string> Extras { get; } = new Dictionary<string, string>();
    }

    public class NotificationInfo : Java.Lang.Object
    {
        public NotificationInfo(PushMessage message, int notificationId)
        {
            Message = message;
            NotificationId = notificationId;
        }

        public PushMessage Message { get; }

        public int NotificationId { get; }
    }
}

namespace UrbanAirship.Push.Notifications
{
    public class NotificationChannelCompat : Java.Lang.Object
    {
        public NotificationChannelCompat(string id, string name, int importance)
        {
            Id = id;
            Name = name;
            Importance = importance;
        }

        public string Id { get; }

        public string Name { get; }

        public int Importance { get; }
    }

    public class NotificationChannelRegistry : Java.Lang.Object
    {
        private readonly Dictionary<string, NotificationChannelCompat> _channels = new Dictionary<string, NotificationChannelCompat>();

        /// <summary>Creating a channel whose id exists keeps the existing one, as on Android.</summary>
        public void CreateNotificationChannel(NotificationChannelCompat channel)
        {
            lock (_channels)
            {
                if (!_channels.ContainsKey(channel.Id))
                    _channels[channel.Id] = channel;
            }
        }

        public NotificationChannelCompat GetNotificationChannel(string id)
        {
            lock (_channels)
            {
                return _channels.TryGetValue(id, out var channel) ? channel : null;
            }
        }
    }
}
