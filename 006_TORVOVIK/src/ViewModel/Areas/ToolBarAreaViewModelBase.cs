/*
 * Mirrors the state of a toolbar presentation-model object as bindable properties and commands for
 * a WPF view, reaching that object through a link built from a raw pointer. The constructor copies
 * every mirrored value from the link into private fields. After that, the model drives updates
 * through static callbacks that InstallDelegates registers: each one maps its callback data back
 * to the view model, re-reads the value from the link and calls the matching ...Changed method,
 * which stores it and raises PropertyChanged. Writable properties work the other way, updating the
 * field and notifying first, then writing the value to the link. Commands are created lazily and
 * forward to link methods, and Dispose releases the commands, the link and the callback data.
 */
using System;
using GALNENIA.ViewModel;
using GALNENIA.ViewModel.Areas;
using TORVOVIK.View.Interactions.Commands;

using System.Collections.ObjectModel;
using System.Windows;

namespace TORVOVIK.ViewModel.Areas
{
    /// <summary>
    /// Abstract base whose concrete type is ToolBarAreaViewModel: ConstructedCallback instantiates
    /// that type and ViewModelFrom casts its lookups to it. After construction, each ...Changed
    /// method is the one place where a property's stored value changes, whether the change comes
    /// from a model callback or from a setter.
    /// </summary>
    public abstract class ToolBarAreaViewModelBase : ViewViewModel
    {
        #region Interface

        #region Fields

        /// <summary>
        /// Set once the first Dispose call has finished its release work, so later Dispose calls
        /// skip straight to the base class.
        /// </summary>
        private Boolean isDisposed_;

        // ページの追加および削除表示フラグ
        private Boolean isPageAddEnable_;
        private Boolean isPageDeleteEnable_;

        /// <summary>
        /// The Collapsed initializers only hold until the constructor body runs. Field initializers
        /// execute first, and Initialize then overwrites this field and the other Collapsed fields
        /// with the link's values.
        /// </summary>
        private Visibility     isAutoArrangeSlotVisibility_ = Visibility.Collapsed; //!< 「割付設定」コマンドの表示/非表示
        private Boolean        isAutoArrangeSlotEnable_;                            //!< 「割付設定」コマンドの押下可/不可

        private Boolean                   isZoomOutEnable_;                         //!< 「縮小」       コマンドの押下可/不可
        private Boolean                   isZoomInEnable_;                          //!< 「拡大」       コマンドの押下可/不可
        /// <summary>
        /// Holds whatever collection reference the link or a setter supplied. The setter and the
        /// callback replace the reference rather than editing items, and a binding picks up the new
        /// list only because PropertyChanged is raised.
        /// </summary>
        private ObservableCollection<String> zoomPresetItems_;                     //!< 「拡大率の選択」の表示項目リスト
        private Int32                     currentZoomPresetID_;                     //!< 「拡大率の選択」の現在の拡大率プリセットのインデックス
        private Boolean                   isFitEnable_;                             //!< 「画面フィット」コマンドの押下可/不可

        private String           pageDirectionStandImageName_;              //!< 起立面イメージのファイル名
        private String           pageDirectionLiedImageName_;               //!< 伏床面イメージのファイル名
        private String           pageDirectionStandToolTip_;                //!< 起立面アイコンツールチップ
        private String           pageDirectionLiedToolTip_;                 //!< 伏床面アイコンツールチップ
        /// <summary>
        /// An Int32 selection index that the view may change through CurrentPageDirectionID. The
        /// matching enable flag on the next line is model-only.
        /// </summary>
        private Int32            currentPageDirectionID_;                   //!< 起立面／伏床面の基準面のインデックス
        private Boolean          isPageDirectionEnable_;                    //!< 起立面／伏床面コンボボックスの押下可/不可
        private Int32            currentPreviewTypeID_;                     //!< プレビュータイプの現在値インデックス
        private Visibility       isPreviewTypeVisibility_ = Visibility.Collapsed; //!< プレビュータイプの表示／非表示
        private Boolean          isPreviewTypeEnable_;                      //!< プレビュータイプコンボボックスの押下可/不可
        private Boolean          isGotoPreviousPageEnable_;                 //!< 「現在ページ移動(戻る)」       コマンドの押下可/不可
        private Boolean          isGotoNextPageEnable_;                     //!< 「現在ページ移動(進む)」       コマンドの押下可/不可

        private Boolean isSoftProofing_;       //!< ソフトプルーフトグルボタンのオン/オフ
        private Boolean isEnableSoftProofing_; //!< ソフトプルーフトグルボタンの押下可/不可

        /// <summary>
        /// Both page values are UInt32 and are mirrored from the model. Nothing in this class
        /// derives DisplayPageString from them.
        /// </summary>
        private UInt32           currentPageNum_;                           //!< 現在ページ番号
        private UInt32           totalPageCount_;                           //!< 総ページ数
        /// <summary>
        /// Unlike the other fields, this one has no link counterpart. Initialize never loads it, so
        /// it starts null and changes only through DisplayPageString or DisplayPageStringChanged,
        /// and its value is never written to the model.
        /// </summary>
        private String           displayPageString_;                        //!< 現在ページ画面表示文字列
        private Visibility       nestingVisibility_ = Visibility.Collapsed;     //!< 「拡大率の選択」コンボボックスのVisibility
        private String           displayPreviewScaleString_;                //!< 拡大率の選択　の表示状態
        private Visibility       isPageAddDeleteVisibility_ = Visibility.Collapsed; //!< ページの追加及び削除のVisibility

        /// <summary>
        /// The command fields stay null until their property getter first runs. Dispose disposes
        /// and clears whichever of them were created.
        /// </summary>
        private RelayCommand pageAddCommand_;            //!< コマンド「ページの追加」
        private RelayCommand pageDeleteCommand_;         //!< コマンド「ページの削除」
        private RelayCommand zoomOutCommand_;            //!< コマンド「縮小」
        private RelayCommand zoomInCommand_;             //!< コマンド「拡大」
        private RelayCommand previewFitCommand_;         //!< コマンド「画面フィット」
        private RelayCommand gotoPreviousPageCommand_;   //!< コマンド「現在ページ移動(戻る)」
        private RelayCommand gotoNextPageCommand_;       //!< コマンド「現在ページ移動(進む)」
        private RelayCommand autoArrangeSlotsCommand_;   //!< コマンド「割付設定」
        #endregion

        #region Methods

        /// <summary>
        /// Wraps the raw model pointer in a new link and hands it to Initialize, so the view model
        /// is fully loaded from the model by the time construction returns. ConstructedCallback
        /// passes its data argument straight through to this parameter.
        /// </summary>
        public ToolBarAreaViewModelBase(IntPtr presentationModel)
        {
            Initialize(new ToolBarAreaPresentationModelLink(presentationModel));
        }

