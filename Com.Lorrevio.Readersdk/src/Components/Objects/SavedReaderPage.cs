/*
 * Managed wrapper for a Java saved-page class that exposes only peer plumbing. Managed code can
 * hold and forward such objects but can't read them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorrevio.Readersdk.Components.Objects {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorrevio.readersdk.components.objects']/class[@name='SavedReaderPage']"
	[global::Android.Runtime.Register ("com/lorrevio/readersdk/components/objects/SavedReaderPage", DoNotGenerateAcw=true)]
	public class SavedReaderPage : global::Java.Lang.Object {
		/// <summary>
		/// Resolved once per type from the JNI class name and shared by every instance.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/components/objects/SavedReaderPage", typeof (SavedReaderPage));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Tells the base class when a call may go straight to this Java class instead of through
		/// virtual dispatch.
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

		protected SavedReaderPage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
