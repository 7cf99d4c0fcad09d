/*
 * Wraps a Java RelativeLayout subclass that holds five ImageButton fields and one TextView field,
 * letting managed code construct it, call its Java init method, and override that method. Each of
 * the four public constructors mirrors a Java constructor: it allocates the Java object through
 * _members, attaches the handle, then runs the matching Java constructor. Each view property reads
 * or writes its Java field on every access, so the wrapper keeps no copy of these views. Calls go
 * from managed code to Java through Init, and from Java back to a managed override through the
 * registered connector and n_Init_Landroid_content_Context_.
 */
using System;

using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Graphics.Drawables;
using Android.Support.V7.Widget;

using Java.Lang;
using Java.Util.Concurrent;
using Android.Views.Animations;
using Object = Java.Lang.Object;
using static Android.Graphics.Drawables.GradientDrawable;
using Android.Webkit;
using static Android.Content.Res.Resources;

namespace Com.Lorrevio.Readersdk.Widgets
{
    /// <summary>
    /// The Java class at this path must already exist; no Java wrapper class is produced for this
    /// managed type.
    /// </summary>
    [Register("com/lorrevio/readersdk/widgets/PageNavigation", DoNotGenerateAcw = true)]
    public class PageNavigation : RelativeLayout
    {
        /// <summary>
        /// Shared by all instances; every constructor, the Init call and each field property
        /// resolve their Java members through this table.
        /// </summary>
        internal static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/lorrevio/readersdk/widgets/PageNavigation", typeof(PageNavigation));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Both threshold members return what _members recorded for this class, so they always
        /// agree with each other.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java instance, for example one handed back from Java; the ownership
        /// argument says whether this wrapper takes over the reference.
        /// </summary>
        protected PageNavigation(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {

        }

        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe PageNavigation(Context context) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;)V";
            // If a Java object is already attached, the rest is skipped so that no second Java
            // object is created for the same wrapper.
            if (Handle != IntPtr.Zero)
                return;
            Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
            // A null context is passed to Java as a null reference rather than failing here.
            args[0] = new Java.Interop.JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
            // GetType() is used so that a managed subclass allocates the Java class registered for
            // it.
            Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            // The wrapper takes ownership of the returned local reference, and the handle is set
            // before the Java constructor runs so callbacks during construction can reach this
            // object.
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor matching the signature with the same argument array used
            // to allocate.
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
        }

        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe PageNavigation(Context context, IAttributeSet attrs) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
            if (Handle != IntPtr.Zero)
                return;
            Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[2];
            args[0] = new Java.Interop.JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
            args[1] = new Java.Interop.JniArgumentValue(attrs == null ? IntPtr.Zero : attrs.Handle);
            Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
        }

        /// <summary>
        /// defStyleAttr is passed through unchanged as a Java int; the "I" in the signature selects
        /// this constructor.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
        public unsafe PageNavigation(Context context, IAttributeSet attrs, int defStyleAttr) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";
            if (Handle != IntPtr.Zero)
                return;
            Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[3];
            args[0] = new Java.Interop.JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
            args[1] = new Java.Interop.JniArgumentValue(attrs == null ? IntPtr.Zero : attrs.Handle);
            args[2] = new Java.Interop.JniArgumentValue(defStyleAttr);
            Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
        }

        /// <summary>
        /// The "II" ending selects the Java constructor that takes both defStyleAttr and
        /// defStyleRes, in that order.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;II)V", "")]
        public unsafe PageNavigation(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;II)V";
            if (Handle != IntPtr.Zero)
                return;
            Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[4];
            args[0] = new Java.Interop.JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
            args[1] = new Java.Interop.JniArgumentValue(attrs == null ? IntPtr.Zero : attrs.Handle);
            args[2] = new Java.Interop.JniArgumentValue(defStyleAttr);
            args[3] = new Java.Interop.JniArgumentValue(defStyleRes);
            Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
        }

        /// <summary>
        /// Ties this method to Java's init(Context) and names
        /// GetInit_Landroid_content_Context_Handler as the source of the callback delegate used
        /// when a managed subclass overrides it.
        /// </summary>
        [Android.Runtime.RegisterAttribute("init", "(Landroid/content/Context;)V", "GetInit_Landroid_content_Context_Handler")]
        protected virtual unsafe void Init(Android.Content.Context context)
        {
            Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
            args[0] = new Java.Interop.JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
            // The lookup key is the Java method name, a dot, then its JNI signature; a null
            // context arrives in Java as null.
            _members.InstanceMethods.InvokeVirtualVoidMethod("init.(Landroid/content/Context;)V", this, args);
        } 

        /// <summary>
        /// Reads and writes the Java startButton field; the other view properties below follow the
        /// same pattern with their own field names.
        /// </summary>
        [Android.Runtime.Register("startButton")]
        public ImageButton StartButton
        {
            get
            {
                // GetObjectValue yields a local reference; TransferLocalRef lets GetObject release
                // it after finding or creating the managed wrapper, and a null field gives null.
                return Java.Lang.Object.GetObject<Android.Widget.ImageButton>(_members.InstanceFields.GetObjectValue("startButton.Landroid/widget/ImageButton;", this).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // A new local reference is made for the call; a null value becomes a zero handle,
                // which clears the Java field.
                IntPtr native_value = Android.Runtime.JNIEnv.ToLocalJniHandle(value);
                try
                {
                    // The Java field holds its own reference to the view, so the local one is only
                    // needed for the duration of this call.
                    _members.InstanceFields.SetValue("startButton.Landroid/widget/ImageButton;", this, new Java.Interop.JniObjectReference(native_value));
                }
                finally
                {
                    // Released in finally so the local reference is freed even when SetValue
                    // throws.
                    Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Same read and write path as StartButton, against the menuButton field.
        /// </summary>
        [Android.Runtime.Register("menuButton")]
        public ImageButton MenuButton
        {
            get
            {
                return Java.Lang.Object.GetObject<Android.Widget.ImageButton>(_members.InstanceFields.GetObjectValue("menuButton.Landroid/widget/ImageButton;", this).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr native_value = Android.Runtime.JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("menuButton.Landroid/widget/ImageButton;", this, new Java.Interop.JniObjectReference(native_value));
                }
                finally
                {
                    Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Same pattern, against the leftButton field.
        /// </summary>
        [Android.Runtime.Register("leftButton")]
        public ImageButton LeftButton
        {
            get
            {
                return Java.Lang.Object.GetObject<Android.Widget.ImageButton>(_members.InstanceFields.GetObjectValue("leftButton.Landroid/widget/ImageButton;", this).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr native_value = Android.Runtime.JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("leftButton.Landroid/widget/ImageButton;", this, new Java.Interop.JniObjectReference(native_value));
                }
                finally
                {
                    Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Same pattern, against the rightButton field.
        /// </summary>
        [Android.Runtime.Register("rightButton")]
        public ImageButton RightButton
        {
            get
            {
                return Java.Lang.Object.GetObject<Android.Widget.ImageButton>(_members.InstanceFields.GetObjectValue("rightButton.Landroid/widget/ImageButton;", this).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr native_value = Android.Runtime.JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("rightButton.Landroid/widget/ImageButton;", this, new Java.Interop.JniObjectReference(native_value));
                }
                finally
                {
                    Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Same pattern, against the endButton field.
        /// </summary>
        [Android.Runtime.Register("endButton")]
        public ImageButton EndButton
        {
            get
            {
                return Java.Lang.Object.GetObject<Android.Widget.ImageButton>(_members.InstanceFields.GetObjectValue("endButton.Landroid/widget/ImageButton;", this).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr native_value = Android.Runtime.JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("endButton.Landroid/widget/ImageButton;", this, new Java.Interop.JniObjectReference(native_value));
                }
                finally
                {
                    Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Same pattern, but the signature names TextView; the type in the key must match the Java
        /// field's declared type for the lookup to succeed.
        /// </summary>
        [Android.Runtime.Register("pageNumber")]
        public TextView PageNumber
        {
            get
            {
                return Java.Lang.Object.GetObject<Android.Widget.TextView>(_members.InstanceFields.GetObjectValue("pageNumber.Landroid/widget/TextView;", this).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr native_value = Android.Runtime.JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("pageNumber.Landroid/widget/TextView;", this, new Java.Interop.JniObjectReference(native_value));
                }
                finally
                {
                    Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Holds the callback delegate once built, so it is created at most once per class in the
        /// common case and then reused.
        /// </summary>
        private static Delegate cb_init_Landroid_content_Context_;

        /// <summary>
        /// Named in the Register attribute on Init; the runtime calls it when it needs the delegate
        /// for Java's init.
        /// </summary>
        private static Delegate GetInit_Landroid_content_Context_Handler()
        {
            // Built lazily on first request; JNINativeWrapper.CreateDelegate wraps the method so
            // managed exceptions are passed back to Java.
            if (cb_init_Landroid_content_Context_ == null)
                cb_init_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_Init_Landroid_content_Context_));
            return cb_init_Landroid_content_Context_;
        }

        /// <summary>
        /// Called from Java with the JNI environment, the Java this reference and the context
        /// reference.
        /// </summary>
        static void n_Init_Landroid_content_Context_(IntPtr jnienv, IntPtr native__this, IntPtr native_context)
        {
            // DoNotTransfer is used because these references belong to the JNI call, not to the
            // wrappers created for them.
            Com.Lorrevio.Readersdk.Widgets.PageNavigation __this = Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Widgets.PageNavigation>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Android.Content.Context context = Java.Lang.Object.GetObject<Android.Content.Context>(native_context, JniHandleOwnership.DoNotTransfer);
            // Calls the virtual Init, so a managed subclass override is what runs.
            __this.Init(context);
        }
    }
}
