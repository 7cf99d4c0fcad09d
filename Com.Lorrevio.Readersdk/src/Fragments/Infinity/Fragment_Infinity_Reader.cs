/*
 * Exposes a Java reader fragment class to managed code. Each method here forwards to the Java
 * method with the same JNI name and signature, and each field property reads or writes the Java
 * object's field directly. Calls from managed code to Java go through the shared _members lookup,
 * which finds every member by a "name.signature" string. Calls from Java to managed code go
 * through the static n_ functions: when a managed subclass overrides a virtual member, Java calls
 * the matching n_ function, which finds the managed peer and runs the override. This class
 * declares no instance fields, so every value is fetched from the Java object at the moment of
 * access.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorrevio.Readersdk.Fragments.Infinity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']"
	[global::Android.Runtime.Register ("com/lorrevio/readersdk/fragments/infinity/Fragment_Infinity_Reader", DoNotGenerateAcw=true)]
	public class Fragment_Infinity_Reader : global::Com.Lorrevio.Readersdk.Fragments.Fragment_Basic {

		/// <summary>
		/// Lookup table for this class's JNI members, keyed by the Java class name. Every method
		/// and field access below resolves its target through it by a "name.signature" string. A
		/// typo in either half of such a string compiles cleanly and fails only when that member is
		/// first looked up at run time.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/fragments/infinity/Fragment_Infinity_Reader", typeof (Fragment_Infinity_Reader));

		/// <summary>
		/// Hides the base class's class_ref with this class's own JNI class handle, so code that
		/// asks this type for its Java class gets this subclass rather than the base fragment
		/// class.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object machinery this class's lookup table instead of the base
		/// one, so invocation helpers resolve members against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the same JNI class handle as class_ref. Together with ThresholdType it tells the
		/// base type which class is the boundary when it chooses between a virtual and a
		/// non-virtual Java call for an object whose runtime type may be a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type registered with _members. Comparing an object's actual type against it
		/// is how a managed subclass is told apart from a plain instance of this class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a managed peer must be built for an existing Java object, for example when
		/// GetObject meets a handle that has no wrapper yet. The transfer argument says whether the
		/// new wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected Fragment_Infinity_Reader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/constructor[@name='Fragment_Infinity_Reader' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Fragment_Infinity_Reader () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this object is already bound to a Java instance, as happens
			// when the Java side created the object first and the runtime is now building its
			// managed peer. Returning here avoids creating a second Java instance for the same
			// peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocates the Java object for the actual runtime type from GetType(), so a
				// managed subclass gets its own Java counterpart class rather than plain
				// Fragment_Infinity_Reader. The signature "()V" selects the Java constructor that
				// takes no arguments.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Binds the new Java object to this wrapper before the Java constructor runs.
				// TransferLocalRef makes the wrapper take over the local reference. The order
				// matters because callbacks made from inside the Java constructor must already be
				// able to find this peer.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor on the object allocated above, which
				// completes the two-step creation begun by StartCreateInstance.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for Java calls into a managed override of getPagerAdapter.
		/// Every cb_ field below follows the same scheme for its own method.
		/// </summary>
		static Delegate cb_getPagerAdapter;
		/// <summary>
		/// Named as the third argument of the Register attribute on the getter, so the runtime
		/// calls it when it registers native methods for a managed subclass. The delegate is
		/// created on first request and reused after that.
		/// </summary>
		static Delegate GetGetPagerAdapterHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetPagerAdapter so that a managed exception
			// thrown by an override goes to the runtime's exception handling instead of unwinding
			// straight across the JNI boundary.
			if (cb_getPagerAdapter == null)
				cb_getPagerAdapter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPagerAdapter);
			return cb_getPagerAdapter;
		}

		/// <summary>
		/// Entry point Java reaches when getPagerAdapter is overridden in managed code. jnienv is
		/// the JNI environment, and native__this is the Java object whose managed peer should
		/// answer.
		/// </summary>
		static IntPtr n_GetPagerAdapter (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this belongs to the Java caller for the length
			// of the call, so the wrapper must not delete that reference.
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed result into a new JNI local reference handed back to Java. A
			// null result becomes a null Java reference.
			return JNIEnv.ToLocalJniHandle (__this.PagerAdapter);
		}
		/// <summary>
		/// Each read calls the Java method getPagerAdapter. This differs from the PageAdapter
		/// property further down, which reads the pageAdapter field directly and therefore never
		/// reaches an override of this getter.
		/// </summary>
		protected virtual unsafe global::Com.Lorrevio.Readersdk.Adapters.InfinityHorizontalAdapter PagerAdapter {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='getPagerAdapter' and count(parameter)=0]"
			[Register ("getPagerAdapter", "()Lcom/lorrevio/readersdk/adapters/InfinityHorizontalAdapter;", "GetGetPagerAdapterHandler")]
			get  {
				try {
				
					// When this object is exactly this type, the call is virtual. For a managed
					// subclass, the call goes non-virtually to this Java class, so an override
					// that calls base.PagerAdapter reaches the Java code instead of recursing into
					// itself. The same rule holds for every InvokeVirtual call below.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPagerAdapter.()Lcom/lorrevio/readersdk/adapters/InfinityHorizontalAdapter;", this, null);
					// TransferLocalRef lets the returned wrapper take ownership of the call's
					// local reference and release it. GetObject returns the existing peer if one
					// is already registered for that Java object.
					return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Adapters.InfinityHorizontalAdapter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the SetHorizontalPageFromSaved callback, built lazily by the handler
		/// method below.
		/// </summary>
		static Delegate cb_SetHorizontalPageFromSaved;
		static Delegate GetSetHorizontalPageFromSavedHandler ()
		{
			if (cb_SetHorizontalPageFromSaved == null)
				cb_SetHorizontalPageFromSaved = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetHorizontalPageFromSaved);
			return cb_SetHorizontalPageFromSaved;
		}

		/// <summary>
		/// Forwards a Java call of SetHorizontalPageFromSaved to the managed override. The method
		/// returns void, so there is nothing to convert back.
		/// </summary>
		static void n_SetHorizontalPageFromSaved (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetHorizontalPageFromSaved ();
		}

		/// <summary>
		/// Unlike the lower-case Java names of the other methods, this Java method is spelled with
		/// a capital S. The Register attribute and the lookup string must keep that exact spelling,
		/// or the member will not be found.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("SetHorizontalPageFromSaved", "()V", "GetSetHorizontalPageFromSavedHandler")]
		public virtual unsafe void SetHorizontalPageFromSaved ()
		{
			try {
				// The signature "()V" means no arguments and a void return, so null stands for the
				// argument array. This method is public, so any managed caller can trigger it, not
				// only subclasses.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("SetHorizontalPageFromSaved.()V", this, null);
			} finally {
			}
		}

		static Delegate cb_checkIsDownloading;
		static Delegate GetCheckIsDownloadingHandler ()
		{
			if (cb_checkIsDownloading == null)
				cb_checkIsDownloading = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CheckIsDownloading);
			return cb_checkIsDownloading;
		}

		/// <summary>
		/// Same callback shape as n_SetHorizontalPageFromSaved, here reaching the managed
		/// CheckIsDownloading override.
		/// </summary>
		static void n_CheckIsDownloading (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CheckIsDownloading ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='checkIsDownloading' and count(parameter)=0]"
		[Register ("checkIsDownloading", "()V", "GetCheckIsDownloadingHandler")]
		protected virtual unsafe void CheckIsDownloading ()
		{
			try {
				// Protected and virtual, so only subclasses can call it. When a managed subclass
				// overrides it, Java code calling checkIsDownloading on this object lands in the
				// override through n_CheckIsDownloading. A Java exception raised during the call
				// surfaces here as a managed exception.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("checkIsDownloading.()V", this, null);
			} finally {
			}
		}

		static Delegate cb_checkPagesAround;
		static Delegate GetCheckPagesAroundHandler ()
		{
			if (cb_checkPagesAround == null)
				cb_checkPagesAround = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CheckPagesAround);
			return cb_checkPagesAround;
		}

		/// <summary>
		/// Java-to-managed bridge for checkPagesAround. The peer lookup does not take ownership of
		/// native__this.
		/// </summary>
		static void n_CheckPagesAround (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CheckPagesAround ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='checkPagesAround' and count(parameter)=0]"
		[Register ("checkPagesAround", "()V", "GetCheckPagesAroundHandler")]
		protected virtual unsafe void CheckPagesAround ()
		{
			try {
				// Takes no arguments and returns nothing, so its whole effect stays on the Java
				// side. Callers read the resulting state back through the field properties below.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("checkPagesAround.()V", this, null);
			} finally {
			}
		}

		static Delegate cb_downloadEdition;
		static Delegate GetDownloadEditionHandler ()
		{
			if (cb_downloadEdition == null)
				cb_downloadEdition = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DownloadEdition);
			return cb_downloadEdition;
		}

		/// <summary>
		/// Reaches a managed override of DownloadEdition when Java calls downloadEdition on this
		/// object.
		/// </summary>
		static void n_DownloadEdition (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DownloadEdition ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='downloadEdition' and count(parameter)=0]"
		[Register ("downloadEdition", "()V", "GetDownloadEditionHandler")]
		public virtual unsafe void DownloadEdition ()
		{
			try {
				// Public entry that asks the Java class to run downloadEdition. Because the call
				// is virtual for a plain instance, a Java subclass override would run instead of
				// this class's own code.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("downloadEdition.()V", this, null);
			} finally {
			}
		}

		static Delegate cb_downloadPage;
		static Delegate GetDownloadPageHandler ()
		{
			if (cb_downloadPage == null)
				cb_downloadPage = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DownloadPage);
			return cb_downloadPage;
		}

		/// <summary>
		/// Java-to-managed bridge for downloadPage, following the pattern described at
		/// n_GetPagerAdapter.
		/// </summary>
		static void n_DownloadPage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DownloadPage ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='downloadPage' and count(parameter)=0]"
		[Register ("downloadPage", "()V", "GetDownloadPageHandler")]
		public virtual unsafe void DownloadPage ()
		{
			try {
				// Public and argument-free. Which page it acts on is decided entirely by state
				// held in the Java object, for example the page-number fields below.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("downloadPage.()V", this, null);
			} finally {
			}
		}

		static Delegate cb_downloadProgressively;
		static Delegate GetDownloadProgressivelyHandler ()
		{
			if (cb_downloadProgressively == null)
				cb_downloadProgressively = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DownloadProgressively);
			return cb_downloadProgressively;
		}

		/// <summary>
		/// Java-to-managed bridge for downloadProgressively.
		/// </summary>
		static void n_DownloadProgressively (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DownloadProgressively ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='downloadProgressively' and count(parameter)=0]"
		[Register ("downloadProgressively", "()V", "GetDownloadProgressivelyHandler")]
		public virtual unsafe void DownloadProgressively ()
		{
			try {
				// Public and argument-free. The UseProgressiveDownload flag and the progressive
				// listener fields live on the same Java object, and this call reads or writes them
				// only through Java.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("downloadProgressively.()V", this, null);
			} finally {
			}
		}

		static Delegate cb_downloadSections;
		static Delegate GetDownloadSectionsHandler ()
		{
			if (cb_downloadSections == null)
				cb_downloadSections = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DownloadSections);
			return cb_downloadSections;
		}

		/// <summary>
		/// Java-to-managed bridge for downloadSections.
		/// </summary>
		static void n_DownloadSections (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DownloadSections ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='downloadSections' and count(parameter)=0]"
		[Register ("downloadSections", "()V", "GetDownloadSectionsHandler")]
		protected virtual unsafe void DownloadSections ()
		{
			try {
				// Protected, so only subclasses can call it from managed code. The "()V" signature
				// takes nothing and returns nothing.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("downloadSections.()V", this, null);
			} finally {
			}
		}

		static Delegate cb_downloadWaitingPage;
		static Delegate GetDownloadWaitingPageHandler ()
		{
			if (cb_downloadWaitingPage == null)
				cb_downloadWaitingPage = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DownloadWaitingPage);
			return cb_downloadWaitingPage;
		}

		/// <summary>
		/// Java-to-managed bridge for downloadWaitingPage.
		/// </summary>
		static void n_DownloadWaitingPage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DownloadWaitingPage ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='downloadWaitingPage' and count(parameter)=0]"
		[Register ("downloadWaitingPage", "()V", "GetDownloadWaitingPageHandler")]
		protected virtual unsafe void DownloadWaitingPage ()
		{
			try {
				// Protected and argument-free. The Java method decides by itself what to download,
				// and no value comes back to this side.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("downloadWaitingPage.()V", this, null);
			} finally {
			}
		}

		static Delegate cb_forceRefresh;
		static Delegate GetForceRefreshHandler ()
		{
			if (cb_forceRefresh == null)
				cb_forceRefresh = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ForceRefresh);
			return cb_forceRefresh;
		}

		/// <summary>
		/// Java-to-managed bridge for forceRefresh.
		/// </summary>
		static void n_ForceRefresh (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ForceRefresh ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='forceRefresh' and count(parameter)=0]"
		[Register ("forceRefresh", "()V", "GetForceRefreshHandler")]
		public virtual unsafe void ForceRefresh ()
		{
			try {
				// Public call into the Java forceRefresh. Setting the IsFromForceRefresh property
				// writes only the field and does not call this method.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("forceRefresh.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the int-taking getAdvert callback. The _I suffix in the name records
		/// the single int parameter.
		/// </summary>
		static Delegate cb_getAdvert_I;
		static Delegate GetGetAdvert_IHandler ()
		{
			if (cb_getAdvert_I == null)
				cb_getAdvert_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetAdvert_I);
			return cb_getAdvert_I;
		}

		/// <summary>
		/// Bridge for getAdvert. currentPage arrives as a plain JNI int and is passed to the
		/// override unchanged.
		/// </summary>
		static IntPtr n_GetAdvert_I (IntPtr jnienv, IntPtr native__this, int currentPage)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's ReaderAdvert becomes a fresh local reference for Java, and a null
			// advert becomes a null Java reference.
			return JNIEnv.ToLocalJniHandle (__this.GetAdvert (currentPage));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='getAdvert' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getAdvert", "(I)Lcom/lorrevio/readersdk/components/objects/ReaderAdvert;", "GetGetAdvert_IHandler")]
		protected virtual unsafe global::Com.Lorrevio.Readersdk.Components.Objects.ReaderAdvert GetAdvert (int currentPage)
		{
			try {
				// One-slot argument array on the stack. It is valid only until this method
				// returns, which is enough because the Java call completes before then.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The value is passed as is, with no range check on this side, so a negative or
				// out-of-range page number reaches Java unchanged.
				__args [0] = new JniArgumentValue (currentPage);
				// The signature "(I)L...ReaderAdvert;" means one int in and a ReaderAdvert object
				// out.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAdvert.(I)Lcom/lorrevio/readersdk/components/objects/ReaderAdvert;", this, __args);
				// Wraps the returned reference and takes ownership of it. A null Java result
				// yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Objects.ReaderAdvert> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_getInterstitialAds;
		static Delegate GetGetInterstitialAdsHandler ()
		{
			if (cb_getInterstitialAds == null)
				cb_getInterstitialAds = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_GetInterstitialAds);
			return cb_getInterstitialAds;
		}

		/// <summary>
		/// Java-to-managed bridge for getInterstitialAds.
		/// </summary>
		static void n_GetInterstitialAds (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GetInterstitialAds ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='getInterstitialAds' and count(parameter)=0]"
		[Register ("getInterstitialAds", "()V", "GetGetInterstitialAdsHandler")]
		protected virtual unsafe void GetInterstitialAds ()
		{
			try {
				// Despite the Get prefix, "()V" means the Java method takes no arguments and
				// returns void, so nothing comes back from this call.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getInterstitialAds.()V", this, null);
			} finally {
			}
		}

		static Delegate cb_getPageNumber_I;
		static Delegate GetGetPageNumber_IHandler ()
		{
			if (cb_getPageNumber_I == null)
				cb_getPageNumber_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetPageNumber_I);
			return cb_getPageNumber_I;
		}

		/// <summary>
		/// Bridge for getPageNumber. JNIEnv.NewString builds a Java string from the override's
		/// managed result before returning it.
		/// </summary>
		static IntPtr n_GetPageNumber_I (IntPtr jnienv, IntPtr native__this, int currentPage)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetPageNumber (currentPage));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='getPageNumber' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getPageNumber", "(I)Ljava/lang/String;", "GetGetPageNumber_IHandler")]
		public virtual unsafe string GetPageNumber (int currentPage)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (currentPage);
				// The signature "(I)Ljava/lang/String;" means one int in and a Java string out.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPageNumber.(I)Ljava/lang/String;", this, __args);
				// JNIEnv.GetString copies the java.lang.String into a managed string and, through
				// TransferLocalRef, frees the local reference. A null Java result yields null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_getPageUrlsForGroup_I;
		static Delegate GetGetPageUrlsForGroup_IHandler ()
		{
			if (cb_getPageUrlsForGroup_I == null)
				cb_getPageUrlsForGroup_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetPageUrlsForGroup_I);
			return cb_getPageUrlsForGroup_I;
		}

		/// <summary>
		/// Bridge for getPageUrlsForGroup. JavaList&lt;string&gt;.ToLocalJniHandle turns the
		/// override's IList&lt;string&gt; into a Java list reference for the caller.
		/// </summary>
		static IntPtr n_GetPageUrlsForGroup_I (IntPtr jnienv, IntPtr native__this, int i)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<string>.ToLocalJniHandle (__this.GetPageUrlsForGroup (i));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='getPageUrlsForGroup' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getPageUrlsForGroup", "(I)Ljava/util/ArrayList;", "GetGetPageUrlsForGroup_IHandler")]
		protected virtual unsafe global::System.Collections.Generic.IList<string> GetPageUrlsForGroup (int i)
		{
			try {
				// A single argument slot for the int i, which is passed through without any check.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (i);
				// The declared Java return type is java.util.ArrayList, which is why the result is
				// read back as a Java list.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPageUrlsForGroup.(I)Ljava/util/ArrayList;", this, __args);
				// JavaList<string>.FromJniHandle wraps the returned ArrayList and takes ownership
				// of its local reference, giving the caller a managed IList<string>.
				return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_getReaderPage_II;
		static Delegate GetGetReaderPage_IIHandler ()
		{
			if (cb_getReaderPage_II == null)
				cb_getReaderPage_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_GetReaderPage_II);
			return cb_getReaderPage_II;
		}

		static IntPtr n_GetReaderPage_II (IntPtr jnienv, IntPtr native__this, int index, int vIndex)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetReaderPage (index, vIndex));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='getReaderPage' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("getReaderPage", "(II)Lcom/lorrevio/readersdk/components/objects/ReaderPage;", "GetGetReaderPage_IIHandler")]
		protected virtual unsafe global::Com.Lorrevio.Readersdk.Components.Objects.ReaderPage GetReaderPage (int index, int vIndex)
		{
			try {
				// Two argument slots, one for each int parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Slot order must match the Java parameter order, index first and vIndex second.
				// Swapping them still compiles because both are int, so the mistake would go
				// unnoticed.
				__args [0] = new JniArgumentValue (index);
				__args [1] = new JniArgumentValue (vIndex);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getReaderPage.(II)Lcom/lorrevio/readersdk/components/objects/ReaderPage;", this, __args);
				// The ReaderPage wrapper takes over the returned local reference. A null Java
				// result yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Objects.ReaderPage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_jumpToPage_II;
		static Delegate GetJumpToPage_IIHandler ()
		{
			if (cb_jumpToPage_II == null)
				cb_jumpToPage_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_JumpToPage_II);
			return cb_jumpToPage_II;
		}

		/// <summary>
		/// Bridge for jumpToPage. For example, a Java call jumpToPage(3, 1) reaches the override as
		/// page = 3 and pageGroup = 1.
		/// </summary>
		static void n_JumpToPage_II (IntPtr jnienv, IntPtr native__this, int page, int pageGroup)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.JumpToPage (page, pageGroup);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='jumpToPage' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("jumpToPage", "(II)V", "GetJumpToPage_IIHandler")]
		public virtual unsafe void JumpToPage (int page, int pageGroup)
		{
			try {
				// Two slots on the stack for the two int parameters of "(II)V".
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// page goes into slot 0 and pageGroup into slot 1. JumpToPage(3, 1) therefore
				// reaches Java as jumpToPage(3, 1), and reversing the slots would silently swap
				// the values.
				__args [0] = new JniArgumentValue (page);
				__args [1] = new JniArgumentValue (pageGroup);
				// Public and void. The jump is carried out entirely in Java, and the page-number
				// fields can be read afterwards to see where it landed.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("jumpToPage.(II)V", this, __args);
			} finally {
			}
		}

		static Delegate cb_loadContent;
		static Delegate GetLoadContentHandler ()
		{
			if (cb_loadContent == null)
				cb_loadContent = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LoadContent);
			return cb_loadContent;
		}

		/// <summary>
		/// Java-to-managed bridge for loadContent.
		/// </summary>
		static void n_LoadContent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadContent ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='loadContent' and count(parameter)=0]"
		[Register ("loadContent", "()V", "GetLoadContentHandler")]
		public virtual unsafe void LoadContent ()
		{
			try {
				// Public, argument-free call into the Java loadContent. Any Java exception it
				// raises is rethrown here as a managed exception.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("loadContent.()V", this, null);
			} finally {
			}
		}

		static Delegate cb_moveDirection_I;
		static Delegate GetMoveDirection_IHandler ()
		{
			if (cb_moveDirection_I == null)
				cb_moveDirection_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_MoveDirection_I);
			return cb_moveDirection_I;
		}

		/// <summary>
		/// Bridge for moveDirection. delta is forwarded to the override with its sign unchanged.
		/// </summary>
		static void n_MoveDirection_I (IntPtr jnienv, IntPtr native__this, int delta)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MoveDirection (delta);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='moveDirection' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("moveDirection", "(I)V", "GetMoveDirection_IHandler")]
		protected virtual unsafe void MoveDirection (int delta)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// No bounds are applied here, so any int, negative or zero included, reaches the
				// Java method as given.
				__args [0] = new JniArgumentValue (delta);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("moveDirection.(I)V", this, __args);
			} finally {
			}
		}

		static Delegate cb_moveDown;
		static Delegate GetMoveDownHandler ()
		{
			if (cb_moveDown == null)
				cb_moveDown = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_MoveDown);
			return cb_moveDown;
		}

		/// <summary>
		/// Java-to-managed bridge for moveDown.
		/// </summary>
		static void n_MoveDown (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MoveDown ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='moveDown' and count(parameter)=0]"
		[Register ("moveDown", "()V", "GetMoveDownHandler")]
		protected virtual unsafe void MoveDown ()
		{
			try {
				// Protected, argument-free navigation call. It and the other move methods below
				// differ only in the Java method they name.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("moveDown.()V", this, null);
			} finally {
			}
		}

		static Delegate cb_moveEnd;
		static Delegate GetMoveEndHandler ()
		{
			if (cb_moveEnd == null)
				cb_moveEnd = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_MoveEnd);
			return cb_moveEnd;
		}

		/// <summary>
		/// Java-to-managed bridge for moveEnd.
		/// </summary>
		static void n_MoveEnd (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MoveEnd ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='moveEnd' and count(parameter)=0]"
		[Register ("moveEnd", "()V", "GetMoveEndHandler")]
		protected virtual unsafe void MoveEnd ()
		{
			try {
				// Protected, argument-free call into the Java moveEnd.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("moveEnd.()V", this, null);
			} finally {
			}
		}

		static Delegate cb_moveStart;
		static Delegate GetMoveStartHandler ()
		{
			if (cb_moveStart == null)
				cb_moveStart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_MoveStart);
			return cb_moveStart;
		}

		/// <summary>
		/// Java-to-managed bridge for moveStart.
		/// </summary>
		static void n_MoveStart (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MoveStart ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='moveStart' and count(parameter)=0]"
		[Register ("moveStart", "()V", "GetMoveStartHandler")]
		protected virtual unsafe void MoveStart ()
		{
			try {
				// Protected, argument-free call into the Java moveStart.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("moveStart.()V", this, null);
			} finally {
			}
		}

		static Delegate cb_moveUp;
		static Delegate GetMoveUpHandler ()
		{
			if (cb_moveUp == null)
				cb_moveUp = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_MoveUp);
			return cb_moveUp;
		}

		/// <summary>
		/// Java-to-managed bridge for moveUp.
		/// </summary>
		static void n_MoveUp (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MoveUp ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='moveUp' and count(parameter)=0]"
		[Register ("moveUp", "()V", "GetMoveUpHandler")]
		protected virtual unsafe void MoveUp ()
		{
			try {
				// Protected, argument-free call into the Java moveUp.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("moveUp.()V", this, null);
			} finally {
			}
		}

		static Delegate cb_openPageNumberSpinner;
		static Delegate GetOpenPageNumberSpinnerHandler ()
		{
			if (cb_openPageNumberSpinner == null)
				cb_openPageNumberSpinner = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OpenPageNumberSpinner);
			return cb_openPageNumberSpinner;
		}

		/// <summary>
		/// Java-to-managed bridge for openPageNumberSpinner.
		/// </summary>
		static void n_OpenPageNumberSpinner (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OpenPageNumberSpinner ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='openPageNumberSpinner' and count(parameter)=0]"
		[Register ("openPageNumberSpinner", "()V", "GetOpenPageNumberSpinnerHandler")]
		protected virtual unsafe void OpenPageNumberSpinner ()
		{
			try {
				// Protected and void. Nothing is returned to report what the Java side did.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("openPageNumberSpinner.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for parseDownloadedEdition. The suffix spells out the parameter type
		/// com.android.volley.Cache.Entry with its separators turned into underscores.
		/// </summary>
		static Delegate cb_parseDownloadedEdition_Lcom_android_volley_Cache_Entry_;
		static Delegate GetParseDownloadedEdition_Lcom_android_volley_Cache_Entry_Handler ()
		{
			if (cb_parseDownloadedEdition_Lcom_android_volley_Cache_Entry_ == null)
				cb_parseDownloadedEdition_Lcom_android_volley_Cache_Entry_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ParseDownloadedEdition_Lcom_android_volley_Cache_Entry_);
			return cb_parseDownloadedEdition_Lcom_android_volley_Cache_Entry_;
		}

		/// <summary>
		/// Bridge for parseDownloadedEdition. The cache entry arrives as a raw JNI reference next
		/// to jnienv and native__this.
		/// </summary>
		static void n_ParseDownloadedEdition_Lcom_android_volley_Cache_Entry_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cacheEntry)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The cache entry is wrapped with DoNotTransfer because its reference stays owned by
			// the Java caller. A null reference yields a null CacheEntry.
			global::Volley.CacheEntry cacheEntry = global::Java.Lang.Object.GetObject<global::Volley.CacheEntry> (native_cacheEntry, JniHandleOwnership.DoNotTransfer);
			__this.ParseDownloadedEdition (cacheEntry);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='parseDownloadedEdition' and count(parameter)=1 and parameter[1][@type='com.android.volley.Cache.Entry']]"
		[Register ("parseDownloadedEdition", "(Lcom/android/volley/Cache$Entry;)V", "GetParseDownloadedEdition_Lcom_android_volley_Cache_Entry_Handler")]
		protected virtual unsafe void ParseDownloadedEdition (global::Volley.CacheEntry cacheEntry)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null cacheEntry is sent as IntPtr.Zero, which Java sees as null. Otherwise the
				// existing handle of the managed wrapper is passed without creating a new
				// reference.
				__args [0] = new JniArgumentValue ((cacheEntry == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cacheEntry).Handle);
				// In "Cache$Entry", the dollar sign is the JNI notation for the nested class Entry
				// inside Cache.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("parseDownloadedEdition.(Lcom/android/volley/Cache$Entry;)V", this, __args);
			} finally {
			}
		}

		static Delegate cb_parseSections_Ljava_lang_String_ZLcom_android_volley_Cache_Entry_;
		static Delegate GetParseSections_Ljava_lang_String_ZLcom_android_volley_Cache_Entry_Handler ()
		{
			if (cb_parseSections_Ljava_lang_String_ZLcom_android_volley_Cache_Entry_ == null)
				cb_parseSections_Ljava_lang_String_ZLcom_android_volley_Cache_Entry_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_ParseSections_Ljava_lang_String_ZLcom_android_volley_Cache_Entry_);
			return cb_parseSections_Ljava_lang_String_ZLcom_android_volley_Cache_Entry_;
		}

		/// <summary>
		/// Bridge for parseSections. The url and cache entry arrive as references, and fromCache
		/// arrives as a JNI boolean already converted to bool.
		/// </summary>
		static void n_ParseSections_Ljava_lang_String_ZLcom_android_volley_Cache_Entry_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url, bool fromCache, IntPtr native_cacheEntry)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.GetString copies the Java string without releasing it, since the reference
			// belongs to the caller.
			string url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			// Same non-owning wrap as in n_ParseDownloadedEdition. A null entry stays null.
			global::Volley.CacheEntry cacheEntry = global::Java.Lang.Object.GetObject<global::Volley.CacheEntry> (native_cacheEntry, JniHandleOwnership.DoNotTransfer);
			__this.ParseSections (url, fromCache, cacheEntry);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='parseSections' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='com.android.volley.Cache.Entry']]"
		[Register ("parseSections", "(Ljava/lang/String;ZLcom/android/volley/Cache$Entry;)V", "GetParseSections_Ljava_lang_String_ZLcom_android_volley_Cache_Entry_Handler")]
		protected virtual unsafe void ParseSections (string url, bool fromCache, global::Volley.CacheEntry cacheEntry)
		{
			// Creates a Java string from url as a local reference that this method owns. It must
			// be released in the finally block below.
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Argument order follows "(Ljava/lang/String;ZLcom/android/volley/Cache$Entry;)V":
				// string, then boolean, then cache entry.
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue (fromCache);
				// A null cacheEntry goes to Java as a null reference.
				__args [2] = new JniArgumentValue ((cacheEntry == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cacheEntry).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("parseSections.(Ljava/lang/String;ZLcom/android/volley/Cache$Entry;)V", this, __args);
			} finally {
				// Runs whether or not the Java call throws. Without it, each call would leave a
				// local reference alive until control returns to Java, and a long managed loop
				// could exhaust the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

		static Delegate cb_setDoublePaged_Z;
		static Delegate GetSetDoublePaged_ZHandler ()
		{
			if (cb_setDoublePaged_Z == null)
				cb_setDoublePaged_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDoublePaged_Z);
			return cb_setDoublePaged_Z;
		}

		/// <summary>
		/// Bridge for setDoublePaged. makeDoubled arrives as a JNI boolean.
		/// </summary>
		static void n_SetDoublePaged_Z (IntPtr jnienv, IntPtr native__this, bool makeDoubled)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDoublePaged (makeDoubled);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='setDoublePaged' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setDoublePaged", "(Z)V", "GetSetDoublePaged_ZHandler")]
		public virtual unsafe void SetDoublePaged (bool makeDoubled)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// "Z" in the signature is JNI's boolean. Writing the IsDoublePaged property stores
				// the flag without calling this method, so only this path runs whatever else the
				// Java setDoublePaged does.
				__args [0] = new JniArgumentValue (makeDoubled);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setDoublePaged.(Z)V", this, __args);
			} finally {
			}
		}

		static Delegate cb_setHorizontalPage;
		static Delegate GetSetHorizontalPageHandler ()
		{
			if (cb_setHorizontalPage == null)
				cb_setHorizontalPage = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetHorizontalPage);
			return cb_setHorizontalPage;
		}

		/// <summary>
		/// Java-to-managed bridge for setHorizontalPage.
		/// </summary>
		static void n_SetHorizontalPage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetHorizontalPage ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='setHorizontalPage' and count(parameter)=0]"
		[Register ("setHorizontalPage", "()V", "GetSetHorizontalPageHandler")]
		public virtual unsafe void SetHorizontalPage ()
		{
			try {
				// Public, argument-free call into the Java setHorizontalPage. It is a different
				// Java method from SetHorizontalPageFromSaved, whose name starts with a capital
				// letter.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setHorizontalPage.()V", this, null);
			} finally {
			}
		}

		static Delegate cb_setupViews_Landroid_view_View_;
		static Delegate GetSetupViews_Landroid_view_View_Handler ()
		{
			if (cb_setupViews_Landroid_view_View_ == null)
				cb_setupViews_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetupViews_Landroid_view_View_);
			return cb_setupViews_Landroid_view_View_;
		}

		/// <summary>
		/// Bridge for setupViews. The view arrives as a raw JNI reference owned by the caller.
		/// </summary>
		static void n_SetupViews_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Android view without taking ownership. A null reference yields a null
			// View.
			global::Android.Views.View view = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_view, JniHandleOwnership.DoNotTransfer);
			__this.SetupViews (view);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='setupViews' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("setupViews", "(Landroid/view/View;)V", "GetSetupViews_Landroid_view_View_Handler")]
		protected virtual unsafe void SetupViews (global::Android.Views.View view)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null view goes to Java as null, and a non-null view passes its existing
				// handle.
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setupViews.(Landroid/view/View;)V", this, __args);
			} finally {
			}
		}

		static Delegate cb_toggleUi;
		static Delegate GetToggleUiHandler ()
		{
			if (cb_toggleUi == null)
				cb_toggleUi = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ToggleUi);
			return cb_toggleUi;
		}

		/// <summary>
		/// Java-to-managed bridge for toggleUi.
		/// </summary>
		static void n_ToggleUi (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ToggleUi ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='toggleUi' and count(parameter)=0]"
		[Register ("toggleUi", "()V", "GetToggleUiHandler")]
		protected virtual unsafe void ToggleUi ()
		{
			try {
				// Protected, argument-free call into the Java toggleUi.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("toggleUi.()V", this, null);
			} finally {
			}
		}

		static Delegate cb_trackPageChange_I;
		static Delegate GetTrackPageChange_IHandler ()
		{
			if (cb_trackPageChange_I == null)
				cb_trackPageChange_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_TrackPageChange_I);
			return cb_trackPageChange_I;
		}

		/// <summary>
		/// Bridge for trackPageChange. position arrives as a plain int.
		/// </summary>
		static void n_TrackPageChange_I (IntPtr jnienv, IntPtr native__this, int position)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TrackPageChange (position);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='trackPageChange' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("trackPageChange", "(I)V", "GetTrackPageChange_IHandler")]
		protected virtual unsafe void TrackPageChange (int position)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes position unchanged. The DoNotTrack field lives on the same Java object,
				// and any check against it happens inside Java, not here.
				__args [0] = new JniArgumentValue (position);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("trackPageChange.(I)V", this, __args);
			} finally {
			}
		}

		static Delegate cb_updateAdapter;
		static Delegate GetUpdateAdapterHandler ()
		{
			if (cb_updateAdapter == null)
				cb_updateAdapter = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UpdateAdapter);
			return cb_updateAdapter;
		}

		/// <summary>
		/// Java-to-managed bridge for updateAdapter.
		/// </summary>
		static void n_UpdateAdapter (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateAdapter ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='updateAdapter' and count(parameter)=0]"
		[Register ("updateAdapter", "()V", "GetUpdateAdapterHandler")]
		protected virtual unsafe void UpdateAdapter ()
		{
			try {
				// Protected and void. It calls the Java updateAdapter, whereas assigning the
				// PageAdapter property only replaces the field reference.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("updateAdapter.()V", this, null);
			} finally {
			}
		}

		static Delegate cb_updateThumbnails_I;
		static Delegate GetUpdateThumbnails_IHandler ()
		{
			if (cb_updateThumbnails_I == null)
				cb_updateThumbnails_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_UpdateThumbnails_I);
			return cb_updateThumbnails_I;
		}

		/// <summary>
		/// Bridge for updateThumbnails. The int parameter is named arg0 on both sides and is passed
		/// through unchanged.
		/// </summary>
		static void n_UpdateThumbnails_I (IntPtr jnienv, IntPtr native__this, int arg0)
		{
			global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Fragments.Infinity.Fragment_Infinity_Reader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateThumbnails (arg0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/method[@name='updateThumbnails' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("updateThumbnails", "(I)V", "GetUpdateThumbnails_IHandler")]
		protected virtual unsafe void UpdateThumbnails (int arg0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// No range check is made before the call, so any int value reaches the Java
				// method.
				__args [0] = new JniArgumentValue (arg0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("updateThumbnails.(I)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='activeDownloadUrl']"
		[Register ("activeDownloadUrl")]
		protected string ActiveDownloadUrl {
			get {
				// Reads the Java field on every access rather than caching it. GetObjectValue
				// returns a local reference that GetString copies and then releases, and a null
				// field yields null.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("activeDownloadUrl.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The Java string made here is a temporary local reference. Once SetValue stores
				// it, the field itself keeps the string alive.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("activeDownloadUrl.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					// Frees the temporary reference whether or not SetValue throws. The field
					// still points at the string afterwards.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='contentLoadedSpinner']"
		[Register ("contentLoadedSpinner")]
		public global::Com.Lorrevio.Readersdk.Components.Listeners.IPhotoVideoSpinnerDisplayListener ContentLoadedSpinner {
			get {
				// Returns the listener held in the Java field, wrapped as the managed interface.
				// When the field is null, the result is null.
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Listeners.IPhotoVideoSpinnerDisplayListener> (_members.InstanceFields.GetObjectValue ("contentLoadedSpinner.Lcom/lorrevio/readersdk/components/Listeners$PhotoVideoSpinnerDisplayListener;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle yields a temporary local reference to the listener's Java
				// object, or a null reference for null, which SetValue then copies into the field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("contentLoadedSpinner.Lcom/lorrevio/readersdk/components/Listeners$PhotoVideoSpinnerDisplayListener;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='doNotTrack']"
		[Register ("doNotTrack")]
		protected bool DoNotTrack {
			get {
				// Primitive boolean field ("Z"), so reading it involves no object references and
				// nothing to release.
				bool __v = _members.InstanceFields.GetBooleanValue ("doNotTrack.Z", this);
				return __v;
			}
			set {
				try {
					// Stores the flag straight into the Java field. No Java method runs as a
					// result.
					_members.InstanceFields.SetValue ("doNotTrack.Z", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='endClickListener']"
		[Register ("endClickListener")]
		protected global::Android.Views.View.IOnClickListener EndClickListener {
			get {
				// Reads the click listener currently stored in the Java field. Each read reflects
				// the latest value Java code has written.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View.IOnClickListener> (_members.InstanceFields.GetObjectValue ("endClickListener.Landroid/view/View$OnClickListener;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Replacing this reference does not attach it to any view. It only changes what
				// the Java field holds.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("endClickListener.Landroid/view/View$OnClickListener;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='folderPath']"
		[Register ("folderPath")]
		protected string FolderPath {
			get {
				// Copies the string held in the Java field, releasing the local reference after
				// the copy.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("folderPath.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// A null value produces a null Java reference, so the field is cleared.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("folderPath.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='isDoublePaged']"
		[Register ("isDoublePaged")]
		public bool IsDoublePaged {
			get {
				// Reads the boolean field directly, without calling any Java getter.
				bool __v = _members.InstanceFields.GetBooleanValue ("isDoublePaged.Z", this);
				return __v;
			}
			set {
				try {
					// Writes the isDoublePaged field without calling SetDoublePaged, so nothing
					// that Java method would do alongside the flag happens on this path.
					_members.InstanceFields.SetValue ("isDoublePaged.Z", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='isFromForceRefresh']"
		[Register ("isFromForceRefresh")]
		protected bool IsFromForceRefresh {
			get {
				// Plain boolean field read, done fresh on each access.
				bool __v = _members.InstanceFields.GetBooleanValue ("isFromForceRefresh.Z", this);
				return __v;
			}
			set {
				try {
					// Changes only the field. ForceRefresh is not called.
					_members.InstanceFields.SetValue ("isFromForceRefresh.Z", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='layoutManager']"
		[Register ("layoutManager")]
		protected global::Android.Support.V7.Widget.LinearLayoutManager LayoutManager {
			get {
				// Returns the LinearLayoutManager held in the Java field. If that object already
				// has a managed peer, the same peer comes back.
				return global::Java.Lang.Object.GetObject<global::Android.Support.V7.Widget.LinearLayoutManager> (_members.InstanceFields.GetObjectValue ("layoutManager.Landroid/support/v7/widget/LinearLayoutManager;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Stores the new layout manager in the field only. Any view that uses the old one
				// is not told about the change.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("layoutManager.Landroid/support/v7/widget/LinearLayoutManager;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='leftClickListener']"
		[Register ("leftClickListener")]
		protected global::Android.Views.View.IOnClickListener LeftClickListener {
			get {
				// Reads the left click listener from the Java field on each access.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View.IOnClickListener> (_members.InstanceFields.GetObjectValue ("leftClickListener.Landroid/view/View$OnClickListener;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// A temporary local reference carries the listener into SetValue and is deleted in
				// the finally block.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("leftClickListener.Landroid/view/View$OnClickListener;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='mAdvertInterface']"
		[Register ("mAdvertInterface")]
		public global::Com.Lorrevio.Readersdk.Components.Listeners.IReaderAdvertInterface MAdvertInterface {
			get {
				// Reads the advert interface listener from the Java field. The JNI type name
				// "Listeners$ReaderAdvertInterface" marks it as nested inside the Listeners class.
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Listeners.IReaderAdvertInterface> (_members.InstanceFields.GetObjectValue ("mAdvertInterface.Lcom/lorrevio/readersdk/components/Listeners$ReaderAdvertInterface;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Writes the listener reference into the field through a temporary local
				// reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mAdvertInterface.Lcom/lorrevio/readersdk/components/Listeners$ReaderAdvertInterface;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='mAdverts']"
		[Register ("mAdverts")]
		public global::System.Collections.Generic.IList<global::Com.Lorrevio.Readersdk.Components.Objects.ReaderAdvert> MAdverts {
			get {
				// The field is a Java array ("[L...ReaderAdvert;"), so it is read through
				// JavaArray<ReaderAdvert>, which takes over the returned local reference.
				return global::Android.Runtime.JavaArray<global::Com.Lorrevio.Readersdk.Components.Objects.ReaderAdvert>.FromJniHandle (_members.InstanceFields.GetObjectValue ("mAdverts.[Lcom/lorrevio/readersdk/components/objects/ReaderAdvert;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Builds a Java ReaderAdvert[] from the given list before storing it in the field,
				// so the field holds a Java array and not the managed list object.
				IntPtr native_value = global::Android.Runtime.JavaArray<global::Com.Lorrevio.Readersdk.Components.Objects.ReaderAdvert>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mAdverts.[Lcom/lorrevio/readersdk/components/objects/ReaderAdvert;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='mDownloadListener']"
		[Register ("mDownloadListener")]
		protected global::Com.Lorrevio.Readersdk.Components.Downloads.RequestQueueSingleton.IDownloadListener MDownloadListener {
			get {
				// The field type is the nested Java interface
				// RequestQueueSingleton$DownloadListener, surfaced here as
				// RequestQueueSingleton.IDownloadListener.
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.RequestQueueSingleton.IDownloadListener> (_members.InstanceFields.GetObjectValue ("mDownloadListener.Lcom/lorrevio/readersdk/components/downloads/RequestQueueSingleton$DownloadListener;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Temporary local reference for the listener, released once SetValue has stored
				// it.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mDownloadListener.Lcom/lorrevio/readersdk/components/downloads/RequestQueueSingleton$DownloadListener;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='mEdition']"
		[Register ("mEdition")]
		public global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub MEdition {
			get {
				// Returns the EditionStub stored in the Java field, or null when the field is
				// unset.
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Objects.EditionStub> (_members.InstanceFields.GetObjectValue ("mEdition.Lcom/lorrevio/readersdk/components/objects/EditionStub;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Changes which EditionStub the field points at. No Java method runs, so no reload
				// is started by this assignment.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mEdition.Lcom/lorrevio/readersdk/components/objects/EditionStub;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='mEditionDownloadListener']"
		[Register ("mEditionDownloadListener")]
		public global::Com.Lorrevio.Readersdk.Components.Listeners.IEditionDownloadListener MEditionDownloadListener {
			get {
				// Reads the edition download listener from its Java field.
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Listeners.IEditionDownloadListener> (_members.InstanceFields.GetObjectValue ("mEditionDownloadListener.Lcom/lorrevio/readersdk/components/Listeners$EditionDownloadListener;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Stores the listener through a temporary local reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mEditionDownloadListener.Lcom/lorrevio/readersdk/components/Listeners$EditionDownloadListener;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='mEditionLoadedListener']"
		[Register ("mEditionLoadedListener")]
		public global::Com.Lorrevio.Readersdk.Components.Listeners.IEditionLoadedListener MEditionLoadedListener {
			get {
				// Reads the edition loaded listener from its Java field.
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Listeners.IEditionLoadedListener> (_members.InstanceFields.GetObjectValue ("mEditionLoadedListener.Lcom/lorrevio/readersdk/components/Listeners$EditionLoadedListener;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Stores the listener through a temporary local reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mEditionLoadedListener.Lcom/lorrevio/readersdk/components/Listeners$EditionLoadedListener;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='mEditionUrl']"
		[Register ("mEditionUrl")]
		protected string MEditionUrl {
			get {
				// Copies the string field and releases the local reference. A null field yields
				// null.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("mEditionUrl.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// A new Java string is created for each write and released once it is stored.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("mEditionUrl.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='mHorizontalPageNumber']"
		[Register ("mHorizontalPageNumber")]
		public int MHorizontalPageNumber {
			get {
				// Plain int field ("I"), read fresh from the Java object on every access.
				int __v = _members.InstanceFields.GetInt32Value ("mHorizontalPageNumber.I", this);
				return __v;
			}
			set {
				try {
					// Plain int write with no Java method called, so nothing in the reader reacts
					// to the change through this path.
					_members.InstanceFields.SetValue ("mHorizontalPageNumber.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='mInternalProgressiveListener']"
		[Register ("mInternalProgressiveListener")]
		protected global::Com.Lorrevio.Readersdk.Components.Listeners.IProgressiveDownloadListener MInternalProgressiveListener {
			get {
				// The same listener interface type as MProgressiveListener, but a separate Java
				// field, so setting one leaves the other unchanged.
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Listeners.IProgressiveDownloadListener> (_members.InstanceFields.GetObjectValue ("mInternalProgressiveListener.Lcom/lorrevio/readersdk/components/Listeners$ProgressiveDownloadListener;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Stores the listener reference through a temporary local reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mInternalProgressiveListener.Lcom/lorrevio/readersdk/components/Listeners$ProgressiveDownloadListener;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='mPageChangeListener']"
		[Register ("mPageChangeListener")]
		public global::Com.Lorrevio.Readersdk.Components.Listeners.IPageChangeListener MPageChangeListener {
			get {
				// Reads the page change listener from its Java field.
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Listeners.IPageChangeListener> (_members.InstanceFields.GetObjectValue ("mPageChangeListener.Lcom/lorrevio/readersdk/components/Listeners$PageChangeListener;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Stores the listener through a temporary local reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mPageChangeListener.Lcom/lorrevio/readersdk/components/Listeners$PageChangeListener;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='mPageGroups']"
		[Register ("mPageGroups")]
		public global::System.Collections.IList MPageGroups {
			get {
				// Non-generic JavaList over the Java ArrayList field, so elements come back
				// untyped as object and need a cast.
				return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("mPageGroups.Ljava/util/ArrayList;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// JavaList.ToLocalJniHandle turns the given IList into a Java list reference,
				// which SetValue then stores in the field.
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mPageGroups.Ljava/util/ArrayList;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='mPageNavigation']"
		[Register ("mPageNavigation")]
		protected global::Com.Lorrevio.Readersdk.Widgets.PageNavigation MPageNavigation {
			get {
				// Reads the PageNavigation widget reference from its Java field.
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Widgets.PageNavigation> (_members.InstanceFields.GetObjectValue ("mPageNavigation.Lcom/lorrevio/readersdk/widgets/PageNavigation;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Replacing the reference does not add the new widget to any layout. Only the
				// field changes.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mPageNavigation.Lcom/lorrevio/readersdk/widgets/PageNavigation;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='mProgressiveDownloader']"
		[Register ("mProgressiveDownloader")]
		protected global::Com.Lorrevio.Readersdk.Components.Downloads.ProgressiveDownloader MProgressiveDownloader {
			get {
				// Reads the ProgressiveDownloader held by the Java object.
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Downloads.ProgressiveDownloader> (_members.InstanceFields.GetObjectValue ("mProgressiveDownloader.Lcom/lorrevio/readersdk/components/downloads/ProgressiveDownloader;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Stores a downloader reference. Nothing here starts or stops the old or the new
				// one.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mProgressiveDownloader.Lcom/lorrevio/readersdk/components/downloads/ProgressiveDownloader;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='mProgressiveListener']"
		[Register ("mProgressiveListener")]
		public global::Com.Lorrevio.Readersdk.Components.Listeners.IProgressiveDownloadListener MProgressiveListener {
			get {
				// Public counterpart of MInternalProgressiveListener. It holds the same interface
				// type but lives in its own Java field.
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Listeners.IProgressiveDownloadListener> (_members.InstanceFields.GetObjectValue ("mProgressiveListener.Lcom/lorrevio/readersdk/components/Listeners$ProgressiveDownloadListener;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Stores the listener through a temporary local reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mProgressiveListener.Lcom/lorrevio/readersdk/components/Listeners$ProgressiveDownloadListener;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='mSectionsLink']"
		[Register ("mSectionsLink")]
		protected string MSectionsLink {
			get {
				// Copies the sections link string from the Java field.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("mSectionsLink.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Stores a new Java string. A null value clears the field.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("mSectionsLink.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='mThumbnails']"
		[Register ("mThumbnails")]
		protected global::Android.Support.V7.Widget.RecyclerView MThumbnails {
			get {
				// Reads the RecyclerView held in the mThumbnails field.
				return global::Java.Lang.Object.GetObject<global::Android.Support.V7.Widget.RecyclerView> (_members.InstanceFields.GetObjectValue ("mThumbnails.Landroid/support/v7/widget/RecyclerView;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Stores the view reference only. Nothing is attached or detached in the view
				// hierarchy.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mThumbnails.Landroid/support/v7/widget/RecyclerView;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='mTotalPages']"
		[Register ("mTotalPages")]
		protected int MTotalPages {
			get {
				// Int field read directly. Its value is whatever Java code last stored.
				int __v = _members.InstanceFields.GetInt32Value ("mTotalPages.I", this);
				return __v;
			}
			set {
				try {
					// Overwrites the total directly. No Java method checks the new value.
					_members.InstanceFields.SetValue ("mTotalPages.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='mVerticalPageNumber']"
		[Register ("mVerticalPageNumber")]
		protected int MVerticalPageNumber {
			get {
				// Int field read straight from the Java object.
				int __v = _members.InstanceFields.GetInt32Value ("mVerticalPageNumber.I", this);
				return __v;
			}
			set {
				try {
					// Plain field write with no side effects on the Java side.
					_members.InstanceFields.SetValue ("mVerticalPageNumber.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='mViewPager']"
		[Register ("mViewPager")]
		protected global::Com.Lorrevio.Readersdk.Widgets.CustomViewPager MViewPager {
			get {
				// Returns the CustomViewPager held in the Java field.
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Widgets.CustomViewPager> (_members.InstanceFields.GetObjectValue ("mViewPager.Lcom/lorrevio/readersdk/widgets/CustomViewPager;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Stores the pager reference through a temporary local reference. The pager
				// already on screen is not replaced.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mViewPager.Lcom/lorrevio/readersdk/widgets/CustomViewPager;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='mWaitingPages']"
		[Register ("mWaitingPages")]
		protected global::Java.Util.Stack MWaitingPages {
			get {
				// The field is a java.util.Stack, wrapped as Java.Util.Stack, so it is used
				// through its Java API rather than a managed collection interface.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Stack> (_members.InstanceFields.GetObjectValue ("mWaitingPages.Ljava/util/Stack;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Stores a reference to the given Stack object in the field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mWaitingPages.Ljava/util/Stack;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='menuClickListener']"
		[Register ("menuClickListener")]
		public global::Android.Views.View.IOnClickListener MenuClickListener {
			get {
				// Reads the menu click listener from its Java field. This property is public,
				// unlike the other click listener properties.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View.IOnClickListener> (_members.InstanceFields.GetObjectValue ("menuClickListener.Landroid/view/View$OnClickListener;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Stores the listener through a temporary local reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("menuClickListener.Landroid/view/View$OnClickListener;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='pageAdapter']"
		[Register ("pageAdapter")]
		public global::Com.Lorrevio.Readersdk.Adapters.InfinityHorizontalAdapter PageAdapter {
			get {
				// Reads the pageAdapter field directly. The PagerAdapter property instead calls
				// the getPagerAdapter method, which an override can change.
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Adapters.InfinityHorizontalAdapter> (_members.InstanceFields.GetObjectValue ("pageAdapter.Lcom/lorrevio/readersdk/adapters/InfinityHorizontalAdapter;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Replaces only the field value. UpdateAdapter is a separate Java method, and
				// nothing here calls it.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("pageAdapter.Lcom/lorrevio/readersdk/adapters/InfinityHorizontalAdapter;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='pageNumberClickListener']"
		[Register ("pageNumberClickListener")]
		protected global::Android.Views.View.IOnClickListener PageNumberClickListener {
			get {
				// Reads the page number click listener from its Java field.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View.IOnClickListener> (_members.InstanceFields.GetObjectValue ("pageNumberClickListener.Landroid/view/View$OnClickListener;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Stores the listener through a temporary local reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("pageNumberClickListener.Landroid/view/View$OnClickListener;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='previousPage']"
		[Register ("previousPage")]
		protected int PreviousPage {
			get {
				// Int field read from the Java object on each access.
				int __v = _members.InstanceFields.GetInt32Value ("previousPage.I", this);
				return __v;
			}
			set {
				try {
					// Plain int write with no Java logic triggered.
					_members.InstanceFields.SetValue ("previousPage.I", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='rightClickListener']"
		[Register ("rightClickListener")]
		protected global::Android.Views.View.IOnClickListener RightClickListener {
			get {
				// Reads the right click listener from its Java field.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View.IOnClickListener> (_members.InstanceFields.GetObjectValue ("rightClickListener.Landroid/view/View$OnClickListener;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Stores the listener through a temporary local reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("rightClickListener.Landroid/view/View$OnClickListener;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='scaleChangeListener']"
		[Register ("scaleChangeListener")]
		protected global::Com.Lorrevio.Readersdk.Components.Listeners.IScaleChangeListener ScaleChangeListener {
			get {
				// Reads the scale change listener from its Java field.
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Listeners.IScaleChangeListener> (_members.InstanceFields.GetObjectValue ("scaleChangeListener.Lcom/lorrevio/readersdk/components/Listeners$ScaleChangeListener;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Stores the listener through a temporary local reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("scaleChangeListener.Lcom/lorrevio/readersdk/components/Listeners$ScaleChangeListener;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='startClickListener']"
		[Register ("startClickListener")]
		protected global::Android.Views.View.IOnClickListener StartClickListener {
			get {
				// Reads the start click listener from its Java field.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View.IOnClickListener> (_members.InstanceFields.GetObjectValue ("startClickListener.Landroid/view/View$OnClickListener;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Stores the listener through a temporary local reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("startClickListener.Landroid/view/View$OnClickListener;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='thumbClickListener']"
		[Register ("thumbClickListener")]
		protected global::Com.Lorrevio.Readersdk.Components.Listeners.IThumbClickListener ThumbClickListener {
			get {
				// Reads the thumb click listener from its Java field.
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Listeners.IThumbClickListener> (_members.InstanceFields.GetObjectValue ("thumbClickListener.Lcom/lorrevio/readersdk/components/Listeners$ThumbClickListener;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Stores the listener through a temporary local reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("thumbClickListener.Lcom/lorrevio/readersdk/components/Listeners$ThumbClickListener;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='thumbnailGroupAdapter']"
		[Register ("thumbnailGroupAdapter")]
		public global::Com.Lorrevio.Readersdk.Adapters.InfinityThumbnailGroupAdapter ThumbnailGroupAdapter {
			get {
				// Returns the InfinityThumbnailGroupAdapter held in the Java field, or null when
				// it is unset.
				return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Adapters.InfinityThumbnailGroupAdapter> (_members.InstanceFields.GetObjectValue ("thumbnailGroupAdapter.Lcom/lorrevio/readersdk/adapters/InfinityThumbnailGroupAdapter;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Stores the adapter reference only. MThumbnails is not updated to use it.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("thumbnailGroupAdapter.Lcom/lorrevio/readersdk/adapters/InfinityThumbnailGroupAdapter;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='useInternalMenu']"
		[Register ("useInternalMenu")]
		public bool UseInternalMenu {
			get {
				// Boolean flag read straight from the Java field.
				bool __v = _members.InstanceFields.GetBooleanValue ("useInternalMenu.Z", this);
				return __v;
			}
			set {
				try {
					// Writes the flag only. Whatever menu setup Java code does based on it is not
					// re-run here.
					_members.InstanceFields.SetValue ("useInternalMenu.Z", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='useInternalNavigationBar']"
		[Register ("useInternalNavigationBar")]
		public bool UseInternalNavigationBar {
			get {
				// Boolean flag read straight from the Java field.
				bool __v = _members.InstanceFields.GetBooleanValue ("useInternalNavigationBar.Z", this);
				return __v;
			}
			set {
				try {
					// Writes the flag only. No view is shown or hidden as a direct result of this
					// call.
					_members.InstanceFields.SetValue ("useInternalNavigationBar.Z", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lorrevio.readersdk.fragments.infinity']/class[@name='Fragment_Infinity_Reader']/field[@name='useProgressiveDownload']"
		[Register ("useProgressiveDownload")]
		public bool UseProgressiveDownload {
			get {
				// Boolean flag read straight from the Java field.
				bool __v = _members.InstanceFields.GetBooleanValue ("useProgressiveDownload.Z", this);
				return __v;
			}
			set {
				try {
					// Stores the flag without calling DownloadProgressively or any other download
					// method.
					_members.InstanceFields.SetValue ("useProgressiveDownload.Z", this, value);
				} finally {
				}
			}
		}
	}
}
