// Stand-in for Java.Interop's JniPeerMembers family (used by generated bindings): instead of
// calling into a JVM, each member call is dispatched by Java class name and encoded member
// ("name.(signature)") to the managed replacement registered in JavaClasses.
using System;
using System.Runtime.InteropServices;

namespace Java.Interop
{
    public interface IJavaPeerable : IDisposable
    {
        JniObjectReference PeerReference { get; }

        JniPeerMembers JniPeerMembers { get; }
    }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle) { Handle = handle; }

        public IntPtr Handle { get; }

        public bool IsValid => Handle != IntPtr.Zero;
    }

    /// <summary>One JNI argument slot (jvalue): a union of the primitive types and a handle.</summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset(0)] internal bool z;
        [FieldOffset(0)] internal sbyte b;
        [FieldOffset(0)] internal char c;
        [FieldOffset(0)] internal short s;
        [FieldOffset(0)] internal int i;
        [FieldOffset(0)] internal long j;
        [FieldOffset(0)] internal float f;
        [FieldOffset(0)] internal double d;
        [FieldOffset(0)] internal IntPtr l;

        public JniArgumentValue(bool value) : this() { z = value; }
        public JniArgumentValue(sbyte value) : this() { b = value; }
        public JniArgumentValue(char value) : this() { c = value; }
        public JniArgumentValue(short value) : this() { s = value; }
        public JniArgumentValue(int value) : this() { i = value; }
        public JniArgumentValue(long value) : this() { j = value; }
        public JniArgumentValue(float value) : this() { f = value; }
        public JniArgumentValue(double value) : this() { d = value; }
        public JniArgumentValue(IntPtr value) : this() { l = value; }
        public JniArgumentValue(JniObjectReference value) : this() { l = value.Handle; }
    }

    public sealed class JniType
    {
        private IntPtr _classRef;

        public JniType(string name) { Name = name; }

        public string Name { get; }

        /// <summary>
        /// The class reference is created on the first read and then cached. Java.Interop's JniType
        /// constructor, by contrast, looks the class up at once and throws if it is missing.
        /// </summary>
        public JniObjectReference PeerReference
        {
            get
            {
                if (_classRef == IntPtr.Zero)
                {
                    _classRef = JavaHandles.NewRef(JavaClassRef.For(Name));
                }
                return new JniObjectReference(_classRef);
            }
        }
    }

    public class JniPeerMembers
    {
        private JniType _type;

        /// <summary>Side-effect-free: the class is only looked up when a member is used.</summary>
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            InstanceFields = new JniInstanceFields(this);
            StaticMethods = new JniStaticMethods(this);
            StaticFields = new JniStaticFields(this);
        }

        public string JniPeerTypeName { get; }

        public Type ManagedPeerType { get; }

        public JniType JniPeerType => _type ?? (_type = new JniType(JniPeerTypeName));

        public JniInstanceMethods InstanceMethods { get; }

        public JniInstanceFields InstanceFields { get; }

        public JniStaticMethods StaticMethods { get; }

        public JniStaticFields StaticFields { get; }

        private static JniObjectReference Ref(object javaValue) => new JniObjectReference(JavaHandles.NewRef(javaValue));

        public sealed unsafe class JniInstanceMethods
        {
            private readonly JniPeerMembers _members;

            internal JniInstanceMethods(JniPeerMembers members) { _members = members; }

            /// <summary>
            /// In this stub declaringType is ignored and the constructor always runs here. In
            /// Java.Interop, declaringType decides whether the object is built with its constructor
            /// or only allocated for FinishCreateInstance to finish.
            /// </summary>
            public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
            {
                var instance = JavaClasses.NewInstance(_members.JniPeerTypeName, constructorSignature, parameters);
                return Ref(instance);
            }

            /// <summary>
            /// Nothing runs here, unlike Java.Interop, where this step may call the constructor on
            /// an object that StartCreateInstance only allocated.
            /// </summary>
            public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
            {
                // The Java object was fully built in StartCreateInstance; SetHandle bound the peer.
            }

            private object Invoke(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return JavaClasses.InvokeInstance(_members.JniPeerTypeName, encodedMember, self, parameters);
            }

            public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Invoke(encodedMember, self, parameters);

            public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Convert.ToBoolean(Invoke(encodedMember, self, parameters));

            public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Convert.ToInt32(Invoke(encodedMember, self, parameters));

            public long InvokeVirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Convert.ToInt64(Invoke(encodedMember, self, parameters));

            public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Ref(JavaHandles.FromManaged(Invoke(encodedMember, self, parameters)));
        }

        public sealed unsafe class JniStaticMethods
        {
            private readonly JniPeerMembers _members;

            internal JniStaticMethods(JniPeerMembers members) { _members = members; }

            private object Invoke(string encodedMember, JniArgumentValue* parameters)
            {
                return JavaClasses.InvokeStatic(_members.JniPeerTypeName, encodedMember, parameters);
            }

            public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) => Invoke(encodedMember, parameters);

            public bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters) => Convert.ToBoolean(Invoke(encodedMember, parameters));

            public int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters) => Convert.ToInt32(Invoke(encodedMember, parameters));

            public long InvokeInt64Method(string encodedMember, JniArgumentValue* parameters) => Convert.ToInt64(Invoke(encodedMember, parameters));

            public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => Ref(JavaHandles.FromManaged(Invoke(encodedMember, parameters)));
        }

        public sealed class JniInstanceFields
        {
            private readonly JniPeerMembers _members;

            internal JniInstanceFields(JniPeerMembers members) { _members = members; }

            private object Get(string encodedMember, IJavaPeerable self) => JavaClasses.GetInstanceField(_members.JniPeerTypeName, encodedMember, self);

            private void Set(string encodedMember, IJavaPeerable self, object value) => JavaClasses.SetInstanceField(_members.JniPeerTypeName, encodedMember, self, value);

            /// <summary>
            /// A null from JavaClasses reads as false or zero in this stub. A real JNI primitive
            /// field read returns the value itself and can never give null.
            /// </summary>
            public bool GetBooleanValue(string encodedMember, IJavaPeerable self) => Convert.ToBoolean(Get(encodedMember, self) ?? false);

            public int GetInt32Value(string encodedMember, IJavaPeerable self) => Convert.ToInt32(Get(encodedMember, self) ?? 0);

            public long GetInt64Value(string encodedMember, IJavaPeerable self) => Convert.ToInt64(Get(encodedMember, self) ?? 0L);

            public double GetDoubleValue(string encodedMember, IJavaPeerable self) => Convert.ToDouble(Get(encodedMember, self) ?? 0d);

            public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self) => Ref(Get(encodedMember, self));

            public void SetValue(string encodedMember, IJavaPeerable self, bool value) => Set(encodedMember, self, value);

            public void SetValue(string encodedMember, IJavaPeerable self, int value) => Set(encodedMember, self, value);

            public void SetValue(string encodedMember, IJavaPeerable self, long value) => Set(encodedMember, self, value);

            public void SetValue(string encodedMember, IJavaPeerable self, double value) => Set(encodedMember, self, value);

            public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) => Set(encodedMember, self, JavaHandles.Target(value.Handle));
        }

        public sealed class JniStaticFields
        {
            private readonly JniPeerMembers _members;

            internal JniStaticFields(JniPeerMembers members) { _members = members; }

            private object Get(string encodedMember) => JavaClasses.GetStaticField(_members.JniPeerTypeName, encodedMember);

            private void Set(string encodedMember, object value) => JavaClasses.SetStaticField(_members.JniPeerTypeName, encodedMember, value);

            /// <summary>
            /// Static field reads also turn a null value into false or zero, just as instance field
            /// reads do.
            /// </summary>
            public bool GetBooleanValue(string encodedMember) => Convert.ToBoolean(Get(encodedMember) ?? false);

            public int GetInt32Value(string encodedMember) => Convert.ToInt32(Get(encodedMember) ?? 0);

            public long GetInt64Value(string encodedMember) => Convert.ToInt64(Get(encodedMember) ?? 0L);

            public float GetSingleValue(string encodedMember) => Convert.ToSingle(Get(encodedMember) ?? 0f);

            public JniObjectReference GetObjectValue(string encodedMember) => Ref(Get(encodedMember));

            public void SetValue(string encodedMember, bool value) => Set(encodedMember, value);

            public void SetValue(string encodedMember, int value) => Set(encodedMember, value);

            public void SetValue(string encodedMember, long value) => Set(encodedMember, value);

            public void SetValue(string encodedMember, float value) => Set(encodedMember, value);

            public void SetValue(string encodedMember, JniObjectReference value) => Set(encodedMember, JavaHandles.Target(value.Handle));
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method, AllowMultiple = false)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute(string[] typeParameters) { TypeParameters = typeParameters; }

        public string[] TypeParameters { get; }
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor, AllowMultiple = false)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute() { }

        public ExportAttribute(string name) { Name = name; }

        public string Name { get; }
    }
}
