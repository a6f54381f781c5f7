/*
 * Mirrors a native image editing window presentation model as a bindable WPF view model. The
 * constructor wraps the native pointer in a GWImageEditWindowPresentationModelLink, registers
 * callback data that maps the link back to this object, and copies the link's current values into
 * fields. After that, values flow two ways. The static callbacks registered by InstallDelegates
 * find the view model from the pointer, reread a value from the link and pass it to the matching
 * ...Changed method, which stores it and raises PropertyChanged. The DisplayArea_gunit setter, the
 * mouse methods and the four commands forward calls to the link.
 */
using System;
using System.Collections.ObjectModel;

using TORVOVIK.View.Interactions.Commands;

using GALNENIA.Utility;
using GALNENIA.ViewModel;
using GALNENIA.ViewModel.Windows;


namespace TORVOVIK.ViewModel.Windows
{
        /// <summary>
        /// Abstract, but ConstructedCallback, ViewModelFrom and ViewModelsFrom create or cast to
        /// the derived GWImageEditWindowViewModel, so that is the concrete type the static members
        /// expect.
        /// </summary>
        public abstract class GWImageEditWindowViewModelBase : WindowViewModel
        {
        #region Member Variables

        /// <summary>
        /// Makes the release steps in Dispose run once; base.Dispose is still called on every call.
        /// </summary>
        private bool isDisposed_;

        /// <summary>
        /// Cached copies of the link's values. Initialize fills them, and afterwards they change
        /// only through the matching ...Changed methods; the getters read these fields and never
        /// query the link.
        /// </summary>
        private AffineTransformViewModel            affineTransform_           = null;
            private RectDoubleViewModel                 displayArea_gunit_         = null;
            private ImageDrawViewModel                  imageDraw_px_              = null;
            private ObservableCollection<RectDrawDoubleViewModel>  auxiliaryDraws_            = null;
            private int                                 mouseCursorType_           = 0;
            private bool                                isEnableClear_             = false;

        #endregion

        #region Properties

