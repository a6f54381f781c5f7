using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using galnenia.view_model;

namespace GALNENIA.ViewModel
{
    /// <summary>
    /// The managed end of a presentation model: a view model reads and writes its model through
    /// its link. The model is reached through the pointer handed over at construction (a GCHandle
    /// of the model, see <see cref="galnenia.view_model.ObjectPresentationModel"/>).
    /// </summary>
    public abstract partial class ObjectPresentationModelLink : IDisposable
    {
        /// <summary>
        /// Native code calls this with the raw presentation model pointer (Constructed) or with
        /// the link's callback data (Destructing and every Changed callback). The callback runs on
        /// whatever thread the model uses.
        /// </summary>
        public delegate void CallbackDelegate(IntPtr presentationModel);

        /// <summary>The model's pointer; IntPtr.Zero once the link is disposed.</summary>
        protected IntPtr presentationModel_;

        /// <summary>A link with no model yet (the root makes its own).</summary>
        protected ObjectPresentationModelLink()
        {
        }

        /// <summary>A link to the model that a Constructed callback announced.</summary>
        protected ObjectPresentationModelLink(IntPtr presentationModel)
        {
            presentationModel_ = presentationModel;
        }

        ~ObjectPresentationModelLink()
        {
            Dispose(false);
        }

        /// <summary>The pointer of the model behind this link.</summary>
        public IntPtr PresentationModel
        {
            get { return presentationModel_; }
        }

        /// <summary>The model behind this link, or null when there is none.</summary>
        protected ObjectPresentationModel Model
        {
            get { return ObjectPresentationModel.From<ObjectPresentationModel>(presentationModel_); }
        }

        /// <summary>The model behind this link as its own class.</summary>
        protected T ModelAs<T>() where T : ObjectPresentationModel
        {
            var model = ObjectPresentationModel.From<T>(presentationModel_);
            if (model == null)
            {
                throw new ObjectDisposedException(GetType().Name, "The link has no presentation model.");
            }
            return model;
        }

        /// <summary>
        /// The data that every Changed and Destructing callback of the model carries; the view model
        /// stores here the handle that leads back to itself and to this link.
        /// </summary>
        public virtual IntPtr CallbackData
        {
            get
            {
                var model = Model;
                return model == null ? IntPtr.Zero : model.CallbackData;
            }
            set
            {
                var model = Model;
                if (model != null)
                {
                    model.CallbackData = value;
                }
            }
        }

        /// <summary>Tells the model that its view model has read it.</summary>
        public virtual void Initialize()
        {
            var model = Model;
            if (model != null)
            {
                model.Initialize();
            }
        }

        /// <summary>
        /// The link of a model: the second object of the model's callback data, which the view
        /// model stored there. Null for a null model or one with no view model yet.
        /// </summary>
        public static T LinkOf<T>(IntPtr presentationModel) where T : ObjectPresentationModelLink
        {
            if (presentationModel == IntPtr.Zero)
            {
                return null;
            }
            var model = ObjectPresentationModel.From<ObjectPresentationModel>(presentationModel);
            return (T)GALNENIA.Common.ReferencesHandle.GetSecond(model.CallbackData);
        }

        /// <summary>The link of a model object.</summary>
        public static T LinkOf<T>(ObjectPresentationModel model) where T : ObjectPresentationModelLink
        {
            return model == null ? null : LinkOf<T>(model.Pointer);
        }

        /// <summary>
        /// The view's bitmap of a model's image: the models keep System.Drawing bitmaps, which
        /// are turned into a frozen BitmapSource here, on the WPF side only.
        /// </summary>
        public static System.Windows.Media.Imaging.BitmapSource BitmapSourceOf(object image)
        {
            var bitmap = image as System.Drawing.Bitmap;
            if (bitmap == null)
            {
                return image as System.Windows.Media.Imaging.BitmapSource;
            }
            var stream = new System.IO.MemoryStream();
            lock (bitmap)
            {
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            }
            stream.Position = 0;
            var source = new System.Windows.Media.Imaging.BitmapImage();
            source.BeginInit();
            source.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
            source.StreamSource = stream;
            source.EndInit();
            source.Freeze();
            return source;
        }

        /// <summary>The model behind a link, null for a null link.</summary>
        public static T ModelOf<T>(ObjectPresentationModelLink link) where T : ObjectPresentationModel
        {
            return link == null ? null : ObjectPresentationModel.From<T>(link.presentationModel_);
        }

        /// <summary>
        /// Ends a model that a link made itself (the links made without a pointer). With
        /// <paramref name="notify"/> false (finalization) no callback fires.
        /// </summary>
        protected static void EndOwnedModel(long presentationModel, bool notify)
        {
            var model = ObjectPresentationModel.From<ObjectPresentationModel>(new IntPtr(presentationModel));
            if (model != null)
            {
                model.Destruct(notify);
            }
        }

        /// <summary>
        /// Lets go of the model. The model is not destroyed: it belongs to the native side, which
        /// ends it (and fires Destructing) on its own.
        /// </summary>
        public void DisposeObjectPresentationModelLink()
        {
            presentationModel_ = IntPtr.Zero;
        }

        void ReleaseOnDispose()
        {
            this.DisposeObjectPresentationModelLink();
        }

        void ReleaseOnFinalize()
        {
            this.DisposeObjectPresentationModelLink();
        }

        /// <summary>
        /// Explicit disposal and finalization both end in the same release.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseOnDispose();
            }
            else
            {
                ReleaseOnFinalize();
            }
        }

        /// <summary>
        /// Suppresses finalization so the model is not released a second time.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>A link to a model with a place in the visual tree.</summary>
    public abstract class VisualPresentationModelLink : ObjectPresentationModelLink
    {
        protected VisualPresentationModelLink()
        {
        }

        public VisualPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }

        /// <summary>The callback data of the model's parent; IntPtr.Zero when there is none.</summary>
        public IntPtr GetCallbackDataOfParent()
        {
            var model = ObjectPresentationModel.From<VisualPresentationModel>(presentationModel_);
            return model == null ? IntPtr.Zero : model.CallbackDataOfParent;
        }
    }

    /// <summary>
    /// A link to a model shown as part of a window (areas, panels, user controls), as 006's
    /// ViewViewModel stands between VisualViewModel and its views.
    /// </summary>
    public abstract class ViewPresentationModelLink : VisualPresentationModelLink
    {
        protected ViewPresentationModelLink()
        {
        }

        public ViewPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }
    }

    /// <summary>A link to a model shown as a window of its own.</summary>
    public abstract class WindowPresentationModelLink : VisualPresentationModelLink
    {
        protected WindowPresentationModelLink()
        {
        }

        public WindowPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }

        private WindowPresentationModel WindowModel
        {
            get { return ObjectPresentationModel.From<WindowPresentationModel>(presentationModel_); }
        }

        public void WindowLoaded()
        {
            var model = WindowModel;
            if (model != null)
            {
                model.WindowLoaded();
            }
        }

        public void WindowContentRendered()
        {
            var model = WindowModel;
            if (model != null)
            {
                model.WindowContentRendered();
            }
        }

        /// <summary>Returns true when the model wants the window to stay open (the close is cancelled).</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool WindowClosing()
        {
            var model = WindowModel;
            return model != null && model.WindowClosing();
        }

        public void WindowClosed()
        {
            var model = WindowModel;
            if (model != null)
            {
                model.WindowClosed();
            }
        }
    }
}
