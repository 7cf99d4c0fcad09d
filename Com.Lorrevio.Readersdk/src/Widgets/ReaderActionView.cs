/*
 * Wraps a Java RelativeLayout subclass holding an ImageView field and a TextView field, so managed
 * code can construct it, call its Java init method, and override that method. Construction
 * allocates the Java object through the shared _members table, attaches the handle, then runs the
 * Java constructor whose signature matches the arguments. MMenuItemIcon and MMenuItemText read and
 * write their Java fields on every access, keeping nothing managed-side. Java calls to init on an
 * instance with a managed override reach it through GetInit_Landroid_content_Context_Handler and
 * n_Init_Landroid_content_Context_.
 */
using System;

using Android.Runtime;
using Android.Widget;
using Android.OS;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Graphics.Drawables;

using Java.Lang;
using Java.Util.Concurrent;

namespace Com.Lorrevio.Readersdk.Widgets
{
    /// <summary>
    /// The Java class at this path is expected to exist already; no Java wrapper class is produced
    /// for this type.
    /// </summary>
    [Register("com/lorrevio/readersdk/widgets/ReaderActionView", DoNotGenerateAcw = true)]
    public class ReaderActionView : RelativeLayout
    {
        /// <summary>
        /// Static and shared by all instances; constructors, Init and both field properties look up
        /// their Java members here.
        /// </summary>
        internal static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/lorrevio/readersdk/widgets/ReaderActionView", typeof(ReaderActionView));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an already existing Java object, such as one returned from Java, without creating
        /// a new one.
        /// </summary>
        protected ReaderActionView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {

        }

        /// <summary>
        /// One-argument form; a null context is sent to Java as a null reference.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe ReaderActionView(Context context) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;)V";
            // Stops if a Java object is already attached, so a second one is never created for
            // this wrapper.
            if (Handle != IntPtr.Zero)
                return;
            Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
            args[0] = new Java.Interop.JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
            // Passing GetType() lets a managed subclass allocate its own registered Java class;
            // the handle is attached before the Java constructor runs so callbacks can reach this
            // wrapper.
            Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
        }

        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe ReaderActionView(Context context, IAttributeSet attrs) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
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
        /// Three-argument form; the "I" in the signature selects the Java constructor taking
        /// defStyle.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
        public unsafe ReaderActionView(Context context, IAttributeSet attrs, int defStyle) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";
            if (Handle != IntPtr.Zero)
                return;
            Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[3];
            args[0] = new Java.Interop.JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
            args[1] = new Java.Interop.JniArgumentValue(attrs == null ? IntPtr.Zero : attrs.Handle);
            // defStyle is forwarded unchanged as a Java int.
            args[2] = new Java.Interop.JniArgumentValue(defStyle);
            Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
        }

        /// <summary>
        /// Links this method to Java's init(Context) and names the handler that supplies the
        /// callback delegate for managed overrides.
        /// </summary>
        [Android.Runtime.RegisterAttribute("init", "(Landroid/content/Context;)V", "GetInit_Landroid_content_Context_Handler")]
        protected virtual unsafe void Init(Android.Content.Context context)
        {
            Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
            args[0] = new Java.Interop.JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
            // Calls Java's init with the context, looked up by name and JNI signature.
            _members.InstanceMethods.InvokeVirtualVoidMethod("init.(Landroid/content/Context;)V", this, args);
        }

        /// <summary>
        /// Accessor for the Java field mMenuItemIcon, declared as an ImageView.
        /// </summary>
        [Android.Runtime.Register("mMenuItemIcon")]
        public ImageView MMenuItemIcon
        {
            get
            {
                // The local reference from GetObjectValue is handed to GetObject, which releases
                // it once the wrapper is found or made; a null field yields null.
                return Java.Lang.Object.GetObject<Android.Widget.ImageView>(_members.InstanceFields.GetObjectValue("mMenuItemIcon.Landroid/widget/ImageView;", this).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // A fresh local reference is made for the call; a null value becomes a zero
                // handle, which clears the field.
                IntPtr native_value = Android.Runtime.JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("mMenuItemIcon.Landroid/widget/ImageView;", this, new Java.Interop.JniObjectReference(native_value));
                }
                finally
                {
                    // Freed in finally so the local reference does not leak when SetValue throws;
                    // the Java field keeps its own reference.
                    Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Same read and write path as MMenuItemIcon, against the TextView field mMenuItemText.
        /// </summary>
        [Android.Runtime.Register("mMenuItemText")]
        public TextView MMenuItemText
        {
            get
            {
                return Java.Lang.Object.GetObject<Android.Widget.TextView>(_members.InstanceFields.GetObjectValue("mMenuItemText.Landroid/widget/TextView;", this).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr native_value = Android.Runtime.JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("mMenuItemText.Landroid/widget/TextView;", this, new Java.Interop.JniObjectReference(native_value));
                }
                finally
                {
                    Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Cached callback delegate, built the first time it is requested and reused afterwards.
        /// </summary>
        private static Delegate cb_init_Landroid_content_Context_;

        /// <summary>
        /// The runtime calls this, as named on Init, to get the delegate; CreateDelegate wraps it
        /// so managed exceptions are returned to Java.
        /// </summary>
        private static Delegate GetInit_Landroid_content_Context_Handler()
        {
            if (cb_init_Landroid_content_Context_ == null)
                cb_init_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_Init_Landroid_content_Context_));
            return cb_init_Landroid_content_Context_;
        }

        /// <summary>
        /// Entry point from Java carrying the JNI environment, the Java this reference and the
        /// context.
        /// </summary>
        static void n_Init_Landroid_content_Context_(IntPtr jnienv, IntPtr native__this, IntPtr native_context)
        {
            // Both lookups use DoNotTransfer because the references belong to the JNI call.
            Com.Lorrevio.Readersdk.Widgets.ReaderActionView __this = Java.Lang.Object.GetObject<Com.Lorrevio.Readersdk.Widgets.ReaderActionView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Android.Content.Context context = Java.Lang.Object.GetObject<Android.Content.Context>(native_context, JniHandleOwnership.DoNotTransfer);
            // Virtual dispatch, so an override in a managed subclass runs.
            __this.Init(context);
        }
    }
}
