/*
 * Opaque managed wrapper for a Java download record class. Only the peer plumbing is present, so
 * the record's data stays on the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorrevio.Readersdk.Components.Objects {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorrevio.readersdk.components.objects']/class[@name='DownloadStub']"
	[global::Android.Runtime.Register ("com/lorrevio/readersdk/components/objects/DownloadStub", DoNotGenerateAcw=true)]
	public class DownloadStub : global::Java.Lang.Object {
		/// <summary>
		/// Caches the Java class lookup and member ids for every wrapper of this type.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/components/objects/DownloadStub", typeof (DownloadStub));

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
		/// Wraps a Java object that already exists; nothing is created on the Java side.
		/// </summary>
		protected DownloadStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