        /// <summary>
        /// Read-only to bindings. New values arrive through AffineTransformChanged, which is
        /// virtual so a derived class can react to them.
        /// </summary>
        public AffineTransformViewModel AffineTransform
        {
            get { return this.affineTransform_; }
            // set は継承先で変更してください。
        }
            /// <summary>
            /// Called by AffineTransformChangedCallback with the view model for the link's current
            /// transform. It stores the value and notifies, but does not write back to the link.
            /// </summary>
            public virtual void AffineTransformChanged(AffineTransformViewModel affineTransform) {
                this.affineTransform_ = affineTransform;
                RaisePropertyChanged("AffineTransform");
        
            }
            /// <summary>
            /// The only property in this class that the view can write. A new value is stored and
            /// announced first, then its link is handed to the presentation model.
            /// </summary>
            public RectDoubleViewModel DisplayArea_gunit
            {
                get { return this.displayArea_gunit_; }
                set
                {
                    // object.Equals returns early for the same reference, for two nulls, or for
                    // values that compare equal, so neither a notification nor a link write
                    // happens then.
                    if (!object.Equals(this.displayArea_gunit_, value))
                    {
                        this.DisplayArea_gunitChanged(value);
                        // Dispose sets Link to null, and in that case the cast gives null, so the
                        // write to the presentation model is skipped.
                        var presentationModel = (GWImageEditWindowPresentationModelLink)this.Link;
                        if (presentationModel != null)
                        {
                            // A null value passes null to the link through the null-conditional.
                            // Otherwise the value's own Link is cast to
                            // RectDoublePresentationModelLink.
                            presentationModel.DisplayArea_gunit = (RectDoublePresentationModelLink)value?.Link;
                        }
                    }
                }
            }
            /// <summary>
            /// Not virtual, unlike AffineTransformChanged, ImageDraw_pxChanged and
            /// AuxiliaryDrawsChanged. Both the setter above and DisplayArea_gunitChangedCallback
            /// use it.
            /// </summary>
            public void DisplayArea_gunitChanged(RectDoubleViewModel displayArea_gunit) {
                this.displayArea_gunit_ = displayArea_gunit;
                RaisePropertyChanged("DisplayArea_gunit");
        
            }
            public ImageDrawViewModel ImageDraw_px
        {
            get { return this.imageDraw_px_; }
            // set は継承先で変更してください。
        }
            /// <summary>
            /// Virtual hook that ImageDraw_pxChangedCallback calls with the view model for the
            /// link's current image draw; it stores the value and notifies.
            /// </summary>
            public virtual void ImageDraw_pxChanged(ImageDrawViewModel imageDraw_px) {
                this.imageDraw_px_ = imageDraw_px;
                RaisePropertyChanged("ImageDraw_px");
        
            }
            /// <summary>
            /// Exposed as a whole collection. AuxiliaryDrawsChangedCallback builds a new
            /// ObservableCollection from the link each time, so bindings see a replaced instance,
            /// not item-level add or remove events.
            /// </summary>
            public ObservableCollection<RectDrawDoubleViewModel> AuxiliaryDraws
        {
            get { return this.auxiliaryDraws_; }
            // set は継承先で変更してください。
        }
            public virtual void AuxiliaryDrawsChanged(ObservableCollection<RectDrawDoubleViewModel> auxiliaryDraws) {
                this.auxiliaryDraws_ = auxiliaryDraws;
                RaisePropertyChanged("AuxiliaryDraws");
        
            }
            /// <summary>
            /// An int code copied unchanged from the link; nothing in this class interprets its
            /// values.
            /// </summary>
            public int MouseCursorType
            {
                get { return this.mouseCursorType_; }
                // set は継承先で変更してください。
            }
            public void MouseCursorTypeChanged(int mouseCursorType) {
                this.mouseCursorType_ = mouseCursorType;
                RaisePropertyChanged("MouseCursorType");
        
            }
            /// <summary>
            /// Mirrors the link's flag for binding. ClearExecute does not check it, so any enabling
            /// or disabling is up to the view.
            /// </summary>
            public bool IsEnableClear
            {
                get { return this.isEnableClear_; }
                // set は継承先で変更してください。
            }
            public void IsEnableClearChanged(bool isEnableClear) {
                this.isEnableClear_ = isEnableClear;
                RaisePropertyChanged("IsEnableClear");
        
            }
        #endregion


            #region Methods


            #region Member Methods


            /// <summary>
            /// Each mouse method passes the event data unchanged to the link method of the same
            /// name. Nothing is sent once Link has been cleared.
            /// </summary>
            public void MouseDown(WinMouseEventData param)
            {
                var presentationModel = (GWImageEditWindowPresentationModelLink)this.Link;
                if (presentationModel != null)
                {
                    presentationModel.MouseDown(param);
                }
            }
            /// <summary>
            /// Same forwarding pattern as MouseDown, for drag movement.
            /// </summary>
            public void MouseDrag(WinMouseEventData param)
            {
                var presentationModel = (GWImageEditWindowPresentationModelLink)this.Link;
                if (presentationModel != null)
                {
                    presentationModel.MouseDrag(param);
                }
            }
            /// <summary>
            /// Same forwarding pattern, for button release.
            /// </summary>
            public void MouseUp(WinMouseEventData param)
            {
                var presentationModel = (GWImageEditWindowPresentationModelLink)this.Link;
                if (presentationModel != null)
                {
                    presentationModel.MouseUp(param);
                }
            }
            /// <summary>
            /// Same forwarding pattern, for the end of a drag.
            /// </summary>
            public void MouseDragEnd(WinMouseEventData param)
            {
                var presentationModel = (GWImageEditWindowPresentationModelLink)this.Link;
                if (presentationModel != null)
                {
                    presentationModel.MouseDragEnd(param);
                }
            }
            /// <summary>
            /// Same forwarding pattern, for the pointer leaving the window.
            /// </summary>
            public void MouseLeave(WinMouseEventData param)
            {
                var presentationModel = (GWImageEditWindowPresentationModelLink)this.Link;
                if (presentationModel != null)
                {
                    presentationModel.MouseLeave(param);
                }
            }


