// Stand-in for the Java VM behind Mono.Android. No JVM runs: Java-side objects are managed objects
// (JavaInstance for instances of replaced Java classes, string for java.lang.String, lists, and the
// managed peers themselves for objects created from managed code), a handle table maps JNI handles
// to them, and member calls go to managed replacements of the Java libraries. Replacements are
// static methods marked [JavaMember("name.(signature)")] in classes marked [JavaClass("java/name")],
// in assemblies marked [assembly: JavaReplacements]; they are found, like a class loader would,
// among the loaded assemblies and the DLLs in AppContext.BaseDirectory when a class is first used.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using System.Runtime.CompilerServices;
using System.Runtime.Loader;
using Android.Runtime;

namespace Java.Interop
{
    /// <summary>Marks an assembly that holds replacements of Java classes.</summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class JavaReplacementsAttribute : Attribute { }

    /// <summary>Marks a static class whose [JavaMember] methods implement the named Java class.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class JavaClassAttribute : Attribute
    {
        public JavaClassAttribute(string name) { Name = name; }

        public string Name { get; }

        /// <summary>The Java superclass whose members are inherited, if it is replaced too.</summary>
        public string Extends { get; set; }
    }

    /// <summary>
    /// Marks a static method implementing one member, by its encoded id: "name.(args)ret" for a
    /// method ("&lt;init&gt;.(args)V" for a constructor), "NAME.Ltype;" for a static field getter,
    /// "&lt;clinit&gt;" for the class initializer. An instance member takes the Java object first.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class JavaMemberAttribute : Attribute
    {
        public JavaMemberAttribute(string id) { Id = id; }

        public string Id { get; }
    }

    /// <summary>An instance of a replaced Java class: its class name and its fields.</summary>
    public class JavaInstance
    {
        private readonly Dictionary<string, object> _fields = new Dictionary<string, object>();

        public JavaInstance(string className) { ClassName = className; }

        public string ClassName { get; }

        public object this[string field]
        {
            get { lock (_fields) { return _fields.TryGetValue(field, out var v) ? v : null; } }
            set { lock (_fields) { _fields[field] = value; } }
        }

        /// <summary>
        /// This follows the format of Java's default Object.toString (dotted class name, '@', hex
        /// hash), but the hash is the managed identity hash.
        /// </summary>
        public override string ToString() => ClassName.Replace('/', '.') + "@" + RuntimeHelpers.GetHashCode(this).ToString("x");
    }

    /// <summary>A java.lang.Class object.</summary>
    public sealed class JavaClassRef
    {
        private static readonly Dictionary<string, JavaClassRef> Cache = new Dictionary<string, JavaClassRef>();

        private JavaClassRef(string name) { Name = name; }

        public string Name { get; }

        public static JavaClassRef For(string name)
        {
            lock (Cache)
            {
                if (!Cache.TryGetValue(name, out var c)) Cache[name] = c = new JavaClassRef(name);
                return c;
            }
        }
    }

    /// <summary>The handle table: handles to Java-side objects, and Java-side objects to managed peers.</summary>
    public static class JavaHandles
    {
        private sealed class WeakTarget
        {
            public WeakTarget(object target) { Ref = new WeakReference(target); }
            public WeakReference Ref { get; }
        }

        private static readonly object Gate = new object();
        private static readonly Dictionary<long, object> Refs = new Dictionary<long, object>();
        private static readonly ConditionalWeakTable<object, IJavaObject> Peers = new ConditionalWeakTable<object, IJavaObject>();
        private static readonly ConditionalWeakTable<object, JavaInstance> PeerFields = new ConditionalWeakTable<object, JavaInstance>();
        private static long _next = 0x10000;

        /// <summary>A new reference to a Java-side object (zero for null). Managed peers are held weakly.</summary>
        public static IntPtr NewRef(object target)
        {
            if (target == null) return IntPtr.Zero;
            lock (Gate)
            {
                var h = _next += 8;
                Refs[h] = target is IJavaObject ? new WeakTarget(target) : target;
                return new IntPtr(h);
            }
        }

