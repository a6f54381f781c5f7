#region CNBxIp
using System;

using System.Windows;
using System.Collections.ObjectModel;
using System.Windows.Media.Imaging;

using GALNENIA.ViewModel;
using GALNENIA.ViewModel.Windows;
using TORVOVIK.View.Interactions.Commands;

using ContextUtility = GALNENIA.Utility.UIContextUtility;
#endregion


#pragma warning disable 1591    // Disable XML documentation warnings

namespace TORVOVIK.ViewModel.Windows
{
    #region CNBxIiGvPQ
    /// <summary>
    /// Managed counterpart of a native preview presentation model. It mirrors three image levels
    /// and a loaded flag from the native side and forwards window closing and monitor profile
    /// changes back to it. The native side drives creation and teardown through the static
    /// callbacks installed by InstallDelegates.
    /// </summary>
    public abstract class LrpPreviewWindowViewModelBase :
                            WindowViewModel
    {
        #region CNBxIiGvPR

        #region Constructors (public)
        /// <summary>
        ///   Constructs the LrpPreviewWindowViewModelBase object.
        /// </summary>
        /// <param name="presentationModel">
        ///   The data pointer to the LrpPreviewWindowPresentationModel.
        /// </param>
        #region CNBxIiGvPR.1
        public
        LrpPreviewWindowViewModelBase(IntPtr   presentationModel)
        {
            // The pointer is wrapped once here; every later call to the native model goes through
            // this link until Dispose clears it.
            var link = new LrpPreviewWindowPresentationModelLink(presentationModel);

            // Initialize runs from the constructor, so the cached images are filled before any
            // binding reads them.
            Initialize(link);
        }
        #endregion CNBxIiGvPR.1
       #endregion Constructors (public)


        #region Methods (private)
        /// <summary>
        ///   Initializes this object.
        /// </summary>
        /// <param name="link">
        ///   A value of the LrpPreviewWindowPresentationModelLink that specifies
        ///   the Presentation Model Link.
        /// </param>
        #region CNBxIiGvPR.IiGwAA
        private void
        Initialize(LrpPreviewWindowPresentationModelLink   link)
        {
            Link = link;
            // The callback data is allocated from this object and stored on the link, so that
            // ViewModelFrom can later map a native callback back to this instance. It must be set
            // before the native side raises any change callback.
            link.CallbackData        = AllocCallbackData(this, link);

            // Seeds the cached values from the native model at construction. Later updates arrive
            // only through the change callbacks, so without this the properties would stay null or
            // false until the first change.
            normalImage_  = link.NormalImage;
            middleImage_  = link.MiddleImage;
            highImage_    = link.HighImage;
            isLoadedImage_   = link.IsLoadedImage;
        }
        #endregion CNBxIiGvPR.IiGwAA
        #endregion Methods (private)

        #region CNBxIiGvPR.IiGxAA
        #region Callback Init (Native Side -> Managed Side)
        /// <summary>
        ///   Installs the native <c>CALLBACK</c> procedures.
        /// </summary>
        #region CNBxIiGvPR.IiGwAg
        public static void
        InstallDelegates()
        {
            // Registers every static callback with the native side. This must run before any
            // native model is constructed, or ConstructedCallback never fires and no view model is
            // created for it.
            LrpPreviewWindowPresentationModelLink.InstallConstructedDelegate(
                        ConstructedCallback);
            LrpPreviewWindowPresentationModelLink.InstallDestructingDelegate(
                        DestructingCallback);
            LrpPreviewWindowPresentationModelLink.InstallNormalImageChangedDelegate(
                        NormalImageChangedCallback);
            LrpPreviewWindowPresentationModelLink.InstallMiddleImageChangedDelegate(
                        MiddleImageChangedCallback);
            LrpPreviewWindowPresentationModelLink.InstallHighImageChangedDelegate(
                        HighImageChangedCallback);
            LrpPreviewWindowPresentationModelLink.InstallIsLoadedImageChangedDelegate(
                        IsLoadedImageChangedCallback);
        }
        #endregion CNBxIiGvPR.IiGwAg
        #endregion Callback Init (Native Side -> Managed Side)
        #endregion CNBxIiGvPR.IiGxAA

        #region CNBxIiGvPR.IiGyAA
        #region Callback Procedures (Native Side -> Managed Side)

        #region CNBxIiGvPR.IiGxAg - ConstructedCallback
        /// <summary>
        ///   Constructed callback.
        /// </summary>
        /// <param name="data">
        ///   The value of the LrpPreviewWindowViewModel.
        /// </param>
        #region CNBxIiGvPR.IiGxAw
        private static void
        ConstructedCallback(   IntPtr data)
        {
            // The native side owns this object's lifetime, so nothing managed keeps a reference to
            // it here. It is reached only through the callback data.
            var  viewModel = new LrpPreviewWindowViewModel(data);
            // Turning off garbage collection keeps the object alive while the native model exists,
            // since no managed reference holds it. DestructingCallback turns it back on.
            viewModel.AcceptsGarbageCollection  = false;
        }
        #endregion CNBxIiGvPR.IiGxAw
        #endregion CNBxIiGvPR.IiGxAg - ConstructedCallback

        #region CNBxIiGvPR.IiGxBQ - DestructingCallback
        /// <summary>
        ///   Destructing callback.
        /// </summary>
        /// <param name="data">
        ///   The value of the LrpPreviewWindowViewModel.
        /// <param>
        #region CNBxIiGvPR.IiGxBg
        private static void
        DestructingCallback(   IntPtr data)
        {
            // A null result, for example when data maps to no live view model, is ignored rather
            // than treated as an error.
            var  viewModel =  ViewModelFrom(data)
                    as LrpPreviewWindowViewModelBase;

            if (viewModel != null) {
                // Collection is re-enabled before Dispose so that, once the native model is gone,
                // the managed object can be reclaimed.
                viewModel.AcceptsGarbageCollection  = true;
                viewModel.Dispose();
            }
        }
        #endregion CNBxIiGvPR.IiGxBg
        #endregion CNBxIiGvPR.IiGxBQ - DestructingCallback

        #region CNBxIiGvPR.IiGxBw - NormalImageChangedCallback
        /// <summary>
        ///   Normal Image changed callback.
        /// </summary>
        /// <param name="data">
        ///   The value of the LrpPreviewWindowViewModel.
        /// </param>
        #region CNBxIiGvPR.IiGxCA
        private static void
        NormalImageChangedCallback(   IntPtr data)
        {
            // Each change callback re-reads the current value from the link instead of receiving
            // it as an argument. The native side only signals that something changed.
            var  viewModel =  ViewModelFrom(data)
                    as LrpPreviewWindowViewModelBase;

            if (viewModel != null) {
                // The view model, and therefore its Link, is found through the callback data. Link
                // is set to null only during Dispose, and Dispose frees the callback data in the
                // same step.
                viewModel.NormalImageChanged(
                            ((LrpPreviewWindowPresentationModelLink)viewModel.Link).NormalImage);
            }
        }
        #endregion CNBxIiGvPR.IiGxCA
        #endregion CNBxIiGvPR.IiGxBw - NormalImageChangedCallback

        #region CNBxIiGvPR.IiGxCQ - MiddleImageChangedCallback
        /// <summary>
        ///   Middle Image changed callback.
        /// </summary>
        /// <param name="data">
        ///   The value of the LrpPreviewWindowViewModel.
        /// </param>
        #region CNBxIiGvPR.IiGxCg
        private static void
        MiddleImageChangedCallback(   IntPtr data)
        {
            var  viewModel =  ViewModelFrom(data)
                    as LrpPreviewWindowViewModelBase;

            if (viewModel != null) {
                viewModel.MiddleImageChanged(
                            ((LrpPreviewWindowPresentationModelLink)viewModel.Link).MiddleImage);
            }
        }
        #endregion CNBxIiGvPR.IiGxCg
        #endregion CNBxIiGvPR.IiGxCQ - MiddleImageChangedCallback

        #region CNBxIiGvPR.IiGxCw - HighImageChangedCallback
        /// <summary>
        ///   High Image changed callback.
        /// </summary>
        /// <param name="data">
        ///   The value of the LrpPreviewWindowViewModel.
        /// </param>
        #region CNBxIiGvPR.IiGxDA
        private static void
        HighImageChangedCallback(   IntPtr data)
        {
            var  viewModel =  ViewModelFrom(data)
                    as LrpPreviewWindowViewModelBase;

            if (viewModel != null) {
                viewModel.HighImageChanged(
                            ((LrpPreviewWindowPresentationModelLink)viewModel.Link).HighImage);
            }
        }
        #endregion CNBxIiGvPR.IiGxDA
        #endregion CNBxIiGvPR.IiGxCw - HighImageChangedCallback

        #region CNBxIiGvPR.IiGxDQ - IsLoadedImageChangedCallback
        /// <summary>
        ///   Is Loaded Image changed callback.
        /// </summary>
        /// <param name="data">
        ///   The value of the LrpPreviewWindowViewModel.
        /// </param>
        #region CNBxIiGvPR.IiGxDg
        private static void
        IsLoadedImageChangedCallback(   IntPtr data)
        {
            var  viewModel =  ViewModelFrom(data)
                    as LrpPreviewWindowViewModelBase;

            if (viewModel != null) {
                viewModel.IsLoadedImageChanged(
                            ((LrpPreviewWindowPresentationModelLink)viewModel.Link).IsLoadedImage);
            }
        }
        #endregion CNBxIiGvPR.IiGxDg
        #endregion CNBxIiGvPR.IiGxDQ - IsLoadedImageChangedCallback

        #endregion Callback Procedures (Native Side -> Managed Side)
        #endregion CNBxIiGvPR.IiGyAA

        #region CNBxIiGvPR.IiGzAA
        #region ViewModelFrom
        /// <summary>
        ///   Gets the ViewModel from Link.
        /// </summary>
        /// <param name="link">
        ///   A value of the LrpPreviewWindowPresentationModelLink that specifies
        ///   the Presentation Model Link.
        /// <param>
        /// <value>
        ///    If succeeded, A value of the LrpPreviewWindowViewModel that specifies the ViewModel.
        ///    Otherwise, <c>null</c>.
        /// </value>
        #region CNBxIiGvPR.IiGzAg
        static public LrpPreviewWindowViewModel
        ViewModelFrom(   LrpPreviewWindowPresentationModelLink   link)
        {
            // A null link maps to null, so callers can pass unchecked elements.
            if (link == null)
                return null;

            // The lookup goes through the callback data stored in Initialize. A link whose data is
            // absent, or points to another type, yields null.
            return ObjectViewModel.ViewModelFrom(
                        link.CallbackData)
                    as LrpPreviewWindowViewModel;
        }
        #endregion CNBxIiGvPR.IiGzAg
        #endregion ViewModelFrom

        #region ViewModelsFrom
        /// <summary>
        ///   Gets the ViewModels from Links.
        /// </summary>
        /// <param name="links">
        ///   A value of the <c>ObservableCollection in LrpPreviewWindowPresentationModelLink</c> that specifies 
        ///   Presentation Model Links.
        /// <param>
        /// <value>
        ///    If succeeded, A value of the <c>ObservableCollection in LrpPreviewWindowViewModel</c> that specifies
        ///    ViewModels. 
        /// </value>
        #region CNBxIiGvPR.IiGzAw
        static public ObservableCollection<LrpPreviewWindowViewModel>
        ViewModelsFrom(   ObservableCollection<LrpPreviewWindowPresentationModelLink>  links)
        {
            // Null or empty input gives a new empty collection, never null. Links with no view
            // model are skipped, so the result can be shorter than the input.
            if (links == null || links.Count == 0)
                return new ObservableCollection<LrpPreviewWindowViewModel>();

            var viewModels = new ObservableCollection<LrpPreviewWindowViewModel>();
            foreach (var element in links) {
                var viewModel = ViewModelFrom(
                            element as LrpPreviewWindowPresentationModelLink);
                if (viewModel != null)
                    viewModels.Add(viewModel);
            }
            return viewModels;
        }
        #endregion CNBxIiGvPR.IiGzAw
        #endregion ViewModelsFrom

        #region LinksFrom
        /// <summary>
        ///    Gets the Links from ViewModels.
        /// </summary>
        /// <param name="viewModels">
        ///    A value of the <c>ObservableCollection in viewModel</c> that specifies 
        ///    view Models.
        /// <param>
        /// <value>
        ///    If succeeded, A value of the <c>ObservableCollection in LrpPreviewWindowPresentationModelLink</c> that specifies 
        ///    Presentation Model Links.Otherwise, return <c>null</c>
        /// </value>
        #region CNBxIiGvPR.IiGzBA
        static public ObservableCollection<LrpPreviewWindowPresentationModelLink>
        LinksFrom(      ObservableCollection<LrpPreviewWindowViewModel> viewModels)
        {
            // Unlike ViewModelsFrom, null or empty input returns null here, so callers must check
            // for null. Each element is assumed non-null, because element.Link is read directly.
            if (viewModels == null || viewModels.Count == 0)
                return null;
            
            var links = new ObservableCollection<LrpPreviewWindowPresentationModelLink>();
            foreach(var element in viewModels) {
                links.Add(element.Link as LrpPreviewWindowPresentationModelLink);
            }
            return links;
        }
        #endregion CNBxIiGvPR.IiGzBA
        #endregion LinksFrom
        #endregion CNBxIiGvPR.IiGzAA

        #region CNBxIiGvPR.IiG0AA
        #region Methods (protected)
        #region CNBxIiGvPR.IiG0Aw - NormalImageChanged
        /// <summary>
        ///   Called when NormalImage property is changed.
        /// </summary>
        /// <param name="normalImage">
        ///    A value of the <c>BitmapSource</c> that specifies
        ///    the NormalImage.
        /// </param>
        #region CNBxIiGvPR.IiG0BA
        public void NormalImageChanged(BitmapSource normalImage)
        {
            // Raises PropertyChanged even when the same bitmap is passed again, so bindings always
            // refresh on a native change signal.
            normalImage_=normalImage;
            RaisePropertyChanged("NormalImage");
        }
        #endregion CNBxIiGvPR.IiG0BA
        #endregion CNBxIiGvPR.IiG0Aw - NormalImageChanged

        #region CNBxIiGvPR.IiG0Bw - MiddleImageChanged
        /// <summary>
        ///   Called when MiddleImage property is changed.
        /// </summary>
        /// <param name="MiddleImage">
        ///    A value of the <c>BitmapSource</c> that specifies
        ///    the MiddleImage.
        /// </param>
        #region CNBxIiGvPR.IiG0CA
        public void MiddleImageChanged(BitmapSource middleImage)
        {
            middleImage_=middleImage;
            RaisePropertyChanged("MiddleImage");
        }
        #endregion CNBxIiGvPR.IiG0CA
        #endregion CNBxIiGvPR.IiG0Bw - MiddleImageChanged

        #region CNBxIiGvPR.IiG0Cw - HighImageChanged
        /// <summary>
        ///   Called when HighImage property is changed.
        /// </summary>
        /// <param name="highImage">
        ///    A value of the <c>BitmapSource</c> that specifies
        ///    the HighImage.
        /// </param>
        #region CNBxIiGvPR.IiG0DA
        public void HighImageChanged(BitmapSource highImage)
        {
            highImage_=highImage;
            RaisePropertyChanged("HighImage");
        }
        #endregion CNBxIiGvPR.IiG0DA
        #endregion CNBxIiGvPR.IiG0Cw - HighImageChanged

        #region CNBxIiGvPR.IiG0Dw - IsLoadedImageChanged
        /// <summary>
        ///   Called when IsLoadedImage property is changed.
        /// </summary>
        /// <param name="isLoadedImage">
        ///    A value of the <c>boolean</c> that specifies
        ///    the IsLoadedImage.
        /// </param>
        #region CNBxIiGvPR.IiG0EA
        public void IsLoadedImageChanged(bool isLoadedImage)
        {
            isLoadedImage_=isLoadedImage;
            RaisePropertyChanged("IsLoadedImage");
        }
        #endregion CNBxIiGvPR.IiG0EA
        #endregion CNBxIiGvPR.IiG0Dw - IsLoadedImageChanged

        #region CNBxIiGvPR.IiG0Ew - ClosingWindowExecute
        /// <summary>
        ///   Called when the ClosingWindowCommand is executed.
        /// </summary>
        /// <param name="param">
        ///   This parameter is not used.
        /// </param>
        #region CNBxIiGvPR.IiG0FA
        protected void
        ClosingWindowExecute(   object param)
        {
            var link = Link as LrpPreviewWindowPresentationModelLink;
            if (link != null) {
                link.ClosingWindow();
            }
        }
        #endregion CNBxIiGvPR.IiG0FA
        #endregion CNBxIiGvPR.IiG0Ew - ClosingWindowExecute

        #region CNBxIiGvPR.IiG0Fw - SystemDidChangeMonitorProfileExecute
        /// <summary>
        ///   Called when the SystemDidChangeMonitorProfileCommand is executed.
        /// </summary>
        /// <param name="param">
        ///   This parameter is not used.
        /// </param>
        #region CNBxIiGvPR.IiG0GA
        protected void
        SystemDidChangeMonitorProfileExecute(   object param)
        {
            var link = Link as LrpPreviewWindowPresentationModelLink;
            if (link != null) {
                link.SystemDidChangeMonitorProfile();
            }
        }
        #endregion CNBxIiGvPR.IiG0GA
        #endregion CNBxIiGvPR.IiG0Fw - SystemDidChangeMonitorProfileExecute

        #endregion Methods (protected)
        #endregion CNBxIiGvPR.IiG0AA
        #endregion CNBxIiGvPR

        #region Private Property fields
        private Boolean     isDisposed_      = false;
        #endregion Private Property fields
        #region CNBxIiGvPR.IiGxAA

        #region CNBxIiGvPR.IiGwBA - NormalImage
        private BitmapSource                 normalImage_;
        /// <summary>
        ///    A value of the <c>BitmapSource</c> that specifies
        ///    the NormalImage.
        /// </summary>
        #region CNBxIiGvPR.IiGwCA
        public BitmapSource
        NormalImage
        {
                get
                {
                    return normalImage_;
                }
        }
        #endregion CNBxIiGvPR.IiGwCA
        #endregion CNBxIiGvPR.IiGwBA - NormalImage

        #region CNBxIiGvPR.IiGwCQ - MiddleImage
        private BitmapSource                    middleImage_;
        /// <summary>
        ///    A value of the <c>BitmapSource</c> that specifies
        ///    the MiddleImage.
        /// </summary>
        #region CNBxIiGvPR.IiGwDQ
        public BitmapSource
        MiddleImage
        {
                get
                {
                    return middleImage_;
                }
        }
        #endregion CNBxIiGvPR.IiGwDQ
        #endregion CNBxIiGvPR.IiGwCQ - MiddleImage

        #region CNBxIiGvPR.IiGwEA - HighImage
        private BitmapSource                highImage_;
        /// <summary>
        ///    A value of the <c>BitmapSource</c> that specifies
        ///    the HighImage.
        /// </summary>
        #region CNBxIiGvPR.IiGwFA
        public BitmapSource
        HighImage
        {
                get
                {
                    return highImage_;
                }
        }
        #endregion CNBxIiGvPR.IiGwFA
        #endregion CNBxIiGvPR.IiGwEA - HighImage

        #region CNBxIiGvPR.IiGwFw - IsLoadedImage
        private Boolean                     isLoadedImage_;
        /// <summary>
        ///    A value of the <c>bool</c> that specifies
        ///    the IsLoadedImage.
        /// </summary>

        #region CNBxIiGvPR.IiGwGw
        public Boolean
        IsLoadedImage
        {
            get
            {
                return isLoadedImage_;
            }
            set
            {
                // Only a real change goes further. This stops a value echoed back from the binding
                // from writing to the native model again.
                if (!Equals(isLoadedImage_, value)) {

                    // The managed copy and its notification are updated first, and then the value
                    // is pushed to the native model. The native side may then signal
                    // IsLoadedImageChanged, which arrives with an equal value and just notifies
                    // again.
                    IsLoadedImageChanged(value);

                    var link = Link as LrpPreviewWindowPresentationModelLink;
                    if (link != null) {

                        link.IsLoadedImage = value;
                    }
                }
            }
        }
        #endregion CNBxIiGvPR.IiGwGw
        #endregion CNBxIiGvPR.IiGwFw - IsLoadedImage
        #endregion CNBxIiGvPR.IiGxAA

        #region CNBxIiGvPR.IiGxBA
        #region Methods

        #region CNBxIiGvPR.IiGxBw - ClosingWindowCommand
        private RelayCommand                       closingWindowCommand_ = null;
        /// <summary>
        ///   Executes the ClosingWindow in the Presentation Model.
        /// </summary>
        #region CNBxIiGvPR.IiGxCA
        public RelayCommand
        ClosingWindowCommand
        {
            get
            {
                // Created lazily on first access and then reused, so bindings share one instance
                // until Dispose releases it.
                return closingWindowCommand_
                    ?? (closingWindowCommand_ = new RelayCommand(ClosingWindowExecute));
            }
        }
        #endregion CNBxIiGvPR.IiGxCA
        #endregion CNBxIiGvPR.IiGxBw - ClosingWindowCommand

        #region CNBxIiGvPR.IiGxDA - SystemDidChangeMonitorProfileCommand
        private RelayCommand systemDidChangeMonitorProfileCommand_ = null;
        /// <summary>
        ///   Executes the client side of SystemDidChangeMonitorProfile.
        /// </summary>
        #region CNBxIiGvPR.IiGxEA
        public RelayCommand
        SystemDidChangeMonitorProfileCommand
        {
            get
            {
                return systemDidChangeMonitorProfileCommand_
                    ?? (systemDidChangeMonitorProfileCommand_ = new RelayCommand(SystemDidChangeMonitorProfileExecute));
            }
        }
        #endregion CNBxIiGvPR.IiGxEA
        #endregion CNBxIiGvPR.IiGxDA - SystemDidChangeMonitorProfileCommand
        #endregion Methods
        #endregion CNBxIiGvPR.IiGxBA

        #region CNBxIiGvPR.IiGzCA
        #region Implementation of IDisposable Pattern
        /// <summary>
        ///   Releases resources before the process object is reclaimed by GC.
        /// </summary>
        /// <param name="disposing">
        ///    A value of the <c>Boolean</c> specifies whether
        ///    the method has been called directly or indirectly by a user's code.
        ///    If <c>true</c>, it means managed object can be disposed.
        /// </param>
        #region CNBxIiGvPR.IiGzCw
        protected override void
        Dispose(   Boolean     disposing)
        {
            // The guard makes repeated Dispose calls do nothing here, while the base class still
            // receives each call.
            if (!isDisposed_) {
                if (disposing) {
                    // The large bitmaps are dropped and the commands disposed only on an explicit
                    // dispose; the finalizer path skips these managed objects.
                    normalImage_ = null;
                    middleImage_ = null;
                    highImage_ = null;

                    if (closingWindowCommand_ != null) {
                        closingWindowCommand_.Dispose();
                        closingWindowCommand_ = null;
                    }

                    if (systemDidChangeMonitorProfileCommand_ != null) {
                        systemDidChangeMonitorProfileCommand_.Dispose();
                        systemDidChangeMonitorProfileCommand_ = null;
                    }

                    selfPointer_      = null;
                    // Link is cleared before the callback data is freed. After this, any late
                    // native callback that still resolves this object would hit a null Link.
                    Link              = null;
                }

                // NOTE!
                // You cannot interact with managed code or managed objects
                // inside the lines after this line.
                // Besides, you cannot create any reference to this object
                // with 'this' or 'Me' statement.

                FreeCallbackData();

                isDisposed_ = true;
            }

            // The base class runs last, after this class has released the callback data.
            base.Dispose(disposing);
        }
         #endregion CNBxIiGvPR.IiGzCw
        #endregion Implementation of IDisposable Pattern
        #endregion CNBxIiGvPR.IiGzCA
    }
    #endregion CNBxIiGvPQ
}