        /// <summary>
        /// ViewModelの初期化を行います。
        /// </summary>
        /// <param name="link">Modelのリンク</param>
        private void Initialize(ToolBarAreaPresentationModelLink link)
        {
            // The link is stored on the view model, and the data returned by
            // AllocCallbackData(this, link) is stored on the link. ViewModelFrom later passes that
            // same CallbackData to ObjectViewModel.ViewModelFrom to get this instance back.
            Link = link;
            link.CallbackData = AllocCallbackData(this, link);

            // Each value is read once here without raising PropertyChanged, because nothing can be
            // bound to the object while its constructor is still running. Later model changes
            // arrive through the callbacks instead. DisplayPageString is the one property left out
            // of this load.
            isPageAddEnable_ = link.IsPageAddEnable;
            isPageDeleteEnable_ = link.IsPageDeleteEnable;
            isAutoArrangeSlotEnable_ = link.IsAutoArrangeSlotEnable;
            isAutoArrangeSlotVisibility_ = link.IsAutoArrangeSlotVisibility;
    isZoomOutEnable_ = link.IsZoomOutEnable;
            isZoomInEnable_ = link.IsZoomInEnable;
   // Stores the reference the link returns. ZoomPresetItemsChanged later swaps it for whatever
   // reference the model or the setter provides.
   zoomPresetItems_ = link.ZoomPresetItems;
            currentZoomPresetID_ = link.CurrentZoomPresetID;
            isFitEnable_ = link.IsFitEnable;
   pageDirectionStandImageName_ = link.PageDirectionStandImageName;
            pageDirectionLiedImageName_ = link.PageDirectionLiedImageName;
            pageDirectionStandToolTip_ = link.PageDirectionStandToolTip;
            pageDirectionLiedToolTip_ = link.PageDirectionLiedToolTip;
            currentPageDirectionID_ = link.CurrentPageDirectionID;
            isPageDirectionEnable_ = link.IsPageDirectionEnable;
      currentPreviewTypeID_ = link.CurrentPreviewTypeID;
            isPreviewTypeVisibility_ = link.IsPreviewTypeVisibility;
            isPreviewTypeEnable_ = link.IsPreviewTypeEnable;
    isGotoPreviousPageEnable_ = link.IsGotoPreviousPageEnable;
            isGotoNextPageEnable_ = link.IsGotoNextPageEnable;
    isSoftProofing_ = link.IsSoftProofing;
            isEnableSoftProofing_ = link.IsEnableSoftProofing;
    // The page values are assigned directly rather than through the virtual CurrentPageNumChanged
    // and TotalPageCountChanged. An override in a subclass therefore does not see these initial
    // values, only later model-driven changes.
    currentPageNum_ = link.CurrentPageNum;
            totalPageCount_ = link.TotalPageCount;
           // The visibility values copied here replace the Collapsed field initializers. If the
           // link reports Visible, the control starts visible without any notification being
           // raised.
           nestingVisibility_ = link.NestingVisibility;
               displayPreviewScaleString_ = link.DisplayPreviewScaleString;
               isPageAddDeleteVisibility_ = link.IsPageAddDeleteVisibility;

        }

        /// <summary>
        /// Releases in two layers. Managed resources (the eight lazily created commands, the self
        /// pointer and the link) are released only when disposing is true. The callback data is
        /// released on every first call, including the path where disposing is false.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            // Guard so the release work runs once. A second Dispose finds isDisposed_ true and
            // only forwards to the base class.
            if (!isDisposed_)
            {
                // Disposeが呼び出されていない場合は、Disposeを呼び出します。
                if (disposing)
                {
                    // Each command is null if its getter never ran, hence the check. Nulling the
                    // field after Dispose keeps a later pass from disposing the same command
                    // again.
                    if (pageAddCommand_ != null)
                    {
                        pageAddCommand_.Dispose();
                        pageAddCommand_ = null;
                    }
                    if (pageDeleteCommand_ != null)
                    {
                        pageDeleteCommand_.Dispose();
                        pageDeleteCommand_ = null;
                    }
                    if (zoomOutCommand_ != null)
                    {
                        zoomOutCommand_.Dispose();
                        zoomOutCommand_ = null;
                    }
                    if (zoomInCommand_ != null)
                    {
                        zoomInCommand_.Dispose();
                        zoomInCommand_ = null;
                    }
                    if (previewFitCommand_ != null)
                    {
                        previewFitCommand_.Dispose();
                        previewFitCommand_ = null;
                    }
                    if (gotoPreviousPageCommand_ != null)
                    {
                        gotoPreviousPageCommand_.Dispose();
                        gotoPreviousPageCommand_ = null;
                    }
                    if (gotoNextPageCommand_ != null)
                    {
                        gotoNextPageCommand_.Dispose();
                        gotoNextPageCommand_ = null;
                    }
                    if (autoArrangeSlotsCommand_ != null)
                    {
                        autoArrangeSlotsCommand_.Dispose();
                        autoArrangeSlotsCommand_ = null;
                    }
                   
                    // Clearing Link makes every Execute method and every writable setter skip the
                    // model, since each one casts Link and checks the result for null before using
                    // it.
                    selfPointer_ = null;
                    Link = null;
                }
                // 明示的にコールバックデータを解放
                FreeCallbackData();
                isDisposed_ = true;
            }
            // Called on every Dispose, including repeated ones, so the base class receives its own
            // disposing flag each time.
            base.Dispose(disposing);
        }

