/*
 * Wraps a Java edition record that holds two string ids and a page count, and lets managed code
 * create one and read or write its fields directly on the Java object. Each property goes through
 * JNI on every access, so nothing is cached on the managed side. The public constructor builds the
 * Java object and binds this wrapper to it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorrevio.Readersdk.Components.Objects {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorrevio.readersdk.components.objects']/class[@name='EditionStub']"
	[global::Android.Runtime.Register ("com/lorrevio/readersdk/components/objects/EditionStub", DoNotGenerateAcw=true)]
	public class EditionStub : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/components/objects/EditionStub", typeof (EditionStub));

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

		protected EditionStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorrevio.readersdk.components.objects']/class[@name='EditionStub']/constructor[@name='EditionStub' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe EditionStub (string editionGuid, string publicationGuid) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set at this point, a Java object is bound to this wrapper, so
			// no second object is created.
			if (Handle != IntPtr.Zero)
				return;

			// Both strings become JNI local references, which are needed only until the Java
			// constructor has run.
			IntPtr native_editionGuid = JNIEnv.NewString (editionGuid);
			IntPtr native_publicationGuid = JNIEnv.NewString (publicationGuid);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_editionGuid);
				__args [1] = new JniArgumentValue (native_publicationGuid);
				// Starts creation with this wrapper's runtime type, so a managed subclass is
				// created as its own Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this.GetType (), __args);
				// The wrapper must own the handle before FinishCreateInstance runs the Java
				// constructor. TransferLocalRef turns the local reference into one the wrapper
				// keeps.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs on success or failure. The Java object holds its own references to the
				// strings, so the local ones are no longer needed.
				JNIEnv.DeleteLocalRef (native_editionGuid);
				JNIEnv.DeleteLocalRef (native_publicationGuid);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.components.objects']/class[@name='EditionStub']/field[@name='mEditionGuid']"
		[Register ("mEditionGuid")]
		public string MEditionGuid {
			get {
				// The JNI field key is the field name and its type signature, joined by a dot.
				const string __id = "mEditionGuid.Ljava/lang/String;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// Copies the Java string into a managed string and releases the local reference
				// that the field read returned.
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mEditionGuid.Ljava/lang/String;";

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Freed once the field holds its own reference to the new string.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.components.objects']/class[@name='EditionStub']/field[@name='mPublicationGuid']"
		[Register ("mPublicationGuid")]
		public string MPublicationGuid {
			get {
				const string __id = "mPublicationGuid.Ljava/lang/String;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mPublicationGuid.Ljava/lang/String;";

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.components.objects']/class[@name='EditionStub']/field[@name='mNumberOfPages']"
		[Register ("mNumberOfPages")]
		public int MNumberOfPages {
			get {
				const string __id = "mNumberOfPages.I";

				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "mNumberOfPages.I";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}
	}
}
