// Stands in for the Volley binding (Java library com.android.volley, namespace Volley): the types
// the reader SDK binding names. They are peers of Java-side objects only; no request runs here.
using System;
using Android.Runtime;

namespace Volley
{
    [Register("com/android/volley/Cache$Entry", DoNotGenerateAcw = true)]
    public class CacheEntry : Java.Lang.Object
    {
        protected CacheEntry(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    /// <summary>
    /// Empty in this stub, while Volley's Cache interface declares get, put, initialize,
    /// invalidate, remove and clear, so nothing can be called through this peer.
    /// </summary>
    [Register("com/android/volley/Cache", "", "Volley.ICacheInvoker")]
    public interface ICache : IJavaObject
    {
    }

    internal sealed class ICacheInvoker : Java.Lang.Object, ICache
    {
        public ICacheInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("com/android/volley/Request", DoNotGenerateAcw = true)]
    public abstract class Request : Java.Lang.Object
    {
        protected Request(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("com/android/volley/RequestQueue", DoNotGenerateAcw = true)]
    public class RequestQueue : Java.Lang.Object
    {
        protected RequestQueue(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("com/android/volley/VolleyError", DoNotGenerateAcw = true)]
    public class VolleyError : Java.Lang.Exception
    {
        protected VolleyError(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Volley.Toolbox
{
    [Register("com/android/volley/toolbox/ImageLoader", DoNotGenerateAcw = true)]
    public class ImageLoader : Java.Lang.Object
    {
        protected ImageLoader(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
