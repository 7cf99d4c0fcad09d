// Stand-in for Mono.Android's Java.Lang.Throwable and Java.Lang.Exception: managed exceptions that
// are also Java peers (a handle in the stand-in's handle table), as in Xamarin.
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public class Throwable : System.Exception, IJavaObject, IJavaPeerable
    {
        private static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Throwable", typeof(Throwable));

        private IntPtr _handle;
        private readonly bool _selfPeer;

        public Throwable() { _selfPeer = true; }

        public Throwable(string message) : base(message) { _selfPeer = true; }

        public Throwable(string message, Throwable cause) : base(message, cause) { _selfPeer = true; }

        /// <summary>
        /// The transfer argument is ignored here, while Mono.Android uses it to decide whether the
        /// incoming JNI reference is kept, deleted or made global.
        /// </summary>
        public Throwable(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle => JavaHandles.PeerHandle(ref _handle, _selfPeer, this, _members);

        public JniObjectReference PeerReference => new JniObjectReference(Handle);

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            _handle = value;
            if (value != IntPtr.Zero)
            {
                JavaHandles.BindPeer(value, this);
            }
        }

        public override string Message
        {
            get
            {
                if (!_selfPeer && _handle != IntPtr.Zero && JavaHandles.Target(_handle) is JavaInstance target)
                {
                    return JavaClasses.JavaToString(target);
                }
                return base.Message;
            }
        }

        /// <summary>
        /// Nothing is released and Handle keeps its value, whereas Mono.Android's Dispose() deletes
        /// the Java reference and Handle then reads IntPtr.Zero.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) { }
    }

    public class Exception : Throwable
    {
        public Exception() { }

        public Exception(string message) : base(message) { }

        public Exception(string message, Throwable cause) : base(message, cause) { }

        public Exception(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

namespace Java.Lang
{
    public class RuntimeException : Exception
    {
        public RuntimeException() { }

        public RuntimeException(string message) : base(message) { }

        public RuntimeException(string message, Throwable cause) : base(message, cause) { }

        public RuntimeException(System.IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}
