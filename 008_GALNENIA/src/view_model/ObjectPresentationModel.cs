using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using CallbackDelegate = GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate;

namespace galnenia.view_model
{
    /// <summary>
    /// The native side of every presentation model, written in C#.
    /// <para>
    /// A model is handed to the links and to the callbacks as a GCHandle of itself
    /// (<see cref="Pointer"/>); the link stores its callback data in the model
    /// (<see cref="CallbackData"/>) and every Changed callback is fired with it.
    /// The callbacks themselves are function pointers that the links' installers hand over and
    /// that each model class keeps in static slots.
    /// </para>
    /// </summary>
    public abstract class ObjectPresentationModel
    {
        private static readonly ConcurrentDictionary<IntPtr, CallbackDelegate> callbacks_ =
            new ConcurrentDictionary<IntPtr, CallbackDelegate>();

        private GCHandle handle_;
        private readonly List<ObjectPresentationModel> children_ = new List<ObjectPresentationModel>();

        protected ObjectPresentationModel()
        {
            // A normal (not weak) handle: the model lives until it is destructed, as a native
            // object lives until it is deleted.
            handle_ = GCHandle.Alloc(this);
        }

        /// <summary>The pointer that links and Constructed callbacks receive.</summary>
        public IntPtr Pointer
        {
            get { return handle_.IsAllocated ? GCHandle.ToIntPtr(handle_) : IntPtr.Zero; }
        }

        /// <summary>The link's callback data, the argument of every Changed and Destructing callback.</summary>
        public IntPtr CallbackData { get; set; }

        /// <summary>The model that made this one (a window's owner, an area's window …), if any.</summary>
        public ObjectPresentationModel Parent { get; private set; }

        /// <summary>True once Destruct has run.</summary>
        public bool IsDestructed { get; private set; }

        /// <summary>True once the link's Initialize has reached the model.</summary>
        public bool IsInitialized { get; private set; }

        /// <summary>Resolves a model pointer; IntPtr.Zero gives null.</summary>
        public static T From<T>(IntPtr pointer) where T : ObjectPresentationModel
        {
            if (pointer == IntPtr.Zero)
            {
                return null;
            }
            var model = GCHandle.FromIntPtr(pointer).Target;
            if (model is Destructed)
            {
                // The model has ended: links that still hold its pointer see no model.
                return null;
            }
            var typed = model as T;
            if (typed == null)
            {
                throw new InvalidCastException(string.Format(
                    "The presentation model pointer refers to {0}, not {1}.",
                    model == null ? "nothing" : model.GetType().Name, typeof(T).Name));
            }
            return typed;
        }

        /// <summary>Resolves a model pointer passed as the 64-bit value the links use.</summary>
        public static T From<T>(long pointer) where T : ObjectPresentationModel
        {
            return From<T>(new IntPtr(pointer));
        }

        /// <summary>The pointer of a model, IntPtr.Zero for null.</summary>
        public static IntPtr PointerOf(ObjectPresentationModel model)
        {
            return model == null ? IntPtr.Zero : model.Pointer;
        }

        /// <summary>Calls a function pointer that an installer handed over.</summary>
        public static void Invoke(IntPtr callback, IntPtr argument)
        {
            if (callback == IntPtr.Zero)
            {
                return;
            }
            var @delegate = callbacks_.GetOrAdd(callback,
                pointer => (CallbackDelegate)Marshal.GetDelegateForFunctionPointer(pointer, typeof(CallbackDelegate)));
            @delegate(argument);
        }

        /// <summary>Fires a Changed callback with this model's callback data, if a link is attached.</summary>
        protected void Fire(IntPtr callback)
        {
            if (CallbackData != IntPtr.Zero)
            {
                Invoke(callback, CallbackData);
            }
        }

