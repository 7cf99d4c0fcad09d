/*
 * Wraps instances of a Java adapter class so managed code can hold and pass them. The type exposes
 * no members of its own, and its only constructor is protected, so instances reach managed code by
 * wrapping Java objects that already exist.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorrevio.Readersdk.Adapters {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorrevio.readersdk.adapters']/class[@name='InfinityHorizontalAdapter']"
	[global::Android.Runtime.Register ("com/lorrevio/readersdk/adapters/InfinityHorizontalAdapter", DoNotGenerateAcw=true)]
	public class InfinityHorizontalAdapter : global::Java.Lang.Object {
		/// <summary>
		/// Shared lookup of the Java class and its member ids, keyed by the JNI class name.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/adapters/InfinityHorizontalAdapter", typeof (InfinityHorizontalAdapter));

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

		protected InfinityHorizontalAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
