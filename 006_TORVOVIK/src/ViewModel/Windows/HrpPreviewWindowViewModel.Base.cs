/*
 * Mirrors a native HRP preview window presentation model as a bindable WPF view model. It holds
 * three BitmapSource images and two flags. The constructor wraps the native pointer in a
 * HrpPreviewWindowPresentationModelLink, registers callback data that maps back to this object,
 * and copies the link's values. The static callbacks registered by InstallDelegates push later
 * link changes in through the ...Changed methods, which store and notify. IsHRP and IsLoadedImage
 * can also be set from the view, and those writes go back to the link. Three commands forward to
 * the link.
 */
using System;
using System.Collections.ObjectModel;

using TORVOVIK.View.Interactions.Commands;

using GALNENIA.Utility;
using GALNENIA.ViewModel;
using GALNENIA.ViewModel.Windows;


using System.Windows.Media.Imaging;


namespace TORVOVIK.ViewModel.Windows
{
        /// <summary>
        /// Abstract, but ConstructedCallback and ViewModelFrom create or cast to the derived
        /// HrpPreviewWindowViewModel, so that is the concrete type the static members expect.
        /// </summary>
        public abstract class HrpPreviewWindowViewModelBase : WindowViewModel
        {
        #region Member Variables

        /// <summary>
        /// Makes the release steps in Dispose run once; base.Dispose still runs on every call.
        /// </summary>
        private bool isDisposed_;

        /// <summary>
        /// Images and flags cached from the link. Initialize fills them, and later changes arrive
        /// only through the ...Changed methods or the two flag setters.
        /// </summary>
        private BitmapSource                        currentImage_              = null;
            private BitmapSource                        hrpImage_                  = null;
            private BitmapSource                        normalImage_               = null;
            private bool                                isHRP_                     = false;
            private bool                                isLoadedImage_             = false;

        #endregion

        #region Properties

        /// <summary>
        /// Read-only to bindings; changes come only from CurrentImageChangedCallback through
        /// CurrentImageChanged.
        /// </summary>
        public BitmapSource CurrentImage
        {
            get { return this.currentImage_; }
            // set は継承先で変更してください。
        }
            /// <summary>
            /// Stores the bitmap as the link returned it and notifies; no copy or conversion is
            /// made here.
            /// </summary>
            public void CurrentImageChanged(BitmapSource currentImage) {
                this.currentImage_ = currentImage;
                RaisePropertyChanged("CurrentImage");
        
            }
            /// <summary>
            /// Read-only to bindings; set only through HrpImageChanged.
            /// </summary>
            public BitmapSource HrpImage
        {
            get { return this.hrpImage_; }
            // set は継承先で変更してください。
        }
            public void HrpImageChanged(BitmapSource hrpImage) {
                this.hrpImage_ = hrpImage;
                RaisePropertyChanged("HrpImage");
        
            }
            /// <summary>
            /// Read-only to bindings; set only through NormalImageChanged.
            /// </summary>
            public BitmapSource NormalImage
        {
            get { return this.normalImage_; }
            // set は継承先で変更してください。
        }
            public void NormalImageChanged(BitmapSource normalImage) {
                this.normalImage_ = normalImage;
                RaisePropertyChanged("NormalImage");
        
            }
            /// <summary>
            /// Writable from the view. The new value is stored and announced first, then written to
            /// the link; assigning the current value does nothing.
            /// </summary>
            public bool IsHRP
            {
                get { return this.isHRP_; }
                set
                {
                    if (!object.Equals(this.isHRP_, value))
                    {
                        this.IsHRPChanged(value);
                        // Link is null after Dispose, so the write to the link is skipped then.
                        var presentationModel = (HrpPreviewWindowPresentationModelLink)this.Link;
                        if (presentationModel != null)
                        {
                            presentationModel.IsHRP = value;
                        }
                    }
                }
            }
            /// <summary>
            /// Shared by the setter and IsHRPChangedCallback. A value coming from the link is not
            /// written back, because this method does not touch the link.
            /// </summary>
            public void IsHRPChanged(bool isHRP) {
                this.isHRP_ = isHRP;
                RaisePropertyChanged("IsHRP");
        
            }
            /// <summary>
            /// Same two-way pattern as IsHRP: compare, store and notify, then write to the link if
            /// one is set.
            /// </summary>
            public bool IsLoadedImage
            {
                get { return this.isLoadedImage_; }
                set
                {
                    if (!object.Equals(this.isLoadedImage_, value))
                    {
                        this.IsLoadedImageChanged(value);
                        var presentationModel = (HrpPreviewWindowPresentationModelLink)this.Link;
                        if (presentationModel != null)
                        {
                            presentationModel.IsLoadedImage = value;
                        }
                    }
                }
            }
            /// <summary>
            /// Shared by the setter and IsLoadedImageChangedCallback; it only stores and notifies.
            /// </summary>
            public void IsLoadedImageChanged(bool isLoadedImage) {
                this.isLoadedImage_ = isLoadedImage;
                RaisePropertyChanged("IsLoadedImage");
        
            }
        #endregion


