// Stand-in for Java's java.lang.UnsupportedOperationException as Mono.Android binds it (written by the Android
// platform stand-in, which throws it where Android does).
namespace Java.Lang
{
    public class UnsupportedOperationException : RuntimeException
    {
        public UnsupportedOperationException() { }

        public UnsupportedOperationException(string message) : base(message) { }

        public UnsupportedOperationException(System.IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}