        /// <summary>
        /// リンクからViewModelを取得します。
        /// </summary>
        /// <param name="link">リンク</param>
        /// <returns>ViewModel</returns>
        public static ToolBarAreaViewModel ViewModelFrom(ToolBarAreaPresentationModelLink link)
        {
            if (link == null)
            {
                return null;
            }

            // A null lookup result passes through the cast as null. A non-null result of another
            // type would make the cast throw InvalidCastException.
            return (ToolBarAreaViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
        }

        /// <summary>
        /// リンクのリストからObservableCollectionを取得します。
        /// </summary>
        /// <param name="links">リンク</param>
        /// <returns>ObservableCollection</returns>
        public static ObservableCollection<ToolBarAreaViewModel> ViewModelsFrom(ObservableCollection<ToolBarAreaPresentationModelLink> links)
        {
            // A null or empty input gives a new empty collection, never null, so callers can
            // enumerate or bind the result directly. LinksFrom answers the same input with null
            // instead.
            if (null == links || 0 == links.Count)
            {
                return new ObservableCollection<ToolBarAreaViewModel>();
            }

            ObservableCollection<ToolBarAreaViewModel> viewModels = new ObservableCollection<ToolBarAreaViewModel>();
            // Links whose lookup yields null are skipped, so the result can be shorter than the
            // input. For example, three links with one unmapped give two view models, kept in
            // their original order.
            foreach (ToolBarAreaPresentationModelLink linkItem in links)
            {
                ToolBarAreaViewModel viewModelItem = ViewModel.Areas.ToolBarAreaViewModelBase.ViewModelFrom(linkItem);
                if (null != viewModelItem)
                {
                    viewModels.Add(viewModelItem);
                }
            }
            return viewModels;
        }

        /// <summary>
        /// ObservableCollectionからリンクのリストを取得します。
        /// </summary>
        /// <param name="viewModels">ViewModel</param>
        /// <returns>リンク</returns>
        public static ObservableCollection<ToolBarAreaPresentationModelLink> LinksFrom(ObservableCollection<ToolBarAreaViewModel> viewModels)
        {
            // Null or empty input returns null here, unlike ViewModelsFrom, which returns an empty
            // collection for the same input. Callers must handle both shapes.
            if (null == viewModels || 0 == viewModels.Count)
            {
                return null;
            }

            ObservableCollection<ToolBarAreaPresentationModelLink> links = new ObservableCollection<ToolBarAreaPresentationModelLink>();
            foreach (ToolBarAreaViewModel viewModelItem in viewModels)
            {
                // Every element must be non-null, because its Link is read directly. A disposed
                // element contributes a null entry, since Dispose sets its Link to null and the
                // cast of null stays null.
                links.Add((ToolBarAreaPresentationModelLink)viewModelItem.Link);
            }
            return links;
        }

        /// <summary>
        /// Registers the static callbacks with the link type: one for construction, one for
        /// destruction and one per mirrored model value. Until this has run, the model neither
        /// creates view models through ConstructedCallback nor updates existing ones through the
        /// change callbacks.
        /// </summary>
        public static void InstallDelegates()
        {
            // These two callbacks bracket a view model's life. One creates the view model when the
            // model builds its object, and the other disposes it when the model tears that object
            // down.
            ToolBarAreaPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            ToolBarAreaPresentationModelLink.InstallDestructingDelegate(DestructingCallback);

            // ページの追加および削除表示フラグ
            ToolBarAreaPresentationModelLink.InstallIsPageAddEnableChangedDelegate(            IsPageAddEnableChangedCallback);
            // Each remaining registration pairs a link value with a callback that re-reads it and
            // forwards it to the ...Changed method of the same name. Adding a mirrored value
            // therefore needs a field, an Initialize line, a callback, a registration here and the
            // property with its ...Changed method.
            ToolBarAreaPresentationModelLink.InstallIsPageDeleteEnableChangedDelegate(         IsPageDeleteEnableChangedCallback);
            ToolBarAreaPresentationModelLink.InstallIsAutoArrangeSlotEnableChangedDelegate(IsAutoArrangeSlotEnableChangedCallback);
            ToolBarAreaPresentationModelLink.InstallIsAutoArrangeSlotVisibilityChangedDelegate(IsAutoArrangeSlotVisibilityChangedCallback);
            ToolBarAreaPresentationModelLink.InstallIsZoomOutEnableChangedDelegate(IsZoomOutEnableChangedCallback);
            ToolBarAreaPresentationModelLink.InstallIsZoomInEnableChangedDelegate(IsZoomInEnableChangedCallback);
            ToolBarAreaPresentationModelLink.InstallZoomPresetItemsChangedDelegate(ZoomPresetItemsChangedCallback);
            ToolBarAreaPresentationModelLink.InstallCurrentZoomPresetIDChangedDelegate(CurrentZoomPresetIDChangedCallback);
            ToolBarAreaPresentationModelLink.InstallIsFitEnableChangedDelegate(IsFitEnableChangedCallback);
            ToolBarAreaPresentationModelLink.InstallPageDirectionStandImageNameChangedDelegate(PageDirectionStandImageNameChangedCallback);
            ToolBarAreaPresentationModelLink.InstallPageDirectionLiedImageNameChangedDelegate(PageDirectionLiedImageNameChangedCallback);
            ToolBarAreaPresentationModelLink.InstallPageDirectionStandToolTipChangedDelegate(PageDirectionStandToolTipChangedCallback);
            ToolBarAreaPresentationModelLink.InstallPageDirectionLiedToolTipChangedDelegate(PageDirectionLiedToolTipChangedCallback);
            ToolBarAreaPresentationModelLink.InstallCurrentPageDirectionIDChangedDelegate(CurrentPageDirectionIDChangedCallback);
            ToolBarAreaPresentationModelLink.InstallIsPageDirectionEnableChangedDelegate(IsPageDirectionEnableChangedCallback);
            ToolBarAreaPresentationModelLink.InstallCurrentPreviewTypeIDChangedDelegate(CurrentPreviewTypeIDChangedCallback);
            ToolBarAreaPresentationModelLink.InstallIsPreviewTypeVisibilityChangedDelegate(IsPreviewTypeVisibilityChangedCallback);
            ToolBarAreaPresentationModelLink.InstallIsPreviewTypeEnableChangedDelegate(IsPreviewTypeEnableChangedCallback);
            ToolBarAreaPresentationModelLink.InstallIsGotoPreviousPageEnableChangedDelegate(IsGotoPreviousPageEnableChangedCallback);
            ToolBarAreaPresentationModelLink.InstallIsGotoNextPageEnableChangedDelegate(IsGotoNextPageEnableChangedCallback);
             ToolBarAreaPresentationModelLink.InstallIsSoftProofingChangedDelegate(IsSoftProofingChangedCallback);
            ToolBarAreaPresentationModelLink.InstallIsEnableSoftProofingChangedDelegate(IsEnableSoftProofingChangedCallback);
           ToolBarAreaPresentationModelLink.InstallCurrentPageNumChangedDelegate(CurrentPageNumChangedCallback);
            ToolBarAreaPresentationModelLink.InstallTotalPageCountChangedDelegate(TotalPageCountChangedCallback);
            ToolBarAreaPresentationModelLink.InstallNestingVisibilityChangedDelegate(NestingVisibilityChangedCallback);
            ToolBarAreaPresentationModelLink.InstallDisplayPreviewScaleStringChangedDelegate(DisplayPreviewScaleStringChangedCallback);
            ToolBarAreaPresentationModelLink.InstallIsPageAddDeleteVisibilityChangedDelegate(IsPageAddDeleteVisibilityChangedCallback);

        }

        /// <summary>
        /// Creates the view model for a newly built model object, passing data to the constructor
        /// as the model pointer. The new instance is not stored by this method; later callbacks
        /// reach it through ObjectViewModel.ViewModelFrom.
        /// </summary>
        private static void ConstructedCallback(IntPtr data)
        {
            ToolBarAreaViewModelBase viewModel = new ToolBarAreaViewModel(data);
            // AcceptsGarbageCollection stays false from creation until DestructingCallback sets it
            // back to true just before disposal. The two callbacks work as a pair and must be
            // changed together.
            viewModel.AcceptsGarbageCollection = false;
        }

        /// <summary>
        /// Looks the view model up from data. If no view model is found, the callback does nothing.
        /// </summary>
        private static void DestructingCallback(IntPtr data)
        {
            ToolBarAreaViewModelBase viewModel = (ToolBarAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // The flag is restored to true before Dispose, reversing the setting made in
                // ConstructedCallback, so Dispose runs with the flag already back to true.
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        /// <summary>
        /// This shows the pattern shared by every change callback below. The data is mapped back to
        /// the view model, and data that maps to nothing is ignored. The new value is not carried
        /// in data but is re-read from the view model's link.
        /// </summary>
        private static void IsPageAddEnableChangedCallback(IntPtr data)
        {
            ToolBarAreaViewModelBase viewModel = (ToolBarAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // The value is read from the link at callback time, so the view model ends up with
                // the model's value as it stands now, even if several changes were reported in a
                // row.
                GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink)viewModel.Link;
                // Calls the ...Changed method directly, not a property setter, so a model-driven
                // update never writes the same value back to the link.
                viewModel.IsPageAddEnableChanged(link.IsPageAddEnable);
            }
        }

        private static void IsPageDeleteEnableChangedCallback(IntPtr data)
        {
            ToolBarAreaViewModelBase viewModel = (ToolBarAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink)viewModel.Link;
                viewModel.IsPageDeleteEnableChanged(link.IsPageDeleteEnable);
            }
        }

        private static void IsAutoArrangeSlotEnableChangedCallback(IntPtr data)
        {
            ToolBarAreaViewModelBase viewModel = (ToolBarAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink)viewModel.Link;
                viewModel.IsAutoArrangeSlotEnableChanged(link.IsAutoArrangeSlotEnable);
            }
        }

