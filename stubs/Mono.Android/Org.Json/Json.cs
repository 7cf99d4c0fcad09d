// Stand-in for Android's org.json API as Xamarin binds it: JSONObject, only as the type the reader
// SDK binding names.
using System;
using Android.Runtime;

namespace Org.Json
{
    public class JSONObject : Java.Lang.Object
    {
        protected JSONObject(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public JSONObject() { }
    }
}
