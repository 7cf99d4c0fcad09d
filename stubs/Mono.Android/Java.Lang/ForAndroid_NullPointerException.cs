// Stand-in for Java's java.lang.NullPointerException as Mono.Android binds it (written by the Android
// platform stand-in, which throws it where Android does).
namespace Java.Lang
{
    public class NullPointerException : RuntimeException
    {
        public NullPointerException() { }

        public NullPointerException(string message) : base(message) { }

        public NullPointerException(System.IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}
