/*
 * Exposes a Java fragment class to managed code through JNI, deriving from Fragment_Basic. Each
 * property reads or writes a field of the underlying Java object, identified by name plus JNI type
 * signature, and each virtual method forwards to the Java method with the matching signature
 * through the shared static _members table. Calls also run the other way: Java reaches managed
 * overrides through the static n_ methods, whose delegates are built lazily by the Get...Handler
 * methods named in each Register attribute. Reference arguments travel as raw handles, with null
 * sent as IntPtr.Zero, and each local reference created here is freed in a finally block.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorrevio.Readersdk.Fragments {
	/// <summary>
	/// Binds this managed type to the Java class of that path. DoNotGenerateAcw=true stops the
	/// build from emitting a Java callable wrapper, because the Java class already exists in the
	/// bound library.
	/// </summary>
	[global::Android.Runtime.Register ("com/lorrevio/readersdk/fragments/Fragment_ReaderContainer", DoNotGenerateAcw=true)]
	public class Fragment_ReaderContainer : global::Com.Lorrevio.Readersdk.Fragments.Fragment_Basic {
		/// <summary>
		/// Each cb_ field caches the delegate for one Java-to-managed callback. It stays null until
		/// the matching Get...Handler method first runs, and that method then returns the same
		/// instance on later calls.
		/// </summary>
		static Delegate cb_cleanupPaperData;
		static Delegate cb_downloadEdition;
		static Delegate cb_downloadEditionProgressively;
		static Delegate cb_downloadPage;
		static Delegate cb_forceRefresh;
		static Delegate cb_getPageNumber_I;
		static Delegate cb_hideLoadingSpinner_Z;
		static Delegate cb_loadContent;
		static Delegate cb_loadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_;
		static Delegate cb_loadNonStub_Landroid_content_Intent_;
		static Delegate cb_loadReader;
		static Delegate cb_loadTodaysPaper;
		static Delegate cb_openEditionArchive;
		static Delegate cb_openEditionSearch;
		static Delegate cb_openPagesBrowser;
		static Delegate cb_openSavedContent;
		static Delegate cb_removeLoadingSpinner_Landroid_view_ViewGroup_;
		static Delegate cb_setAdvertInterface_Lcom_lorrevio_readersdk_components_Listeners_ReaderAdvertInterface_;
		static Delegate cb_showLoadingSpinner;
		static Delegate cb_trackCloseEdition;
		static Delegate cb_trackExternalLink_Ljava_lang_String_;
		static Delegate cb_trackOpening_Ljava_lang_String_;
		/// <summary>
		/// Reads and writes the Java field mAdvertInterface directly, bypassing any Java setter
		/// method. The __id string is "fieldName.signature", which _members uses to look up and
		/// cache the JNI field ID.
		/// </summary>
		[global::Android.Runtime.Register ("mAdvertInterface")]
		protected global::Com.Lorrevio.Readersdk.Components.Listeners.IReaderAdvertInterface MAdvertInterface {
			get {
				const string __id = "mAdvertInterface.Lcom/lorrevio/readersdk/components/Listeners$ReaderAdvertInterface;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// GetObjectValue returns a new local reference. TransferLocalRef hands that
				// reference to the wrapper, so it is released there rather than leaking in the JNI
				// local frame.
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Listeners.IReaderAdvertInterface> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			} set {
				const string __id = "mAdvertInterface.Lcom/lorrevio/readersdk/components/Listeners$ReaderAdvertInterface;";
				// A temporary local reference is created only so SetValue can store the object.
				// Once SetValue returns, the Java field holds its own reference to it.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Deleting the temporary local reference in finally keeps it from piling up in
					// long-running JNI frames, even when SetValue throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same field-access pattern as MAdvertInterface, but public and typed as the
		/// edition-loaded listener interface. Assigning through this property writes the Java field
		/// directly, so any logic a Java setter might run is skipped.
		/// </summary>
		[global::Android.Runtime.Register ("mEditionLoadedListener")]
		public global::Com.Lorrevio.Readersdk.Components.Listeners.IEditionLoadedListener MEditionLoadedListener {
			get {
				const string __id = "mEditionLoadedListener.Lcom/lorrevio/readersdk/components/Listeners$EditionLoadedListener;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Listeners.IEditionLoadedListener> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			} set {
				const string __id = "mEditionLoadedListener.Lcom/lorrevio/readersdk/components/Listeners$EditionLoadedListener;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Exposes the Java FrameLayout field mFadeOverlay to subclasses. The getter builds a
		/// wrapper each time from a fresh local reference, so callers should not assume two reads
		/// return the same managed object unless the runtime maps them to one peer.
		/// </summary>
		[global::Android.Runtime.Register ("mFadeOverlay")]
		protected global::Android.Widget.FrameLayout MFadeOverlay {
			get {
				const string __id = "mFadeOverlay.Landroid/widget/FrameLayout;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Android.Widget.FrameLayout> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			} set {
				const string __id = "mFadeOverlay.Landroid/widget/FrameLayout;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Gives subclasses access to the Java Thread object stored in mLoadThread. The value is
		/// only read or replaced here; nothing in this class starts, joins or interrupts it.
		/// </summary>
		[global::Android.Runtime.Register ("mLoadThread")]
		protected global::Java.Lang.Thread MLoadThread {
			get {
				const string __id = "mLoadThread.Ljava/lang/Thread;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Thread> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			} set {
				const string __id = "mLoadThread.Ljava/lang/Thread;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Public read/write access to the Java field mOverlayListener, using the same
		/// local-reference handling as the other object fields.
		/// </summary>
		[global::Android.Runtime.Register ("mOverlayListener")]
		public global::Com.Lorrevio.Readersdk.Components.Listeners.IOverlayListener MOverlayListener {
			get {
				const string __id = "mOverlayListener.Lcom/lorrevio/readersdk/components/Listeners$OverlayListener;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Listeners.IOverlayListener> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			} set {
				const string __id = "mOverlayListener.Lcom/lorrevio/readersdk/components/Listeners$OverlayListener;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Public read/write access to the Java field mPageChangeListener. Writing null stores a
		/// Java null into the field.
		/// </summary>
		[global::Android.Runtime.Register ("mPageChangeListener")]
		public global::Com.Lorrevio.Readersdk.Components.Listeners.IPageChangeListener MPageChangeListener {
			get {
				const string __id = "mPageChangeListener.Lcom/lorrevio/readersdk/components/Listeners$PageChangeListener;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Listeners.IPageChangeListener> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			} set {
				const string __id = "mPageChangeListener.Lcom/lorrevio/readersdk/components/Listeners$PageChangeListener;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The C# name MProgressDownloadListener keeps the Java field name
		/// mProgressDownloadListener, while the declared type is the progressive-download listener
		/// interface.
		/// </summary>
		[global::Android.Runtime.Register ("mProgressDownloadListener")]
		public global::Com.Lorrevio.Readersdk.Components.Listeners.IProgressiveDownloadListener MProgressDownloadListener {
			get {
				const string __id = "mProgressDownloadListener.Lcom/lorrevio/readersdk/components/Listeners$ProgressiveDownloadListener;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Listeners.IProgressiveDownloadListener> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			} set {
				const string __id = "mProgressDownloadListener.Lcom/lorrevio/readersdk/components/Listeners$ProgressiveDownloadListener;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Protected access to the Java field mReaderArchiveMI, typed as the bound ReaderActionView
		/// widget.
		/// </summary>
		[global::Android.Runtime.Register ("mReaderArchiveMI")]
		protected global::Com.Lorrevio.Readersdk.Widgets.ReaderActionView MReaderArchiveMI {
			get {
				const string __id = "mReaderArchiveMI.Lcom/lorrevio/readersdk/widgets/ReaderActionView;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Widgets.ReaderActionView> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			} set {
				const string __id = "mReaderArchiveMI.Lcom/lorrevio/readersdk/widgets/ReaderActionView;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Protected access to the Java field mSavedPage of type SavedReaderPage. The getter's
		/// result depends on whatever the Java side last stored there.
		/// </summary>
		[global::Android.Runtime.Register ("mSavedPage")]
		protected global::Com.Lorrevio.Readersdk.Components.Objects.SavedReaderPage MSavedPage {
			get {
				const string __id = "mSavedPage.Lcom/lorrevio/readersdk/components/objects/SavedReaderPage;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Objects.SavedReaderPage> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			} set {
				const string __id = "mSavedPage.Lcom/lorrevio/readersdk/components/objects/SavedReaderPage;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Protected access to the Java field mSelectedEdition. It has the same EditionStub type
		/// that LoadEdition accepts, but this class does not link the two.
		/// </summary>
		[global::Android.Runtime.Register ("mSelectedEdition")]
		protected global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub MSelectedEdition {
			get {
				const string __id = "mSelectedEdition.Lcom/lorrevio/readersdk/components/objects/EditionStub;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			} set {
				const string __id = "mSelectedEdition.Lcom/lorrevio/readersdk/components/objects/EditionStub;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Public access to the Java field readerFragment, typed as the bound
		/// Fragment_Infinity_Reader.
		/// </summary>
		[global::Android.Runtime.Register ("readerFragment")]
		public global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader ReaderFragment {
			get {
				const string __id = "readerFragment.Lcom/lorrevio/readersdk/fragments/infinity/Fragment_Infinity_Reader;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			} set {
				const string __id = "readerFragment.Lcom/lorrevio/readersdk/fragments/infinity/Fragment_Infinity_Reader;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Boolean fields use the "Z" signature and are read and written as primitives. No JNI
		/// reference is created, so there is nothing to free and the finally block is empty.
		/// </summary>
		[global::Android.Runtime.Register ("useInternalMenu")]
		public bool UseInternalMenu {
			get {
				const string __id = "useInternalMenu.Z";
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			} set {
				const string __id = "useInternalMenu.Z";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Primitive boolean access to the Java field useInternalNavigationBar, with the same
		/// pattern as UseInternalMenu.
		/// </summary>
		[global::Android.Runtime.Register ("useInternalNavigationBar")]
		public bool UseInternalNavigationBar {
			get {
				const string __id = "useInternalNavigationBar.Z";
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			} set {
				const string __id = "useInternalNavigationBar.Z";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Primitive boolean access to the Java field useInternalProgressSpinners. Each read
		/// crosses JNI, so callers in tight loops may want to cache the value.
		/// </summary>
		[global::Android.Runtime.Register ("useInternalProgressSpinners")]
		public bool UseInternalProgressSpinners {
			get {
				const string __id = "useInternalProgressSpinners.Z";
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			} set {
				const string __id = "useInternalProgressSpinners.Z";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Primitive boolean access to the Java field useProgressiveDownload. The methods here do
		/// not read it; any effect it has lies on the Java side.
		/// </summary>
		[global::Android.Runtime.Register ("useProgressiveDownload")]
		public bool UseProgressiveDownload {
			get {
				const string __id = "useProgressiveDownload.Z";
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			} set {
				const string __id = "useProgressiveDownload.Z";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Returns the JNI class handle for this type. The new modifier hides the inherited static
		/// of the same name, so code inside this class resolves to this Java class rather than the
		/// base fragment's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime this class's member table, so inherited invocation helpers resolve
		/// names and signatures against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// wrapper level represents. That lets it tell a direct instance from a managed subclass
		/// when deciding how to dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The single static table shared by every member of this class. It caches method and field
		/// IDs by their "name.signature" keys, so each JNI lookup happens once per key.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/lorrevio/readersdk/fragments/Fragment_ReaderContainer", typeof (Fragment_ReaderContainer));

		/// <summary>
		/// Used by the runtime when it wraps a Java object that already exists. The transfer value
		/// decides whether this wrapper takes over the passed reference.
		/// </summary>
		protected Fragment_ReaderContainer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object through its no-argument constructor. Passing IntPtr.Zero to
		/// the base means no handle is set yet, so the body below must create one.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Fragment_ReaderContainer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the runtime is building this managed peer for a Java
			// object that was constructed first. Creating a second Java instance then would orphan
			// the first, so the constructor returns.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance receives GetType() rather than this class, so a managed
				// subclass gets an instance of its own registered Java class. It allocates the
				// object without running its constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle must be attached before FinishCreateInstance runs, because Java
				// constructor code may call back into managed overrides that need this peer to be
				// resolvable.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// The Register attribute on CleanupPaperData names this method. The runtime calls it when
		/// registering natives, and it returns the cached delegate that Java invokes whenever the
		/// Java method is overridden in managed code.
		/// </summary>
		static Delegate GetCleanupPaperDataHandler ()
		{
			if (cb_cleanupPaperData == null)
				cb_cleanupPaperData = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CleanupPaperData);
			return cb_cleanupPaperData;
		}

		/// <summary>
		/// Entry point from Java. It resolves the managed peer for the Java this without taking
		/// ownership (DoNotTransfer), because the reference belongs to the calling JNI frame, and
		/// then calls the virtual method, so a managed override runs.
		/// </summary>
		static void n_CleanupPaperData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CleanupPaperData ();
		}

		/// <summary>
		/// InvokeVirtualVoidMethod dispatches virtually when the runtime type is exactly this
		/// class. For a managed subclass calling base, it calls this class's Java implementation
		/// non-virtually, which keeps the call from bouncing back through n_CleanupPaperData
		/// forever.
		/// </summary>
		[global::Android.Runtime.Register ("cleanupPaperData", "()V", "GetCleanupPaperDataHandler")]
		public virtual unsafe void CleanupPaperData ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("cleanupPaperData.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Lazily builds the cached callback for downloadEdition, wrapping n_DownloadEdition so
		/// that managed exceptions are handled by the runtime's native wrapper instead of unwinding
		/// through JNI.
		/// </summary>
		static Delegate GetDownloadEditionHandler ()
		{
			if (cb_downloadEdition == null)
				cb_downloadEdition = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DownloadEdition);
			return cb_downloadEdition;
		}

		/// <summary>
		/// Resolves the peer and calls the virtual DownloadEdition, so the most-derived managed
		/// override runs when Java calls downloadEdition.
		/// </summary>
		static void n_DownloadEdition (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DownloadEdition ();
		}

		/// <summary>
		/// Forwards to the Java downloadEdition with no arguments. A null argument pointer is valid
		/// because the "()V" signature takes none.
		/// </summary>
		[global::Android.Runtime.Register ("downloadEdition", "()V", "GetDownloadEditionHandler")]
		public virtual unsafe void DownloadEdition ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("downloadEdition.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Supplies the callback delegate for downloadEditionProgressively and caches it in its cb_
		/// field after first use.
		/// </summary>
		static Delegate GetDownloadEditionProgressivelyHandler ()
		{
			if (cb_downloadEditionProgressively == null)
				cb_downloadEditionProgressively = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DownloadEditionProgressively);
			return cb_downloadEditionProgressively;
		}

		/// <summary>
		/// Java-to-managed bridge for downloadEditionProgressively, following the same peer-lookup
		/// pattern as the other n_ methods.
		/// </summary>
		static void n_DownloadEditionProgressively (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DownloadEditionProgressively ();
		}

		/// <summary>
		/// Invokes the Java downloadEditionProgressively. Any Java exception it throws surfaces to
		/// the managed caller through the runtime.
		/// </summary>
		[global::Android.Runtime.Register ("downloadEditionProgressively", "()V", "GetDownloadEditionProgressivelyHandler")]
		public virtual unsafe void DownloadEditionProgressively ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("downloadEditionProgressively.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Creates or returns the cached delegate for the downloadPage callback.
		/// </summary>
		static Delegate GetDownloadPageHandler ()
		{
			if (cb_downloadPage == null)
				cb_downloadPage = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DownloadPage);
			return cb_downloadPage;
		}

		/// <summary>
		/// Routes Java calls of downloadPage to the managed virtual DownloadPage.
		/// </summary>
		static void n_DownloadPage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DownloadPage ();
		}

		/// <summary>
		/// Calls the Java downloadPage with no arguments and no return value.
		/// </summary>
		[global::Android.Runtime.Register ("downloadPage", "()V", "GetDownloadPageHandler")]
		public virtual unsafe void DownloadPage ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("downloadPage.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Creates or returns the cached delegate for the forceRefresh callback.
		/// </summary>
		static Delegate GetForceRefreshHandler ()
		{
			if (cb_forceRefresh == null)
				cb_forceRefresh = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ForceRefresh);
			return cb_forceRefresh;
		}

		/// <summary>
		/// Routes Java calls of forceRefresh to the managed virtual ForceRefresh.
		/// </summary>
		static void n_ForceRefresh (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ForceRefresh ();
		}

		/// <summary>
		/// Calls the Java forceRefresh, with the same virtual-versus-base dispatch rule as
		/// CleanupPaperData.
		/// </summary>
		[global::Android.Runtime.Register ("forceRefresh", "()V", "GetForceRefreshHandler")]
		public virtual unsafe void ForceRefresh ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("forceRefresh.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// The delegate type here is Func&lt;IntPtr, IntPtr, int, IntPtr&gt;: the env, the Java
		/// this, the int argument and a returned object handle, matching "(I)Ljava/lang/String;".
		/// </summary>
		static Delegate GetGetPageNumber_IHandler ()
		{
			if (cb_getPageNumber_I == null)
				cb_getPageNumber_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetPageNumber_I);
			return cb_getPageNumber_I;
		}

		/// <summary>
		/// Returns a Java string handle to the Java caller. NewString creates a fresh local
		/// reference that Java receives as the method result, and a null managed string becomes a
		/// zero handle.
		/// </summary>
		static IntPtr n_GetPageNumber_I (IntPtr jnienv, IntPtr native__this, int position)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetPageNumber (position));
		}

		/// <summary>
		/// The int is passed straight through, so any range check on position is left to the Java
		/// method.
		/// </summary>
		[global::Android.Runtime.Register ("getPageNumber", "(I)Ljava/lang/String;", "GetGetPageNumber_IHandler")]
		public virtual unsafe string GetPageNumber (int position)
		{
			try {
				// One stack-allocated argument slot matches the single int in the signature. It
				// lives only for this call, so no cleanup is needed.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (position);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPageNumber.(I)Ljava/lang/String;", this, __args);
				// GetString with TransferLocalRef copies the Java string into a managed string and
				// releases the returned local reference. A null Java result gives a null managed
				// string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate type Action&lt;IntPtr, IntPtr, bool&gt; matches "(Z)V": the env, the Java this
		/// and a boolean.
		/// </summary>
		static Delegate GetHideLoadingSpinner_ZHandler ()
		{
			if (cb_hideLoadingSpinner_Z == null)
				cb_hideLoadingSpinner_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_HideLoadingSpinner_Z);
			return cb_hideLoadingSpinner_Z;
		}

		/// <summary>
		/// Java's boolean arrives already marshalled as a managed bool and is passed to the virtual
		/// HideLoadingSpinner unchanged.
		/// </summary>
		static void n_HideLoadingSpinner_Z (IntPtr jnienv, IntPtr native__this, bool animate)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HideLoadingSpinner (animate);
		}

		/// <summary>
		/// Protected, so only subclasses can call it. They can also override it to change what
		/// happens when Java calls hideLoadingSpinner.
		/// </summary>
		[global::Android.Runtime.Register ("hideLoadingSpinner", "(Z)V", "GetHideLoadingSpinner_ZHandler")]
		protected virtual unsafe void HideLoadingSpinner (bool animate)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool is packed into a JniArgumentValue so it is passed as a JNI jboolean in
				// the one argument slot.
				__args [0] = new JniArgumentValue (animate);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("hideLoadingSpinner.(Z)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Creates or returns the cached delegate for the loadContent callback.
		/// </summary>
		static Delegate GetLoadContentHandler ()
		{
			if (cb_loadContent == null)
				cb_loadContent = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LoadContent);
			return cb_loadContent;
		}

		/// <summary>
		/// Routes Java calls of loadContent to the managed virtual LoadContent.
		/// </summary>
		static void n_LoadContent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadContent ();
		}

		/// <summary>
		/// Protected forward to the Java loadContent.
		/// </summary>
		[global::Android.Runtime.Register ("loadContent", "()V", "GetLoadContentHandler")]
		protected virtual unsafe void LoadContent ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("loadContent.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Supplies the callback delegate for loadEdition, whose single parameter is an EditionStub
		/// reference.
		/// </summary>
		static Delegate GetLoadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_Handler ()
		{
			if (cb_loadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_ == null)
				cb_loadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LoadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_);
			return cb_loadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_;
		}

		/// <summary>
		/// The stub handle is wrapped without taking ownership, since the JNI frame owns it. A zero
		/// handle yields a null stub, which reaches LoadEdition as null.
		/// </summary>
		static void n_LoadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_ (IntPtr jnienv, IntPtr native__this, IntPtr native_stub)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub stub = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub> (native_stub, JniHandleOwnership.DoNotTransfer);
			__this.LoadEdition (stub);
		}

		/// <summary>
		/// Public forward to the Java loadEdition.
		/// </summary>
		[global::Android.Runtime.Register ("loadEdition", "(Lcom/lorrevio/readersdk/components/objects/EditionStub;)V", "GetLoadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_Handler")]
		public virtual unsafe void LoadEdition (global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub stub)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null stub is sent as IntPtr.Zero, which Java sees as null. Otherwise the
				// wrapper's own handle is passed, so no extra reference needs freeing.
				__args [0] = new JniArgumentValue (stub == null ? IntPtr.Zero : ((global::Java.Lang.Object) stub).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("loadEdition.(Lcom/lorrevio/readersdk/components/objects/EditionStub;)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Supplies the callback delegate for loadNonStub, whose parameter is an Android Intent.
		/// </summary>
		static Delegate GetLoadNonStub_Landroid_content_Intent_Handler ()
		{
			if (cb_loadNonStub_Landroid_content_Intent_ == null)
				cb_loadNonStub_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LoadNonStub_Landroid_content_Intent_);
			return cb_loadNonStub_Landroid_content_Intent_;
		}

		/// <summary>
		/// Wraps the Intent handle without taking ownership and forwards it, possibly null, to
		/// LoadNonStub.
		/// </summary>
		static void n_LoadNonStub_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent data = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_data, JniHandleOwnership.DoNotTransfer);
			__this.LoadNonStub (data);
		}

		/// <summary>
		/// Protected forward to the Java loadNonStub.
		/// </summary>
		[global::Android.Runtime.Register ("loadNonStub", "(Landroid/content/Intent;)V", "GetLoadNonStub_Landroid_content_Intent_Handler")]
		protected virtual unsafe void LoadNonStub (global::Android.Content.Intent data)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Intent is sent as a zero handle. Otherwise the existing wrapper handle is
				// passed directly.
				__args [0] = new JniArgumentValue (data == null ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("loadNonStub.(Landroid/content/Intent;)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Creates or returns the cached delegate for the loadReader callback.
		/// </summary>
		static Delegate GetLoadReaderHandler ()
		{
			if (cb_loadReader == null)
				cb_loadReader = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LoadReader);
			return cb_loadReader;
		}

		/// <summary>
		/// Routes Java calls of loadReader to the managed virtual LoadReader.
		/// </summary>
		static void n_LoadReader (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadReader ();
		}

		/// <summary>
		/// Protected forward to the Java loadReader.
		/// </summary>
		[global::Android.Runtime.Register ("loadReader", "()V", "GetLoadReaderHandler")]
		protected virtual unsafe void LoadReader ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("loadReader.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Creates or returns the cached delegate for the loadTodaysPaper callback.
		/// </summary>
		static Delegate GetLoadTodaysPaperHandler ()
		{
			if (cb_loadTodaysPaper == null)
				cb_loadTodaysPaper = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LoadTodaysPaper);
			return cb_loadTodaysPaper;
		}

		/// <summary>
		/// Routes Java calls of loadTodaysPaper to the managed virtual LoadTodaysPaper.
		/// </summary>
		static void n_LoadTodaysPaper (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadTodaysPaper ();
		}

		/// <summary>
		/// Public forward to the Java loadTodaysPaper.
		/// </summary>
		[global::Android.Runtime.Register ("loadTodaysPaper", "()V", "GetLoadTodaysPaperHandler")]
		public virtual unsafe void LoadTodaysPaper ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("loadTodaysPaper.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Creates or returns the cached delegate for the openEditionArchive callback.
		/// </summary>
		static Delegate GetOpenEditionArchiveHandler ()
		{
			if (cb_openEditionArchive == null)
				cb_openEditionArchive = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OpenEditionArchive);
			return cb_openEditionArchive;
		}

		/// <summary>
		/// Routes Java calls of openEditionArchive to the managed virtual OpenEditionArchive.
		/// </summary>
		static void n_OpenEditionArchive (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OpenEditionArchive ();
		}

		/// <summary>
		/// Public forward to the Java openEditionArchive.
		/// </summary>
		[global::Android.Runtime.Register ("openEditionArchive", "()V", "GetOpenEditionArchiveHandler")]
		public virtual unsafe void OpenEditionArchive ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("openEditionArchive.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Creates or returns the cached delegate for the openEditionSearch callback.
		/// </summary>
		static Delegate GetOpenEditionSearchHandler ()
		{
			if (cb_openEditionSearch == null)
				cb_openEditionSearch = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OpenEditionSearch);
			return cb_openEditionSearch;
		}

		/// <summary>
		/// Routes Java calls of openEditionSearch to the managed virtual OpenEditionSearch.
		/// </summary>
		static void n_OpenEditionSearch (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OpenEditionSearch ();
		}

		/// <summary>
		/// Public forward to the Java openEditionSearch.
		/// </summary>
		[global::Android.Runtime.Register ("openEditionSearch", "()V", "GetOpenEditionSearchHandler")]
		public virtual unsafe void OpenEditionSearch ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("openEditionSearch.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Creates or returns the cached delegate for the openPagesBrowser callback.
		/// </summary>
		static Delegate GetOpenPagesBrowserHandler ()
		{
			if (cb_openPagesBrowser == null)
				cb_openPagesBrowser = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OpenPagesBrowser);
			return cb_openPagesBrowser;
		}

		/// <summary>
		/// Routes Java calls of openPagesBrowser to the managed virtual OpenPagesBrowser.
		/// </summary>
		static void n_OpenPagesBrowser (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OpenPagesBrowser ();
		}

		/// <summary>
		/// Public forward to the Java openPagesBrowser.
		/// </summary>
		[global::Android.Runtime.Register ("openPagesBrowser", "()V", "GetOpenPagesBrowserHandler")]
		public virtual unsafe void OpenPagesBrowser ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("openPagesBrowser.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Creates or returns the cached delegate for the openSavedContent callback.
		/// </summary>
		static Delegate GetOpenSavedContentHandler ()
		{
			if (cb_openSavedContent == null)
				cb_openSavedContent = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OpenSavedContent);
			return cb_openSavedContent;
		}

		/// <summary>
		/// Routes Java calls of openSavedContent to the managed virtual OpenSavedContent.
		/// </summary>
		static void n_OpenSavedContent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OpenSavedContent ();
		}

		/// <summary>
		/// Public forward to the Java openSavedContent.
		/// </summary>
		[global::Android.Runtime.Register ("openSavedContent", "()V", "GetOpenSavedContentHandler")]
		public virtual unsafe void OpenSavedContent ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("openSavedContent.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Supplies the callback delegate for removeLoadingSpinner, which takes a ViewGroup.
		/// </summary>
		static Delegate GetRemoveLoadingSpinner_Landroid_view_ViewGroup_Handler ()
		{
			if (cb_removeLoadingSpinner_Landroid_view_ViewGroup_ == null)
				cb_removeLoadingSpinner_Landroid_view_ViewGroup_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveLoadingSpinner_Landroid_view_ViewGroup_);
			return cb_removeLoadingSpinner_Landroid_view_ViewGroup_;
		}

		/// <summary>
		/// Wraps the ViewGroup handle as a managed ViewGroup without taking ownership. A
		/// FrameLayout such as MFadeOverlay would arrive here as its ViewGroup base type.
		/// </summary>
		static void n_RemoveLoadingSpinner_Landroid_view_ViewGroup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fadeOverlay)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.ViewGroup fadeOverlay = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (native_fadeOverlay, JniHandleOwnership.DoNotTransfer);
			__this.RemoveLoadingSpinner (fadeOverlay);
		}

		/// <summary>
		/// Protected forward to the Java removeLoadingSpinner. The parameter type is ViewGroup, so
		/// any ViewGroup subclass may be passed.
		/// </summary>
		[global::Android.Runtime.Register ("removeLoadingSpinner", "(Landroid/view/ViewGroup;)V", "GetRemoveLoadingSpinner_Landroid_view_ViewGroup_Handler")]
		protected virtual unsafe void RemoveLoadingSpinner (global::Android.Views.ViewGroup fadeOverlay)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null view is sent as a zero handle. Otherwise the wrapper's handle is passed
				// without creating a new reference.
				__args [0] = new JniArgumentValue (fadeOverlay == null ? IntPtr.Zero : ((global::Java.Lang.Object) fadeOverlay).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("removeLoadingSpinner.(Landroid/view/ViewGroup;)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Supplies the callback delegate for setAdvertInterface, whose parameter is the nested
		/// Java interface Listeners$ReaderAdvertInterface.
		/// </summary>
		static Delegate GetSetAdvertInterface_Lcom_lorrevio_readersdk_components_Listeners_ReaderAdvertInterface_Handler ()
		{
			if (cb_setAdvertInterface_Lcom_lorrevio_readersdk_components_Listeners_ReaderAdvertInterface_ == null)
				cb_setAdvertInterface_Lcom_lorrevio_readersdk_components_Listeners_ReaderAdvertInterface_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAdvertInterface_Lcom_lorrevio_readersdk_components_Listeners_ReaderAdvertInterface_);
			return cb_setAdvertInterface_Lcom_lorrevio_readersdk_components_Listeners_ReaderAdvertInterface_;
		}

		/// <summary>
		/// The interface handle is resolved to a managed IReaderAdvertInterface. The runtime picks
		/// a matching managed implementation or an invoker wrapper, depending on what object Java
		/// passed.
		/// </summary>
		static void n_SetAdvertInterface_Lcom_lorrevio_readersdk_components_Listeners_ReaderAdvertInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_advertInterface)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Lorrevio.Readersdk.Components.Listeners.IReaderAdvertInterface advertInterface = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Listeners.IReaderAdvertInterface> (native_advertInterface, JniHandleOwnership.DoNotTransfer);
			__this.SetAdvertInterface (advertInterface);
		}

		/// <summary>
		/// Public forward to the Java setAdvertInterface. This class does not show whether the Java
		/// method also updates the mAdvertInterface field that MAdvertInterface reads.
		/// </summary>
		[global::Android.Runtime.Register ("setAdvertInterface", "(Lcom/lorrevio/readersdk/components/Listeners$ReaderAdvertInterface;)V", "GetSetAdvertInterface_Lcom_lorrevio_readersdk_components_Listeners_ReaderAdvertInterface_Handler")]
		public virtual unsafe void SetAdvertInterface (global::Com.Lorrevio.Readersdk.Components.Listeners.IReaderAdvertInterface advertInterface)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The interface is cast to Java.Lang.Object to reach its handle. A managed
				// implementation of the interface therefore has to derive from Java.Lang.Object
				// for this cast to succeed.
				__args [0] = new JniArgumentValue (advertInterface == null ? IntPtr.Zero : ((global::Java.Lang.Object) advertInterface).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setAdvertInterface.(Lcom/lorrevio/readersdk/components/Listeners$ReaderAdvertInterface;)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Creates or returns the cached delegate for the showLoadingSpinner callback.
		/// </summary>
		static Delegate GetShowLoadingSpinnerHandler ()
		{
			if (cb_showLoadingSpinner == null)
				cb_showLoadingSpinner = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowLoadingSpinner);
			return cb_showLoadingSpinner;
		}

		/// <summary>
		/// Routes Java calls of showLoadingSpinner to the managed virtual ShowLoadingSpinner.
		/// </summary>
		static void n_ShowLoadingSpinner (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowLoadingSpinner ();
		}

		/// <summary>
		/// Protected forward to the Java showLoadingSpinner. It takes no animate flag, unlike
		/// HideLoadingSpinner.
		/// </summary>
		[global::Android.Runtime.Register ("showLoadingSpinner", "()V", "GetShowLoadingSpinnerHandler")]
		protected virtual unsafe void ShowLoadingSpinner ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("showLoadingSpinner.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Creates or returns the cached delegate for the trackCloseEdition callback.
		/// </summary>
		static Delegate GetTrackCloseEditionHandler ()
		{
			if (cb_trackCloseEdition == null)
				cb_trackCloseEdition = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TrackCloseEdition);
			return cb_trackCloseEdition;
		}

		/// <summary>
		/// Routes Java calls of trackCloseEdition to the managed virtual TrackCloseEdition.
		/// </summary>
		static void n_TrackCloseEdition (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TrackCloseEdition ();
		}

		/// <summary>
		/// Protected forward to the Java trackCloseEdition.
		/// </summary>
		[global::Android.Runtime.Register ("trackCloseEdition", "()V", "GetTrackCloseEditionHandler")]
		protected virtual unsafe void TrackCloseEdition ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("trackCloseEdition.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Supplies the callback delegate for trackExternalLink, whose single parameter is a Java
		/// String.
		/// </summary>
		static Delegate GetTrackExternalLink_Ljava_lang_String_Handler ()
		{
			if (cb_trackExternalLink_Ljava_lang_String_ == null)
				cb_trackExternalLink_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_TrackExternalLink_Ljava_lang_String_);
			return cb_trackExternalLink_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string into a managed string without freeing the caller's reference
		/// (DoNotTransfer). A null Java string becomes a null link.
		/// </summary>
		static void n_TrackExternalLink_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_link)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string link = JNIEnv.GetString (native_link, JniHandleOwnership.DoNotTransfer);
			__this.TrackExternalLink (link);
		}

		/// <summary>
		/// Protected forward to the Java trackExternalLink. The managed string has to be turned
		/// into a Java string before the call.
		/// </summary>
		[global::Android.Runtime.Register ("trackExternalLink", "(Ljava/lang/String;)V", "GetTrackExternalLink_Ljava_lang_String_Handler")]
		protected virtual unsafe void TrackExternalLink (string link)
		{
			// NewString allocates a Java string local reference before the try, so the finally
			// below always has a handle to release. A null link gives a zero handle, which Java
			// sees as null.
			IntPtr native_link = JNIEnv.NewString (link);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_link);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("trackExternalLink.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Freeing the string's local reference here keeps repeated tracking calls from
				// exhausting the JNI local reference table, and it still runs if the Java call
				// throws.
				JNIEnv.DeleteLocalRef (native_link);
			}
		}

		/// <summary>
		/// Supplies the callback delegate for trackOpening, whose single parameter is a Java
		/// String.
		/// </summary>
		static Delegate GetTrackOpening_Ljava_lang_String_Handler ()
		{
			if (cb_trackOpening_Ljava_lang_String_ == null)
				cb_trackOpening_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_TrackOpening_Ljava_lang_String_);
			return cb_trackOpening_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string argument into a managed string without taking ownership and
		/// forwards it to TrackOpening.
		/// </summary>
		static void n_TrackOpening_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_whatIsOpening)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string whatIsOpening = JNIEnv.GetString (native_whatIsOpening, JniHandleOwnership.DoNotTransfer);
			__this.TrackOpening (whatIsOpening);
		}

		/// <summary>
		/// Protected forward to the Java trackOpening. It uses the same string handling as
		/// TrackExternalLink.
		/// </summary>
		[global::Android.Runtime.Register ("trackOpening", "(Ljava/lang/String;)V", "GetTrackOpening_Ljava_lang_String_Handler")]
		protected virtual unsafe void TrackOpening (string whatIsOpening)
		{
			// Creates a temporary Java string local reference for the argument. A null
			// whatIsOpening is passed as a zero handle.
			IntPtr native_whatIsOpening = JNIEnv.NewString (whatIsOpening);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_whatIsOpening);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("trackOpening.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Releases the temporary string reference whether or not the Java call succeeds.
				JNIEnv.DeleteLocalRef (native_whatIsOpening);
			}
		}

	}
}
