/*
 * Static publish/subscribe bus that keys handlers by event-name strings. Subscribing methods
 * append a handler to the delegate stored under a name and create the entry on first use, seeded
 * with a shared no-op delegate. Unsubscribing methods remove a handler with -=, and publishing
 * methods invoke the stored delegate with the data object when the name is present. All state
 * lives in one static dictionary and one static default delegate, so handlers stay registered
 * across the whole process until removed. Publishing to a name nobody has subscribed to does
 * nothing.
 */
using System.Collections.Generic;
using UnityEngine;

public class MessageBus {

    /// <summary>
    /// Every handler takes one untyped payload; receivers cast it to whatever the publisher sent.
    /// </summary>
    public delegate void MessageHandler(object data);

    /// <summary>
    /// These names are static but not readonly, so reassigning one changes the key that later calls
    /// use.
    /// </summary>
    public static string OrientationChangeEvent = "ORIENTATION_CHANGE";
    public static string ChangeCoinsEvent = "CHANGE_COINS";
    public static string SuccessBuyEvent = "SUCCESS_BUY";
    public static string OpenGamesEvent = "OPEN_GAMES";
    public static string LoadMainConfigEvent = "LOAD_MAIN_CONFIG";
    public static string GameStateChangeEvent = "GAMESTATE_CHANGE";
    public static string SuccessValidationEvent = "SUCCESS_VALIDATION";
    public static string ChangeUrlEvent = "CHANGE_URL";
    /// <summary>
    /// One multicast delegate per event name. Entries are never removed from the dictionary.
    /// Because each entry starts with the no-op default in its chain, removing every added handler
    /// still leaves a non-null delegate, and publishing stays free of a NullReferenceException.
    /// </summary>
    private static Dictionary<string, MessageHandler> handlers = new Dictionary<string, MessageHandler>();
    /// <summary>
    /// Set lazily by whichever subscribing method first creates an entry; after that it is
    /// non-null, so later subscribing methods reuse it. Every lambda assigned here ends in an empty
    /// method, so which one wins does not change behaviour.
    /// </summary>
    private static MessageHandler defaultHandler;