        private static void IsAutoArrangeSlotVisibilityChangedCallback(IntPtr data)
        {
            ToolBarAreaViewModelBase viewModel = (ToolBarAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink)viewModel.Link;
                viewModel.IsAutoArrangeSlotVisibilityChanged(link.IsAutoArrangeSlotVisibility);
            }
        }

        private static void IsZoomOutEnableChangedCallback(IntPtr data)
        {
            ToolBarAreaViewModelBase viewModel = (ToolBarAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink)viewModel.Link;
                viewModel.IsZoomOutEnableChanged(link.IsZoomOutEnable);
            }
        }

        private static void IsZoomInEnableChangedCallback(IntPtr data)
        {
            ToolBarAreaViewModelBase viewModel = (ToolBarAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink)viewModel.Link;
                viewModel.IsZoomInEnableChanged(link.IsZoomInEnable);
            }
        }

        /// <summary>
        /// Hands over the list reference from the link. The whole collection is replaced in the
        /// view model rather than merged item by item.
        /// </summary>
        private static void ZoomPresetItemsChangedCallback(IntPtr data)
        {
            ToolBarAreaViewModelBase viewModel = (ToolBarAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink)viewModel.Link;
                viewModel.ZoomPresetItemsChanged(link.ZoomPresetItems);
            }
        }

        private static void CurrentZoomPresetIDChangedCallback(IntPtr data)
        {
            ToolBarAreaViewModelBase viewModel = (ToolBarAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink)viewModel.Link;
                // The index is forwarded without range checking against ZoomPresetItems. Whatever
                // the model reports is stored and announced.
                viewModel.CurrentZoomPresetIDChanged(link.CurrentZoomPresetID);
            }
        }

        private static void IsFitEnableChangedCallback(IntPtr data)
        {
            ToolBarAreaViewModelBase viewModel = (ToolBarAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink)viewModel.Link;
                viewModel.IsFitEnableChanged(link.IsFitEnable);
            }
        }

        private static void PageDirectionStandImageNameChangedCallback(IntPtr data)
        {
            ToolBarAreaViewModelBase viewModel = (ToolBarAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink)viewModel.Link;
                viewModel.PageDirectionStandImageNameChanged(link.PageDirectionStandImageName);
            }
        }

        private static void PageDirectionLiedImageNameChangedCallback(IntPtr data)
        {
            ToolBarAreaViewModelBase viewModel = (ToolBarAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink)viewModel.Link;
                viewModel.PageDirectionLiedImageNameChanged(link.PageDirectionLiedImageName);
            }
        }

        private static void PageDirectionStandToolTipChangedCallback(IntPtr data)
        {
            ToolBarAreaViewModelBase viewModel = (ToolBarAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink)viewModel.Link;
                viewModel.PageDirectionStandToolTipChanged(link.PageDirectionStandToolTip);
            }
        }

        private static void PageDirectionLiedToolTipChangedCallback(IntPtr data)
        {
            ToolBarAreaViewModelBase viewModel = (ToolBarAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink)viewModel.Link;
                viewModel.PageDirectionLiedToolTipChanged(link.PageDirectionLiedToolTip);
            }
        }

        private static void CurrentPageDirectionIDChangedCallback(IntPtr data)
        {
            ToolBarAreaViewModelBase viewModel = (ToolBarAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink)viewModel.Link;
                viewModel.CurrentPageDirectionIDChanged(link.CurrentPageDirectionID);
            }
        }

        private static void IsPageDirectionEnableChangedCallback(IntPtr data)
        {
            ToolBarAreaViewModelBase viewModel = (ToolBarAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink)viewModel.Link;
                viewModel.IsPageDirectionEnableChanged(link.IsPageDirectionEnable);
            }
        }

        private static void CurrentPreviewTypeIDChangedCallback(IntPtr data)
        {
            ToolBarAreaViewModelBase viewModel = (ToolBarAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink)viewModel.Link;
                viewModel.CurrentPreviewTypeIDChanged(link.CurrentPreviewTypeID);
            }
        }

        private static void IsPreviewTypeVisibilityChangedCallback(IntPtr data)
        {
            ToolBarAreaViewModelBase viewModel = (ToolBarAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink)viewModel.Link;
                // Forwards the Visibility value unchanged, so Collapsed, Hidden and Visible all
                // reach the view exactly as the model sets them.
                viewModel.IsPreviewTypeVisibilityChanged(link.IsPreviewTypeVisibility);
            }
        }

        private static void IsPreviewTypeEnableChangedCallback(IntPtr data)
        {
            ToolBarAreaViewModelBase viewModel = (ToolBarAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink)viewModel.Link;
                viewModel.IsPreviewTypeEnableChanged(link.IsPreviewTypeEnable);
            }
        }

        private static void IsGotoPreviousPageEnableChangedCallback(IntPtr data)
        {
            ToolBarAreaViewModelBase viewModel = (ToolBarAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink)viewModel.Link;
                viewModel.IsGotoPreviousPageEnableChanged(link.IsGotoPreviousPageEnable);
            }
        }

        private static void IsGotoNextPageEnableChangedCallback(IntPtr data)
        {
            ToolBarAreaViewModelBase viewModel = (ToolBarAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink)viewModel.Link;
                viewModel.IsGotoNextPageEnableChanged(link.IsGotoNextPageEnable);
            }
        }

        private static void IsSoftProofingChangedCallback(System.IntPtr data)
        {
            ToolBarAreaViewModelBase viewModel = (ToolBarAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink)viewModel.Link;
                viewModel.IsSoftProofingChanged(link.IsSoftProofing);
            }
        }

        private static void IsEnableSoftProofingChangedCallback(System.IntPtr data)
        {
            ToolBarAreaViewModelBase viewModel = (ToolBarAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink)viewModel.Link;
                viewModel.IsEnableSoftProofingChanged(link.IsEnableSoftProofing);
            }
        }

        /// <summary>
        /// CurrentPageNumChanged is virtual, so this call dispatches to a subclass override when
        /// one exists. The override sees every model-driven page change after construction.
        /// </summary>
        private static void CurrentPageNumChangedCallback(IntPtr data)
        {
            ToolBarAreaViewModelBase viewModel = (ToolBarAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink)viewModel.Link;
                viewModel.CurrentPageNumChanged(link.CurrentPageNum);
            }
        }

        /// <summary>
        /// Uses the same virtual dispatch as the page number callback, this time for the total page
        /// count.
        /// </summary>
        private static void TotalPageCountChangedCallback(IntPtr data)
        {
            ToolBarAreaViewModelBase viewModel = (ToolBarAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink)viewModel.Link;
                viewModel.TotalPageCountChanged(link.TotalPageCount);
            }
        }

        private static void NestingVisibilityChangedCallback(IntPtr data)
        {
            ToolBarAreaViewModelBase viewModel = (ToolBarAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink)viewModel.Link;
                viewModel.NestingVisibilityChanged(link.NestingVisibility);
            }
        }

        private static void DisplayPreviewScaleStringChangedCallback(System.IntPtr data)
        {
            // Performs the same lookup as the other callbacks, written with the fully qualified
            // ObjectViewModel name.
            ToolBarAreaViewModelBase viewModel = (ToolBarAreaViewModelBase)TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink)viewModel.Link;
                viewModel.DisplayPreviewScaleStringChanged(link.DisplayPreviewScaleString);
            }
        }


        /// <summary>
        /// This is the last of the callbacks registered by InstallDelegates. Like the others, it
        /// ignores data that maps to no view model.
        /// </summary>
        private static void IsPageAddDeleteVisibilityChangedCallback(IntPtr data)
        {
            ToolBarAreaViewModelBase viewModel = (ToolBarAreaViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.ToolBarAreaPresentationModelLink)viewModel.Link;
                viewModel.IsPageAddDeleteVisibilityChanged(link.IsPageAddDeleteVisibility);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Read-only to the view: with no setter, this value changes only when the model reports it
        /// through IsPageAddEnableChanged.
        /// </summary>
        public Boolean IsPageAddEnable
        {
            get { return isPageAddEnable_; }
        }

        /// <summary>
        /// 断面図/イメージ面ページの追加表示/非表示
        /// </summary>
        public void IsPageAddEnableChanged(Boolean isPageAddEnable)
        {
            isPageAddEnable_ = isPageAddEnable;

            // The string passed to RaisePropertyChanged must equal the property name exactly, or
            // bindings on IsPageAddEnable will not refresh. Every ...Changed method below follows
            // this rule.
            RaisePropertyChanged("IsPageAddEnable");
        }
        public bool IsPageDeleteEnable
        {
            get { return isPageDeleteEnable_; }
        }

        /// <summary>
        /// 断面図/イメージ面ページの削除表示/非表示
        /// </summary>
        public void IsPageDeleteEnableChanged(Boolean isPageDeleteEnable)
        {
            isPageDeleteEnable_ = isPageDeleteEnable;

            RaisePropertyChanged("IsPageDeleteEnable");
        }
        /// <summary>
        /// Read-only like IsPageAddEnable, so whether this command can be pressed is decided by the
        /// model alone.
        /// </summary>
        public Boolean IsAutoArrangeSlotEnable
        {
            get { return isAutoArrangeSlotEnable_; }
        }

        /// <summary>
        /// 「割付設定」コマンドの押下可/不可
        /// </summary>
        public void IsAutoArrangeSlotEnableChanged(Boolean isAutoArrangeSlotEnable)
        {
            isAutoArrangeSlotEnable_ = isAutoArrangeSlotEnable;

            RaisePropertyChanged("IsAutoArrangeSlotEnable");
        }
        /// <summary>
        /// Getter only. Unlike IsPreviewTypeVisibility and NestingVisibility, the view side cannot
        /// change this visibility.
        /// </summary>
        public Visibility IsAutoArrangeSlotVisibility
        {
            get { return isAutoArrangeSlotVisibility_; }
        }

        /// <summary>
        /// 「割付設定」コマンドの表示/非表示
        /// </summary>
        public void IsAutoArrangeSlotVisibilityChanged(Visibility isAutoArrangeSlotVisibility)
        {
            isAutoArrangeSlotVisibility_ = isAutoArrangeSlotVisibility;

            RaisePropertyChanged("IsAutoArrangeSlotVisibility");
        }

        /// <summary>
        /// Shows the pattern for every writable mirrored property. The local field is updated and
        /// PropertyChanged is raised first, then the same value is written to the model. Assigning
        /// the current value does nothing at all.
        /// </summary>
        public Boolean IsZoomOutEnable
        {
            get { return isZoomOutEnable_; }
            set
            {
                // object.Equals boxes both Booleans and compares their values. Setting true when
                // the field is already true returns without notifying or touching the model.
                if (!object.Equals(isZoomOutEnable_, value))
                {
                    IsZoomOutEnableChanged(value);
                    // The cast of a null Link gives null. After Dispose, the setter still updates
                    // the field and notifies, but no longer writes to the model.
                    ToolBarAreaPresentationModelLink link = (ToolBarAreaPresentationModelLink)Link;
                    if (link != null)
                    {
                        // モデルを更新
                        link.IsZoomOutEnable = value;
                    }
                }
            }
        }

        /// <summary>
        /// 「縮小」コマンドの押下可/不可
        /// </summary>
        public void IsZoomOutEnableChanged(Boolean isZoomOutEnable)
        {
            isZoomOutEnable_ = isZoomOutEnable;

            RaisePropertyChanged("IsZoomOutEnable");
        }

        public Boolean IsZoomInEnable
        {
            get { return isZoomInEnable_; }
            set
            {
                if (!object.Equals(isZoomInEnable_, value))
                {
                    IsZoomInEnableChanged(value);
                    ToolBarAreaPresentationModelLink link = (ToolBarAreaPresentationModelLink)Link;
                    if (link != null)
                    {
                        // モデルを更新
                        link.IsZoomInEnable = value;
                    }
                }
            }
        }

        /// <summary>
        /// 「拡大」コマンドの押下可/不可
        /// </summary>
        public void IsZoomInEnableChanged(Boolean isZoomInEnable)
        {
            isZoomInEnable_ = isZoomInEnable;

            RaisePropertyChanged("IsZoomInEnable");
        }

        /// <summary>
        /// For this collection, object.Equals compares references, because ObservableCollection
        /// does not override Equals. Assigning a different collection with the same items still
        /// counts as a change and is sent to the model. Editing the items of the current collection
        /// never goes through this setter.
        /// </summary>
        public ObservableCollection<String> ZoomPresetItems
        {
            get { return zoomPresetItems_; }
            set
            {
                if (!object.Equals(zoomPresetItems_, value))
                {
                    ZoomPresetItemsChanged(value);
                    ToolBarAreaPresentationModelLink link = (ToolBarAreaPresentationModelLink)Link;
                    if (link != null)
                    {
                        // モデルを更新
                        link.ZoomPresetItems = value;
                    }
                }
            }
        }

        /// <summary>
        /// 「拡大率の選択」の表示項目リスト
        /// </summary>
        public void ZoomPresetItemsChanged(ObservableCollection<String> zoomPresetItems)
        {
            zoomPresetItems_ = zoomPresetItems;

            RaisePropertyChanged("ZoomPresetItems");
        }

        public Int32 CurrentZoomPresetID
        {
            get { return currentZoomPresetID_; }
            set
            {
                // Compares two boxed Int32 values by value. Selecting the index already shown does
                // nothing, while selecting another one updates the view first and then the model.
                if (!object.Equals(currentZoomPresetID_, value))
                {
                    CurrentZoomPresetIDChanged(value);
                    ToolBarAreaPresentationModelLink link = (ToolBarAreaPresentationModelLink)Link;
                    if (link != null)
                    {
                        // モデルを更新
                        link.CurrentZoomPresetID = value;
                    }
                }
            }
        }

        /// <summary>
        /// 「拡大率の選択」の現在の拡大率プリセットのインデックス
        /// </summary>
        public void CurrentZoomPresetIDChanged(Int32 currentZoomPresetID)
        {
            currentZoomPresetID_ = currentZoomPresetID;

            RaisePropertyChanged("CurrentZoomPresetID");
        }

        public Boolean IsFitEnable
        {
            get { return isFitEnable_; }
            set
            {
                // Same value comparison and order as the zoom flags: notify locally, then write
                // IsFitEnable to the link if one exists.
                if (!object.Equals(isFitEnable_, value))
                {
                    IsFitEnableChanged(value);
                    ToolBarAreaPresentationModelLink link = (ToolBarAreaPresentationModelLink)Link;
                    if (link != null)
                    {
                        // モデルを更新
                        link.IsFitEnable = value;
                    }
                }
            }
        }

        /// <summary>
        /// 「画面フィット」コマンドの押下可/不可
        /// </summary>
        public void IsFitEnableChanged(Boolean isFitEnable)
        {
            isFitEnable_ = isFitEnable;

            RaisePropertyChanged("IsFitEnable");
        }

        /// <summary>
        /// The image names and tooltips below have getters only. They are written solely by the
        /// model, through their ...Changed methods.
        /// </summary>
        public String PageDirectionStandImageName
        {
            get { return pageDirectionStandImageName_; }
        }

        /// <summary>
        /// 起立面イメージのファイル名
        /// </summary>
        public void PageDirectionStandImageNameChanged(String pageDirectionStandImageName)
        {
            pageDirectionStandImageName_ = pageDirectionStandImageName;

            RaisePropertyChanged("PageDirectionStandImageName");
        }

        public String PageDirectionLiedImageName
        {
            get { return pageDirectionLiedImageName_; }
        }

        /// <summary>
        /// 伏床面イメージのファイル名
        /// </summary>
        public void PageDirectionLiedImageNameChanged(String pageDirectionLiedImageName)
        {
            pageDirectionLiedImageName_ = pageDirectionLiedImageName;

            RaisePropertyChanged("PageDirectionLiedImageName");
        }

        public String PageDirectionStandToolTip
        {
            get { return pageDirectionStandToolTip_; }
        }

        /// <summary>
        /// 起立面アイコンツールチップ
        /// </summary>
        public void PageDirectionStandToolTipChanged(String pageDirectionStandToolTip)
        {
            pageDirectionStandToolTip_ = pageDirectionStandToolTip;

            RaisePropertyChanged("PageDirectionStandToolTip");
        }

        public String PageDirectionLiedToolTip
        {
            get { return pageDirectionLiedToolTip_; }
        }

        /// <summary>
        /// 伏床面アイコンツールチップ
        /// </summary>
        public void PageDirectionLiedToolTipChanged(String pageDirectionLiedToolTip)
        {
            pageDirectionLiedToolTip_ = pageDirectionLiedToolTip;

            RaisePropertyChanged("PageDirectionLiedToolTip");
        }

        /// <summary>
        /// Writable, unlike IsPageDirectionEnable below. The view can change the selected index and
        /// it flows to the model, but whether the control is usable is read-only and comes from the
        /// model.
        /// </summary>
        public Int32 CurrentPageDirectionID
        {
            get { return currentPageDirectionID_; }
            set
            {
                if (!object.Equals(currentPageDirectionID_, value))
                {
                    CurrentPageDirectionIDChanged(value);
                    ToolBarAreaPresentationModelLink link = (ToolBarAreaPresentationModelLink)Link;
                    if (link != null)
                    {
                        // モデルを更新
                        link.CurrentPageDirectionID = value;
                    }
                }
            }
        }

        /// <summary>
        /// 起立面／伏床面の基準面のインデックス
        /// </summary>
        public void CurrentPageDirectionIDChanged(Int32 currentPageDirectionID)
        {
            currentPageDirectionID_ = currentPageDirectionID;

            RaisePropertyChanged("CurrentPageDirectionID");
        }

        public Boolean IsPageDirectionEnable
        {
            get { return isPageDirectionEnable_; }
        }

        /// <summary>
        /// 起立面／伏床面コンボボックスの押下可/不可
        /// </summary>
        public void IsPageDirectionEnableChanged(Boolean isPageDirectionEnable)
        {
            isPageDirectionEnable_ = isPageDirectionEnable;

            RaisePropertyChanged("IsPageDirectionEnable");
        }

        /// <summary>
        /// Same split as the page-direction pair: the selected preview type index is writable,
        /// while IsPreviewTypeEnable is model-only.
        /// </summary>
        public Int32 CurrentPreviewTypeID
        {
            get { return currentPreviewTypeID_; }
            set
            {
                if (!object.Equals(currentPreviewTypeID_, value))
                {
                    CurrentPreviewTypeIDChanged(value);
                    ToolBarAreaPresentationModelLink link = (ToolBarAreaPresentationModelLink)Link;
                    if (link != null)
                    {
                        // モデルを更新
                        link.CurrentPreviewTypeID = value;
                    }
                }
            }
        }

        /// <summary>
        /// プレビュータイプの現在値インデックス
        /// </summary>
        public void CurrentPreviewTypeIDChanged(Int32 currentPreviewTypeID)
        {
            currentPreviewTypeID_ = currentPreviewTypeID;

            RaisePropertyChanged("CurrentPreviewTypeID");
        }

        /// <summary>
        /// Writable even though it is a visibility. Unlike IsAutoArrangeSlotVisibility and
        /// IsPageAddDeleteVisibility, the view side can hide or show this control and have that
        /// written to the model.
        /// </summary>
        public Visibility IsPreviewTypeVisibility
        {
            get { return isPreviewTypeVisibility_; }
            set
            {
                if (!object.Equals(isPreviewTypeVisibility_, value))
                {
                    IsPreviewTypeVisibilityChanged(value);
                    ToolBarAreaPresentationModelLink link = (ToolBarAreaPresentationModelLink)Link;
                    if (link != null)
                    {
                        // モデルを更新
                        link.IsPreviewTypeVisibility = value;
                    }
                }
            }
        }

        /// <summary>
        /// プレビュータイプの表示／非表示
        /// </summary>
        public void IsPreviewTypeVisibilityChanged(Visibility isPreviewTypeVisibility)
        {
            isPreviewTypeVisibility_ = isPreviewTypeVisibility;

            RaisePropertyChanged("IsPreviewTypeVisibility");
        }




        /// <summary>
        /// Getter only; the enable state of the preview type control changes only through
        /// IsPreviewTypeEnableChanged.
        /// </summary>
        public Boolean IsPreviewTypeEnable
        {
            get { return isPreviewTypeEnable_; }
        }

        /// <summary>
        /// プレビュータイプコンボボックスの押下可/不可
        /// </summary>
        public void IsPreviewTypeEnableChanged(Boolean isPreviewTypeEnable)
        {
            isPreviewTypeEnable_ = isPreviewTypeEnable;

            RaisePropertyChanged("IsPreviewTypeEnable");
        }

        /// <summary>
        /// The page-navigation enable flags are read-only. GotoPreviousPageExecute and
        /// GotoNextPageExecute do not read them and forward to the model whenever a link exists.
        /// </summary>
        public Boolean IsGotoPreviousPageEnable
        {
            get { return isGotoPreviousPageEnable_; }
        }

        /// <summary>
        /// 「現在ページ移動(戻る)」コマンドの押下可/不可
        /// </summary>
        public void IsGotoPreviousPageEnableChanged(Boolean isGotoPreviousPageEnable)
        {
            isGotoPreviousPageEnable_ = isGotoPreviousPageEnable;

            RaisePropertyChanged("IsGotoPreviousPageEnable");
        }

        public Boolean IsGotoNextPageEnable
        {
            get { return isGotoNextPageEnable_; }
        }

        /// <summary>
        /// 「現在ページ移動(進む)」コマンドの押下可/不可
        /// </summary>
        public void IsGotoNextPageEnableChanged(Boolean isGotoNextPageEnable)
        {
            isGotoNextPageEnable_ = isGotoNextPageEnable;

            RaisePropertyChanged("IsGotoNextPageEnable");
        }

        /// <summary>
        /// The toggle state and its enable flag are both writable and both written to the model.
        /// The view can switch this state, and the change reaches the model after the local
        /// notification.
        /// </summary>
        public Boolean IsSoftProofing
        {
            get { return isSoftProofing_; }
            set
            {
                if (!object.Equals(isSoftProofing_, value))
                {
                    IsSoftProofingChanged(value);
                    ToolBarAreaPresentationModelLink link = (ToolBarAreaPresentationModelLink)Link;
                    if (link != null)
                    {
                        // モデルを更新
                        link.IsSoftProofing = value;
                    }
                }
            }
        }

        /// <summary>
        /// ソフトプルーフトグルボタンのオン/オフ
        /// </summary>
        public void IsSoftProofingChanged(Boolean isSoftProofing)
        {
            isSoftProofing_ = isSoftProofing;

            RaisePropertyChanged("IsSoftProofing");
        }

        public Boolean IsEnableSoftProofing
        {
            get { return isEnableSoftProofing_; }
            set
            {
                if (!object.Equals(isEnableSoftProofing_, value))
                {
                    IsEnableSoftProofingChanged(value);
                    ToolBarAreaPresentationModelLink link = (ToolBarAreaPresentationModelLink)Link;
                    if (link != null)
                    {
                        // モデルを更新
                        link.IsEnableSoftProofing = value;
                    }
                }
            }
        }

        /// <summary>
        /// ソフトプルーフトグルボタンの有効/無効
        /// </summary>
        public void IsEnableSoftProofingChanged(Boolean isEnableSoftProofing)
        {
            isEnableSoftProofing_ = isEnableSoftProofing;

            RaisePropertyChanged("IsEnableSoftProofing");
        }

        /// <summary>
        /// Read-only; only the model changes it, through CurrentPageNumChanged.
        /// </summary>
        public UInt32 CurrentPageNum
        {
            get { return currentPageNum_; }
        }

        /// <summary>
        /// 現在ページ番号
        /// </summary>
        public virtual void CurrentPageNumChanged(UInt32 currentPageNum)
        {
            // Virtual so a subclass can react to page changes. The callback calls it for every
            // model change, but Initialize sets the field directly and bypasses any override.
            currentPageNum_ = currentPageNum;

            RaisePropertyChanged("CurrentPageNum");
        }

        public UInt32 TotalPageCount
        {
            get { return totalPageCount_; }
        }

        /// <summary>
        /// 総ページ数
        /// </summary>
        public virtual void TotalPageCountChanged(UInt32 totalPageCount)
        {
            // Same shape as CurrentPageNumChanged: virtual, called by the callback and bypassed by
            // Initialize.
            totalPageCount_ = totalPageCount;

            RaisePropertyChanged("TotalPageCount");
        }

        /// <summary>
        /// The only setter in this class that stays local. It updates the field and notifies, but
        /// never writes to the link, and no link value is read for this property anywhere here.
        /// </summary>
        public String DisplayPageString
        {
            get { return displayPageString_; }
            set
            {
                // object.Equals on strings compares contents, so assigning an equal string held in
                // a different instance does nothing.
                if (!object.Equals(displayPageString_, value))
                {
                    DisplayPageStringChanged(value);
                }
            }
        }

        /// <summary>
        /// 現在ページ画面表示文字列
        /// </summary>
        public void DisplayPageStringChanged(String displayPageString)
        {
            displayPageString_ = displayPageString;

            RaisePropertyChanged("DisplayPageString");
        }

        /// <summary>
        /// A writable visibility sent to the model, following the same local-first order as
        /// IsPreviewTypeVisibility.
        /// </summary>
        public Visibility NestingVisibility
        {
            get { return nestingVisibility_; }
            set
            {
                if (!object.Equals(nestingVisibility_, value))
                {
                    NestingVisibilityChanged(value);
                    ToolBarAreaPresentationModelLink link = (ToolBarAreaPresentationModelLink)Link;
                    if (link != null)
                    {
                        // モデルを更新
                        link.NestingVisibility = value;
                    }
                }
            }
        }
        /// <summary>
        /// Called both by the setter above and by NestingVisibilityChangedCallback. Only the setter
        /// path writes the value back to the model.
        /// </summary>
        public void NestingVisibilityChanged(Visibility nestingVisibility)
        {
            nestingVisibility_ = nestingVisibility;
            RaisePropertyChanged("NestingVisibility");
        }
        /// <summary>
        /// Strings are compared by contents, as in DisplayPageString, but unlike that property this
        /// one is also written to the model.
        /// </summary>
        public String DisplayPreviewScaleString
        {
            get { return displayPreviewScaleString_; }
            set
            {
                if (!object.Equals(displayPreviewScaleString_, value))
                {
                    DisplayPreviewScaleStringChanged(value);
                    ToolBarAreaPresentationModelLink link = (ToolBarAreaPresentationModelLink)Link;
                    if (link != null)
                    {
                        // モデルを更新
                        link.DisplayPreviewScaleString = value;
                    }
                }
            }
        }
        /// <summary>
        /// The System.String parameter is the same type as String. The method stores the value and
        /// notifies exactly like the other ...Changed methods.
        /// </summary>
        public void DisplayPreviewScaleStringChanged(System.String displayPreviewScaleString)
        {
            displayPreviewScaleString_ = displayPreviewScaleString;
            RaisePropertyChanged("DisplayPreviewScaleString");
        }
        /// <summary>
        /// Getter only: the view can read whether the page add and delete controls are shown, but
        /// only the model changes this value.
        /// </summary>
        public Visibility IsPageAddDeleteVisibility
        {
            get { return isPageAddDeleteVisibility_; }
        }
        public void IsPageAddDeleteVisibilityChanged(Visibility isPageAddDeleteVisibility)
        {
            isPageAddDeleteVisibility_ = isPageAddDeleteVisibility;

            RaisePropertyChanged("IsPageAddDeleteVisibility");
        }


        /// <summary>
        /// Created on first access and then reused, so every binding to PageAddCommand shares one
        /// instance until Dispose releases it. The command is built with an execute delegate only.
        /// </summary>
        public RelayCommand PageAddCommand
        {
            get
            {
                // The ?? expression assigns and returns in one step. The first call stores the new
                // command in the field, and later calls return the stored instance.
                return pageAddCommand_ ?? (pageAddCommand_ = new RelayCommand(PageAddExecute));
            }
        }
       
        /// <summary>
        /// The command parameter is ignored. The call reaches the model only while Link is set, so
        /// after Dispose the command does nothing.
        /// </summary>
        protected void PageAddExecute(object param)
        
        {
            ToolBarAreaPresentationModelLink link = (ToolBarAreaPresentationModelLink)Link;
            if (link != null)
            {
                link.PageAdd();
            }
        }
        
        /// <summary>
        /// Lazy and shared like PageAddCommand; released and cleared by Dispose.
        /// </summary>
        public RelayCommand PageDeleteCommand
        {
            get
            {
                return pageDeleteCommand_ ?? (pageDeleteCommand_ = new RelayCommand(PageDeleteExecute));
            }
        }
       
        /// <summary>
        /// As with page add, param is unused and a null Link turns the call into a no-op.
        /// IsPageDeleteEnable is not read here.
        /// </summary>
        protected void PageDeleteExecute(object param)    
        {
            ToolBarAreaPresentationModelLink link = (ToolBarAreaPresentationModelLink)Link;
            if (link != null)
            {
                link.PageDelete();
            }
        }
        
        /// <summary>
        /// Created once on first access, like the other commands, and disposed with them.
        /// </summary>
        public RelayCommand ZoomOutCommand
        {
            get
            {
                return zoomOutCommand_ ?? (zoomOutCommand_ = new RelayCommand(ZoomOutExecute));
            }
        }

        /// <summary>
        /// Forwards to the model without reading IsZoomOutEnable. Whether zooming out is allowed is
        /// left to the model.
        /// </summary>
        protected void ZoomOutExecute(object param)
        {
            ToolBarAreaPresentationModelLink link = (ToolBarAreaPresentationModelLink)Link;
            if (link != null)
            {
                link.ZoomOut();
            }
        }

        public RelayCommand ZoomInCommand
        {
            get
            {
                return zoomInCommand_ ?? (zoomInCommand_ = new RelayCommand(ZoomInExecute));
            }
        }

        /// <summary>
        /// Forwards to the model without reading IsZoomInEnable. A null Link makes the call a
        /// no-op.
        /// </summary>
        protected void ZoomInExecute(object param)
        {
            ToolBarAreaPresentationModelLink link = (ToolBarAreaPresentationModelLink)Link;
            if (link != null)
            {
                link.ZoomIn();
            }
        }

        public RelayCommand PreviewFitCommand
        {
            get
            {
                return previewFitCommand_ ?? (previewFitCommand_ = new RelayCommand(PreviewFitExecute));
            }
        }

        /// <summary>
        /// Forwards to the model without reading IsFitEnable. Like every Execute method here, it
        /// ignores param.
        /// </summary>
        protected void PreviewFitExecute(object param)
        {
            ToolBarAreaPresentationModelLink link = (ToolBarAreaPresentationModelLink)Link;
            if (link != null)
            {
                link.PreviewFit();
            }
        }

        public RelayCommand GotoPreviousPageCommand
        {
            get
            {
                return gotoPreviousPageCommand_ ?? (gotoPreviousPageCommand_ = new RelayCommand(GotoPreviousPageExecute));
            }
        }

        /// <summary>
        /// Forwards a single previous-page step to the model. The resulting page number comes back
        /// later through CurrentPageNumChangedCallback, not from this call.
        /// </summary>
        protected void GotoPreviousPageExecute(object param)
        {
            ToolBarAreaPresentationModelLink link = (ToolBarAreaPresentationModelLink)Link;
            if (link != null)
            {
                link.GotoPreviousPage();
            }
        }

        public RelayCommand GotoNextPageCommand
        {
            get
            {
                return gotoNextPageCommand_ ?? (gotoNextPageCommand_ = new RelayCommand(GotoNextPageExecute));
            }
        }

        /// <summary>
        /// Forwards a single next-page step to the model. As with the previous-page command, the
        /// new page number arrives through the callback.
        /// </summary>
        protected void GotoNextPageExecute(object param)
        {
            ToolBarAreaPresentationModelLink link = (ToolBarAreaPresentationModelLink)Link;
            if (link != null)
            {
                link.GotoNextPage();
            }
        }

        public RelayCommand AutoArrangeSlotsCommand
        {
            get
            {
                return autoArrangeSlotsCommand_ ?? (autoArrangeSlotsCommand_ = new RelayCommand(AutoArrangeSlotsExecute));
            }
        }

        /// <summary>
        /// Reads neither IsAutoArrangeSlotEnable nor IsAutoArrangeSlotVisibility before calling the
        /// model. A null Link makes it a no-op.
        /// </summary>
        protected void AutoArrangeSlotsExecute(object param)
        {
            ToolBarAreaPresentationModelLink link = (ToolBarAreaPresentationModelLink)Link;
            if (link != null)
            {
                link.AutoArrangeSlots();
            }
        }
     
        #endregion
        #endregion  //Interface
    }
}