            #region Methods


            #region Member Methods


            #region Commands

                /// <summary>
                /// Created on first access and reused until Dispose; if it was never requested it
                /// stays null and Dispose skips it.
                /// </summary>
                private RelayCommand closingWindowCommand_ = null;

                /// <summary>ClosingWindowCommand を取得します。</summary>
                public RelayCommand ClosingWindowCommand
                {
                    get
                    {
                        if (null == this.closingWindowCommand_)
                        {
                            this.closingWindowCommand_ = new RelayCommand(ClosingWindowExecute);
                        }
                        return this.closingWindowCommand_;
                    }
                }

                /// <summary>ClosingWindowの実行処理を行います。</summary>
                protected void ClosingWindowExecute(object param)
                {
                    // The command parameter is ignored. ClosingWindow reaches the link only while
                    // one is set.
                    var presentationModel = (HrpPreviewWindowPresentationModelLink)this.Link;
                    if (presentationModel != null)
                    {
                        presentationModel.ClosingWindow();
                    }
                }

                /// <summary>
                /// Lazily created like closingWindowCommand_. The derived class also calls
                /// UpdateCheckExecute directly for callers outside the view.
                /// </summary>
                private RelayCommand updateCheckCommand_ = null;

                /// <summary>UpdateCheckCommand を取得します。</summary>
                public RelayCommand UpdateCheckCommand
                {
                    get
                    {
                        if (null == this.updateCheckCommand_)
                        {
                            this.updateCheckCommand_ = new RelayCommand(UpdateCheckExecute);
                        }
                        return this.updateCheckCommand_;
                    }
                }

                /// <summary>UpdateCheckの実行処理を行います。</summary>
                protected void UpdateCheckExecute(object param)
                {
                    // The parameter is ignored, which is why the direct call passes null.
                    var presentationModel = (HrpPreviewWindowPresentationModelLink)this.Link;
                    if (presentationModel != null)
                    {
                        presentationModel.UpdateCheck();
                    }
                }

                /// <summary>
                /// Lazily created; executing it only tells the link that the monitor profile
                /// changed.
                /// </summary>
                private RelayCommand systemDidChangeMonitorProfileCommand_ = null;

                /// <summary>SystemDidChangeMonitorProfileCommand を取得します。</summary>
                public RelayCommand SystemDidChangeMonitorProfileCommand
                {
                    get
                    {
                        if (null == this.systemDidChangeMonitorProfileCommand_)
                        {
                            this.systemDidChangeMonitorProfileCommand_ = new RelayCommand(SystemDidChangeMonitorProfileExecute);
                        }
                        return this.systemDidChangeMonitorProfileCommand_;
                    }
                }

                /// <summary>SystemDidChangeMonitorProfileの実行処理を行います。</summary>
                protected void SystemDidChangeMonitorProfileExecute(object param)
                {
                    var presentationModel = (HrpPreviewWindowPresentationModelLink)this.Link;
                    if (presentationModel != null)
                    {
                        presentationModel.SystemDidChangeMonitorProfile();
                    }
                }

