/*
 * Wraps a Java downloader object and exposes its instance fields and four no-argument methods to
 * managed code. Each property reads or writes the Java field through _members on every access, so
 * nothing is cached on the managed side and Java sees a change at once. Object-typed setters
 * create a temporary JNI local reference, store it into the field and delete it again.
 * Object-typed getters take ownership of the local reference returned by the read and either wrap
 * it or copy it. Cancel, DownloadContent, DownloadPage and DownloadPages each have a managed call
 * path into Java and an n_ callback path back out to overrides.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorrevio.Readersdk.Components.Downloads {
	[global::Android.Runtime.Register ("com/lorrevio/readersdk/components/downloads/ProgressiveDownloader", DoNotGenerateAcw=true)]
	public class ProgressiveDownloader : global::Java.Lang.Object {

		/// <summary>
		/// Each delegate field caches the callback for one overridable method, created lazily by
		/// its Get…Handler method.
		/// </summary>
		static Delegate cb_cancel;
		static Delegate cb_downloadContent;
		static Delegate cb_downloadPage;
		static Delegate cb_downloadPages;
		#pragma warning disable 0169
		/// <summary>
		/// Maps the Java int field activeCount ("I"); primitive values carry no references, so the
		/// finally block has nothing to release.
		/// </summary>
		[Register ("activeCount")]
		protected int ActiveCount {
			get {
				// The value is read from the Java object every time; two reads may differ if Java
				// code changes the field in between.
				int __ret = _members.InstanceFields.GetInt32Value ("activeCount.I", this);
				return __ret;
			}
			set {
				try {
					_members.InstanceFields.SetValue ("activeCount.I", this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Maps the Java String field currentUrl.
		/// </summary>
		[Register ("currentUrl")]
		protected string CurrentUrl {
			get {
				// GetObjectValue returns a new local reference. TransferLocalRef lets GetString
				// copy the characters into a managed string and then release that reference.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("currentUrl.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// NewString makes a local Java string, and SetValue stores it into the field,
				// which holds its own reference. The local reference is then deleted in finally,
				// even if SetValue throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("currentUrl.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Maps the Java field downloadManager, typed as LorrevioDownloadManager.
		/// </summary>
		[Register ("downloadManager")]
		protected global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager DownloadManager {
			get {
				// GetObject with TransferLocalRef returns the managed wrapper for the Java object
				// and takes over the local reference that GetObjectValue produced.
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager> (_members.InstanceFields.GetObjectValue ("downloadManager.Lcom/lorrevio/readersdk/components/downloads/manager/LorrevioDownloadManager;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle gives a local reference to the value's Java object, which
				// SetValue stores before the reference is deleted below.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("downloadManager.Lcom/lorrevio/readersdk/components/downloads/manager/LorrevioDownloadManager;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The field holds a java.util.Stack. The getter returns a wrapper around that same Java
		/// object, so changes made through it act on the stack the Java side uses.
		/// </summary>
		[Register ("downloads")]
		protected global::Java.Util.Stack Downloads {
			get {
				return global::Java.Lang.Object.GetObject<global::Java.Util.Stack> (_members.InstanceFields.GetObjectValue ("downloads.Ljava/util/Stack;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("downloads.Ljava/util/Stack;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Public string field; its getter and setter follow the same copy-and-release steps as
		/// CurrentUrl.
		/// </summary>
		[Register ("editionGuid")]
		public string EditionGuid {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("editionGuid.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("editionGuid.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Public string field, handled like EditionGuid.
		/// </summary>
		[Register ("folderPath")]
		public string FolderPath {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("folderPath.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("folderPath.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Maps the Java boolean field isCancelled ("Z"), read and written as a primitive with no
		/// references to manage.
		/// </summary>
		[Register ("isCancelled")]
		protected bool IsCancelled {
			get {
				bool __ret = _members.InstanceFields.GetBooleanValue ("isCancelled.Z", this);
				return __ret;
			}
			set {
				try {
					_members.InstanceFields.SetValue ("isCancelled.Z", this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// The Android Application object is stored in the Java field mApplication; it is read and
		/// written through wrappers, like DownloadManager.
		/// </summary>
		[Register ("mApplication")]
		public global::Android.App.Application MApplication {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.App.Application> (_members.InstanceFields.GetObjectValue ("mApplication.Landroid/app/Application;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mApplication.Landroid/app/Application;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The Java field type is the nested interface Listeners$ProgressListener, which GetObject
		/// resolves to the managed IProgressListener.
		/// </summary>
		[Register ("mAssetListener")]
		protected global::Com.Lorrevio.Readersdk.Components.Listeners.IProgressListener MAssetListener {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Listeners.IProgressListener> (_members.InstanceFields.GetObjectValue ("mAssetListener.Lcom/lorrevio/readersdk/components/Listeners$ProgressListener;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mAssetListener.Lcom/lorrevio/readersdk/components/Listeners$ProgressListener;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Public listener field typed as Listeners$ProgressiveDownloadListener, exposed as
		/// IProgressiveDownloadListener.
		/// </summary>
		[Register ("mListener")]
		public global::Com.Lorrevio.Readersdk.Components.Listeners.IProgressiveDownloadListener MListener {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Listeners.IProgressiveDownloadListener> (_members.InstanceFields.GetObjectValue ("mListener.Lcom/lorrevio/readersdk/components/Listeners$ProgressiveDownloadListener;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mListener.Lcom/lorrevio/readersdk/components/Listeners$ProgressiveDownloadListener;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Listener field typed as Listeners$ManagedDownloadListener, exposed as
		/// IManagedDownloadListener.
		/// </summary>
		[Register ("mPageListener")]
		protected global::Com.Lorrevio.Readersdk.Components.Listeners.IManagedDownloadListener MPageListener {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Listeners.IManagedDownloadListener> (_members.InstanceFields.GetObjectValue ("mPageListener.Lcom/lorrevio/readersdk/components/Listeners$ManagedDownloadListener;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mPageListener.Lcom/lorrevio/readersdk/components/Listeners$ManagedDownloadListener;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The field holds a java.util.ArrayList. The getter exposes it as an IList through
		/// JavaList.FromJniHandle, and the setter turns any IList into a Java list handle with
		/// JavaList.ToLocalJniHandle.
		/// </summary>
		[Register ("pageGroups")]
		public global::System.Collections.IList PageGroups {
			get {
				return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("pageGroups.Ljava/util/ArrayList;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("pageGroups.Ljava/util/ArrayList;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Public string field, handled like EditionGuid.
		/// </summary>
		[Register ("publicationGuid")]
		public string PublicationGuid {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("publicationGuid.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("publicationGuid.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Maps the Java int field successCount, read and written directly like ActiveCount.
		/// </summary>
		[Register ("successCount")]
		protected int SuccessCount {
			get {
				int __ret = _members.InstanceFields.GetInt32Value ("successCount.I", this);
				return __ret;
			}
			set {
				try {
					_members.InstanceFields.SetValue ("successCount.I", this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Maps the Java long field timeStamp ("J"), read with GetInt64Value, so the full 64-bit
		/// value is kept.
		/// </summary>
		[Register ("timeStamp")]
		protected long TimeStamp {
			get {
				long __ret = _members.InstanceFields.GetInt64Value ("timeStamp.J", this);
				return __ret;
			}
			set {
				try {
					_members.InstanceFields.SetValue ("timeStamp.J", this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Maps the Java int field totalDownloads, read and written directly like ActiveCount.
		/// </summary>
		[Register ("totalDownloads")]
		protected int TotalDownloads {
			get {
				int __ret = _members.InstanceFields.GetInt32Value ("totalDownloads.I", this);
				return __ret;
			}
			set {
				try {
					_members.InstanceFields.SetValue ("totalDownloads.I", this, value);
				} finally {
				}
			}
		}
		#pragma warning restore 0169

		/// <summary>
		/// Raw handle of the Java class object this binding is tied to, read from _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type this binding
		/// corresponds to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java instance; transfer says whether this
		/// wrapper takes ownership of the reference.
		/// </summary>
		protected ProgressiveDownloader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe ProgressiveDownloader () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer already exists, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// The no-argument constructor takes a null argument array. Passing this.GetType()
				// lets a managed subclass be created as its own Java class.
				o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// The wrapper takes over the new local reference before FinishCreateInstance runs
				// with the same signature.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// The Register attribute on Cancel names this handler; it is used when a managed subclass
		/// overrides Cancel.
		/// </summary>
		static Delegate GetCancelHandler ()
		{
			if (cb_cancel == null)
				cb_cancel = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Cancel);
			return cb_cancel;
		}

		/// <summary>
		/// Receives Java's call to cancel(), finds the managed peer without taking over the
		/// reference and calls the virtual Cancel.
		/// </summary>
		static void n_Cancel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Components.Downloads.ProgressiveDownloader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.ProgressiveDownloader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Cancel ();
		}

		/// <summary>
		/// Calls Java cancel() with no arguments. For a managed subclass, the call goes
		/// non-virtually to the Java body, so base calls from an override do not recurse.
		/// </summary>
		[Register ("cancel", "()V", "GetCancelHandler")]
		public virtual unsafe void Cancel ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("cancel.()V", this, null);
			} finally {
			}
		}

		static Delegate GetDownloadContentHandler ()
		{
			if (cb_downloadContent == null)
				cb_downloadContent = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DownloadContent);
			return cb_downloadContent;
		}

		/// <summary>
		/// Receives Java's call to downloadContent() and sends it to the managed DownloadContent,
		/// which may be an override.
		/// </summary>
		static void n_DownloadContent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Components.Downloads.ProgressiveDownloader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.ProgressiveDownloader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DownloadContent ();
		}

		/// <summary>
		/// Protected, so only subclasses can call or override it; when overridden, Java calls reach
		/// the override through n_DownloadContent.
		/// </summary>
		[Register ("downloadContent", "()V", "GetDownloadContentHandler")]
		protected virtual unsafe void DownloadContent ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("downloadContent.()V", this, null);
			} finally {
			}
		}

		static Delegate GetDownloadPageHandler ()
		{
			if (cb_downloadPage == null)
				cb_downloadPage = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DownloadPage);
			return cb_downloadPage;
		}

		/// <summary>
		/// Receives Java's call to downloadPage() and sends it to the managed DownloadPage.
		/// </summary>
		static void n_DownloadPage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Components.Downloads.ProgressiveDownloader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.ProgressiveDownloader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DownloadPage ();
		}

		/// <summary>
		/// Protected like DownloadContent; calling it runs the Java downloadPage() body.
		/// </summary>
		[Register ("downloadPage", "()V", "GetDownloadPageHandler")]
		protected virtual unsafe void DownloadPage ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("downloadPage.()V", this, null);
			} finally {
			}
		}

		static Delegate GetDownloadPagesHandler ()
		{
			if (cb_downloadPages == null)
				cb_downloadPages = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DownloadPages);
			return cb_downloadPages;
		}

		/// <summary>
		/// Receives Java's call to downloadPages() and sends it to the managed DownloadPages.
		/// </summary>
		static void n_DownloadPages (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Components.Downloads.ProgressiveDownloader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.ProgressiveDownloader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DownloadPages ();
		}

		/// <summary>
		/// Public entry point that invokes Java downloadPages() with no arguments.
		/// </summary>
		[Register ("downloadPages", "()V", "GetDownloadPagesHandler")]
		public virtual unsafe void DownloadPages ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("downloadPages.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the field and method lookups for this Java class; every property and method above
		/// resolves through it using "name.signature" keys.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/components/downloads/ProgressiveDownloader", typeof (ProgressiveDownloader));
	}
}
