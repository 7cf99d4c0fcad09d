/*
 * Managed peer for a Java adapter class. It carries only the JNI plumbing that ties a wrapper to
 * its Java object, so it offers nothing to call beyond the base Java.Lang.Object members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorrevio.Readersdk.Adapters {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorrevio.readersdk.adapters']/class[@name='InfinityThumbnailGroupAdapter']"
	[global::Android.Runtime.Register ("com/lorrevio/readersdk/adapters/InfinityThumbnailGroupAdapter", DoNotGenerateAcw=true)]
	public class InfinityThumbnailGroupAdapter : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/adapters/InfinityThumbnailGroupAdapter", typeof (InfinityThumbnailGroupAdapter));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the base class when a call on this exact type
		/// may go straight to the Java method instead of being dispatched virtually.
		/// </summary>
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

		protected InfinityThumbnailGroupAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
