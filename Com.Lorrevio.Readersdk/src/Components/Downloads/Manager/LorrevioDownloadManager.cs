/*
 * Wraps a Java download-manager object so C# code can use it, and lets Java calls reach C#
 * overrides. Every property and method here forwards through JNI to the Java class named in the
 * Register attribute. Field properties read and write Java instance fields directly by name and
 * type descriptor. Methods turn strings and arrays into JNI local references, call the Java
 * method, copy arrays back and delete the references. The static handlers at the end go the other
 * way: they turn JNI arguments into managed values and call the virtual methods that managed
 * subclasses override. All members share the one static _members table, which resolves the Java
 * class and its members.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Com.Lorrevio.Readersdk.Components.Downloads.DB;

namespace Com.Lorrevio.Readersdk.Components.Downloads.Manager {
	/// <summary>
	/// DoNotGenerateAcw tells the build that the Java class already exists, so no Java wrapper
	/// class is emitted for this type. The registered name must match that Java class exactly, or
	/// member lookups fail at run time.
	/// </summary>
	[Register ("com/lorrevio/readersdk/components/downloads/manager/LorrevioDownloadManager", DoNotGenerateAcw = true)]
	public class LorrevioDownloadManager : Java.Lang.Object {
		/// <summary>
		/// Single lookup table for the Java class and its fields and methods, shared by every
		/// instance. Each string key below is the Java member name plus its JNI descriptor, and
		/// that pair is what the lookup resolves.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/components/downloads/manager/LorrevioDownloadManager", typeof (LorrevioDownloadManager));

		/// <summary>
		/// Reads and writes the Java int field directly, so the Java setFailureTimeOut method does
		/// not run here. Use SetFailureTimeOut when the Java side's own setter logic should apply.
		/// </summary>
		[Register ("failureTimeOut")]
		public int FailureTimeOut {
			get {
				return _members.InstanceFields.GetInt32Value ("failureTimeOut.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("failureTimeOut.I", this, value);
			}
		}

		/// <summary>
		/// This getter and setter pattern repeats for each object-typed field below; only the field
		/// name and the type descriptor after the dot differ.
		/// </summary>
		[Register ("mContext")]
		protected Android.Content.Context MContext {
			get {
				var __v = _members.InstanceFields.GetObjectValue ("mContext.Landroid/content/Context;", this);
				// GetObjectValue returns a fresh local reference. TransferLocalRef hands it to the
				// returned wrapper, which is why the getter has no DeleteLocalRef of its own.
				return global::Java.Lang.Object.GetObject<Android.Content.Context> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The setter needs a JNI handle for the managed value, so it makes a temporary
				// local reference that the Java field will then point at.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mContext.Landroid/content/Context;", this, new JniObjectReference (native_value));
				} finally {
					// The Java field now holds the object itself, so the temporary local reference
					// can go. The finally deletes it even when SetValue throws, which keeps the
					// thread's limited local reference table from filling up.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Public, unlike most of the other fields, and typed as the raw Java ConcurrentHashMap.
		/// Callers therefore get an untyped Java map and must cast its keys and values themselves.
		/// </summary>
		[Register ("mCurrentDownloads")]
		public Java.Util.Concurrent.ConcurrentHashMap MCurrentDownloads {
			get {
				var __v = _members.InstanceFields.GetObjectValue ("mCurrentDownloads.Ljava/util/concurrent/ConcurrentHashMap;", this);
				return global::Java.Lang.Object.GetObject<Java.Util.Concurrent.ConcurrentHashMap> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mCurrentDownloads.Ljava/util/concurrent/ConcurrentHashMap;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same field pattern as MContext; the descriptor names the DownloadDbHelper Java class
		/// from the imported DB namespace.
		/// </summary>
		[Register ("mDbHelper")]
		protected DownloadDbHelper MDbHelper {
			get {
				var __v = _members.InstanceFields.GetObjectValue ("mDbHelper.Lcom/lorrevio/readersdk/components/downloads/db/DownloadDbHelper;", this);
				return global::Java.Lang.Object.GetObject<DownloadDbHelper> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mDbHelper.Lcom/lorrevio/readersdk/components/downloads/db/DownloadDbHelper;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Holds an Android.App.DownloadManager from the platform, read and written directly as a
		/// Java field.
		/// </summary>
		[Register ("mDownloadManager")]
		protected Android.App.DownloadManager MDownloadManager {
			get {
				var __v = _members.InstanceFields.GetObjectValue ("mDownloadManager.Landroid/app/DownloadManager;", this);
				return global::Java.Lang.Object.GetObject<Android.App.DownloadManager> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mDownloadManager.Landroid/app/DownloadManager;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same field pattern; the descriptor points at the DownloadObserver class in this
		/// manager's own Java package.
		/// </summary>
		[Register ("mDownloadObserver")]
		protected DownloadObserver MDownloadObserver {
			get {
				var __v = _members.InstanceFields.GetObjectValue ("mDownloadObserver.Lcom/lorrevio/readersdk/components/downloads/manager/DownloadObserver;", this);
				return global::Java.Lang.Object.GetObject<DownloadObserver> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mDownloadObserver.Lcom/lorrevio/readersdk/components/downloads/manager/DownloadObserver;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same field pattern for the DownloadManagerReceiver field in this package.
		/// </summary>
		[Register ("mDownloadReceiver")]
		protected DownloadManagerReceiver MDownloadReceiver {
			get {
				var __v = _members.InstanceFields.GetObjectValue ("mDownloadReceiver.Lcom/lorrevio/readersdk/components/downloads/manager/DownloadManagerReceiver;", this);
				return global::Java.Lang.Object.GetObject<DownloadManagerReceiver> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mDownloadReceiver.Lcom/lorrevio/readersdk/components/downloads/manager/DownloadManagerReceiver;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// A java.util.Timer field. Like every field setter here, assigning it replaces the Java
		/// reference only; nothing on the old timer is called.
		/// </summary>
		[Register ("mTimer")]
		protected Java.Util.Timer MTimer {
			get {
				var __v = _members.InstanceFields.GetObjectValue ("mTimer.Ljava/util/Timer;", this);
				return global::Java.Lang.Object.GetObject<Java.Util.Timer> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mTimer.Ljava/util/Timer;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The Java field is an ArrayList, but it is exposed through the non-generic IList, so
		/// element types are not checked on the C# side.
		/// </summary>
		[Register ("mTimestamps")]
		public System.Collections.IList MTimestamps {
			get {
				var __v = _members.InstanceFields.GetObjectValue ("mTimestamps.Ljava/util/ArrayList;", this);
				// JavaList.FromJniHandle takes ownership of the local reference through
				// TransferLocalRef, just as GetObject does for the other fields.
				return JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// JavaList.ToLocalJniHandle turns any managed IList into a Java list handle. The
				// finally then releases that handle the same way the other setters do.
				IntPtr native_value = JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mTimestamps.Ljava/util/ArrayList;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same field pattern for a java.util.TimerTask field. It is separate from MTimer and from
		/// the CreateTimerTask method below, and reading it calls nothing on the Java side.
		/// </summary>
		[Register ("timerTask")]
		protected Java.Util.TimerTask TimerTask {
			get {
				var __v = _members.InstanceFields.GetObjectValue ("timerTask.Ljava/util/TimerTask;", this);
				return global::Java.Lang.Object.GetObject<Java.Util.TimerTask> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("timerTask.Ljava/util/TimerTask;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Raw handle of the Java class, taken from the shared _members table.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the base Java.Lang.Object access to the shared table, so inherited members resolve
		/// against the same Java class.
		/// </summary>
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the runtime detect a managed subclass. When the
		/// runtime type of this is not LorrevioDownloadManager, the Invoke* calls use a non-virtual
		/// call. That way a subclass override calling base reaches the Java implementation instead
		/// of looping back into itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Compared with GetType() by the invocation helpers to choose between a virtual and a
		/// non-virtual Java call.
		/// </summary>
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java object must get a managed wrapper. transfer tells the base
		/// class whether it now owns javaReference or must add its own reference.
		/// </summary>
		protected LorrevioDownloadManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The descriptor (Landroid/content/Context;)V selects the Java constructor that takes one
		/// Context and returns void.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe LorrevioDownloadManager (Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;)V";

			// A non-zero Handle means the Java object already exists and is bound to this managed
			// instance. In that case a second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// One JNI argument slot matches the one Context parameter. A null context is passed as
			// IntPtr.Zero, so Java receives null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
			// StartCreateInstance receives GetType(), so a managed subclass gets its own Java peer
			// class instead of the base Java class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			// The handle has to be attached before FinishCreateInstance, because that step is
			// given this and works on the Java object through it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Second half of construction; it uses the same descriptor and arguments as
			// StartCreateInstance.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

			/// <summary>
			/// The third Register argument names the static handler that the runtime uses when a
			/// managed subclass overrides this method.
			/// </summary>
			[Register ("addDownloadListener", "(Ljava/lang/String;[Ljava/lang/Object;)V", "GetAddDownloadListener_Ljava_lang_String_arrayLjava_lang_Object_Handler")]
			public virtual unsafe void AddDownloadListener (string url, Java.Lang.Object[] extraPacket)
			{
				IntPtr native_url = JNIEnv.NewString (url);
				// Builds a Java Object[] from the managed array so Java receives a real array
				// argument rather than a managed object.
				IntPtr native_extraPacket = JNIEnv.NewArray<Java.Lang.Object> (extraPacket);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_url);
					__args [1] = new JniArgumentValue (native_extraPacket);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("addDownloadListener.(Ljava/lang/String;[Ljava/lang/Object;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_url);
					// Only a non-null managed array gets its elements copied back, because there
					// is no managed array to receive them otherwise.
					if (extraPacket != null) {
						// Copies the Java array's contents back, so element changes made on the
						// Java side show up in the caller's extraPacket array after the call.
						JNIEnv.CopyArray<Java.Lang.Object> (native_extraPacket, extraPacket);
						JNIEnv.DeleteLocalRef (native_extraPacket);
					}
				}
			}
			
			/// <summary>
			/// Takes no arguments, so null is passed as the argument pointer and there are no local
			/// references to free.
			/// </summary>
			[Register ("cancelAllDownloads", "()V", "GetCancelAllDownloadsHandler")]
			public virtual unsafe void CancelAllDownloads ()
			{
				_members.InstanceMethods.InvokeVirtualVoidMethod ("cancelAllDownloads.()V", this, null);
			}
			
			/// <summary>
			/// The descriptor's second parameter is com/lorrevio/httputils/DownloaderException, so
			/// exception has to be a wrapper of that Java class.
			/// </summary>
			[Register ("cancelDownload", "(Ljava/lang/String;Lcom/lorrevio/httputils/DownloaderException;)V", "GetCancelDownload_Ljava_lang_String_Lcom_lorrevio_httputils_DownloaderException_Handler")]
			public virtual unsafe void CancelDownload (string url, Com.Lorrevio.Httputils.DownloaderException exception)
			{
				IntPtr native_url = JNIEnv.NewString (url);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_url);
					// The exception already has a Java handle of its own, so it is passed directly
					// with no temporary reference. A null exception becomes IntPtr.Zero.
					__args [1] = new JniArgumentValue (exception == null ? IntPtr.Zero : exception.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("cancelDownload.(Ljava/lang/String;Lcom/lorrevio/httputils/DownloaderException;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_url);
				}
			}

			/// <summary>
			/// Protected and virtual, so subclasses can override it. The base version only forwards
			/// to the Java method of the same name.
			/// </summary>
			[Register ("checkForMissingDownloads", "()V", "GetCheckForMissingDownloadsHandler")]
			protected virtual unsafe void CheckForMissingDownloads ()
			{
				_members.InstanceMethods.InvokeVirtualVoidMethod ("checkForMissingDownloads.()V", this, null);
			}

			/// <summary>
			/// Another no-argument protected call, forwarded like CheckForMissingDownloads.
			/// </summary>
			[Register ("createTimerTask", "()V", "GetCreateTimerTaskHandler")]
			protected virtual unsafe void CreateTimerTask ()
			{
				_members.InstanceMethods.InvokeVirtualVoidMethod ("createTimerTask.()V", this, null);
			}
			
			/// <summary>
			/// Six Java parameters in this order: three strings, a listener, an Object[] and a
			/// string. The argument slots below must follow that exact order.
			/// </summary>
			[Register ("download", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/lorrevio/readersdk/components/Listeners$ManagedDownloadListener;[Ljava/lang/Object;Ljava/lang/String;)V", "GetDownload_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_lorrevio_readersdk_components_Listeners_ManagedDownloadListener_arrayLjava_lang_Object_Ljava_lang_String_Handler")]
			public virtual unsafe void Download (string url, string description, string title, Com.Lorrevio.Readersdk.Components.Listeners.IManagedDownloadListener listener, Java.Lang.Object[] extraContent, string targetFileName)
			{
				IntPtr native_url = JNIEnv.NewString (url);
				IntPtr native_description = JNIEnv.NewString (description);
				IntPtr native_title = JNIEnv.NewString (title);
				IntPtr native_extraContent = JNIEnv.NewArray<Java.Lang.Object> (extraContent);
				IntPtr native_targetFileName = JNIEnv.NewString (targetFileName);
				try {
					// Slots 0 to 5 match the descriptor. For example, Download(u, d, t, null,
					// null, f) puts IntPtr.Zero in slots 3 and 4, so Java receives null for the
					// listener and for extraContent.
					JniArgumentValue* __args = stackalloc JniArgumentValue [6];
					__args [0] = new JniArgumentValue (native_url);
					__args [1] = new JniArgumentValue (native_description);
					__args [2] = new JniArgumentValue (native_title);
					// The listener interface is cast to Java.Lang.Object to reach its handle. An
					// implementation that does not derive from Java.Lang.Object makes this cast
					// throw InvalidCastException before the Java call.
					__args [3] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((Java.Lang.Object) listener).Handle);
					__args [4] = new JniArgumentValue (native_extraContent);
					__args [5] = new JniArgumentValue (native_targetFileName);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("download.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/lorrevio/readersdk/components/Listeners$ManagedDownloadListener;[Ljava/lang/Object;Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_url);
					JNIEnv.DeleteLocalRef (native_description);
					JNIEnv.DeleteLocalRef (native_title);
					// Arguments are cleaned up in the same order they were created. The
					// extraContent array is copied back before its reference is deleted, because
					// the copy reads through that handle.
					if (extraContent != null) {
						JNIEnv.CopyArray<Java.Lang.Object> (native_extraContent, extraContent);
						JNIEnv.DeleteLocalRef (native_extraContent);
					}
					JNIEnv.DeleteLocalRef (native_targetFileName);
				}
			}
			
			/// <summary>
			/// J in the descriptor is a Java long, so downloadId is passed by value in its slot and
			/// needs no reference cleanup; only the two strings are freed.
			/// </summary>
			[Register ("downloadComplete", "(JLjava/lang/String;Ljava/lang/String;)V", "GetDownloadComplete_JLjava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe void DownloadComplete (long downloadId, string uri, string url)
			{
				IntPtr native_uri = JNIEnv.NewString (uri);
				IntPtr native_url = JNIEnv.NewString (url);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					// The 64-bit id fits directly in a JniArgumentValue; both C# long and Java
					// long are 64 bits, so nothing is narrowed.
					__args [0] = new JniArgumentValue (downloadId);
					__args [1] = new JniArgumentValue (native_uri);
					__args [2] = new JniArgumentValue (native_url);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("downloadComplete.(JLjava/lang/String;Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_uri);
					JNIEnv.DeleteLocalRef (native_url);
				}
			}
			
			/// <summary>
			/// Forwards the url string alone and frees its local reference afterward.
			/// </summary>
			[Register ("fileNoLongerNeeded", "(Ljava/lang/String;)V", "GetFileNoLongerNeeded_Ljava_lang_String_Handler")]
			public virtual unsafe void FileNoLongerNeeded (string url)
			{
				IntPtr native_url = JNIEnv.NewString (url);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_url);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("fileNoLongerNeeded.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_url);
				}
			}

			/// <summary>
			/// Java returns an ArrayList, which is presented as IList&lt;string&gt;. Elements are
			/// read as strings only when they are accessed.
			/// </summary>
			[Register ("findActiveDownloads", "()Ljava/util/ArrayList;", "GetFindActiveDownloadsHandler")]
			public virtual unsafe System.Collections.Generic.IList<string> FindActiveDownloads ()
			{
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("findActiveDownloads.()Ljava/util/ArrayList;", this, null);
				// TransferLocalRef gives the returned list ownership of the result reference, so
				// nothing is deleted here.
				return JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			
			/// <summary>
			/// Returns the Java int result as is. The meaning of each value belongs to the Java
			/// method, not to this wrapper.
			/// </summary>
			[Register ("getDownloadReason", "(Ljava/lang/String;)I", "GetGetDownloadReason_Ljava_lang_String_Handler")]
			public virtual unsafe int GetDownloadReason (string url)
			{
				IntPtr native_url = JNIEnv.NewString (url);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_url);
					// The return value is computed before the finally runs, so the url reference
					// is still valid during the call and is freed afterward.
					return _members.InstanceMethods.InvokeVirtualInt32Method ("getDownloadReason.(Ljava/lang/String;)I", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_url);
				}
			}
			
			/// <summary>
			/// Same shape as GetDownloadReason: one string in, one Java int out, unchanged.
			/// </summary>
			[Register ("getDownloadStatus", "(Ljava/lang/String;)I", "GetGetDownloadStatus_Ljava_lang_String_Handler")]
			public virtual unsafe int GetDownloadStatus (string url)
			{
				IntPtr native_url = JNIEnv.NewString (url);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_url);
					return _members.InstanceMethods.InvokeVirtualInt32Method ("getDownloadStatus.(Ljava/lang/String;)I", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_url);
				}
			}
			
			/// <summary>
			/// Protected and virtual. Its argument order is url, extraContent, listener, which
			/// differs from the order used by Download.
			/// </summary>
			[Register ("insufficientSpace", "(Ljava/lang/String;[Ljava/lang/Object;Lcom/lorrevio/readersdk/components/Listeners$ManagedDownloadListener;)V", "GetInsufficientSpace_Ljava_lang_String_arrayLjava_lang_Object_Lcom_lorrevio_readersdk_components_Listeners_ManagedDownloadListener_Handler")]
			protected virtual unsafe void InsufficientSpace (string url, Java.Lang.Object[] extraContent, Com.Lorrevio.Readersdk.Components.Listeners.IManagedDownloadListener listener)
			{
				IntPtr native_url = JNIEnv.NewString (url);
				IntPtr native_extraContent = JNIEnv.NewArray<Java.Lang.Object> (extraContent);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (native_url);
					__args [1] = new JniArgumentValue (native_extraContent);
					__args [2] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((Java.Lang.Object) listener).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("insufficientSpace.(Ljava/lang/String;[Ljava/lang/Object;Lcom/lorrevio/readersdk/components/Listeners$ManagedDownloadListener;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_url);
					if (extraContent != null) {
						JNIEnv.CopyArray<Java.Lang.Object> (native_extraContent, extraContent);
						JNIEnv.DeleteLocalRef (native_extraContent);
					}
				}
			}
			
			/// <summary>
			/// Z in the descriptor is a Java boolean, which InvokeVirtualBooleanMethod converts to
			/// a C# bool.
			/// </summary>
			[Register ("isDownloading", "(Ljava/lang/String;)Z", "GetIsDownloading_Ljava_lang_String_Handler")]
			public virtual unsafe bool IsDownloading (string url)
			{
				IntPtr native_url = JNIEnv.NewString (url);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_url);
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isDownloading.(Ljava/lang/String;)Z", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_url);
				}
			}
			
			/// <summary>
			/// Java returns a HashMap, presented as a dictionary keyed by boxed Java.Lang.Long.
			/// Lookups therefore need Java.Lang.Long keys, not C# long values.
			/// </summary>
			[Register ("queryExistingDownloads", "()Ljava/util/HashMap;", "GetQueryExistingDownloadsHandler")]
			public virtual unsafe System.Collections.Generic.IDictionary<Java.Lang.Long, Com.Lorrevio.Readersdk.Components.Objects.DownloadStub> QueryExistingDownloads ()
			{
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("queryExistingDownloads.()Ljava/util/HashMap;", this, null);
				// The dictionary wraps the returned reference and takes ownership of it through
				// TransferLocalRef.
				return JavaDictionary<Java.Lang.Long, Com.Lorrevio.Readersdk.Components.Objects.DownloadStub>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			
			/// <summary>
			/// Java returns an ArrayList, presented as IList&lt;DownloadStub&gt; and taking
			/// ownership of the reference like FindActiveDownloads does.
			/// </summary>
			[Register ("queryForWaitingDownloads", "()Ljava/util/ArrayList;", "GetQueryForWaitingDownloadsHandler")]
			public virtual unsafe System.Collections.Generic.IList<Com.Lorrevio.Readersdk.Components.Objects.DownloadStub> QueryForWaitingDownloads ()
			{
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("queryForWaitingDownloads.()Ljava/util/ArrayList;", this, null);
				return JavaList<Com.Lorrevio.Readersdk.Components.Objects.DownloadStub>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			
			/// <summary>
			/// Takes the numeric id rather than a url; the primitive long needs no reference
			/// cleanup.
			/// </summary>
			[Register ("removeDownload", "(J)V", "GetRemoveDownload_JHandler")]
			public virtual unsafe void RemoveDownload (long downloadId)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (downloadId);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("removeDownload.(J)V", this, __args);
			}
			
			/// <summary>
			/// Passes both the url and the listener handle. The listener must derive from
			/// Java.Lang.Object for the cast to succeed, just as in Download.
			/// </summary>
			[Register ("removeListener", "(Ljava/lang/String;Lcom/lorrevio/readersdk/components/Listeners$ManagedDownloadListener;)V", "GetRemoveListener_Ljava_lang_String_Lcom_lorrevio_readersdk_components_Listeners_ManagedDownloadListener_Handler")]
			public virtual unsafe void RemoveListener (string url, Com.Lorrevio.Readersdk.Components.Listeners.IManagedDownloadListener listener)
			{
				IntPtr native_url = JNIEnv.NewString (url);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_url);
					__args [1] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((Java.Lang.Object) listener).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("removeListener.(Ljava/lang/String;Lcom/lorrevio/readersdk/components/Listeners$ManagedDownloadListener;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_url);
				}
			}
			
			/// <summary>
			/// Calls the Java setter method. The FailureTimeOut property instead writes the field
			/// directly.
			/// </summary>
			[Register ("setFailureTimeOut", "(I)V", "GetSetFailureTimeOut_IHandler")]
			public virtual unsafe void SetFailureTimeOut (int timeout)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (timeout);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setFailureTimeOut.(I)V", this, __args);
			}
			
			/// <summary>
			/// Cache for the delegate handed to JNI. It is filled on first use and reused for every
			/// later registration.
			/// </summary>
			static System.Delegate cb_addDownloadListener_Ljava_lang_String_arrayLjava_lang_Object_;
#pragma warning disable 0169
			/// <summary>
			/// The runtime finds this handler through the name given in AddDownloadListener's
			/// Register attribute, not through any direct call. That is why warning 0169 is turned
			/// off around these members.
			/// </summary>
			static System.Delegate GetAddDownloadListener_Ljava_lang_String_arrayLjava_lang_Object_Handler ()
			{
				if (cb_addDownloadListener_Ljava_lang_String_arrayLjava_lang_Object_ == null)
					cb_addDownloadListener_Ljava_lang_String_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddDownloadListener_Ljava_lang_String_arrayLjava_lang_Object_);
				return cb_addDownloadListener_Ljava_lang_String_arrayLjava_lang_Object_;
			}

			/// <summary>
			/// Entry point used when Java calls addDownloadListener on an object whose managed
			/// class overrides it. Its first two parameters are the JNI environment and the Java
			/// this reference.
			/// </summary>
			static void n_AddDownloadListener_Ljava_lang_String_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url, IntPtr native_extraPacket)
			{
				// DoNotTransfer is used because Java owns the references passed into a native
				// method, so the managed side must not free them. The same reasoning applies to
				// each conversion below.
				global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string url = Android.Runtime.JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Object[] extraPacket = (global::Java.Lang.Object[]) global::Android.Runtime.JNIEnv.GetArray (native_extraPacket, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
				__this.AddDownloadListener (url, extraPacket);
				// Writes the managed array's elements back into the Java array, so the Java caller
				// sees any changes the managed override made.
				if (extraPacket != null)
					global::Android.Runtime.JNIEnv.CopyArray (extraPacket, native_extraPacket);
			}
#pragma warning restore 0169

			/// <summary>
			/// Same lazy-cache pattern as above, for the no-argument cancelAllDownloads.
			/// </summary>
			static System.Delegate cb_cancelAllDownloads;
#pragma warning disable 0169
			static System.Delegate GetCancelAllDownloadsHandler ()
			{
				if (cb_cancelAllDownloads == null)
					cb_cancelAllDownloads = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelAllDownloads);
				return cb_cancelAllDownloads;
			}

			/// <summary>
			/// Looks up the managed peer and calls the virtual method, so a subclass override runs.
			/// </summary>
			static void n_CancelAllDownloads (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.CancelAllDownloads ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for the cancelDownload callback, which takes a string and an
			/// exception.
			/// </summary>
			static System.Delegate cb_cancelDownload_Ljava_lang_String_Lcom_lorrevio_httputils_DownloaderException_;
#pragma warning disable 0169
			static System.Delegate GetCancelDownload_Ljava_lang_String_Lcom_lorrevio_httputils_DownloaderException_Handler ()
			{
				if (cb_cancelDownload_Ljava_lang_String_Lcom_lorrevio_httputils_DownloaderException_ == null)
					cb_cancelDownload_Ljava_lang_String_Lcom_lorrevio_httputils_DownloaderException_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_CancelDownload_Ljava_lang_String_Lcom_lorrevio_httputils_DownloaderException_);
				return cb_cancelDownload_Ljava_lang_String_Lcom_lorrevio_httputils_DownloaderException_;
			}

			static void n_CancelDownload_Ljava_lang_String_Lcom_lorrevio_httputils_DownloaderException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url, IntPtr native_exception)
			{
				global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string url = Android.Runtime.JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
				// Wraps the incoming exception reference without taking ownership; a null Java
				// reference produces no exception object.
				global::Com.Lorrevio.Httputils.DownloaderException exception = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Httputils.DownloaderException> (native_exception, JniHandleOwnership.DoNotTransfer);
				__this.CancelDownload (url, exception);
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for the protected checkForMissingDownloads callback.
			/// </summary>
			static System.Delegate cb_checkForMissingDownloads;
#pragma warning disable 0169
			static System.Delegate GetCheckForMissingDownloadsHandler ()
			{
				if (cb_checkForMissingDownloads == null)
					cb_checkForMissingDownloads = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CheckForMissingDownloads);
				return cb_checkForMissingDownloads;
			}

			static void n_CheckForMissingDownloads (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.CheckForMissingDownloads ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for the protected createTimerTask callback.
			/// </summary>
			static System.Delegate cb_createTimerTask;
#pragma warning disable 0169
			static System.Delegate GetCreateTimerTaskHandler ()
			{
				if (cb_createTimerTask == null)
					cb_createTimerTask = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CreateTimerTask);
				return cb_createTimerTask;
			}

			static void n_CreateTimerTask (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.CreateTimerTask ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for the six-argument download callback; its Action type lists eight
			/// IntPtr values, the JNI environment and this followed by the six arguments.
			/// </summary>
			static System.Delegate cb_download_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_lorrevio_readersdk_components_Listeners_ManagedDownloadListener_arrayLjava_lang_Object_Ljava_lang_String_;
#pragma warning disable 0169
			static System.Delegate GetDownload_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_lorrevio_readersdk_components_Listeners_ManagedDownloadListener_arrayLjava_lang_Object_Ljava_lang_String_Handler ()
			{
				if (cb_download_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_lorrevio_readersdk_components_Listeners_ManagedDownloadListener_arrayLjava_lang_Object_Ljava_lang_String_ == null)
					cb_download_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_lorrevio_readersdk_components_Listeners_ManagedDownloadListener_arrayLjava_lang_Object_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Download_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_lorrevio_readersdk_components_Listeners_ManagedDownloadListener_arrayLjava_lang_Object_Ljava_lang_String_);
				return cb_download_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_lorrevio_readersdk_components_Listeners_ManagedDownloadListener_arrayLjava_lang_Object_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts each of the six Java arguments in descriptor order before calling Download
			/// on the managed peer.
			/// </summary>
			static void n_Download_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_lorrevio_readersdk_components_Listeners_ManagedDownloadListener_arrayLjava_lang_Object_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url, IntPtr native_description, IntPtr native_title, IntPtr native_listener, IntPtr native_extraContent, IntPtr native_targetFileName)
			{
				global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string url = Android.Runtime.JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
				string description = Android.Runtime.JNIEnv.GetString (native_description, JniHandleOwnership.DoNotTransfer);
				string title = Android.Runtime.JNIEnv.GetString (native_title, JniHandleOwnership.DoNotTransfer);
				// Gets a managed view of the Java listener so the override receives an
				// IManagedDownloadListener rather than a raw handle.
				global::Com.Lorrevio.Readersdk.Components.Listeners.IManagedDownloadListener listener = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Listeners.IManagedDownloadListener> (native_listener, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Object[] extraContent = (global::Java.Lang.Object[]) global::Android.Runtime.JNIEnv.GetArray (native_extraContent, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
				string targetFileName = Android.Runtime.JNIEnv.GetString (native_targetFileName, JniHandleOwnership.DoNotTransfer);
				__this.Download (url, description, title, listener, extraContent, targetFileName);
				// As in the other array callbacks, element changes made by the override are
				// written back into the Java Object[].
				if (extraContent != null)
					global::Android.Runtime.JNIEnv.CopyArray (extraContent, native_extraContent);
			}
#pragma warning restore 0169

			/// <summary>
			/// The Action signature has a long in third place because downloadId arrives as a
			/// primitive, with no handle to convert.
			/// </summary>
			static System.Delegate cb_downloadComplete_JLjava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			static System.Delegate GetDownloadComplete_JLjava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_downloadComplete_JLjava_lang_String_Ljava_lang_String_ == null)
					cb_downloadComplete_JLjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, IntPtr, IntPtr>) n_DownloadComplete_JLjava_lang_String_Ljava_lang_String_);
				return cb_downloadComplete_JLjava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the two strings and passes downloadId straight through to DownloadComplete.
			/// </summary>
			static void n_DownloadComplete_JLjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, long downloadId, IntPtr native_uri, IntPtr native_url)
			{
				global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string uri = Android.Runtime.JNIEnv.GetString (native_uri, JniHandleOwnership.DoNotTransfer);
				string url = Android.Runtime.JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
				__this.DownloadComplete (downloadId, uri, url);
			}
#pragma warning restore 0169

			
			/// <summary>
			/// Delegate cache for the single-string fileNoLongerNeeded callback.
			/// </summary>
			static System.Delegate cb_fileNoLongerNeeded_Ljava_lang_String_;
#pragma warning disable 0169
			static System.Delegate GetFileNoLongerNeeded_Ljava_lang_String_Handler ()
			{
				if (cb_fileNoLongerNeeded_Ljava_lang_String_ == null)
					cb_fileNoLongerNeeded_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_FileNoLongerNeeded_Ljava_lang_String_);
				return cb_fileNoLongerNeeded_Ljava_lang_String_;
			}

			static void n_FileNoLongerNeeded_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
			{
				global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string url = Android.Runtime.JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
				__this.FileNoLongerNeeded (url);
			}
#pragma warning restore 0169

			/// <summary>
			/// Uses Func rather than Action because this callback returns a reference to Java.
			/// </summary>
			static System.Delegate cb_findActiveDownloads;
#pragma warning disable 0169
			static System.Delegate GetFindActiveDownloadsHandler ()
			{
				if (cb_findActiveDownloads == null)
					cb_findActiveDownloads = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_FindActiveDownloads);
				return cb_findActiveDownloads;
			}

			/// <summary>
			/// The result from the override is turned into a Java list handle so Java receives an
			/// ArrayList-compatible object.
			/// </summary>
			static IntPtr n_FindActiveDownloads (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// ToLocalJniHandle returns a new local reference. JNI releases it once the native
				// method returns to Java, so it is not deleted here.
				return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.FindActiveDownloads ());
			}
#pragma warning restore 0169

			/// <summary>
			/// The Func ends in int, which becomes the Java int result of getDownloadReason.
			/// </summary>
			static System.Delegate cb_getDownloadReason_Ljava_lang_String_;
#pragma warning disable 0169
			static System.Delegate GetGetDownloadReason_Ljava_lang_String_Handler ()
			{
				if (cb_getDownloadReason_Ljava_lang_String_ == null)
					cb_getDownloadReason_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetDownloadReason_Ljava_lang_String_);
				return cb_getDownloadReason_Ljava_lang_String_;
			}

			/// <summary>
			/// Returns the override's int unchanged to the Java caller.
			/// </summary>
			static int n_GetDownloadReason_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
			{
				global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string url = Android.Runtime.JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
				int __ret = __this.GetDownloadReason (url);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Same pattern as getDownloadReason, for getDownloadStatus.
			/// </summary>
			static System.Delegate cb_getDownloadStatus_Ljava_lang_String_;
#pragma warning disable 0169
			static System.Delegate GetGetDownloadStatus_Ljava_lang_String_Handler ()
			{
				if (cb_getDownloadStatus_Ljava_lang_String_ == null)
					cb_getDownloadStatus_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetDownloadStatus_Ljava_lang_String_);
				return cb_getDownloadStatus_Ljava_lang_String_;
			}

			static int n_GetDownloadStatus_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
			{
				global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string url = Android.Runtime.JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
				int __ret = __this.GetDownloadStatus (url);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for the protected insufficientSpace callback; its argument order is
			/// url, extraContent, listener.
			/// </summary>
			static System.Delegate cb_insufficientSpace_Ljava_lang_String_arrayLjava_lang_Object_Lcom_lorrevio_readersdk_components_Listeners_ManagedDownloadListener_;
#pragma warning disable 0169
			static System.Delegate GetInsufficientSpace_Ljava_lang_String_arrayLjava_lang_Object_Lcom_lorrevio_readersdk_components_Listeners_ManagedDownloadListener_Handler ()
			{
				if (cb_insufficientSpace_Ljava_lang_String_arrayLjava_lang_Object_Lcom_lorrevio_readersdk_components_Listeners_ManagedDownloadListener_ == null)
					cb_insufficientSpace_Ljava_lang_String_arrayLjava_lang_Object_Lcom_lorrevio_readersdk_components_Listeners_ManagedDownloadListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_InsufficientSpace_Ljava_lang_String_arrayLjava_lang_Object_Lcom_lorrevio_readersdk_components_Listeners_ManagedDownloadListener_);
				return cb_insufficientSpace_Ljava_lang_String_arrayLjava_lang_Object_Lcom_lorrevio_readersdk_components_Listeners_ManagedDownloadListener_;
			}

			/// <summary>
			/// Converts the array and the listener, calls the override, then copies the array back
			/// as the other array callbacks do.
			/// </summary>
			static void n_InsufficientSpace_Ljava_lang_String_arrayLjava_lang_Object_Lcom_lorrevio_readersdk_components_Listeners_ManagedDownloadListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url, IntPtr native_extraContent, IntPtr native_listener)
			{
				global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string url = Android.Runtime.JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Object[] extraContent = (global::Java.Lang.Object[]) global::Android.Runtime.JNIEnv.GetArray (native_extraContent, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
				global::Com.Lorrevio.Readersdk.Components.Listeners.IManagedDownloadListener listener = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Listeners.IManagedDownloadListener> (native_listener, JniHandleOwnership.DoNotTransfer);
				__this.InsufficientSpace (url, extraContent, listener);
				// Skipped when Java passed a null array, because there is then no managed copy to
				// write back from.
				if (extraContent != null)
					global::Android.Runtime.JNIEnv.CopyArray (extraContent, native_extraContent);
			}
#pragma warning restore 0169

			/// <summary>
			/// The Func ends in bool, which JNI returns to Java as a boolean.
			/// </summary>
			static System.Delegate cb_isDownloading_Ljava_lang_String_;
#pragma warning disable 0169
			static System.Delegate GetIsDownloading_Ljava_lang_String_Handler ()
			{
				if (cb_isDownloading_Ljava_lang_String_ == null)
					cb_isDownloading_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsDownloading_Ljava_lang_String_);
				return cb_isDownloading_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the url, calls IsDownloading on the peer and returns its answer.
			/// </summary>
			static bool n_IsDownloading_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
			{
				global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string url = Android.Runtime.JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.IsDownloading (url);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for the callback that returns the HashMap of existing downloads.
			/// </summary>
			static System.Delegate cb_queryExistingDownloads;
#pragma warning disable 0169
			static System.Delegate GetQueryExistingDownloadsHandler ()
			{
				if (cb_queryExistingDownloads == null)
					cb_queryExistingDownloads = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_QueryExistingDownloads);
				return cb_queryExistingDownloads;
			}

			static IntPtr n_QueryExistingDownloads (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The dictionary from the override is turned into a Java map handle. That local
				// reference is returned to Java and is not freed here.
				return global::Android.Runtime.JavaDictionary<global::Java.Lang.Long, global::Com.Lorrevio.Readersdk.Components.Objects.DownloadStub>.ToLocalJniHandle (__this.QueryExistingDownloads ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for the callback that returns the list of waiting downloads.
			/// </summary>
			static System.Delegate cb_queryForWaitingDownloads;
#pragma warning disable 0169
			static System.Delegate GetQueryForWaitingDownloadsHandler ()
			{
				if (cb_queryForWaitingDownloads == null)
					cb_queryForWaitingDownloads = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_QueryForWaitingDownloads);
				return cb_queryForWaitingDownloads;
			}

			static IntPtr n_QueryForWaitingDownloads (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Turns the override's list into a Java list handle for the Java caller.
				return global::Android.Runtime.JavaList<global::Com.Lorrevio.Readersdk.Components.Objects.DownloadStub>.ToLocalJniHandle (__this.QueryForWaitingDownloads ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for removeDownload; its Action includes the primitive long id.
			/// </summary>
			static System.Delegate cb_removeDownload_J;
#pragma warning disable 0169
			static System.Delegate GetRemoveDownload_JHandler ()
			{
				if (cb_removeDownload_J == null)
					cb_removeDownload_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_RemoveDownload_J);
				return cb_removeDownload_J;
			}

			/// <summary>
			/// The id arrives as a long and goes straight to RemoveDownload with no conversion.
			/// </summary>
			static void n_RemoveDownload_J (IntPtr jnienv, IntPtr native__this, long downloadId)
			{
				global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.RemoveDownload (downloadId);
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for removeListener, which takes a url and a listener.
			/// </summary>
			static System.Delegate cb_removeListener_Ljava_lang_String_Lcom_lorrevio_readersdk_components_Listeners_ManagedDownloadListener_;
#pragma warning disable 0169
			static System.Delegate GetRemoveListener_Ljava_lang_String_Lcom_lorrevio_readersdk_components_Listeners_ManagedDownloadListener_Handler ()
			{
				if (cb_removeListener_Ljava_lang_String_Lcom_lorrevio_readersdk_components_Listeners_ManagedDownloadListener_ == null)
					cb_removeListener_Ljava_lang_String_Lcom_lorrevio_readersdk_components_Listeners_ManagedDownloadListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_RemoveListener_Ljava_lang_String_Lcom_lorrevio_readersdk_components_Listeners_ManagedDownloadListener_);
				return cb_removeListener_Ljava_lang_String_Lcom_lorrevio_readersdk_components_Listeners_ManagedDownloadListener_;
			}

			static void n_RemoveListener_Ljava_lang_String_Lcom_lorrevio_readersdk_components_Listeners_ManagedDownloadListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url, IntPtr native_listener)
			{
				global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string url = Android.Runtime.JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
				// Wraps the Java listener without taking ownership before passing it to the
				// override.
				global::Com.Lorrevio.Readersdk.Components.Listeners.IManagedDownloadListener listener = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Listeners.IManagedDownloadListener> (native_listener, JniHandleOwnership.DoNotTransfer);
				__this.RemoveListener (url, listener);
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for setFailureTimeOut; the int timeout arrives as a primitive.
			/// </summary>
			static System.Delegate cb_setFailureTimeOut_I;
#pragma warning disable 0169
			static System.Delegate GetSetFailureTimeOut_IHandler ()
			{
				if (cb_setFailureTimeOut_I == null)
					cb_setFailureTimeOut_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFailureTimeOut_I);
				return cb_setFailureTimeOut_I;
			}

			/// <summary>
			/// Calls the managed SetFailureTimeOut, so an override sees the value passed from Java.
			/// </summary>
			static void n_SetFailureTimeOut_I (IntPtr jnienv, IntPtr native__this, int timeout)
			{
				global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetFailureTimeOut (timeout);
			}
#pragma warning restore 0169
	}
}