                #endregion


            #endregion


            #region Constructors


            /// <summary>
            /// ConstructedCallback calls this with the native pointer it received.
            /// </summary>
            public HrpPreviewWindowViewModelBase(IntPtr presentationModel) 
            {
                var presentationModelLink = new HrpPreviewWindowPresentationModelLink(presentationModel);
                Initialize(presentationModelLink);
            }

            /// <summary>
            /// リンクプロパティを設定して、変更通知を初期化します。
            /// </summary>
            private void Initialize(HrpPreviewWindowPresentationModelLink link) 
            {
                // Link and the callback data are in place before any value is read, so the static
                // callbacks and ViewModelFrom can find this instance from then on.
                this.Link = link;
                link.CallbackData = AllocCallbackData(this,link);
                // The values are copied straight from the link with no wrapping. The fields are
                // assigned directly, so no PropertyChanged is raised during construction.
                this.currentImage_ = link.CurrentImage;
                this.hrpImage_ = link.HrpImage;
                this.normalImage_ = link.NormalImage;
                this.isHRP_ = link.IsHRP;
                this.isLoadedImage_ = link.IsLoadedImage;
        
            }

            #endregion


            #region Implementation of IDisposable


            /// <summary>
            /// The bitmaps and commands are dropped only when disposing is true. FreeCallbackData
            /// runs in both paths, once, and base.Dispose runs on every call.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (!this.isDisposed_)
                {
                    if (disposing)
                    {
                        this.currentImage_ = null;
                        this.hrpImage_ = null;
                        this.normalImage_ = null;
                        if (null != this.closingWindowCommand_)
                        {
                            this.closingWindowCommand_.Dispose();
                            this.closingWindowCommand_ = null;
                        }
                        if (null != this.updateCheckCommand_)
                        {
                            this.updateCheckCommand_.Dispose();
                            this.updateCheckCommand_ = null;
                        }
                        if (null != this.systemDidChangeMonitorProfileCommand_)
                        {
                            this.systemDidChangeMonitorProfileCommand_.Dispose();
                            this.systemDidChangeMonitorProfileCommand_ = null;
                        }
                        // Clearing Link turns later command executions and flag writes into
                        // no-ops.
                        this.selfPointer_ = null;
                        Link = null;
                    }
                    FreeCallbackData();
                    this.isDisposed_ = true;
                }
                base.Dispose(disposing);
            }

            #endregion


            #region Common to All Templates 2