            #region Commands

                /// <summary>
                /// Created on first access and kept until Dispose, so every binding gets the same
                /// instance. An instance that was never requested stays null and Dispose skips it.
                /// </summary>
                private RelayCommand okCommand_ = null;

                /// <summary>OkCommand を取得します。</summary>
                public RelayCommand OkCommand
                {
                    get
                    {
                        if (null == this.okCommand_)
                        {
                            this.okCommand_ = new RelayCommand(OkExecute);
                        }
                        return this.okCommand_;
                    }
                }

                /// <summary>Okの実行処理を行います。</summary>
                protected void OkExecute(object param)
                {
                    // The command parameter is ignored. Ok is sent only while a link is set.
                    var presentationModel = (GWImageEditWindowPresentationModelLink)this.Link;
                    if (presentationModel != null)
                    {
                        presentationModel.Ok();
                    }
                }

                /// <summary>
                /// Lazily created like okCommand_; CancelExecute also ignores its parameter.
                /// </summary>
                private RelayCommand cancelCommand_ = null;

                /// <summary>CancelCommand を取得します。</summary>
                public RelayCommand CancelCommand
                {
                    get
                    {
                        if (null == this.cancelCommand_)
                        {
                            this.cancelCommand_ = new RelayCommand(CancelExecute);
                        }
                        return this.cancelCommand_;
                    }
                }

                /// <summary>Cancelの実行処理を行います。</summary>
                protected void CancelExecute(object param)
                {
                    var presentationModel = (GWImageEditWindowPresentationModelLink)this.Link;
                    if (presentationModel != null)
                    {
                        presentationModel.Cancel();
                    }
                }

                /// <summary>
                /// Lazily created; executing it asks the link to clear, whatever IsEnableClear
                /// holds.
                /// </summary>
                private RelayCommand clearCommand_ = null;

                /// <summary>ClearCommand を取得します。</summary>
                public RelayCommand ClearCommand
                {
                    get
                    {
                        if (null == this.clearCommand_)
                        {
                            this.clearCommand_ = new RelayCommand(ClearExecute);
                        }
                        return this.clearCommand_;
                    }
                }

                /// <summary>Clearの実行処理を行います。</summary>
                protected void ClearExecute(object param)
                {
                    var presentationModel = (GWImageEditWindowPresentationModelLink)this.Link;
                    if (presentationModel != null)
                    {
                        presentationModel.Clear();
                    }
                }

                /// <summary>
                /// Lazily created. The command carries no data; the link is only told that the
                /// monitor profile changed.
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
                    var presentationModel = (GWImageEditWindowPresentationModelLink)this.Link;
                    if (presentationModel != null)
                    {
                        presentationModel.SystemDidChangeMonitorProfile();
                    }
                }

                #endregion


            #endregion


            #region Constructors


            /// <summary>
            /// ConstructedCallback calls this with the native pointer it received, so each native
            /// object gets one wrapper.
            /// </summary>
            public GWImageEditWindowViewModelBase(IntPtr presentationModel) 
            {
                var presentationModelLink = new GWImageEditWindowPresentationModelLink(presentationModel);
                Initialize(presentationModelLink);
            }

            /// <summary>
            /// リンクプロパティを設定して、変更通知を初期化します。
            /// </summary>
            private void Initialize(GWImageEditWindowPresentationModelLink link) 
            {
                // Link and the callback data are set before any value is read. The callback data
                // lets the static callbacks and ViewModelFrom find this instance from the pointer.
                this.Link = link;
                link.CallbackData = AllocCallbackData(this,link);
                // Reference-typed values go through each type's ViewModelFrom or ViewModelsFrom,
                // while the int and bool values are copied as they are. The fields are assigned
                // directly, so no PropertyChanged is raised during construction.
                this.affineTransform_ = AffineTransformViewModelBase.ViewModelFrom(link.AffineTransform);
                this.displayArea_gunit_ = RectDoubleViewModelBase.ViewModelFrom(link.DisplayArea_gunit);
                this.imageDraw_px_ = ImageDrawViewModelBase.ViewModelFrom(link.ImageDraw_px);
                this.auxiliaryDraws_ = RectDrawDoubleViewModelBase.ViewModelsFrom(link.AuxiliaryDraws);
                this.mouseCursorType_ = link.MouseCursorType;
                this.isEnableClear_ = link.IsEnableClear;
        
            }

