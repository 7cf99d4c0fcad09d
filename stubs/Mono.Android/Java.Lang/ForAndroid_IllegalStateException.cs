// Stand-in for Java's java.lang.IllegalStateException as Mono.Android binds it (written by the Android
// platform stand-in, which throws it where Android does).
namespace Java.Lang
{
    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException() { }

        public IllegalStateException(string message) : base(message) { }

        public IllegalStateException(System.IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}