            /// <summary>
            /// A null link returns null. Otherwise the instance registered through the link's
            /// callback data is cast to the derived type.
            /// </summary>
            public static HrpPreviewWindowViewModel ViewModelFrom(HrpPreviewWindowPresentationModelLink link)
            {
                if (null == link)
                {
                    return null;
                }
                return (HrpPreviewWindowViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
            }

            /// <summary>
            /// A null or empty input gives a new empty collection. Links with no view model are
            /// left out, so the result can be shorter than the input.
            /// </summary>
            public static ObservableCollection<HrpPreviewWindowViewModel> ViewModelsFrom(ObservableCollection<HrpPreviewWindowPresentationModelLink> links)
            {
                if ((null == links) || (0 == links.Count))
                {
                    return new ObservableCollection<HrpPreviewWindowViewModel>();
                }
                var viewmodels = new ObservableCollection<HrpPreviewWindowViewModel>();
                foreach (var link in links)
                {
                    var viewmodel = ViewModelFrom(link);
                    if (viewmodel != null)
                    {
                        viewmodels.Add(viewmodel);
                    }
                }
                return viewmodels;
            }

            /// <summary>
            /// Unlike ViewModelsFrom, a null or empty input returns null. A disposed view model
            /// adds a null entry because its Link was cleared.
            /// </summary>
            public static ObservableCollection<HrpPreviewWindowPresentationModelLink> LinksFrom(ObservableCollection<HrpPreviewWindowViewModel> viewModels)
            {
                if ((null == viewModels) || (0 == viewModels.Count))
                {
                    return null;
                }
                var links = new ObservableCollection<HrpPreviewWindowPresentationModelLink>();
                foreach (var viewmodel in viewModels)
                {
                    links.Add((HrpPreviewWindowPresentationModelLink)viewmodel.Link);
                }
                return links;
            }

            #endregion

            #region Delegates


            /// <summary>
            /// One registration serves every instance, because each static handler finds its view
            /// model from the pointer it is given.
            /// </summary>
            public static void InstallDelegates()
            {
                HrpPreviewWindowPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
                HrpPreviewWindowPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
                HrpPreviewWindowPresentationModelLink.InstallCurrentImageChangedDelegate(CurrentImageChangedCallback);
                HrpPreviewWindowPresentationModelLink.InstallHrpImageChangedDelegate(HrpImageChangedCallback);
                HrpPreviewWindowPresentationModelLink.InstallNormalImageChangedDelegate(NormalImageChangedCallback);
                HrpPreviewWindowPresentationModelLink.InstallIsHRPChangedDelegate(IsHRPChangedCallback);
                HrpPreviewWindowPresentationModelLink.InstallIsLoadedImageChangedDelegate(IsLoadedImageChangedCallback);
            }

            /// <summary>
            /// The view model is reachable afterwards through its callback data, not through a
            /// variable. AcceptsGarbageCollection stays false until DestructingCallback sets it
            /// back to true.
            /// </summary>
            private static void ConstructedCallback(IntPtr data)
            {
                var viewmodel = new HrpPreviewWindowViewModel(data);
                viewmodel.AcceptsGarbageCollection = false;
            }

            /// <summary>
            /// Does nothing when no view model is found. Otherwise it reverses the
            /// ConstructedCallback setting and disposes the view model.
            /// </summary>
            private static void DestructingCallback(IntPtr data)
            {
                var viewmodel = (HrpPreviewWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
                if (viewmodel != null)
                {
                    viewmodel.AcceptsGarbageCollection = true;
                    viewmodel.Dispose();
                }
            }
            /// <summary>
            /// Each ...ChangedCallback gets only the pointer. It rereads the value from the view
            /// model's link and passes it to the matching ...Changed method, which stores it and
            /// notifies.
            /// </summary>
            private static void CurrentImageChangedCallback(IntPtr data) {
                        var viewmodel = (HrpPreviewWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
                    if (viewmodel != null)
                    {
                       viewmodel.CurrentImageChanged(((HrpPreviewWindowPresentationModelLink)viewmodel.Link).CurrentImage);
                    }
            
                }
            private static void HrpImageChangedCallback(IntPtr data) {
                        var viewmodel = (HrpPreviewWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
                    if (viewmodel != null)
                    {
                       viewmodel.HrpImageChanged(((HrpPreviewWindowPresentationModelLink)viewmodel.Link).HrpImage);
                    }
            
                }
            private static void NormalImageChangedCallback(IntPtr data) {
                        var viewmodel = (HrpPreviewWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
                    if (viewmodel != null)
                    {
                       viewmodel.NormalImageChanged(((HrpPreviewWindowPresentationModelLink)viewmodel.Link).NormalImage);
                    }
            
                }
            /// <summary>
            /// Goes through IsHRPChanged, not the setter, so the value read from the link is not
            /// written back to it.
            /// </summary>
            private static void IsHRPChangedCallback(IntPtr data) {
                        var viewmodel = (HrpPreviewWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
                    if (viewmodel != null)
                    {
                       viewmodel.IsHRPChanged(((HrpPreviewWindowPresentationModelLink)viewmodel.Link).IsHRP);
                    }
            
                }
            private static void IsLoadedImageChangedCallback(IntPtr data) {
                        var viewmodel = (HrpPreviewWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
                    if (viewmodel != null)
                    {
                       viewmodel.IsLoadedImageChanged(((HrpPreviewWindowPresentationModelLink)viewmodel.Link).IsLoadedImage);
                    }
            
                }

            #endregion


            #endregion


        }
}
