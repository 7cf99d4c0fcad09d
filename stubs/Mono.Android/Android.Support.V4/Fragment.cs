// Stand-in for the Android support library's fragments (Android.Support.V4.App as Xamarin binds
// them): FragmentActivity, Fragment, FragmentManager and FragmentTransaction. Committed transactions
// run on the main thread (or when the activity starts); an added fragment is brought to its host's
// state in Android's order (OnAttach, OnCreate, OnCreateView into the container, OnViewCreated,
// OnActivityCreated, OnStart, OnResume) and follows it afterwards.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidStandIn;
using Java.Interop;

namespace Android.Support.V4.App
{
    public class FragmentActivity : Android.App.Activity
    {
        private FragmentManager _fragments;

        public FragmentActivity() { }

        protected FragmentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public FragmentManager SupportFragmentManager => _fragments ??= new FragmentManager(this, null);

        internal override void PerformCreate(Bundle state)
        {
            SupportFragmentManager.MoveHostTo(FragmentState.Created);
            base.PerformCreate(state);
        }

        internal override void PerformStart()
        {
            base.PerformStart();
            SupportFragmentManager.ExecutePendingTransactions();
            SupportFragmentManager.MoveHostTo(FragmentState.Started);
        }

        internal override void PerformResume()
        {
            base.PerformResume();
            SupportFragmentManager.MoveHostTo(FragmentState.Resumed);
        }

        internal override void PerformPause()
        {
            SupportFragmentManager.MoveHostTo(FragmentState.Started);
            base.PerformPause();
        }

        internal override void PerformStop()
        {
            SupportFragmentManager.MoveHostTo(FragmentState.ActivityCreated);
            base.PerformStop();
        }

        internal override void PerformDestroy()
        {
            SupportFragmentManager.MoveHostTo(FragmentState.Initializing);
            base.PerformDestroy();
        }

        /// <summary>Back pops the fragment back stack first, as FragmentActivity does.</summary>
        public override void OnBackPressed()
        {
            if (!SupportFragmentManager.PopBackStackImmediate())
                base.OnBackPressed();
        }

        /// <summary>
        /// The empty body drops permission results; the support library's FragmentActivity passes
        /// them on to the fragment that asked for them.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
    }

    internal enum FragmentState
    {
        Initializing = 0,
        Created = 1,
        ActivityCreated = 2,
        Started = 3,
        Resumed = 4,
    }

    public class Fragment : Java.Lang.Object
    {
        private FragmentManager _children;

        public Fragment() { }

        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal FragmentState State { get; set; } = FragmentState.Initializing;
        internal int ContainerId { get; set; }
        internal FragmentManager Manager { get; set; }
        internal bool Removing { get; set; }

        public FragmentActivity Activity => Manager?.HostActivity;
        public Context Context => Activity;
        /// <summary>
        /// Always the app-wide resources, even when the fragment is not attached; the support
        /// library takes them from the host context and throws when there is none.
        /// </summary>
        public Android.Content.Res.Resources Resources => Android.Content.Res.Resources.App;
        public Android.Views.View View { get; private set; }
        public Bundle Arguments { get; set; }
        public string Tag { get; internal set; }
        public int Id => ContainerId;
        public bool IsAdded => Manager != null && !Removing;
        /// <summary>
        /// Always false, as this stub has no detach operation; the support library reports true
        /// after a detach transaction.
        /// </summary>
        public bool IsDetached => false;
        public bool IsRemoving => Removing;
        public bool IsResumed => State == FragmentState.Resumed;
        public bool IsVisible => IsAdded && View != null && View.Visibility == ViewStates.Visible && View.IsAttachedToWindow;
        public bool IsHidden { get; private set; }
        public bool RetainInstance { get; set; }
        public bool UserVisibleHint { get; set; } = true;
        public bool HasOptionsMenu { get; private set; }
        public Fragment ParentFragment => Manager?.ParentFragment;
        public FragmentManager FragmentManager => Manager;
        public FragmentManager ChildFragmentManager => _children ??= new FragmentManager(null, this);

        /// <summary>
        /// Only records the flag; the support library also asks the host to rebuild its options
        /// menu when the fragment is added and not hidden.
        /// </summary>
        public void SetHasOptionsMenu(bool hasMenu) => HasOptionsMenu = hasMenu;

        public string GetString(int resId) => Resources.GetString(resId);

        public void StartActivity(Intent intent) => Activity.StartActivity(intent);

