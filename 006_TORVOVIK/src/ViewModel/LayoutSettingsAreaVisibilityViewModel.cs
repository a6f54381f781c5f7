/*
 * Mirrors a set of visibility states and one enabled flag held by a native presentation model, so
 * WPF bindings can read them. Construction wraps the given pointer in a GALNENIA link, stores it
 * as Link, attaches callback data to it and copies every value into private fields. After
 * InstallDelegates has registered the static callbacks, the presentation model drives the
 * lifetime. ConstructedCallback creates a view model, and each change callback finds it through
 * ViewModelFrom, rereads one value from its link and stores it with a PropertyChanged
 * notification. DestructingCallback disposes it, and static helpers map between collections of
 * links and view models.
 */
using System.Collections.ObjectModel;
using System.Windows;
using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// Exposes fourteen read-only properties, thirteen of type Visibility and one bool. None has a
    /// setter, so bindings can only read them, and a value changes only through Initialize or the
    /// matching ...Changed method.
    /// </summary>
    public class LayoutSettingsAreaVisibilityViewModel : ObjectViewModel
    {
        #region event handling

        // センター位置合わせ機能の有効/無効フラグ
        private Visibility centerAlignmentsVisibility_ = Visibility.Collapsed;
        public Visibility CenterAlignmentsVisibility { get { return centerAlignmentsVisibility_; } }
        /// <summary>
        /// Stores the value and raises PropertyChanged even when it equals the current one, so a
        /// repeated notice still makes bindings re-read. Nothing is written back to the link. The
        /// string passed to RaisePropertyChanged must match the property name exactly, or bound
        /// controls will not refresh.
        /// </summary>
        public void CenterAlignmentsVisibilityChanged(Visibility centerAlignmentsVisibility)
        {
            centerAlignmentsVisibility_ = centerAlignmentsVisibility;
            RaisePropertyChanged("CenterAlignmentsVisibility");
        }

        // センター位置合わせボタンの有効/無効フラグ
        private bool isCenterAlignmentsEnabled_;
        public bool IsCenterAlignmentsEnabled { get { return isCenterAlignmentsEnabled_; } }
        /// <summary>
        /// Unlike the other members this one is a bool; like them it is read from the link in
        /// Initialize and then refreshed by the change callback.
        /// </summary>
        public void IsCenterAlignmentsEnabledChanged(bool isCenterAlignmentsEnabled)
        {
            isCenterAlignmentsEnabled_ = isCenterAlignmentsEnabled;
            RaisePropertyChanged("IsCenterAlignmentsEnabled");
        }

        // 画像スロット移動機能の有効/無効フラグ
        private Visibility moveImageSlotVisibility_ = Visibility.Collapsed;
        public Visibility MoveImageSlotVisibility { get { return moveImageSlotVisibility_; } }
        /// <summary>
        /// Called by MoveImageSlotVisibilityChangedCallback with the link's current value. Like the
        /// other ...Changed methods, it accepts any Visibility, including Hidden, and passes it
        /// through unchanged.
        /// </summary>
        public void MoveImageSlotVisibilityChanged(Visibility moveImageSlotVisibility)
        {
            moveImageSlotVisibility_ = moveImageSlotVisibility;
            RaisePropertyChanged("MoveImageSlotVisibility");
        }

        // レイアウトを登録フラグ
        private Visibility registerLayoutVisibility_ = Visibility.Collapsed;
        public Visibility RegisterLayoutVisibility { get { return registerLayoutVisibility_; } }
        /// <summary>
        /// Same store-then-notify pattern, fed by RegisterLayoutVisibilityChangedCallback.
        /// </summary>
        public void RegisterLayoutVisibilityChanged(Visibility registerLayoutVisibility)
        {
            registerLayoutVisibility_ = registerLayoutVisibility;
            RaisePropertyChanged("RegisterLayoutVisibility");
        }

        // 全てのページに適用フラグ
        private Visibility applyingAllPagesVisibility_ = Visibility.Collapsed;
        public Visibility ApplyingAllPagesVisibility { get { return applyingAllPagesVisibility_; } }
        public void ApplyingAllPagesVisibilityChanged(Visibility applyingAllPagesVisibility)
        {
            applyingAllPagesVisibility_ = applyingAllPagesVisibility;
            RaisePropertyChanged("ApplyingAllPagesVisibility");
        }

        // 画像の位置と余白設定パネルフラグ
        private Visibility imagePositionAndMarginVisibility_ = Visibility.Collapsed;
        public Visibility ImagePositionAndMarginVisibility { get { return imagePositionAndMarginVisibility_; } }
        public void ImagePositionAndMarginVisibilityChanged(Visibility imagePositionAndMarginVisibility)
        {
            imagePositionAndMarginVisibility_ = imagePositionAndMarginVisibility;
            RaisePropertyChanged("ImagePositionAndMarginVisibility");
        }

        // 位置とサイズ設定パネルフラグ
        private Visibility positionAndSizePanelVisibility_ = Visibility.Collapsed;
        public Visibility PositionAndSizePanelVisibility { get { return positionAndSizePanelVisibility_; } }
        public void PositionAndSizePanelVisibilityChanged(Visibility positionAndSizePanelVisibility)
        {
            positionAndSizePanelVisibility_ = positionAndSizePanelVisibility;
            RaisePropertyChanged("PositionAndSizePanelVisibility");
        }

        // 余白設定ポップアップフラグ
        private Visibility marginPanelVisibility_ = Visibility.Collapsed;
        public Visibility MarginPanelVisibility { get { return marginPanelVisibility_; } }
        public void MarginPanelVisibilityChanged(Visibility marginPanelVisibility)
        {
            marginPanelVisibility_ = marginPanelVisibility;
            RaisePropertyChanged("MarginPanelVisibility");
        }

        // ロール紙を移動/リサイズフラグ
        private Visibility slotMoveAndResizeForRollPaperVisibility_ = Visibility.Collapsed;
        public Visibility SlotMoveAndResizeForRollPaperVisibility { get { return slotMoveAndResizeForRollPaperVisibility_; } }
        /// <summary>
        /// Kept apart from the cut-paper value below, and nothing here relates the two. Both can be
        /// Visible at once if the link reports that.
        /// </summary>
        public void SlotMoveAndResizeForRollPaperVisibilityChanged(Visibility slotMoveAndResizeForRollPaperVisibility)
        {
            slotMoveAndResizeForRollPaperVisibility_ = slotMoveAndResizeForRollPaperVisibility;
            RaisePropertyChanged("SlotMoveAndResizeForRollPaperVisibility");
        }

        // CUT紙を移動/リサイズフラグ
        private Visibility slotMoveAndResizeForCutPaperVisibility_ = Visibility.Collapsed;
        public Visibility SlotMoveAndResizeForCutPaperVisibility { get { return slotMoveAndResizeForCutPaperVisibility_; } }
        /// <summary>
        /// Fed by SlotMoveAndResizeForCutPaperVisibilityChangedCallback, independently of the
        /// roll-paper value above.
        /// </summary>
        public void SlotMoveAndResizeForCutPaperVisibilityChanged(Visibility slotMoveAndResizeForCutPaperVisibility)
        {
            slotMoveAndResizeForCutPaperVisibility_ = slotMoveAndResizeForCutPaperVisibility;
            RaisePropertyChanged("SlotMoveAndResizeForCutPaperVisibility");
        }

        // 全ての「画像スロット」に適用フラグ
        private Visibility applyingAllImageSlotsVisibility_ = Visibility.Collapsed;
        public Visibility ApplyingAllImageSlotsVisibility { get { return applyingAllImageSlotsVisibility_; } }
        public void ApplyingAllImageSlotsVisibilityChanged(Visibility applyingAllImageSlotsVisibility)
        {
            applyingAllImageSlotsVisibility_ = applyingAllImageSlotsVisibility;
            RaisePropertyChanged("ApplyingAllImageSlotsVisibility");
        }

        // 画像の縦横比を固定フラグ
        private Visibility aspectRatioFixedVisibility_ = Visibility.Collapsed;
        public Visibility AspectRatioFixedVisibility { get { return aspectRatioFixedVisibility_; } }
        public void AspectRatioFixedVisibilityChanged(Visibility aspectRatioFixedVisibility)
        {
            aspectRatioFixedVisibility_ = aspectRatioFixedVisibility;
            RaisePropertyChanged("AspectRatioFixedVisibility");
        }

        // トンボ引き用カスタム線フラグ
        private Visibility registrationMarksVisibility_ = Visibility.Collapsed;
        public Visibility RegistrationMarksVisibility { get { return registrationMarksVisibility_; } }
        public void RegistrationMarksVisibilityChanged(Visibility registrationMarksVisibility)
        {
            registrationMarksVisibility_ = registrationMarksVisibility;
            RaisePropertyChanged("RegistrationMarksVisibility");
        }

        // 黒塗り抹消範囲フラグ
        private Visibility blackBlankAreaVisibility_ = Visibility.Collapsed;
        public Visibility BlackBlankAreaVisibility { get { return blackBlankAreaVisibility_; } }
        /// <summary>
        /// The last of the fourteen store-then-notify methods, each paired with one static callback
        /// in the region below.
        /// </summary>
        public void BlackBlankAreaVisibilityChanged(Visibility blackBlankAreaVisibility)
        {
            blackBlankAreaVisibility_ = blackBlankAreaVisibility;
            RaisePropertyChanged("BlackBlankAreaVisibility");
        }

        #endregion

        #region constructors and destructor
        /// <summary>
        /// Guards Dispose so that the field clearing and FreeCallbackData run at most once per
        /// instance, even if it is disposed more than once; base.Dispose is still called every
        /// time.
        /// </summary>
        private bool isDisposed_ = false;

        /// <summary>
        /// The code here keeps no copy of the pointer. It is only handed to the link constructor,
        /// and the presentation model is reached afterwards through Link.
        /// </summary>
        public LayoutSettingsAreaVisibilityViewModel(System.IntPtr presentationModel)
        {
            GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink presentationModelLink = new GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink(presentationModel);
            Initialize(presentationModelLink);
        }

        /// <summary>
        /// Order matters: Link and the callback data are set before any value is read, because
        /// ViewModelFrom(link) goes through link.CallbackData. The fields are then written directly
        /// rather than through the ...Changed methods, so no PropertyChanged is raised for these
        /// starting values.
        /// </summary>
        private void Initialize(GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink link)
        {
            Link = link;
            // The static ViewModelFrom(link) later passes this value to the base lookup; Dispose
            // calls FreeCallbackData for it.
            link.CallbackData = AllocCallbackData(this, link);
            centerAlignmentsVisibility_ = link.CenterAlignmentsVisibility;
            // The one bool, read with the rest so that all fourteen fields hold the link's values
            // when the constructor returns.
            isCenterAlignmentsEnabled_ = link.IsCenterAlignmentsEnabled;
            moveImageSlotVisibility_ = link.MoveImageSlotVisibility;
            registerLayoutVisibility_ = link.RegisterLayoutVisibility;
            applyingAllPagesVisibility_ = link.ApplyingAllPagesVisibility;
            imagePositionAndMarginVisibility_ = link.ImagePositionAndMarginVisibility;
            positionAndSizePanelVisibility_ = link.PositionAndSizePanelVisibility;
            marginPanelVisibility_ = link.MarginPanelVisibility;
            slotMoveAndResizeForRollPaperVisibility_ = link.SlotMoveAndResizeForRollPaperVisibility;
            slotMoveAndResizeForCutPaperVisibility_ = link.SlotMoveAndResizeForCutPaperVisibility;
            applyingAllImageSlotsVisibility_ = link.ApplyingAllImageSlotsVisibility;
            aspectRatioFixedVisibility_ = link.AspectRatioFixedVisibility;
            registrationMarksVisibility_ = link.RegistrationMarksVisibility;
            blackBlankAreaVisibility_ = link.BlackBlankAreaVisibility;
        }

        /// <summary>
        /// Link and selfPointer_ are cleared only when disposing is true. FreeCallbackData runs
        /// whatever disposing is, since it sits outside that check.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                if (disposing)
                {
                    selfPointer_ = null;
                    Link = null;
                }

                // UnmanagedのObjectを開放
                FreeCallbackData();

                // Set only after FreeCallbackData returns, so if that call throws, a later Dispose
                // will run the cleanup again.
                isDisposed_ = true;
            }
            // Call base class implementation.
            base.Dispose(disposing);
        }
        #endregion

        #region Presentation model callback methods
        /// <summary>
        /// Gets the <see cref="LayoutSettingsAreaVisibilityViewModel" /> instance that
        /// is associated with the specified presentation model link handle.
        /// </summary>
        /// <param name="link">The presentation model link handle for which to locate
        /// its associated view model.</param>
        /// <returns>The view model associated</returns>
        public static LayoutSettingsAreaVisibilityViewModel ViewModelFrom(GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink link)
        {
            // A null link gives null instead of an exception. If the base lookup returns a view
            // model of another type, the explicit cast throws InvalidCastException.
            if (link == null) return null;
            return (LayoutSettingsAreaVisibilityViewModel)LayoutSettingsAreaVisibilityViewModel.ViewModelFrom(link.CallbackData);
        }

        /// <summary>
        /// Gets an <see cref="System.Collections.ObjectModel.ObservableCollection{LayoutSettingsAreaVisibilityViewModel}" /> representing
        /// the <see cref="LayoutSettingsAreaVisibilityViewModel" /> instances that
        /// are associated with the presentation model link handles contained in the
        /// specified <see cref="System.Collections.ObjectModel.ObservableCollection{LayoutSettingsAreaVisibilityPresentationModelLink}" />.
        /// </summary>
        /// <param name="links">A collection representing the presentation model link
        /// handles for which to locate their associated view models.</param>
        /// <returns>An observable collection representing the view models associated</returns>
        public static ObservableCollection<LayoutSettingsAreaVisibilityViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink> links)
        {
            // Null and empty input both yield a new empty collection, never null, unlike
            // LinksFrom.
            if (links == null || links.Count == 0) return new ObservableCollection<LayoutSettingsAreaVisibilityViewModel>();
            ObservableCollection<LayoutSettingsAreaVisibilityViewModel> viewModels = new ObservableCollection<LayoutSettingsAreaVisibilityViewModel>();
            foreach (GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink link in links)
            {
                // Links whose lookup returns null are skipped, so the result keeps input order but
                // may be shorter. For example, three links where the second resolves to null give
                // a two-item collection.
                LayoutSettingsAreaVisibilityViewModel viewModel = ViewModelFrom(link);
                if (viewModel != null) viewModels.Add(viewModel);
            }
            return viewModels;
        }

        /// <summary>
        /// Null or empty input returns null, not an empty collection as ViewModelsFrom does, so
        /// callers must check. A null element throws NullReferenceException when its Link is read,
        /// and a Link of another type fails the cast.
        /// </summary>
        public static ObservableCollection<GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink> LinksFrom(ObservableCollection<LayoutSettingsAreaVisibilityViewModel> viewModels)
        {
            if (viewModels == null || viewModels.Count == 0) return null;
            ObservableCollection<GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink>();
            foreach (LayoutSettingsAreaVisibilityViewModel viewModel in viewModels) links.Add((GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink)viewModel.Link);
            return links;
        }

        /// <summary>
        /// Registers sixteen static callbacks on the link type: one for construction, one for
        /// destruction and one per property. The callbacks below are private and referenced only
        /// here, so none of them can run before this has been called.
        /// </summary>
        public static void InstallDelegates()
        {
            GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink.InstallConstructedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(ConstructedCallback));
            GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink.InstallDestructingDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(DestructingCallback));
            // IsCenterAlignmentsEnabled is registered before CenterAlignmentsVisibility, unlike
            // the field order. Each delegate goes through its own Install method, so order does
            // not pair delegates with properties.
            GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink.InstallIsCenterAlignmentsEnabledChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(IsCenterAlignmentsEnabledChangedCallback));
            GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink.InstallCenterAlignmentsVisibilityChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(CenterAlignmentsVisibilityChangedCallback));
            GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink.InstallMoveImageSlotVisibilityChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(MoveImageSlotVisibilityChangedCallback));
            GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink.InstallRegisterLayoutVisibilityChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(RegisterLayoutVisibilityChangedCallback));
            GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink.InstallApplyingAllPagesVisibilityChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(ApplyingAllPagesVisibilityChangedCallback));
            GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink.InstallImagePositionAndMarginVisibilityChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(ImagePositionAndMarginVisibilityChangedCallback));
            GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink.InstallPositionAndSizePanelVisibilityChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(PositionAndSizePanelVisibilityChangedCallback));
            GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink.InstallMarginPanelVisibilityChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(MarginPanelVisibilityChangedCallback));
            GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink.InstallSlotMoveAndResizeForRollPaperVisibilityChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(SlotMoveAndResizeForRollPaperVisibilityChangedCallback));
            GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink.InstallSlotMoveAndResizeForCutPaperVisibilityChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(SlotMoveAndResizeForCutPaperVisibilityChangedCallback));
            GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink.InstallApplyingAllImageSlotsVisibilityChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(ApplyingAllImageSlotsVisibilityChangedCallback));
            GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink.InstallAspectRatioFixedVisibilityChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(AspectRatioFixedVisibilityChangedCallback));
            GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink.InstallRegistrationMarksVisibilityChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(RegistrationMarksVisibilityChangedCallback));
            GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink.InstallBlackBlankAreaVisibilityChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(BlackBlankAreaVisibilityChangedCallback));
        }

        /// <summary>
        /// Here data is the presentation model pointer, passed straight to the constructor, which
        /// wraps it in a new link. The instance is kept in no field or collection here; later
        /// callbacks locate it with ViewModelFrom(data).
        /// </summary>
        private static void ConstructedCallback(System.IntPtr data)
        {
            LayoutSettingsAreaVisibilityViewModel viewModel = new LayoutSettingsAreaVisibilityViewModel(data);
            viewModel.AcceptsGarbageCollection = false; // We must hold until we're destroyed by the presentation model.
        }

        /// <summary>
        /// A null lookup result is ignored, so a destruction notice for a pointer with no live view
        /// model does nothing. Garbage collection is re-enabled before Dispose clears Link and
        /// frees the callback data.
        /// </summary>
        private static void DestructingCallback(System.IntPtr data)
        {
            LayoutSettingsAreaVisibilityViewModel viewModel = (LayoutSettingsAreaVisibilityViewModel)LayoutSettingsAreaVisibilityViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.AcceptsGarbageCollection = true; // Destroyed by the presentation model so we can now be garbage collected if need be.
                viewModel.Dispose();
            }
        }

        /// <summary>
        /// Change callbacks carry only the pointer. Each one therefore rereads the current value
        /// from the view model's own Link and hands it to the matching ...Changed method, and a
        /// null lookup is ignored. This one forwards the bool.
        /// </summary>
        private static void IsCenterAlignmentsEnabledChangedCallback(System.IntPtr data)
        {
            LayoutSettingsAreaVisibilityViewModel viewModel = (LayoutSettingsAreaVisibilityViewModel)LayoutSettingsAreaVisibilityViewModel.ViewModelFrom(data);
            if (viewModel != null) viewModel.IsCenterAlignmentsEnabledChanged(((GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink)viewModel.Link).IsCenterAlignmentsEnabled);
        }

        private static void CenterAlignmentsVisibilityChangedCallback(System.IntPtr data)
        {
            LayoutSettingsAreaVisibilityViewModel viewModel = (LayoutSettingsAreaVisibilityViewModel)LayoutSettingsAreaVisibilityViewModel.ViewModelFrom(data);
            // Link is cast back to the concrete link type because the property getter lives there.
            // The value used is whatever the link holds when the callback runs.
            if (viewModel != null) viewModel.CenterAlignmentsVisibilityChanged(((GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink)viewModel.Link).CenterAlignmentsVisibility);
        }

        private static void MoveImageSlotVisibilityChangedCallback(System.IntPtr data)
        {
            LayoutSettingsAreaVisibilityViewModel viewModel = (LayoutSettingsAreaVisibilityViewModel)LayoutSettingsAreaVisibilityViewModel.ViewModelFrom(data);
            // Same lookup, cast and reread; only the property name differs from the callbacks
            // around it.
            if (viewModel != null) viewModel.MoveImageSlotVisibilityChanged(((GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink)viewModel.Link).MoveImageSlotVisibility);
        }

        private static void RegisterLayoutVisibilityChangedCallback(System.IntPtr data)
        {
            LayoutSettingsAreaVisibilityViewModel viewModel = (LayoutSettingsAreaVisibilityViewModel)LayoutSettingsAreaVisibilityViewModel.ViewModelFrom(data);
            if (viewModel != null) viewModel.RegisterLayoutVisibilityChanged(((GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink)viewModel.Link).RegisterLayoutVisibility);
        }

        private static void ApplyingAllPagesVisibilityChangedCallback(System.IntPtr data)
        {
            LayoutSettingsAreaVisibilityViewModel viewModel = (LayoutSettingsAreaVisibilityViewModel)LayoutSettingsAreaVisibilityViewModel.ViewModelFrom(data);
            if (viewModel != null) viewModel.ApplyingAllPagesVisibilityChanged(((GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink)viewModel.Link).ApplyingAllPagesVisibility);
        }

        private static void ImagePositionAndMarginVisibilityChangedCallback(System.IntPtr data)
        {
            LayoutSettingsAreaVisibilityViewModel viewModel = (LayoutSettingsAreaVisibilityViewModel)LayoutSettingsAreaVisibilityViewModel.ViewModelFrom(data);
            if (viewModel != null) viewModel.ImagePositionAndMarginVisibilityChanged(((GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink)viewModel.Link).ImagePositionAndMarginVisibility);
        }

        private static void PositionAndSizePanelVisibilityChangedCallback(System.IntPtr data)
        {
            LayoutSettingsAreaVisibilityViewModel viewModel = (LayoutSettingsAreaVisibilityViewModel)LayoutSettingsAreaVisibilityViewModel.ViewModelFrom(data);
            // Forwards PositionAndSizePanelVisibility; like every callback here, it raises
            // PropertyChanged through the ...Changed method rather than setting the field itself.
            if (viewModel != null) viewModel.PositionAndSizePanelVisibilityChanged(((GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink)viewModel.Link).PositionAndSizePanelVisibility);
        }

        private static void MarginPanelVisibilityChangedCallback(System.IntPtr data)
        {
            LayoutSettingsAreaVisibilityViewModel viewModel = (LayoutSettingsAreaVisibilityViewModel)LayoutSettingsAreaVisibilityViewModel.ViewModelFrom(data);
            if (viewModel != null) viewModel.MarginPanelVisibilityChanged(((GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink)viewModel.Link).MarginPanelVisibility);
        }

        private static void SlotMoveAndResizeForRollPaperVisibilityChangedCallback(System.IntPtr data)
        {
            LayoutSettingsAreaVisibilityViewModel viewModel = (LayoutSettingsAreaVisibilityViewModel)LayoutSettingsAreaVisibilityViewModel.ViewModelFrom(data);
            // The roll-paper and cut-paper callbacks read separate link properties, so a change to
            // one never refreshes the other.
            if (viewModel != null) viewModel.SlotMoveAndResizeForRollPaperVisibilityChanged(((GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink)viewModel.Link).SlotMoveAndResizeForRollPaperVisibility);
        }

        private static void SlotMoveAndResizeForCutPaperVisibilityChangedCallback(System.IntPtr data)
        {
            LayoutSettingsAreaVisibilityViewModel viewModel = (LayoutSettingsAreaVisibilityViewModel)LayoutSettingsAreaVisibilityViewModel.ViewModelFrom(data);
            if (viewModel != null) viewModel.SlotMoveAndResizeForCutPaperVisibilityChanged(((GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink)viewModel.Link).SlotMoveAndResizeForCutPaperVisibility);
        }

        private static void ApplyingAllImageSlotsVisibilityChangedCallback(System.IntPtr data)
        {
            LayoutSettingsAreaVisibilityViewModel viewModel = (LayoutSettingsAreaVisibilityViewModel)LayoutSettingsAreaVisibilityViewModel.ViewModelFrom(data);
            if (viewModel != null) viewModel.ApplyingAllImageSlotsVisibilityChanged(((GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink)viewModel.Link).ApplyingAllImageSlotsVisibility);
        }

        private static void AspectRatioFixedVisibilityChangedCallback(System.IntPtr data)
        {
            LayoutSettingsAreaVisibilityViewModel viewModel = (LayoutSettingsAreaVisibilityViewModel)LayoutSettingsAreaVisibilityViewModel.ViewModelFrom(data);
            if (viewModel != null) viewModel.AspectRatioFixedVisibilityChanged(((GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink)viewModel.Link).AspectRatioFixedVisibility);
        }

        private static void RegistrationMarksVisibilityChangedCallback(System.IntPtr data)
        {
            LayoutSettingsAreaVisibilityViewModel viewModel = (LayoutSettingsAreaVisibilityViewModel)LayoutSettingsAreaVisibilityViewModel.ViewModelFrom(data);
            if (viewModel != null) viewModel.RegistrationMarksVisibilityChanged(((GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink)viewModel.Link).RegistrationMarksVisibility);
        }

        /// <summary>
        /// The last of the fourteen property callbacks. A new property needs its own field, getter,
        /// ...Changed method, copy in Initialize, callback here and registration in
        /// InstallDelegates, or it will keep its Initialize value.
        /// </summary>
        private static void BlackBlankAreaVisibilityChangedCallback(System.IntPtr data)
        {
            LayoutSettingsAreaVisibilityViewModel viewModel = (LayoutSettingsAreaVisibilityViewModel)LayoutSettingsAreaVisibilityViewModel.ViewModelFrom(data);
            if (viewModel != null) viewModel.BlackBlankAreaVisibilityChanged(((GALNENIA.ViewModel.LayoutSettingsAreaVisibilityPresentationModelLink)viewModel.Link).BlackBlankAreaVisibility);
        }
        #endregion
    }
}
