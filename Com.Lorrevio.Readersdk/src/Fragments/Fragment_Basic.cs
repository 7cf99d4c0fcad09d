/*
 * Exposes a Java fragment class to managed code and lets managed subclasses override its methods.
 * Each Java method has two sides. A managed wrapper calls into Java through the shared _members
 * table. A static Get…Handler factory and an n_ callback let Java calls reach a managed override.
 * The factories build their delegate on first request and cache it in the matching cb_ field. The
 * callbacks wrap incoming Java handles with DoNotTransfer, so they never take ownership of those
 * references.
 */
using System;
using Java.Interop;
using Android.Runtime;
using Android;
using Java.Lang;
using Android.Database;
using Android.Graphics;
using Android.Content;
using Android.Widget;
using Java.Text;
using Android.Text;
using Android.Content.Res;
using Android.Net;
using Java.Util;
using Android.Provider;
using Android.Webkit;
using Android.OS;
using Android.App;
using Android.Views;
using Java.IO;
using Java.Net;
using Org.Json;
using Com.Lorrevio.Readersdk.Fragments;
using Android.Util;
namespace Com.Lorrevio.Readersdk.Fragments {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorrevio.readersdk.fragments']/class[@name='Fragment_Basic']"
	[global::Android.Runtime.Register ("com/lorrevio/readersdk/fragments/Fragment_Basic", DoNotGenerateAcw=true)]
	public class Fragment_Basic : global::Android.Support.V4.App.Fragment {

		/// <summary>
		/// Cached callback delegates, one per overridable method; each stays null until its
		/// Get…Handler is first called.
		/// </summary>
		static Delegate cb_getLayout;
		static Delegate cb_getMenuLayout;
		static Delegate cb_canGoBack;
		static Delegate cb_onHalfHour;
		static Delegate cb_processMenuClick_Landroid_view_MenuItem_;
		static Delegate cb_setupMenu_Landroid_view_Menu_;
		#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on Layout, so Java reaches n_GetLayout
		/// through the delegate returned here, which is built only on first call.
		/// </summary>
		static Delegate GetGetLayoutHandler ()
		{
			if (cb_getLayout == null)
				cb_getLayout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLayout);
			return cb_getLayout;
		}

		/// <summary>
		/// Entry point from Java: finds the managed peer for native__this and reads Layout, which
		/// runs a managed override when one exists.
		/// </summary>
		static int n_GetLayout (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Fragment_Basic __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Fragment_Basic> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Layout;
		}

#pragma warning restore 0169

