/*
 * Mirrors a native trimming-settings presentation model as a bindable view model. Each state value
 * is cached in a field, read from the link at construction and refreshed when the native side
 * fires one of the static callbacks registered in InstallDelegates. Writable properties push the
 * other way: they update the field and raise PropertyChanged through the matching Changed method,
 * then write the value to the link. Mouse events and the four commands go straight to the link.
 * The native side drives the lifetime, creating the view model in ConstructedCallback and
 * disposing it in DestructingCallback.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;

namespace TORVOVIK.ViewModel.Windows {
    //-----------------------------------------------------------------------
    //
    // トリミング設定ウィンドウのViewModelの基本クラス
    // TORVOVIK codegen.pyにより生成される
    //
    // 注意：
    // ユーザが変更してはならないファイルは以下のとおり
    //     ・TrimSettingWindowViewModelBase.cs
    //     ・TrimSettingWindowViewModel.cs
    //     ・TrimSettingWindowPresentationModelLink.cs
    //     ・TrimSettingWindowPresentationModelLink.hxx
    //     ・TrimSettingWindowPresentationModelLink.cxx
    // ユーザが変更を行う場合、シグネチャが異なるメソッドをTrimSettingWindowViewModel.cs
    // で変更すること。
    //
    //-----------------------------------------------------------------------
    public abstract class TrimSettingWindowViewModelBase
    : WindowViewModel {
        //-----------------------------------------------------------------------
        //
        // プロパティ
        //
        //-----------------------------------------------------------------------
        public AffineTransformViewModel AffineTransform
        {
            get { return affineTransform_; }
            set {
                // Assigning a value equal to the cached one returns at once, so neither
                // PropertyChanged nor the write to the link happens.
                if (!Object.Equals(affineTransform_, value)) {
                    // ViewModelのプロパティを先に変更しないとPresentationModelの
                    // プロパティが変更された時の処理に時間がかかり上手く動作しない
                    AffineTransformChanged(value);
                    // Link is null after Dispose, so the cast then yields null and the write to
                    // the presentation model is skipped, although the field and PropertyChanged
                    // have already been updated.
                    var pm = (GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink)Link;
                    if (pm != null) {
                        // A null value becomes a null link through the ?. operator, so clearing
                        // the property also clears it on the presentation model.
                        pm.AffineTransform =
                            (GALNENIA.ViewModel.AffineTransformPresentationModelLink)(value?.Link);
                    }
                }
            }
        }
        /// <summary>
        /// Called both by the setter and by AffineTransformChangedCallback. Because it is virtual,
        /// like ImageDraw_pxChanged and the two collection handlers, an override in the derived
        /// class sees changes from both directions. Such an override must still store the field and
        /// raise the event, or bindings stop updating.
        /// </summary>
        public virtual void AffineTransformChanged(AffineTransformViewModel affineTransform)
        {
            affineTransform_ = affineTransform;
            RaisePropertyChanged("AffineTransform");
        }
        public RectDoubleViewModel DrawArea_gunit
        {
            get { return drawArea_gunit_; }
            set {
                if (!Object.Equals(drawArea_gunit_, value)) {
                    // ViewModelのプロパティを先に変更しないとPresentationModelの
                    // プロパティが変更された時の処理に時間がかかり上手く動作しない
                    DrawArea_gunitChanged(value);
                    var pm = (GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink)Link;
                    if (pm != null) {
                        pm.DrawArea_gunit =
                            (GALNENIA.ViewModel.RectDoublePresentationModelLink)(value?.Link);
                    }
                }
            }
        }
        /// <summary>
        /// Unlike the transform and image handlers, this method is not virtual, and neither are the
        /// flag and cursor handlers, so a derived class cannot intercept these changes. It updates
        /// the field and notifies bindings without writing to the link.
        /// </summary>
        public void DrawArea_gunitChanged(RectDoubleViewModel drawArea_gunit)
        {
            drawArea_gunit_ = drawArea_gunit;
            RaisePropertyChanged("DrawArea_gunit");
        }
        public ImageDrawViewModel ImageDraw_px
        {
            get { return imageDraw_px_; }
            set {
                if (!Object.Equals(imageDraw_px_, value)) {
                    // ViewModelのプロパティを先に変更しないとPresentationModelの
                    // プロパティが変更された時の処理に時間がかかり上手く動作しない
                    ImageDraw_pxChanged(value);
                    var pm = (GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink)Link;
                    if (pm != null) {
                        pm.ImageDraw_px =
                            (GALNENIA.ViewModel.ImageDrawPresentationModelLink)(value?.Link);
                    }
                }
            }
        }
        public virtual void ImageDraw_pxChanged(ImageDrawViewModel imageDraw_px)
        {
            imageDraw_px_ = imageDraw_px;
            RaisePropertyChanged("ImageDraw_px");
        }
        public ObservableCollection<RectDrawDoubleViewModel> TrimRectDraws_gunit
        {
            get { return trimRectDraws_gunit_; }
            set {
                // ObservableCollection does not override Equals, so this is a reference
                // comparison. A new collection holding the same items counts as a change, while
                // adding items to the current collection never reaches this setter.
                if (!Object.Equals(trimRectDraws_gunit_, value)) {
                    // ViewModelのプロパティを先に変更しないとPresentationModelの
                    // プロパティが変更された時の処理に時間がかかり上手く動作しない
                    TrimRectDraws_gunitChanged(value);
                    var pm = (GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink)Link;
                    if (pm != null) {
                        // LinksFrom turns a null or an empty collection into null, so both cases
                        // reach the presentation model as null rather than as an empty list.
                        pm.TrimRectDraws_gunit =
                            RectDrawDoubleViewModelBase.LinksFrom(value);
                    }
                }
            }
        }
        public virtual void TrimRectDraws_gunitChanged(ObservableCollection<RectDrawDoubleViewModel> trimRectDraws_gunit)
        {
            trimRectDraws_gunit_ = trimRectDraws_gunit;
            RaisePropertyChanged("TrimRectDraws_gunit");
        }
        public ObservableCollection<LineDrawDoubleViewModel> TrimRectLines_gunit
        {
            get { return trimRectLines_gunit_; }
            set {
                if (!Object.Equals(trimRectLines_gunit_, value)) {
                    // ViewModelのプロパティを先に変更しないとPresentationModelの
                    // プロパティが変更された時の処理に時間がかかり上手く動作しない
                    TrimRectLines_gunitChanged(value);
                    var pm = (GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink)Link;
                    if (pm != null) {
                        pm.TrimRectLines_gunit =
                            LineDrawDoubleViewModelBase.LinksFrom(value);
                    }
                }
            }
        }
        public virtual void TrimRectLines_gunitChanged(ObservableCollection<LineDrawDoubleViewModel> trimRectLines_gunit)
        {
            trimRectLines_gunit_ = trimRectLines_gunit;
            RaisePropertyChanged("TrimRectLines_gunit");
        }
        public Boolean IsGuide
        {
            get { return isGuide_; }
            set {
                // The Boolean values are boxed for Object.Equals but compared by value, so only a
                // real flip of the flag is forwarded.
                if (!Object.Equals(isGuide_, value)) {
                    // ViewModelのプロパティを先に変更しないとPresentationModelの
                    // プロパティが変更された時の処理に時間がかかり上手く動作しない
                    IsGuideChanged(value);
                    var pm = (GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink)Link;
                    if (pm != null) {
                        pm.IsGuide = value;
                    }
                }
            }
        }
        public void IsGuideChanged(Boolean isGuide)
        {
            isGuide_ = isGuide;
            RaisePropertyChanged("IsGuide");
        }
        public Boolean IsFixedAspectRatio
        {
            get { return isFixedAspectRatio_; }
            set {
                if (!Object.Equals(isFixedAspectRatio_, value)) {
                    // ViewModelのプロパティを先に変更しないとPresentationModelの
                    // プロパティが変更された時の処理に時間がかかり上手く動作しない
                    IsFixedAspectRatioChanged(value);
                    var pm = (GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink)Link;
                    if (pm != null) {
                        pm.IsFixedAspectRatio = value;
                    }
                }
            }
        }
        public void IsFixedAspectRatioChanged(Boolean isFixedAspectRatio)
        {
            isFixedAspectRatio_ = isFixedAspectRatio;
            RaisePropertyChanged("IsFixedAspectRatio");
        }
        /// <summary>
        /// Read-only for bindings. IsEnableGuideChanged is its only writer, and the native side
        /// reaches it through IsEnableGuideChangedCallback.
        /// </summary>
        public Boolean IsEnableGuide
        {
            get { return isEnableGuide_; }
        }
        public void IsEnableGuideChanged(Boolean isEnableGuide)
        {
            isEnableGuide_ = isEnableGuide;
            RaisePropertyChanged("IsEnableGuide");
        }
        public Boolean IsEnableFixedAspectRatio
        {
            get { return isEnableFixedAspectRatio_; }
        }
        public void IsEnableFixedAspectRatioChanged(Boolean isEnableFixedAspectRatio)
        {
            isEnableFixedAspectRatio_ = isEnableFixedAspectRatio;
            RaisePropertyChanged("IsEnableFixedAspectRatio");
        }
        public Boolean IsEnableClear
        {
            get { return isEnableClear_; }
        }
        public void IsEnableClearChanged(Boolean isEnableClear)
        {
            isEnableClear_ = isEnableClear;
            RaisePropertyChanged("IsEnableClear");
        }
        /// <summary>
        /// Holds the cursor code exactly as the presentation model supplies it. The number passes
        /// unchanged in both directions and is not interpreted here.
        /// </summary>
        public int MouseCursorType
        {
            get { return mouseCursorType_; }
            set {
                if (!Object.Equals(mouseCursorType_, value)) {
                    // ViewModelのプロパティを先に変更しないとPresentationModelの
                    // プロパティが変更された時の処理に時間がかかり上手く動作しない
                    MouseCursorTypeChanged(value);
                    var pm = (GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink)Link;
                    if (pm != null) {
                        pm.MouseCursorType = value;
                    }
                }
            }
        }
        public void MouseCursorTypeChanged(int mouseCursorType)
        {
            mouseCursorType_ = mouseCursorType;
            RaisePropertyChanged("MouseCursorType");
        }
        /// <summary>
        /// Each mouse handler forwards the event data unchanged and does nothing once Link is null,
        /// as it is after Dispose. No cached state is updated here, so state changed by the event
        /// can reach this view model only through the change callbacks.
        /// </summary>
        public void MouseDown(GALNENIA.Utility.WinMouseEventData param)
        {
            var pm = (GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink)Link;
            if (pm != null) {
                pm.MouseDown(param);
            }
        }
        public void MouseDrag(GALNENIA.Utility.WinMouseEventData param)
        {
            var pm = (GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink)Link;
            if (pm != null) {
                pm.MouseDrag(param);
            }
        }
        public void MouseUp(GALNENIA.Utility.WinMouseEventData param)
        {
            var pm = (GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink)Link;
            if (pm != null) {
                pm.MouseUp(param);
            }
        }
        public void MouseDragEnd(GALNENIA.Utility.WinMouseEventData param)
        {
            var pm = (GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink)Link;
            if (pm != null) {
                pm.MouseDragEnd(param);
            }
        }
        public void MouseLeave(GALNENIA.Utility.WinMouseEventData param)
        {
            var pm = (GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink)Link;
            if (pm != null) {
                pm.MouseLeave(param);
            }
        }
        /// <summary>
        /// Created on first access and reused after that, so bindings always get the same instance.
        /// Dispose disposes it and clears the field, after which a later access would create a new
        /// one.
        /// </summary>
        public TORVOVIK.View.Interactions.Commands.RelayCommand OkCommand
        {
            get {
                return (okCommand_ ??
                        (okCommand_ = new TORVOVIK.View.Interactions.Commands.RelayCommand(OkExecute)));
            }
        }
        /// <summary>
        /// The command parameter is ignored and the action is delegated to the presentation model's
        /// Ok. Nothing happens if Link has already been cleared.
        /// </summary>
        protected void OkExecute(Object param)
        {
            var pm = (GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink)Link;
            if (pm != null) {
                pm.Ok();
            }
        }
        public TORVOVIK.View.Interactions.Commands.RelayCommand CancelCommand
        {
            get {
                return (cancelCommand_ ??
                        (cancelCommand_ = new TORVOVIK.View.Interactions.Commands.RelayCommand(CancelExecute)));
            }
        }
        protected void CancelExecute(Object param)
        {
            var pm = (GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink)Link;
            if (pm != null) {
                pm.Cancel();
            }
        }
        public TORVOVIK.View.Interactions.Commands.RelayCommand ClearCommand
        {
            get {
                return (clearCommand_ ??
                        (clearCommand_ = new TORVOVIK.View.Interactions.Commands.RelayCommand(ClearExecute)));
            }
        }
        protected void ClearExecute(Object param)
        {
            var pm = (GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink)Link;
            if (pm != null) {
                pm.Clear();
            }
        }
        /// <summary>
        /// Follows the same lazy pattern as the other commands. Executing it only notifies the
        /// presentation model and changes no cached state here.
        /// </summary>
        public TORVOVIK.View.Interactions.Commands.RelayCommand SystemDidChangeMonitorProfileCommand
        {
            get {
                return (systemDidChangeMonitorProfileCommand_ ??
                        (systemDidChangeMonitorProfileCommand_ = new TORVOVIK.View.Interactions.Commands.RelayCommand(SystemDidChangeMonitorProfileExecute)));
            }
        }
        protected void SystemDidChangeMonitorProfileExecute(Object param)
        {
            var pm = (GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink)Link;
            if (pm != null) {
                pm.SystemDidChangeMonitorProfile();
            }
        }

        //-----------------------------------------------------------------------
        //
        // コンストラクタ/デストラクタ
        //
        //-----------------------------------------------------------------------
        public TrimSettingWindowViewModelBase(IntPtr presentationModel)
        {
            // Wraps the native pointer in a new link object. The pointer is not checked here, so a
            // zero pointer is passed on as it is.
            var pm = new GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink(presentationModel);
            Initialize(pm);
        }
        /// <summary>
        /// Attaches the link and stores on it the callback data built from this view model and the
        /// link. ObjectViewModel.ViewModelFrom later turns that data back into this instance, both
        /// for the static callbacks and for ViewModelFrom.
        /// </summary>
        private void Initialize(GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink link)
        {
            Link = link;
            ((GALNENIA.ViewModel.ObjectPresentationModelLink)link).CallbackData = AllocCallbackData(this, link);
            // The initial values are copied straight into the fields without going through the
            // setters. As a result, no PropertyChanged is raised and nothing is written back to
            // the presentation model during construction.
            affineTransform_ = AffineTransformViewModelBase.ViewModelFrom(link.AffineTransform);
            drawArea_gunit_ = RectDoubleViewModelBase.ViewModelFrom(link.DrawArea_gunit);
            imageDraw_px_ = ImageDrawViewModelBase.ViewModelFrom(link.ImageDraw_px);
            trimRectDraws_gunit_ = RectDrawDoubleViewModelBase.ViewModelsFrom(link.TrimRectDraws_gunit);
            trimRectLines_gunit_ = LineDrawDoubleViewModelBase.ViewModelsFrom(link.TrimRectLines_gunit);
            isGuide_ = link.IsGuide;
            isFixedAspectRatio_ = link.IsFixedAspectRatio;
            isEnableGuide_ = link.IsEnableGuide;
            isEnableFixedAspectRatio_ = link.IsEnableFixedAspectRatio;
            isEnableClear_ = link.IsEnableClear;
            mouseCursorType_ = link.MouseCursorType;
        }
        /// <summary>
        /// The isDisposed_ guard makes the clean-up run only once, but base.Dispose is still called
        /// every time. When disposing is false, only the callback data is freed and the managed
        /// fields are left alone.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (!this.isDisposed_) {
                if (disposing) {
                    // This only drops the references held here. The cached child view models and
                    // collections themselves are not disposed by this method.
                    affineTransform_ = null;
                    drawArea_gunit_ = null;
                    imageDraw_px_ = null;
                    trimRectDraws_gunit_ = null;
                    trimRectLines_gunit_ = null;
                    if (okCommand_ != null) {
                        okCommand_.Dispose();
                        okCommand_ = null;
                    }
                    if (cancelCommand_ != null) {
                        cancelCommand_.Dispose();
                        cancelCommand_ = null;
                    }
                    if (clearCommand_ != null) {
                        clearCommand_.Dispose();
                        clearCommand_ = null;
                    }
                    if (systemDidChangeMonitorProfileCommand_ != null) {
                        systemDidChangeMonitorProfileCommand_.Dispose();
                        systemDidChangeMonitorProfileCommand_ = null;
                    }
                    // Once Link is null, every later forwarder, command and setter skips the
                    // presentation model.
                    selfPointer_ = null;
                    Link = null;
                }
                // Runs whether disposing is true or false, so the link's callback data is released
                // on both paths.
                FreeCallbackData();
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }

        //-----------------------------------------------------------------------
        //
        // 静的メソッド
        //
        //-----------------------------------------------------------------------
        public static TrimSettingWindowViewModel ViewModelFrom(GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink link)
        {
            // A null link maps to null, so callers can pass an optional link without checking it
            // first.
            if (link == null) {
                return null;
            }
            // Resolves the link's callback data back to the view model that Initialize registered.
            // The cast throws InvalidCastException if that object is of any other type.
            return (TrimSettingWindowViewModel)ObjectViewModel.ViewModelFrom(((GALNENIA.ViewModel.ObjectPresentationModelLink)link).CallbackData);
        }
        public static ObservableCollection<TrimSettingWindowViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink> links)
        {
            // Null and empty input both produce a new empty collection, never null.
            if (links == null || links.Count == 0) {
                return new ObservableCollection<TrimSettingWindowViewModel>();
            }
            var viewModels = new ObservableCollection<TrimSettingWindowViewModel>();
            foreach (var link in links) {
                var viewModel = ViewModelFrom(link);
                // Links whose view model cannot be resolved are skipped, so three links with one
                // unresolved give a collection of two.
                if (viewModel != null) {
                    viewModels.Add(viewModel);
                }
            }
            return viewModels;
        }
        public static ObservableCollection<GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink> LinksFrom(ObservableCollection<TrimSettingWindowViewModel> viewModels)
        {
            // Unlike ViewModelsFrom, null or empty input gives null. Otherwise the result holds
            // one link per view model in the same order, so two view models give two links.
            if (viewModels == null || viewModels.Count == 0) {
                return null;
            }
            var links = new ObservableCollection<GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink>();
            foreach (var viewModel in viewModels) {
                // Each element must be non-null, since its Link is read without a check.
                links.Add((GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink)(viewModel.Link));
            }
            return links;
        }
        /// <summary>
        /// Registers one static handler for construction, one for destruction and one for each of
        /// the eleven observable properties. The native side can create, update and dispose these
        /// view models through the callbacks only after this has run.
        /// </summary>
        public static void InstallDelegates()
        {
            GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
            GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink.InstallAffineTransformChangedDelegate(AffineTransformChangedCallback);
            GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink.InstallDrawArea_gunitChangedDelegate(DrawArea_gunitChangedCallback);
            GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink.InstallImageDraw_pxChangedDelegate(ImageDraw_pxChangedCallback);
            GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink.InstallTrimRectDraws_gunitChangedDelegate(TrimRectDraws_gunitChangedCallback);
            GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink.InstallTrimRectLines_gunitChangedDelegate(TrimRectLines_gunitChangedCallback);
            GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink.InstallIsGuideChangedDelegate(IsGuideChangedCallback);
            GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink.InstallIsFixedAspectRatioChangedDelegate(IsFixedAspectRatioChangedCallback);
            GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink.InstallIsEnableGuideChangedDelegate(IsEnableGuideChangedCallback);
            GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink.InstallIsEnableFixedAspectRatioChangedDelegate(IsEnableFixedAspectRatioChangedCallback);
            GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink.InstallIsEnableClearChangedDelegate(IsEnableClearChangedCallback);
            GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink.InstallMouseCursorTypeChangedDelegate(MouseCursorTypeChangedCallback);
        }
        /// <summary>
        /// Creates the derived view model for a newly constructed presentation model. The instance
        /// is not stored here; it is found again through the callback data that Initialize attaches
        /// to the link.
        /// </summary>
        private static void ConstructedCallback(IntPtr data)
        {
            var viewModel = new TrimSettingWindowViewModel(data);
            // Set to false right after construction and set back to true only in
            // DestructingCallback, so the flag stays false for the whole native lifetime of the
            // presentation model.
            viewModel.AcceptsGarbageCollection = false;
        }
        private static void DestructingCallback(IntPtr data)
        {
            // Does nothing if the data no longer resolves to a view model. Otherwise the flag is
            // set back to true before Dispose, reversing what ConstructedCallback set.
            var viewModel = (TrimSettingWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
            if (viewModel != null) {
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }
        /// <summary>
        /// Each change callback resolves the view model from the callback data, reads the new value
        /// from its link and calls the Changed method directly rather than the setter. The value is
        /// therefore cached and announced without being written back to the presentation model.
        /// </summary>
        private static void AffineTransformChangedCallback(IntPtr data)
        {
            var viewModel = (TrimSettingWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
            if (viewModel != null) {
                // The link's transform is converted into its view-model counterpart before being
                // cached, so bindings see a view model rather than the native link.
                viewModel.AffineTransformChanged(
                    AffineTransformViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink)(viewModel.Link)).AffineTransform)
                );
            }
        }
        private static void DrawArea_gunitChangedCallback(IntPtr data)
        {
            var viewModel = (TrimSettingWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
            if (viewModel != null) {
                viewModel.DrawArea_gunitChanged(
                    RectDoubleViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink)(viewModel.Link)).DrawArea_gunit)
                );
            }
        }
        private static void ImageDraw_pxChangedCallback(IntPtr data)
        {
            var viewModel = (TrimSettingWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
            if (viewModel != null) {
                viewModel.ImageDraw_pxChanged(
                    ImageDrawViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink)(viewModel.Link)).ImageDraw_px)
                );
            }
        }
        /// <summary>
        /// The list is converted as a whole and passed on as one value, so bindings see the
        /// property itself change rather than receiving per-item collection events.
        /// </summary>
        private static void TrimRectDraws_gunitChangedCallback(IntPtr data)
        {
            var viewModel = (TrimSettingWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
            if (viewModel != null) {
                viewModel.TrimRectDraws_gunitChanged(
                    RectDrawDoubleViewModelBase.ViewModelsFrom(((GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink)(viewModel.Link)).TrimRectDraws_gunit)
                );
            }
        }
        private static void TrimRectLines_gunitChangedCallback(IntPtr data)
        {
            var viewModel = (TrimSettingWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
            if (viewModel != null) {
                viewModel.TrimRectLines_gunitChanged(
                    LineDrawDoubleViewModelBase.ViewModelsFrom(((GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink)(viewModel.Link)).TrimRectLines_gunit)
                );
            }
        }
        private static void IsGuideChangedCallback(IntPtr data)
        {
            var viewModel = (TrimSettingWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
            if (viewModel != null) {
                viewModel.IsGuideChanged(((GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink)(viewModel.Link)).IsGuide);
            }
        }
        private static void IsFixedAspectRatioChangedCallback(IntPtr data)
        {
            var viewModel = (TrimSettingWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
            if (viewModel != null) {
                viewModel.IsFixedAspectRatioChanged(((GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink)(viewModel.Link)).IsFixedAspectRatio);
            }
        }
        /// <summary>
        /// IsEnableGuide has no setter, so this callback is the path by which the enable flag
        /// reaches bindings.
        /// </summary>
        private static void IsEnableGuideChangedCallback(IntPtr data)
        {
            var viewModel = (TrimSettingWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
            if (viewModel != null) {
                viewModel.IsEnableGuideChanged(((GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink)(viewModel.Link)).IsEnableGuide);
            }
        }
        private static void IsEnableFixedAspectRatioChangedCallback(IntPtr data)
        {
            var viewModel = (TrimSettingWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
            if (viewModel != null) {
                viewModel.IsEnableFixedAspectRatioChanged(((GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink)(viewModel.Link)).IsEnableFixedAspectRatio);
            }
        }
        private static void IsEnableClearChangedCallback(IntPtr data)
        {
            var viewModel = (TrimSettingWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
            if (viewModel != null) {
                viewModel.IsEnableClearChanged(((GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink)(viewModel.Link)).IsEnableClear);
            }
        }
        /// <summary>
        /// Passes the integer cursor code through unchanged; this class does no mapping to an
        /// actual cursor.
        /// </summary>
        private static void MouseCursorTypeChangedCallback(IntPtr data)
        {
            var viewModel = (TrimSettingWindowViewModelBase)(ObjectViewModel.ViewModelFrom(data));
            if (viewModel != null) {
                viewModel.MouseCursorTypeChanged(((GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink)(viewModel.Link)).MouseCursorType);
            }
        }

        //-----------------------------------------------------------------------
        //
        // メンバ変数
        //
        //-----------------------------------------------------------------------
        private Boolean isDisposed_ = false;
        /// <summary>
        /// Cached copies of the presentation model's state. They are filled by Initialize, changed
        /// afterwards only through the Changed methods, and the reference-typed ones are cleared in
        /// Dispose.
        /// </summary>
        private AffineTransformViewModel affineTransform_;
        private RectDoubleViewModel drawArea_gunit_;
        private ImageDrawViewModel imageDraw_px_;
        private ObservableCollection<RectDrawDoubleViewModel> trimRectDraws_gunit_;
        private ObservableCollection<LineDrawDoubleViewModel> trimRectLines_gunit_;
        private Boolean isGuide_;
        private Boolean isFixedAspectRatio_;
        /// <summary>
        /// No setter writes the three enable flags; only their Changed methods update them.
        /// </summary>
        private Boolean isEnableGuide_;
        private Boolean isEnableFixedAspectRatio_;
        private Boolean isEnableClear_;
        private int mouseCursorType_;
        /// <summary>
        /// The command fields start null and are created on first access to their property. Dispose
        /// disposes and clears each one that was created.
        /// </summary>
        private TORVOVIK.View.Interactions.Commands.RelayCommand okCommand_ = null;
        private TORVOVIK.View.Interactions.Commands.RelayCommand cancelCommand_ = null;
        private TORVOVIK.View.Interactions.Commands.RelayCommand clearCommand_ = null;
        private TORVOVIK.View.Interactions.Commands.RelayCommand systemDidChangeMonitorProfileCommand_ = null;
    }
}
