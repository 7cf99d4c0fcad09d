// Stand-in for Java's java.lang.IllegalArgumentException as Mono.Android binds it (written by the Android
// platform stand-in, which throws it where Android does).
namespace Java.Lang
{
    public class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException() { }

        public IllegalArgumentException(string message) : base(message) { }

        public IllegalArgumentException(System.IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}