		/// <summary>
		/// Reads and writes the Java field mApplication through JNI on every access; no copy is
		/// kept on the managed side.
		/// </summary>
		[global::Android.Runtime.Register ("mApplication")]
		protected global::Android.App.Application MApplication {
			get {
				// GetObjectValue yields a local reference, and TransferLocalRef gives the returned
				// wrapper ownership of it.
				return global::Java.Lang.Object.GetObject<global::Android.App.Application> (_members.InstanceFields.GetObjectValue ("mApplication.Landroid/app/Application;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// A temporary local reference is made only for SetValue and is deleted in the
				// finally block, so it is released even if SetValue throws.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mApplication.Landroid/app/Application;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Peer-member table for the Java class; every field access and method invocation in this
		/// class goes through it, keyed by Java name plus JNI signature.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/fragments/Fragment_Basic", typeof (Fragment_Basic));

		internal new static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer says whether this wrapper
		/// takes over the reference.
		/// </summary>
		protected Fragment_Basic (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		
		
		
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Fragment_Basic ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already present means the Java object exists, so no second Java instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
								// Passing GetType() lets a managed subclass create an instance of
								// its own matching Java type instead of the base fragment.
								JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
						// The handle is attached before FinishCreateInstance runs the Java
						// constructor, so callbacks made during construction can find this peer.
						SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// The string "getLayout.()I" is the Java method name plus its JNI signature; a wrong
		/// signature fails the method lookup at run time.
		/// </summary>
		protected virtual unsafe int Layout {
			[global::Android.Runtime.Register ("getLayout", "()I", "GetGetLayoutHandler")]
			get {
				try {
					// For a managed subclass the Java method is invoked non-virtually, so
					// base.Layout inside an override reaches the Java code instead of looping back
					// through n_GetLayout.
					int __ret =  _members.InstanceMethods.InvokeVirtualInt32Method ("getLayout.()I", this, null);
					return __ret;
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate that routes Java's getMenuLayout to
		/// n_GetMenuLayout.
		/// </summary>
		static Delegate GetGetMenuLayoutHandler ()
		{
			if (cb_getMenuLayout == null)
				cb_getMenuLayout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMenuLayout);
			return cb_getMenuLayout;
		}

		/// <summary>
		/// Returns MenuLayout of the managed peer, so an override in a subclass answers the Java
		/// call.
		/// </summary>
		static int n_GetMenuLayout (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Fragment_Basic __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Fragment_Basic> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MenuLayout;
		}

#pragma warning restore 0169

		public virtual unsafe int MenuLayout {
			[global::Android.Runtime.Register ("getMenuLayout", "()I", "GetGetMenuLayoutHandler")]
			get {
				try {
					int __ret =  _members.InstanceMethods.InvokeVirtualInt32Method ("getMenuLayout.()I", this, null);
					return __ret;
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for canGoBack, cached in cb_canGoBack after the first request.
		/// </summary>
		static Delegate GetCanGoBackHandler ()
		{
			if (cb_canGoBack == null)
				cb_canGoBack = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CanGoBack);
			return cb_canGoBack;
		}

		/// <summary>
		/// Forwards Java's canGoBack to the managed CanGoBack and returns its bool to Java.
		/// </summary>
		static bool n_CanGoBack (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Fragment_Basic __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Fragment_Basic> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanGoBack ();
		}

#pragma warning restore 0169

		[global::Android.Runtime.Register ("canGoBack", "()Z", "GetCanGoBackHandler")]
		public virtual unsafe bool CanGoBack ()
		{
			try {
				bool __ret =  _members.InstanceMethods.InvokeVirtualBooleanMethod ("canGoBack.()Z", this, null);
				return __ret;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for onHalfHour; an Action is used because the Java method returns void.
		/// </summary>
		static Delegate GetOnHalfHourHandler ()
		{
			if (cb_onHalfHour == null)
				cb_onHalfHour = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnHalfHour);
			return cb_onHalfHour;
		}

		/// <summary>
		/// Runs the managed OnHalfHour for the peer of native__this.
		/// </summary>
		static void n_OnHalfHour (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Fragment_Basic __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Fragment_Basic> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnHalfHour ();
		}

#pragma warning restore 0169

		[global::Android.Runtime.Register ("onHalfHour", "()V", "GetOnHalfHourHandler")]
		public virtual unsafe void OnHalfHour ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onHalfHour.()V", this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for processMenuClick; its delegate takes a third pointer for the menu item.
		/// </summary>
		static Delegate GetProcessMenuClick_Landroid_view_MenuItem_Handler ()
		{
			if (cb_processMenuClick_Landroid_view_MenuItem_ == null)
				cb_processMenuClick_Landroid_view_MenuItem_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ProcessMenuClick_Landroid_view_MenuItem_);
			return cb_processMenuClick_Landroid_view_MenuItem_;
		}

		static bool n_ProcessMenuClick_Landroid_view_MenuItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Fragment_Basic __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Fragment_Basic> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming item handle as an IMenuItem without taking ownership; the
			// reference stays Java's.
			global::Android.Views.IMenuItem item = global::Java.Lang.Object.GetObject<global::Android.Views.IMenuItem> (native_item, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ProcessMenuClick (item);
			return __ret;
		}

#pragma warning restore 0169

		/// <summary>
		/// Returns the Java method's bool result for the given menu item.
		/// </summary>
		[global::Android.Runtime.Register ("processMenuClick", "(Landroid/view/MenuItem;)Z", "GetProcessMenuClick_Landroid_view_MenuItem_Handler")]
		public virtual unsafe bool ProcessMenuClick (global::Android.Views.IMenuItem item)
		{
			try {
				// One-slot argument array on the stack, valid only for this call, which avoids a
				// heap allocation.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null item is passed as IntPtr.Zero, so Java receives null; a non-null item
				// must be a Java.Lang.Object for the cast to succeed.
				__args [0] = new JniArgumentValue (item == null ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				bool __ret =  _members.InstanceMethods.InvokeVirtualBooleanMethod ("processMenuClick.(Landroid/view/MenuItem;)Z", this, __args);
				return __ret;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for setupMenu, built on first request and then reused.
		/// </summary>
		static Delegate GetSetupMenu_Landroid_view_Menu_Handler ()
		{
			if (cb_setupMenu_Landroid_view_Menu_ == null)
				cb_setupMenu_Landroid_view_Menu_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetupMenu_Landroid_view_Menu_);
			return cb_setupMenu_Landroid_view_Menu_;
		}

		static void n_SetupMenu_Landroid_view_Menu_ (IntPtr jnienv, IntPtr native__this, IntPtr native_menu)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Fragment_Basic __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Fragment_Basic> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the menu handle as an IMenu without taking ownership before handing it to the
			// managed SetupMenu.
			global::Android.Views.IMenu menu = global::Java.Lang.Object.GetObject<global::Android.Views.IMenu> (native_menu, JniHandleOwnership.DoNotTransfer);
			__this.SetupMenu (menu);
		}

#pragma warning restore 0169

		[global::Android.Runtime.Register ("setupMenu", "(Landroid/view/Menu;)V", "GetSetupMenu_Landroid_view_Menu_Handler")]
		public virtual unsafe void SetupMenu (global::Android.Views.IMenu menu)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null menu becomes IntPtr.Zero; otherwise the wrapper's existing handle is
				// passed straight to Java.
				__args [0] = new JniArgumentValue (menu == null ? IntPtr.Zero : ((global::Java.Lang.Object) menu).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setupMenu.(Landroid/view/Menu;)V", this, __args);
			} finally {
			}
		}
	}
}
