/*
 * Wraps a Java class so managed code can create it and call its hash method, and so Java code can
 * reach a managed override of that method. Outgoing calls go through _members, which finds the
 * Java class and method by JNI name and signature. Incoming calls arrive at
 * n_Hash_Ljava_lang_String_, which finds the managed peer, converts the string argument and
 * returns a new Java string.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorrevio.Readersdk.Components
{
    [Register("com/lorrevio/readersdk/components/Hasher", DoNotGenerateAcw=true)]
    public class Hasher : global::Java.Lang.Object
    {
        /// <summary>
        /// Handle of the Java class this wrapper is bound to, read from _members; it hides the base
        /// class's class_ref.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        protected Hasher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [Register (".ctor", "()V", "")]
        public unsafe Hasher () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means the Java side already made this object and is activating its
            // managed peer, so a second Java instance must not be created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
                // TransferLocalRef hands the local reference from StartCreateInstance to this
                // wrapper, so it is not deleted separately.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            }
            finally {
            }
        }

        /// <summary>
        /// The connector delegate is built on first request and then cached, so every later
        /// registration reuses one delegate.
        /// </summary>
        static Delegate cb_hash_Ljava_lang_String_;
        static Delegate GetHash_Ljava_lang_String_Handler ()
        {
            if (cb_hash_Ljava_lang_String_ == null)
                cb_hash_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Hash_Ljava_lang_String_);
            return cb_hash_Ljava_lang_String_;
        }

        /// <summary>
        /// Java enters here through the registered connector; the caller's string reference is read
        /// without taking ownership, and the managed result goes back as a new local Java string.
        /// </summary>
        static IntPtr n_Hash_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_input)
        {
            global::Com.Lorrevio.Readersdk.Components.Hasher __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Components.Hasher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string __input = JNIEnv.GetString (native_input, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.NewString (__this.Hash (__input));
            return __ret;
        }

        [Register ("hash", "(Ljava/lang/String;)Ljava/lang/String;", "GetHash_Ljava_lang_String_Handler")]
        public virtual unsafe string Hash (string input)
        {
            // The converted argument is a local reference freed in finally, so it is released even
            // if the Java call throws.
            IntPtr native_input = JNIEnv.NewString (input);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_input);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("hash.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_input);
            }
        }

        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/components/Hasher", typeof (Hasher));
    }
}
