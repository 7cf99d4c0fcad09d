/*
 * Wraps a Java subclass of ViewPager so managed code can create it and read or write one of its
 * boolean fields over JNI. All JNI access goes through the static _members table, which resolves
 * the Java class, its constructors and its field by name and signature. Each public constructor
 * asks the runtime to allocate the Java object, attaches the returned reference to this wrapper,
 * and only then runs the Java constructor. MEnabledPaging keeps no managed copy: every get and set
 * goes straight to the Java field.
 */
using System;

using Android.Runtime;
using Android.Content;
using Android.Util;
using Android.Support.V4.View;

namespace Com.Lorrevio.Readersdk.Widgets
{
    /// <summary>
    /// The Java class at this path is expected to exist already, so no Java wrapper class is
    /// produced for this type.
    /// </summary>
    [Register("com/lorrevio/readersdk/widgets/CustomViewPager", DoNotGenerateAcw = true)]
    public class CustomViewPager : ViewPager
    {
        /// <summary>
        /// One table per class, shared by every instance; the constructors and MEnabledPaging below
        /// look up their Java members through it by JNI signature strings.
        /// </summary>
        internal static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/lorrevio/readersdk/widgets/CustomViewPager", typeof(CustomViewPager));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Both threshold members report the Java class and managed type recorded in _members, for
        /// use by the runtime base class.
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
        /// Used when the runtime wraps a Java object that already exists; no new Java object is
        /// created here.
        /// </summary>
        protected CustomViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {

        }

        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe CustomViewPager(Context context) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;)V";
            // A non-zero handle means a Java object is already attached, so creating a second one
            // is skipped.
            if (Handle != IntPtr.Zero)
                return;
            Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
            args[0] = new Java.Interop.JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
            // Passing GetType() lets a managed subclass get the Java class registered for that
            // subclass instead of this one.
            Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            // The handle is attached before the Java constructor runs, so a call back into managed
            // code during construction can already find this wrapper.
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
        }

        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe CustomViewPager(Context context, IAttributeSet attrs) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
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

        [Android.Runtime.Register("mEnabledPaging")]
        public bool MEnabledPaging
        {
            get
            {
                // "mEnabledPaging.Z" is the Java field name followed by its JNI type code for
                // boolean; the value is read fresh on each access.
                bool __ret = _members.InstanceFields.GetBooleanValue("mEnabledPaging.Z", this);
                return __ret;
            }
            set
            {
                try
                {
                    _members.InstanceFields.SetValue("mEnabledPaging.Z", this, value);
                }
                finally
                {
                }
            }
        }
    }
}