        /// <summary>
        /// The handle of a peer: a peer created from managed code is its own Java-side object and
        /// gets its handle on first use (under gate); any other peer has the handle it was given.
        /// </summary>
        public static IntPtr PeerHandle(ref IntPtr handle, bool selfPeer, object peer, object gate)
        {
            if (handle == IntPtr.Zero && selfPeer)
            {
                lock (gate)
                {
                    if (handle == IntPtr.Zero)
                    {
                        handle = NewRef(peer);
                    }
                }
            }
            return handle;
        }

        public static object Target(IntPtr handle)
        {
            if (handle == IntPtr.Zero) return null;
            lock (Gate)
            {
                if (!Refs.TryGetValue(handle.ToInt64(), out var v)) return null;
                return v is WeakTarget w ? w.Ref.Target : v;
            }
        }

        public static void DeleteRef(IntPtr handle)
        {
            if (handle == IntPtr.Zero) return;
            lock (Gate) { Refs.Remove(handle.ToInt64()); }
        }

        /// <summary>Records peer as the managed peer of the Java object that handle refers to.</summary>
        public static void BindPeer(IntPtr handle, IJavaObject peer)
        {
            var target = Target(handle);
            if (target != null && !(target is IJavaObject))
            {
                lock (Gate) { Peers.AddOrUpdate(target, peer); }
            }
        }

        public static IJavaObject PeerOf(object target)
        {
            if (target == null) return null;
            if (target is IJavaObject p) return p;
            lock (Gate) { return Peers.TryGetValue(target, out var peer) ? peer : null; }
        }

        /// <summary>The Java object behind a managed peer (the peer itself if it was made in managed code).</summary>
        public static object JavaSide(IJavaObject peer)
        {
            if (peer == null) return null;
            if (peer is Java.Lang.String s) return s.ToString();
            return Target(peer.Handle) ?? peer;
        }

        /// <summary>The field store of a Java object.</summary>
        internal static JavaInstance FieldsOf(object javaObject)
        {
            if (javaObject is JavaInstance ji) return ji;
            lock (Gate) { return PeerFields.GetValue(javaObject, o => new JavaInstance(JavaClasses.ClassNameOf(o))); }
        }

        /// <summary>A managed value (peer, string, number, list) as the Java side holds it.</summary>
        public static object FromManaged(object value)
        {
            switch (value)
            {
                case null: return null;
                case JavaList jl: return jl.JavaItems;
                case JavaDictionary jd: return jd.JavaItems;
                case IJavaObject peer: return JavaSide(peer);
                default: return value;
            }
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            if (handle == IntPtr.Zero) return null;
            var target = Target(handle);
            if (transfer == JniHandleOwnership.TransferLocalRef || transfer == JniHandleOwnership.TransferGlobalRef)
            {
                DeleteRef(handle);
            }
            return (T) ToManaged(target, typeof(T));
        }

