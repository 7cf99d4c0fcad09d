// Stand-in for Mono.Android's java.lang value classes (Enum, Number, Integer, Long), Thread and
// Runnable. Boxed numbers carry their value on the managed side.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public abstract class Enum : Object
    {
        protected Enum() { }

        protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public abstract class Number : Object
    {
        protected Number() { }

        protected Number(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract int IntValue();

        public abstract long LongValue();
    }

    public sealed class Integer : Number
    {
        private readonly int _value;

        public Integer(int value) { _value = value; }

        public override int IntValue() => _value;

        public override long LongValue() => _value;

        public override string ToString() => _value.ToString(System.Globalization.CultureInfo.InvariantCulture);

        public override bool Equals(object obj) => obj is Integer other && other._value == _value;

        public override int GetHashCode() => _value;

        // As in Mono.Android, a null Integer throws here.
        public static explicit operator int(Integer value) => value.IntValue();
    }

    public sealed class Long : Number
    {
        private readonly long _value;

        public Long(long value) { _value = value; }

        public override int IntValue() => unchecked((int) _value);

        public override long LongValue() => _value;

        public override string ToString() => _value.ToString(System.Globalization.CultureInfo.InvariantCulture);

        public override bool Equals(object obj) => obj is Long other && other._value == _value;

        public override int GetHashCode() => _value.GetHashCode();

        public static explicit operator long(Long value) => value.LongValue();
    }

    public class Thread : Object
    {
        [ThreadStatic]
        private static Thread _current;

        private readonly System.Threading.Thread _thread;

        private Thread(System.Threading.Thread thread) { _thread = thread; }

        public static Thread CurrentThread() => _current ?? (_current = new Thread(System.Threading.Thread.CurrentThread));

        /// <summary>
        /// Id and Name come from the managed thread, not from a Java thread, so they need not match
        /// Android, where the main thread is named main and Java numbers its own ids.
        /// </summary>
        public long Id => _thread.ManagedThreadId;

        public string Name => _thread.Name ?? ("Thread-" + _thread.ManagedThreadId);
    }

    public interface IRunnable : IJavaObject
    {
        void Run();
    }

    public sealed class Runnable : Object, IRunnable
    {
        private readonly Action _handler;

        public Runnable(Action handler) { _handler = handler; }

        public void Run() => _handler?.Invoke();
    }
}