    /// <summary>
    /// The -= operator removes the last matching occurrence in the invocation list. If the same
    /// handler was added twice, one copy stays and still runs. An unknown name is ignored, and
    /// removing a handler that is not present leaves the chain unchanged.
    /// </summary>
    public static void Unsubscribe(string eventName, MessageHandler handler) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName] -= handler;
        }
    }

    /// <summary>
    /// Runs every handler in subscription order, with the no-op default first. An exception in one
    /// handler stops the remaining ones and reaches the caller. The delegate instance is fetched
    /// before it runs, so handlers added or removed during dispatch only take effect on the next
    /// publish.
    /// </summary>
    public static void Publish(string eventName, object data) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName](data);
        }
    }

    /// <summary>
    /// Same body as Publish; every publishing method in this class has this identical body and they
    /// are interchangeable.
    /// </summary>
    public static void Broadcast(string eventName, object data) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName](data);
        }
    }

    /// <summary>
    /// Empty target that default delegates call; it exists only so those delegates have something
    /// to invoke.
    /// </summary>
    private static

        void EmptyHandlerA(object data) { }

    public static void Emit(string eventName, object data) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName](data);
        }
    }

    /// <summary>
    /// Trace: first Subscribe("X", h) with no default creates the no-op delegate and stores
    /// [default, h] under "X". A later Subscribe("X", g) stores [default, h, g]. Delegates are
    /// immutable, so += builds a new chain and defaultHandler itself is never altered.
    /// </summary>
    public static void Subscribe(string eventName, MessageHandler handler) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName] += handler;
        }
        else {
            if (defaultHandler == null) {
                // An anonymous method without a parameter list is accepted for MessageHandler and
                // ignores the data argument.
                defaultHandler = delegate { };
            }

            MessageHandler combined = defaultHandler;
            combined += handler;
            handlers.Add(eventName, combined);
        }
    }

    /// <summary>
    /// Same logic as Subscribe. Only its default lambda differs, and that lambda is used only if
    /// Register is the first call to create any entry.
    /// </summary>
    public static void Register(string eventName, MessageHandler handler) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName] += handler;
        }
        else {
            if (defaultHandler == null) {
                defaultHandler = delegate(object data) { EmptyHandlerA(data); };
            }

            MessageHandler combined = defaultHandler;
            combined += handler;
            handlers.Add(eventName, combined);
        }
    }

    /// <summary>
    /// Same as Unsubscribe: removes the last matching occurrence and ignores unknown names.
    /// </summary>
    public static void Unregister(string eventName, MessageHandler handler) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName] -= handler;
        }
    }

    private static

        void EmptyHandlerI(object data) {
        
    }

    public static void Dispatch(string eventName, object data) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName](data);
        }
    }

    /// <summary>
    /// Another subscribing variant. Entries created here share the same default as all others,
    /// because defaultHandler is class-wide, not per event.
    /// </summary>
    public static void Attach(string eventName, MessageHandler handler) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName] += handler;
        }
        else {
            if (defaultHandler == null) {
                defaultHandler = delegate(object data) { EmptyHandlerB(data); };
            }

            MessageHandler combined = defaultHandler;
            combined += handler;
            handlers.Add(eventName, combined);
        }
    }

    /// <summary>
    /// Unsubscribing variant with the same -= semantics; mixing it with any subscribing method on
    /// the same name works, since all of them edit the same dictionary entry.
    /// </summary>
    public static void Unbind(string eventName, MessageHandler handler) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName] -= handler;
        }
    }

    /// <summary>
    /// Subscribing variant; adding a handler that is already present adds it again, so it then runs
    /// twice per publish.
    /// </summary>
    public static void Bind(string eventName, MessageHandler handler) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName] += handler;
        }
        else {
            if (defaultHandler == null) {
                defaultHandler = delegate(object data) { EmptyHandlerC(data); };
            }

            MessageHandler combined = defaultHandler;
            combined += handler;
            handlers.Add(eventName, combined);
        }
    }

    public static void Send(string eventName, object data) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName](data);
        }
    }

    public static void Hook(string eventName, MessageHandler handler) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName] += handler;
        }
        else {
            if (defaultHandler == null) {
                defaultHandler = delegate(object data) { EmptyHandlerD(data); };
            }

            MessageHandler combined = defaultHandler;
            combined += handler;
            handlers.Add(eventName, combined);
        }
    }

    public static void Fire(string eventName, object data) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName](data);
        }
    }

    public static void Raise(string eventName, object data) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName](data);
        }
    }

    /// <summary>
    /// Subscribing variant; its default calls EmptyHandlerE, and so does Observe's.
    /// </summary>
    public static void Connect(string eventName, MessageHandler handler) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName] += handler;
        }
        else {
            if (defaultHandler == null) {
                defaultHandler = delegate(object data) { EmptyHandlerE(data); };
            }

            MessageHandler combined = defaultHandler;
            combined += handler;
            handlers.Add(eventName, combined);
        }
    }

    public static void Detach(string eventName, MessageHandler handler) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName] -= handler;
        }
    }

    public static void Disconnect(string eventName, MessageHandler handler) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName] -= handler;
        }
    }

    public static void Notify(string eventName, object data) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName](data);
        }
    }

    /// <summary>
    /// Subscribing variant with the same first-use seeding as Subscribe.
    /// </summary>
    public static void Join(string eventName, MessageHandler handler) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName] += handler;
        }
        else {
            if (defaultHandler == null) {
                defaultHandler = delegate(object data) { EmptyHandlerF(data); };
            }

            MessageHandler combined = defaultHandler;
            combined += handler;
            handlers.Add(eventName, combined);
        }
    }

    public static void Post(string eventName, object data) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName](data);
        }
    }

    public static void Signal(string eventName, object data) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName](data);
        }
    }

    private static

        void EmptyHandlerD(object data) { }

    public static void Trigger(string eventName, object data) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName](data);
        }
    }

    public static void Unlisten(string eventName, MessageHandler handler) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName] -= handler;
        }
    }

    /// <summary>
    /// Subscribing variant; the order in which handlers are added across all variants decides the
    /// order they run in.
    /// </summary>
    public static void Enlist(string eventName, MessageHandler handler) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName] += handler;
        }
        else {
            if (defaultHandler == null) {
                defaultHandler = delegate(object data) { EmptyHandlerG(data); };
            }

            MessageHandler combined = defaultHandler;
            combined += handler;
            handlers.Add(eventName, combined);
        }
    }

    public static void Follow(string eventName, MessageHandler handler) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName] += handler;
        }
        else {
            if (defaultHandler == null) {
                defaultHandler = delegate(object data) { EmptyHandlerH(data); };
            }

            MessageHandler combined = defaultHandler;
            combined += handler;
            handlers.Add(eventName, combined);
        }
    }

    public static void Propagate(string eventName, object data) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName](data);
        }
    }

    private static

        void EmptyHandlerB(object data) { }

    public static void Announce(string eventName, object data) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName](data);
        }
    }

    public static void Relay(string eventName, object data) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName](data);
        }
    }

    public static void Forward(string eventName, object data) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName](data);
        }
    }

    public static void Convey(string eventName, object data) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName](data);
        }
    }

    public static void Push(string eventName, object data) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName](data);
        }
    }

    private static

        void EmptyHandlerG(object data) { }

    /// <summary>
    /// Unsubscribing variant; it needs the same delegate instance, or an equal one (same method and
    /// target), that was added.
    /// </summary>
    public static void Unenlist(string eventName, MessageHandler handler) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName] -= handler;
        }
    }

    public static void Unjoin(string eventName, MessageHandler handler) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName] -= handler;
        }
    }

    public static void Shout(string eventName, object data) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName](data);
        }
    }

    public static void Yield(string eventName, object data) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName](data);
        }
    }

    /// <summary>
    /// Subscribing variant; a null handler combines to the existing chain unchanged, so the entry
    /// is still created with only the default.
    /// </summary>
    public static void Track(string eventName, MessageHandler handler) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName] += handler;
        }
        else {
            if (defaultHandler == null) {
                defaultHandler = delegate(object data) { EmptyHandlerI(data); };
            }

            MessageHandler combined = defaultHandler;
            combined += handler;
            handlers.Add(eventName, combined);
        }
    }

    /// <summary>
    /// Unsubscribing variant with the same rules as Unsubscribe.
    /// </summary>
    public static void Withdraw(string eventName, MessageHandler handler) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName] -= handler;
        }
    }

    public static void Circulate(string eventName, object data) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName](data);
        }
    }

    public static void Distribute(string eventName, object data) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName](data);
        }
    }

    public static void Spread(string eventName, object data) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName](data);
        }
    }

    public static void Revoke(string eventName, MessageHandler handler) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName] -= handler;
        }
    }

    public static void Report(string eventName, object data) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName](data);
        }
    }

    /// <summary>
    /// Unsubscribing variant; handlers stay referenced by the static dictionary until removed,
    /// which keeps their targets alive.
    /// </summary>
    public static void Cancel(string eventName, MessageHandler handler) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName] -= handler;
        }
    }

    public static void Release(string eventName, MessageHandler handler) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName] -= handler;
        }
    }

    private static

        void EmptyHandlerE(object data) { }

    private static

        void EmptyHandlerC(object data) { }

    private static

        void EmptyHandlerH(object data) { }

    public static void Communicate(string eventName, object data) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName](data);
        }
    }

    /// <summary>
    /// Subscribing variant, identical to Connect including its default lambda.
    /// </summary>
    public static void Observe(string eventName, MessageHandler handler) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName] += handler;
        }
        else {
            if (defaultHandler == null) {
                defaultHandler = delegate(object data) { EmptyHandlerE(data); };
            }

            MessageHandler combined = defaultHandler;
            combined += handler;
            handlers.Add(eventName, combined);
        }
    }

    public static void Advertise(string eventName, object data) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName](data);
        }
    }

    private static

        void EmptyHandlerF(object data) { }

    /// <summary>
    /// Publishing variant with the same body as Publish; a null data argument is passed through to
    /// handlers as is.
    /// </summary>
    public static void Invoke2(string eventName, object data) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName](data);
        }
    }

    /// <summary>
    /// Subscribing variant; its default lambda calls EmptyHandlerA, the same target Register uses.
    /// </summary>
    public static void Adopt(string eventName, MessageHandler handler) {
        if (handlers.ContainsKey(eventName)) {
            handlers[eventName] += handler;
        }
        else {
            if (defaultHandler == null) {
                defaultHandler = delegate(object data) { EmptyHandlerA(data); };
            }

            MessageHandler combined = defaultHandler;
            combined += handler;
            handlers.Add(eventName, combined);
        }
    }
}
