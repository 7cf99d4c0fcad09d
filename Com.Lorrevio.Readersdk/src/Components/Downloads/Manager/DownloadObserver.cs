/*
 * Binds a Java download observer class by its JNI name so that instances can cross between Java
 * and managed code, without exposing any of its members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorrevio.Readersdk.Components.Downloads.Manager {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorrevio.readersdk.components.downloads.manager']/class[@name='DownloadObserver']"
	[global::Android.Runtime.Register ("com/lorrevio/readersdk/components/downloads/manager/DownloadObserver", DoNotGenerateAcw=true)]
	public class DownloadObserver : global::Java.Lang.Object {
		/// <summary>
		/// One instance per type, shared by every wrapper of this class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/components/downloads/manager/DownloadObserver", typeof (DownloadObserver));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Raw handle of the Java class, resolved through the shared peer members and available to
		/// other wrappers in this assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected DownloadObserver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
