// Stand-in for Java's java.lang.ClassCastException as Mono.Android binds it (written by the Android
// platform stand-in, which throws it where Android does).
namespace Java.Lang
{
    public class ClassCastException : RuntimeException
    {
        public ClassCastException() { }

        public ClassCastException(string message) : base(message) { }

        public ClassCastException(System.IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}