        /// <summary>A Java-side value as the managed type wanted: the registered peer, a new wrapper, a string or a number.</summary>
        public static object ToManaged(object value, Type wanted)
        {
            if (value == null) return wanted.IsValueType ? Activator.CreateInstance(wanted) : null;
            if (wanted.IsInstanceOfType(value)) return value;
            var peer = PeerOf(value);
            if (peer != null && wanted.IsInstanceOfType(peer)) return peer;
            if (value is string s && wanted.IsAssignableFrom(typeof(Java.Lang.String))) return new Java.Lang.String(s);
            if (wanted == typeof(string)) return value.ToString();
            if (value is Java.Lang.Number n && wanted.IsPrimitive) return Convert.ChangeType(n.LongValue(), wanted);
            if (wanted.IsPrimitive && value is IConvertible) return Convert.ChangeType(value, wanted);
            if ((value is int || value is short || value is sbyte) && wanted.IsAssignableFrom(typeof(Java.Lang.Integer))) return new Java.Lang.Integer(Convert.ToInt32(value));
            if (value is long l && wanted.IsAssignableFrom(typeof(Java.Lang.Long))) return new Java.Lang.Long(l);
            if (value is IList list && wanted.IsGenericType && wanted.GetGenericArguments().Length == 1)
            {
                var listType = typeof(JavaList<>).MakeGenericType(wanted.GetGenericArguments()[0]);
                if (wanted.IsAssignableFrom(listType)) return Activator.CreateInstance(listType, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { list }, null);
            }
            if (typeof(IJavaObject).IsAssignableFrom(wanted)) return Wrap(value, wanted);
            throw new InvalidCastException("Java object " + value + " is not a " + wanted.FullName);
        }

