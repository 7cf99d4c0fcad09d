/*
 * Exposes a Java download-error helper class and its nested error enum to managed code over JNI.
 * Each managed member looks up a Java method or field by a name-plus-signature id in the per-class
 * table held in _members, turns its arguments into JNI handles, makes the call and wraps the
 * returned local reference as a managed object, string or array. A typical path hands a Volley
 * failure to VolleyErrorToDownloadError, which returns a DownloadError constant, then passes that
 * constant and an Android Context to DownloadErrorToUserMessage to get a string. The mapping
 * itself runs in Java; these members only marshal values across.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorrevio.Readersdk.Components.Downloads
{
	/// <summary>
	/// DoNotGenerateAcw marks this as a wrapper over an existing Java class, so no new Java class
	/// is emitted for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/lorrevio/readersdk/components/downloads/DownloadErrorHolder", DoNotGenerateAcw=true)]
	public class DownloadErrorHolder : global::Java.Lang.Object {

		/// <summary>
		/// Caches JNI class, method and field lookups for the Java class named here, and every
		/// member below resolves its id through this table.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/lorrevio/readersdk/components/downloads/DownloadErrorHolder", typeof (DownloadErrorHolder));

		/// <summary>
		/// Returns the JNI handle of the Java class object, which the runtime resolves on first use
		/// through _members.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base Java.Lang.Object plumbing at this class's lookup table instead of a
		/// base-class table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the runtime which Java class and managed type this
		/// wrapper stands for, so calls are dispatched against the right class.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists; transfer says whether
		/// the wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected DownloadErrorHolder (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Calls the Java no-argument constructor, whose JNI signature is "()V".
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe DownloadErrorHolder ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A handle that is already set means a Java object is already bound to this wrapper,
			// so creating a second one would orphan it.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Passing the runtime type lets a managed subclass get its matching Java peer
				// instead of a plain instance of this class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// TransferLocalRef makes the wrapper own the new local reference and turn it into
				// its own handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object allocated above, finishing the two-step
				// creation.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Maps a DownloadError and a Context to a string by calling the static Java method; the
		/// result comes back as a Java string reference and is copied into a managed string.
		/// </summary>
		[Register ("downloadErrorToUserMessage", "(Landroid/content/Context;Lcom/lorrevio/readersdk/components/downloads/DownloadErrorHolder$DownloadError;)Ljava/lang/String;", "")]
		public static unsafe string DownloadErrorToUserMessage (global::Android.Content.Context ctx, global::Com.Lorrevio.Readersdk.Components.Downloads.DownloadErrorHolder.DownloadError err)
		{
			const string __id = "downloadErrorToUserMessage.(Landroid/content/Context;Lcom/lorrevio/readersdk/components/downloads/DownloadErrorHolder$DownloadError;)Ljava/lang/String;";
			try {
				var __a = stackalloc JniArgumentValue [2];
				// A null argument is passed as a zero handle, which Java receives as null; how
				// Java handles that is decided on the Java side.
				__a [0] = new JniArgumentValue ((ctx == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ctx).Handle);
				__a [1] = new JniArgumentValue ((err == null) ? IntPtr.Zero : ((global::Java.Lang.Object) err).Handle);
				// Resolves the static method by the id above on first use, then invokes it with
				// the two stack-allocated arguments.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __a);
				// GetString copies the Java string into a managed string and, under
				// TransferLocalRef, releases the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Maps a Volley failure to one of the DownloadError constants; the choice of constant is
		/// made by the Java method.
		/// </summary>
		[Register ("volleyErrorToDownloadError", "(Lcom/android/volley/VolleyError;)Lcom/lorrevio/readersdk/components/downloads/DownloadErrorHolder$DownloadError;", "")]
		public static unsafe global::Com.Lorrevio.Readersdk.Components.Downloads.DownloadErrorHolder.DownloadError VolleyErrorToDownloadError (global::Volley.VolleyError error)
		{
			const string __id = "volleyErrorToDownloadError.(Lcom/android/volley/VolleyError;)Lcom/lorrevio/readersdk/components/downloads/DownloadErrorHolder$DownloadError;";
			try {
				var __a = stackalloc JniArgumentValue [1];
				// The error is cast to Throwable only to reach its JNI handle, and null again
				// becomes a zero handle.
				__a [0] = new JniArgumentValue ((error == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) error).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __a);
				// Wraps the returned enum reference as a managed DownloadError, taking ownership
				// of the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.DownloadErrorHolder.DownloadError> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Managed face of the Java enum nested in the holder class, addressed in JNI with the '$'
		/// inner-class separator.
		/// </summary>
		[global::Android.Runtime.Register ("com/lorrevio/readersdk/components/downloads/DownloadErrorHolder$DownloadError", DoNotGenerateAcw=true)]
		public sealed class DownloadError : global::Java.Lang.Enum {

			/// <summary>
			/// Each constant getter reads the Java static field on every access rather than caching
			/// a managed copy.
			/// </summary>
			[global::Android.Runtime.Register ("CONNECTION_TIMEOUT")]
			public static global::Com.Lorrevio.Readersdk.Components.Downloads.DownloadErrorHolder.DownloadError ConnectionTimeout {
				get {
					const string __id = "CONNECTION_TIMEOUT.Lcom/lorrevio/readersdk/components/downloads/DownloadErrorHolder$DownloadError;";

					// The field id joins the constant name and its type signature, and the lookup
					// is cached in _members after first use.
					var __v = _members.StaticFields.GetObjectValue (__id);
					// GetObject wraps the field's object reference as a DownloadError and takes
					// over the local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.DownloadErrorHolder.DownloadError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("CONTENT_UNAVAILABLE")]
			public static global::Com.Lorrevio.Readersdk.Components.Downloads.DownloadErrorHolder.DownloadError ContentUnavailable {
				get {
					const string __id = "CONTENT_UNAVAILABLE.Lcom/lorrevio/readersdk/components/downloads/DownloadErrorHolder$DownloadError;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.DownloadErrorHolder.DownloadError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("NETWORK_ERROR")]
			public static global::Com.Lorrevio.Readersdk.Components.Downloads.DownloadErrorHolder.DownloadError NetworkError {
				get {
					const string __id = "NETWORK_ERROR.Lcom/lorrevio/readersdk/components/downloads/DownloadErrorHolder$DownloadError;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.DownloadErrorHolder.DownloadError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("NO_CONNECTION")]
			public static global::Com.Lorrevio.Readersdk.Components.Downloads.DownloadErrorHolder.DownloadError NoConnection {
				get {
					const string __id = "NO_CONNECTION.Lcom/lorrevio/readersdk/components/downloads/DownloadErrorHolder$DownloadError;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.DownloadErrorHolder.DownloadError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("SERVICE_UNAVAILABLE")]
			public static global::Com.Lorrevio.Readersdk.Components.Downloads.DownloadErrorHolder.DownloadError ServiceUnavailable {
				get {
					const string __id = "SERVICE_UNAVAILABLE.Lcom/lorrevio/readersdk/components/downloads/DownloadErrorHolder$DownloadError;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.DownloadErrorHolder.DownloadError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("UNKNOWN")]
			public static global::Com.Lorrevio.Readersdk.Components.Downloads.DownloadErrorHolder.DownloadError Unknown {
				get {
					const string __id = "UNKNOWN.Lcom/lorrevio/readersdk/components/downloads/DownloadErrorHolder$DownloadError;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.DownloadErrorHolder.DownloadError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Hides the table inherited from Java.Lang.Enum so that field and method lookups here
			/// resolve against the nested enum's own Java class.
			/// </summary>
			internal static new readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/lorrevio/readersdk/components/downloads/DownloadErrorHolder$DownloadError", typeof (DownloadError));

			internal static new global::System.IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the enum's Java class and managed type, mirroring the outer class, so the
			/// runtime dispatches against the enum.
			/// </summary>
			protected override global::System.IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal because enum instances only come from Java; managed code gets them through
			/// the constant getters, ValueOf or Values.
			/// </summary>
			internal DownloadError (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Calls the standard Java enum valueOf, which throws IllegalArgumentException for a
			/// name that matches no constant, for example "TIMEOUT" instead of
			/// "CONNECTION_TIMEOUT".
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/lorrevio/readersdk/components/downloads/DownloadErrorHolder$DownloadError;", "")]
			public static unsafe global::Com.Lorrevio.Readersdk.Components.Downloads.DownloadErrorHolder.DownloadError ValueOf (string name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/lorrevio/readersdk/components/downloads/DownloadErrorHolder$DownloadError;";
				// Makes a Java string local reference from the managed name; it must be freed by
				// hand because no wrapper owns it.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					var __a = stackalloc JniArgumentValue [1];
					__a [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __a);
					return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.DownloadErrorHolder.DownloadError> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the string reference in finally, so it is released even when valueOf
					// throws.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Wraps the standard Java enum values method, which returns a new array of all six
			/// constants in declaration order.
			/// </summary>
			[Register ("values", "()[Lcom/lorrevio/readersdk/components/downloads/DownloadErrorHolder$DownloadError;", "")]
			public static unsafe global::Com.Lorrevio.Readersdk.Components.Downloads.DownloadErrorHolder.DownloadError[] Values ()
			{
				const string __id = "values.()[Lcom/lorrevio/readersdk/components/downloads/DownloadErrorHolder$DownloadError;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetArray copies the Java array into a managed array whose elements are
					// DownloadError wrappers, then frees the array's local reference.
					return (global::Com.Lorrevio.Readersdk.Components.Downloads.DownloadErrorHolder.DownloadError[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lorrevio.Readersdk.Components.Downloads.DownloadErrorHolder.DownloadError));
				} finally {
				}
			}

		}
	}
}
