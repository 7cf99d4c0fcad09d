/*
 * Wraps a Java parser class and its nested record type, so managed code can build a parser from
 * four strings, call parse on a text input and get back a list of records. Each AtexObject
 * property reads or writes one Java field through the nested _members table, so every get and set
 * crosses into Java and nothing is cached on the managed side. Parse wraps the Java ArrayList it
 * gets back as a managed IList, and n_Parse_Ljava_lang_String_ goes the other way when Java calls
 * a managed override. AtexObject.FromString is a second way to get a single record, from one
 * string and without a parser.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Lorrevio.Readersdk.Readertools.Xml.Atex
{
    [Register("com/lorrevio/readersdk/readertools/xml/atex/PS_AtexHandler", DoNotGenerateAcw=true)]
    public class PS_AtexHandler : global::Java.Lang.Object
    {
        /// <summary>
        /// Cached connector delegate for parse, set the first time
        /// GetParse_Ljava_lang_String_Handler runs and reused after that.
        /// </summary>
        static Delegate cb_parse_Ljava_lang_String_;
        /// <summary>
        /// Handle of the outer Java parser class; here _members is the outer table, not
        /// AtexObject's.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        protected PS_AtexHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe PS_AtexHandler (string eid, string eName, string pid, string pubName) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means Java is activating an object it already made, so the four
            // strings are neither converted nor passed on.
            if (Handle != IntPtr.Zero)
                return;

            // Each argument becomes a Java local reference that must outlive both creation calls
            // and is deleted only in the finally block.
            IntPtr native_eid = JNIEnv.NewString (eid);
            IntPtr native_eName = JNIEnv.NewString (eName);
            IntPtr native_pid = JNIEnv.NewString (pid);
            IntPtr native_pubName = JNIEnv.NewString (pubName);
            try {
                // Slot order must match the constructor signature: eid, eName, pid, pubName.
                // Swapping two slots still passes type checks but sends values to the wrong
                // parameters.
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue (native_eid);
                __args [1] = new JniArgumentValue (native_eName);
                __args [2] = new JniArgumentValue (native_pid);
                __args [3] = new JniArgumentValue (native_pubName);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // FinishCreateInstance is given the same signature and arguments as
                // StartCreateInstance, so the Java constructor runs with these four values.
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_eid);
                JNIEnv.DeleteLocalRef (native_eName);
                JNIEnv.DeleteLocalRef (native_pid);
                JNIEnv.DeleteLocalRef (native_pubName);
            }
        }

        /// <summary>
        /// Returns the connector used when a managed subclass overrides Parse; the delegate is made
        /// once and then cached in cb_parse_Ljava_lang_String_.
        /// </summary>
        static Delegate GetParse_Ljava_lang_String_Handler ()
        {
            if (cb_parse_Ljava_lang_String_ == null)
                cb_parse_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Parse_Ljava_lang_String_);
            return cb_parse_Ljava_lang_String_;
        }

        /// <summary>
        /// Java calls in here. The caller's string reference is borrowed, not owned, and the
        /// managed list from Parse is turned into a local Java list handle for the return value.
        /// </summary>
        static IntPtr n_Parse_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native__in)
        {
            global::Com.Lorrevio.Readersdk.Readertools.Xml.Atex.PS_AtexHandler __this = global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Readertools.Xml.Atex.PS_AtexHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string __in = JNIEnv.GetString (native__in, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JavaList<global::Com.Lorrevio.Readersdk.Readertools.Xml.Atex.PS_AtexHandler.AtexObject>.ToLocalJniHandle (__this.Parse (__in));
            return __ret;
        }

        /// <summary>
        /// The Java method is declared to return java.util.ArrayList; on the managed side it
        /// appears as an IList of AtexObject.
        /// </summary>
        [Register ("parse", "(Ljava/lang/String;)Ljava/util/ArrayList;", "GetParse_Ljava_lang_String_Handler")]
        public virtual unsafe IList<PS_AtexHandler.AtexObject> Parse (string @in)
        {
            // The argument's local reference is deleted in finally, so it is freed even when parse
            // throws on the Java side.
            IntPtr native__in = JNIEnv.NewString (@in);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native__in);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("parse.(Ljava/lang/String;)Ljava/util/ArrayList;", this, __args);
                // TransferLocalRef hands the returned list reference to the JavaList wrapper, so
                // it is not deleted here.
                return JavaList<PS_AtexHandler.AtexObject>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native__in);
            }
        }

        /// <summary>
        /// Member table for the outer parser class. AtexObject declares its own _members, because
        /// each wrapper is bound to a different Java class.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/readertools/xml/atex/PS_AtexHandler", typeof (PS_AtexHandler));

        /// <summary>
        /// Each property maps to one Java instance field and finds it by the string it passes,
        /// which pairs the field name with its JNI type descriptor, such as Ljava/lang/String; for
        /// strings.
        /// </summary>
        [Register("com/lorrevio/readersdk/readertools/xml/atex/PS_AtexHandler$AtexObject", DoNotGenerateAcw=true)]
        public class AtexObject : global::Java.Lang.Object
        {
            [Register("advertType")]
            public string AdvertType {
                // Reads the field as an object reference and converts it to a managed string;
                // TransferLocalRef lets GetString free that reference once the text is copied.
                get {
                    return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("advertType.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    // The new Java string is only needed until SetValue stores it in the field, so
                    // its local reference is deleted afterwards; the field itself keeps the string
                    // alive.
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue ("advertType.Ljava/lang/String;", this, new JniObjectReference (native_value));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            [Register("advertiserID")]
            public string AdvertiserID {
                get {
                    // A null Java field comes back as a null managed string, not an empty one, so
                    // callers should check for null before using the value.
                    return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("advertiserID.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue ("advertiserID.Ljava/lang/String;", this, new JniObjectReference (native_value));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            [Register("advertiserName")]
            public string AdvertiserName {
                get {
                    // Each get builds a new managed string from the Java field, so two reads
                    // should be compared by value, not by reference.
                    return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("advertiserName.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue ("advertiserName.Ljava/lang/String;", this, new JniObjectReference (native_value));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            /// <summary>
            /// Alpha is stored as text like the colour fields, not as a number, so callers get the
            /// raw string and must convert it themselves.
            /// </summary>
            [Register("bgAlpha")]
            public string BgAlpha {
                get {
                    return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("bgAlpha.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue ("bgAlpha.Ljava/lang/String;", this, new JniObjectReference (native_value));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            [Register("bgColour")]
            public string BgColour {
                get {
                    return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("bgColour.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue ("bgColour.Ljava/lang/String;", this, new JniObjectReference (native_value));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            /// <summary>
            /// BitmapFile, File and FileExt are three separate Java fields; setting one through
            /// this wrapper does not change the others.
            /// </summary>
            [Register("bitmapFile")]
            public string BitmapFile {
                get {
                    return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("bitmapFile.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue ("bitmapFile.Ljava/lang/String;", this, new JniObjectReference (native_value));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            [Register("borderAlpha")]
            public string BorderAlpha {
                get {
                    return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("borderAlpha.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue ("borderAlpha.Ljava/lang/String;", this, new JniObjectReference (native_value));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            [Register("borderColour")]
            public string BorderColour {
                get {
                    return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("borderColour.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue ("borderColour.Ljava/lang/String;", this, new JniObjectReference (native_value));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            [Register("desc")]
            public string Desc {
                get {
                    return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("desc.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue ("desc.Ljava/lang/String;", this, new JniObjectReference (native_value));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            /// <summary>
            /// Shares its name with a constructor parameter of the outer parser, but this property
            /// only reads and writes the field on the AtexObject it is called on.
            /// </summary>
            [Register("eName")]
            public string EName {
                get {
                    return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("eName.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue ("eName.Ljava/lang/String;", this, new JniObjectReference (native_value));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            [Register("eid")]
            public string Eid {
                get {
                    return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("eid.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue ("eid.Ljava/lang/String;", this, new JniObjectReference (native_value));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            [Register("file")]
            public string File {
                get {
                    return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("file.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue ("file.Ljava/lang/String;", this, new JniObjectReference (native_value));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            [Register("fileExt")]
            public string FileExt {
                get {
                    return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("fileExt.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue ("fileExt.Ljava/lang/String;", this, new JniObjectReference (native_value));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            /// <summary>
            /// Primitive fields use typed accessors with descriptor D for double, so no local
            /// reference is made and the setter has nothing to free.
            /// </summary>
            [Register("height")]
            public double Height {
                get {
                    var __ret = _members.InstanceFields.GetDoubleValue ("height.D", this);
                    return __ret;
                }
                set {
                    try {
                        _members.InstanceFields.SetValue ("height.D", this, value);
                    } finally {
                    }
                }
            }

            /// <summary>
            /// Z is the JNI descriptor for a Java boolean; the value is passed in and out directly,
            /// with no conversion object.
            /// </summary>
            [Register("isAdvert")]
            public bool IsAdvert {
                get {
                    var __ret = _members.InstanceFields.GetBooleanValue ("isAdvert.Z", this);
                    return __ret;
                }
                set {
                    try {
                        _members.InstanceFields.SetValue ("isAdvert.Z", this, value);
                    } finally {
                    }
                }
            }

            [Register("pid")]
            public string Pid {
                get {
                    return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("pid.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue ("pid.Ljava/lang/String;", this, new JniObjectReference (native_value));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            [Register("pnum")]
            public int Pnum {
                get {
                    var __ret = _members.InstanceFields.GetInt32Value ("pnum.I", this);
                    return __ret;
                }
                set {
                    try {
                        _members.InstanceFields.SetValue ("pnum.I", this, value);
                    } finally {
                    }
                }
            }

            [Register("pubName")]
            public string PubName {
                get {
                    return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("pubName.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue ("pubName.Ljava/lang/String;", this, new JniObjectReference (native_value));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            /// <summary>
            /// Read from Java on every access, so a change made to the field on the Java side is
            /// seen on the next get with no refresh step.
            /// </summary>
            [Register("readyToRender")]
            public bool ReadyToRender {
                get {
                    var __ret = _members.InstanceFields.GetBooleanValue ("readyToRender.Z", this);
                    return __ret;
                }
                set {
                    try {
                        _members.InstanceFields.SetValue ("readyToRender.Z", this, value);
                    } finally {
                    }
                }
            }

            /// <summary>
            /// Source, Target and Tracking follow the same string pattern: a local reference is
            /// made per set, deleted after the store, and read back fresh per get.
            /// </summary>
            [Register("source")]
            public string Source {
                get {
                    return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("source.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue ("source.Ljava/lang/String;", this, new JniObjectReference (native_value));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            [Register("target")]
            public string Target {
                get {
                    return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("target.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue ("target.Ljava/lang/String;", this, new JniObjectReference (native_value));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            [Register("tracking")]
            public string Tracking {
                get {
                    return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("tracking.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue ("tracking.Ljava/lang/String;", this, new JniObjectReference (native_value));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            [Register("type")]
            public string Type {
                get {
                    return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("type.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue ("type.Ljava/lang/String;", this, new JniObjectReference (native_value));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            /// <summary>
            /// A Java double field that was never assigned holds 0.0, so a record whose size was
            /// never set reports 0 here instead of failing.
            /// </summary>
            [Register("width")]
            public double Width {
                get {
                    var __ret = _members.InstanceFields.GetDoubleValue ("width.D", this);
                    return __ret;
                }
                set {
                    try {
                        _members.InstanceFields.SetValue ("width.D", this, value);
                    } finally {
                    }
                }
            }

            /// <summary>
            /// Xpos and Ypos are separate fields, each read in its own call, so reading a position
            /// pair is not a single step if another thread writes between them.
            /// </summary>
            [Register("xpos")]
            public double Xpos {
                get {
                    var __ret = _members.InstanceFields.GetDoubleValue ("xpos.D", this);
                    return __ret;
                }
                set {
                    try {
                        _members.InstanceFields.SetValue ("xpos.D", this, value);
                    } finally {
                    }
                }
            }

            [Register("ypos")]
            public double Ypos {
                get {
                    var __ret = _members.InstanceFields.GetDoubleValue ("ypos.D", this);
                    return __ret;
                }
                set {
                    try {
                        _members.InstanceFields.SetValue ("ypos.D", this, value);
                    } finally {
                    }
                }
            }
            /// <summary>
            /// Inside AtexObject the name _members refers to the nested field, which hides the
            /// outer class's, so this returns the record class handle, not the parser's.
            /// </summary>
            internal new static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java AtexObject, such as each element read from Parse or the
            /// result of FromString. No public constructor is declared, so managed callers get
            /// records from those calls or from a subclass.
            /// </summary>
            protected AtexObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            /// <summary>
            /// Static Java call, so no instance is needed. GetObject takes over the returned local
            /// reference and wraps it, and a null Java result gives null.
            /// </summary>
            [Register ("fromString", "(Ljava/lang/String;)Lcom/lorrevio/readersdk/readertools/xml/atex/PS_AtexHandler$AtexObject;", "")]
            public static unsafe global::Com.Lorrevio.Readersdk.Readertools.Xml.Atex.PS_AtexHandler.AtexObject FromString (string str)
            {
                IntPtr native_str = JNIEnv.NewString (str);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_str);
                    var __rm = _members.StaticMethods.InvokeObjectMethod ("fromString.(Ljava/lang/String;)Lcom/lorrevio/readersdk/readertools/xml/atex/PS_AtexHandler$AtexObject;", __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Lorrevio.Readersdk.Readertools.Xml.Atex.PS_AtexHandler.AtexObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Frees the argument's local reference after the call, whether FromString
                    // returns normally or throws.
                    JNIEnv.DeleteLocalRef (native_str);
                }
            }

            /// <summary>
            /// Member table bound to the nested Java class; every property accessor and FromString
            /// above looks up its field or method through it.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/lorrevio/readersdk/readertools/xml/atex/PS_AtexHandler$AtexObject", typeof (PS_AtexHandler.AtexObject));
        }
    }
}
