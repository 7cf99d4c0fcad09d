// Stand-in for Android's architecture-components lifecycle (Android.Arch.Lifecycle as Xamarin binds
// it): ProcessLifecycleOwner's lifecycle moves with the activities (driven by the stand-in's
// activity manager) and calls observers' methods marked [Lifecycle.Event.OnStart] and so on.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Android.Arch.Lifecycle
{
    public interface ILifecycleObserver : IJavaObject { }

    public interface ILifecycleOwner : IJavaObject
    {
        Lifecycle Lifecycle { get; }
    }

    public abstract class Lifecycle : Java.Lang.Object
    {
        public abstract void AddObserver(ILifecycleObserver observer);
        public abstract void RemoveObserver(ILifecycleObserver observer);
        public abstract State CurrentState { get; }

        public enum State
        {
            Destroyed = 0,
            Initialized = 1,
            Created = 2,
            Started = 3,
            Resumed = 4,
        }

        /// <summary>Lifecycle.Event: the attributes that mark an observer's methods for each event.</summary>
        public sealed class Event
        {
            private Event() { }

            [AttributeUsage(AttributeTargets.Method)] public sealed class OnCreateAttribute : Attribute { }
            [AttributeUsage(AttributeTargets.Method)] public sealed class OnStartAttribute : Attribute { }
            [AttributeUsage(AttributeTargets.Method)] public sealed class OnResumeAttribute : Attribute { }
            [AttributeUsage(AttributeTargets.Method)] public sealed class OnPauseAttribute : Attribute { }
            [AttributeUsage(AttributeTargets.Method)] public sealed class OnStopAttribute : Attribute { }
            [AttributeUsage(AttributeTargets.Method)] public sealed class OnDestroyAttribute : Attribute { }
            [AttributeUsage(AttributeTargets.Method)] public sealed class OnAnyAttribute : Attribute { }
        }
    }

    public class LifecycleRegistry : Lifecycle
    {
        private readonly List<ILifecycleObserver> _observers = new List<ILifecycleObserver>();
        private State _state = State.Initialized;

        /// <summary>
        /// The provider argument is ignored in this stub; Android's registry keeps a weak reference
        /// to it.
        /// </summary>
        public LifecycleRegistry(ILifecycleOwner provider) { }

        public override State CurrentState => _state;

        public override void AddObserver(ILifecycleObserver observer)
        {
            if (_observers.Contains(observer)) return;
            _observers.Add(observer);
            // A new observer is brought up to the current state, event by event.
            for (var s = State.Created; s <= _state; s++)
                Dispatch(observer, UpEvent(s));
        }

        public override void RemoveObserver(ILifecycleObserver observer) => _observers.Remove(observer);

        public void MarkState(State state) => SetState(state);

        /// <summary>Moves to a state, sending each event on the way to every observer.</summary>
        public void SetState(State target)
        {
            while (_state != target)
            {
                Type ev;
                if (target > _state)
                {
                    _state++;
                    ev = UpEvent(_state);
                }
                else
                {
                    ev = DownEvent(_state);
                    _state--;
                }
                if (ev == null) continue;
                // Every observer gets the event in the order it was added, down moves included;
                // Android notifies observers in reverse order of addition when the state moves
                // down.
                foreach (var o in _observers.ToList())
                    Dispatch(o, ev);
            }
        }

        private static Type UpEvent(State reached)
        {
            switch (reached)
            {
                case State.Created: return typeof(Event.OnCreateAttribute);
                case State.Started: return typeof(Event.OnStartAttribute);
                case State.Resumed: return typeof(Event.OnResumeAttribute);
                default: return null;
            }
        }

        private static Type DownEvent(State leaving)
        {
            switch (leaving)
            {
                case State.Resumed: return typeof(Event.OnPauseAttribute);
                case State.Started: return typeof(Event.OnStopAttribute);
                case State.Created: return typeof(Event.OnDestroyAttribute);
                default: return null;
            }
        }

        private static void Dispatch(ILifecycleObserver observer, Type eventAttribute)
        {
            if (eventAttribute == null) return;
            foreach (var m in observer.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                // Only parameterless methods are called here; Android's lifecycle methods may also
                // take the owner as a parameter, and ON_ANY methods may also take the event.
                if (m.GetParameters().Length != 0) continue;
                if (m.IsDefined(eventAttribute, true) || m.IsDefined(typeof(Event.OnAnyAttribute), true))
                {
                    try { m.Invoke(observer, null); }
                    catch (TargetInvocationException e) { throw e.InnerException ?? e; }
                }
            }
        }
    }

    public class ProcessLifecycleOwner : Java.Lang.Object, ILifecycleOwner
    {
        private static readonly ProcessLifecycleOwner Instance = new ProcessLifecycleOwner();

        private ProcessLifecycleOwner() { Registry = new LifecycleRegistry(this); }

        internal LifecycleRegistry Registry { get; }

        public static ILifecycleOwner Get() => Instance;

        public Lifecycle Lifecycle => Registry;
    }
}

namespace AndroidStandIn
{
    internal static class LifecycleRegistryHolder
    {
        public static Android.Arch.Lifecycle.LifecycleRegistry Process
            => (Android.Arch.Lifecycle.LifecycleRegistry)Android.Arch.Lifecycle.ProcessLifecycleOwner.Get().Lifecycle;
    }
}