        public void StartActivityForResult(Intent intent, int requestCode) => Activity.StartActivityForResult(intent, requestCode);

        public FragmentActivity RequireActivity() => Activity ?? throw new Java.Lang.IllegalStateException($"Fragment {this} not attached to an activity.");

        public Context RequireContext() => RequireActivity();

        public virtual void OnAttach(Context context) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        /// <summary>
        /// Java's onCreateView: a bound fragment whose Java class is replaced (not a managed
        /// subclass) gets its view from that class's onCreateView; any other fragment has none.
        /// </summary>
        public virtual Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) =>
            JavaHandles.JavaSide(this) is JavaInstance java && JavaClasses.HasMember(java.ClassName, "onCreateView." + OnCreateViewSignature)
                ? (Android.Views.View)JavaClasses.CallMethod(java, "onCreateView", OnCreateViewSignature, inflater, container, savedInstanceState)
                : null;

        private const string OnCreateViewSignature = "(Landroid/view/LayoutInflater;Landroid/view/ViewGroup;Landroid/os/Bundle;)Landroid/view/View;";
        public virtual void OnViewCreated(Android.Views.View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }
        public virtual void OnSaveInstanceState(Bundle outState) { }
        public virtual void OnHiddenChanged(bool hidden) { }
        public virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }

        internal void SetHidden(bool hidden)
        {
            if (IsHidden == hidden) return;
            IsHidden = hidden;
            if (View != null) View.Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
            OnHiddenChanged(hidden);
        }

        /// <summary>Moves this fragment up or down to the target state, one step at a time.</summary>
        internal void MoveTo(FragmentState target)
        {
            while (State < target)
            {
                switch (State)
                {
                    case FragmentState.Initializing:
                        // Saved state is not kept here: OnCreate and the later creation callbacks
                        // get a null bundle, whereas Android passes the saved one when a fragment
                        // is recreated.
                        OnAttach(Activity);
                        OnCreate(null);
                        State = FragmentState.Created;
                        break;
                    case FragmentState.Created:
                        CreateView();
                        OnActivityCreated(null);
                        State = FragmentState.ActivityCreated;
                        break;
                    case FragmentState.ActivityCreated:
                        OnStart();
                        State = FragmentState.Started;
                        _children?.MoveHostTo(FragmentState.Started);
                        break;
                    case FragmentState.Started:
                        OnResume();
                        State = FragmentState.Resumed;
                        _children?.MoveHostTo(FragmentState.Resumed);
                        break;
                }
            }
            while (State > target)
            {
                switch (State)
                {
                    case FragmentState.Resumed:
                        _children?.MoveHostTo(FragmentState.Started);
                        OnPause();
                        State = FragmentState.Started;
                        break;
                    case FragmentState.Started:
                        _children?.MoveHostTo(FragmentState.ActivityCreated);
                        OnStop();
                        State = FragmentState.ActivityCreated;
                        break;
                    case FragmentState.ActivityCreated:
                        _children?.MoveHostTo(FragmentState.Created);
                        DestroyView();
                        State = FragmentState.Created;
                        break;
                    case FragmentState.Created:
                        _children?.MoveHostTo(FragmentState.Initializing);
                        OnDestroy();
                        OnDetach();
                        State = FragmentState.Initializing;
                        break;
                }
            }
        }

        private void CreateView()
        {
            ViewGroup container = null;
            if (ContainerId != 0)
            {
                container = Manager.FindContainer(ContainerId);
                if (container == null)
                    throw new Java.Lang.IllegalArgumentException($"No view found for id 0x{ContainerId:x} ({AppResources.NameOf("Id", ContainerId)}) for fragment {GetType().Name}");
            }
            var view = OnCreateView(LayoutInflater.From(Activity), container, null);
            if (view == null) return;
            View = view;
            if (container != null)
            {
                if (view.Parent == null)
                    container.AddView(view);
            }
            if (IsHidden) view.Visibility = ViewStates.Gone;
            OnViewCreated(view, null);
            _children?.MoveHostTo(FragmentState.ActivityCreated);
        }

        private void DestroyView()
        {
            OnDestroyView();
            if (View?.Parent is ViewGroup parent)
                parent.RemoveView(View);
            View = null;
        }

        internal FragmentState HostState => Manager?.HostState ?? FragmentState.Initializing;
    }

    public class FragmentManager : Java.Lang.Object
    {
        private readonly FragmentActivity _activity;
        private readonly Fragment _parent;
        private readonly List<Fragment> _added = new List<Fragment>();
        private readonly List<FragmentTransaction> _pending = new List<FragmentTransaction>();
        private readonly List<FragmentTransaction> _backStack = new List<FragmentTransaction>();
        private FragmentState _hostState = FragmentState.Initializing;

        internal FragmentManager(FragmentActivity activity, Fragment parent)
        {
            _activity = activity;
            _parent = parent;
        }

        internal FragmentActivity HostActivity => _activity ?? _parent?.Activity;
        internal Fragment ParentFragment => _parent;
        internal FragmentState HostState => _parent != null ? (FragmentState)Math.Min((int)_hostState, (int)_parent.State) : _hostState;

        public IList<Fragment> Fragments => _added.ToList();

        public int BackStackEntryCount => _backStack.Count;

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        public Fragment FindFragmentById(int id)
        {
            // Runs pending transactions before searching; the support library's lookup searches
            // the current fragments without running them first.
            ExecutePendingTransactions();
            return _added.LastOrDefault(f => f.ContainerId == id) ?? _added.LastOrDefault(f => f.View != null && f.View.Id == id);
        }

        public Fragment FindFragmentByTag(string tag)
        {
            ExecutePendingTransactions();
            return _added.LastOrDefault(f => f.Tag == tag);
        }

        internal ViewGroup FindContainer(int id)
        {
            if (_parent != null) return _parent.View?.FindViewById(id) as ViewGroup;
            return _activity?.FindViewById(id) as ViewGroup;
        }

        internal void Enqueue(FragmentTransaction t)
        {
            _pending.Add(t);
            UiThread.Post(() => ExecutePendingTransactions());
        }

        public bool ExecutePendingTransactions()
        {
            var any = false;
            while (_pending.Count > 0)
            {
                var t = _pending[0];
                _pending.RemoveAt(0);
                Run(t, false);
                any = true;
            }
            return any;
        }

        internal void Run(FragmentTransaction t, bool reverse)
        {
            var ops = reverse ? t.Ops.AsEnumerable().Reverse() : t.Ops;
            foreach (var op in ops)
            {
                var kind = op.Kind;
                if (reverse)
                {
                    kind = kind == OpKind.Add ? OpKind.Remove : kind == OpKind.Remove ? OpKind.Add : kind == OpKind.Hide ? OpKind.Show : kind == OpKind.Show ? OpKind.Hide : kind;
                }
                switch (kind)
                {
                    case OpKind.Add:
                        AddFragment(op.Fragment, op.ContainerId, op.Tag);
                        break;
                    case OpKind.Replace:
                        foreach (var old in _added.Where(f => f.ContainerId == op.ContainerId).ToList())
                        {
                            if (reverse) continue;
                            t.Replaced.Add(old);
                            RemoveFragment(old);
                        }
                        if (reverse)
                        {
                            RemoveFragment(op.Fragment);
                            foreach (var back in t.Replaced) AddFragment(back, back.ContainerId, back.Tag);
                        }
                        else
                        {
                            AddFragment(op.Fragment, op.ContainerId, op.Tag);
                        }
                        break;
                    case OpKind.Remove:
                        RemoveFragment(op.Fragment);
                        break;
                    case OpKind.Hide:
                        op.Fragment.SetHidden(true);
                        break;
                    case OpKind.Show:
                        op.Fragment.SetHidden(false);
                        break;
                }
            }
            if (!reverse && t.BackStackName != null)
                _backStack.Add(t);
        }

        private void AddFragment(Fragment f, int containerId, string tag)
        {
            if (_added.Contains(f))
                throw new Java.Lang.IllegalStateException("Fragment already added: " + f);
            f.Manager = this;
            f.Removing = false;
            f.ContainerId = containerId;
            if (tag != null) f.Tag = tag;
            _added.Add(f);
            f.MoveTo(HostState);
        }

        private void RemoveFragment(Fragment f)
        {
            if (!_added.Remove(f)) return;
            f.Removing = true;
            f.MoveTo(FragmentState.Initializing);
            f.Manager = null;
        }

        internal void MoveHostTo(FragmentState state)
        {
            _hostState = state;
            foreach (var f in _added.ToList())
                f.MoveTo(HostState);
        }

        public void PopBackStack()
        {
            UiThread.Post(() => PopBackStackImmediate());
        }

        public bool PopBackStackImmediate()
        {
            ExecutePendingTransactions();
            if (_backStack.Count == 0) return false;
            var t = _backStack[_backStack.Count - 1];
            _backStack.RemoveAt(_backStack.Count - 1);
            Run(t, true);
            return true;
        }
    }

    internal enum OpKind { Add, Replace, Remove, Hide, Show }

    internal sealed class Op
    {
        public OpKind Kind;
        public Fragment Fragment;
        public int ContainerId;
        public string Tag;
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        private readonly FragmentManager _manager;
        private bool _committed;

        internal FragmentTransaction(FragmentManager manager) { _manager = manager; }

        internal List<Op> Ops { get; } = new List<Op>();
        internal List<Fragment> Replaced { get; } = new List<Fragment>();
        internal string BackStackName { get; private set; }

        private FragmentTransaction Add(OpKind kind, Fragment f, int containerId, string tag)
        {
            if (f == null) throw new Java.Lang.NullPointerException("fragment");
            Ops.Add(new Op { Kind = kind, Fragment = f, ContainerId = containerId, Tag = tag });
            return this;
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment) => Add(OpKind.Add, fragment, containerViewId, null);
        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) => Add(OpKind.Add, fragment, containerViewId, tag);
        public FragmentTransaction Add(Fragment fragment, string tag) => Add(OpKind.Add, fragment, 0, tag);
        public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Add(OpKind.Replace, fragment, containerViewId, null);
        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag) => Add(OpKind.Replace, fragment, containerViewId, tag);
        public FragmentTransaction Remove(Fragment fragment) => Add(OpKind.Remove, fragment, 0, null);
        public FragmentTransaction Hide(Fragment fragment) => Add(OpKind.Hide, fragment, 0, null);
        public FragmentTransaction Show(Fragment fragment) => Add(OpKind.Show, fragment, 0, null);
        public FragmentTransaction AddToBackStack(string name) { BackStackName = name ?? string.Empty; return this; }
        /// <summary>
        /// Animations and transitions are accepted and ignored, so every change shows at once.
        /// </summary>
        public FragmentTransaction SetCustomAnimations(int enter, int exit) => this;
        public FragmentTransaction SetCustomAnimations(int enter, int exit, int popEnter, int popExit) => this;
        public FragmentTransaction SetTransition(int transit) => this;

        private int Commit(bool now)
        {
            if (_committed) throw new Java.Lang.IllegalStateException("commit already called");
            _committed = true;
            if (now) _manager.Run(this, false);
            else _manager.Enqueue(this);
            // Always 0; the support library returns the back-stack entry's identifier, or a
            // negative number when the transaction was not added to the back stack.
            return 0;
        }

        public int Commit() => Commit(false);
        /// <summary>
        /// Same as Commit, as this stub has no check for commits after state is saved; in the
        /// support library only Commit throws in that case.
        /// </summary>
        public int CommitAllowingStateLoss() => Commit(false);
        public void CommitNow() => Commit(true);
        public void CommitNowAllowingStateLoss() => Commit(true);
    }

    public static class ActivityCompat
    {
        public static void RequestPermissions(Android.App.Activity activity, string[] permissions, int requestCode) => activity.RequestPermissions(permissions, requestCode);

        /// <summary>
        /// Fixed false; the support library asks the platform whether a rationale should be shown.
        /// </summary>
        public static bool ShouldShowRequestPermissionRationale(Android.App.Activity activity, string permission) => false;

        public static void FinishAffinity(Android.App.Activity activity) => activity.FinishAffinity();
    }
}

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        /// <summary>The colour of Resource.Color.NAME from Resources/values (ARGB).</summary>
        public static int GetColor(Context context, int id) => (context?.Resources ?? Android.Content.Res.Resources.App).GetColor(id);

        public static Android.Graphics.Drawables.Drawable GetDrawable(Context context, int id) => Android.Content.Res.Resources.App.GetDrawable(id);

        /// <summary>
        /// Reports every permission as granted without checking; the support library returns the
        /// real grant state.
        /// </summary>
        public static Permission CheckSelfPermission(Context context, string permission) => Permission.Granted;

        public static Java.IO.File[] GetExternalFilesDirs(Context context, string type) => context.GetExternalFilesDirs(type);

        /// <summary>
        /// Starts an ordinary service; the support library starts a foreground service on newer
        /// Android releases.
        /// </summary>
        public static void StartForegroundService(Context context, Intent intent) => context.StartService(intent);
    }
}
