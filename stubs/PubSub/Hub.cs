// Stand-in for the NuGet package "PubSub" (an in-process publish/subscribe hub offered as extension
// methods on object). The package is not served here; this keeps its call shapes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace PubSub
{
    /// <summary>
    /// The process-wide hub. Handlers run synchronously on the publisher's thread, in subscription order.
    /// A subscriber is held weakly; its handlers are dropped once it has been collected.
    /// </summary>
    public class Hub
    {
        private class Handler
        {
            public Delegate Action;
            public WeakReference Sender;
            public Type Type;
        }

        private readonly object _locker = new object();
        private readonly List<Handler> _handlers = new List<Handler>();

        public static Hub Default { get; } = new Hub();

        public void Publish<T>(object sender, T data)
        {
            List<Handler> targets;
            lock (_locker)
            {
                _handlers.RemoveAll(h => !h.Sender.IsAlive);
                targets = _handlers.Where(h => h.Type.IsAssignableFrom(typeof(T))).ToList();
            }

            foreach (var handler in targets)
            {
                if (handler.Action is Action<T> action)
                {
                    action(data);
                }
                else
                {
                    handler.Action.DynamicInvoke(data);
                }
            }
        }

        public void Subscribe<T>(object subscriber, Action<T> handler)
        {
            if (subscriber == null || handler == null)
                return;

            lock (_locker)
            {
                _handlers.Add(new Handler { Action = handler, Sender = new WeakReference(subscriber), Type = typeof(T) });
            }
        }

        public void Unsubscribe<T>(object subscriber, Action<T> handler = null)
        {
            lock (_locker)
            {
                _handlers.RemoveAll(h => !h.Sender.IsAlive
                    || (ReferenceEquals(h.Sender.Target, subscriber)
                        && h.Type == typeof(T)
                        && (handler == null || h.Action.Equals(handler))));
            }
        }
    }

    /// <summary>
    /// The package's extension methods: any object can publish, subscribe and unsubscribe.
    /// </summary>
    public static class PubSubExtensions
    {
        private static readonly Hub Hub = Hub.Default;

        public static void Publish<T>(this object obj)
        {
            Hub.Publish(obj, default(T));
        }

        public static void Publish<T>(this object obj, T data)
        {
            Hub.Publish(obj, data);
        }

        public static void Subscribe<T>(this object obj, Action<T> handler)
        {
            Hub.Subscribe(obj, handler);
        }

        public static void Unsubscribe<T>(this object obj)
        {
            Hub.Unsubscribe<T>(obj);
        }

        public static void Unsubscribe<T>(this object obj, Action<T> handler)
        {
            Hub.Unsubscribe(obj, handler);
        }
    }
}
