// Stand-in for the NuGet package "Acr.UserDialogs" (native alert, confirm, toast and loading dialogs).
// The package is not served here. Dialogs are not drawn: each one becomes a pending dialog that a host
// (the device stand-in) reads and answers; until someone answers, an awaited dialog stays open.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        IDisposable Alert(string message, string title = null, string okText = null);
        Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null);
        Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null);
        IDisposable Toast(string title, TimeSpan? dismissTimer = null);
        void ShowLoading(string title = null);
        void HideLoading();
    }

    /// <summary>
    /// A dialog on screen: its title, message and buttons. Answer(button) closes it with that button.
    /// </summary>
    public class PendingDialog : IDisposable
    {
        private readonly TaskCompletionSource<string> _answer = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
        private readonly UserDialogsImplementation _owner;

        internal PendingDialog(UserDialogsImplementation owner, string title, string message, params string[] buttons)
        {
            _owner = owner;
            Title = title;
            Message = message;
            Buttons = buttons.Where(b => b != null).ToList();
        }

        public string Title { get; }
        public string Message { get; }
        public IReadOnlyList<string> Buttons { get; }

        /// <summary>The pressed button, or null when the dialog was dismissed.</summary>
        public Task<string> Result => _answer.Task;

        public bool Answer(string button)
        {
            var match = Buttons.FirstOrDefault(b => string.Equals(b, button, StringComparison.OrdinalIgnoreCase));
            if (match == null)
                return false;
            Close(match);
            return true;
        }

        public void Dispose()
        {
            Close(null);
        }

        private void Close(string button)
        {
            _owner.Remove(this);
            _answer.TrySetResult(button);
        }
    }

    public class UserDialogsImplementation : IUserDialogs
    {
        private readonly object _locker = new object();
        private readonly List<PendingDialog> _dialogs = new List<PendingDialog>();
        private readonly List<string> _toasts = new List<string>();

        /// <summary>Raised when a dialog, toast or loading indicator changes.</summary>
        public event EventHandler Changed;

        /// <summary>The dialog on top, or null.</summary>
        public PendingDialog Current
        {
            get { lock (_locker) return _dialogs.LastOrDefault(); }
        }

        public IReadOnlyList<PendingDialog> Dialogs
        {
            get { lock (_locker) return _dialogs.ToList(); }
        }

        /// <summary>Toasts shown since the host last took them.</summary>
        public IReadOnlyList<string> TakeToasts()
        {
            lock (_locker)
            {
                var toasts = _toasts.ToList();
                _toasts.Clear();
                return toasts;
            }
        }

        public bool IsLoading { get; private set; }
        public string LoadingTitle { get; private set; }

        public IDisposable Alert(string message, string title = null, string okText = null)
        {
            return Show(title, message, okText ?? "OK");
        }

        public Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null)
        {
            var dialog = Show(title, message, okText ?? "OK");
            cancelToken?.Register(dialog.Dispose);
            return dialog.Result;
        }

        public async Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null)
        {
            var ok = okText ?? "OK";
            var dialog = Show(title, message, ok, cancelText ?? "Cancel");
            cancelToken?.Register(dialog.Dispose);
            return await dialog.Result.ConfigureAwait(false) == ok;
        }

        public IDisposable Toast(string title, TimeSpan? dismissTimer = null)
        {
            lock (_locker)
                _toasts.Add(title);
            OnChanged();
            return new NoDispose();
        }

        public void ShowLoading(string title = null)
        {
            IsLoading = true;
            LoadingTitle = title;
            OnChanged();
        }

        public void HideLoading()
        {
            IsLoading = false;
            LoadingTitle = null;
            OnChanged();
        }

        internal void Remove(PendingDialog dialog)
        {
            bool removed;
            lock (_locker)
                removed = _dialogs.Remove(dialog);
            if (removed)
                OnChanged();
        }

        private PendingDialog Show(string title, string message, params string[] buttons)
        {
            var dialog = new PendingDialog(this, title, message, buttons);
            lock (_locker)
                _dialogs.Add(dialog);
            OnChanged();
            return dialog;
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        private class NoDispose : IDisposable
        {
            public void Dispose()
            {
            }
        }
    }

    public static class UserDialogs
    {
        private static IUserDialogs _instance;

        /// <summary>
        /// The package takes the Android application here; the stand-in needs nothing from it.
        /// </summary>
        public static void Init(object application)
        {
            if (_instance == null)
                _instance = new UserDialogsImplementation();
        }

        public static IUserDialogs Instance
        {
            get => _instance ?? (_instance = new UserDialogsImplementation());
            set => _instance = value;
        }
    }
}
