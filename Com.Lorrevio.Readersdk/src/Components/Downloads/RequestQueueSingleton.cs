/*
 * Exposes a Java download coordinator to C# through JNI, covering its static and instance fields,
 * its methods and its nested DownloadListener interface. Every accessor looks up a Java member in
 * the shared _members table using a "name.signature" key, turns managed arguments into JNI
 * references, invokes the Java member, wraps the result and deletes any local references it
 * created. Calls go both ways. Managed callers reach Java through the virtual Invoke methods, and
 * Java reaches managed overrides through the static n_ callbacks, whose delegates the
 * Get...Handler methods create once and cache. The shared object is fetched with Instance, and its
 * fields hold Volley request queues, an image loader, two caches and a listener map.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorrevio.Readersdk.Components.Downloads
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorrevio.readersdk.components.downloads']/class[@name='RequestQueueSingleton']"
	[global::Android.Runtime.Register ("com/lorrevio/readersdk/components/downloads/RequestQueueSingleton", DoNotGenerateAcw=true)]
	public class RequestQueueSingleton : global::Java.Lang.Object {

		/// <summary>
		/// Reads and writes the Java static int field directly by the key "DEFAULT_RETRYTIMEOUT.I",
		/// where the text after the dot is the JNI type signature. No Java getter or setter runs,
		/// so a value written here is what every Java reader of the field sees next.
		/// </summary>
		[Register ("DEFAULT_RETRYTIMEOUT")]
		public static int DefaultRetrytimeout {
			get {
				const string __id = "DEFAULT_RETRYTIMEOUT.I";

				var __v = _members.StaticFields.GetInt32Value (__id);
				return __v;
			}
			set {
				const string __id = "DEFAULT_RETRYTIMEOUT.I";

				try {
					_members.StaticFields.SetValue (__id, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same direct static-field access as DefaultRetrytimeout, but for a Java float, which is
		/// why the key ends in "F" and the read uses GetSingleValue.
		/// </summary>
		[Register ("DENSITY")]
		public static float Density {
			get {
				const string __id = "DENSITY.F";

				var __v = _members.StaticFields.GetSingleValue (__id);
				return __v;
			}
			set {
				const string __id = "DENSITY.F";

				try {
					_members.StaticFields.SetValue (__id, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Static Java String field. The key's signature "Ljava/lang/String;" must match the Java
		/// declaration exactly, or the field lookup fails at runtime.
		/// </summary>
		[Register ("DEVICE_TYPE")]
		public static string DeviceType {
			get {
				const string __id = "DEVICE_TYPE.Ljava/lang/String;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				// GetObjectValue returns a local reference. TransferLocalRef lets GetString copy
				// the characters into a managed string and then release that reference, so
				// repeated reads do not pile up references.
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "DEVICE_TYPE.Ljava/lang/String;";

				// NewString creates a new Java string as a local reference. The field keeps its
				// own reference once assigned, so the finally block deletes this one whether
				// SetValue succeeds or throws.
				var native_value = JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Only a getter is bound, so C# can read this static Java String but has no way to assign
		/// it.
		/// </summary>
		[Register ("TAG")]
		protected static string Tag {
			get {
				const string __id = "TAG.Ljava/lang/String;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Instance fields are read through this wrapper's own Java peer, so each wrapper sees the
		/// queue stored on its own Java object. GetObject reuses an existing managed wrapper for
		/// the returned Java object or creates one, and it takes ownership of the local reference.
		/// </summary>
		[Register ("mBackgroundQueue")]
		protected global::Volley.RequestQueue MBackgroundQueue {
			get {
				const string __id = "mBackgroundQueue.Lcom/android/volley/RequestQueue;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Volley.RequestQueue> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mBackgroundQueue.Lcom/android/volley/RequestQueue;";

				// ToLocalJniHandle makes a new local reference to the value's Java object. It is
				// deleted after SetValue because the Java field now holds its own reference.
				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Direct access to the ImageLoader field. It follows the same read and write pattern as
		/// MBackgroundQueue, with only the signature in the key changed.
		/// </summary>
		[Register ("mImageLoader")]
		protected global::Volley.Toolbox.ImageLoader MImageLoader {
			get {
				const string __id = "mImageLoader.Lcom/android/volley/toolbox/ImageLoader;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Volley.Toolbox.ImageLoader> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mImageLoader.Lcom/android/volley/toolbox/ImageLoader;";

				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// A second RequestQueue field. It is separate from MBackgroundQueue and MRequestQueue, and
		/// each is addressed by its own field name in the key.
		/// </summary>
		[Register ("mImageQueue")]
		protected global::Volley.RequestQueue MImageQueue {
			get {
				const string __id = "mImageQueue.Lcom/android/volley/RequestQueue;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Volley.RequestQueue> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mImageQueue.Lcom/android/volley/RequestQueue;";

				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Direct access to the static field behind the shared object. Unlike Instance, reading it
		/// calls no Java method and returns whatever the field holds at that moment.
		/// </summary>
		[Register ("mInstance")]
		protected static global::Com.Lorrevio.Readersdk.Components.Downloads.RequestQueueSingleton MInstance {
			get {
				const string __id = "mInstance.Lcom/lorrevio/readersdk/components/downloads/RequestQueueSingleton;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.RequestQueueSingleton> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mInstance.Lcom/lorrevio/readersdk/components/downloads/RequestQueueSingleton;";

				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The Java field is declared as a HashMap. Reads wrap that same Java map in a
		/// JavaDictionary, so changes made through the returned IDictionary land in the Java map.
		/// </summary>
		[Register ("mListeners")]
		protected global::System.Collections.IDictionary MListeners {
			get {
				const string __id = "mListeners.Ljava/util/HashMap;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JavaDictionary.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "mListeners.Ljava/util/HashMap;";

				// Turns the managed dictionary into a local reference to a Java map before storing
				// it, then releases that reference like the other object setters.
				IntPtr native_value = JavaDictionary.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field typed as the Volley Cache interface. GetObject picks a managed wrapper for
		/// whichever Java class actually implements it.
		/// </summary>
		[Register ("mPermCache")]
		protected global::Volley.ICache MPermCache {
			get {
				const string __id = "mPermCache.Lcom/android/volley/Cache;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Volley.ICache> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mPermCache.Lcom/android/volley/Cache;";

				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The third RequestQueue field, and the one that the RequestQueue property's Java getter
		/// is named after.
		/// </summary>
		[Register ("mRequestQueue")]
		protected global::Volley.RequestQueue MRequestQueue {
			get {
				const string __id = "mRequestQueue.Lcom/android/volley/RequestQueue;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Volley.RequestQueue> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mRequestQueue.Lcom/android/volley/RequestQueue;";

				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Second Volley Cache field, alongside MPermCache. GetPermCacheEntry and GetTempCacheEntry
		/// each name one of the two.
		/// </summary>
		[Register ("mTempCache")]
		protected global::Volley.ICache MTempCache {
			get {
				const string __id = "mTempCache.Lcom/android/volley/Cache;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Volley.ICache> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mTempCache.Lcom/android/volley/Cache;";

				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Handle of the Java class itself, taken from _members. The new modifier hides the base
		/// member of the same name, so code in this type gets this class and not the base one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime this type's member table, so that member lookups made by the base
		/// class go to this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class handle that the Java.Lang.Object base reports as the threshold for this
		/// bound type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type registered in _members, reported as the threshold type next to
		/// ThresholdClass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle, and transfer says whether the wrapper takes over
		/// that reference. It is the only constructor here, so managed code gets instances through
		/// Instance, GetObject or subclasses.
		/// </summary>
		protected RequestQueueSingleton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Callback delegate, created on the first request by GetGetBackgroundQueueHandler and
		/// reused after that.
		/// </summary>
		static Delegate? cb_getBackgroundQueue;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in BackgroundQueue's Register attribute. The runtime calls it to
		/// get the native entry point when a managed subclass overrides that getter.
		/// </summary>
		static Delegate GetGetBackgroundQueueHandler ()
		{
			if (cb_getBackgroundQueue == null)
				cb_getBackgroundQueue = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBackgroundQueue);
			return cb_getBackgroundQueue;
		}

		/// <summary>
		/// Runs when Java calls getBackgroundQueue on an object whose managed type overrides
		/// BackgroundQueue. It finds the wrapper without taking ownership of native__this and
		/// returns a new local reference for the Java caller.
		/// </summary>
		static IntPtr n_GetBackgroundQueue (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.RequestQueueSingleton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BackgroundQueue);
		}
#pragma warning restore 0169

		/// <summary>
		/// InvokeVirtualObjectMethod calls the Java method virtually, so an override in a Java
		/// subclass runs. When this wrapper is a managed subclass, the Java base method is called
		/// non-virtually so the call does not loop back into the managed override.
		/// </summary>
		public virtual unsafe global::Volley.RequestQueue BackgroundQueue {
			[Register ("getBackgroundQueue", "()Lcom/android/volley/RequestQueue;", "GetGetBackgroundQueueHandler")]
			get {
				const string __id = "getBackgroundQueue.()Lcom/android/volley/RequestQueue;";

				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetObject takes ownership of the returned local reference and releases it.
					return global::Java.Lang.Object.GetObject<global::Volley.RequestQueue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for the ImageLoader getter. It is cached the same way as
		/// cb_getBackgroundQueue.
		/// </summary>
		static Delegate? cb_getImageLoader;
#pragma warning disable 0169
		static Delegate GetGetImageLoaderHandler ()
		{
			if (cb_getImageLoader == null)
				cb_getImageLoader = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetImageLoader);
			return cb_getImageLoader;
		}

		/// <summary>
		/// Java-to-managed entry for getImageLoader. It returns the managed override's loader as a
		/// fresh local reference.
		/// </summary>
		static IntPtr n_GetImageLoader (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.RequestQueueSingleton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ImageLoader);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getImageLoader on each read. No value is cached on the managed side.
		/// </summary>
		public virtual unsafe global::Volley.Toolbox.ImageLoader ImageLoader {
			[Register ("getImageLoader", "()Lcom/android/volley/toolbox/ImageLoader;", "GetGetImageLoaderHandler")]
			get {
				const string __id = "getImageLoader.()Lcom/android/volley/toolbox/ImageLoader;";

				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Volley.Toolbox.ImageLoader> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Static property with an empty connector string. A static Java method cannot be
		/// overridden, so no callback is registered. Each read calls getInstance again and wraps
		/// the object it returns.
		/// </summary>
		public static unsafe global::Com.Lorrevio.Readersdk.Components.Downloads.RequestQueueSingleton Instance {
			[Register ("getInstance", "()Lcom/lorrevio/readersdk/components/downloads/RequestQueueSingleton;", "")]
			get {
				const string __id = "getInstance.()Lcom/lorrevio/readersdk/components/downloads/RequestQueueSingleton;";

				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.RequestQueueSingleton> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for the PermCache getter. It is created once by
		/// GetGetPermCacheHandler.
		/// </summary>
		static Delegate? cb_getPermCache;
#pragma warning disable 0169
		static Delegate GetGetPermCacheHandler ()
		{
			if (cb_getPermCache == null)
				cb_getPermCache = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPermCache);
			return cb_getPermCache;
		}

		/// <summary>
		/// Java-to-managed entry for getPermCache, forwarding to the managed PermCache override.
		/// </summary>
		static IntPtr n_GetPermCache (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.RequestQueueSingleton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PermCache);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the Cache object that Java getPermCache gives back, wrapped through the Volley
		/// ICache binding.
		/// </summary>
		public virtual unsafe global::Volley.ICache PermCache {
			[Register ("getPermCache", "()Lcom/android/volley/Cache;", "GetGetPermCacheHandler")]
			get {
				const string __id = "getPermCache.()Lcom/android/volley/Cache;";

				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Volley.ICache> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for the RequestQueue getter. It is created once by
		/// GetGetRequestQueueHandler.
		/// </summary>
		static Delegate? cb_getRequestQueue;
#pragma warning disable 0169
		static Delegate GetGetRequestQueueHandler ()
		{
			if (cb_getRequestQueue == null)
				cb_getRequestQueue = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRequestQueue);
			return cb_getRequestQueue;
		}

		/// <summary>
		/// Java-to-managed entry for getRequestQueue. The queue goes back to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetRequestQueue (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.RequestQueueSingleton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RequestQueue);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getRequestQueue on each read, so any work that Java method does on access
		/// happens every time.
		/// </summary>
		public virtual unsafe global::Volley.RequestQueue RequestQueue {
			[Register ("getRequestQueue", "()Lcom/android/volley/RequestQueue;", "GetGetRequestQueueHandler")]
			get {
				const string __id = "getRequestQueue.()Lcom/android/volley/RequestQueue;";

				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Volley.RequestQueue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for addToRequestQueue. Its suffix encodes the Java parameter type,
		/// which keeps it apart from other overloads.
		/// </summary>
		static Delegate? cb_addToRequestQueue_Lcom_android_volley_Request_;
#pragma warning disable 0169
		static Delegate GetAddToRequestQueue_Lcom_android_volley_Request_Handler ()
		{
			if (cb_addToRequestQueue_Lcom_android_volley_Request_ == null)
				cb_addToRequestQueue_Lcom_android_volley_Request_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddToRequestQueue_Lcom_android_volley_Request_);
			return cb_addToRequestQueue_Lcom_android_volley_Request_;
		}

		/// <summary>
		/// Java-to-managed entry for addToRequestQueue. The request handle is borrowed, which is
		/// why it uses DoNotTransfer: the Java caller still owns that reference.
		/// </summary>
		static void n_AddToRequestQueue_Lcom_android_volley_Request_ (IntPtr jnienv, IntPtr native__this, IntPtr native_req)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.RequestQueueSingleton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var req = global::Java.Lang.Object.GetObject<global::Volley.Request> (native_req, JniHandleOwnership.DoNotTransfer)!;
			__this.AddToRequestQueue (req);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java method is generic in T, but the binding takes a raw Request. A request of any
		/// response type can be passed, and nothing checks T on the managed side.
		/// </summary>
		[Register ("addToRequestQueue", "(Lcom/android/volley/Request;)V", "GetAddToRequestQueue_Lcom_android_volley_Request_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public virtual unsafe void AddToRequestQueue (global::Volley.Request? req)
		{
			const string __id = "addToRequestQueue.(Lcom/android/volley/Request;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null request is passed as a zero handle, which Java receives as null.
				// Otherwise the request's existing handle is passed with no new reference, so
				// nothing needs deleting afterward.
				__args [0] = new JniArgumentValue ((req == null) ? IntPtr.Zero : ((global::Java.Lang.Object) req).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for the one-argument cancelDownload overload. The suffix separates it
		/// from the two-argument overload's delegate.
		/// </summary>
		static Delegate? cb_cancelDownload_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCancelDownload_Ljava_lang_String_Handler ()
		{
			if (cb_cancelDownload_Ljava_lang_String_ == null)
				cb_cancelDownload_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CancelDownload_Ljava_lang_String_);
			return cb_cancelDownload_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for cancelDownload(String). The Java string is copied into a
		/// managed string before the call is forwarded.
		/// </summary>
		static void n_CancelDownload_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.RequestQueueSingleton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer)!;
			__this.CancelDownload (url);
		}
#pragma warning restore 0169

		[Register ("cancelDownload", "(Ljava/lang/String;)V", "GetCancelDownload_Ljava_lang_String_Handler")]
		public virtual unsafe void CancelDownload (string? url)
		{
			const string __id = "cancelDownload.(Ljava/lang/String;)V";
			// The managed URL becomes a Java local reference that must outlive the call, so it is
			// deleted only in finally, after the Java method returns.
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

		/// <summary>
		/// Callback delegate for the two-argument cancelDownload overload.
		/// </summary>
		static Delegate? cb_cancelDownload_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCancelDownload_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_cancelDownload_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_cancelDownload_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_CancelDownload_Ljava_lang_String_Ljava_lang_String_);
			return cb_cancelDownload_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for cancelDownload(String, String). Both strings are copied to
		/// managed strings and the call goes to the two-argument CancelDownload.
		/// </summary>
		static void n_CancelDownload_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url, IntPtr native_customTag)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.RequestQueueSingleton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer)!;
			string? customTag = JNIEnv.GetString (native_customTag, JniHandleOwnership.DoNotTransfer)!;
			__this.CancelDownload (url, customTag);
		}
#pragma warning restore 0169

		/// <summary>
		/// Overload with an extra customTag string. It is bound to a different JNI signature, so
		/// Java sees it as a separate method from the one-argument form.
		/// </summary>
		[Register ("cancelDownload", "(Ljava/lang/String;Ljava/lang/String;)V", "GetCancelDownload_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void CancelDownload (string? url, string? customTag)
		{
			const string __id = "cancelDownload.(Ljava/lang/String;Ljava/lang/String;)V";
			IntPtr native_url = JNIEnv.NewString (url);
			IntPtr native_customTag = JNIEnv.NewString (customTag);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue (native_customTag);
				// Arguments are positional: slot 0 is the URL and slot 1 the tag, matching the
				// (String;String;) signature. Both string references are freed in finally.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
				JNIEnv.DeleteLocalRef (native_customTag);
			}
		}

		/// <summary>
		/// Callback delegate for fileWasBad, created once on request.
		/// </summary>
		static Delegate? cb_fileWasBad_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetFileWasBad_Ljava_lang_String_Handler ()
		{
			if (cb_fileWasBad_Ljava_lang_String_ == null)
				cb_fileWasBad_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_FileWasBad_Ljava_lang_String_);
			return cb_fileWasBad_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for fileWasBad. It copies the URL and forwards it to the
		/// FileWasBad override.
		/// </summary>
		static void n_FileWasBad_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.RequestQueueSingleton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer)!;
			__this.FileWasBad (url);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends a URL to Java fileWasBad. The one string reference created here is deleted after
		/// the call.
		/// </summary>
		[Register ("fileWasBad", "(Ljava/lang/String;)V", "GetFileWasBad_Ljava_lang_String_Handler")]
		public virtual unsafe void FileWasBad (string? url)
		{
			const string __id = "fileWasBad.(Ljava/lang/String;)V";
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

		/// <summary>
		/// Callback delegate for fileWasGood, created once on request.
		/// </summary>
		static Delegate? cb_fileWasGood_Ljava_lang_String_Lcom_android_volley_Cache_Entry_;
#pragma warning disable 0169
		static Delegate GetFileWasGood_Ljava_lang_String_Lcom_android_volley_Cache_Entry_Handler ()
		{
			if (cb_fileWasGood_Ljava_lang_String_Lcom_android_volley_Cache_Entry_ == null)
				cb_fileWasGood_Ljava_lang_String_Lcom_android_volley_Cache_Entry_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_FileWasGood_Ljava_lang_String_Lcom_android_volley_Cache_Entry_);
			return cb_fileWasGood_Ljava_lang_String_Lcom_android_volley_Cache_Entry_;
		}

		/// <summary>
		/// Java-to-managed entry for fileWasGood. The URL is copied and the cache entry is wrapped
		/// without taking over the Java caller's reference.
		/// </summary>
		static void n_FileWasGood_Ljava_lang_String_Lcom_android_volley_Cache_Entry_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url, IntPtr native_entry)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.RequestQueueSingleton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer)!;
			var entry = global::Java.Lang.Object.GetObject<global::Volley.CacheEntry> (native_entry, JniHandleOwnership.DoNotTransfer)!;
			__this.FileWasGood (url, entry);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends a URL and a Volley cache entry to Java fileWasGood.
		/// </summary>
		[Register ("fileWasGood", "(Ljava/lang/String;Lcom/android/volley/Cache$Entry;)V", "GetFileWasGood_Ljava_lang_String_Lcom_android_volley_Cache_Entry_Handler")]
		public virtual unsafe void FileWasGood (string? url, global::Volley.CacheEntry? entry)
		{
			const string __id = "fileWasGood.(Ljava/lang/String;Lcom/android/volley/Cache$Entry;)V";
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_url);
				// The cache entry is passed by its existing handle, or zero for null, with no new
				// reference. That is why only the URL string is deleted in finally.
				__args [1] = new JniArgumentValue ((entry == null) ? IntPtr.Zero : ((global::Java.Lang.Object) entry).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

		/// <summary>
		/// Static method with an empty connector string, so it always runs the Java implementation
		/// and cannot be overridden from C#.
		/// </summary>
		[Register ("getNetworkInfo", "(Landroid/content/Context;)Landroid/net/NetworkInfo;", "")]
		public static unsafe global::Android.Net.NetworkInfo? GetNetworkInfo (global::Android.Content.Context? context)
		{
			const string __id = "getNetworkInfo.(Landroid/content/Context;)Landroid/net/NetworkInfo;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Wraps the returned NetworkInfo. The declared return type is nullable, so callers
				// should handle a null result.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Net.NetworkInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for getPermCacheEntry, created once on request.
		/// </summary>
		static Delegate? cb_getPermCacheEntry_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetPermCacheEntry_Ljava_lang_String_Handler ()
		{
			if (cb_getPermCacheEntry_Ljava_lang_String_ == null)
				cb_getPermCacheEntry_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetPermCacheEntry_Ljava_lang_String_);
			return cb_getPermCacheEntry_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for getPermCacheEntry. It forwards the URL to the managed
		/// override.
		/// </summary>
		static IntPtr n_GetPermCacheEntry_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.RequestQueueSingleton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer)!;
			// Converts the override's result into a new local reference, which becomes the Java
			// caller's return value.
			IntPtr native__ret = JNIEnv.ToLocalJniHandle (__this.GetPermCacheEntry (url));
			return native__ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Looks up an entry by URL through Java getPermCacheEntry. The result is declared
		/// nullable.
		/// </summary>
		[Register ("getPermCacheEntry", "(Ljava/lang/String;)Lcom/android/volley/Cache$Entry;", "GetGetPermCacheEntry_Ljava_lang_String_Handler")]
		public virtual unsafe global::Volley.CacheEntry? GetPermCacheEntry (string? url)
		{
			const string __id = "getPermCacheEntry.(Ljava/lang/String;)Lcom/android/volley/Cache$Entry;";
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Volley.CacheEntry> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

		/// <summary>
		/// Callback delegate for getTempCacheEntry, created once on request.
		/// </summary>
		static Delegate? cb_getTempCacheEntry_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetTempCacheEntry_Ljava_lang_String_Handler ()
		{
			if (cb_getTempCacheEntry_Ljava_lang_String_ == null)
				cb_getTempCacheEntry_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetTempCacheEntry_Ljava_lang_String_);
			return cb_getTempCacheEntry_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for getTempCacheEntry. It mirrors the permanent-cache lookup
		/// callback.
		/// </summary>
		static IntPtr n_GetTempCacheEntry_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.RequestQueueSingleton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer)!;
			IntPtr native__ret = JNIEnv.ToLocalJniHandle (__this.GetTempCacheEntry (url));
			return native__ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same lookup pattern as GetPermCacheEntry, but calling Java getTempCacheEntry.
		/// </summary>
		[Register ("getTempCacheEntry", "(Ljava/lang/String;)Lcom/android/volley/Cache$Entry;", "GetGetTempCacheEntry_Ljava_lang_String_Handler")]
		public virtual unsafe global::Volley.CacheEntry? GetTempCacheEntry (string? url)
		{
			const string __id = "getTempCacheEntry.(Ljava/lang/String;)Lcom/android/volley/Cache$Entry;";
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Volley.CacheEntry> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

		/// <summary>
		/// Callback delegate for initaliseMeOnce, created once on request.
		/// </summary>
		static Delegate? cb_initaliseMeOnce_Landroid_content_Context_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetInitaliseMeOnce_Landroid_content_Context_Ljava_lang_String_Handler ()
		{
			if (cb_initaliseMeOnce_Landroid_content_Context_Ljava_lang_String_ == null)
				cb_initaliseMeOnce_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_InitaliseMeOnce_Landroid_content_Context_Ljava_lang_String_);
			return cb_initaliseMeOnce_Landroid_content_Context_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for initaliseMeOnce. The Context and the path string are both
		/// borrowed from the Java caller.
		/// </summary>
		static void n_InitaliseMeOnce_Landroid_content_Context_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity, IntPtr native_cacheFilePath)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.RequestQueueSingleton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java parameter is named activity but typed as Context, so any Context handle is
			// accepted here.
			var activity = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_activity, JniHandleOwnership.DoNotTransfer)!;
			string? cacheFilePath = JNIEnv.GetString (native_cacheFilePath, JniHandleOwnership.DoNotTransfer)!;
			__this.InitaliseMeOnce (activity, cacheFilePath);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends a Context and a cache file path to Java initaliseMeOnce. Only the path string gets
		/// a new reference, and it is deleted in finally.
		/// </summary>
		[Register ("initaliseMeOnce", "(Landroid/content/Context;Ljava/lang/String;)V", "GetInitaliseMeOnce_Landroid_content_Context_Ljava_lang_String_Handler")]
		public virtual unsafe void InitaliseMeOnce (global::Android.Content.Context? activity, string? cacheFilePath)
		{
			const string __id = "initaliseMeOnce.(Landroid/content/Context;Ljava/lang/String;)V";
			IntPtr native_cacheFilePath = JNIEnv.NewString (cacheFilePath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				__args [1] = new JniArgumentValue (native_cacheFilePath);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_cacheFilePath);
			}
		}

		/// <summary>
		/// Static Java call with no connector. InvokeBooleanMethod returns a primitive, so there is
		/// no result reference to wrap or free.
		/// </summary>
		[Register ("isConnected", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsConnected (global::Android.Content.Context? context)
		{
			const string __id = "isConnected.(Landroid/content/Context;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for stopListening. Its long name encodes both Java parameter types.
		/// </summary>
		static Delegate? cb_stopListening_Ljava_lang_String_Lcom_lorrevio_readersdk_components_downloads_RequestQueueSingleton_DownloadListener_;
#pragma warning disable 0169
		static Delegate GetStopListening_Ljava_lang_String_Lcom_lorrevio_readersdk_components_downloads_RequestQueueSingleton_DownloadListener_Handler ()
		{
			if (cb_stopListening_Ljava_lang_String_Lcom_lorrevio_readersdk_components_downloads_RequestQueueSingleton_DownloadListener_ == null)
				cb_stopListening_Ljava_lang_String_Lcom_lorrevio_readersdk_components_downloads_RequestQueueSingleton_DownloadListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_StopListening_Ljava_lang_String_Lcom_lorrevio_readersdk_components_downloads_RequestQueueSingleton_DownloadListener_);
			return cb_stopListening_Ljava_lang_String_Lcom_lorrevio_readersdk_components_downloads_RequestQueueSingleton_DownloadListener_;
		}

		/// <summary>
		/// Java-to-managed entry for stopListening. It forwards the URL and the listener to the
		/// managed override.
		/// </summary>
		static void n_StopListening_Ljava_lang_String_Lcom_lorrevio_readersdk_components_downloads_RequestQueueSingleton_DownloadListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.RequestQueueSingleton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer)!;
			// Unlike the other object lookups, this one has no null-forgiving operator. When a
			// Java-implemented listener has no managed object yet, GetObject wraps it through
			// IDownloadListenerInvoker.
			var listener = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.RequestQueueSingleton.IDownloadListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.StopListening (url, listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes a URL and a listener to Java stopListening. The listener goes as its own handle,
		/// and only the URL reference is created and freed here.
		/// </summary>
		[Register ("stopListening", "(Ljava/lang/String;Lcom/lorrevio/readersdk/components/downloads/RequestQueueSingleton$DownloadListener;)V", "GetStopListening_Ljava_lang_String_Lcom_lorrevio_readersdk_components_downloads_RequestQueueSingleton_DownloadListener_Handler")]
		public virtual unsafe void StopListening (string? url, global::Com.Lorrevio.Readersdk.Components.Downloads.RequestQueueSingleton.IDownloadListener? listener)
		{
			const string __id = "stopListening.(Ljava/lang/String;Lcom/lorrevio/readersdk/components/downloads/RequestQueueSingleton$DownloadListener;)V";
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

		/// <summary>
		/// Callback delegate for trashCaches, created once on request.
		/// </summary>
		static Delegate? cb_trashCaches;
#pragma warning disable 0169
		static Delegate GetTrashCachesHandler ()
		{
			if (cb_trashCaches == null)
				cb_trashCaches = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TrashCaches);
			return cb_trashCaches;
		}

		/// <summary>
		/// Java-to-managed entry for trashCaches. It takes no arguments beyond the receiver.
		/// </summary>
		static void n_TrashCaches (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.RequestQueueSingleton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TrashCaches ();
		}
#pragma warning restore 0169

		/// <summary>
		/// The method has no parameters, so a null argument pointer is passed to
		/// InvokeVirtualVoidMethod.
		/// </summary>
		[Register ("trashCaches", "()V", "GetTrashCachesHandler")]
		public virtual unsafe void TrashCaches ()
		{
			const string __id = "trashCaches.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// JNI member table for the Java class, looked up by its slash-separated name. Every field
		/// key and method key in this type is resolved through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/components/downloads/RequestQueueSingleton", typeof (RequestQueueSingleton));

		/// <summary>
		/// Managed wrapper for a Java object that implements DownloadListener but has no managed
		/// peer. Each interface call is forwarded to Java through raw JNI method IDs.
		/// </summary>
		[global::Android.Runtime.Register ("com/lorrevio/readersdk/components/downloads/RequestQueueSingleton$DownloadListener", DoNotGenerateAcw=true)]
		internal class IDownloadListenerInvoker : global::Java.Lang.Object, IDownloadListener {
			/// <summary>
			/// Global reference to the Java object's concrete runtime class, not the interface.
			/// Method IDs are looked up on it, so they resolve to the implementing class's methods.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Class of the DownloadListener interface itself. Validate uses it for the instance-of
			/// check.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the object's concrete class, held in class_ref, and not the interface class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Resolves a handle to an IDownloadListener. It reuses an existing managed peer when
			/// there is one, and otherwise creates this invoker.
			/// </summary>
			public static IDownloadListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IDownloadListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor stores the handle. A handle to an object that does
			/// not implement the listener throws InvalidCastException naming both types, and no
			/// wrapper is built.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.lorrevio.readersdk.components.downloads.RequestQueueSingleton.DownloadListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference before base disposal. Zeroing it afterward makes
			/// a second Dispose skip the delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IDownloadListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference. It is promoted to a global one so it
				// lasts beyond this JNI frame, and the local one is then freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Callback delegate used when a managed class implements IDownloadListener. Java calls
			/// to onAddedToDownloadQueue arrive through it.
			/// </summary>
			static Delegate? cb_onAddedToDownloadQueue;
#pragma warning disable 0169
			static Delegate GetOnAddedToDownloadQueueHandler ()
			{
				if (cb_onAddedToDownloadQueue == null)
					cb_onAddedToDownloadQueue = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnAddedToDownloadQueue);
				return cb_onAddedToDownloadQueue;
			}

			/// <summary>
			/// Finds the managed implementation behind native__this and forwards the no-argument
			/// notification to it.
			/// </summary>
			static void n_OnAddedToDownloadQueue (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.RequestQueueSingleton.IDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnAddedToDownloadQueue ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per invoker on first use. It stays valid as long as the class in
			/// class_ref stays loaded.
			/// </summary>
			IntPtr id_onAddedToDownloadQueue;
			public void OnAddedToDownloadQueue ()
			{
				if (id_onAddedToDownloadQueue == IntPtr.Zero)
					id_onAddedToDownloadQueue = JNIEnv.GetMethodID (class_ref, "onAddedToDownloadQueue", "()V");
				// CallVoidMethod calls the Java method virtually on the wrapped object.
				JNIEnv.CallVoidMethod (Handle, id_onAddedToDownloadQueue);
			}

			/// <summary>
			/// Callback delegate for onFailure. Its Action type has three argument slots after the
			/// env and receiver, matching the three Java parameters.
			/// </summary>
			static Delegate? cb_onFailure_Ljava_lang_String_Lcom_lorrevio_readersdk_components_downloads_DownloadErrorHolder_DownloadError_I;
#pragma warning disable 0169
			static Delegate GetOnFailure_Ljava_lang_String_Lcom_lorrevio_readersdk_components_downloads_DownloadErrorHolder_DownloadError_IHandler ()
			{
				if (cb_onFailure_Ljava_lang_String_Lcom_lorrevio_readersdk_components_downloads_DownloadErrorHolder_DownloadError_I == null)
					cb_onFailure_Ljava_lang_String_Lcom_lorrevio_readersdk_components_downloads_DownloadErrorHolder_DownloadError_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_OnFailure_Ljava_lang_String_Lcom_lorrevio_readersdk_components_downloads_DownloadErrorHolder_DownloadError_I);
				return cb_onFailure_Ljava_lang_String_Lcom_lorrevio_readersdk_components_downloads_DownloadErrorHolder_DownloadError_I;
			}

			/// <summary>
			/// The int p2 arrives by value. Only p0 needs a string copy and only p1 needs an object
			/// lookup, which may produce null.
			/// </summary>
			static void n_OnFailure_Ljava_lang_String_Lcom_lorrevio_readersdk_components_downloads_DownloadErrorHolder_DownloadError_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.RequestQueueSingleton.IDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
				var p1 = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.DownloadErrorHolder.DownloadError> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnFailure (p0, p1, p2);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for onFailure. It is looked up with the full signature, so a
			/// changed Java parameter list would not match.
			/// </summary>
			IntPtr id_onFailure_Ljava_lang_String_Lcom_lorrevio_readersdk_components_downloads_DownloadErrorHolder_DownloadError_I;
			public unsafe void OnFailure (string? p0, global::Com.Lorrevio.Readersdk.Components.Downloads.DownloadErrorHolder.DownloadError? p1, int p2)
			{
				if (id_onFailure_Ljava_lang_String_Lcom_lorrevio_readersdk_components_downloads_DownloadErrorHolder_DownloadError_I == IntPtr.Zero)
					id_onFailure_Ljava_lang_String_Lcom_lorrevio_readersdk_components_downloads_DownloadErrorHolder_DownloadError_I = JNIEnv.GetMethodID (class_ref, "onFailure", "(Ljava/lang/String;Lcom/lorrevio/readersdk/components/downloads/DownloadErrorHolder$DownloadError;I)V");
				// JValue slots follow the signature order: String, DownloadError, int. The
				// string's local reference is deleted once CallVoidMethod returns.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod (Handle, id_onFailure_Ljava_lang_String_Lcom_lorrevio_readersdk_components_downloads_DownloadErrorHolder_DownloadError_I, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}

			/// <summary>
			/// Callback delegate for onSuccess. The bool argument sits between the string and the
			/// cache entry, as in the Java signature.
			/// </summary>
			static Delegate? cb_onSuccess_Ljava_lang_String_ZLcom_android_volley_Cache_Entry_;
#pragma warning disable 0169
			static Delegate GetOnSuccess_Ljava_lang_String_ZLcom_android_volley_Cache_Entry_Handler ()
			{
				if (cb_onSuccess_Ljava_lang_String_ZLcom_android_volley_Cache_Entry_ == null)
					cb_onSuccess_Ljava_lang_String_ZLcom_android_volley_Cache_Entry_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_OnSuccess_Ljava_lang_String_ZLcom_android_volley_Cache_Entry_);
				return cb_onSuccess_Ljava_lang_String_ZLcom_android_volley_Cache_Entry_;
			}

			/// <summary>
			/// The boolean p1 arrives as a plain value. The cache entry p2 is looked up without
			/// taking ownership and may be null.
			/// </summary>
			static void n_OnSuccess_Ljava_lang_String_ZLcom_android_volley_Cache_Entry_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, IntPtr native_p2)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.RequestQueueSingleton.IDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
				var p2 = global::Java.Lang.Object.GetObject<global::Volley.CacheEntry> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnSuccess (p0, p1, p2);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for onSuccess, looked up on class_ref on first use.
			/// </summary>
			IntPtr id_onSuccess_Ljava_lang_String_ZLcom_android_volley_Cache_Entry_;
			public unsafe void OnSuccess (string? p0, bool p1, global::Volley.CacheEntry? p2)
			{
				if (id_onSuccess_Ljava_lang_String_ZLcom_android_volley_Cache_Entry_ == IntPtr.Zero)
					id_onSuccess_Ljava_lang_String_ZLcom_android_volley_Cache_Entry_ = JNIEnv.GetMethodID (class_ref, "onSuccess", "(Ljava/lang/String;ZLcom/android/volley/Cache$Entry;)V");
				// Builds the three arguments in signature order. Only the string reference is
				// created here, so it is the only one deleted after the call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				JNIEnv.CallVoidMethod (Handle, id_onSuccess_Ljava_lang_String_ZLcom_android_volley_Cache_Entry_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}

			/// <summary>
			/// Member table keyed by the interface's Java name, so ThresholdType and java_class_ref
			/// in the invoker refer to DownloadListener.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/components/downloads/RequestQueueSingleton$DownloadListener", typeof (IDownloadListenerInvoker));
		}
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.lorrevio.readersdk.components.downloads']/class[@name='RequestQueueSingleton']/interface[@name='DownloadListener']"
		[Register ("com/lorrevio/readersdk/components/downloads/RequestQueueSingleton$DownloadListener", "", "Com.Lorrevio.Readersdk.Components.Downloads.RequestQueueSingleton/IDownloadListenerInvoker")]
		public interface IDownloadListener : IJavaObject, IDisposable, IJavaPeerable {

			/// <summary>
			/// The connector names the invoker's handler getter and its assembly. A managed class
			/// that implements this interface gets Java calls routed through
			/// IDownloadListenerInvoker's n_ callbacks.
			/// </summary>
			[Register ("onAddedToDownloadQueue", "()V", "GetOnAddedToDownloadQueueHandler:Com.Lorrevio.Readersdk.Components.Downloads.RequestQueueSingleton/IDownloadListenerInvoker, LandeTia")]
			void OnAddedToDownloadQueue ();

			/// <summary>
			/// Gets a string, a DownloadError that may be null, and an int, in the order of the
			/// Java onFailure signature.
			/// </summary>
			[Register ("onFailure", "(Ljava/lang/String;Lcom/lorrevio/readersdk/components/downloads/DownloadErrorHolder$DownloadError;I)V", "GetOnFailure_Ljava_lang_String_Lcom_lorrevio_readersdk_components_downloads_DownloadErrorHolder_DownloadError_IHandler:Com.Lorrevio.Readersdk.Components.Downloads.RequestQueueSingleton/IDownloadListenerInvoker, LandeTia")]
			void OnFailure (string? p0, global::Com.Lorrevio.Readersdk.Components.Downloads.DownloadErrorHolder.DownloadError? p1, int p2);

			/// <summary>
			/// Gets a string, a bool and a Volley cache entry that may be null, in the order of the
			/// Java onSuccess signature.
			/// </summary>
			[Register ("onSuccess", "(Ljava/lang/String;ZLcom/android/volley/Cache$Entry;)V", "GetOnSuccess_Ljava_lang_String_ZLcom_android_volley_Cache_Entry_Handler:Com.Lorrevio.Readersdk.Components.Downloads.RequestQueueSingleton/IDownloadListenerInvoker, LandeTia")]
			void OnSuccess (string? p0, bool p1, global::Volley.CacheEntry? p2);

		}
	}
}
