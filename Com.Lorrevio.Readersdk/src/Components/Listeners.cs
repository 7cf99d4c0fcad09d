/*
 * Lets managed code and the Java reader library call each other through the nested listener
 * interfaces of the Java Listeners class. Each interface method carries a Register attribute with
 * its Java name, its JNI signature and the name of a static connector; when a managed class
 * implements the interface, the runtime calls that connector for a cached delegate, and Java calls
 * then arrive in an n_ method that finds the managed object and forwards converted arguments. In
 * the other direction, a Java object handed to managed code without a managed peer is wrapped in
 * the matching Invoker, which looks up each Java method once, packs arguments into JValue slots
 * and calls through JNI. Every Java reference an Invoker creates for a call is released after it,
 * and each Invoker owns one global class reference that Dispose frees.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorrevio.Readersdk.Components {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorrevio.readersdk.components']/class[@name='Listeners']"
	[global::Android.Runtime.Register ("com/lorrevio/readersdk/components/Listeners", DoNotGenerateAcw=true)]
	public class Listeners : global::Java.Lang.Object {

		/// <summary>
		/// Binds the Java class name "com/lorrevio/readersdk/components/Listeners" to this managed
		/// type. Class lookup, the class handle below and instance construction all go through this
		/// one shared object, so the string must match the Java class exactly, in slash form and
		/// without the leading 'L' used inside signatures.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/components/Listeners", typeof (Listeners));
		/// <summary>
		/// Handle of the Java Listeners class, read from the peer members. Inside the nested
		/// Invoker classes this name is shadowed by their own instance field class_ref, so code
		/// there sees the runtime class of the wrapped object and never this value.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the shared members object to the base class, so its JNI helpers resolve methods
		/// and fields against Listeners.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base Java.Lang.Object which Java class and
		/// managed type this binding stands for; both come from _members, so they stay Listeners
		/// even when GetType() returns a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// ManagedPeerType is typeof(Listeners), the type _members was built with.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java Listeners instance that already exists; transfer says
		/// whether the new wrapper takes over javaReference or leaves it with the caller. No Java
		/// object is constructed here.
		/// </summary>
		protected Listeners (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java Listeners object through its no-argument constructor, signature
		/// "()V". The base call passes IntPtr.Zero with DoNotTransfer so no handle is bound yet;
		/// the body then either keeps a handle that was set during construction or builds the Java
		/// object itself.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe Listeners () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the Java side created the object first and is now
			// building its managed peer; making a second Java instance here would leave two Java
			// objects behind one managed object, so the constructor stops.
			if (Handle != IntPtr.Zero)
				return;
			// Passing GetType() rather than typeof(Listeners) lets a managed subclass get an
			// instance of its own Java class, so Java calls on it can reach the managed overrides.
			// The Java constructor has run by the time FinishCreateInstance returns.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef hands the local reference to this object, which keeps its own
			// longer-lived reference and releases the local one; the handle has to be in place
			// before FinishCreateInstance, which works on this.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Uses the same "()V" signature as the start call; the two must agree or the
			// constructor lookup fails.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}


		// Metadata.xml XPath interface reference: path="/api/package[@name='com.lorrevio.readersdk.components']/class[@name='Listeners']/interface[@name='DownloadProgressListener']"
		[Register ("com/lorrevio/readersdk/components/Listeners$DownloadProgressListener", "", "Com.Lorrevio.Readersdk.Components.Listeners/IDownloadProgressListenerInvoker")]
		public interface IDownloadProgressListener : global::Android.Runtime.IJavaObject {
			/// <summary>
			/// The JNI signature "(JILjava/lang/String;)V" reads as long, int, String, returning
			/// void, matching the C# parameters (long, int, string) in order. The third Register
			/// argument names the static connector on the Invoker, in the form Method:Outer/Nested,
			/// Assembly, that supplies the native callback when a managed class implements this
			/// interface; changing a parameter type means changing this string, the connector
			/// delegate and the n_ method together.
			/// </summary>
			[Register ("downloadProgressUpdate", "(JILjava/lang/String;)V", "GetDownloadProgressUpdate_JILjava_lang_String_Handler:Com.Lorrevio.Readersdk.Components.Listeners/IDownloadProgressListenerInvoker, LandeTia")]
			void DownloadProgressUpdate (long p0, int p1, string p2);

			/// <summary>
			/// "(JLjava/lang/String;Ljava/lang/String;)V" decodes to a long followed by two
			/// Strings; each string is converted on its own in both directions, and either may be
			/// null.
			/// </summary>
			[Register ("failed", "(JLjava/lang/String;Ljava/lang/String;)V", "GetFailed_JLjava_lang_String_Ljava_lang_String_Handler:Com.Lorrevio.Readersdk.Components.Listeners/IDownloadProgressListenerInvoker, LandeTia")]
			void Failed (long p0, string p1, string p2);

		}

		[global::Android.Runtime.Register ("com/lorrevio/readersdk/components/Listeners$DownloadProgressListener", DoNotGenerateAcw=true)]
		internal class IDownloadProgressListenerInvoker : global::Java.Lang.Object, IDownloadProgressListener {
			/// <summary>
			/// Keyed to the interface name, so java_class_ref is the interface class itself, which
			/// Validate needs for its instance-of test; method lookups use the instance field
			/// class_ref instead.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/components/Listeners$DownloadProgressListener", typeof (IDownloadProgressListenerInvoker));
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Returns the members object built for the interface, so base-class helpers resolve
			/// against DownloadProgressListener rather than Listeners.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the runtime class of the wrapped object rather than the interface. Example:
			/// if Java passes an anonymous class implementing the listener, java_class_ref is the
			/// interface and class_ref is that anonymous class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// ManagedPeerType here is the Invoker type, since _members was built with
			/// typeof(IDownloadProgressListenerInvoker).
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's concrete Java class, owned by this Invoker:
			/// set once in the constructor, used by every GetMethodID call below and freed in
			/// Dispose. It is zero only after disposal.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed peer already registered for handle when there is one, and
			/// otherwise constructs this Invoker; transfer decides whether the caller's reference
			/// is consumed.
			/// </summary>
			public static IDownloadProgressListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IDownloadProgressListener> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base-constructor argument list, so a handle whose object does not
			/// implement DownloadProgressListener throws InvalidCastException before any wrapper
			/// state exists; the message names the actual Java class of the object next to the
			/// expected interface name.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.lorrevio.readersdk.components.Listeners.DownloadProgressListener"));
				return handle;
			}

			/// <summary>
			/// Releases the global class reference before the base class releases the object
			/// handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				// The zero check and the reset below make a second Dispose skip the delete: the
				// first call frees the reference and stores zero, the second sees zero and goes
				// straight to the base.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate(handle) is evaluated before the base constructor stores the handle, so by
			/// the time the body runs, Handle is known to implement the interface.
			/// </summary>
			public IDownloadProgressListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is valid only until the current
				// native call returns.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				// Promoted to a global reference so later calls, from other frames or threads, can
				// keep using the class for method lookups.
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				// The local reference is no longer needed once the global one exists; deleting it
				// at once frees its slot in the bounded local reference table.
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Holds the callback delegate for as long as the type is loaded; Java keeps a native
			/// pointer to it after registration, so letting the delegate be collected would leave
			/// that pointer dangling. It is built on the first connector call.
			/// </summary>
			static Delegate cb_downloadProgressUpdate_JILjava_lang_String_;
#pragma warning disable 0169
			static Delegate GetDownloadProgressUpdate_JILjava_lang_String_Handler ()
			{
				// JNINativeWrapper.CreateDelegate wraps n_DownloadProgressUpdate so a managed
				// exception thrown by the listener is raised in Java instead of unwinding through
				// native frames. The Action's first two IntPtrs are the JNIEnv and the Java this;
				// the rest follow the JNI signature: long, int and a String handle.
				if (cb_downloadProgressUpdate_JILjava_lang_String_ == null)
					cb_downloadProgressUpdate_JILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, int, IntPtr>) n_DownloadProgressUpdate_JILjava_lang_String_);
				return cb_downloadProgressUpdate_JILjava_lang_String_;
			}

			/// <summary>
			/// Entry point for Java calls into a managed implementation. DoNotTransfer is used for
			/// every reference because native__this and native_p2 are local references owned by the
			/// calling JNI frame, which frees them when this method returns.
			/// </summary>
			static void n_DownloadProgressUpdate_JILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, long p0, int p1, IntPtr native_p2)
			{
				// Finds the managed object registered for the Java this; for a managed
				// implementation that is the user's own listener instance.
				Listeners.IDownloadProgressListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IDownloadProgressListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Produces a managed string from the Java one; a null Java reference gives null,
				// which the listener receives unchanged.
				string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
				// The long and int arrive by value and are passed on as they are, so no conversion
				// or cleanup is needed for them.
				__this.DownloadProgressUpdate (p0, p1, p2);
			}
#pragma warning restore 0169

			/// <summary>
			/// JNI method ID cached per Invoker, zero until the first call. It is resolved against
			/// class_ref with the exact name and signature from the Register attribute; any
			/// mismatch makes the lookup fail at that first call, not at construction.
			/// </summary>
			IntPtr id_downloadProgressUpdate_JILjava_lang_String_;
			/// <summary>
			/// Calls downloadProgressUpdate on the wrapped Java object. Example: a call with (42,
			/// 75, "a") fills slot 0 with the long 42, slot 1 with the int 75 and slot 2 with the
			/// handle of a new Java string "a", then releases that string.
			/// </summary>
			public unsafe void DownloadProgressUpdate (long p0, int p1, string p2)
			{
				// Only the first call pays for the lookup; later calls reuse the stored ID, which
				// stays valid while class_ref keeps the class loaded.
				if (id_downloadProgressUpdate_JILjava_lang_String_ == IntPtr.Zero)
					id_downloadProgressUpdate_JILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "downloadProgressUpdate", "(JILjava/lang/String;)V");
				// Creates a Java String as a local reference; it has to outlive CallVoidMethod and
				// is released right after it. A null p2 is passed to Java as null.
				IntPtr native_p2 = JNIEnv.NewString (p2);
				// The argument array lives on the stack for this call only, so nothing needs
				// pinning or freeing; its length must equal the number of parameters in the JNI
				// signature, three here.
				JValue* __args = stackalloc JValue [3];
				// Slot order follows the signature "(JILjava/lang/String;)V", so the long goes
				// first; JValue's overloads pick the Java type from the C# type of the value.
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// The third slot holds the string's handle, not the managed string, because JNI
				// only accepts references to Java objects.
				__args [2] = new JValue (native_p2);
				JNIEnv.CallVoidMethod  (Handle, id_downloadProgressUpdate_JILjava_lang_String_, __args);
				// Deleting the local string reference keeps repeated calls from a long-lived
				// native thread from filling the local reference table, which is not emptied until
				// the enclosing native frame returns.
				JNIEnv.DeleteLocalRef (native_p2);
			}

			static Delegate cb_failed_JLjava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for Failed, with the same lazy caching as the progress handler; the
			/// delegate's parameters after the JNIEnv and this are a long and two String handles.
			/// </summary>
			static Delegate GetFailed_JLjava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_failed_JLjava_lang_String_Ljava_lang_String_ == null)
					cb_failed_JLjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, IntPtr, IntPtr>) n_Failed_JLjava_lang_String_Ljava_lang_String_);
				return cb_failed_JLjava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Both strings are converted before the listener runs; the Java references stay owned
			/// by the caller, so nothing is deleted here.
			/// </summary>
			static void n_Failed_JLjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
			{
				Listeners.IDownloadProgressListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IDownloadProgressListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
				// Arguments reach the listener in signature order: the long first, then the two
				// strings.
				__this.Failed (p0, p1, p2);
			}
#pragma warning restore 0169

			IntPtr id_failed_JLjava_lang_String_Ljava_lang_String_;
			/// <summary>
			/// Outbound Failed mirrors the inbound path: both managed strings become Java local
			/// references, go into slots 1 and 2 after the long in slot 0, and are deleted after
			/// the call.
			/// </summary>
			public unsafe void Failed (long p0, string p1, string p2)
			{
				if (id_failed_JLjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_failed_JLjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "failed", "(JLjava/lang/String;Ljava/lang/String;)V");
				// Each string gets its own local reference; two arguments use two table slots for
				// the duration of the call.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				// Slot 1 and slot 2 must keep the order of the two String parameters in the
				// signature; swapping them swaps what Java receives without any error.
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				JNIEnv.CallVoidMethod  (Handle, id_failed_JLjava_lang_String_Ljava_lang_String_, __args);
				// Both references are released in creation order once Java has returned.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.lorrevio.readersdk.components']/class[@name='Listeners']/interface[@name='EditionDownloadListener']"
		[Register ("com/lorrevio/readersdk/components/Listeners$EditionDownloadListener", "", "Com.Lorrevio.Readersdk.Components.Listeners/IEditionDownloadListenerInvoker")]
		public interface IEditionDownloadListener : global::Android.Runtime.IJavaObject {
			/// <summary>
			/// DownloaderException comes from a separate HTTP utilities binding; it crosses as an
			/// object handle, so an implementation receives the bound exception as an ordinary
			/// argument and nothing is thrown.
			/// </summary>
			[Register ("editionDownloadFailed", "(Lcom/lorrevio/httputils/DownloaderException;)V", "GetEditionDownloadFailed_Lcom_lorrevio_httputils_DownloaderException_Handler:Com.Lorrevio.Readersdk.Components.Listeners/IEditionDownloadListenerInvoker, LandeTia")]
			void EditionDownloadFailed (global::Com.Lorrevio.Httputils.DownloaderException p0);

			/// <summary>
			/// No arguments and no result, "()V", so both directions only locate the object and
			/// call it.
			/// </summary>
			[Register ("editionDownloadFinished", "()V", "GetEditionDownloadFinishedHandler:Com.Lorrevio.Readersdk.Components.Listeners/IEditionDownloadListenerInvoker, LandeTia")]
			void EditionDownloadFinished ();

			/// <summary>
			/// Takes a boxed java.lang.Integer rather than an int, so the value can be null;
			/// implementations have to check for null before reading it.
			/// </summary>
			[Register ("updateEditionProgress", "(Ljava/lang/Integer;)V", "GetUpdateEditionProgress_Ljava_lang_Integer_Handler:Com.Lorrevio.Readersdk.Components.Listeners/IEditionDownloadListenerInvoker, LandeTia")]
			void UpdateEditionProgress (global::Java.Lang.Integer p0);

		}

		/// <summary>
		/// Same Invoker pattern as for DownloadProgressListener, keyed to EditionDownloadListener
		/// for validation and method lookup.
		/// </summary>
		[global::Android.Runtime.Register ("com/lorrevio/readersdk/components/Listeners$EditionDownloadListener", DoNotGenerateAcw=true)]
		internal class IEditionDownloadListenerInvoker : global::Java.Lang.Object, IEditionDownloadListener {
			/// <summary>
			/// Built with the EditionDownloadListener class name, so Validate here rejects objects
			/// that only implement the other listeners.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/components/Listeners$EditionDownloadListener", typeof (IEditionDownloadListenerInvoker));
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The concrete class of the wrapped object, as captured in the constructor.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			IntPtr class_ref;

			/// <summary>
			/// Entry used by the runtime when Java hands over an EditionDownloadListener that no
			/// managed object stands behind.
			/// </summary>
			public static IEditionDownloadListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IEditionDownloadListener> (handle, transfer);
			}

			/// <summary>
			/// Rejects a handle whose object does not implement EditionDownloadListener with an
			/// InvalidCastException naming both classes.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.lorrevio.readersdk.components.Listeners.EditionDownloadListener"));
				return handle;
			}

			/// <summary>
			/// Same release order as the other Invokers: class reference first, then the object
			/// handle in the base class.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The class reference is captured once here, so each of the three method lookups below
			/// resolves against the same class.
			/// </summary>
			public IEditionDownloadListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_editionDownloadFailed_Lcom_lorrevio_httputils_DownloaderException_;
#pragma warning disable 0169
			static Delegate GetEditionDownloadFailed_Lcom_lorrevio_httputils_DownloaderException_Handler ()
			{
				if (cb_editionDownloadFailed_Lcom_lorrevio_httputils_DownloaderException_ == null)
					cb_editionDownloadFailed_Lcom_lorrevio_httputils_DownloaderException_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_EditionDownloadFailed_Lcom_lorrevio_httputils_DownloaderException_);
				return cb_editionDownloadFailed_Lcom_lorrevio_httputils_DownloaderException_;
			}

			static void n_EditionDownloadFailed_Lcom_lorrevio_httputils_DownloaderException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Listeners.IEditionDownloadListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IEditionDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the exception handle with DoNotTransfer; an existing managed peer for that
				// Java object is reused, otherwise a new wrapper is made, and a null handle yields
				// null.
				global::Com.Lorrevio.Httputils.DownloaderException p0 = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Httputils.DownloaderException> (native_p0, JniHandleOwnership.DoNotTransfer);
				// The listener receives the wrapped exception and can read it; the Java reference
				// stays owned by the caller.
				__this.EditionDownloadFailed (p0);
			}
#pragma warning restore 0169

			IntPtr id_editionDownloadFailed_Lcom_lorrevio_httputils_DownloaderException_;
			public unsafe void EditionDownloadFailed (global::Com.Lorrevio.Httputils.DownloaderException p0)
			{
				if (id_editionDownloadFailed_Lcom_lorrevio_httputils_DownloaderException_ == IntPtr.Zero)
					id_editionDownloadFailed_Lcom_lorrevio_httputils_DownloaderException_ = JNIEnv.GetMethodID (class_ref, "editionDownloadFailed", "(Lcom/lorrevio/httputils/DownloaderException;)V");
				JValue* __args = stackalloc JValue [1];
				// A null exception is sent as a Java null; otherwise the handle of the existing
				// Java object is passed as is, with no new reference, so nothing needs freeing
				// afterwards. The cast selects the Handle member that Java.Lang.Object defines.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_editionDownloadFailed_Lcom_lorrevio_httputils_DownloaderException_, __args);
			}

			static Delegate cb_editionDownloadFinished;
#pragma warning disable 0169
			/// <summary>
			/// Connector for a method with no arguments; its delegate is Action&lt;IntPtr,
			/// IntPtr&gt;, carrying only the JNIEnv and the Java this.
			/// </summary>
			static Delegate GetEditionDownloadFinishedHandler ()
			{
				if (cb_editionDownloadFinished == null)
					cb_editionDownloadFinished = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_EditionDownloadFinished);
				return cb_editionDownloadFinished;
			}

			/// <summary>
			/// Inbound no-argument call: the only work is finding the managed listener for
			/// native__this.
			/// </summary>
			static void n_EditionDownloadFinished (IntPtr jnienv, IntPtr native__this)
			{
				Listeners.IEditionDownloadListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IEditionDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.EditionDownloadFinished ();
			}
#pragma warning restore 0169

			IntPtr id_editionDownloadFinished;
			/// <summary>
			/// Not marked unsafe, unlike the other outbound methods, because there is no
			/// stack-allocated argument array.
			/// </summary>
			public void EditionDownloadFinished ()
			{
				if (id_editionDownloadFinished == IntPtr.Zero)
					id_editionDownloadFinished = JNIEnv.GetMethodID (class_ref, "editionDownloadFinished", "()V");
				// The overload without an argument array is used because "()V" takes nothing.
				JNIEnv.CallVoidMethod  (Handle, id_editionDownloadFinished);
			}

			static Delegate cb_updateEditionProgress_Ljava_lang_Integer_;
#pragma warning disable 0169
			static Delegate GetUpdateEditionProgress_Ljava_lang_Integer_Handler ()
			{
				if (cb_updateEditionProgress_Ljava_lang_Integer_ == null)
					cb_updateEditionProgress_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateEditionProgress_Ljava_lang_Integer_);
				return cb_updateEditionProgress_Ljava_lang_Integer_;
			}

			static void n_UpdateEditionProgress_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Listeners.IEditionDownloadListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IEditionDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The boxed Integer handle is wrapped as Java.Lang.Integer; a Java null arrives as
				// null, never as zero.
				global::Java.Lang.Integer p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.UpdateEditionProgress (p0);
			}
#pragma warning restore 0169

			IntPtr id_updateEditionProgress_Ljava_lang_Integer_;
			/// <summary>
			/// Outbound progress update; p0 is a Java Integer object, so a plain int has to be
			/// boxed into one before calling.
			/// </summary>
			public unsafe void UpdateEditionProgress (global::Java.Lang.Integer p0)
			{
				if (id_updateEditionProgress_Ljava_lang_Integer_ == IntPtr.Zero)
					id_updateEditionProgress_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "updateEditionProgress", "(Ljava/lang/Integer;)V");
				JValue* __args = stackalloc JValue [1];
				// Same null rule outbound: passing null sends a Java null, not 0; a non-null
				// Integer goes by its existing handle.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_updateEditionProgress_Ljava_lang_Integer_, __args);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.lorrevio.readersdk.components']/class[@name='Listeners']/interface[@name='EditionLoadedListener']"
		[Register ("com/lorrevio/readersdk/components/Listeners$EditionLoadedListener", "", "Com.Lorrevio.Readersdk.Components.Listeners/IEditionLoadedListenerInvoker")]
		public interface IEditionLoadedListener : global::Android.Runtime.IJavaObject {
			/// <summary>
			/// EditionStub is a bound reader object; only its reference crosses, so the listener
			/// and Java see the same underlying Java object.
			/// </summary>
			[Register ("editionLoaded", "(Lcom/lorrevio/readersdk/components/objects/EditionStub;)V", "GetEditionLoaded_Lcom_lorrevio_readersdk_components_objects_EditionStub_Handler:Com.Lorrevio.Readersdk.Components.Listeners/IEditionLoadedListenerInvoker, LandeTia")]
			void EditionLoaded (global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0);

		}

		/// <summary>
		/// Invoker for EditionLoadedListener, with a single method and therefore a single cached
		/// delegate and method ID.
		/// </summary>
		[global::Android.Runtime.Register ("com/lorrevio/readersdk/components/Listeners$EditionLoadedListener", DoNotGenerateAcw=true)]
		internal class IEditionLoadedListenerInvoker : global::Java.Lang.Object, IEditionLoadedListener {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/components/Listeners$EditionLoadedListener", typeof (IEditionLoadedListenerInvoker));
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global class reference for the wrapped object, captured in the constructor and
			/// released in Dispose.
			/// </summary>
			IntPtr class_ref;

			public static IEditionLoadedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IEditionLoadedListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.lorrevio.readersdk.components.Listeners.EditionLoadedListener"));
				return handle;
			}

			/// <summary>
			/// Frees the class reference once; the reset to zero guards repeated calls.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IEditionLoadedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_editionLoaded_Lcom_lorrevio_readersdk_components_objects_EditionStub_;
#pragma warning disable 0169
			static Delegate GetEditionLoaded_Lcom_lorrevio_readersdk_components_objects_EditionStub_Handler ()
			{
				if (cb_editionLoaded_Lcom_lorrevio_readersdk_components_objects_EditionStub_ == null)
					cb_editionLoaded_Lcom_lorrevio_readersdk_components_objects_EditionStub_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_EditionLoaded_Lcom_lorrevio_readersdk_components_objects_EditionStub_);
				return cb_editionLoaded_Lcom_lorrevio_readersdk_components_objects_EditionStub_;
			}

			static void n_EditionLoaded_Lcom_lorrevio_readersdk_components_objects_EditionStub_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Listeners.IEditionLoadedListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IEditionLoadedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The stub handle is wrapped without taking ownership; Java keeps its reference.
				global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0 = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.EditionLoaded (p0);
			}
#pragma warning restore 0169

			IntPtr id_editionLoaded_Lcom_lorrevio_readersdk_components_objects_EditionStub_;
			/// <summary>
			/// Passes an EditionStub to the Java listener's editionLoaded.
			/// </summary>
			public unsafe void EditionLoaded (global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0)
			{
				if (id_editionLoaded_Lcom_lorrevio_readersdk_components_objects_EditionStub_ == IntPtr.Zero)
					id_editionLoaded_Lcom_lorrevio_readersdk_components_objects_EditionStub_ = JNIEnv.GetMethodID (class_ref, "editionLoaded", "(Lcom/lorrevio/readersdk/components/objects/EditionStub;)V");
				JValue* __args = stackalloc JValue [1];
				// A null stub becomes a Java null in the single argument slot; otherwise the
				// stub's existing handle is passed.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_editionLoaded_Lcom_lorrevio_readersdk_components_objects_EditionStub_, __args);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.lorrevio.readersdk.components']/class[@name='Listeners']/interface[@name='EditionsDownloadListener']"
		[Register ("com/lorrevio/readersdk/components/Listeners$EditionsDownloadListener", "", "Com.Lorrevio.Readersdk.Components.Listeners/IEditionsDownloadListenerInvoker")]
		public interface IEditionsDownloadListener : global::Android.Runtime.IJavaObject {
			/// <summary>
			/// Java declares a concrete java.util.ArrayList, surfaced here as
			/// IList&lt;EditionStub&gt;; the list is converted at the boundary in both directions,
			/// and the Java side takes an ArrayList, not any List.
			/// </summary>
			[Register ("editionsDownloaded", "(Ljava/util/ArrayList;)V", "GetEditionsDownloaded_Ljava_util_ArrayList_Handler:Com.Lorrevio.Readersdk.Components.Listeners/IEditionsDownloadListenerInvoker, LandeTia")]
			void EditionsDownloaded (global::System.Collections.Generic.IList<global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub> p0);

			/// <summary>
			/// Reports failure of the editions download with no data at all, unlike
			/// EditionDownloadFailed, which carries an exception.
			/// </summary>
			[Register ("editionsFailed", "()V", "GetEditionsFailedHandler:Com.Lorrevio.Readersdk.Components.Listeners/IEditionsDownloadListenerInvoker, LandeTia")]
			void EditionsFailed ();

		}

		/// <summary>
		/// Invoker for EditionsDownloadListener; its list argument needs a local reference that
		/// must be freed after each outbound call.
		/// </summary>
		[global::Android.Runtime.Register ("com/lorrevio/readersdk/components/Listeners$EditionsDownloadListener", DoNotGenerateAcw=true)]
		internal class IEditionsDownloadListenerInvoker : global::Java.Lang.Object, IEditionsDownloadListener {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/components/Listeners$EditionsDownloadListener", typeof (IEditionsDownloadListenerInvoker));
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			IntPtr class_ref;

			public static IEditionsDownloadListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IEditionsDownloadListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.lorrevio.readersdk.components.Listeners.EditionsDownloadListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IEditionsDownloadListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_editionsDownloaded_Ljava_util_ArrayList_;
#pragma warning disable 0169
			static Delegate GetEditionsDownloaded_Ljava_util_ArrayList_Handler ()
			{
				if (cb_editionsDownloaded_Ljava_util_ArrayList_ == null)
					cb_editionsDownloaded_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_EditionsDownloaded_Ljava_util_ArrayList_);
				return cb_editionsDownloaded_Ljava_util_ArrayList_;
			}

			static void n_EditionsDownloaded_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Listeners.IEditionsDownloadListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IEditionsDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// JavaList.FromJniHandle turns the Java list handle into an IList of EditionStub
				// wrappers; DoNotTransfer leaves the caller's reference alone.
				global::System.Collections.Generic.IList<Com.Lorrevio.Readersdk.Components.Objects.EditionStub> p0 = global::Android.Runtime.JavaList<Com.Lorrevio.Readersdk.Components.Objects.EditionStub>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.EditionsDownloaded (p0);
			}
#pragma warning restore 0169

			IntPtr id_editionsDownloaded_Ljava_util_ArrayList_;
			/// <summary>
			/// Sends a managed list of stubs to the Java listener's editionsDownloaded.
			/// </summary>
			public unsafe void EditionsDownloaded (global::System.Collections.Generic.IList<global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub> p0)
			{
				if (id_editionsDownloaded_Ljava_util_ArrayList_ == IntPtr.Zero)
					id_editionsDownloaded_Ljava_util_ArrayList_ = JNIEnv.GetMethodID (class_ref, "editionsDownloaded", "(Ljava/util/ArrayList;)V");
				// ToLocalJniHandle produces a local reference to a Java list holding p0's items,
				// to match the ArrayList parameter of the signature.
				IntPtr native_p0 = global::Android.Runtime.JavaList<Com.Lorrevio.Readersdk.Components.Objects.EditionStub>.ToLocalJniHandle (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod  (Handle, id_editionsDownloaded_Ljava_util_ArrayList_, __args);
				// Released after the call like a string argument, so repeated calls do not build
				// up local references.
				JNIEnv.DeleteLocalRef (native_p0);
			}

			static Delegate cb_editionsFailed;
#pragma warning disable 0169
			static Delegate GetEditionsFailedHandler ()
			{
				if (cb_editionsFailed == null)
					cb_editionsFailed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_EditionsFailed);
				return cb_editionsFailed;
			}

			static void n_EditionsFailed (IntPtr jnienv, IntPtr native__this)
			{
				Listeners.IEditionsDownloadListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IEditionsDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.EditionsFailed ();
			}
#pragma warning restore 0169

			IntPtr id_editionsFailed;
			/// <summary>
			/// Calls editionsFailed on the wrapped object; there is no error detail to marshal.
			/// </summary>
			public void EditionsFailed ()
			{
				if (id_editionsFailed == IntPtr.Zero)
					id_editionsFailed = JNIEnv.GetMethodID (class_ref, "editionsFailed", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_editionsFailed);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.lorrevio.readersdk.components']/class[@name='Listeners']/interface[@name='ManagedDownloadListener']"
		[Register ("com/lorrevio/readersdk/components/Listeners$ManagedDownloadListener", "", "Com.Lorrevio.Readersdk.Components.Listeners/IManagedDownloadListenerInvoker")]
		public interface IManagedDownloadListener : global::Android.Runtime.IJavaObject {
			/// <summary>
			/// "(JLjava/lang/String;[Ljava/lang/Object;)V": a long, a String and an Object array.
			/// Every Object[] parameter in this interface is copied back after the call, so
			/// elements the receiver replaces become visible to the sender.
			/// </summary>
			[Register ("downloadComplete", "(JLjava/lang/String;[Ljava/lang/Object;)V", "GetDownloadComplete_JLjava_lang_String_arrayLjava_lang_Object_Handler:Com.Lorrevio.Readersdk.Components.Listeners/IManagedDownloadListenerInvoker, LandeTia")]
			void DownloadComplete (long p0, string p1, global::Java.Lang.Object[] p2);

			/// <summary>
			/// Array first, then the exception; the array follows the same copy-back rule as in
			/// DownloadComplete.
			/// </summary>
			[Register ("downloadFailed", "([Ljava/lang/Object;Lcom/lorrevio/httputils/DownloaderException;)V", "GetDownloadFailed_arrayLjava_lang_Object_Lcom_lorrevio_httputils_DownloaderException_Handler:Com.Lorrevio.Readersdk.Components.Listeners/IManagedDownloadListenerInvoker, LandeTia")]
			void DownloadFailed (global::Java.Lang.Object[] p0, global::Com.Lorrevio.Httputils.DownloaderException p1);

			/// <summary>
			/// "(I[Ljava/lang/Object;)V": an int value followed by the same kind of Object array.
			/// </summary>
			[Register ("progressUpdate", "(I[Ljava/lang/Object;)V", "GetProgressUpdate_IarrayLjava_lang_Object_Handler:Com.Lorrevio.Readersdk.Components.Listeners/IManagedDownloadListenerInvoker, LandeTia")]
			void ProgressUpdate (int p0, global::Java.Lang.Object[] p1);

		}

		/// <summary>
		/// Invoker for ManagedDownloadListener; every method here moves an Object array both ways
		/// around the call.
		/// </summary>
		[global::Android.Runtime.Register ("com/lorrevio/readersdk/components/Listeners$ManagedDownloadListener", DoNotGenerateAcw=true)]
		internal class IManagedDownloadListenerInvoker : global::Java.Lang.Object, IManagedDownloadListener {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/components/Listeners$ManagedDownloadListener", typeof (IManagedDownloadListenerInvoker));
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			IntPtr class_ref;

			public static IManagedDownloadListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IManagedDownloadListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.lorrevio.readersdk.components.Listeners.ManagedDownloadListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IManagedDownloadListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_downloadComplete_JLjava_lang_String_arrayLjava_lang_Object_;
#pragma warning disable 0169
			static Delegate GetDownloadComplete_JLjava_lang_String_arrayLjava_lang_Object_Handler ()
			{
				if (cb_downloadComplete_JLjava_lang_String_arrayLjava_lang_Object_ == null)
					cb_downloadComplete_JLjava_lang_String_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, IntPtr, IntPtr>) n_DownloadComplete_JLjava_lang_String_arrayLjava_lang_Object_);
				return cb_downloadComplete_JLjava_lang_String_arrayLjava_lang_Object_;
			}

			/// <summary>
			/// Inbound downloadComplete: the string is converted once, while the array is converted
			/// before the call and written back after it.
			/// </summary>
			static void n_DownloadComplete_JLjava_lang_String_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2)
			{
				Listeners.IManagedDownloadListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IManagedDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				// GetArray builds a managed Java.Lang.Object[] from the Java array, wrapping each
				// element; the cast is needed because GetArray returns a general Array.
				global::Java.Lang.Object[] p2 = (global::Java.Lang.Object[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
				__this.DownloadComplete (p0, p1, p2);
				// Writes the managed array's elements back into the Java array after the listener
				// returns, so replacements made in managed code reach the Java caller; a null Java
				// array gives a null p2 and the step is skipped.
				if (p2 != null)
					JNIEnv.CopyArray (p2, native_p2);
			}
#pragma warning restore 0169

			IntPtr id_downloadComplete_JLjava_lang_String_arrayLjava_lang_Object_;
			/// <summary>
			/// Outbound downloadComplete: three arguments, one of which, the array, is written back
			/// into p2 after Java returns.
			/// </summary>
			public unsafe void DownloadComplete (long p0, string p1, global::Java.Lang.Object[] p2)
			{
				if (id_downloadComplete_JLjava_lang_String_arrayLjava_lang_Object_ == IntPtr.Zero)
					id_downloadComplete_JLjava_lang_String_arrayLjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "downloadComplete", "(JLjava/lang/String;[Ljava/lang/Object;)V");
				IntPtr native_p1 = JNIEnv.NewString (p1);
				// NewArray builds a Java Object[] from p2 as a local reference; Java's writes to
				// it are not seen in p2 until CopyArray runs.
				IntPtr native_p2 = JNIEnv.NewArray (p2);
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				// The call sees the long in slot 0, the string in slot 1 and the array in slot 2,
				// matching the signature.
				JNIEnv.CallVoidMethod  (Handle, id_downloadComplete_JLjava_lang_String_arrayLjava_lang_Object_, __args);
				JNIEnv.DeleteLocalRef (native_p1);
				// Only a non-null p2 is copied back and released: elements Java replaced during
				// the call are written into p2, then the local array reference is deleted.
				// Example: if Java stores a new object at index 0 of a two-element array, p2[0]
				// refers to that object afterwards.
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
			}

			static Delegate cb_downloadFailed_arrayLjava_lang_Object_Lcom_lorrevio_httputils_DownloaderException_;
#pragma warning disable 0169
			static Delegate GetDownloadFailed_arrayLjava_lang_Object_Lcom_lorrevio_httputils_DownloaderException_Handler ()
			{
				if (cb_downloadFailed_arrayLjava_lang_Object_Lcom_lorrevio_httputils_DownloaderException_ == null)
					cb_downloadFailed_arrayLjava_lang_Object_Lcom_lorrevio_httputils_DownloaderException_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_DownloadFailed_arrayLjava_lang_Object_Lcom_lorrevio_httputils_DownloaderException_);
				return cb_downloadFailed_arrayLjava_lang_Object_Lcom_lorrevio_httputils_DownloaderException_;
			}

			static void n_DownloadFailed_arrayLjava_lang_Object_Lcom_lorrevio_httputils_DownloaderException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				Listeners.IManagedDownloadListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IManagedDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Same copy-in and copy-back around the call as in DownloadComplete, here on the
				// first parameter.
				global::Java.Lang.Object[] p0 = (global::Java.Lang.Object[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
				global::Com.Lorrevio.Httputils.DownloaderException p1 = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Httputils.DownloaderException> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.DownloadFailed (p0, p1);
				// The copy-back runs after DownloadFailed returns, so the listener's changes to
				// the array are what Java sees, not the array as it arrived.
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
			}
#pragma warning restore 0169

			IntPtr id_downloadFailed_arrayLjava_lang_Object_Lcom_lorrevio_httputils_DownloaderException_;
			/// <summary>
			/// Outbound downloadFailed: the exception goes by its existing handle, the array by a
			/// new local Java copy.
			/// </summary>
			public unsafe void DownloadFailed (global::Java.Lang.Object[] p0, global::Com.Lorrevio.Httputils.DownloaderException p1)
			{
				if (id_downloadFailed_arrayLjava_lang_Object_Lcom_lorrevio_httputils_DownloaderException_ == IntPtr.Zero)
					id_downloadFailed_arrayLjava_lang_Object_Lcom_lorrevio_httputils_DownloaderException_ = JNIEnv.GetMethodID (class_ref, "downloadFailed", "([Ljava/lang/Object;Lcom/lorrevio/httputils/DownloaderException;)V");
				// A local Java copy of p0; the exception needs no new reference because it already
				// is a Java object.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_downloadFailed_arrayLjava_lang_Object_Lcom_lorrevio_httputils_DownloaderException_, __args);
				// p0 is refreshed from the Java array and the local reference freed only when p0
				// was non-null.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static Delegate cb_progressUpdate_IarrayLjava_lang_Object_;
#pragma warning disable 0169
			static Delegate GetProgressUpdate_IarrayLjava_lang_Object_Handler ()
			{
				if (cb_progressUpdate_IarrayLjava_lang_Object_ == null)
					cb_progressUpdate_IarrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_ProgressUpdate_IarrayLjava_lang_Object_);
				return cb_progressUpdate_IarrayLjava_lang_Object_;
			}

			static void n_ProgressUpdate_IarrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
			{
				Listeners.IManagedDownloadListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IManagedDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The array is copied in before ProgressUpdate and written back afterwards,
				// exactly as in the other two methods of this interface.
				global::Java.Lang.Object[] p1 = (global::Java.Lang.Object[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
				__this.ProgressUpdate (p0, p1);
				if (p1 != null)
					JNIEnv.CopyArray (p1, native_p1);
			}
#pragma warning restore 0169

			IntPtr id_progressUpdate_IarrayLjava_lang_Object_;
			/// <summary>
			/// Outbound progressUpdate; the int needs no conversion, the array needs a round trip.
			/// </summary>
			public unsafe void ProgressUpdate (int p0, global::Java.Lang.Object[] p1)
			{
				if (id_progressUpdate_IarrayLjava_lang_Object_ == IntPtr.Zero)
					id_progressUpdate_IarrayLjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "progressUpdate", "(I[Ljava/lang/Object;)V");
				// The array's local copy is created before the stack slots are filled, since slot
				// 1 needs its handle.
				IntPtr native_p1 = JNIEnv.NewArray (p1);
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallVoidMethod  (Handle, id_progressUpdate_IarrayLjava_lang_Object_, __args);
				// Writes Java's changes back into p1 and frees the local array, skipped for a null
				// p1.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.lorrevio.readersdk.components']/class[@name='Listeners']/interface[@name='OverlayListener']"
		[Register ("com/lorrevio/readersdk/components/Listeners$OverlayListener", "", "Com.Lorrevio.Readersdk.Components.Listeners/IOverlayListenerInvoker")]
		public interface IOverlayListener : global::Android.Runtime.IJavaObject {
			/// <summary>
			/// Both overlay methods are "()V"; whether the overlay is shown is tracked by the
			/// implementation, not by these wrappers.
			/// </summary>
			[Register ("hideOverlay", "()V", "GetHideOverlayHandler:Com.Lorrevio.Readersdk.Components.Listeners/IOverlayListenerInvoker, LandeTia")]
			void HideOverlay ();

			/// <summary>
			/// Counterpart of HideOverlay with the same empty signature.
			/// </summary>
			[Register ("showOverlay", "()V", "GetShowOverlayHandler:Com.Lorrevio.Readersdk.Components.Listeners/IOverlayListenerInvoker, LandeTia")]
			void ShowOverlay ();

		}

		/// <summary>
		/// Invoker for OverlayListener; two argument-free methods, each with its own cached
		/// delegate and method ID.
		/// </summary>
		[global::Android.Runtime.Register ("com/lorrevio/readersdk/components/Listeners$OverlayListener", DoNotGenerateAcw=true)]
		internal class IOverlayListenerInvoker : global::Java.Lang.Object, IOverlayListener {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/components/Listeners$OverlayListener", typeof (IOverlayListenerInvoker));
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			IntPtr class_ref;

			public static IOverlayListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IOverlayListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.lorrevio.readersdk.components.Listeners.OverlayListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOverlayListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// hideOverlay and showOverlay each keep a separate static delegate and a separate
			/// instance method ID, so they are registered and looked up independently.
			/// </summary>
			static Delegate cb_hideOverlay;
#pragma warning disable 0169
			static Delegate GetHideOverlayHandler ()
			{
				if (cb_hideOverlay == null)
					cb_hideOverlay = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_HideOverlay);
				return cb_hideOverlay;
			}

			static void n_HideOverlay (IntPtr jnienv, IntPtr native__this)
			{
				Listeners.IOverlayListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IOverlayListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.HideOverlay ();
			}
#pragma warning restore 0169

			IntPtr id_hideOverlay;
			/// <summary>
			/// Looks up hideOverlay on the first call only, then calls it with no arguments.
			/// </summary>
			public void HideOverlay ()
			{
				if (id_hideOverlay == IntPtr.Zero)
					id_hideOverlay = JNIEnv.GetMethodID (class_ref, "hideOverlay", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_hideOverlay);
			}

			/// <summary>
			/// Delegate for showOverlay, created on first use and kept for the life of the type.
			/// </summary>
			static Delegate cb_showOverlay;
#pragma warning disable 0169
			static Delegate GetShowOverlayHandler ()
			{
				if (cb_showOverlay == null)
					cb_showOverlay = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowOverlay);
				return cb_showOverlay;
			}

			static void n_ShowOverlay (IntPtr jnienv, IntPtr native__this)
			{
				Listeners.IOverlayListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IOverlayListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.ShowOverlay ();
			}
#pragma warning restore 0169

			IntPtr id_showOverlay;
			public void ShowOverlay ()
			{
				if (id_showOverlay == IntPtr.Zero)
					id_showOverlay = JNIEnv.GetMethodID (class_ref, "showOverlay", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_showOverlay);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.lorrevio.readersdk.components']/class[@name='Listeners']/interface[@name='PageChangeListener']"
		[Register ("com/lorrevio/readersdk/components/Listeners$PageChangeListener", "", "Com.Lorrevio.Readersdk.Components.Listeners/IPageChangeListenerInvoker")]
		public interface IPageChangeListener : global::Android.Runtime.IJavaObject {
			/// <summary>
			/// "(ILcom/lorrevio/readersdk/components/objects/ReaderAdvert;)V": an int followed by a
			/// ReaderAdvert object, which may be null.
			/// </summary>
			[Register ("pageChangedTo", "(ILcom/lorrevio/readersdk/components/objects/ReaderAdvert;)V", "GetPageChangedTo_ILcom_lorrevio_readersdk_components_objects_ReaderAdvert_Handler:Com.Lorrevio.Readersdk.Components.Listeners/IPageChangeListenerInvoker, LandeTia")]
			void PageChangedTo (int p0, global::Com.Lorrevio.Readersdk.Components.Objects.ReaderAdvert p1);

		}

		/// <summary>
		/// Invoker for PageChangeListener; one method mixing a value argument and an object
		/// argument.
		/// </summary>
		[global::Android.Runtime.Register ("com/lorrevio/readersdk/components/Listeners$PageChangeListener", DoNotGenerateAcw=true)]
		internal class IPageChangeListenerInvoker : global::Java.Lang.Object, IPageChangeListener {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/components/Listeners$PageChangeListener", typeof (IPageChangeListenerInvoker));
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			IntPtr class_ref;

			public static IPageChangeListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IPageChangeListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.lorrevio.readersdk.components.Listeners.PageChangeListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IPageChangeListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_pageChangedTo_ILcom_lorrevio_readersdk_components_objects_ReaderAdvert_;
#pragma warning disable 0169
			static Delegate GetPageChangedTo_ILcom_lorrevio_readersdk_components_objects_ReaderAdvert_Handler ()
			{
				if (cb_pageChangedTo_ILcom_lorrevio_readersdk_components_objects_ReaderAdvert_ == null)
					cb_pageChangedTo_ILcom_lorrevio_readersdk_components_objects_ReaderAdvert_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_PageChangedTo_ILcom_lorrevio_readersdk_components_objects_ReaderAdvert_);
				return cb_pageChangedTo_ILcom_lorrevio_readersdk_components_objects_ReaderAdvert_;
			}

			static void n_PageChangedTo_ILcom_lorrevio_readersdk_components_objects_ReaderAdvert_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
			{
				Listeners.IPageChangeListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IPageChangeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the advert handle; a null Java reference stays null for the listener.
				global::Com.Lorrevio.Readersdk.Components.Objects.ReaderAdvert p1 = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Objects.ReaderAdvert> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.PageChangedTo (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_pageChangedTo_ILcom_lorrevio_readersdk_components_objects_ReaderAdvert_;
			/// <summary>
			/// Outbound page change: the int goes by value, the advert by reference.
			/// </summary>
			public unsafe void PageChangedTo (int p0, global::Com.Lorrevio.Readersdk.Components.Objects.ReaderAdvert p1)
			{
				if (id_pageChangedTo_ILcom_lorrevio_readersdk_components_objects_ReaderAdvert_ == IntPtr.Zero)
					id_pageChangedTo_ILcom_lorrevio_readersdk_components_objects_ReaderAdvert_ = JNIEnv.GetMethodID (class_ref, "pageChangedTo", "(ILcom/lorrevio/readersdk/components/objects/ReaderAdvert;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				// A null advert becomes a Java null in slot 1; otherwise the advert's existing
				// handle is passed.
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : p1.Handle);
				JNIEnv.CallVoidMethod  (Handle, id_pageChangedTo_ILcom_lorrevio_readersdk_components_objects_ReaderAdvert_, __args);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.lorrevio.readersdk.components']/class[@name='Listeners']/interface[@name='PhotoVideoSpinnerDisplayListener']"
		[Register ("com/lorrevio/readersdk/components/Listeners$PhotoVideoSpinnerDisplayListener", "", "Com.Lorrevio.Readersdk.Components.Listeners/IPhotoVideoSpinnerDisplayListenerInvoker")]
		public interface IPhotoVideoSpinnerDisplayListener : global::Android.Runtime.IJavaObject {
			/// <summary>
			/// The '$' in "DownloadErrorHolder$DownloadError" marks a Java nested type, which
			/// appears in C# as DownloadErrorHolder.DownloadError; the signature keeps the '$' form
			/// because that is how JNI names nested classes.
			/// </summary>
			[Register ("downloadError", "(Lcom/lorrevio/readersdk/components/downloads/DownloadErrorHolder$DownloadError;)V", "GetDownloadError_Lcom_lorrevio_readersdk_components_downloads_DownloadErrorHolder_DownloadError_Handler:Com.Lorrevio.Readersdk.Components.Listeners/IPhotoVideoSpinnerDisplayListenerInvoker, LandeTia")]
			void DownloadError (global::Com.Lorrevio.Readersdk.Components.Downloads.DownloadErrorHolder.DownloadError p0);

			/// <summary>
			/// Paired with ShowSpinner; both are "()V" notifications with no data.
			/// </summary>
			[Register ("hideSpinner", "()V", "GetHideSpinnerHandler:Com.Lorrevio.Readersdk.Components.Listeners/IPhotoVideoSpinnerDisplayListenerInvoker, LandeTia")]
			void HideSpinner ();

			[Register ("showSpinner", "()V", "GetShowSpinnerHandler:Com.Lorrevio.Readersdk.Components.Listeners/IPhotoVideoSpinnerDisplayListenerInvoker, LandeTia")]
			void ShowSpinner ();

		}

		/// <summary>
		/// Invoker for PhotoVideoSpinnerDisplayListener, with one object-carrying method and two
		/// argument-free ones.
		/// </summary>
		[global::Android.Runtime.Register ("com/lorrevio/readersdk/components/Listeners$PhotoVideoSpinnerDisplayListener", DoNotGenerateAcw=true)]
		internal class IPhotoVideoSpinnerDisplayListenerInvoker : global::Java.Lang.Object, IPhotoVideoSpinnerDisplayListener {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/components/Listeners$PhotoVideoSpinnerDisplayListener", typeof (IPhotoVideoSpinnerDisplayListenerInvoker));
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			IntPtr class_ref;

			public static IPhotoVideoSpinnerDisplayListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IPhotoVideoSpinnerDisplayListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.lorrevio.readersdk.components.Listeners.PhotoVideoSpinnerDisplayListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IPhotoVideoSpinnerDisplayListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_downloadError_Lcom_lorrevio_readersdk_components_downloads_DownloadErrorHolder_DownloadError_;
#pragma warning disable 0169
			static Delegate GetDownloadError_Lcom_lorrevio_readersdk_components_downloads_DownloadErrorHolder_DownloadError_Handler ()
			{
				if (cb_downloadError_Lcom_lorrevio_readersdk_components_downloads_DownloadErrorHolder_DownloadError_ == null)
					cb_downloadError_Lcom_lorrevio_readersdk_components_downloads_DownloadErrorHolder_DownloadError_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DownloadError_Lcom_lorrevio_readersdk_components_downloads_DownloadErrorHolder_DownloadError_);
				return cb_downloadError_Lcom_lorrevio_readersdk_components_downloads_DownloadErrorHolder_DownloadError_;
			}

			static void n_DownloadError_Lcom_lorrevio_readersdk_components_downloads_DownloadErrorHolder_DownloadError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Listeners.IPhotoVideoSpinnerDisplayListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IPhotoVideoSpinnerDisplayListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The DownloadError handle is wrapped without taking ownership; null stays null.
				global::Com.Lorrevio.Readersdk.Components.Downloads.DownloadErrorHolder.DownloadError p0 = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.DownloadErrorHolder.DownloadError> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.DownloadError (p0);
			}
#pragma warning restore 0169

			IntPtr id_downloadError_Lcom_lorrevio_readersdk_components_downloads_DownloadErrorHolder_DownloadError_;
			/// <summary>
			/// Outbound downloadError, passing one nested-type object.
			/// </summary>
			public unsafe void DownloadError (global::Com.Lorrevio.Readersdk.Components.Downloads.DownloadErrorHolder.DownloadError p0)
			{
				if (id_downloadError_Lcom_lorrevio_readersdk_components_downloads_DownloadErrorHolder_DownloadError_ == IntPtr.Zero)
					id_downloadError_Lcom_lorrevio_readersdk_components_downloads_DownloadErrorHolder_DownloadError_ = JNIEnv.GetMethodID (class_ref, "downloadError", "(Lcom/lorrevio/readersdk/components/downloads/DownloadErrorHolder$DownloadError;)V");
				JValue* __args = stackalloc JValue [1];
				// A null error is sent as a Java null; otherwise its existing handle goes in the
				// single slot.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_downloadError_Lcom_lorrevio_readersdk_components_downloads_DownloadErrorHolder_DownloadError_, __args);
			}

			static Delegate cb_hideSpinner;
#pragma warning disable 0169
			static Delegate GetHideSpinnerHandler ()
			{
				if (cb_hideSpinner == null)
					cb_hideSpinner = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_HideSpinner);
				return cb_hideSpinner;
			}

			static void n_HideSpinner (IntPtr jnienv, IntPtr native__this)
			{
				Listeners.IPhotoVideoSpinnerDisplayListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IPhotoVideoSpinnerDisplayListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.HideSpinner ();
			}
#pragma warning restore 0169

			IntPtr id_hideSpinner;
			public void HideSpinner ()
			{
				if (id_hideSpinner == IntPtr.Zero)
					id_hideSpinner = JNIEnv.GetMethodID (class_ref, "hideSpinner", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_hideSpinner);
			}

			static Delegate cb_showSpinner;
#pragma warning disable 0169
			static Delegate GetShowSpinnerHandler ()
			{
				if (cb_showSpinner == null)
					cb_showSpinner = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowSpinner);
				return cb_showSpinner;
			}

			static void n_ShowSpinner (IntPtr jnienv, IntPtr native__this)
			{
				Listeners.IPhotoVideoSpinnerDisplayListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IPhotoVideoSpinnerDisplayListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.ShowSpinner ();
			}
#pragma warning restore 0169

			IntPtr id_showSpinner;
			public void ShowSpinner ()
			{
				if (id_showSpinner == IntPtr.Zero)
					id_showSpinner = JNIEnv.GetMethodID (class_ref, "showSpinner", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_showSpinner);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.lorrevio.readersdk.components']/class[@name='Listeners']/interface[@name='PopoverLinkInterface']"
		[Register ("com/lorrevio/readersdk/components/Listeners$PopoverLinkInterface", "", "Com.Lorrevio.Readersdk.Components.Listeners/IPopoverLinkInterfaceInvoker")]
		public interface IPopoverLinkInterface : global::Android.Runtime.IJavaObject {
			/// <summary>
			/// Receives a single String; both directions convert it, and the outbound side frees
			/// its Java copy after the call.
			/// </summary>
			[Register ("linkClicked", "(Ljava/lang/String;)V", "GetLinkClicked_Ljava_lang_String_Handler:Com.Lorrevio.Readersdk.Components.Listeners/IPopoverLinkInterfaceInvoker, LandeTia")]
			void LinkClicked (string p0);

		}

		[global::Android.Runtime.Register ("com/lorrevio/readersdk/components/Listeners$PopoverLinkInterface", DoNotGenerateAcw=true)]
		internal class IPopoverLinkInterfaceInvoker : global::Java.Lang.Object, IPopoverLinkInterface {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/components/Listeners$PopoverLinkInterface", typeof (IPopoverLinkInterfaceInvoker));
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			IntPtr class_ref;

			public static IPopoverLinkInterface GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IPopoverLinkInterface> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.lorrevio.readersdk.components.Listeners.PopoverLinkInterface"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IPopoverLinkInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_linkClicked_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetLinkClicked_Ljava_lang_String_Handler ()
			{
				if (cb_linkClicked_Ljava_lang_String_ == null)
					cb_linkClicked_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LinkClicked_Ljava_lang_String_);
				return cb_linkClicked_Ljava_lang_String_;
			}

			static void n_LinkClicked_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Listeners.IPopoverLinkInterface __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IPopoverLinkInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Java string becomes a managed string before LinkClicked runs; null stays
				// null.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.LinkClicked (p0);
			}
#pragma warning restore 0169

			IntPtr id_linkClicked_Ljava_lang_String_;
			/// <summary>
			/// Sends a string to the Java listener's linkClicked.
			/// </summary>
			public unsafe void LinkClicked (string p0)
			{
				if (id_linkClicked_Ljava_lang_String_ == IntPtr.Zero)
					id_linkClicked_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "linkClicked", "(Ljava/lang/String;)V");
				// The Java string lives only for this call; a null p0 is passed to Java as null.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod  (Handle, id_linkClicked_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.lorrevio.readersdk.components']/class[@name='Listeners']/interface[@name='ProgressListener']"
		[Register ("com/lorrevio/readersdk/components/Listeners$ProgressListener", "", "Com.Lorrevio.Readersdk.Components.Listeners/IProgressListenerInvoker")]
		public interface IProgressListener : global::Android.Runtime.IJavaObject {
			/// <summary>
			/// ProgressListener offers a finished, an interupted and a boxed Integer progress
			/// callback; the last may carry null.
			/// </summary>
			[Register ("finished", "()V", "GetFinishedHandler:Com.Lorrevio.Readersdk.Components.Listeners/IProgressListenerInvoker, LandeTia")]
			void Finished ();

			/// <summary>
			/// The Java method is named "interupted"; the lookup in Interupted uses the same
			/// spelling, and both must match the Java class for the call to resolve.
			/// </summary>
			[Register ("interupted", "()V", "GetInteruptedHandler:Com.Lorrevio.Readersdk.Components.Listeners/IProgressListenerInvoker, LandeTia")]
			void Interupted ();

			/// <summary>
			/// Like UpdateEditionProgress, the value is a java.lang.Integer object, so null is a
			/// possible value.
			/// </summary>
			[Register ("updateProgress", "(Ljava/lang/Integer;)V", "GetUpdateProgress_Ljava_lang_Integer_Handler:Com.Lorrevio.Readersdk.Components.Listeners/IProgressListenerInvoker, LandeTia")]
			void UpdateProgress (global::Java.Lang.Integer p0);

		}

		/// <summary>
		/// Invoker for ProgressListener, with three methods that share one class reference.
		/// </summary>
		[global::Android.Runtime.Register ("com/lorrevio/readersdk/components/Listeners$ProgressListener", DoNotGenerateAcw=true)]
		internal class IProgressListenerInvoker : global::Java.Lang.Object, IProgressListener {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/components/Listeners$ProgressListener", typeof (IProgressListenerInvoker));
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			IntPtr class_ref;

			public static IProgressListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IProgressListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.lorrevio.readersdk.components.Listeners.ProgressListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IProgressListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_finished;
#pragma warning disable 0169
			static Delegate GetFinishedHandler ()
			{
				if (cb_finished == null)
					cb_finished = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Finished);
				return cb_finished;
			}

			static void n_Finished (IntPtr jnienv, IntPtr native__this)
			{
				Listeners.IProgressListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IProgressListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Finished ();
			}
#pragma warning restore 0169

			IntPtr id_finished;
			public void Finished ()
			{
				if (id_finished == IntPtr.Zero)
					id_finished = JNIEnv.GetMethodID (class_ref, "finished", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_finished);
			}

			static Delegate cb_interupted;
#pragma warning disable 0169
			static Delegate GetInteruptedHandler ()
			{
				if (cb_interupted == null)
					cb_interupted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Interupted);
				return cb_interupted;
			}

			static void n_Interupted (IntPtr jnienv, IntPtr native__this)
			{
				// Inbound "interupted": finds the managed listener and calls it with no arguments.
				Listeners.IProgressListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IProgressListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Interupted ();
			}
#pragma warning restore 0169

			IntPtr id_interupted;
			/// <summary>
			/// Resolves "interupted" by that exact name on first use.
			/// </summary>
			public void Interupted ()
			{
				if (id_interupted == IntPtr.Zero)
					id_interupted = JNIEnv.GetMethodID (class_ref, "interupted", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_interupted);
			}

			static Delegate cb_updateProgress_Ljava_lang_Integer_;
#pragma warning disable 0169
			static Delegate GetUpdateProgress_Ljava_lang_Integer_Handler ()
			{
				if (cb_updateProgress_Ljava_lang_Integer_ == null)
					cb_updateProgress_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateProgress_Ljava_lang_Integer_);
				return cb_updateProgress_Ljava_lang_Integer_;
			}

			static void n_UpdateProgress_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Listeners.IProgressListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IProgressListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the boxed Integer; a null Java reference gives null, not zero.
				global::Java.Lang.Integer p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.UpdateProgress (p0);
			}
#pragma warning restore 0169

			IntPtr id_updateProgress_Ljava_lang_Integer_;
			/// <summary>
			/// Outbound progress update carrying a Java Integer object rather than an int.
			/// </summary>
			public unsafe void UpdateProgress (global::Java.Lang.Integer p0)
			{
				if (id_updateProgress_Ljava_lang_Integer_ == IntPtr.Zero)
					id_updateProgress_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "updateProgress", "(Ljava/lang/Integer;)V");
				JValue* __args = stackalloc JValue [1];
				// Null becomes a Java null; a non-null Integer goes by its existing handle.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_updateProgress_Ljava_lang_Integer_, __args);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.lorrevio.readersdk.components']/class[@name='Listeners']/interface[@name='ProgressiveDownloadListener']"
		[Register ("com/lorrevio/readersdk/components/Listeners$ProgressiveDownloadListener", "", "Com.Lorrevio.Readersdk.Components.Listeners/IProgressiveDownloadListenerInvoker")]
		public interface IProgressiveDownloadListener : global::Android.Runtime.IJavaObject {
			/// <summary>
			/// The Java name here begins with a capital P, "ProgressiveDownloadFailed", while its
			/// siblings begin lower case; JNI lookups are case-sensitive, so the string in the
			/// GetMethodID call must stay identical to this one.
			/// </summary>
			[Register ("ProgressiveDownloadFailed", "()V", "GetProgressiveDownloadFailedHandler:Com.Lorrevio.Readersdk.Components.Listeners/IProgressiveDownloadListenerInvoker, LandeTia")]
			void ProgressiveDownloadFailed ();

			/// <summary>
			/// "()V": completion carries no data.
			/// </summary>
			[Register ("progressiveDownloadComplete", "()V", "GetProgressiveDownloadCompleteHandler:Com.Lorrevio.Readersdk.Components.Listeners/IProgressiveDownloadListenerInvoker, LandeTia")]
			void ProgressiveDownloadComplete ();

			/// <summary>
			/// "(I)V": a plain int, passed by value both ways.
			/// </summary>
			[Register ("progressiveDownloadUpdate", "(I)V", "GetProgressiveDownloadUpdate_IHandler:Com.Lorrevio.Readersdk.Components.Listeners/IProgressiveDownloadListenerInvoker, LandeTia")]
			void ProgressiveDownloadUpdate (int p0);

		}

		[global::Android.Runtime.Register ("com/lorrevio/readersdk/components/Listeners$ProgressiveDownloadListener", DoNotGenerateAcw=true)]
		internal class IProgressiveDownloadListenerInvoker : global::Java.Lang.Object, IProgressiveDownloadListener {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/components/Listeners$ProgressiveDownloadListener", typeof (IProgressiveDownloadListenerInvoker));
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			IntPtr class_ref;

			public static IProgressiveDownloadListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IProgressiveDownloadListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.lorrevio.readersdk.components.Listeners.ProgressiveDownloadListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IProgressiveDownloadListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_ProgressiveDownloadFailed;
#pragma warning disable 0169
			static Delegate GetProgressiveDownloadFailedHandler ()
			{
				if (cb_ProgressiveDownloadFailed == null)
					cb_ProgressiveDownloadFailed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ProgressiveDownloadFailed);
				return cb_ProgressiveDownloadFailed;
			}

			static void n_ProgressiveDownloadFailed (IntPtr jnienv, IntPtr native__this)
			{
				Listeners.IProgressiveDownloadListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IProgressiveDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.ProgressiveDownloadFailed ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for "ProgressiveDownloadFailed", zero until the first call.
			/// </summary>
			IntPtr id_ProgressiveDownloadFailed;
			public void ProgressiveDownloadFailed ()
			{
				// Same capitalised name as the Register attribute; a lower-case lookup would find
				// no method.
				if (id_ProgressiveDownloadFailed == IntPtr.Zero)
					id_ProgressiveDownloadFailed = JNIEnv.GetMethodID (class_ref, "ProgressiveDownloadFailed", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_ProgressiveDownloadFailed);
			}

			static Delegate cb_progressiveDownloadComplete;
#pragma warning disable 0169
			static Delegate GetProgressiveDownloadCompleteHandler ()
			{
				if (cb_progressiveDownloadComplete == null)
					cb_progressiveDownloadComplete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ProgressiveDownloadComplete);
				return cb_progressiveDownloadComplete;
			}

			static void n_ProgressiveDownloadComplete (IntPtr jnienv, IntPtr native__this)
			{
				Listeners.IProgressiveDownloadListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IProgressiveDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.ProgressiveDownloadComplete ();
			}
#pragma warning restore 0169

			IntPtr id_progressiveDownloadComplete;
			public void ProgressiveDownloadComplete ()
			{
				if (id_progressiveDownloadComplete == IntPtr.Zero)
					id_progressiveDownloadComplete = JNIEnv.GetMethodID (class_ref, "progressiveDownloadComplete", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_progressiveDownloadComplete);
			}

			static Delegate cb_progressiveDownloadUpdate_I;
#pragma warning disable 0169
			static Delegate GetProgressiveDownloadUpdate_IHandler ()
			{
				if (cb_progressiveDownloadUpdate_I == null)
					cb_progressiveDownloadUpdate_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ProgressiveDownloadUpdate_I);
				return cb_progressiveDownloadUpdate_I;
			}

			/// <summary>
			/// The int arrives as a plain value, so no conversion or reference handling is needed.
			/// </summary>
			static void n_ProgressiveDownloadUpdate_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				Listeners.IProgressiveDownloadListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IProgressiveDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.ProgressiveDownloadUpdate (p0);
			}
#pragma warning restore 0169

			IntPtr id_progressiveDownloadUpdate_I;
			/// <summary>
			/// Single int argument; one stack slot, nothing to release afterwards.
			/// </summary>
			public unsafe void ProgressiveDownloadUpdate (int p0)
			{
				if (id_progressiveDownloadUpdate_I == IntPtr.Zero)
					id_progressiveDownloadUpdate_I = JNIEnv.GetMethodID (class_ref, "progressiveDownloadUpdate", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_progressiveDownloadUpdate_I, __args);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.lorrevio.readersdk.components']/class[@name='Listeners']/interface[@name='ReaderAdvertInterface']"
		[Register ("com/lorrevio/readersdk/components/Listeners$ReaderAdvertInterface", "", "Com.Lorrevio.Readersdk.Components.Listeners/IReaderAdvertInterfaceInvoker")]
		public interface IReaderAdvertInterface : global::Android.Runtime.IJavaObject {
			/// <summary>
			/// The only method in these listeners that returns a value:
			/// "()[Lcom/lorrevio/readersdk/components/objects/ReaderAdvert;" returns an array of
			/// ReaderAdvert, surfaced as ReaderAdvert[].
			/// </summary>
			[Register ("getAdverts", "()[Lcom/lorrevio/readersdk/components/objects/ReaderAdvert;", "GetGetAdvertsHandler:Com.Lorrevio.Readersdk.Components.Listeners/IReaderAdvertInterfaceInvoker, LandeTia")]
			global::Com.Lorrevio.Readersdk.Components.Objects.ReaderAdvert[] GetAdverts ();

		}

		/// <summary>
		/// Invoker for ReaderAdvertInterface; its single method turns a returned Java array into a
		/// managed one.
		/// </summary>
		[global::Android.Runtime.Register ("com/lorrevio/readersdk/components/Listeners$ReaderAdvertInterface", DoNotGenerateAcw=true)]
		internal class IReaderAdvertInterfaceInvoker : global::Java.Lang.Object, IReaderAdvertInterface {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/components/Listeners$ReaderAdvertInterface", typeof (IReaderAdvertInterfaceInvoker));
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			IntPtr class_ref;

			public static IReaderAdvertInterface GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IReaderAdvertInterface> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.lorrevio.readersdk.components.Listeners.ReaderAdvertInterface"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IReaderAdvertInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_getAdverts;
#pragma warning disable 0169
			static Delegate GetGetAdvertsHandler ()
			{
				// Func rather than Action, because n_GetAdverts hands the Java array handle back
				// to its caller.
				if (cb_getAdverts == null)
					cb_getAdverts = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdverts);
				return cb_getAdverts;
			}

			/// <summary>
			/// Returns an IntPtr, the Java array reference that becomes the result of the Java
			/// getAdverts call.
			/// </summary>
			static IntPtr n_GetAdverts (IntPtr jnienv, IntPtr native__this)
			{
				Listeners.IReaderAdvertInterface __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IReaderAdvertInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// NewArray turns the managed result into a new Java array as a local reference
				// that is returned to the Java caller, so it is not deleted here; a null result
				// becomes a Java null.
				return JNIEnv.NewArray (__this.GetAdverts ());
			}
#pragma warning restore 0169

			IntPtr id_getAdverts;
			/// <summary>
			/// Calls getAdverts on the wrapped Java object and converts the returned Java array to
			/// ReaderAdvert[].
			/// </summary>
			public global::Com.Lorrevio.Readersdk.Components.Objects.ReaderAdvert[] GetAdverts ()
			{
				if (id_getAdverts == IntPtr.Zero)
					id_getAdverts = JNIEnv.GetMethodID (class_ref, "getAdverts", "()[Lcom/lorrevio/readersdk/components/objects/ReaderAdvert;");
				// CallObjectMethod returns a local reference; GetArray with TransferLocalRef
				// builds the managed ReaderAdvert[] from it and takes over that reference, so no
				// explicit delete follows.
				return (global::Com.Lorrevio.Readersdk.Components.Objects.ReaderAdvert[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getAdverts), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorrevio.Readersdk.Components.Objects.ReaderAdvert));
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.lorrevio.readersdk.components']/class[@name='Listeners']/interface[@name='RegFinishedListener']"
		[Register ("com/lorrevio/readersdk/components/Listeners$RegFinishedListener", "", "Com.Lorrevio.Readersdk.Components.Listeners/IRegFinishedListenerInvoker")]
		public interface IRegFinishedListener : global::Android.Runtime.IJavaObject {
			/// <summary>
			/// VolleyError from the Volley HTTP library is bound as a Throwable, as the cast in
			/// OnErrored shows; it is passed as an argument and not thrown.
			/// </summary>
			[Register ("onErrored", "(Lcom/android/volley/VolleyError;)V", "GetOnErrored_Lcom_android_volley_VolleyError_Handler:Com.Lorrevio.Readersdk.Components.Listeners/IRegFinishedListenerInvoker, LandeTia")]
			void OnErrored (global::Volley.VolleyError p0);

			/// <summary>
			/// org.json.JSONObject from the Android platform, passed by reference.
			/// </summary>
			[Register ("onFinished", "(Lorg/json/JSONObject;)V", "GetOnFinished_Lorg_json_JSONObject_Handler:Com.Lorrevio.Readersdk.Components.Listeners/IRegFinishedListenerInvoker, LandeTia")]
			void OnFinished (global::Org.Json.JSONObject p0);

		}

		/// <summary>
		/// Invoker for RegFinishedListener, with an error callback and a success callback.
		/// </summary>
		[global::Android.Runtime.Register ("com/lorrevio/readersdk/components/Listeners$RegFinishedListener", DoNotGenerateAcw=true)]
		internal class IRegFinishedListenerInvoker : global::Java.Lang.Object, IRegFinishedListener {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/components/Listeners$RegFinishedListener", typeof (IRegFinishedListenerInvoker));
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			IntPtr class_ref;

			public static IRegFinishedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IRegFinishedListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.lorrevio.readersdk.components.Listeners.RegFinishedListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IRegFinishedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onErrored_Lcom_android_volley_VolleyError_;
#pragma warning disable 0169
			static Delegate GetOnErrored_Lcom_android_volley_VolleyError_Handler ()
			{
				if (cb_onErrored_Lcom_android_volley_VolleyError_ == null)
					cb_onErrored_Lcom_android_volley_VolleyError_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnErrored_Lcom_android_volley_VolleyError_);
				return cb_onErrored_Lcom_android_volley_VolleyError_;
			}

			static void n_OnErrored_Lcom_android_volley_VolleyError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Listeners.IRegFinishedListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IRegFinishedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the VolleyError handle; DoNotTransfer leaves the Java reference with the
				// caller.
				global::Volley.VolleyError p0 = global::Java.Lang.Object.GetObject<global::Volley.VolleyError> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnErrored (p0);
			}
#pragma warning restore 0169

			IntPtr id_onErrored_Lcom_android_volley_VolleyError_;
			/// <summary>
			/// Outbound error callback taking a VolleyError.
			/// </summary>
			public unsafe void OnErrored (global::Volley.VolleyError p0)
			{
				if (id_onErrored_Lcom_android_volley_VolleyError_ == IntPtr.Zero)
					id_onErrored_Lcom_android_volley_VolleyError_ = JNIEnv.GetMethodID (class_ref, "onErrored", "(Lcom/android/volley/VolleyError;)V");
				JValue* __args = stackalloc JValue [1];
				// VolleyError is bound under Java.Lang.Throwable rather than Java.Lang.Object, so
				// its handle is read through that type; null becomes a Java null.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) p0).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_onErrored_Lcom_android_volley_VolleyError_, __args);
			}

			static Delegate cb_onFinished_Lorg_json_JSONObject_;
#pragma warning disable 0169
			static Delegate GetOnFinished_Lorg_json_JSONObject_Handler ()
			{
				if (cb_onFinished_Lorg_json_JSONObject_ == null)
					cb_onFinished_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnFinished_Lorg_json_JSONObject_);
				return cb_onFinished_Lorg_json_JSONObject_;
			}

			static void n_OnFinished_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Listeners.IRegFinishedListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IRegFinishedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the JSON object handle; null stays null.
				global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnFinished (p0);
			}
#pragma warning restore 0169

			IntPtr id_onFinished_Lorg_json_JSONObject_;
			public unsafe void OnFinished (global::Org.Json.JSONObject p0)
			{
				if (id_onFinished_Lorg_json_JSONObject_ == IntPtr.Zero)
					id_onFinished_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "onFinished", "(Lorg/json/JSONObject;)V");
				JValue* __args = stackalloc JValue [1];
				// A null JSON object is sent as a Java null; otherwise its existing handle is
				// passed.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_onFinished_Lorg_json_JSONObject_, __args);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.lorrevio.readersdk.components']/class[@name='Listeners']/interface[@name='ScaleChangeListener']"
		[Register ("com/lorrevio/readersdk/components/Listeners$ScaleChangeListener", "", "Com.Lorrevio.Readersdk.Components.Listeners/IScaleChangeListenerInvoker")]
		public interface IScaleChangeListener : global::Android.Runtime.IJavaObject {
			/// <summary>
			/// "(D)V": one double, passed by value both ways; 1.5 arrives as 1.5 with no boxing,
			/// unlike the Integer progress callbacks.
			/// </summary>
			[Register ("scaledChanged", "(D)V", "GetScaledChanged_DHandler:Com.Lorrevio.Readersdk.Components.Listeners/IScaleChangeListenerInvoker, LandeTia")]
			void ScaledChanged (double p0);

		}

		[global::Android.Runtime.Register ("com/lorrevio/readersdk/components/Listeners$ScaleChangeListener", DoNotGenerateAcw=true)]
		internal class IScaleChangeListenerInvoker : global::Java.Lang.Object, IScaleChangeListener {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/components/Listeners$ScaleChangeListener", typeof (IScaleChangeListenerInvoker));
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			IntPtr class_ref;

			public static IScaleChangeListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IScaleChangeListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.lorrevio.readersdk.components.Listeners.ScaleChangeListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IScaleChangeListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Static delegate for the double-taking callback; its type, Action&lt;IntPtr, IntPtr,
			/// double&gt;, must match n_ScaledChanged_D.
			/// </summary>
			static Delegate cb_scaledChanged_D;
#pragma warning disable 0169
			static Delegate GetScaledChanged_DHandler ()
			{
				if (cb_scaledChanged_D == null)
					cb_scaledChanged_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_ScaledChanged_D);
				return cb_scaledChanged_D;
			}

			/// <summary>
			/// The double arrives as a value, so the method only finds the listener and forwards
			/// it.
			/// </summary>
			static void n_ScaledChanged_D (IntPtr jnienv, IntPtr native__this, double p0)
			{
				Listeners.IScaleChangeListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IScaleChangeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.ScaledChanged (p0);
			}
#pragma warning restore 0169

			IntPtr id_scaledChanged_D;
			/// <summary>
			/// Outbound scaledChanged, one double in one slot.
			/// </summary>
			public unsafe void ScaledChanged (double p0)
			{
				if (id_scaledChanged_D == IntPtr.Zero)
					id_scaledChanged_D = JNIEnv.GetMethodID (class_ref, "scaledChanged", "(D)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_scaledChanged_D, __args);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.lorrevio.readersdk.components']/class[@name='Listeners']/interface[@name='ThumbClickListener']"
		[Register ("com/lorrevio/readersdk/components/Listeners$ThumbClickListener", "", "Com.Lorrevio.Readersdk.Components.Listeners/IThumbClickListenerInvoker")]
		public interface IThumbClickListener : global::Android.Runtime.IJavaObject {
			/// <summary>
			/// "(II)V": two ints, passed in order as p0 and p1 without any conversion.
			/// </summary>
			[Register ("pageClicked", "(II)V", "GetPageClicked_IIHandler:Com.Lorrevio.Readersdk.Components.Listeners/IThumbClickListenerInvoker, LandeTia")]
			void PageClicked (int p0, int p1);

		}

		[global::Android.Runtime.Register ("com/lorrevio/readersdk/components/Listeners$ThumbClickListener", DoNotGenerateAcw=true)]
		internal class IThumbClickListenerInvoker : global::Java.Lang.Object, IThumbClickListener {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/components/Listeners$ThumbClickListener", typeof (IThumbClickListenerInvoker));
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			IntPtr class_ref;

			public static IThumbClickListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IThumbClickListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.lorrevio.readersdk.components.Listeners.ThumbClickListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IThumbClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_pageClicked_II;
#pragma warning disable 0169
			static Delegate GetPageClicked_IIHandler ()
			{
				if (cb_pageClicked_II == null)
					cb_pageClicked_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_PageClicked_II);
				return cb_pageClicked_II;
			}

			/// <summary>
			/// Both ints are forwarded in the order Java sent them.
			/// </summary>
			static void n_PageClicked_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
			{
				Listeners.IThumbClickListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.IThumbClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.PageClicked (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_pageClicked_II;
			public unsafe void PageClicked (int p0, int p1)
			{
				if (id_pageClicked_II == IntPtr.Zero)
					id_pageClicked_II = JNIEnv.GetMethodID (class_ref, "pageClicked", "(II)V");
				// Two slots, both values; nothing to release after the call.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod  (Handle, id_pageClicked_II, __args);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.lorrevio.readersdk.components']/class[@name='Listeners']/interface[@name='TrackingListener']"
		[Register ("com/lorrevio/readersdk/components/Listeners$TrackingListener", "", "Com.Lorrevio.Readersdk.Components.Listeners/ITrackingListenerInvoker")]
		public interface ITrackingListener : global::Android.Runtime.IJavaObject {
			/// <summary>
			/// TrackingListener has eighteen methods; a managed implementation must supply every
			/// one of them, since C# interface members have no default here.
			/// </summary>
			[Register ("downloadEdition", "(Lcom/lorrevio/readersdk/components/objects/EditionStub;)V", "GetDownloadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_Handler:Com.Lorrevio.Readersdk.Components.Listeners/ITrackingListenerInvoker, LandeTia")]
			void DownloadEdition (global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0);

			/// <summary>
			/// SavedReaderPage crosses as an object reference, like EditionStub.
			/// </summary>
			[Register ("downloadPage", "(Lcom/lorrevio/readersdk/components/objects/SavedReaderPage;)V", "GetDownloadPage_Lcom_lorrevio_readersdk_components_objects_SavedReaderPage_Handler:Com.Lorrevio.Readersdk.Components.Listeners/ITrackingListenerInvoker, LandeTia")]
			void DownloadPage (global::Com.Lorrevio.Readersdk.Components.Objects.SavedReaderPage p0);

			/// <summary>
			/// Same signature as DownloadEdition, told apart only by the Java method name
			/// "editionDownloaded".
			/// </summary>
			[Register ("editionDownloaded", "(Lcom/lorrevio/readersdk/components/objects/EditionStub;)V", "GetEditionDownloaded_Lcom_lorrevio_readersdk_components_objects_EditionStub_Handler:Com.Lorrevio.Readersdk.Components.Listeners/ITrackingListenerInvoker, LandeTia")]
			void EditionDownloaded (global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0);

			/// <summary>
			/// Four argument-free "()V" events follow: openArchive, openPagesBrowser,
			/// openSavedContent and openSearch.
			/// </summary>
			[Register ("openArchive", "()V", "GetOpenArchiveHandler:Com.Lorrevio.Readersdk.Components.Listeners/ITrackingListenerInvoker, LandeTia")]
			void OpenArchive ();

			[Register ("openPagesBrowser", "()V", "GetOpenPagesBrowserHandler:Com.Lorrevio.Readersdk.Components.Listeners/ITrackingListenerInvoker, LandeTia")]
			void OpenPagesBrowser ();

			[Register ("openSavedContent", "()V", "GetOpenSavedContentHandler:Com.Lorrevio.Readersdk.Components.Listeners/ITrackingListenerInvoker, LandeTia")]
			void OpenSavedContent ();

			[Register ("openSearch", "()V", "GetOpenSearchHandler:Com.Lorrevio.Readersdk.Components.Listeners/ITrackingListenerInvoker, LandeTia")]
			void OpenSearch ();

			/// <summary>
			/// "Z" in the signature is a Java boolean, so p2 is a bool; the JValue and the delegate
			/// carry it as bool without conversion.
			/// </summary>
			[Register ("search", "(Lcom/lorrevio/readersdk/components/objects/EditionStub;Ljava/lang/String;Z)V", "GetSearch_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_ZHandler:Com.Lorrevio.Readersdk.Components.Listeners/ITrackingListenerInvoker, LandeTia")]
			void Search (global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0, string p1, bool p2);

			/// <summary>
			/// An EditionStub followed by a String.
			/// </summary>
			[Register ("share", "(Lcom/lorrevio/readersdk/components/objects/EditionStub;Ljava/lang/String;)V", "GetShare_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_Handler:Com.Lorrevio.Readersdk.Components.Listeners/ITrackingListenerInvoker, LandeTia")]
			void Share (global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0, string p1);

			/// <summary>
			/// Two object references, EditionStub then Popover.
			/// </summary>
			[Register ("shareArticle", "(Lcom/lorrevio/readersdk/components/objects/EditionStub;Lcom/lorrevio/readersdk/components/objects/Popover;)V", "GetShareArticle_Lcom_lorrevio_readersdk_components_objects_EditionStub_Lcom_lorrevio_readersdk_components_objects_Popover_Handler:Com.Lorrevio.Readersdk.Components.Listeners/ITrackingListenerInvoker, LandeTia")]
			void ShareArticle (global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0, global::Com.Lorrevio.Readersdk.Components.Objects.Popover p1);

			/// <summary>
			/// Popover then InfinityReaderSection; the opened and closed variants share this
			/// signature and differ only in name.
			/// </summary>
			[Register ("trackArticlePopoverClosed", "(Lcom/lorrevio/readersdk/components/objects/Popover;Lcom/lorrevio/readersdk/components/objects/InfinityReaderSection;)V", "GetTrackArticlePopoverClosed_Lcom_lorrevio_readersdk_components_objects_Popover_Lcom_lorrevio_readersdk_components_objects_InfinityReaderSection_Handler:Com.Lorrevio.Readersdk.Components.Listeners/ITrackingListenerInvoker, LandeTia")]
			void TrackArticlePopoverClosed (global::Com.Lorrevio.Readersdk.Components.Objects.Popover p0, global::Com.Lorrevio.Readersdk.Components.Objects.InfinityReaderSection p1);

			/// <summary>
			/// Same argument pair as the closed variant.
			/// </summary>
			[Register ("trackArticlePopoverOpened", "(Lcom/lorrevio/readersdk/components/objects/Popover;Lcom/lorrevio/readersdk/components/objects/InfinityReaderSection;)V", "GetTrackArticlePopoverOpened_Lcom_lorrevio_readersdk_components_objects_Popover_Lcom_lorrevio_readersdk_components_objects_InfinityReaderSection_Handler:Com.Lorrevio.Readersdk.Components.Listeners/ITrackingListenerInvoker, LandeTia")]
			void TrackArticlePopoverOpened (global::Com.Lorrevio.Readersdk.Components.Objects.Popover p0, global::Com.Lorrevio.Readersdk.Components.Objects.InfinityReaderSection p1);

			/// <summary>
			/// EditionStub, Popover and a boolean, in that order.
			/// </summary>
			[Register ("trackArticleTextSizeChange", "(Lcom/lorrevio/readersdk/components/objects/EditionStub;Lcom/lorrevio/readersdk/components/objects/Popover;Z)V", "GetTrackArticleTextSizeChange_Lcom_lorrevio_readersdk_components_objects_EditionStub_Lcom_lorrevio_readersdk_components_objects_Popover_ZHandler:Com.Lorrevio.Readersdk.Components.Listeners/ITrackingListenerInvoker, LandeTia")]
			void TrackArticleTextSizeChange (global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0, global::Com.Lorrevio.Readersdk.Components.Objects.Popover p1, bool p2);

			/// <summary>
			/// A single EditionStub, like TrackLoadEdition below.
			/// </summary>
			[Register ("trackCloseEdition", "(Lcom/lorrevio/readersdk/components/objects/EditionStub;)V", "GetTrackCloseEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_Handler:Com.Lorrevio.Readersdk.Components.Listeners/ITrackingListenerInvoker, LandeTia")]
			void TrackCloseEdition (global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0);

			/// <summary>
			/// "(Lcom/lorrevio/readersdk/components/objects/EditionStub;ILjava/lang/String;)V": an
			/// object, an int and a String, so slot 1 holds a value while slots 0 and 2 hold
			/// references.
			/// </summary>
			[Register ("trackExternalLink", "(Lcom/lorrevio/readersdk/components/objects/EditionStub;ILjava/lang/String;)V", "GetTrackExternalLink_Lcom_lorrevio_readersdk_components_objects_EditionStub_ILjava_lang_String_Handler:Com.Lorrevio.Readersdk.Components.Listeners/ITrackingListenerInvoker, LandeTia")]
			void TrackExternalLink (global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0, int p1, string p2);

			/// <summary>
			/// A single EditionStub.
			/// </summary>
			[Register ("trackLoadEdition", "(Lcom/lorrevio/readersdk/components/objects/EditionStub;)V", "GetTrackLoadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_Handler:Com.Lorrevio.Readersdk.Components.Listeners/ITrackingListenerInvoker, LandeTia")]
			void TrackLoadEdition (global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0);

			/// <summary>
			/// An EditionStub followed by a String.
			/// </summary>
			[Register ("trackPageChange", "(Lcom/lorrevio/readersdk/components/objects/EditionStub;Ljava/lang/String;)V", "GetTrackPageChange_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_Handler:Com.Lorrevio.Readersdk.Components.Listeners/ITrackingListenerInvoker, LandeTia")]
			void TrackPageChange (global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0, string p1);

			/// <summary>
			/// "(DDDDDLjava/util/ArrayList;)V": five doubles and then an ArrayList of AtexObject;
			/// the doubles are unnamed, so their meaning depends only on the order Java passes
			/// them.
			/// </summary>
			[Register ("trackScaleChange", "(DDDDDLjava/util/ArrayList;)V", "GetTrackScaleChange_DDDDDLjava_util_ArrayList_Handler:Com.Lorrevio.Readersdk.Components.Listeners/ITrackingListenerInvoker, LandeTia")]
			void TrackScaleChange (double p0, double p1, double p2, double p3, double p4, global::System.Collections.Generic.IList<global::Com.Lorrevio.Readersdk.Readertools.Xml.Atex.PS_AtexHandler.AtexObject> p5);

		}

		/// <summary>
		/// Invoker for TrackingListener; each of the eighteen methods has its own static delegate
		/// and cached method ID, all resolved against one class reference.
		/// </summary>
		[global::Android.Runtime.Register ("com/lorrevio/readersdk/components/Listeners$TrackingListener", DoNotGenerateAcw=true)]
		internal class ITrackingListenerInvoker : global::Java.Lang.Object, ITrackingListener {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/components/Listeners$TrackingListener", typeof (ITrackingListenerInvoker));
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's class, shared by all eighteen method
			/// lookups.
			/// </summary>
			IntPtr class_ref;

			public static ITrackingListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.ITrackingListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.lorrevio.readersdk.components.Listeners.TrackingListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public ITrackingListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_downloadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_;
#pragma warning disable 0169
			static Delegate GetDownloadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_Handler ()
			{
				if (cb_downloadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_ == null)
					cb_downloadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DownloadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_);
				return cb_downloadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_;
			}

			static void n_DownloadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Listeners.ITrackingListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.ITrackingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the stub handle without taking ownership; null stays null.
				global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0 = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.DownloadEdition (p0);
			}
#pragma warning restore 0169

			IntPtr id_downloadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_;
			public unsafe void DownloadEdition (global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0)
			{
				if (id_downloadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_ == IntPtr.Zero)
					id_downloadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_ = JNIEnv.GetMethodID (class_ref, "downloadEdition", "(Lcom/lorrevio/readersdk/components/objects/EditionStub;)V");
				JValue* __args = stackalloc JValue [1];
				// A null stub is sent as a Java null; object arguments in this class all follow
				// this rule.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_downloadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_, __args);
			}

			static Delegate cb_downloadPage_Lcom_lorrevio_readersdk_components_objects_SavedReaderPage_;
#pragma warning disable 0169
			static Delegate GetDownloadPage_Lcom_lorrevio_readersdk_components_objects_SavedReaderPage_Handler ()
			{
				if (cb_downloadPage_Lcom_lorrevio_readersdk_components_objects_SavedReaderPage_ == null)
					cb_downloadPage_Lcom_lorrevio_readersdk_components_objects_SavedReaderPage_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DownloadPage_Lcom_lorrevio_readersdk_components_objects_SavedReaderPage_);
				return cb_downloadPage_Lcom_lorrevio_readersdk_components_objects_SavedReaderPage_;
			}

			static void n_DownloadPage_Lcom_lorrevio_readersdk_components_objects_SavedReaderPage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Listeners.ITrackingListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.ITrackingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Lorrevio.Readersdk.Components.Objects.SavedReaderPage p0 = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Objects.SavedReaderPage> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.DownloadPage (p0);
			}
#pragma warning restore 0169

			IntPtr id_downloadPage_Lcom_lorrevio_readersdk_components_objects_SavedReaderPage_;
			public unsafe void DownloadPage (global::Com.Lorrevio.Readersdk.Components.Objects.SavedReaderPage p0)
			{
				if (id_downloadPage_Lcom_lorrevio_readersdk_components_objects_SavedReaderPage_ == IntPtr.Zero)
					id_downloadPage_Lcom_lorrevio_readersdk_components_objects_SavedReaderPage_ = JNIEnv.GetMethodID (class_ref, "downloadPage", "(Lcom/lorrevio/readersdk/components/objects/SavedReaderPage;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_downloadPage_Lcom_lorrevio_readersdk_components_objects_SavedReaderPage_, __args);
			}

			static Delegate cb_editionDownloaded_Lcom_lorrevio_readersdk_components_objects_EditionStub_;
#pragma warning disable 0169
			static Delegate GetEditionDownloaded_Lcom_lorrevio_readersdk_components_objects_EditionStub_Handler ()
			{
				if (cb_editionDownloaded_Lcom_lorrevio_readersdk_components_objects_EditionStub_ == null)
					cb_editionDownloaded_Lcom_lorrevio_readersdk_components_objects_EditionStub_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_EditionDownloaded_Lcom_lorrevio_readersdk_components_objects_EditionStub_);
				return cb_editionDownloaded_Lcom_lorrevio_readersdk_components_objects_EditionStub_;
			}

			static void n_EditionDownloaded_Lcom_lorrevio_readersdk_components_objects_EditionStub_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Listeners.ITrackingListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.ITrackingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0 = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.EditionDownloaded (p0);
			}
#pragma warning restore 0169

			IntPtr id_editionDownloaded_Lcom_lorrevio_readersdk_components_objects_EditionStub_;
			public unsafe void EditionDownloaded (global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0)
			{
				if (id_editionDownloaded_Lcom_lorrevio_readersdk_components_objects_EditionStub_ == IntPtr.Zero)
					id_editionDownloaded_Lcom_lorrevio_readersdk_components_objects_EditionStub_ = JNIEnv.GetMethodID (class_ref, "editionDownloaded", "(Lcom/lorrevio/readersdk/components/objects/EditionStub;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_editionDownloaded_Lcom_lorrevio_readersdk_components_objects_EditionStub_, __args);
			}

			static Delegate cb_openArchive;
#pragma warning disable 0169
			static Delegate GetOpenArchiveHandler ()
			{
				if (cb_openArchive == null)
					cb_openArchive = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OpenArchive);
				return cb_openArchive;
			}

			static void n_OpenArchive (IntPtr jnienv, IntPtr native__this)
			{
				Listeners.ITrackingListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.ITrackingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OpenArchive ();
			}
#pragma warning restore 0169

			IntPtr id_openArchive;
			public void OpenArchive ()
			{
				if (id_openArchive == IntPtr.Zero)
					id_openArchive = JNIEnv.GetMethodID (class_ref, "openArchive", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_openArchive);
			}

			static Delegate cb_openPagesBrowser;
#pragma warning disable 0169
			static Delegate GetOpenPagesBrowserHandler ()
			{
				if (cb_openPagesBrowser == null)
					cb_openPagesBrowser = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OpenPagesBrowser);
				return cb_openPagesBrowser;
			}

			static void n_OpenPagesBrowser (IntPtr jnienv, IntPtr native__this)
			{
				Listeners.ITrackingListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.ITrackingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OpenPagesBrowser ();
			}
#pragma warning restore 0169

			IntPtr id_openPagesBrowser;
			public void OpenPagesBrowser ()
			{
				if (id_openPagesBrowser == IntPtr.Zero)
					id_openPagesBrowser = JNIEnv.GetMethodID (class_ref, "openPagesBrowser", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_openPagesBrowser);
			}

			static Delegate cb_openSavedContent;
#pragma warning disable 0169
			static Delegate GetOpenSavedContentHandler ()
			{
				if (cb_openSavedContent == null)
					cb_openSavedContent = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OpenSavedContent);
				return cb_openSavedContent;
			}

			static void n_OpenSavedContent (IntPtr jnienv, IntPtr native__this)
			{
				Listeners.ITrackingListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.ITrackingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OpenSavedContent ();
			}
#pragma warning restore 0169

			IntPtr id_openSavedContent;
			public void OpenSavedContent ()
			{
				if (id_openSavedContent == IntPtr.Zero)
					id_openSavedContent = JNIEnv.GetMethodID (class_ref, "openSavedContent", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_openSavedContent);
			}

			static Delegate cb_openSearch;
#pragma warning disable 0169
			static Delegate GetOpenSearchHandler ()
			{
				if (cb_openSearch == null)
					cb_openSearch = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OpenSearch);
				return cb_openSearch;
			}

			static void n_OpenSearch (IntPtr jnienv, IntPtr native__this)
			{
				Listeners.ITrackingListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.ITrackingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OpenSearch ();
			}
#pragma warning restore 0169

			IntPtr id_openSearch;
			public void OpenSearch ()
			{
				if (id_openSearch == IntPtr.Zero)
					id_openSearch = JNIEnv.GetMethodID (class_ref, "openSearch", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_openSearch);
			}

			static Delegate cb_search_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_Z;
#pragma warning disable 0169
			static Delegate GetSearch_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_ZHandler ()
			{
				if (cb_search_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_Z == null)
					cb_search_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_Search_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_Z);
				return cb_search_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_Z;
			}

			/// <summary>
			/// The stub and the string are converted; the bool passes straight through.
			/// </summary>
			static void n_Search_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
			{
				Listeners.ITrackingListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.ITrackingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0 = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub> (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.Search (p0, p1, p2);
			}
#pragma warning restore 0169

			IntPtr id_search_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_Z;
			/// <summary>
			/// Outbound search: one object, one new string and one boolean.
			/// </summary>
			public unsafe void Search (global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0, string p1, bool p2)
			{
				if (id_search_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_Z == IntPtr.Zero)
					id_search_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "search", "(Lcom/lorrevio/readersdk/components/objects/EditionStub;Ljava/lang/String;Z)V");
				// The string becomes a local Java reference, released after the call.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (native_p1);
				// Slot 2 carries the boolean as a value.
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod  (Handle, id_search_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_Z, __args);
				JNIEnv.DeleteLocalRef (native_p1);
			}

			static Delegate cb_share_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetShare_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_Handler ()
			{
				if (cb_share_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_ == null)
					cb_share_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Share_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_);
				return cb_share_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_;
			}

			static void n_Share_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				Listeners.ITrackingListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.ITrackingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0 = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub> (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.Share (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_share_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_;
			public unsafe void Share (global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0, string p1)
			{
				if (id_share_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_ == IntPtr.Zero)
					id_share_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "share", "(Lcom/lorrevio/readersdk/components/objects/EditionStub;Ljava/lang/String;)V");
				IntPtr native_p1 = JNIEnv.NewString (p1);
				JValue* __args = stackalloc JValue [2];
				// A null stub becomes a Java null; the string in slot 1 is a new local reference.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallVoidMethod  (Handle, id_share_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p1);
			}

			static Delegate cb_shareArticle_Lcom_lorrevio_readersdk_components_objects_EditionStub_Lcom_lorrevio_readersdk_components_objects_Popover_;
#pragma warning disable 0169
			static Delegate GetShareArticle_Lcom_lorrevio_readersdk_components_objects_EditionStub_Lcom_lorrevio_readersdk_components_objects_Popover_Handler ()
			{
				if (cb_shareArticle_Lcom_lorrevio_readersdk_components_objects_EditionStub_Lcom_lorrevio_readersdk_components_objects_Popover_ == null)
					cb_shareArticle_Lcom_lorrevio_readersdk_components_objects_EditionStub_Lcom_lorrevio_readersdk_components_objects_Popover_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ShareArticle_Lcom_lorrevio_readersdk_components_objects_EditionStub_Lcom_lorrevio_readersdk_components_objects_Popover_);
				return cb_shareArticle_Lcom_lorrevio_readersdk_components_objects_EditionStub_Lcom_lorrevio_readersdk_components_objects_Popover_;
			}

			static void n_ShareArticle_Lcom_lorrevio_readersdk_components_objects_EditionStub_Lcom_lorrevio_readersdk_components_objects_Popover_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				Listeners.ITrackingListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.ITrackingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0 = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Lorrevio.Readersdk.Components.Objects.Popover p1 = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Objects.Popover> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.ShareArticle (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_shareArticle_Lcom_lorrevio_readersdk_components_objects_EditionStub_Lcom_lorrevio_readersdk_components_objects_Popover_;
			public unsafe void ShareArticle (global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0, global::Com.Lorrevio.Readersdk.Components.Objects.Popover p1)
			{
				if (id_shareArticle_Lcom_lorrevio_readersdk_components_objects_EditionStub_Lcom_lorrevio_readersdk_components_objects_Popover_ == IntPtr.Zero)
					id_shareArticle_Lcom_lorrevio_readersdk_components_objects_EditionStub_Lcom_lorrevio_readersdk_components_objects_Popover_ = JNIEnv.GetMethodID (class_ref, "shareArticle", "(Lcom/lorrevio/readersdk/components/objects/EditionStub;Lcom/lorrevio/readersdk/components/objects/Popover;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Both object arguments may be null independently; each is checked on its own.
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_shareArticle_Lcom_lorrevio_readersdk_components_objects_EditionStub_Lcom_lorrevio_readersdk_components_objects_Popover_, __args);
			}

			static Delegate cb_trackArticlePopoverClosed_Lcom_lorrevio_readersdk_components_objects_Popover_Lcom_lorrevio_readersdk_components_objects_InfinityReaderSection_;
#pragma warning disable 0169
			static Delegate GetTrackArticlePopoverClosed_Lcom_lorrevio_readersdk_components_objects_Popover_Lcom_lorrevio_readersdk_components_objects_InfinityReaderSection_Handler ()
			{
				if (cb_trackArticlePopoverClosed_Lcom_lorrevio_readersdk_components_objects_Popover_Lcom_lorrevio_readersdk_components_objects_InfinityReaderSection_ == null)
					cb_trackArticlePopoverClosed_Lcom_lorrevio_readersdk_components_objects_Popover_Lcom_lorrevio_readersdk_components_objects_InfinityReaderSection_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_TrackArticlePopoverClosed_Lcom_lorrevio_readersdk_components_objects_Popover_Lcom_lorrevio_readersdk_components_objects_InfinityReaderSection_);
				return cb_trackArticlePopoverClosed_Lcom_lorrevio_readersdk_components_objects_Popover_Lcom_lorrevio_readersdk_components_objects_InfinityReaderSection_;
			}

			static void n_TrackArticlePopoverClosed_Lcom_lorrevio_readersdk_components_objects_Popover_Lcom_lorrevio_readersdk_components_objects_InfinityReaderSection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				Listeners.ITrackingListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.ITrackingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Lorrevio.Readersdk.Components.Objects.Popover p0 = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Objects.Popover> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Lorrevio.Readersdk.Components.Objects.InfinityReaderSection p1 = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Objects.InfinityReaderSection> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.TrackArticlePopoverClosed (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_trackArticlePopoverClosed_Lcom_lorrevio_readersdk_components_objects_Popover_Lcom_lorrevio_readersdk_components_objects_InfinityReaderSection_;
			public unsafe void TrackArticlePopoverClosed (global::Com.Lorrevio.Readersdk.Components.Objects.Popover p0, global::Com.Lorrevio.Readersdk.Components.Objects.InfinityReaderSection p1)
			{
				if (id_trackArticlePopoverClosed_Lcom_lorrevio_readersdk_components_objects_Popover_Lcom_lorrevio_readersdk_components_objects_InfinityReaderSection_ == IntPtr.Zero)
					id_trackArticlePopoverClosed_Lcom_lorrevio_readersdk_components_objects_Popover_Lcom_lorrevio_readersdk_components_objects_InfinityReaderSection_ = JNIEnv.GetMethodID (class_ref, "trackArticlePopoverClosed", "(Lcom/lorrevio/readersdk/components/objects/Popover;Lcom/lorrevio/readersdk/components/objects/InfinityReaderSection;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Popover in slot 0 and section in slot 1, following the signature.
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_trackArticlePopoverClosed_Lcom_lorrevio_readersdk_components_objects_Popover_Lcom_lorrevio_readersdk_components_objects_InfinityReaderSection_, __args);
			}

			static Delegate cb_trackArticlePopoverOpened_Lcom_lorrevio_readersdk_components_objects_Popover_Lcom_lorrevio_readersdk_components_objects_InfinityReaderSection_;
#pragma warning disable 0169
			static Delegate GetTrackArticlePopoverOpened_Lcom_lorrevio_readersdk_components_objects_Popover_Lcom_lorrevio_readersdk_components_objects_InfinityReaderSection_Handler ()
			{
				if (cb_trackArticlePopoverOpened_Lcom_lorrevio_readersdk_components_objects_Popover_Lcom_lorrevio_readersdk_components_objects_InfinityReaderSection_ == null)
					cb_trackArticlePopoverOpened_Lcom_lorrevio_readersdk_components_objects_Popover_Lcom_lorrevio_readersdk_components_objects_InfinityReaderSection_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_TrackArticlePopoverOpened_Lcom_lorrevio_readersdk_components_objects_Popover_Lcom_lorrevio_readersdk_components_objects_InfinityReaderSection_);
				return cb_trackArticlePopoverOpened_Lcom_lorrevio_readersdk_components_objects_Popover_Lcom_lorrevio_readersdk_components_objects_InfinityReaderSection_;
			}

			static void n_TrackArticlePopoverOpened_Lcom_lorrevio_readersdk_components_objects_Popover_Lcom_lorrevio_readersdk_components_objects_InfinityReaderSection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				Listeners.ITrackingListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.ITrackingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Lorrevio.Readersdk.Components.Objects.Popover p0 = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Objects.Popover> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Lorrevio.Readersdk.Components.Objects.InfinityReaderSection p1 = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Objects.InfinityReaderSection> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.TrackArticlePopoverOpened (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_trackArticlePopoverOpened_Lcom_lorrevio_readersdk_components_objects_Popover_Lcom_lorrevio_readersdk_components_objects_InfinityReaderSection_;
			public unsafe void TrackArticlePopoverOpened (global::Com.Lorrevio.Readersdk.Components.Objects.Popover p0, global::Com.Lorrevio.Readersdk.Components.Objects.InfinityReaderSection p1)
			{
				if (id_trackArticlePopoverOpened_Lcom_lorrevio_readersdk_components_objects_Popover_Lcom_lorrevio_readersdk_components_objects_InfinityReaderSection_ == IntPtr.Zero)
					id_trackArticlePopoverOpened_Lcom_lorrevio_readersdk_components_objects_Popover_Lcom_lorrevio_readersdk_components_objects_InfinityReaderSection_ = JNIEnv.GetMethodID (class_ref, "trackArticlePopoverOpened", "(Lcom/lorrevio/readersdk/components/objects/Popover;Lcom/lorrevio/readersdk/components/objects/InfinityReaderSection;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_trackArticlePopoverOpened_Lcom_lorrevio_readersdk_components_objects_Popover_Lcom_lorrevio_readersdk_components_objects_InfinityReaderSection_, __args);
			}

			static Delegate cb_trackArticleTextSizeChange_Lcom_lorrevio_readersdk_components_objects_EditionStub_Lcom_lorrevio_readersdk_components_objects_Popover_Z;
#pragma warning disable 0169
			static Delegate GetTrackArticleTextSizeChange_Lcom_lorrevio_readersdk_components_objects_EditionStub_Lcom_lorrevio_readersdk_components_objects_Popover_ZHandler ()
			{
				if (cb_trackArticleTextSizeChange_Lcom_lorrevio_readersdk_components_objects_EditionStub_Lcom_lorrevio_readersdk_components_objects_Popover_Z == null)
					cb_trackArticleTextSizeChange_Lcom_lorrevio_readersdk_components_objects_EditionStub_Lcom_lorrevio_readersdk_components_objects_Popover_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_TrackArticleTextSizeChange_Lcom_lorrevio_readersdk_components_objects_EditionStub_Lcom_lorrevio_readersdk_components_objects_Popover_Z);
				return cb_trackArticleTextSizeChange_Lcom_lorrevio_readersdk_components_objects_EditionStub_Lcom_lorrevio_readersdk_components_objects_Popover_Z;
			}

			static void n_TrackArticleTextSizeChange_Lcom_lorrevio_readersdk_components_objects_EditionStub_Lcom_lorrevio_readersdk_components_objects_Popover_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
			{
				Listeners.ITrackingListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.ITrackingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0 = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Lorrevio.Readersdk.Components.Objects.Popover p1 = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Objects.Popover> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.TrackArticleTextSizeChange (p0, p1, p2);
			}
#pragma warning restore 0169

			IntPtr id_trackArticleTextSizeChange_Lcom_lorrevio_readersdk_components_objects_EditionStub_Lcom_lorrevio_readersdk_components_objects_Popover_Z;
			public unsafe void TrackArticleTextSizeChange (global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0, global::Com.Lorrevio.Readersdk.Components.Objects.Popover p1, bool p2)
			{
				if (id_trackArticleTextSizeChange_Lcom_lorrevio_readersdk_components_objects_EditionStub_Lcom_lorrevio_readersdk_components_objects_Popover_Z == IntPtr.Zero)
					id_trackArticleTextSizeChange_Lcom_lorrevio_readersdk_components_objects_EditionStub_Lcom_lorrevio_readersdk_components_objects_Popover_Z = JNIEnv.GetMethodID (class_ref, "trackArticleTextSizeChange", "(Lcom/lorrevio/readersdk/components/objects/EditionStub;Lcom/lorrevio/readersdk/components/objects/Popover;Z)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The boolean goes last, after the two object references.
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod  (Handle, id_trackArticleTextSizeChange_Lcom_lorrevio_readersdk_components_objects_EditionStub_Lcom_lorrevio_readersdk_components_objects_Popover_Z, __args);
			}

			static Delegate cb_trackCloseEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_;
#pragma warning disable 0169
			static Delegate GetTrackCloseEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_Handler ()
			{
				if (cb_trackCloseEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_ == null)
					cb_trackCloseEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_TrackCloseEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_);
				return cb_trackCloseEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_;
			}

			static void n_TrackCloseEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Listeners.ITrackingListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.ITrackingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0 = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.TrackCloseEdition (p0);
			}
#pragma warning restore 0169

			IntPtr id_trackCloseEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_;
			public unsafe void TrackCloseEdition (global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0)
			{
				if (id_trackCloseEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_ == IntPtr.Zero)
					id_trackCloseEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_ = JNIEnv.GetMethodID (class_ref, "trackCloseEdition", "(Lcom/lorrevio/readersdk/components/objects/EditionStub;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_trackCloseEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_, __args);
			}

			static Delegate cb_trackExternalLink_Lcom_lorrevio_readersdk_components_objects_EditionStub_ILjava_lang_String_;
#pragma warning disable 0169
			static Delegate GetTrackExternalLink_Lcom_lorrevio_readersdk_components_objects_EditionStub_ILjava_lang_String_Handler ()
			{
				if (cb_trackExternalLink_Lcom_lorrevio_readersdk_components_objects_EditionStub_ILjava_lang_String_ == null)
					cb_trackExternalLink_Lcom_lorrevio_readersdk_components_objects_EditionStub_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_TrackExternalLink_Lcom_lorrevio_readersdk_components_objects_EditionStub_ILjava_lang_String_);
				return cb_trackExternalLink_Lcom_lorrevio_readersdk_components_objects_EditionStub_ILjava_lang_String_;
			}

			/// <summary>
			/// The int arrives by value between two references; only the references need
			/// converting.
			/// </summary>
			static void n_TrackExternalLink_Lcom_lorrevio_readersdk_components_objects_EditionStub_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
			{
				Listeners.ITrackingListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.ITrackingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0 = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub> (native_p0, JniHandleOwnership.DoNotTransfer);
				string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.TrackExternalLink (p0, p1, p2);
			}
#pragma warning restore 0169

			IntPtr id_trackExternalLink_Lcom_lorrevio_readersdk_components_objects_EditionStub_ILjava_lang_String_;
			/// <summary>
			/// Outbound trackExternalLink: one existing object handle, one int and one new string.
			/// </summary>
			public unsafe void TrackExternalLink (global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0, int p1, string p2)
			{
				if (id_trackExternalLink_Lcom_lorrevio_readersdk_components_objects_EditionStub_ILjava_lang_String_ == IntPtr.Zero)
					id_trackExternalLink_Lcom_lorrevio_readersdk_components_objects_EditionStub_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "trackExternalLink", "(Lcom/lorrevio/readersdk/components/objects/EditionStub;ILjava/lang/String;)V");
				IntPtr native_p2 = JNIEnv.NewString (p2);
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Slot 1 holds the int as a value.
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				JNIEnv.CallVoidMethod  (Handle, id_trackExternalLink_Lcom_lorrevio_readersdk_components_objects_EditionStub_ILjava_lang_String_, __args);
				// Only the string needs releasing; the stub was passed by its existing handle.
				JNIEnv.DeleteLocalRef (native_p2);
			}

			static Delegate cb_trackLoadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_;
#pragma warning disable 0169
			static Delegate GetTrackLoadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_Handler ()
			{
				if (cb_trackLoadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_ == null)
					cb_trackLoadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_TrackLoadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_);
				return cb_trackLoadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_;
			}

			static void n_TrackLoadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				Listeners.ITrackingListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.ITrackingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0 = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.TrackLoadEdition (p0);
			}
#pragma warning restore 0169

			IntPtr id_trackLoadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_;
			public unsafe void TrackLoadEdition (global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0)
			{
				if (id_trackLoadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_ == IntPtr.Zero)
					id_trackLoadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_ = JNIEnv.GetMethodID (class_ref, "trackLoadEdition", "(Lcom/lorrevio/readersdk/components/objects/EditionStub;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_trackLoadEdition_Lcom_lorrevio_readersdk_components_objects_EditionStub_, __args);
			}

			static Delegate cb_trackPageChange_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetTrackPageChange_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_Handler ()
			{
				if (cb_trackPageChange_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_ == null)
					cb_trackPageChange_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_TrackPageChange_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_);
				return cb_trackPageChange_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_;
			}

			static void n_TrackPageChange_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				Listeners.ITrackingListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.ITrackingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0 = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub> (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.TrackPageChange (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_trackPageChange_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_;
			public unsafe void TrackPageChange (global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub p0, string p1)
			{
				if (id_trackPageChange_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_ == IntPtr.Zero)
					id_trackPageChange_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "trackPageChange", "(Lcom/lorrevio/readersdk/components/objects/EditionStub;Ljava/lang/String;)V");
				// New local Java string for the page value, freed after the call.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallVoidMethod  (Handle, id_trackPageChange_Lcom_lorrevio_readersdk_components_objects_EditionStub_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p1);
			}

			static Delegate cb_trackScaleChange_DDDDDLjava_util_ArrayList_;
#pragma warning disable 0169
			static Delegate GetTrackScaleChange_DDDDDLjava_util_ArrayList_Handler ()
			{
				if (cb_trackScaleChange_DDDDDLjava_util_ArrayList_ == null)
					cb_trackScaleChange_DDDDDLjava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double, double, double, double, double, IntPtr>) n_TrackScaleChange_DDDDDLjava_util_ArrayList_);
				return cb_trackScaleChange_DDDDDLjava_util_ArrayList_;
			}

			/// <summary>
			/// The five doubles arrive by value; only the list handle needs converting.
			/// </summary>
			static void n_TrackScaleChange_DDDDDLjava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, double p0, double p1, double p2, double p3, double p4, IntPtr native_p5)
			{
				Listeners.ITrackingListener __this = global::Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Components.Listeners.ITrackingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the Java list into an IList of AtexObject wrappers; the caller keeps
				// its reference.
				global::System.Collections.Generic.IList<Com.Lorrevio.Readersdk.Readertools.Xml.Atex.PS_AtexHandler.AtexObject> p5 = global::Android.Runtime.JavaList<Com.Lorrevio.Readersdk.Readertools.Xml.Atex.PS_AtexHandler.AtexObject>.FromJniHandle (native_p5, JniHandleOwnership.DoNotTransfer);
				__this.TrackScaleChange (p0, p1, p2, p3, p4, p5);
			}
#pragma warning restore 0169

			IntPtr id_trackScaleChange_DDDDDLjava_util_ArrayList_;
			/// <summary>
			/// Outbound trackScaleChange: five doubles and a list.
			/// </summary>
			public unsafe void TrackScaleChange (double p0, double p1, double p2, double p3, double p4, global::System.Collections.Generic.IList<global::Com.Lorrevio.Readersdk.Readertools.Xml.Atex.PS_AtexHandler.AtexObject> p5)
			{
				if (id_trackScaleChange_DDDDDLjava_util_ArrayList_ == IntPtr.Zero)
					id_trackScaleChange_DDDDDLjava_util_ArrayList_ = JNIEnv.GetMethodID (class_ref, "trackScaleChange", "(DDDDDLjava/util/ArrayList;)V");
				// A local reference to a Java list built from p5, released after the call.
				IntPtr native_p5 = global::Android.Runtime.JavaList<Com.Lorrevio.Readersdk.Readertools.Xml.Atex.PS_AtexHandler.AtexObject>.ToLocalJniHandle (p5);
				// Six slots: indices 0 to 4 hold the doubles p0 to p4 in order, index 5 the list;
				// swapping two doubles changes what Java receives without any error.
				JValue* __args = stackalloc JValue [6];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (p4);
				// The list handle goes last, matching the ArrayList at the end of the signature.
				__args [5] = new JValue (native_p5);
				JNIEnv.CallVoidMethod  (Handle, id_trackScaleChange_DDDDDLjava_util_ArrayList_, __args);
				// Frees the list reference; the doubles need no cleanup.
				JNIEnv.DeleteLocalRef (native_p5);
			}

		}
	}
}
