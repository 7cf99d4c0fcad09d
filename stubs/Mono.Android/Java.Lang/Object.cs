// Stand-in for Mono.Android's Java.Lang.Object: the managed peer base class. No JVM runs here;
// a handle is a number from the stand-in's handle table (Java.Interop.JavaHandles) that maps back
// to the Java-side object, and the table maps that object back to this peer.
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public partial class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        private static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

        private IntPtr _handle;

        /// <summary>
        /// True for an instance created from managed code (Java would see its callable wrapper):
        /// the peer is its own Java-side object and gets a handle on first use.
        /// </summary>
        private readonly bool _selfPeer;

        public Object()
        {
            _selfPeer = true;
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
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

        public Class Class => new Class(GetType());

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return JavaHandles.GetObject<T>(handle, transfer);
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return JavaHandles.GetObject<T>(handle, transfer);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) { }

        /// <summary>
        /// Java's toString(): a Java-side object answers through its class's replacement; a peer
        /// created from managed code answers as Java's Object.toString does (class@hash).
        /// </summary>
        public override string ToString()
        {
            if (!_selfPeer && _handle != IntPtr.Zero)
            {
                var target = JavaHandles.Target(_handle);
                if (target != null && !ReferenceEquals(target, this))
                {
                    return JavaClasses.JavaToString(target);
                }
            }
            return GetType().FullName + "@" + RuntimeHelpers.GetHashCode(this).ToString("x");
        }

        public static implicit operator Object(string value) => value == null ? null : new String(value);

        public static explicit operator string(Object value) => value?.ToString();
    }

    public sealed class Class : Object
    {
        private readonly Type _type;
        public Class(Type type) { _type = type; }
        public string Name => _type.FullName;
        public string SimpleName => _type.Name;
    }

    public sealed class String : Object
    {
        private readonly string _value;
        public String(string value) { _value = value; }
        public override string ToString() => _value;
        public override bool Equals(object obj) => obj is String s && s._value == _value;
        public override int GetHashCode() => _value?.GetHashCode() ?? 0;
    }
}
