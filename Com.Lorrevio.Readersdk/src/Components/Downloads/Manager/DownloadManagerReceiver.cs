/*
 * Managed handle for a Java download receiver class. No methods, fields or public constructors are
 * bound, so code can only receive such objects from Java and hand them back.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorrevio.Readersdk.Components.Downloads.Manager {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorrevio.readersdk.components.downloads.manager']/class[@name='DownloadManagerReceiver']"
	[global::Android.Runtime.Register ("com/lorrevio/readersdk/components/downloads/manager/DownloadManagerReceiver", DoNotGenerateAcw=true)]
	public class DownloadManagerReceiver : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/components/downloads/manager/DownloadManagerReceiver", typeof (DownloadManagerReceiver));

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
		/// The runtime uses this to wrap an existing Java instance; transfer says whether the
		/// wrapper takes over the passed reference or copies it.
		/// </summary>
		protected DownloadManagerReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
