/*
 * Exposes a Java SQLiteOpenHelper subclass to managed code and lets managed subclasses override
 * its methods. Calls run in two directions. A managed call packs its arguments into a JNI argument
 * array and invokes the Java method through the shared _members table. A call from Java arrives at
 * a static n_ method, which finds the managed peer and calls the matching virtual method. The
 * Get…Handler methods build and cache the delegates that link Java to those n_ methods, and each
 * Register attribute ties a Java name and JNI signature to its handler.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorrevio.Readersdk.Components.Downloads.DB {
	/// <summary>
	/// DoNotGenerateAcw=true means no Java wrapper class is produced for this type, because the
	/// named Java class already exists and the peer binds to it directly.
	/// </summary>
	[global::Android.Runtime.Register ("com/lorrevio/readersdk/components/downloads/db/DownloadDbHelper", DoNotGenerateAcw=true)]
	public class DownloadDbHelper : global::Android.Database.Sqlite.SQLiteOpenHelper {

		/// <summary>
		/// Each of these four delegate fields caches one callback, created on first request by its
		/// Get…Handler method and reused on later requests.
		/// </summary>
		static Delegate cb_deleteDownloadEntry_J;
		static Delegate cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_;
		static Delegate cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II;
		static Delegate cb_savedDownloadEntry_JLjava_lang_String_Ljava_lang_String_I;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on DeleteDownloadEntry names this handler, which the runtime asks
		/// for when a managed subclass overrides that method. JNINativeWrapper.CreateDelegate wraps
		/// the n_ method so that an exception thrown in managed code is handled at the JNI
		/// boundary.
		/// </summary>
		static Delegate GetDeleteDownloadEntry_JHandler ()
		{
			if (cb_deleteDownloadEntry_J == null)
				cb_deleteDownloadEntry_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_DeleteDownloadEntry_J);
			return cb_deleteDownloadEntry_J;
		}

		/// <summary>
		/// Receives the call from Java: jnienv and native__this arrive as raw pointers, and id
		/// arrives as a Java long (the "J" in the signature).
		/// </summary>
		static void n_DeleteDownloadEntry_J (IntPtr jnienv, IntPtr native__this, long id)
		{
			// DoNotTransfer is used because the reference belongs to the JNI call frame, so this
			// wrapper must not release it; GetObject yields the managed peer, so the call reaches
			// a subclass override.
			global::Com.Lorrevio.Readersdk.Components.Downloads.DB.DownloadDbHelper __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.DB.DownloadDbHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DeleteDownloadEntry (id);
		}

		static Delegate GetOnCreate_Landroid_database_sqlite_SQLiteDatabase_Handler ()
		{
			if (cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_ == null)
				cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCreate_Landroid_database_sqlite_SQLiteDatabase_);
			return cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_;
		}

		static void n_OnCreate_Landroid_database_sqlite_SQLiteDatabase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_db)
		{
			global::Com.Lorrevio.Readersdk.Components.Downloads.DB.DownloadDbHelper __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.DB.DownloadDbHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The database reference is wrapped the same way and is also left owned by the caller.
			global::Android.Database.Sqlite.SQLiteDatabase db = global::Java.Lang.Object.GetObject<global::Android.Database.Sqlite.SQLiteDatabase> (native_db, JniHandleOwnership.DoNotTransfer);
			__this.OnCreate (db);
		}

		static Delegate GetOnUpgrade_Landroid_database_sqlite_SQLiteDatabase_IIHandler ()
		{
			if (cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II == null)
				cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnUpgrade_Landroid_database_sqlite_SQLiteDatabase_II);
			return cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II;
		}

		/// <summary>
		/// The "II" in the signature is the two ints, oldVersion and newVersion, which are passed
		/// on unchanged after the two references are wrapped.
		/// </summary>
		static void n_OnUpgrade_Landroid_database_sqlite_SQLiteDatabase_II (IntPtr jnienv, IntPtr native__this, IntPtr native_db, int oldVersion, int newVersion)
		{
			global::Com.Lorrevio.Readersdk.Components.Downloads.DB.DownloadDbHelper __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.DB.DownloadDbHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Database.Sqlite.SQLiteDatabase db = global::Java.Lang.Object.GetObject<global::Android.Database.Sqlite.SQLiteDatabase> (native_db, JniHandleOwnership.DoNotTransfer);
			__this.OnUpgrade (db, oldVersion, newVersion);
		}

		static Delegate GetSavedDownloadEntry_JLjava_lang_String_Ljava_lang_String_IHandler ()
		{
			if (cb_savedDownloadEntry_JLjava_lang_String_Ljava_lang_String_I == null)
				cb_savedDownloadEntry_JLjava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, IntPtr, IntPtr, int>) n_SavedDownloadEntry_JLjava_lang_String_Ljava_lang_String_I);
			return cb_savedDownloadEntry_JLjava_lang_String_Ljava_lang_String_I;
		}

		static void n_SavedDownloadEntry_JLjava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, long id, IntPtr native_url, IntPtr native_fileName, int status)
		{
			global::Com.Lorrevio.Readersdk.Components.Downloads.DB.DownloadDbHelper __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.DB.DownloadDbHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java characters into a managed string; with DoNotTransfer, the
			// caller's url and fileName references stay untouched.
			string url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			string fileName = JNIEnv.GetString (native_fileName, JniHandleOwnership.DoNotTransfer);
			__this.SavedDownloadEntry (id, url, fileName, status);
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
		/// corresponds to; the base Java.Lang.Object reads them instead of the runtime type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java instance that already exists; transfer says whether
		/// this wrapper takes over the passed reference.
		/// </summary>
		protected DownloadDbHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe DownloadDbHelper (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java peer already exists, for example when Java created
			// the object first. In that case, creating a second Java instance here would leave two
			// objects for one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is sent as a null Java reference, not rejected.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Passing this.GetType() lets a managed subclass be created as its own Java class
				// rather than the base class.
				var __o = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", this.GetType (), __args);
				// TransferLocalRef gives this wrapper ownership of the new local reference, from
				// which it keeps its own handle.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance takes the same signature and arguments as
				// StartCreateInstance. SetHandle must run between them so the wrapper is bound to
				// the new Java object before construction completes.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Calls Java deleteDownloadEntry(long). InvokeVirtualVoidMethod dispatches virtually when
		/// this is exactly DownloadDbHelper and non-virtually to the Java body when it is a managed
		/// subclass. That way, an override calling base does not loop back into itself.
		/// </summary>
		[Register ("deleteDownloadEntry", "(J)V", "GetDeleteDownloadEntry_JHandler")]
		public virtual unsafe void DeleteDownloadEntry (long id)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (id);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("deleteDownloadEntry.(J)V", this, __args);
			} finally {
			}
		}

		[Register ("onCreate", "(Landroid/database/sqlite/SQLiteDatabase;)V", "GetOnCreate_Landroid_database_sqlite_SQLiteDatabase_Handler")]
		public override unsafe void OnCreate (global::Android.Database.Sqlite.SQLiteDatabase db)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((db == null) ? IntPtr.Zero : ((global::Java.Lang.Object) db).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onCreate.(Landroid/database/sqlite/SQLiteDatabase;)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// The arguments must follow the JNI signature order: database, oldVersion, then
		/// newVersion.
		/// </summary>
		[Register ("onUpgrade", "(Landroid/database/sqlite/SQLiteDatabase;II)V", "GetOnUpgrade_Landroid_database_sqlite_SQLiteDatabase_IIHandler")]
		public override unsafe void OnUpgrade (global::Android.Database.Sqlite.SQLiteDatabase db, int oldVersion, int newVersion)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((db == null) ? IntPtr.Zero : ((global::Java.Lang.Object) db).Handle);
				__args [1] = new JniArgumentValue (oldVersion);
				__args [2] = new JniArgumentValue (newVersion);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onUpgrade.(Landroid/database/sqlite/SQLiteDatabase;II)V", this, __args);
			} finally {
			}
		}

		[Register ("savedDownloadEntry", "(JLjava/lang/String;Ljava/lang/String;I)V", "GetSavedDownloadEntry_JLjava_lang_String_Ljava_lang_String_IHandler")]
		public virtual unsafe void SavedDownloadEntry (long id, string url, string fileName, int status)
		{
			// NewString returns JNI local references that must be freed. The finally block deletes
			// both even if the Java call throws, so repeated calls do not fill the local reference
			// table.
			IntPtr native_url = JNIEnv.NewString (url);
			IntPtr native_fileName = JNIEnv.NewString (fileName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (id);
				__args [1] = new JniArgumentValue (native_url);
				__args [2] = new JniArgumentValue (native_fileName);
				__args [3] = new JniArgumentValue (status);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("savedDownloadEntry.(JLjava/lang/String;Ljava/lang/String;I)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
				JNIEnv.DeleteLocalRef (native_fileName);
			}
		}

		/// <summary>
		/// Holds the method and field lookups for this Java class; every call and handle above
		/// resolves through it using "name.signature" keys.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/components/downloads/db/DownloadDbHelper", typeof (DownloadDbHelper));
	}
}
