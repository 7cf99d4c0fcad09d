// Stand-in for Mono.Android's Android.Runtime: the attributes and helpers that generated bindings
// use (RegisterAttribute, XAPeerMembers, JValue, JNIEnv, TypeManager, JavaCast). JNIEnv works on
// the stand-in's handle table (Java.Interop.JavaHandles) instead of a JVM.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Enum, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }

        public RegisterAttribute(string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }

        public string Signature { get; set; }

        public string Connector { get; set; }

        public bool DoNotGenerateAcw { get; set; }

        public int ApiSince { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
    }

    /// <summary>A JNI jvalue; same layout as JniArgumentValue.</summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)] internal JniArgumentValue value;

        public JValue(bool value) : this() { this.value = new JniArgumentValue(value); }
        public JValue(int value) : this() { this.value = new JniArgumentValue(value); }
        public JValue(long value) : this() { this.value = new JniArgumentValue(value); }
        public JValue(float value) : this() { this.value = new JniArgumentValue(value); }
        public JValue(double value) : this() { this.value = new JniArgumentValue(value); }
        public JValue(IntPtr value) : this() { this.value = new JniArgumentValue(value); }
        public JValue(IJavaObject value) : this() { this.value = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle); }
    }

    public static class JNINativeWrapper
    {
        /// <summary>Xamarin wraps the callback with exception marshalling; here Java is managed code, so the delegate is used as is.</summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public static class TypeManager
    {
        private static readonly Dictionary<string, Converter<string, Type>> Packages = new Dictionary<string, Converter<string, Type>>();

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            lock (Packages)
            {
                for (var i = 0; i < packages.Length && i < lookups.Length; i++) Packages[packages[i]] = lookups[i];
            }
        }

        /// <summary>Finds "javaType:ManagedType" in the table and returns the managed name.</summary>
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            var prefix = javaType + ":";
            var entry = mappings.FirstOrDefault(m => m.StartsWith(prefix, StringComparison.Ordinal));
            return entry?.Substring(prefix.Length);
        }
    }

    public static class Extensions
    {
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject
        {
            if (instance == null) return null;
            if (instance is TResult result) return result;
            return (TResult) JavaHandles.ToManaged(JavaHandles.JavaSide(instance), typeof(TResult));
        }
    }

    public static class JNIEnv
    {
        private sealed class MethodId
        {
            public string Name;
            public string Signature;
        }

        private static readonly Dictionary<string, IntPtr> MethodIds = new Dictionary<string, IntPtr>();

        /// <summary>
        /// The class handle kls is ignored and IDs are keyed by name and signature alone, so one ID
        /// serves every class; JNI's GetMethodID looks the method up in that class and throws
        /// NoSuchMethodError when it is absent, while this stub never checks that the method
        /// exists.
        /// </summary>
        public static IntPtr GetMethodID(IntPtr kls, string name, string signature)
        {
            lock (MethodIds)
            {
                var key = name + "." + signature;
                if (!MethodIds.TryGetValue(key, out var id)) MethodIds[key] = id = JavaHandles.NewRef(new MethodId { Name = name, Signature = signature });
                return id;
            }
        }

        private static unsafe object Call(IntPtr obj, IntPtr methodId, JValue* args)
        {
            var mid = (MethodId) JavaHandles.Target(methodId);
            var descriptors = JniSignature.Parameters(mid.Signature);
            var values = new object[descriptors.Count];
            for (var i = 0; i < values.Length; i++) values[i] = JniSignature.Decode(descriptors[i], args[i].value);
            return JavaClasses.CallMethod(JavaHandles.Target(obj), mid.Name, mid.Signature, values);
        }

        public static unsafe void CallVoidMethod(IntPtr obj, IntPtr methodId) => Call(obj, methodId, null);

        public static unsafe void CallVoidMethod(IntPtr obj, IntPtr methodId, JValue* args) => Call(obj, methodId, args);

        public static unsafe IntPtr CallObjectMethod(IntPtr obj, IntPtr methodId) => JavaHandles.NewRef(JavaHandles.FromManaged(Call(obj, methodId, null)));

        public static unsafe IntPtr CallObjectMethod(IntPtr obj, IntPtr methodId, JValue* args) => JavaHandles.NewRef(JavaHandles.FromManaged(Call(obj, methodId, args)));

        public static IntPtr GetObjectClass(IntPtr obj) => JavaHandles.NewRef(JavaClassRef.For(JavaClasses.ClassNameOf(JavaHandles.Target(obj))));

        public static string GetClassNameFromInstance(IntPtr obj) => JavaClasses.ClassNameOf(JavaHandles.Target(obj));

        public static bool IsInstanceOf(IntPtr obj, IntPtr klass)
        {
            var target = JavaHandles.Target(obj);
            var cls = (JavaHandles.Target(klass) as JavaClassRef)?.Name;
            if (target == null || cls == null) return false;
            // Unlike JNI, which walks the Java class and interface hierarchy, this stub matches
            // only java/lang/Object, the object's own class name, or a Register name on the
            // managed peer's types and interfaces; an object without a managed peer gives false
            // for any other class.
            if (cls == "java/lang/Object" || JavaClasses.ClassNameOf(target) == cls) return true;
            var peer = JavaHandles.PeerOf(target);
            if (peer == null) return false;
            return peer.GetType().GetInterfaces().Concat(Ancestors(peer.GetType()))
                .Any(t => (t.GetCustomAttributes(typeof(RegisterAttribute), false).FirstOrDefault() as RegisterAttribute)?.Name == cls);
        }

        private static IEnumerable<Type> Ancestors(Type type)
        {
            for (var t = type; t != null; t = t.BaseType) yield return t;
        }

        public static IntPtr NewGlobalRef(IntPtr jobject) => JavaHandles.NewRef(JavaHandles.Target(jobject));

        /// <summary>
        /// Global and local references are the same kind of handle here, so either delete call
        /// frees either one; JNI keeps the two kinds apart.
        /// </summary>
        public static void DeleteGlobalRef(IntPtr jobject) => JavaHandles.DeleteRef(jobject);

        public static void DeleteLocalRef(IntPtr jobject) => JavaHandles.DeleteRef(jobject);

        public static IntPtr NewString(string text) => JavaHandles.NewRef(text);

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var target = JavaHandles.Target(value);
            if (transfer != JniHandleOwnership.DoNotTransfer) JavaHandles.DeleteRef(value);
            return JavaClasses.JavaToString(target);
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : JavaHandles.NewRef(JavaHandles.JavaSide(value));

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            var target = JavaHandles.Target(array_ptr) as Array;
            if (transfer != JniHandleOwnership.DoNotTransfer) JavaHandles.DeleteRef(array_ptr);
            if (target == null) return null;
            var result = Array.CreateInstance(element_type, target.Length);
            for (var i = 0; i < target.Length; i++) result.SetValue(JavaHandles.ToManaged(target.GetValue(i), element_type), i);
            return result;
        }

        public static IntPtr NewArray<T>(T[] array)
        {
            if (array == null) return IntPtr.Zero;
            return JavaHandles.NewRef(array.Select(v => JavaHandles.FromManaged(v)).ToArray());
        }

        public static void CopyArray<T>(IntPtr src, T[] dest)
        {
            if (!(JavaHandles.Target(src) is Array source)) return;
            for (var i = 0; i < dest.Length && i < source.Length; i++) dest[i] = (T) JavaHandles.ToManaged(source.GetValue(i), typeof(T));
        }

        public static void CopyArray<T>(T[] src, IntPtr dest)
        {
            if (!(JavaHandles.Target(dest) is object[] target)) return;
            for (var i = 0; i < src.Length && i < target.Length; i++) target[i] = JavaHandles.FromManaged(src[i]);
        }
    }
}
