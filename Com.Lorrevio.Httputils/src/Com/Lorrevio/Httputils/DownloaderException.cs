/*
 * Exposes a Java class and its nested Java enum ERROR to C# through JNI. Each managed call looks
 * up a cached method or field ID by its "name.signature" string in the shared _members table,
 * packs any arguments into a stack-allocated JniArgumentValue array, invokes the Java member and
 * wraps any returned reference in a managed peer. For the other direction, each overridable member
 * has a static handler that creates and caches a delegate; when Java calls the member on an object
 * with a managed override, that delegate finds the managed peer for the Java this pointer and
 * forwards to the virtual C# member. An instance's error kind, inner Java exception and integer
 * code are read and written only through these Java calls.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorrevio.Httputils {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException']"
	[global::Android.Runtime.Register ("com/lorrevio/httputils/DownloaderException", DoNotGenerateAcw=true)]
	public class DownloaderException : global::Java.Lang.Object {
		/// <summary>
		/// Shared by every instance: binds the JNI class name to this managed type and caches the
		/// method and field IDs that the "name.signature" strings below resolve to, so each ID is
		/// looked up once rather than on every call.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/httputils/DownloaderException", typeof (DownloaderException));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This and ThresholdType tell the base Java.Lang.Object which Java class and managed type
		/// this binding level maps to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same cached peer type as
		/// ThresholdClass.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; the transfer value says
		/// whether this wrapper takes over the given reference or leaves it to the caller.
		/// </summary>
		protected DownloaderException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException']/constructor[@name='DownloaderException' and count(parameter)=1 and parameter[1][@type='com.lorrevio.httputils.DownloaderException.ERROR']]"
		[Register (".ctor", "(Lcom/lorrevio/httputils/DownloaderException$ERROR;)V", "")]
		public unsafe DownloaderException (global::Com.Lorrevio.Httputils.DownloaderException.ERROR e) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A peer that already has a Java handle when it gets here (for example one the runtime
			// is activating for an existing Java object) must not create a second Java object, so
			// construction stops.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A single stack-allocated argument slot; it lives only for this call, so nothing
				// needs freeing afterwards.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null enum value is passed as IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				// Creating the instance is split in two: the Java object is allocated for
				// this.GetType(), then the handle is bound to this wrapper with SetHandle, and
				// only after that does FinishCreateInstance complete the construction. Binding
				// first means this managed peer is already attached if the Java side calls back
				// into it during construction.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/lorrevio/httputils/DownloaderException$ERROR;)V", this.GetType (), __args);
				// TransferLocalRef hands the local reference from StartCreateInstance to this
				// wrapper, which then owns releasing it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/lorrevio/httputils/DownloaderException$ERROR;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException']/constructor[@name='DownloaderException' and count(parameter)=3 and parameter[1][@type='com.lorrevio.httputils.DownloaderException.ERROR'] and parameter[2][@type='java.lang.Exception'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Lcom/lorrevio/httputils/DownloaderException$ERROR;Ljava/lang/Exception;I)V", "")]
		public unsafe DownloaderException (global::Com.Lorrevio.Httputils.DownloaderException.ERROR e, global::Java.Lang.Exception ie, int hc) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the one-argument constructor: an object that already has a Java handle
			// is not created again.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Three slots in the order of the JNI signature: the ERROR value, the inner
				// exception and the int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				// The inner exception is passed by its Throwable handle; null becomes IntPtr.Zero,
				// i.e. Java null.
				__args [1] = new JniArgumentValue ((ie == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) ie).Handle);
				// The int goes by value, so hc is copied into the slot as is, e.g. 503 arrives in
				// Java as 503.
				__args [2] = new JniArgumentValue (hc);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/lorrevio/httputils/DownloaderException$ERROR;Ljava/lang/Exception;I)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Uses the same signature string as StartCreateInstance so both halves resolve the
				// same Java constructor.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/lorrevio/httputils/DownloaderException$ERROR;Ljava/lang/Exception;I)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate Java calls when getHttpCode is overridden in managed code; it stays
		/// null until the handler is first requested.
		/// </summary>
		static Delegate cb_getHttpCode;
#pragma warning disable 0169
		static Delegate GetGetHttpCodeHandler ()
		{
			// The delegate is built only on first request and then reused, so each later
			// registration gets the same instance.
			if (cb_getHttpCode == null)
				cb_getHttpCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHttpCode);
			return cb_getHttpCode;
		}

		/// <summary>
		/// Java-to-managed entry for getHttpCode: turns the Java this pointer into its managed peer
		/// and returns that peer's HttpCode, which runs any managed override.
		/// </summary>
		static int n_GetHttpCode (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the JNI call frame; the wrapper must
			// not release it.
			global::Com.Lorrevio.Httputils.DownloaderException __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Httputils.DownloaderException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HttpCode;
		}
#pragma warning restore 0169

		static Delegate cb_setHttpCode_I;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy create-and-cache pattern as GetGetHttpCodeHandler, for the setter.
		/// </summary>
		static Delegate GetSetHttpCode_IHandler ()
		{
			if (cb_setHttpCode_I == null)
				cb_setHttpCode_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetHttpCode_I);
			return cb_setHttpCode_I;
		}

		/// <summary>
		/// Java-to-managed entry for setHttpCode: looks up the managed peer for native__this and
		/// assigns httpCode through the virtual property, so a managed override of the setter runs.
		/// </summary>
		static void n_SetHttpCode_I (IntPtr jnienv, IntPtr native__this, int httpCode)
		{
			global::Com.Lorrevio.Httputils.DownloaderException __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Httputils.DownloaderException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HttpCode = httpCode;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual so managed subclasses can override it; the Register attributes name the getter
		/// and setter handlers that let Java reach such overrides.
		/// </summary>
		public virtual unsafe int HttpCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException']/method[@name='getHttpCode' and count(parameter)=0]"
			[Register ("getHttpCode", "()I", "GetGetHttpCodeHandler")]
			get {
				const string __id = "getHttpCode.()I";
				
				try {
					// Virtual dispatch on the Java side, so a Java override of getHttpCode is
					// honoured; no arguments are passed, hence null.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException']/method[@name='setHttpCode' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setHttpCode", "(I)V", "GetSetHttpCode_IHandler")]
			set {
				const string __id = "setHttpCode.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The new value is passed as a single int argument, matching the "(I)V"
					// signature.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_error;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate Java uses to call a managed override of error().
		/// </summary>
		static Delegate GetErrorHandler ()
		{
			if (cb_error == null)
				cb_error = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Error);
			return cb_error;
		}

		/// <summary>
		/// Java-to-managed entry for error(): calls the managed Error() on the peer and converts
		/// its result back into a JNI reference.
		/// </summary>
		static IntPtr n_Error (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Httputils.DownloaderException __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Httputils.DownloaderException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the returned enum; a null
			// result becomes IntPtr.Zero, which Java sees as null.
			return JNIEnv.ToLocalJniHandle (__this.Error ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException']/method[@name='error' and count(parameter)=0]"
		[Register ("error", "()Lcom/lorrevio/httputils/DownloaderException$ERROR;", "GetErrorHandler")]
		public virtual unsafe global::Com.Lorrevio.Httputils.DownloaderException.ERROR Error ()
		{
			const string __id = "error.()Lcom/lorrevio/httputils/DownloaderException$ERROR;";
			
			try {
				// Calls Java error() with no arguments and gets back a local reference to the enum
				// constant.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject takes over the local reference (TransferLocalRef) and returns a
				// managed ERROR wrapper; a null Java result yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Httputils.DownloaderException.ERROR> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_innerException;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy create-and-cache pattern, for innerException().
		/// </summary>
		static Delegate GetInnerExceptionHandler ()
		{
			if (cb_innerException == null)
				cb_innerException = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_InnerException);
			return cb_innerException;
		}

		/// <summary>
		/// Java-to-managed entry for innerException(): forwards to the managed virtual method and
		/// returns its result to Java as a local reference, or IntPtr.Zero for null.
		/// </summary>
		static IntPtr n_InnerException (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Httputils.DownloaderException __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Httputils.DownloaderException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.InnerException ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException']/method[@name='innerException' and count(parameter)=0]"
		[Register ("innerException", "()Ljava/lang/Exception;", "GetInnerExceptionHandler")]
		public virtual unsafe global::Java.Lang.Exception InnerException ()
		{
			const string __id = "innerException.()Ljava/lang/Exception;";
			
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Java exception as a Java.Lang.Exception peer; a Java null
				// comes back as C# null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to a managed override of setError; it stays null until
		/// first requested.
		/// </summary>
		static Delegate cb_setError_Lcom_lorrevio_httputils_DownloaderException_ERROR_;
#pragma warning disable 0169
		static Delegate GetSetError_Lcom_lorrevio_httputils_DownloaderException_ERROR_Handler ()
		{
			if (cb_setError_Lcom_lorrevio_httputils_DownloaderException_ERROR_ == null)
				cb_setError_Lcom_lorrevio_httputils_DownloaderException_ERROR_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetError_Lcom_lorrevio_httputils_DownloaderException_ERROR_);
			return cb_setError_Lcom_lorrevio_httputils_DownloaderException_ERROR_;
		}

		/// <summary>
		/// Java-to-managed entry for setError: both the this pointer and the enum argument are
		/// borrowed from the JNI frame, hence DoNotTransfer for each, and the call goes through the
		/// virtual SetError.
		/// </summary>
		static void n_SetError_Lcom_lorrevio_httputils_DownloaderException_ERROR_ (IntPtr jnienv, IntPtr native__this, IntPtr native_err)
		{
			global::Com.Lorrevio.Httputils.DownloaderException __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Httputils.DownloaderException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming enum reference without taking ownership; a null reference gives a
			// null err.
			global::Com.Lorrevio.Httputils.DownloaderException.ERROR err = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Httputils.DownloaderException.ERROR> (native_err, JniHandleOwnership.DoNotTransfer);
			__this.SetError (err);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException']/method[@name='setError' and count(parameter)=1 and parameter[1][@type='com.lorrevio.httputils.DownloaderException.ERROR']]"
		[Register ("setError", "(Lcom/lorrevio/httputils/DownloaderException$ERROR;)V", "GetSetError_Lcom_lorrevio_httputils_DownloaderException_ERROR_Handler")]
		public virtual unsafe void SetError (global::Com.Lorrevio.Httputils.DownloaderException.ERROR err)
		{
			const string __id = "setError.(Lcom/lorrevio/httputils/DownloaderException$ERROR;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null err is sent as IntPtr.Zero, so Java receives null.
				__args [0] = new JniArgumentValue ((err == null) ? IntPtr.Zero : ((global::Java.Lang.Object) err).Handle);
				// Virtual invocation, so a Java override of setError runs instead of the base
				// method.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
		
		/// <summary>
		/// Wraps the Java enum nested in the outer class; it is sealed, has only an internal
		/// wrapping constructor and keeps its own _members table, so instances come from the static
		/// members below or from Java calls, not from C# construction.
		/// </summary>
		[global::Android.Runtime.Register ("com/lorrevio/httputils/DownloaderException$ERROR", DoNotGenerateAcw=true)]
		public sealed class ERROR : global::Java.Lang.Enum {
			/// <summary>
			/// Separate from the outer class's table because the enum is its own Java class with
			/// its own field and method IDs.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/httputils/DownloaderException$ERROR", typeof (ERROR));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Only wraps an existing Java enum constant; the static getters, ValueOf, Values and
			/// the outer class's Error() reach it through GetObject.
			/// </summary>
			internal ERROR (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException.ERROR']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/lorrevio/httputils/DownloaderException$ERROR;", "")]
			public static unsafe global::Com.Lorrevio.Httputils.DownloaderException.ERROR ValueOf (string name)
			{
				// The name becomes a Java string local reference, which must be released once the
				// call ends.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Java's Enum valueOf matches names exactly and throws for a name that is not
					// a constant, so ValueOf("REQUEST_404") succeeds while ValueOf("request_404")
					// fails.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/lorrevio/httputils/DownloaderException$ERROR;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Httputils.DownloaderException.ERROR> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Runs on success and on failure, so the Java string reference is released
					// even when valueOf throws.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException.ERROR']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/lorrevio/httputils/DownloaderException$ERROR;", "")]
			public static unsafe global::Com.Lorrevio.Httputils.DownloaderException.ERROR[] Values ()
			{
				try {
					// Every call asks Java for a fresh array of the constants, in declaration
					// order.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/lorrevio/httputils/DownloaderException$ERROR;", null);
					// GetArray takes over the array reference and copies its elements into a
					// managed ERROR[]; changing the returned array has no effect on the Java enum.
					return (global::Com.Lorrevio.Httputils.DownloaderException.ERROR[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorrevio.Httputils.DownloaderException.ERROR));
				} finally {
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException.ERROR']/field[@name='BADDOWNLOAD_NOCACHE']"
			[Register ("BADDOWNLOAD_NOCACHE")]
			public static global::Com.Lorrevio.Httputils.DownloaderException.ERROR BaddownloadNocache {
				get {
					const string __id = "BADDOWNLOAD_NOCACHE.Lcom/lorrevio/httputils/DownloaderException$ERROR;";
					try {
						// The field ID is resolved through _members by the name-and-type string,
						// so a misspelt string fails only when the property is first read.
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<Com.Lorrevio.Httputils.DownloaderException.ERROR> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException.ERROR']/field[@name='EXCEPTION']"
			[Register ("EXCEPTION")]
			public static global::Com.Lorrevio.Httputils.DownloaderException.ERROR Exception {
				get {
					const string __id = "EXCEPTION.Lcom/lorrevio/httputils/DownloaderException$ERROR;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						// Java enum constants are single objects, so repeated reads refer to the
						// same Java object.
						return global::Java.Lang.Object.GetObject<Com.Lorrevio.Httputils.DownloaderException.ERROR> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException.ERROR']/field[@name='FAILEDDOWNLOAD_GIVINGCACHE']"
			[Register ("FAILEDDOWNLOAD_GIVINGCACHE")]
			public static global::Com.Lorrevio.Httputils.DownloaderException.ERROR FaileddownloadGivingcache {
				get {
					const string __id = "FAILEDDOWNLOAD_GIVINGCACHE.Lcom/lorrevio/httputils/DownloaderException$ERROR;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						// Wraps the field value in the managed ERROR type; ownership of the local
						// reference moves to the wrapper.
						return global::Java.Lang.Object.GetObject<Com.Lorrevio.Httputils.DownloaderException.ERROR> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException.ERROR']/field[@name='FILE_NOTFOUND']"
			[Register ("FILE_NOTFOUND")]
			public static global::Com.Lorrevio.Httputils.DownloaderException.ERROR FileNotfound {
				get {
					const string __id = "FILE_NOTFOUND.Lcom/lorrevio/httputils/DownloaderException$ERROR;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<Com.Lorrevio.Httputils.DownloaderException.ERROR> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException.ERROR']/field[@name='FILE_NO_STORAGE']"
			[Register ("FILE_NO_STORAGE")]
			public static global::Com.Lorrevio.Httputils.DownloaderException.ERROR FileNoStorage {
				get {
					const string __id = "FILE_NO_STORAGE.Lcom/lorrevio/httputils/DownloaderException$ERROR;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						// Same static-field read and wrap as the getters above; only the field
						// name in the ID string differs.
						return global::Java.Lang.Object.GetObject<Com.Lorrevio.Httputils.DownloaderException.ERROR> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException.ERROR']/field[@name='IOEXCEPTION']"
			[Register ("IOEXCEPTION")]
			public static global::Com.Lorrevio.Httputils.DownloaderException.ERROR Ioexception {
				get {
					const string __id = "IOEXCEPTION.Lcom/lorrevio/httputils/DownloaderException$ERROR;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<Com.Lorrevio.Httputils.DownloaderException.ERROR> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException.ERROR']/field[@name='MALFORMED_URL']"
			[Register ("MALFORMED_URL")]
			public static global::Com.Lorrevio.Httputils.DownloaderException.ERROR MalformedUrl {
				get {
					const string __id = "MALFORMED_URL.Lcom/lorrevio/httputils/DownloaderException$ERROR;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						// The property names turn the Java constant names into C# casing, e.g.
						// MALFORMED_URL becomes MalformedUrl, while the ID string keeps the Java
						// name.
						return global::Java.Lang.Object.GetObject<Com.Lorrevio.Httputils.DownloaderException.ERROR> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException.ERROR']/field[@name='NO_NETWORK_NOCACHE']"
			[Register ("NO_NETWORK_NOCACHE")]
			public static global::Com.Lorrevio.Httputils.DownloaderException.ERROR NoNetworkNocache {
				get {
					const string __id = "NO_NETWORK_NOCACHE.Lcom/lorrevio/httputils/DownloaderException$ERROR;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<Com.Lorrevio.Httputils.DownloaderException.ERROR> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException.ERROR']/field[@name='NO_NETWORK_PROGRESS_UNFINISHED']"
			[Register ("NO_NETWORK_PROGRESS_UNFINISHED")]
			public static global::Com.Lorrevio.Httputils.DownloaderException.ERROR NoNetworkProgressUnfinished {
				get {
					const string __id = "NO_NETWORK_PROGRESS_UNFINISHED.Lcom/lorrevio/httputils/DownloaderException$ERROR;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<Com.Lorrevio.Httputils.DownloaderException.ERROR> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException.ERROR']/field[@name='NO_NETWORK_WITHCACHE']"
			[Register ("NO_NETWORK_WITHCACHE")]
			public static global::Com.Lorrevio.Httputils.DownloaderException.ERROR NoNetworkWithcache {
				get {
					const string __id = "NO_NETWORK_WITHCACHE.Lcom/lorrevio/httputils/DownloaderException$ERROR;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<Com.Lorrevio.Httputils.DownloaderException.ERROR> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException.ERROR']/field[@name='REQUEST_404']"
			[Register ("REQUEST_404")]
			public static global::Com.Lorrevio.Httputils.DownloaderException.ERROR Request404 {
				get {
					const string __id = "REQUEST_404.Lcom/lorrevio/httputils/DownloaderException$ERROR;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						// REQUEST_404 becomes Request404; the digits are part of the Java field
						// name and go into the ID string unchanged.
						return global::Java.Lang.Object.GetObject<Com.Lorrevio.Httputils.DownloaderException.ERROR> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException.ERROR']/field[@name='REQUEST_BAD_REQUEST']"
			[Register ("REQUEST_BAD_REQUEST")]
			public static global::Com.Lorrevio.Httputils.DownloaderException.ERROR RequestBadRequest {
				get {
					const string __id = "REQUEST_BAD_REQUEST.Lcom/lorrevio/httputils/DownloaderException$ERROR;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<Com.Lorrevio.Httputils.DownloaderException.ERROR> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException.ERROR']/field[@name='REQUEST_CANCELLED']"
			[Register ("REQUEST_CANCELLED")]
			public static global::Com.Lorrevio.Httputils.DownloaderException.ERROR RequestCancelled {
				get {
					const string __id = "REQUEST_CANCELLED.Lcom/lorrevio/httputils/DownloaderException$ERROR;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<Com.Lorrevio.Httputils.DownloaderException.ERROR> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException.ERROR']/field[@name='REQUEST_FORBIDDEN']"
			[Register ("REQUEST_FORBIDDEN")]
			public static global::Com.Lorrevio.Httputils.DownloaderException.ERROR RequestForbidden {
				get {
					const string __id = "REQUEST_FORBIDDEN.Lcom/lorrevio/httputils/DownloaderException$ERROR;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<Com.Lorrevio.Httputils.DownloaderException.ERROR> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException.ERROR']/field[@name='REQUEST_INTERNALSERVERERROR']"
			[Register ("REQUEST_INTERNALSERVERERROR")]
			public static global::Com.Lorrevio.Httputils.DownloaderException.ERROR RequestInternalservererror {
				get {
					const string __id = "REQUEST_INTERNALSERVERERROR.Lcom/lorrevio/httputils/DownloaderException$ERROR;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<Com.Lorrevio.Httputils.DownloaderException.ERROR> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException.ERROR']/field[@name='REQUEST_OTHERHTTPCODE']"
			[Register ("REQUEST_OTHERHTTPCODE")]
			public static global::Com.Lorrevio.Httputils.DownloaderException.ERROR RequestOtherhttpcode {
				get {
					const string __id = "REQUEST_OTHERHTTPCODE.Lcom/lorrevio/httputils/DownloaderException$ERROR;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						// Wrapping each value goes through GetObject, which may return an existing
						// managed peer for the same Java constant.
						return global::Java.Lang.Object.GetObject<Com.Lorrevio.Httputils.DownloaderException.ERROR> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException.ERROR']/field[@name='REQUEST_SERVICE_UNAVAILABLE']"
			[Register ("REQUEST_SERVICE_UNAVAILABLE")]
			public static global::Com.Lorrevio.Httputils.DownloaderException.ERROR RequestServiceUnavailable {
				get {
					const string __id = "REQUEST_SERVICE_UNAVAILABLE.Lcom/lorrevio/httputils/DownloaderException$ERROR;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<Com.Lorrevio.Httputils.DownloaderException.ERROR> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException.ERROR']/field[@name='REQUEST_TIMEOUT']"
			[Register ("REQUEST_TIMEOUT")]
			public static global::Com.Lorrevio.Httputils.DownloaderException.ERROR RequestTimeout {
				get {
					const string __id = "REQUEST_TIMEOUT.Lcom/lorrevio/httputils/DownloaderException$ERROR;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<Com.Lorrevio.Httputils.DownloaderException.ERROR> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException.ERROR']/field[@name='REQUEST_TIMEOUT_SLOW']"
			[Register ("REQUEST_TIMEOUT_SLOW")]
			public static global::Com.Lorrevio.Httputils.DownloaderException.ERROR RequestTimeoutSlow {
				get {
					const string __id = "REQUEST_TIMEOUT_SLOW.Lcom/lorrevio/httputils/DownloaderException$ERROR;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<Com.Lorrevio.Httputils.DownloaderException.ERROR> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException.ERROR']/field[@name='REQUEST_TOO_SLOW']"
			[Register ("REQUEST_TOO_SLOW")]
			public static global::Com.Lorrevio.Httputils.DownloaderException.ERROR RequestTooSlow {
				get {
					const string __id = "REQUEST_TOO_SLOW.Lcom/lorrevio/httputils/DownloaderException$ERROR;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<Com.Lorrevio.Httputils.DownloaderException.ERROR> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.httputils']/class[@name='DownloaderException.ERROR']/field[@name='REQUEST_UNAUTHORIZED']"
			[Register ("REQUEST_UNAUTHORIZED")]
			public static global::Com.Lorrevio.Httputils.DownloaderException.ERROR RequestUnauthorized {
				// The last enum getter: the same per-access field read, with the ID string built
				// from the field name and the enum's type signature.
				get {
					const string __id = "REQUEST_UNAUTHORIZED.Lcom/lorrevio/httputils/DownloaderException$ERROR;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<Com.Lorrevio.Httputils.DownloaderException.ERROR> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}
		}
		
	}
}
