/*
 * Mirrors an affine transform that a presentation model holds behind an IntPtr. It keeps a managed
 * copy of the six matrix values and a rotate value that WPF bindings can observe. The constructor
 * wraps the pointer in a link, registers callback data and copies every value from the link.
 * Property setters update the copy, raise PropertyChanged and write through to the link. Static
 * callbacks installed by InstallDelegates read the link and call the XChanged methods, which
 * update the copy without writing back. Other callbacks create and dispose view models as the
 * presentation model is constructed and destroyed.
 */
#region Using directives

using System;
using System.Collections.ObjectModel;

using GALNENIA.ViewModel;

#endregion

namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// Abstract, but the conversion helpers and callbacks cast to AffineTransformViewModel, so that
    /// subclass is the instance type expected at runtime.
    /// </summary>
    public abstract class AffineTransformViewModelBase : ObjectViewModel
    {
        #region Public Properties

        public double M11
        {
            get
            {
                return m11_;
            }
            // object.Equals on the boxed doubles makes assigning the current value a no-op: no
            // event is raised and nothing is written to the link. Under this comparison NaN equals
            // NaN, so assigning NaN over NaN is also skipped.
            set
            {
                if (!object.Equals(m11_, value))
                {
                    // The cache is updated and PropertyChanged is raised before the write to the
                    // link. When Link is null, for example after Dispose(true) has cleared it, the
                    // cache still changes but nothing is pushed.
                    this.M11Changed(value);
                    AffineTransformPresentationModelLink link = (AffineTransformPresentationModelLink)Link;
                    if (link != null)
                    {
                        link.M11 = value;
                    }
                }
            }
        }
        /// <summary>
        /// M11ChangedCallback calls this when the presentation model reports a change. It only
        /// updates the cache and raises PropertyChanged, so a value that came from the link is not
        /// written back to it. It does not compare with the old value, so the event fires even when
        /// the value is unchanged.
        /// </summary>
        public void M11Changed(double m11)
        {
            m11_ = m11;
            RaisePropertyChanged("M11");
        }
        /// <summary>
        /// Same compare, update, notify and write-through pattern as M11, for M12.
        /// </summary>
        public double M12
        {
            get
            {
                return m12_;
            }
            set
            {
                if (!object.Equals(m12_, value))
                {
                    this.M12Changed(value);
                    AffineTransformPresentationModelLink link = (AffineTransformPresentationModelLink)Link;
                    if (link != null)
                    {
                        link.M12 = value;
                    }
                }
            }
        }
        public void M12Changed(double m12)
        {
            m12_ = m12;
            RaisePropertyChanged("M12");
        }
        /// <summary>
        /// Same pattern as M11, for M21.
        /// </summary>
        public double M21
        {
            get
            {
                return m21_;
            }
            set
            {
                if (!object.Equals(m21_, value))
                {
                    this.M21Changed(value);
                    AffineTransformPresentationModelLink link = (AffineTransformPresentationModelLink)Link;
                    if (link != null)
                    {
                        link.M21 = value;
                    }
                }
            }
        }
        public void M21Changed(double m21)
        {
            m21_ = m21;
            RaisePropertyChanged("M21");
        }
        /// <summary>
        /// Same pattern as M11, for M22.
        /// </summary>
        public double M22
        {
            get
            {
                return m22_;
            }
            set
            {
                if (!object.Equals(m22_, value))
                {
                    this.M22Changed(value);
                    AffineTransformPresentationModelLink link = (AffineTransformPresentationModelLink)Link;
                    if (link != null)
                    {
                        link.M22 = value;
                    }
                }
            }
        }
        public void M22Changed(double m22)
        {
            m22_ = m22;
            RaisePropertyChanged("M22");
        }
        /// <summary>
        /// Same pattern as M11; the offset is written through to link.OffsetX.
        /// </summary>
        public double OffsetX
        {
            get
            {
                return offsetX_;
            }
            set
            {
                if (!object.Equals(offsetX_, value))
                {
                    this.OffsetXChanged(value);
                    AffineTransformPresentationModelLink link = (AffineTransformPresentationModelLink)Link;
                    if (link != null)
                    {
                        link.OffsetX = value;
                    }
                }
            }
        }
        public void OffsetXChanged(double offsetX)
        {
            offsetX_ = offsetX;
            RaisePropertyChanged("OffsetX");
        }
        /// <summary>
        /// Same pattern as M11; the offset is written through to link.OffsetY.
        /// </summary>
        public double OffsetY
        {
            get
            {
                return offsetY_;
            }
            set
            {
                if (!object.Equals(offsetY_, value))
                {
                    this.OffsetYChanged(value);
                    AffineTransformPresentationModelLink link = (AffineTransformPresentationModelLink)Link;
                    if (link != null)
                    {
                        link.OffsetY = value;
                    }
                }
            }
        }
        public void OffsetYChanged(double offsetY)
        {
            offsetY_ = offsetY;
            RaisePropertyChanged("OffsetY");
        }
        /// <summary>
        /// Read-only and protected. rotate_ changes only through Initialize and RotateChanged, so
        /// unlike the matrix values, nothing here writes a rotate value to the link.
        /// </summary>
        protected int Rotate
        {
            get
            {
                return rotate_;
            }
        }
        public void RotateChanged(int rotate)
        {
            rotate_ = rotate;
            RaisePropertyChanged("Rotate");
        }

        #endregion Public Properties

        #region Protected Methods

        /// <summary>
        /// The pointer goes into a new link, and Initialize wires the view model to it before any
        /// value is read from it.
        /// </summary>
        public AffineTransformViewModelBase(IntPtr presentationModel)
        {
            AffineTransformPresentationModelLink link = new AffineTransformPresentationModelLink(presentationModel);

            Initialize(link);
        }

        #endregion // Protected Methods

        #region Private Methods

        /// <summary>
        /// Link is assigned before the values are copied. CallbackData is what ViewModelFrom(link)
        /// passes to ObjectViewModel.ViewModelFrom to find this instance again.
        /// </summary>
        private void Initialize(AffineTransformPresentationModelLink link)
        {
            Link = link;
            link.CallbackData = AllocCallbackData(this, link);

            // Seeds the cache through the fields directly, so construction raises no
            // PropertyChanged and writes nothing back to the link.
            m11_ = link.M11;
            m12_ = link.M12;
            m21_ = link.M21;
            m22_ = link.M22;
            offsetX_ = link.OffsetX;
            offsetY_ = link.OffsetY;
            rotate_ = link.Rotate;
        }

        /// <summary>
        /// Managed references are dropped only when disposing is true, but FreeCallbackData runs on
        /// both paths. The flag makes repeat calls skip both steps, while base.Dispose is still
        /// called each time.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                if (disposing)
                {
                    // dispose managed state (managed objects).
                    selfPointer_ = null;

                    Link = null;
                }

                // free unmanaged resources (unmanaged objects)
                FreeCallbackData();

                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }

        #endregion // Private Methods

        #region Convert Static Methods

        /// <summary>
        /// Returns null for a null link. Otherwise it looks up the instance through the link's
        /// CallbackData and casts it, so a registered object of another type would throw
        /// InvalidCastException.
        /// </summary>
        public static AffineTransformViewModel ViewModelFrom(AffineTransformPresentationModelLink link)
        {
            if (link == null)
            {
                return null;
            }

            return (AffineTransformViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
        }

        /// <summary>
        /// Never returns null: a null or empty input gives a new empty collection. Links that
        /// resolve to no view model are skipped, so three links with one unregistered give a
        /// collection of two.
        /// </summary>
        public static ObservableCollection<AffineTransformViewModel> ViewModelsFrom(ObservableCollection<AffineTransformPresentationModelLink> links)
        {
            if (links == null || links.Count == 0)
            {
                return new ObservableCollection<AffineTransformViewModel>();
            }

            ObservableCollection<AffineTransformViewModel> viewModels = new ObservableCollection<AffineTransformViewModel>();

            foreach (AffineTransformPresentationModelLink link in links)
            {
                AffineTransformViewModel viewModel = AffineTransformViewModelBase.ViewModelFrom(link);

                if (viewModel != null)
                {
                    viewModels.Add(viewModel);
                }
            }

            return viewModels;
        }

        /// <summary>
        /// Unlike ViewModelsFrom, a null or empty input returns null rather than an empty
        /// collection, so callers must check. Each entry's Link is cast, so a view model whose Link
        /// was cleared by Dispose adds a null entry.
        /// </summary>
        public static ObservableCollection<AffineTransformPresentationModelLink> LinksFrom(ObservableCollection<AffineTransformViewModel> viewModels)
        {
            if (viewModels == null || viewModels.Count == 0)
            {
                return null;
            }

            ObservableCollection<AffineTransformPresentationModelLink> links = new ObservableCollection<AffineTransformPresentationModelLink>();

            foreach (AffineTransformViewModel viewModel in viewModels)
            {
                links.Add((AffineTransformPresentationModelLink)viewModel.Link);
            }

            return links;
        }

        #endregion // Convert Static Methods

        #region Link Method

        /// <summary>
        /// Registers one static handler per presentation-model event. Until this runs, no delegate
        /// from this class is installed for construction, destruction or any value change.
        /// </summary>
        public static void InstallDelegates()
        {
            AffineTransformPresentationModelLink.InstallConstructedDelegate(new ObjectPresentationModelLink.CallbackDelegate(AffineTransformViewModelBase.ConstructedCallback));
            AffineTransformPresentationModelLink.InstallDestructingDelegate(new ObjectPresentationModelLink.CallbackDelegate(AffineTransformViewModelBase.DestructingCallback));
            AffineTransformPresentationModelLink.InstallM11ChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(AffineTransformViewModelBase.M11ChangedCallback));
            AffineTransformPresentationModelLink.InstallM12ChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(AffineTransformViewModelBase.M12ChangedCallback));
            AffineTransformPresentationModelLink.InstallM21ChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(AffineTransformViewModelBase.M21ChangedCallback));
            AffineTransformPresentationModelLink.InstallM22ChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(AffineTransformViewModelBase.M22ChangedCallback));
            AffineTransformPresentationModelLink.InstallOffsetXChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(AffineTransformViewModelBase.OffsetXChangedCallback));
            AffineTransformPresentationModelLink.InstallOffsetYChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(AffineTransformViewModelBase.OffsetYChangedCallback));
            AffineTransformPresentationModelLink.InstallRotateChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(AffineTransformViewModelBase.RotateChangedCallback));
        }

        /// <summary>
        /// Here data is passed straight to the constructor as the presentation model pointer rather
        /// than resolved through ViewModelFrom. The new instance is not stored anywhere.
        /// AcceptsGarbageCollection is set to false, which DestructingCallback reverses.
        /// </summary>
        private static void ConstructedCallback(IntPtr data)
        {
            AffineTransformViewModel viewModel = new AffineTransformViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }

        /// <summary>
        /// A pointer that resolves to no view model is ignored. AcceptsGarbageCollection is set
        /// back to true before Dispose, undoing the false set in ConstructedCallback.
        /// </summary>
        private static void DestructingCallback(IntPtr data)
        {
            AffineTransformViewModelBase viewModel = (AffineTransformViewModelBase)ObjectViewModel.ViewModelFrom(data);

            if (viewModel != null)
            {
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }
        /// <summary>
        /// Reads the new value from the link and applies it through M11Changed rather than the M11
        /// setter, so it is not written back to the presentation model. The other change callbacks
        /// follow the same shape for their own value.
        /// </summary>
        private static void M11ChangedCallback(IntPtr data)
        {
            AffineTransformViewModelBase viewModel = (AffineTransformViewModelBase)ObjectViewModel.ViewModelFrom(data);

            if (viewModel != null)
            {
                AffineTransformPresentationModelLink link = (AffineTransformPresentationModelLink)viewModel.Link;

                viewModel.M11Changed(link.M11);
            }
        }
        private static void M12ChangedCallback(IntPtr data)
        {
            AffineTransformViewModelBase viewModel = (AffineTransformViewModelBase)ObjectViewModel.ViewModelFrom(data);

            if (viewModel != null)
            {
                AffineTransformPresentationModelLink link = (AffineTransformPresentationModelLink)viewModel.Link;

                viewModel.M12Changed(link.M12);
            }
        }
        private static void M21ChangedCallback(IntPtr data)
        {
            AffineTransformViewModelBase viewModel = (AffineTransformViewModelBase)ObjectViewModel.ViewModelFrom(data);

            if (viewModel != null)
            {
                AffineTransformPresentationModelLink link = (AffineTransformPresentationModelLink)viewModel.Link;

                viewModel.M21Changed(link.M21);
            }
        }
        private static void M22ChangedCallback(IntPtr data)
        {
            AffineTransformViewModelBase viewModel = (AffineTransformViewModelBase)ObjectViewModel.ViewModelFrom(data);

            if (viewModel != null)
            {
                AffineTransformPresentationModelLink link = (AffineTransformPresentationModelLink)viewModel.Link;

                viewModel.M22Changed(link.M22);
            }
        }
        private static void OffsetXChangedCallback(IntPtr data)
        {
            AffineTransformViewModelBase viewModel = (AffineTransformViewModelBase)ObjectViewModel.ViewModelFrom(data);

            if (viewModel != null)
            {
                AffineTransformPresentationModelLink link = (AffineTransformPresentationModelLink)viewModel.Link;

                viewModel.OffsetXChanged(link.OffsetX);
            }
        }
        private static void OffsetYChangedCallback(IntPtr data)
        {
            AffineTransformViewModelBase viewModel = (AffineTransformViewModelBase)ObjectViewModel.ViewModelFrom(data);

            if (viewModel != null)
            {
                AffineTransformPresentationModelLink link = (AffineTransformPresentationModelLink)viewModel.Link;

                viewModel.OffsetYChanged(link.OffsetY);
            }
        }

        /// <summary>
        /// Rotate has no setter, so this callback and Initialize are the only ways rotate_ changes.
        /// </summary>
        private static void RotateChangedCallback(IntPtr data)
        {
            AffineTransformViewModelBase viewModel = (AffineTransformViewModelBase)ObjectViewModel.ViewModelFrom(data);

            if (viewModel != null)
            {
                AffineTransformPresentationModelLink link = (AffineTransformPresentationModelLink)viewModel.Link;

                viewModel.RotateChanged(link.Rotate);
            }
        }

        #endregion // Link Method

        #region Private Data Members

        /// <summary>
        /// Separate from the derived class's field of the same name, so each level guards its own
        /// cleanup.
        /// </summary>
        private bool isDisposed_ = false;

        /// <summary>
        /// Whatever these start as, Initialize overwrites every one in the constructor before any
        /// getter can be called.
        /// </summary>
        private double m11_;
        private double m12_ = 0;
        private double m21_ = 0;
        private double m22_;
        private double offsetX_ = 0;
        private double offsetY_ = 0;
        private int rotate_ = 0;
        #endregion // Private Data Members
    }
}