        private static object Wrap(object value, Type wanted)
        {
            var type = JavaClasses.ManagedTypeFor(JavaClasses.ClassNameOf(value), wanted) ?? wanted;
            if (type.IsInterface || type.IsAbstract)
            {
                type = type.Assembly.GetType(type.FullName + "Invoker") ?? throw new InvalidCastException("No invoker for " + wanted.FullName);
            }
            var ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null)
                       ?? throw new InvalidCastException(type.FullName + " has no (IntPtr, JniHandleOwnership) constructor");
            var handle = NewRef(value);
            return ctor.Invoke(BindingFlags.DoNotWrapExceptions, null, new object[] { handle, JniHandleOwnership.TransferLocalRef }, null);
        }
    }

    /// <summary>The registry of Java class replacements, and the dispatch of member calls to them.</summary>
    public static class JavaClasses
    {
        private sealed class ClassInfo
        {
            public string Name;
            public string Super;
            public readonly Dictionary<string, MethodInfo> Members = new Dictionary<string, MethodInfo>();
            public readonly Dictionary<string, object> StaticFields = new Dictionary<string, object>();
            public readonly List<MethodInfo> Initializers = new List<MethodInfo>();
            public bool Initialized;
        }

        private static readonly object Gate = new object();
        private static readonly Dictionary<string, ClassInfo> Classes = new Dictionary<string, ClassInfo>();
        private static readonly HashSet<Assembly> Registered = new HashSet<Assembly>();
        private static readonly Dictionary<string, MethodInfo> PeerMethods = new Dictionary<string, MethodInfo>();
        private static Dictionary<string, Type> _typeMap;
        private static bool _discovered;

        /// <summary>Registers the [JavaClass] types of an assembly.</summary>
        public static void Register(Assembly assembly)
        {
            lock (Gate)
            {
                if (!Registered.Add(assembly)) return;
                foreach (var type in assembly.GetTypes())
                {
                    foreach (var jc in type.GetCustomAttributes<JavaClassAttribute>())
                    {
                        var ci = GetOrAdd(jc.Name);
                        ci.Super = jc.Extends ?? ci.Super;
                        foreach (var m in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                        {
                            foreach (var jm in m.GetCustomAttributes<JavaMemberAttribute>())
                            {
                                if (jm.Id == "<clinit>") ci.Initializers.Add(m);
                                else ci.Members[jm.Id] = m;
                            }
                        }
                    }
                }
            }
        }

        private static ClassInfo GetOrAdd(string name)
        {
            if (!Classes.TryGetValue(name, out var ci)) Classes[name] = ci = new ClassInfo { Name = name };
            return ci;
        }

        private static ClassInfo Lookup(string name)
        {
            ClassInfo ci;
            lock (Gate)
            {
                if (!_discovered && !Classes.ContainsKey(name)) Discover();
                ci = GetOrAdd(name);
                if (ci.Initialized) return ci;
                ci.Initialized = true;
                foreach (var init in ci.Initializers) init.Invoke(null, BindingFlags.DoNotWrapExceptions, null, Array.Empty<object>(), null);
                return ci;
            }
        }

        /// <summary>The class loader step: loads replacement assemblies from the loaded set and the app's folder.</summary>
        private static void Discover()
        {
            _discovered = true;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (!asm.IsDynamic && asm.IsDefined(typeof(JavaReplacementsAttribute))) Register(asm);
            }
            var loaded = new HashSet<string>(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetName().Name), StringComparer.OrdinalIgnoreCase);
            foreach (var file in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
            {
                if (loaded.Contains(Path.GetFileNameWithoutExtension(file)) || !HasReplacementsAttribute(file)) continue;
                Register(AssemblyLoadContext.Default.LoadFromAssemblyPath(file));
            }
        }

        private static bool HasReplacementsAttribute(string file)
        {
            try
            {
                using (var stream = File.OpenRead(file))
                using (var pe = new PEReader(stream))
                {
                    if (!pe.HasMetadata) return false;
                    var md = pe.GetMetadataReader();
                    if (!md.IsAssembly) return false;
                    foreach (var h in md.GetAssemblyDefinition().GetCustomAttributes())
                    {
                        var ctor = md.GetCustomAttribute(h).Constructor;
                        if (ctor.Kind != HandleKind.MemberReference) continue;
                        var parent = md.GetMemberReference((MemberReferenceHandle) ctor).Parent;
                        if (parent.Kind == HandleKind.TypeReference && md.GetString(md.GetTypeReference((TypeReferenceHandle) parent).Name) == nameof(JavaReplacementsAttribute)) return true;
                    }
                }
            }
            catch (BadImageFormatException) { }
            catch (IOException) { }
            return false;
        }

        private static MethodInfo FindMember(string className, string id)
        {
            for (var name = className; name != null;)
            {
                var ci = Lookup(name);
                if (ci.Members.TryGetValue(id, out var m)) return m;
                name = ci.Super;
            }
            return null;
        }

        /// <summary>Whether the class (or a replaced superclass) has a replacement of the member.</summary>
        public static bool HasMember(string className, string id) => FindMember(className, id) != null;

        private static Exception NoSuchMember(string className, string id) =>
            new Java.Lang.Exception("java.lang.NoSuchMethodError: no replacement for " + className.Replace('/', '.') + "." + id);

        /// <summary>The JNI class name of a Java-side object.</summary>
        public static string ClassNameOf(object javaObject)
        {
            switch (javaObject)
            {
                case JavaInstance ji: return ji.ClassName;
                case string _: return "java/lang/String";
                case JavaClassRef _: return "java/lang/Class";
                case null: return null;
            }
            for (var t = javaObject.GetType(); t != null; t = t.BaseType)
            {
                var reg = t.GetCustomAttribute<RegisterAttribute>(false);
                if (reg != null) return reg.Name;
            }
            return javaObject is IList ? "java/util/ArrayList" : "java/lang/Object";
        }

        /// <summary>The bound managed type for a Java class name, if it is more derived than the one asked for.</summary>
        internal static Type ManagedTypeFor(string className, Type wanted)
        {
            if (className == null) return null;
            lock (Gate)
            {
                if (_typeMap == null)
                {
                    _typeMap = new Dictionary<string, Type>();
                    foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        if (asm.IsDynamic || (asm != typeof(JavaClasses).Assembly && !asm.GetReferencedAssemblies().Any(a => a.Name == "Mono.Android"))) continue;
                        Type[] types;
                        try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                        foreach (var t in types)
                        {
                            var reg = t.GetCustomAttribute<RegisterAttribute>(false);
                            if (reg != null && !t.IsInterface && !_typeMap.ContainsKey(reg.Name)) _typeMap[reg.Name] = t;
                        }
                    }
                }
                return _typeMap.TryGetValue(className, out var type) && wanted.IsAssignableFrom(type) ? type : null;
            }
        }

        private static unsafe object[] Arguments(MethodInfo m, int skip, string signature, JniArgumentValue* args, object first)
        {
            var ps = m.GetParameters();
            var descriptors = JniSignature.Parameters(signature);
            var values = new object[ps.Length];
            if (skip == 1) values[0] = JavaHandles.ToManaged(first, ps[0].ParameterType);
            for (var i = 0; i < descriptors.Count && i + skip < ps.Length; i++)
            {
                values[i + skip] = JavaHandles.ToManaged(JniSignature.Decode(descriptors[i], args[i]), ps[i + skip].ParameterType);
            }
            return values;
        }

        private static object Call(MethodInfo m, object[] values) => m.Invoke(null, BindingFlags.DoNotWrapExceptions, null, values, null);

        public static unsafe object InvokeStatic(string className, string encodedMember, JniArgumentValue* args)
        {
            var m = FindMember(className, encodedMember) ?? throw NoSuchMember(className, encodedMember);
            return Call(m, Arguments(m, 0, encodedMember, args, null));
        }

        public static unsafe object InvokeInstance(string declaringClass, string encodedMember, IJavaPeerable self, JniArgumentValue* args)
        {
            var target = JavaHandles.JavaSide((IJavaObject) self);
            var m = (target is JavaInstance ji ? FindMember(ji.ClassName, encodedMember) : null) ?? FindMember(declaringClass, encodedMember);
            if (m == null)
            {
                // Only toString falls back to a default. Any other java.lang.Object method without
                // a replacement, such as hashCode, throws NoSuchMethodError here, where a JVM
                // would run Object's own method.
                if (encodedMember == "toString.()Ljava/lang/String;") return JavaToString(target);
                throw NoSuchMember(declaringClass, encodedMember);
            }
            return Call(m, Arguments(m, 1, encodedMember, args, target));
        }

        /// <summary>Creates a Java object of the class and runs its replaced constructor, if any.</summary>
        public static unsafe JavaInstance NewInstance(string className, string constructorSignature, JniArgumentValue* args)
        {
            var instance = new JavaInstance(className);
            var m = FindMember(className, "<init>." + constructorSignature);
            if (m != null) Call(m, Arguments(m, 1, constructorSignature, args, instance));
            else if (constructorSignature != "()V") throw NoSuchMember(className, "<init>." + constructorSignature);
            return instance;
        }

        private static string FieldName(string encodedMember)
        {
            var dot = encodedMember.IndexOf('.');
            return dot < 0 ? encodedMember : encodedMember.Substring(0, dot);
        }

        public static object GetStaticField(string className, string encodedMember)
        {
            var ci = Lookup(className);
            if (ci.Members.TryGetValue(encodedMember, out var getter)) return JavaHandles.FromManaged(Call(getter, Array.Empty<object>()));
            lock (ci.StaticFields) { return ci.StaticFields.TryGetValue(FieldName(encodedMember), out var v) ? v : null; }
        }

        /// <summary>Sets a static field (by "NAME" or "NAME.Ltype;"); replacements use it in their class initializer.</summary>
        public static void SetStaticField(string className, string encodedMember, object value)
        {
            var ci = Lookup(className);
            lock (ci.StaticFields) { ci.StaticFields[FieldName(encodedMember)] = JavaHandles.FromManaged(value); }
        }

        public static object GetInstanceField(string declaringClass, string encodedMember, IJavaPeerable self)
        {
            return JavaHandles.FieldsOf(JavaHandles.JavaSide((IJavaObject) self))[FieldName(encodedMember)];
        }

        public static void SetInstanceField(string declaringClass, string encodedMember, IJavaPeerable self, object value)
        {
            JavaHandles.FieldsOf(JavaHandles.JavaSide((IJavaObject) self))[FieldName(encodedMember)] = value;
        }

        /// <summary>Java's toString() of a Java-side object.</summary>
        public static string JavaToString(object target)
        {
            switch (target)
            {
                case null: return null;
                case string s: return s;
                case JavaInstance ji:
                    var m = FindMember(ji.ClassName, "toString.()Ljava/lang/String;");
                    return m != null ? (string) Call(m, new object[] { ji }) : ji.ToString();
                default: return target.ToString();
            }
        }

        /// <summary>
        /// A call from the Java side into an object: a replaced Java object runs its replacement; a
        /// managed peer (a callable wrapper, e.g. a listener implemented in C#) runs the managed
        /// method registered with [Register(name, signature, …)].
        /// </summary>
        public static object CallMethod(object target, string name, string signature, params object[] args)
        {
            if (target == null) throw new Java.Lang.Exception("java.lang.NullPointerException: " + name);
            args = args ?? Array.Empty<object>();
            var id = name + "." + signature;
            MethodInfo m;
            if (target is JavaInstance ji)
            {
                m = FindMember(ji.ClassName, id) ?? throw NoSuchMember(ji.ClassName, id);
                var ps = m.GetParameters();
                var values = new object[ps.Length];
                values[0] = ji;
                for (var i = 1; i < ps.Length && i - 1 < args.Length; i++) values[i] = JavaHandles.ToManaged(JavaHandles.FromManaged(args[i - 1]), ps[i].ParameterType);
                return Call(m, values);
            }
            var peer = JavaHandles.PeerOf(target) ?? throw new Java.Lang.Exception("java.lang.NoSuchMethodError: " + id);
            m = RegisteredMethod(peer.GetType(), name, signature) ?? throw NoSuchMember(ClassNameOf(peer), id);
            var mps = m.GetParameters();
            var managedArgs = new object[mps.Length];
            for (var i = 0; i < mps.Length && i < args.Length; i++) managedArgs[i] = JavaHandles.ToManaged(JavaHandles.FromManaged(args[i]), mps[i].ParameterType);
            return m.Invoke(peer, BindingFlags.DoNotWrapExceptions, null, managedArgs, null);
        }

        private static MethodInfo RegisteredMethod(Type type, string name, string signature)
        {
            var key = type.AssemblyQualifiedName + "|" + name + signature;
            lock (PeerMethods)
            {
                if (PeerMethods.TryGetValue(key, out var cached)) return cached;
            }
            MethodInfo found = null;
            bool Matches(MethodInfo mi)
            {
                var reg = mi.GetCustomAttribute<RegisterAttribute>(false);
                return reg != null && reg.Name == name && reg.Signature == signature;
            }
            for (var t = type; t != null && found == null; t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(Matches);
            }
            if (found == null)
            {
                found = type.GetInterfaces().SelectMany(i => i.GetMethods()).FirstOrDefault(Matches);
            }
            lock (PeerMethods) { PeerMethods[key] = found; }
            return found;
        }
    }

    /// <summary>Reads JNI signatures: "(ILjava/lang/String;[B)V".</summary>
    internal static class JniSignature
    {
        public static List<string> Parameters(string encoded)
        {
            var list = new List<string>();
            var start = encoded.IndexOf('(');
            if (start < 0) return list;
            var i = start + 1;
            while (i < encoded.Length && encoded[i] != ')')
            {
                var begin = i;
                while (encoded[i] == '[') i++;
                if (encoded[i] == 'L') i = encoded.IndexOf(';', i);
                i++;
                list.Add(encoded.Substring(begin, i - begin));
            }
            return list;
        }

        public static object Decode(string descriptor, JniArgumentValue value)
        {
            switch (descriptor[0])
            {
                case 'Z': return value.z;
                case 'B': return value.b;
                case 'C': return value.c;
                case 'S': return value.s;
                case 'I': return value.i;
                case 'J': return value.j;
                case 'F': return value.f;
                case 'D': return value.d;
                default: return JavaHandles.Target(value.l);
            }
        }
    }
}