            #endregion


            #region Implementation of IDisposable


            /// <summary>
            /// Managed references and commands are dropped only when disposing is true.
            /// FreeCallbackData runs in both paths, but only on the first call; base.Dispose runs
            /// on every call.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (!this.isDisposed_)
                {
                    if (disposing)
                    {
                        this.affineTransform_ = null;
                        this.displayArea_gunit_ = null;
                        this.imageDraw_px_ = null;
                        this.auxiliaryDraws_ = null;
                        // Commands that were never requested are still null and are skipped.
                        if (null != this.okCommand_)
                        {
                            this.okCommand_.Dispose();
                            this.okCommand_ = null;
                        }
                        if (null != this.cancelCommand_)
                        {
                            this.cancelCommand_.Dispose();
                            this.cancelCommand_ = null;
                        }
                        if (null != this.clearCommand_)
                        {
                            this.clearCommand_.Dispose();
                            this.clearCommand_ = null;
                        }
                        if (null != this.systemDidChangeMonitorProfileCommand_)
                        {
                            this.systemDidChangeMonitorProfileCommand_.Dispose();
                            this.systemDidChangeMonitorProfileCommand_ = null;
                        }
                        // Clearing Link also makes later mouse calls, command executions and
                        // DisplayArea_gunit writes do nothing.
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
            /// A null link returns null. Otherwise the result is whatever instance the link's
            /// callback data resolves to, cast to the derived type.
            /// </summary>
            public static GWImageEditWindowViewModel ViewModelFrom(GWImageEditWindowPresentationModelLink link)
            {
                if (null == link)
                {
                    return null;
                }
                return (GWImageEditWindowViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
            }

            /// <summary>
            /// A null or empty input gives a new empty collection. Links with no view model are
            /// dropped, so three links of which one has no view model give a collection of two.
            /// </summary>
            public static ObservableCollection<GWImageEditWindowViewModel> ViewModelsFrom(ObservableCollection<GWImageEditWindowPresentationModelLink> links)
            {
                if ((null == links) || (0 == links.Count))
                {
                    return new ObservableCollection<GWImageEditWindowViewModel>();
                }
                var viewmodels = new ObservableCollection<GWImageEditWindowViewModel>();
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
            /// Unlike ViewModelsFrom, a null or empty input returns null rather than an empty
            /// collection. A view model whose Link was cleared by Dispose adds a null entry.
            /// </summary>
            public static ObservableCollection<GWImageEditWindowPresentationModelLink> LinksFrom(ObservableCollection<GWImageEditWindowViewModel> viewModels)
            {
                if ((null == viewModels) || (0 == viewModels.Count))
                {
                    return null;
                }
                var links = new ObservableCollection<GWImageEditWindowPresentationModelLink>();
                foreach (var viewmodel in viewModels)
                {
                    links.Add((GWImageEditWindowPresentationModelLink)viewmodel.Link);
                }
                return links;
            }

            #endregion

            #region Delegates


            /// <summary>
            /// The handlers are static and find their instance from the pointer they receive, so
            /// one registration serves every window of this type. The link calls
            /// ConstructedCallback, which creates the view models, only after this registration.
            /// </summary>
            public static void InstallDelegates()
            {
                GWImageEditWindowPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
                GWImageEditWindowPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
                GWImageEditWindowPresentationModelLink.InstallAffineTransformChangedDelegate(AffineTransformChangedCallback);
                GWImageEditWindowPresentationModelLink.InstallDisplayArea_gunitChangedDelegate(DisplayArea_gunitChangedCallback);
                GWImageEditWindowPresentationModelLink.InstallImageDraw_pxChangedDelegate(ImageDraw_pxChangedCallback);
                GWImageEditWindowPresentationModelLink.InstallAuxiliaryDrawsChangedDelegate(AuxiliaryDrawsChangedCallback);
                GWImageEditWindowPresentationModelLink.InstallMouseCursorTypeChangedDelegate(MouseCursorTypeChangedCallback);
                GWImageEditWindowPresentationModelLink.InstallIsEnableClearChangedDelegate(IsEnableClearChangedCallback);
            }

            /// <summary>
            /// The new view model is not kept in a variable; the callback data registered in
            /// Initialize lets it be found later. AcceptsGarbageCollection stays false until
            /// DestructingCallback sets it back to true.
            /// </summary>
            private static void ConstructedCallback(IntPtr data)
            {
                var viewmodel = new GWImageEditWindowViewModel(data);
                viewmodel.AcceptsGarbageCollection = false;
            }

            /// <summary>
            /// Does nothing if no view model is found for the pointer. Otherwise it reverses the
            /// setting made in ConstructedCallback, then disposes the view model, which frees the
            /// callback data.
            /// </summary>
            private static void DestructingCallback(IntPtr data)
            {
                var viewmodel = (GWImageEditWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
                if (viewmodel != null)
                {
                    viewmodel.AcceptsGarbageCollection = true;
                    viewmodel.Dispose();
                }
            }
            /// <summary>
            /// Each ...ChangedCallback receives only the pointer. It rereads the current value from
            /// the view model's link and passes it through the matching ...Changed method, so
            /// bindings are notified.
            /// </summary>
            private static void AffineTransformChangedCallback(IntPtr data) {
                        var viewmodel = (GWImageEditWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
                    if (viewmodel != null)
                    {
                       viewmodel.AffineTransformChanged(AffineTransformViewModelBase.ViewModelFrom(((GWImageEditWindowPresentationModelLink)viewmodel.Link).AffineTransform));
                    }
            
                }
            private static void DisplayArea_gunitChangedCallback(IntPtr data) {
                        var viewmodel = (GWImageEditWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
                    if (viewmodel != null)
                    {
                       viewmodel.DisplayArea_gunitChanged(RectDoubleViewModelBase.ViewModelFrom(((GWImageEditWindowPresentationModelLink)viewmodel.Link).DisplayArea_gunit));
                    }
            
                }
            private static void ImageDraw_pxChangedCallback(IntPtr data) {
                        var viewmodel = (GWImageEditWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
                    if (viewmodel != null)
                    {
                       viewmodel.ImageDraw_pxChanged(ImageDrawViewModelBase.ViewModelFrom(((GWImageEditWindowPresentationModelLink)viewmodel.Link).ImageDraw_px));
                    }
            
                }
            private static void AuxiliaryDrawsChangedCallback(IntPtr data) {
                        var viewmodel = (GWImageEditWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
                    if (viewmodel != null)
                    {
                       // Builds a new collection from the link's current list each time instead of
                       // editing the existing one.
                       viewmodel.AuxiliaryDrawsChanged(RectDrawDoubleViewModelBase.ViewModelsFrom(((GWImageEditWindowPresentationModelLink)viewmodel.Link).AuxiliaryDraws));
                    }
            
                }
            private static void MouseCursorTypeChangedCallback(IntPtr data) {
                        var viewmodel = (GWImageEditWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
                    if (viewmodel != null)
                    {
                       // Plain values such as this int need no wrapping and are passed straight
                       // from the link.
                       viewmodel.MouseCursorTypeChanged(((GWImageEditWindowPresentationModelLink)viewmodel.Link).MouseCursorType);
                    }
            
                }
            private static void IsEnableClearChangedCallback(IntPtr data) {
                        var viewmodel = (GWImageEditWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
                    if (viewmodel != null)
                    {
                       viewmodel.IsEnableClearChanged(((GWImageEditWindowPresentationModelLink)viewmodel.Link).IsEnableClear);
                    }
            
                }

            #endregion


            #endregion


        }
}
