/*
 * Gives C# access to the Java class com/lorrevio/readersdk/components/statics/ReaderManager
 * through JNI. The M-prefixed properties each read or write one static Java field, and the methods
 * and getter-only properties each call one static Java method. All of them go through the shared
 * _members table, which finds a member by its name plus its JNI type descriptor, so a mistyped
 * string fails only at run time. The calls share one shape: turn managed arguments into JNI local
 * references, invoke, wrap the result while handing its local reference to the wrapper, then
 * delete the argument references in finally. Apart from _members no state is kept in C#, so every
 * read returns whatever the Java side holds at that moment.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorrevio.Readersdk.Components.Statics {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']"
	[global::Android.Runtime.Register ("com/lorrevio/readersdk/components/statics/ReaderManager", DoNotGenerateAcw=true)]
	public class ReaderManager : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/field[@name='mAppId']"
		[Register ("mAppId")]
		public static string MAppId {
			// Reads the static Java String on every access; nothing is cached in C#, so the value
			// reflects the last write from either side, and a Java null comes back as a C# null.
			get {
				// The key is the Java field name, a dot, then its JNI type descriptor; both halves
				// must match the Java declaration exactly or the lookup fails when the property is
				// first used.
				const string __id = "mAppId.Ljava/lang/String;";
				// GetObjectValue yields a new JNI local reference to the string, which the next
				// line must take over or it stays alive until the native frame ends.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef lets GetString release that local reference after copying the
				// characters into a managed string, so no reference outlives the getter.
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// A write replaces the Java field itself, so Java code reading the field afterwards
			// sees the new string at once.
			set {
				const string __id = "mAppId.Ljava/lang/String;";

				// NewString creates a Java string and returns a local reference; it is made before
				// the try because the finally below must have a handle to delete.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					// Once stored, the static field holds its own reference to the string, which
					// is why the local one can be dropped straight after this call.
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					// Deleting in finally keeps a failed SetValue from leaking a local reference;
					// JNI local reference tables are limited in size per native frame.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/field[@name='mApplication']"
		[Register ("mApplication")]
		protected static global::Android.App.Application MApplication {
			// Protected, so only managed subclasses can read the Application object the Java class
			// keeps; each read wraps the current field value afresh.
			get {
				const string __id = "mApplication.Landroid/app/Application;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// GetObject takes over the local reference through TransferLocalRef and returns an
				// Application wrapper, or null when the field is null.
				return global::Java.Lang.Object.GetObject<global::Android.App.Application> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mApplication.Landroid/app/Application;";

				// ToLocalJniHandle returns a fresh local reference to the wrapper's Java object,
				// or IntPtr.Zero for null, so deleting it in finally never touches the wrapper's
				// own handle.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/field[@name='mAtexContent']"
		[Register ("mAtexContent")]
		public static global::System.Collections.IDictionary MAtexContent {
			// The Java field is declared as java.util.HashMap, shown here as a non-generic
			// IDictionary, so keys and values come back as untyped objects that callers must cast.
			get {
				const string __id = "mAtexContent.Ljava/util/HashMap;";
				// Same lookup as the string fields, but the descriptor names java/util/HashMap, so
				// the field's declared Java type must still be HashMap for the lookup to succeed.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// JavaDictionary.FromJniHandle puts the Java map behind the IDictionary interface;
				// with TransferLocalRef the wrapper owns the reference it was given.
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mAtexContent.Ljava/util/HashMap;";

				// JavaDictionary.ToLocalJniHandle yields a local reference to a Java map for the
				// given dictionary; the finally below deletes only that local reference after the
				// field is set.
				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/field[@name='mDownloadManager']"
		[Register ("mDownloadManager")]
		public static global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager MDownloadManager {
			// Each read goes through JNI and builds a wrapper, so a caller that uses the manager
			// many times can keep the result in a local variable instead of rereading the
			// property.
			get {
				// The descriptor spells out the full Java path of the download manager class; if
				// that class moves or is renamed in Java, this string stops matching.
				const string __id = "mDownloadManager.Lcom/lorrevio/readersdk/components/downloads/manager/LorrevioDownloadManager;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.Manager.LorrevioDownloadManager> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mDownloadManager.Lcom/lorrevio/readersdk/components/downloads/manager/LorrevioDownloadManager;";

				// The manager is passed by a new local reference to its Java object, created from
				// the wrapper and dropped in the finally once the field holds its own reference.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/field[@name='mDownloadingEditions']"
		[Register ("mDownloadingEditions")]
		protected static global::System.Collections.IDictionary MDownloadingEditions {
			// Protected HashMap field handled the same way as MAtexContent; only subclasses can
			// read or replace the map.
			get {
				const string __id = "mDownloadingEditions.Ljava/util/HashMap;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mDownloadingEditions.Ljava/util/HashMap;";

				// Replacing the map swaps the whole field; the finally releases only the temporary
				// local reference, not the map the field now holds.
				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/field[@name='mEditionCoverSize']"
		[Register ("mEditionCoverSize")]
		public static string MEditionCoverSize {
			// Kept as a Java String rather than a number, so callers read and write text; a null
			// value stores a Java null.
			get {
				const string __id = "mEditionCoverSize.Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mEditionCoverSize.Ljava/lang/String;";

				// A null string gives a zero handle here, which SetValue stores as a Java null in
				// the field.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/field[@name='mEditionDownloadListeners']"
		[Register ("mEditionDownloadListeners")]
		protected static global::System.Collections.IDictionary MEditionDownloadListeners {
			// Protected map field; values read from it are untyped objects, so subclasses cast
			// them to whatever type the Java code stored.
			get {
				const string __id = "mEditionDownloadListeners.Ljava/util/HashMap;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mEditionDownloadListeners.Ljava/util/HashMap;";

				// Setting a new map replaces the field's reference; any references to the old map
				// held elsewhere keep that map reachable.
				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/field[@name='mEditionPageTimeStamp']"
		[Register ("mEditionPageTimeStamp")]
		public static global::System.Collections.IDictionary MEditionPageTimeStamp {
			// Public HashMap field; like the other map properties it is read through a fresh
			// wrapper on every access.
			get {
				const string __id = "mEditionPageTimeStamp.Ljava/util/HashMap;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mEditionPageTimeStamp.Ljava/util/HashMap;";

				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/field[@name='mEditionStubs']"
		[Register ("mEditionStubs")]
		public static global::System.Collections.IDictionary MEditionStubs {
			// Public HashMap field wrapped as IDictionary on each read; assigning replaces the
			// Java field with the converted dictionary.
			get {
				const string __id = "mEditionStubs.Ljava/util/HashMap;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mEditionStubs.Ljava/util/HashMap;";

				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/field[@name='mEditionsDownloadlistener']"
		[Register ("mEditionsDownloadlistener")]
		public static global::Com.Lorrevio.Readersdk.Components.Listeners.IEditionsDownloadListener MEditionsDownloadlistener {
			// Returns the Java listener as the managed IEditionsDownloadListener interface, or
			// null when none is set.
			get {
				// The $ is the JNI separator for a nested Java type, here the interface
				// EditionsDownloadListener declared inside the Java class Listeners.
				const string __id = "mEditionsDownloadlistener.Lcom/lorrevio/readersdk/components/Listeners$EditionsDownloadListener;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Listeners.IEditionsDownloadListener> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mEditionsDownloadlistener.Lcom/lorrevio/readersdk/components/Listeners$EditionsDownloadListener;";

				// ToLocalJniHandle works on Java-backed objects, so a C# class implementing this
				// interface must also derive from Java.Lang.Object to be stored.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/field[@name='mHandledDownloads']"
		[Register ("mHandledDownloads")]
		protected static global::System.Collections.IList MHandledDownloads {
			// ArrayList field exposed as a non-generic IList through JavaList, so elements come
			// back as objects; protected, reachable only from subclasses.
			get {
				const string __id = "mHandledDownloads.Ljava/util/ArrayList;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mHandledDownloads.Ljava/util/ArrayList;";

				// JavaList.ToLocalJniHandle yields a local reference to a Java list for the
				// managed IList, freed below after the field is assigned.
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/field[@name='mHasher']"
		[Register ("mHasher")]
		public static global::Com.Lorrevio.Readersdk.Components.Hasher MHasher {
			// Field typed with the Hasher class from the components package; read and written by
			// Java reference like the other object fields.
			get {
				const string __id = "mHasher.Lcom/lorrevio/readersdk/components/Hasher;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Hasher> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mHasher.Lcom/lorrevio/readersdk/components/Hasher;";

				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/field[@name='mIsPhone']"
		[Register ("mIsPhone")]
		public static bool MIsPhone {
			// A primitive boolean field, descriptor Z; no object references are involved in either
			// direction.
			get {
				const string __id = "mIsPhone.Z";
				// GetBooleanValue returns the value itself, so unlike the object getters there is
				// no local reference to hand over or release.
				var __v = _members.StaticFields.GetBooleanValue (__id);
				return __v;
			}
			set {
				const string __id = "mIsPhone.Z";

				// The finally is empty because a bool is passed by value; no local reference is
				// created that would need deleting.
				try {
					_members.StaticFields.SetValue (__id, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/field[@name='mLoadingSpinner']"
		[Register ("mLoadingSpinner")]
		protected static global::Android.App.ProgressDialog MLoadingSpinner {
			// Protected field holding a ProgressDialog; the getter only wraps the Java object, and
			// what callers do with the dialog is up to them.
			get {
				const string __id = "mLoadingSpinner.Landroid/app/ProgressDialog;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Android.App.ProgressDialog> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mLoadingSpinner.Landroid/app/ProgressDialog;";

				// Writing a dialog stores a reference to its Java object in the field; the local
				// reference made here is released right after.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/field[@name='mPopoverLinkListener']"
		[Register ("mPopoverLinkListener")]
		public static global::Com.Lorrevio.Readersdk.Components.Listeners.IPopoverLinkInterface MPopoverLinkListener {
			// Public listener field read as the IPopoverLinkInterface managed interface; a null
			// field gives null.
			get {
				// Descriptor again uses $ for an interface nested in the Java Listeners class; it
				// must match that nesting exactly.
				const string __id = "mPopoverLinkListener.Lcom/lorrevio/readersdk/components/Listeners$PopoverLinkInterface;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Listeners.IPopoverLinkInterface> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mPopoverLinkListener.Lcom/lorrevio/readersdk/components/Listeners$PopoverLinkInterface;";

				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/field[@name='mSavedContentListeners']"
		[Register ("mSavedContentListeners")]
		public static global::Java.Util.Concurrent.ConcurrentLinkedQueue MSavedContentListeners {
			// Returned as the Java ConcurrentLinkedQueue wrapper type itself rather than a .NET
			// collection, so callers work with the Java queue's own members.
			get {
				const string __id = "mSavedContentListeners.Ljava/util/concurrent/ConcurrentLinkedQueue;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.ConcurrentLinkedQueue> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mSavedContentListeners.Ljava/util/concurrent/ConcurrentLinkedQueue;";

				// The queue is stored by reference to its Java object; the local reference made
				// for the assignment is freed in the finally.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/field[@name='mSections']"
		[Register ("mSections")]
		public static global::System.Collections.IDictionary MSections {
			// Public HashMap field wrapped as IDictionary; keys and values arrive as untyped
			// objects.
			get {
				const string __id = "mSections.Ljava/util/HashMap;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mSections.Ljava/util/HashMap;";

				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/field[@name='mTrackingListener']"
		[Register ("mTrackingListener")]
		public static global::Com.Lorrevio.Readersdk.Components.Listeners.ITrackingListener MTrackingListener {
			// Public listener field typed as ITrackingListener; reading it wraps the current Java
			// listener or returns null.
			get {
				const string __id = "mTrackingListener.Lcom/lorrevio/readersdk/components/Listeners$TrackingListener;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Listeners.ITrackingListener> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mTrackingListener.Lcom/lorrevio/readersdk/components/Listeners$TrackingListener;";

				// As with the other listener fields, the value must be a Java-backed object for
				// ToLocalJniHandle to produce a handle.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/field[@name='mUnzipping']"
		[Register ("mUnzipping")]
		protected static global::System.Collections.IList MUnzipping {
			// Protected ArrayList field exposed as a non-generic IList, elements returned as
			// objects.
			get {
				const string __id = "mUnzipping.Ljava/util/ArrayList;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mUnzipping.Ljava/util/ArrayList;";

				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/field[@name='mUnzippingEditions']"
		[Register ("mUnzippingEditions")]
		protected static global::System.Collections.IDictionary MUnzippingEditions {
			// Protected HashMap field; subclasses see it as an IDictionary built over the Java map
			// on every read.
			get {
				const string __id = "mUnzippingEditions.Ljava/util/HashMap;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mUnzippingEditions.Ljava/util/HashMap;";

				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/field[@name='mUseEmbeddedThumbnails']"
		[Register ("mUseEmbeddedThumbnails")]
		public static bool MUseEmbeddedThumbnails {
			// Second primitive boolean field, descriptor Z; read and written by value with no
			// references to manage.
			get {
				const string __id = "mUseEmbeddedThumbnails.Z";
				var __v = _members.StaticFields.GetBooleanValue (__id);
				return __v;
			}
			set {
				const string __id = "mUseEmbeddedThumbnails.Z";

				try {
					// Passing the bool directly selects the boolean overload of SetValue, matching
					// the Z in the key.
					_members.StaticFields.SetValue (__id, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/field[@name='mWaitingDownloads']"
		[Register ("mWaitingDownloads")]
		protected static global::Java.Util.Stack MWaitingDownloads {
			// Returned as the java.util.Stack wrapper without conversion to a .NET collection;
			// protected, for subclasses only.
			get {
				const string __id = "mWaitingDownloads.Ljava/util/Stack;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Stack> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mWaitingDownloads.Ljava/util/Stack;";

				// The Stack is stored by reference to its Java object, with the temporary local
				// reference dropped afterwards.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Handle of the Java class that _members resolves; it stays valid as long as _members, a
		/// static readonly field, is in use.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Ties this managed type to the Java class by its JNI name; all the field reads and
		/// writes, static calls and the constructor above go through this one table.
		/// </summary>
		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/lorrevio/readersdk/components/statics/ReaderManager", typeof (ReaderManager));
		/// <summary>
		/// Hands the shared table to the base class so instance operations use this Java class's
		/// members rather than those of Java.Lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// ThresholdClass and ThresholdType report this Java class and managed type to the base
		/// class, which uses them to tell instances of this exact type from managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer states whether the wrapper takes over the given
		/// reference or leaves its ownership with the caller.
		/// </summary>
		protected ReaderManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/constructor[@name='ReaderManager' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ReaderManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached, as when Java created the
			// instance, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;

					// StartCreateInstance allocates a Java object for the runtime type from
					// GetType(), so a managed subclass gets its own Java class, and returns a
					// local reference to it.
					o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					// SetHandle runs before FinishCreateInstance so the new Java object is already
					// tied to this wrapper when the Java constructor runs; TransferLocalRef lets
					// the wrapper take the reference.
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the Java no-argument constructor, descriptor ()V, on the object just
					// allocated; passing null means it takes no arguments.
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='getDefaultEdition' and count(parameter)=0]"
		public static unsafe global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub DefaultEdition {
			// This getter calls the zero-argument getDefaultEdition, while
			// GetDefaultEdition(string) further down calls the one-argument Java overload of the
			// same name.
			[Register ("getDefaultEdition", "()Lcom/lorrevio/readersdk/components/objects/EditionStub;", "")]
			get {
				try {
					JniObjectReference __rm;

					// No arguments, so null is passed as the argument pointer; the name plus the
					// descriptor after the dot picks which Java overload runs.
					__rm = _members.StaticMethods.InvokeObjectMethod ("getDefaultEdition.()Lcom/lorrevio/readersdk/components/objects/EditionStub;", null);
					// The returned local reference goes to GetObject, which takes it over; a Java
					// null gives a C# null.
					return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='isDownloading' and count(parameter)=0]"
		public static unsafe bool IsDownloading {
			// Evaluated by a Java call on every read, so two reads in a row can give different
			// answers.
			[Register ("isDownloading", "()Z", "")]
			get {
				try {
					// Boolean result comes back by value, so there is no reference to release and
					// the finally stays empty.
					return _members.StaticMethods.InvokeBooleanMethod ("isDownloading.()Z", null);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='isOnline' and count(parameter)=0]"
		public static unsafe bool IsOnline {
			// Also a live Java call on each read; store the value if it must stay consistent
			// across several checks.
			[Register ("isOnline", "()Z", "")]
			get {
				try {
					return _members.StaticMethods.InvokeBooleanMethod ("isOnline.()Z", null);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='getName' and count(parameter)=0]"
		public static unsafe string Name {
			// Returns a managed copy of the Java string result, with the local reference freed by
			// GetString through TransferLocalRef.
			[Register ("getName", "()Ljava/lang/String;", "")]
			get {
				try {
					JniObjectReference __rm;

					__rm = _members.StaticMethods.InvokeObjectMethod ("getName.()Ljava/lang/String;", null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='getSavedEditions' and count(parameter)=0]"
		public static unsafe global::System.Collections.Generic.IList<global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub> SavedEditions {
			// Java returns an ArrayList; JavaList<EditionStub> exposes it as a typed IList whose
			// elements are wrapped as EditionStub when read.
			[Register ("getSavedEditions", "()Ljava/util/ArrayList;", "")]
			get {
				try {
					JniObjectReference __rm;

					__rm = _members.StaticMethods.InvokeObjectMethod ("getSavedEditions.()Ljava/util/ArrayList;", null);
					return global::Android.Runtime.JavaList<global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='getSavedPages' and count(parameter)=0]"
		public static unsafe global::System.Collections.Generic.IList<global::Com.Lorrevio.Readersdk.Components.Objects.SavedReaderPage> SavedPages {
			// Same pattern as SavedEditions, typed as SavedReaderPage; a null list from Java gives
			// null.
			[Register ("getSavedPages", "()Ljava/util/ArrayList;", "")]
			get {
				try {
					JniObjectReference __rm;

					__rm = _members.StaticMethods.InvokeObjectMethod ("getSavedPages.()Ljava/util/ArrayList;", null);
					return global::Android.Runtime.JavaList<global::Com.Lorrevio.Readersdk.Components.Objects.SavedReaderPage>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='calculateSizeForDownloads' and count(parameter)=0]"
		[Register ("calculateSizeForDownloads", "()J", "")]
		public static unsafe long CalculateSizeForDownloads ()
		{
			// The descriptor's J is a Java long, so the 64-bit result maps to a C# long with no
			// narrowing.
			try {
				return _members.StaticMethods.InvokeInt64Method ("calculateSizeForDownloads.()J", null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='calculateSizeForEdition' and count(parameter)=1 and parameter[1][@type='com.lorrevio.readersdk.components.objects.EditionStub']]"
		[Register ("calculateSizeForEdition", "(Lcom/lorrevio/readersdk/components/objects/EditionStub;)J", "")]
		public static unsafe long CalculateSizeForEdition (global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub edition)
		{
			// A null edition goes as IntPtr.Zero, a Java null; an existing wrapper is passed by
			// its own handle, so no reference is created and the finally has nothing to free.
			try {
				// The argument buffer lives on the stack for this call only; its length must equal
				// the parameter count in the descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (edition == null ? IntPtr.Zero : ((global::Java.Lang.Object) edition).Handle);
				// Returns the Java long as is; the size units are whatever the Java method uses.
				return _members.StaticMethods.InvokeInt64Method ("calculateSizeForEdition.(Lcom/lorrevio/readersdk/components/objects/EditionStub;)J", __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='cancelEditionDownload' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("cancelEditionDownload", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void CancelEditionDownload (string editionGuid, string publicationGuid)
		{
			// Both strings become local references before the try, so the finally can delete each
			// one after the call whether it succeeds or throws.
			IntPtr native_editionGuid = global::Android.Runtime.JNIEnv.NewString (editionGuid);
			IntPtr native_publicationGuid = global::Android.Runtime.JNIEnv.NewString (publicationGuid);
			try {
				// Argument order in the buffer must follow the descriptor: edition identifier
				// first, publication identifier second.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_editionGuid);
				__args [1] = new JniArgumentValue (native_publicationGuid);
				_members.StaticMethods.InvokeVoidMethod ("cancelEditionDownload.(Ljava/lang/String;Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_editionGuid);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_publicationGuid);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='deleteAllEditions' and count(parameter)=0]"
		[Register ("deleteAllEditions", "()V", "")]
		public static unsafe void DeleteAllEditions ()
		{
			// No arguments and no result; the call only triggers the Java method.
			try {
				_members.StaticMethods.InvokeVoidMethod ("deleteAllEditions.()V", null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='deleteEdition' and count(parameter)=1 and parameter[1][@type='com.lorrevio.readersdk.components.objects.EditionStub']]"
		[Register ("deleteEdition", "(Lcom/lorrevio/readersdk/components/objects/EditionStub;)V", "")]
		public static unsafe void DeleteEdition (global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub edition)
		{
			// Passes the edition by its existing handle, or as Java null when the argument is
			// null.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (edition == null ? IntPtr.Zero : ((global::Java.Lang.Object) edition).Handle);
				_members.StaticMethods.InvokeVoidMethod ("deleteEdition.(Lcom/lorrevio/readersdk/components/objects/EditionStub;)V", __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='deletePage' and count(parameter)=1 and parameter[1][@type='com.lorrevio.readersdk.components.objects.SavedReaderPage']]"
		[Register ("deletePage", "(Lcom/lorrevio/readersdk/components/objects/SavedReaderPage;)V", "")]
		public static unsafe void DeletePage (global::Com.Lorrevio.Readersdk.Components.Objects.SavedReaderPage page)
		{
			// Same null mapping as DeleteEdition, for a SavedReaderPage argument.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (page == null ? IntPtr.Zero : ((global::Java.Lang.Object) page).Handle);
				_members.StaticMethods.InvokeVoidMethod ("deletePage.(Lcom/lorrevio/readersdk/components/objects/SavedReaderPage;)V", __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='doShare' and count(parameter)=4 and parameter[1][@type='android.support.v4.app.Fragment'] and parameter[2][@type='com.lorrevio.readersdk.components.objects.EditionStub'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='boolean']]"
		[Register ("doShare", "(Landroid/support/v4/app/Fragment;Lcom/lorrevio/readersdk/components/objects/EditionStub;Ljava/lang/String;Z)V", "")]
		public static unsafe void DoShare (global::Android.Support.V4.App.Fragment fragment, global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub edition, string pageNumber, bool isEdition)
		{
			// Only pageNumber needs a new local reference; fragment and edition go by their
			// wrappers' handles and isEdition by value.
			IntPtr native_pageNumber = global::Android.Runtime.JNIEnv.NewString (pageNumber);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// The descriptor names android/support/v4/app/Fragment, so this overload takes the
				// support-library fragment type, not the platform one.
				__args [0] = new JniArgumentValue (fragment == null ? IntPtr.Zero : ((global::Java.Lang.Object) fragment).Handle);
				__args [1] = new JniArgumentValue (edition == null ? IntPtr.Zero : ((global::Java.Lang.Object) edition).Handle);
				__args [2] = new JniArgumentValue (native_pageNumber);
				// The bool becomes a JNI jboolean, matching the trailing Z in the descriptor.
				__args [3] = new JniArgumentValue (isEdition);
				_members.StaticMethods.InvokeVoidMethod ("doShare.(Landroid/support/v4/app/Fragment;Lcom/lorrevio/readersdk/components/objects/EditionStub;Ljava/lang/String;Z)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_pageNumber);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='downloadEdition' and count(parameter)=2 and parameter[1][@type='com.lorrevio.readersdk.components.objects.EditionStub'] and parameter[2][@type='com.lorrevio.readersdk.components.Listeners.EditionDownloadListener']]"
		[Register ("downloadEdition", "(Lcom/lorrevio/readersdk/components/objects/EditionStub;Lcom/lorrevio/readersdk/components/Listeners$EditionDownloadListener;)V", "")]
		public static unsafe void DownloadEdition (global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub edition, global::Com.Lorrevio.Readersdk.Components.Listeners.IEditionDownloadListener progressListener)
		{
			// Both arguments go by existing handle or as Java null; a managed listener reaches
			// Java through its Java.Lang.Object peer.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (edition == null ? IntPtr.Zero : ((global::Java.Lang.Object) edition).Handle);
				__args [1] = new JniArgumentValue (progressListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) progressListener).Handle);
				_members.StaticMethods.InvokeVoidMethod ("downloadEdition.(Lcom/lorrevio/readersdk/components/objects/EditionStub;Lcom/lorrevio/readersdk/components/Listeners$EditionDownloadListener;)V", __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='downloadEditionZip' and count(parameter)=2 and parameter[1][@type='com.lorrevio.readersdk.components.objects.EditionStub'] and parameter[2][@type='com.lorrevio.readersdk.components.Listeners.EditionDownloadListener']]"
		[Register ("downloadEditionZip", "(Lcom/lorrevio/readersdk/components/objects/EditionStub;Lcom/lorrevio/readersdk/components/Listeners$EditionDownloadListener;)V", "")]
		public static unsafe void DownloadEditionZip (global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub edition, global::Com.Lorrevio.Readersdk.Components.Listeners.IEditionDownloadListener progressListener)
		{
			// Same argument handling as DownloadEdition; only the Java method name in the key
			// differs.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (edition == null ? IntPtr.Zero : ((global::Java.Lang.Object) edition).Handle);
				__args [1] = new JniArgumentValue (progressListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) progressListener).Handle);
				_members.StaticMethods.InvokeVoidMethod ("downloadEditionZip.(Lcom/lorrevio/readersdk/components/objects/EditionStub;Lcom/lorrevio/readersdk/components/Listeners$EditionDownloadListener;)V", __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='downloadEditions' and count(parameter)=0]"
		[Register ("downloadEditions", "()V", "")]
		public static unsafe void DownloadEditions ()
		{
			// Zero-argument overload, descriptor ()V; the string overload below is reached by a
			// different descriptor under the same name.
			try {
				_members.StaticMethods.InvokeVoidMethod ("downloadEditions.()V", null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='downloadEditions' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("downloadEditions", "(Ljava/lang/String;)V", "")]
		public static unsafe void DownloadEditions (string publicationGuid)
		{
			// The publication identifier becomes a Java string whose local reference is deleted in
			// the finally after the call.
			IntPtr native_publicationGuid = global::Android.Runtime.JNIEnv.NewString (publicationGuid);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_publicationGuid);
				_members.StaticMethods.InvokeVoidMethod ("downloadEditions.(Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_publicationGuid);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='downloadPageThumbnail' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("downloadPageThumbnail", "(ILjava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void DownloadPageThumbnail (int pageNum, string mPublicationGuid, string mEditionGuid)
		{
			// pageNum goes as a Java int by value; only the two strings need local references and
			// release.
			IntPtr native_mPublicationGuid = global::Android.Runtime.JNIEnv.NewString (mPublicationGuid);
			IntPtr native_mEditionGuid = global::Android.Runtime.JNIEnv.NewString (mEditionGuid);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (pageNum);
				__args [1] = new JniArgumentValue (native_mPublicationGuid);
				__args [2] = new JniArgumentValue (native_mEditionGuid);
				_members.StaticMethods.InvokeVoidMethod ("downloadPageThumbnail.(ILjava/lang/String;Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mPublicationGuid);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mEditionGuid);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='downloadPageThumbnail' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("downloadPageThumbnail", "(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void DownloadPageThumbnail (int pageNum, string mPublicationGuid, string mEditionGuid, string height)
		{
			// Four-argument overload adds height as a String; it is told apart from the
			// three-argument one solely by its descriptor.
			IntPtr native_mPublicationGuid = global::Android.Runtime.JNIEnv.NewString (mPublicationGuid);
			IntPtr native_mEditionGuid = global::Android.Runtime.JNIEnv.NewString (mEditionGuid);
			// height is sent as text rather than a number, matching the third String in the
			// descriptor.
			IntPtr native_height = global::Android.Runtime.JNIEnv.NewString (height);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (pageNum);
				__args [1] = new JniArgumentValue (native_mPublicationGuid);
				__args [2] = new JniArgumentValue (native_mEditionGuid);
				__args [3] = new JniArgumentValue (native_height);
				_members.StaticMethods.InvokeVoidMethod ("downloadPageThumbnail.(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", __args);
			} finally {
				// Each of the three strings is deleted in its own call; the finally runs even when
				// the Java call throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mPublicationGuid);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mEditionGuid);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_height);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='editionFeedFileExists' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("editionFeedFileExists", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z", "")]
		public static unsafe bool EditionFeedFileExists (string url, string editionGuid, string publicationGuid)
		{
			// Three strings become local references up front so the finally can release all of
			// them.
			IntPtr native_url = global::Android.Runtime.JNIEnv.NewString (url);
			IntPtr native_editionGuid = global::Android.Runtime.JNIEnv.NewString (editionGuid);
			IntPtr native_publicationGuid = global::Android.Runtime.JNIEnv.NewString (publicationGuid);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue (native_editionGuid);
				__args [2] = new JniArgumentValue (native_publicationGuid);
				// The result is read into a local before the finally runs, so the references are
				// deleted after the answer is obtained but before it is returned.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("editionFeedFileExists.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_url);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_editionGuid);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_publicationGuid);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='fileExists' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fileExists", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool FileExists (string url)
		{
			// One string argument, freed in the finally after the boolean result is stored.
			IntPtr native_url = global::Android.Runtime.JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("fileExists.(Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_url);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='findEdition' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("findEdition", "(Ljava/lang/String;)Lcom/lorrevio/readersdk/components/objects/EditionStub;", "")]
		public static unsafe global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub FindEdition (string editionGuid)
		{
			// Returns an EditionStub wrapper, or null when the Java method returns null.
			IntPtr native_editionGuid = global::Android.Runtime.JNIEnv.NewString (editionGuid);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_editionGuid);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("findEdition.(Ljava/lang/String;)Lcom/lorrevio/readersdk/components/objects/EditionStub;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_editionGuid);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='findSection' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("findSection", "(Ljava/lang/String;I)Lcom/lorrevio/readersdk/components/objects/InfinityReaderSection;", "")]
		public static unsafe global::Com.Lorrevio.Readersdk.Components.Objects.InfinityReaderSection FindSection (string editionGuid, int pageNumber)
		{
			// pageNumber goes as a Java int here, while GetCacheBuster and SaveCacheBuster take
			// the page number as a string.
			IntPtr native_editionGuid = global::Android.Runtime.JNIEnv.NewString (editionGuid);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_editionGuid);
				__args [1] = new JniArgumentValue (pageNumber);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("findSection.(Ljava/lang/String;I)Lcom/lorrevio/readersdk/components/objects/InfinityReaderSection;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Objects.InfinityReaderSection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_editionGuid);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='getAtexContent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("getAtexContent", "(Ljava/lang/String;I)Ljava/util/ArrayList;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Com.Lorrevio.Readersdk.Readertools.Xml.Atex.PS_AtexHandler.AtexObject> GetAtexContent (string editionGuid, int pageNumber)
		{
			// Same arguments as FindSection; the ArrayList result is exposed as a typed IList of
			// AtexObject.
			IntPtr native_editionGuid = global::Android.Runtime.JNIEnv.NewString (editionGuid);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_editionGuid);
				__args [1] = new JniArgumentValue (pageNumber);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getAtexContent.(Ljava/lang/String;I)Ljava/util/ArrayList;", __args);
				// AtexObject is a nested Java type under PS_AtexHandler; the typed list wrapper
				// converts each element to it when read.
				return global::Android.Runtime.JavaList<global::Com.Lorrevio.Readersdk.Readertools.Xml.Atex.PS_AtexHandler.AtexObject>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_editionGuid);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='getCacheBuster' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("getCacheBuster", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string GetCacheBuster (string editionGuid, string pageNumber)
		{
			// Both arguments are strings, including the page number, and the String result is
			// copied into a managed string.
			IntPtr native_editionGuid = global::Android.Runtime.JNIEnv.NewString (editionGuid);
			IntPtr native_pageNumber = global::Android.Runtime.JNIEnv.NewString (pageNumber);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_editionGuid);
				__args [1] = new JniArgumentValue (native_pageNumber);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getCacheBuster.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_editionGuid);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_pageNumber);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='getDefaultEdition' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getDefaultEdition", "(Ljava/lang/String;)Lcom/lorrevio/readersdk/components/objects/EditionStub;", "")]
		public static unsafe global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub GetDefaultEdition (string publicationGuid)
		{
			// One-argument overload of getDefaultEdition; the zero-argument one is exposed as the
			// DefaultEdition property.
			IntPtr native_publicationGuid = global::Android.Runtime.JNIEnv.NewString (publicationGuid);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_publicationGuid);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getDefaultEdition.(Ljava/lang/String;)Lcom/lorrevio/readersdk/components/objects/EditionStub;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_publicationGuid);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='getEditionPagesUrl' and count(parameter)=1 and parameter[1][@type='com.lorrevio.readersdk.components.objects.EditionStub']]"
		[Register ("getEditionPagesUrl", "(Lcom/lorrevio/readersdk/components/objects/EditionStub;)Ljava/lang/String;", "")]
		public static unsafe string GetEditionPagesUrl (global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub edition)
		{
			// Edition passed by handle or as Java null; the String result is converted and its
			// local reference released.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (edition == null ? IntPtr.Zero : ((global::Java.Lang.Object) edition).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getEditionPagesUrl.(Lcom/lorrevio/readersdk/components/objects/EditionStub;)Ljava/lang/String;", __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='getEditionZipUrl' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("getEditionZipUrl", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string GetEditionZipUrl (string editionGuid, string publicationGuid)
		{
			// Two string identifiers in, one string out; three local references in total, each
			// released once.
			IntPtr native_editionGuid = global::Android.Runtime.JNIEnv.NewString (editionGuid);
			IntPtr native_publicationGuid = global::Android.Runtime.JNIEnv.NewString (publicationGuid);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_editionGuid);
				__args [1] = new JniArgumentValue (native_publicationGuid);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getEditionZipUrl.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_editionGuid);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_publicationGuid);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='getExistingEditionFeedFileForUrl' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("getExistingEditionFeedFileForUrl", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/io/File;", "")]
		public static unsafe global::Java.IO.File GetExistingEditionFeedFileForUrl (string url, string editionGuid, string publicationGuid)
		{
			// Returns a Java.IO.File wrapper for the result, or null when Java returns null.
			IntPtr native_url = global::Android.Runtime.JNIEnv.NewString (url);
			IntPtr native_editionGuid = global::Android.Runtime.JNIEnv.NewString (editionGuid);
			IntPtr native_publicationGuid = global::Android.Runtime.JNIEnv.NewString (publicationGuid);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue (native_editionGuid);
				__args [2] = new JniArgumentValue (native_publicationGuid);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getExistingEditionFeedFileForUrl.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/io/File;", __args);
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_url);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_editionGuid);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_publicationGuid);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='getExistingFileForUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getExistingFileForUrl", "(Ljava/lang/String;)Ljava/io/File;", "")]
		public static unsafe global::Java.IO.File GetExistingFileForUrl (string url)
		{
			// Single-string lookup returning a Java.IO.File wrapper; the string reference is freed
			// after the call.
			IntPtr native_url = global::Android.Runtime.JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getExistingFileForUrl.(Ljava/lang/String;)Ljava/io/File;", __args);
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_url);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='getString' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getString", "(I)Ljava/lang/String;", "")]
		public static unsafe string GetString (int resourceId)
		{
			// resourceId goes as a plain Java int, so no reference is created and the finally is
			// empty.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (resourceId);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getString.(I)Ljava/lang/String;", __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='handleWaitingDownload' and count(parameter)=0]"
		[Register ("handleWaitingDownload", "()V", "")]
		protected static unsafe void HandleWaitingDownload ()
		{
			// Protected static call with no arguments; only subclasses can trigger it from C#.
			try {
				_members.StaticMethods.InvokeVoidMethod ("handleWaitingDownload.()V", null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='hash' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("hash", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string Hash (string input)
		{
			// Converts input to a Java string, calls the Java method and copies the String result
			// back; null input is passed as Java null.
			IntPtr native_input = global::Android.Runtime.JNIEnv.NewString (input);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_input);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("hash.(Ljava/lang/String;)Ljava/lang/String;", __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_input);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='hideLoadingSpinner' and count(parameter)=1 and parameter[1][@type='android.support.v4.app.Fragment']]"
		[Register ("hideLoadingSpinner", "(Landroid/support/v4/app/Fragment;)V", "")]
		protected static unsafe void HideLoadingSpinner (global::Android.Support.V4.App.Fragment fragment)
		{
			// Protected; passes the support-library fragment by handle or as Java null.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (fragment == null ? IntPtr.Zero : ((global::Java.Lang.Object) fragment).Handle);
				_members.StaticMethods.InvokeVoidMethod ("hideLoadingSpinner.(Landroid/support/v4/app/Fragment;)V", __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='init' and count(parameter)=1 and parameter[1][@type='android.app.Application']]"
		[Register ("init", "(Landroid/app/Application;)V", "")]
		public static unsafe void Init (global::Android.App.Application context)
		{
			// Takes an Application, not any Context; this one-argument overload and the
			// two-argument one below are separate Java methods picked by descriptor.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.StaticMethods.InvokeVoidMethod ("init.(Landroid/app/Application;)V", __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='init' and count(parameter)=2 and parameter[1][@type='android.app.Application'] and parameter[2][@type='java.lang.String']]"
		[Register ("init", "(Landroid/app/Application;Ljava/lang/String;)V", "")]
		public static unsafe void Init (global::Android.App.Application context, string cacheDir)
		{
			// cacheDir becomes a Java string before the try and is deleted in the finally, with
			// null sent as Java null.
			IntPtr native_cacheDir = global::Android.Runtime.JNIEnv.NewString (cacheDir);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_cacheDir);
				_members.StaticMethods.InvokeVoidMethod ("init.(Landroid/app/Application;Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_cacheDir);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='isDownloadedEdition' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isDownloadedEdition", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool IsDownloadedEdition (string editionGuid)
		{
			// One string in, a Java boolean out; the string reference is released after the result
			// is stored.
			IntPtr native_editionGuid = global::Android.Runtime.JNIEnv.NewString (editionGuid);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_editionGuid);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isDownloadedEdition.(Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_editionGuid);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='isDownloadingEdition' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("isDownloadingEdition", "(Ljava/lang/String;Ljava/lang/String;)Z", "")]
		public static unsafe bool IsDownloadingEdition (string editionGuid, string publicationGuid)
		{
			// Two string references are made before the try and both deleted in the finally.
			IntPtr native_editionGuid = global::Android.Runtime.JNIEnv.NewString (editionGuid);
			IntPtr native_publicationGuid = global::Android.Runtime.JNIEnv.NewString (publicationGuid);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_editionGuid);
				__args [1] = new JniArgumentValue (native_publicationGuid);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("isDownloadingEdition.(Ljava/lang/String;Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_editionGuid);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_publicationGuid);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='parseEditions' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='com.android.volley.Cache.Entry']]"
		[Register ("parseEditions", "(Ljava/lang/String;ZLcom/android/volley/Cache$Entry;)V", "")]
		protected static unsafe void ParseEditions (string url, bool fromCache, global::Volley.CacheEntry cacheEntry)
		{
			// cacheEntry is Volley's Cache.Entry, bound here as Volley.CacheEntry; the descriptor
			// spells it com/android/volley/Cache$Entry.
			IntPtr native_url = global::Android.Runtime.JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_url);
				// fromCache is passed by value as a jboolean, matching the Z between the two
				// object parameters.
				__args [1] = new JniArgumentValue (fromCache);
				__args [2] = new JniArgumentValue (cacheEntry == null ? IntPtr.Zero : ((global::Java.Lang.Object) cacheEntry).Handle);
				_members.StaticMethods.InvokeVoidMethod ("parseEditions.(Ljava/lang/String;ZLcom/android/volley/Cache$Entry;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_url);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='queryDownloads' and count(parameter)=0]"
		[Register ("queryDownloads", "()V", "")]
		public static unsafe void QueryDownloads ()
		{
			// No arguments and no result; it just invokes the Java method.
			try {
				_members.StaticMethods.InvokeVoidMethod ("queryDownloads.()V", null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='saveAtexContent' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='java.util.ArrayList&lt;com.lorrevio.readersdk.readertools.xml.atex.PS_AtexHandler.AtexObject&gt;']]"
		[Register ("saveAtexContent", "(Ljava/lang/String;ILjava/util/ArrayList;)V", "")]
		public static unsafe void SaveAtexContent (string editionGuid, int pageNumber, global::System.Collections.Generic.IList<global::Com.Lorrevio.Readersdk.Readertools.Xml.Atex.PS_AtexHandler.AtexObject> atexObjects)
		{
			IntPtr native_editionGuid = global::Android.Runtime.JNIEnv.NewString (editionGuid);
			// JavaList<T>.ToLocalJniHandle yields a local reference to a Java list for the managed
			// IList, deleted in the finally with the string reference.
			IntPtr native_atexObjects = global::Android.Runtime.JavaList<global::Com.Lorrevio.Readersdk.Readertools.Xml.Atex.PS_AtexHandler.AtexObject>.ToLocalJniHandle (atexObjects);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_editionGuid);
				__args [1] = new JniArgumentValue (pageNumber);
				// The list goes last, matching the descriptor's Ljava/util/ArrayList; after the
				// string and int.
				__args [2] = new JniArgumentValue (native_atexObjects);
				_members.StaticMethods.InvokeVoidMethod ("saveAtexContent.(Ljava/lang/String;ILjava/util/ArrayList;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_editionGuid);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_atexObjects);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='saveCacheBuster' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("saveCacheBuster", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void SaveCacheBuster (string editionGuid, string pageNumber, string cacheBuster)
		{
			// Three strings, all turned into local references before the try and each deleted in
			// the finally.
			IntPtr native_editionGuid = global::Android.Runtime.JNIEnv.NewString (editionGuid);
			IntPtr native_pageNumber = global::Android.Runtime.JNIEnv.NewString (pageNumber);
			IntPtr native_cacheBuster = global::Android.Runtime.JNIEnv.NewString (cacheBuster);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_editionGuid);
				__args [1] = new JniArgumentValue (native_pageNumber);
				__args [2] = new JniArgumentValue (native_cacheBuster);
				_members.StaticMethods.InvokeVoidMethod ("saveCacheBuster.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_editionGuid);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_pageNumber);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_cacheBuster);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='saveEdition' and count(parameter)=1 and parameter[1][@type='com.lorrevio.readersdk.components.objects.EditionStub']]"
		[Register ("saveEdition", "(Lcom/lorrevio/readersdk/components/objects/EditionStub;)V", "")]
		public static unsafe void SaveEdition (global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub edition)
		{
			// Edition passed by handle or as Java null; no local reference is created.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (edition == null ? IntPtr.Zero : ((global::Java.Lang.Object) edition).Handle);
				_members.StaticMethods.InvokeVoidMethod ("saveEdition.(Lcom/lorrevio/readersdk/components/objects/EditionStub;)V", __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='setFailureTimeout' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setFailureTimeout", "(I)V", "")]
		public static unsafe void SetFailureTimeout (int timeout)
		{
			// timeout is passed unchanged as a 32-bit int; nothing is converted or checked on the
			// C# side.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (timeout);
				_members.StaticMethods.InvokeVoidMethod ("setFailureTimeout.(I)V", __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='shareWithIntent' and count(parameter)=3 and parameter[1][@type='android.support.v4.app.Fragment'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("shareWithIntent", "(Landroid/support/v4/app/Fragment;Ljava/lang/String;Ljava/lang/String;)V", "")]
		protected static unsafe void ShareWithIntent (global::Android.Support.V4.App.Fragment fragment, string title, string content)
		{
			// Protected; title and content become Java strings while the fragment goes by handle.
			IntPtr native_title = global::Android.Runtime.JNIEnv.NewString (title);
			IntPtr native_content = global::Android.Runtime.JNIEnv.NewString (content);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (fragment == null ? IntPtr.Zero : ((global::Java.Lang.Object) fragment).Handle);
				__args [1] = new JniArgumentValue (native_title);
				__args [2] = new JniArgumentValue (native_content);
				_members.StaticMethods.InvokeVoidMethod ("shareWithIntent.(Landroid/support/v4/app/Fragment;Ljava/lang/String;Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_title);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_content);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='shortenUrl' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='com.lorrevio.readersdk.components.Listeners.RegFinishedListener']]"
		[Register ("shortenUrl", "(Landroid/content/Context;Lorg/json/JSONObject;Lcom/lorrevio/readersdk/components/Listeners$RegFinishedListener;)V", "")]
		public static unsafe void ShortenUrl (global::Android.Content.Context context, global::Org.Json.JSONObject jObject, global::Com.Lorrevio.Readersdk.Components.Listeners.IRegFinishedListener urlShortenListener)
		{
			// All three arguments are objects passed by their existing handles or as Java null, so
			// nothing needs releasing afterwards.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (jObject == null ? IntPtr.Zero : ((global::Java.Lang.Object) jObject).Handle);
				__args [2] = new JniArgumentValue (urlShortenListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) urlShortenListener).Handle);
				_members.StaticMethods.InvokeVoidMethod ("shortenUrl.(Landroid/content/Context;Lorg/json/JSONObject;Lcom/lorrevio/readersdk/components/Listeners$RegFinishedListener;)V", __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='showLoadingSpinner' and count(parameter)=1 and parameter[1][@type='android.support.v4.app.Fragment']]"
		[Register ("showLoadingSpinner", "(Landroid/support/v4/app/Fragment;)V", "")]
		protected static unsafe void ShowLoadingSpinner (global::Android.Support.V4.App.Fragment fragment)
		{
			// Protected counterpart of HideLoadingSpinner with the same fragment handling.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (fragment == null ? IntPtr.Zero : ((global::Java.Lang.Object) fragment).Handle);
				_members.StaticMethods.InvokeVoidMethod ("showLoadingSpinner.(Landroid/support/v4/app/Fragment;)V", __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='unzipEdition' and count(parameter)=1 and parameter[1][@type='java.lang.Object[]']]"
		[Register ("unzipEdition", "([Ljava/lang/Object;)V", "")]
		protected static unsafe void UnzipEdition (global::Java.Lang.Object[] downloadPacket)
		{
			// NewArray builds a Java Object[] holding the elements' Java references, so the Java
			// method gets an array it can read and write.
			IntPtr native_downloadPacket = global::Android.Runtime.JNIEnv.NewArray (downloadPacket);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_downloadPacket);
				_members.StaticMethods.InvokeVoidMethod ("unzipEdition.([Ljava/lang/Object;)V", __args);
			} finally {
				// After the call the array's elements are copied back into downloadPacket, so
				// slots Java changed are seen by the caller; with a null array both the copy and
				// the release are skipped.
				if (downloadPacket != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_downloadPacket, downloadPacket);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_downloadPacket);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.components.statics']/class[@name='ReaderManager']/method[@name='unzipEdition' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object[]']]"
		[Register ("unzipEdition", "(Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		protected static unsafe void UnzipEdition (string fileName, global::Java.Lang.Object[] packet)
		{
			// fileName and the array each get their own local reference; the string is always
			// released, the array only inside the null check.
			IntPtr native_fileName = global::Android.Runtime.JNIEnv.NewString (fileName);
			IntPtr native_packet = global::Android.Runtime.JNIEnv.NewArray (packet);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_fileName);
				__args [1] = new JniArgumentValue (native_packet);
				_members.StaticMethods.InvokeVoidMethod ("unzipEdition.(Ljava/lang/String;[Ljava/lang/Object;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_fileName);
				// Same copy-back as the one-argument UnzipEdition: updates to the Java array's
				// slots are written into packet before its local reference is deleted.
				if (packet != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_packet, packet);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_packet);
				}
			}
		}

	}
}