        /// <summary>
        /// Stores a property value; when it differs from the old one the Changed callback is fired.
        /// </summary>
        protected bool Set<T>(ref T field, T value, IntPtr changedCallback)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }
            field = value;
            Fire(changedCallback);
            return true;
        }

        /// <summary>
        /// Makes a child model: it belongs to this one, is announced through its class's Constructed
        /// callback and is destructed with this one.
        /// </summary>
        protected T Construct<T>(T child) where T : ObjectPresentationModel
        {
            child.Parent = this;
            lock (children_)
            {
                children_.Add(child);
            }
            child.Announce();
            return child;
        }

        /// <summary>
        /// Announces a model through its class's Constructed callback, which receives its pointer.
        /// </summary>
        public void Announce()
        {
            Invoke(ConstructedSlot, Pointer);
        }

        /// <summary>The Constructed callback slot of the model's class.</summary>
        protected abstract IntPtr ConstructedSlot { get; }

        /// <summary>The Destructing callback slot of the model's class.</summary>
        protected abstract IntPtr DestructingSlot { get; }

        /// <summary>Called through the link when the view model has read the model.</summary>
        public virtual void Initialize()
        {
            IsInitialized = true;
        }

        /// <summary>
        /// Ends the model: its children first, then its Destructing callback (with the callback
        /// data), then its handle. A destructed model is not reached through its pointer again.
        /// </summary>
        public void Destruct()
        {
            Destruct(true);
        }

        /// <summary>
        /// Ends the model; with <paramref name="notify"/> false no callback fires (the finalizer's
        /// path, when the view models may be gone).
        /// </summary>
        public void Destruct(bool notify)
        {
            if (IsDestructed)
            {
                return;
            }
            IsDestructed = true;
            ObjectPresentationModel[] children;
            lock (children_)
            {
                children = children_.ToArray();
                children_.Clear();
            }
            foreach (var child in children)
            {
                child.Destruct(notify);
            }
            OnDestructing();
            if (notify)
            {
                Fire(DestructingSlot);
            }
            CallbackData = IntPtr.Zero;
            if (Parent != null)
            {
                lock (Parent.children_)
                {
                    Parent.children_.Remove(this);
                }
            }
            if (handle_.IsAllocated)
            {
                // The handle stays allocated with a marker as its target, so a pointer that a link
                // or a callback still holds resolves to "no model" instead of to a freed handle.
                handle_.Target = Destructed.Instance;
            }
        }

        /// <summary>The target of a destructed model's handle.</summary>
        private sealed class Destructed
        {
            public static readonly Destructed Instance = new Destructed();
        }

        /// <summary>Releases what the model holds, before its Destructing callback.</summary>
        protected virtual void OnDestructing()
        {
        }

        /// <summary>Destructs a child and returns null, for clearing a child property.</summary>
        protected static T Release<T>(T child) where T : ObjectPresentationModel
        {
            if (child != null)
            {
                child.Destruct();
            }
            return null;
        }
    }

    /// <summary>A model with a place in the visual tree: windows, areas, panels and draw items.</summary>
    public abstract class VisualPresentationModel : ObjectPresentationModel
    {
        /// <summary>The callback data of the parent model, for the views that need their owner.</summary>
        public IntPtr CallbackDataOfParent
        {
            get { return Parent == null ? IntPtr.Zero : Parent.CallbackData; }
        }
    }

    /// <summary>A model shown as a part of a window (an area, a panel, a user control).</summary>
    public abstract class ViewPresentationModel : VisualPresentationModel
    {
    }

    /// <summary>A model shown as a window of its own.</summary>
    public abstract class WindowPresentationModel : VisualPresentationModel
    {
        public bool IsLoaded { get; private set; }
        public bool IsContentRendered { get; private set; }
        public bool IsClosed { get; private set; }

        public virtual void WindowLoaded()
        {
            IsLoaded = true;
        }

        public virtual void WindowContentRendered()
        {
            IsContentRendered = true;
        }

        /// <summary>Returns true to keep the window open (cancel the close).</summary>
        public virtual bool WindowClosing()
        {
            return false;
        }

        public virtual void WindowClosed()
        {
            IsClosed = true;
        }
    }
}
