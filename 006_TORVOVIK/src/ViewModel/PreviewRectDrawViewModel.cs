/*
 * Mirrors a preview rectangle from a presentation model through a
 * PreviewRectDrawPresentationModelLink: target rect, stroke colour and thickness, fill, z-order,
 * clip area and a list of information items. The abstract base follows a fixed cycle: callbacks
 * registered by InstallDelegates create the instance, push each changed value through a Changed
 * method that raises PropertyChanged, and dispose the instance on destruction. It also exposes a
 * lazily built command that asks the link to refresh the information items.
 * PreviewRectDrawViewModel adds view-side state on top: the transformed top-left point, a clip
 * geometry rebuilt when the clip area changes, and tooltip support built on that command and the
 * item list.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;
using TORVOVIK.View.Interactions.Commands;
using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// 入力用補助矩形描画View用ViewModel
    /// </summary>
    public abstract class PreviewRectDrawViewModelBase :
        ObjectViewModel
    {
        #region 変数
        /// <summary>破棄済みフラグ。</summary>
        private bool isDisposed_ = false;
        /// <summary>配置先矩形</summary>
        private RectDoubleViewModel dstRect_;
        /// <summary>ストローク色</summary>
        private RgbaColorViewModel stroke_;
        /// <summary>ストローク色の太さ</summary>
        private uint strokeThickness_;
        /// <summary>塗りつぶし色</summary>
        private RgbaColorViewModel fill_;
        /// <summary>表示の順序</summary>
        private int zIndex_;
        /// <summary>クリップ範囲</summary>
        private ClipAreaInfoViewModel clipArea_;
        /// <summary>情報表示項目</summary>
        private ObservableCollection<ItemContentViewModel> informationDisplayItems_;
        /// <summary>情報表示項目更新コマンド</summary>
        private RelayCommand updateInformationDisplayItemsCommand_;
        #endregion
        #region プロパティ
        /// <summary>
        /// 配置先矩形
        /// </summary>
        public RectDoubleViewModel DstRect
        {
            // Read-only; in the base class dstRect_ is written only by Initialize, DstRectChanged
            // and Dispose.
            get { return dstRect_; }
        }
        /// <summary>
        /// 配置先矩形の変更を通知します。
        /// </summary>
        /// <param name="dstRect">配置先矩形</param>
        public void DstRectChanged(RectDoubleViewModel dstRect)
        {
            dstRect_ = dstRect;
            // The value is stored before notifying, so handlers see the new rect. There is no
            // equality check, so repeated calls with the same value still raise the event.
            RaisePropertyChanged("DstRect");
        }
        /// <summary>
        /// ストローク色
        /// </summary>
        public RgbaColorViewModel Stroke
        {
            get { return stroke_; }
        }
        /// <summary>
        /// ストローク色の変更を通知します。
        /// </summary>
        /// <param name="stroke">ストローク色</param>
        public void StrokeChanged(RgbaColorViewModel stroke)
        {
            stroke_ = stroke;
            // Uses the same store-then-notify pattern as DstRectChanged.
            RaisePropertyChanged("Stroke");
        }
        /// <summary>
        /// ストローク色の太さ
        /// </summary>
        public uint StrokeThickness
        {
            get { return strokeThickness_; }
        }
        /// <summary>
        /// ストローク色の太さの変更を通知します。
        /// </summary>
        /// <param name="strokeThickness">ストローク色の太さ</param>
        public void StrokeThicknessChanged(uint strokeThickness)
        {
            strokeThickness_ = strokeThickness;
            // Thickness here is a uint copied as given; no range check is made.
            RaisePropertyChanged("StrokeThickness");
        }
        /// <summary>
        /// 塗りつぶし色
        /// </summary>
        public RgbaColorViewModel Fill
        {
            get { return fill_; }
        }
        /// <summary>
        /// 塗りつぶし色の変更を通知します。
        /// </summary>
        /// <param name="fill">塗りつぶし色</param>
        public void FillChanged(RgbaColorViewModel fill)
        {
            fill_ = fill;
            // The fill colour view model is stored as given, including null.
            RaisePropertyChanged("Fill");
        }
        /// <summary>
        /// 表示の順序
        /// </summary>
        public int ZIndex
        {
            get { return zIndex_; }
        }
        /// <summary>
        /// 表示の順序の変更を通知します。
        /// </summary>
        /// <param name="zIndex">表示の順序</param>
        public void ZIndexChanged(int zIndex)
        {
            zIndex_ = zIndex;
            // Stores the new z-order and raises "ZIndex".
            RaisePropertyChanged("ZIndex");
        }
        /// <summary>
        /// クリップ範囲
        /// </summary>
        public ClipAreaInfoViewModel ClipArea
        {
            get { return clipArea_; }
        }
        /// <summary>
        /// クリップ範囲の変更を通知します。
        /// </summary>
        /// <param name="clipArea">クリップ範囲</param>
        public virtual void ClipAreaChanged(ClipAreaInfoViewModel clipArea)
        {
            // This method is virtual because PreviewRectDrawViewModel overrides it to rebuild
            // ClipGeometry after this store and notification.
            clipArea_ = clipArea;
            RaisePropertyChanged("ClipArea");
        }
        /// <summary>
        /// 情報表示項目
        /// </summary>
        public ObservableCollection<ItemContentViewModel>
                                 InformationDisplayItems
        {
            get { return informationDisplayItems_; }
        }
        /// <summary>
        /// 情報表示項目の変更を通知します。
        /// </summary>
        /// <param name="informationDisplayItems">情報表示項目</param>
        public void InformationDisplayItemsChanged(
            ObservableCollection<ItemContentViewModel> informationDisplayItems)
        {
            informationDisplayItems_ = informationDisplayItems;
            // The whole collection is swapped, not edited in place, so views learn of it through
            // this PropertyChanged notice rather than through collection events.
            RaisePropertyChanged("InformationDisplayItems");
        }
        public RelayCommand UpdateInformationDisplayItemsCommand
        {
            get
            {
                // The command is created on first read and reused after that. Dispose disposes it
                // and clears the field, and a later read would build a new one.
                if (updateInformationDisplayItemsCommand_ == null)
                {
                    updateInformationDisplayItemsCommand_ =
                        new RelayCommand(UpdateInformationDisplayItemsExecute);
                }
                return updateInformationDisplayItemsCommand_;
            }
        }

        protected void UpdateInformationDisplayItemsExecute(object param)
        {
            // After Dispose, Link is null and the null-conditional call does nothing. This method
            // does not set InformationDisplayItems itself; that field changes only through
            // InformationDisplayItemsChanged.
            var link = (PreviewRectDrawPresentationModelLink)Link;
            link?.UpdateInformationDisplayItems();
        }
        #endregion

        #region 初期化処理
        /// <summary>
        /// 入力用補助矩形描画View用ViewModelを初期化します。
        /// </summary>
        /// <param name="presentationModel">PresentationModelへのポインタ</param>
        public PreviewRectDrawViewModelBase(System.IntPtr presentationModel)
        {
            // ConstructedCallback passes its own IntPtr argument in here as presentationModel, and
            // the link wraps it.
            PreviewRectDrawPresentationModelLink link = new
                PreviewRectDrawPresentationModelLink(presentationModel);
            Initialize(link);
        }

        /// <summary>
        /// 入力用補助矩形描画View用ViewModelを初期化します。
        /// </summary>
        /// <param name="link">呼出し側のインスタンス</param>
        private void Initialize(PreviewRectDrawPresentationModelLink link)
        {
            this.Link = link;
            // Registers this instance with the link before reading values; ViewModelFrom(link) and
            // every change callback find it again through link.CallbackData.
            link.CallbackData = AllocCallbackData(this, link);
            this.dstRect_ = RectDoubleViewModelBase.ViewModelFrom(link.DstRect);
            this.stroke_ = RgbaColorViewModelBase.ViewModelFrom(link.Stroke);
            this.strokeThickness_ = link.StrokeThickness;
            this.fill_ = RgbaColorViewModelBase.ViewModelFrom(link.Fill);
            this.zIndex_ = link.ZIndex;
            // clipArea_ is set directly here, not through ClipAreaChanged, so the derived class's
            // ClipGeometry is first computed when the clip-area callback arrives.
            this.clipArea_ = ClipAreaInfoViewModelBase.ViewModelFrom(link.ClipArea);
            // The item list is converted link by link; links without a view model are dropped by
            // ItemContentViewModel.ViewModelsFrom.
            this.informationDisplayItems_ = ItemContentViewModel.ViewModelsFrom(
                link.InformationDisplayItems);
        }
        #endregion
        #region 削除処理
        /// <summary>
        /// リソースを解放します。
        /// </summary>
        /// <param name="disposing">リソースを解放する場合はtrue、しない場合はfalse。</param>
        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls skip the release work; base.Dispose still runs
            // each time.
            if (isDisposed_ == false)
            {
                if (disposing == true)
                {
                    dstRect_ = null;
                    stroke_ = null;
                    fill_ = null;
                    clipArea_ = null;
                    informationDisplayItems_ = null;
                    // The command is the only member disposed here; the other references are only
                    // cleared.
                    if (updateInformationDisplayItemsCommand_ != null)
                    {
                        updateInformationDisplayItemsCommand_.Dispose();
                        updateInformationDisplayItemsCommand_ = null;
                    }
                    selfPointer_ = null;
                    Link = null;
                }
                // This runs on both the explicit and the finalizer path, unlike the reference
                // clearing above.
                FreeCallbackData();
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }
        #endregion
        #region 静的関数
        /// <summary>
        /// リンクから入力用補助矩形描画View用ViewModelを得る。
        /// </summary>
        /// <param name="link">リンク</param>
        /// <returns>入力用補助矩形描画View用ViewModel</returns>
        public static PreviewRectDrawViewModel ViewModelFrom(
            PreviewRectDrawPresentationModelLink link)
        {
            // A null link gives null.
            if (link == null)
            {
                return null;
            }
            // This is a direct cast, so a lookup result of another type throws
            // InvalidCastException; null passes through.
            var viewModel =
                (PreviewRectDrawViewModel)ViewModelFrom(link.CallbackData);
            return viewModel;
        }

        /// <summary>
        /// リンクから入力用補助矩形描画View用ViewModelのリストを得る。
        /// </summary>
        /// <param name="links">リンクのリスト</param>
        /// <returns>入力用補助矩形描画View用ViewModelのリスト</returns>
        public static ObservableCollection<PreviewRectDrawViewModel>
            ViewModelsFrom(
            ObservableCollection < PreviewRectDrawPresentationModelLink>
            links)

        {
            // Null or empty input gives a new empty collection; LinksFrom gives null instead.
            if (links == null || links.Count == 0)
            {
                return new ObservableCollection<PreviewRectDrawViewModel>();
            }
            var viewModels = new ObservableCollection<PreviewRectDrawViewModel>();
            foreach (PreviewRectDrawPresentationModelLink link in links)
            {
                var viewModel = ViewModelFrom(link);
                // Links whose view model cannot be found are left out, so the counts may differ.
                if (viewModel != null)
                {
                    viewModels.Add(viewModel);
                }
            }
            return viewModels;
        }

        /// <summary>
        /// 入力用補助矩形描画View用ViewModelのリストからリンクのリストを得る。
        /// </summary>
        /// <param name="viewModels">入力用補助矩形描画View用ViewModelのリスト
        /// </param>
        /// <returns>リンクのリスト</returns>
        public static
            ObservableCollection<PreviewRectDrawPresentationModelLink>
            LinksFrom(
            ObservableCollection<PreviewRectDrawViewModel> viewModels)

        {
            // Returns null, not an empty collection, for null or empty input.
            if (viewModels == null || viewModels.Count == 0)
            {
                return null;
            }
            var links = new
              ObservableCollection < PreviewRectDrawPresentationModelLink>();
            foreach (PreviewRectDrawViewModel viewModel in viewModels)
            {
                // The input order is kept; each view model's Link is cast to the rect link type.
                links.Add((PreviewRectDrawPresentationModelLink)viewModel.Link);
            }
            return links;
        }

        /// <summary>
        /// デリゲートをインストールします。
        /// </summary>
        public static void InstallDelegates()
        {
            // Registers one static callback per notice of the link type, covering construction,
            // destruction and the seven properties.
            PreviewRectDrawPresentationModelLink.InstallConstructedDelegate(
                ConstructedCallback);
            PreviewRectDrawPresentationModelLink.InstallDestructingDelegate(
                DestructingCallback);
            PreviewRectDrawPresentationModelLink.InstallDstRectChangedDelegate(
                                 DstRectChangedCallback);
            PreviewRectDrawPresentationModelLink.InstallStrokeChangedDelegate(
                                 StrokeChangedCallback);
            PreviewRectDrawPresentationModelLink.InstallStrokeThicknessChangedDelegate(
                                 StrokeThicknessChangedCallback);
            PreviewRectDrawPresentationModelLink.InstallFillChangedDelegate(
                                 FillChangedCallback);
            PreviewRectDrawPresentationModelLink.InstallZIndexChangedDelegate(
                                 ZIndexChangedCallback);
            PreviewRectDrawPresentationModelLink.InstallClipAreaChangedDelegate(
                                 ClipAreaChangedCallback);
            PreviewRectDrawPresentationModelLink.InstallInformationDisplayItemsChangedDelegate(
                                 InformationDisplayItemsChangedCallback);
        }
        #endregion

        /// <summary>
        /// The instance is held only through the registration made in Initialize;
        /// AcceptsGarbageCollection stays false until DestructingCallback restores it.
        /// </summary>
        private static void ConstructedCallback(System.IntPtr data)
        {
            var viewModel = new PreviewRectDrawViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }

        /// <summary>
        /// The reverse of ConstructedCallback: it looks up the instance, marks it collectable and
        /// disposes it.
        /// </summary>
        private static void DestructingCallback(System.IntPtr data)
        {
            var viewModel =
               (PreviewRectDrawViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
            {

                // Only an instance found by the lookup is released; an unknown data value is
                // ignored.
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }

        }

        private static void DstRectChangedCallback(System.IntPtr data)
        {
            var viewModel =
                (PreviewRectDrawViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
            {
                // The callback carries no value, so the new rect is read back from the link and
                // wrapped before DstRectChanged stores it.
                viewModel.DstRectChanged(RectDoubleViewModelBase.ViewModelFrom(
                          ((PreviewRectDrawPresentationModelLink)viewModel.Link).DstRect));
            }
        }

        private static void StrokeChangedCallback(System.IntPtr data)
        {
            var viewModel =
                (PreviewRectDrawViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.StrokeChanged(RgbaColorViewModelBase.ViewModelFrom(
                          ((PreviewRectDrawPresentationModelLink)viewModel.Link).Stroke));
            }
        }

        private static void StrokeThicknessChangedCallback(System.IntPtr data)
        {
            var viewModel =
                (PreviewRectDrawViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
            {
                // The thickness is read from the link as a uint and passed on unchanged.
                viewModel.StrokeThicknessChanged(((PreviewRectDrawPresentationModelLink)viewModel.Link).StrokeThickness);
            }
        }

        private static void FillChangedCallback(System.IntPtr data)
        {
            var viewModel =
                (PreviewRectDrawViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.FillChanged(RgbaColorViewModelBase.ViewModelFrom(
                          ((PreviewRectDrawPresentationModelLink)viewModel.Link).Fill));
            }
        }

        private static void ZIndexChangedCallback(System.IntPtr data)
        {
            var viewModel =
                (PreviewRectDrawViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.ZIndexChanged(((PreviewRectDrawPresentationModelLink)viewModel.Link).ZIndex);
            }
        }

        private static void ClipAreaChangedCallback(System.IntPtr data)
        {
            var viewModel =
                (PreviewRectDrawViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
            {
                // This goes through the virtual ClipAreaChanged, so for a PreviewRectDrawViewModel
                // it also rebuilds ClipGeometry.
                viewModel.ClipAreaChanged(ClipAreaInfoViewModelBase.ViewModelFrom(
                          ((PreviewRectDrawPresentationModelLink)viewModel.Link).ClipArea));
            }
        }

        private static void InformationDisplayItemsChangedCallback(System.IntPtr data)
        {
            var viewModel =
                (PreviewRectDrawViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
            {
                // The whole item list is rebuilt from the link's current links and replaces the
                // previous collection.
                viewModel.InformationDisplayItemsChanged(
                    ItemContentViewModel.ViewModelsFrom(
                         ((PreviewRectDrawPresentationModelLink)viewModel.Link).InformationDisplayItems));
            }
        }
    }

    /// <summary>
    /// 入力用補助矩形描画View用ViewModel
    /// </summary>
    public class PreviewRectDrawViewModel : PreviewRectDrawViewModelBase,
                                                    IRectDrawViewModel,
                                                    IToolTipContext
    {
        #region 変数
        /// <summary>破棄済みフラグ。</summary>
        private bool isDisposed_ = false;
        /// <summary>変換後の配置先の点</summary>
        private System.Windows.Point convertedDstPoint_;
        /// <summary>クリップ形状</summary>
        private Geometry clipGeometry_;
        #endregion
        /// <summary>
        /// 入力用補助矩形描画View用ViewModelを初期化します。
        /// </summary>
        /// <param name="presentationModel">PresentationModelへのポインタ</param>
        public PreviewRectDrawViewModel(System.IntPtr presentationModel) :
            base(presentationModel)
        {
        }

        /// <summary>
        /// リソースを解放します。
        /// </summary>
        /// <param name="disposing">リソースを解放する場合はtrue、しない場合はfalse。</param>
        protected override void Dispose(bool disposing)
        {
            // Only marks this class's own flag; all release work happens in base.Dispose, which is
            // called on every call.
            if (isDisposed_ == false)
            {
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }
        public System.Windows.Point ConvertedDstPoint
        {
            get { return convertedDstPoint_; }
            // Unlike the base properties, this one has a public setter that goes through
            // SetProperty; in this file only UpdateDstPoint writes it.
            set { this.SetProperty(ref convertedDstPoint_, value); }
        }
        public Geometry ClipGeometry
        {
            get { return clipGeometry_; }
            // The setter is private, so ClipAreaChanged is the only writer.
            private set { this.SetProperty(ref clipGeometry_, value); }
        }
        public void UpdateDstPoint(System.Windows.Media.MatrixTransform transform)
        {
            // With no rect or no transform, the method returns early and ConvertedDstPoint keeps
            // its previous value.
            if (DstRect == null || transform == null)
            {
                return;
            }

            // TransformBounds returns the axis-aligned bounds of the transformed rect. For
            // example, DstRect x=10, y=20, w=30, h=40 under scale 2 with offset (5,5) gives bounds
            // at (25,45), size 60 by 80, so ConvertedDstPoint becomes (25,45). Under a rotation
            // the point is the corner of the bounds, not a rotated corner of the rect.
            Rect transformRect = transform.TransformBounds(DstRect.ToRect());

            // 左上の点
            var tlPoint = new Point() { X = transformRect.Left, Y = transformRect.Top };
            this.ConvertedDstPoint = tlPoint;
        }

        override public void ClipAreaChanged(ClipAreaInfoViewModel clipArea)

        {
            // The base call comes first, so ClipArea below already holds the new value and its
            // notice has been raised.
            base.ClipAreaChanged(clipArea);
            if (this.ClipArea == null || this.DstRect == null)
            {
                // With no clip area or no rect, ClipGeometry is cleared.
                ClipGeometry = null;
                return;
            }

            // The geometry is built from DstRect as it is at this moment; DstRectChanged does not
            // call this method.
            ClipGeometry = this.ClipArea.GetGeometry(this.DstRect, true);
        }

        /// <summary>
        /// ツールチップを表示するか判定する。
        /// </summary>
        /// <returns>ツールチップの表示有無</returns>
        public bool JudgeIsShowToolTip()
        {
            // 表示項目情報を更新する
            if (this.UpdateInformationDisplayItemsCommand?.CanExecute(null) != true)
            {
                // A null command, or one that reports it cannot run, yields false without
                // refreshing the items.
                return false;
            }
            // Runs the refresh through the command, which calls the link; the count check below
            // reads whatever InformationDisplayItems holds once Execute returns.
            this.UpdateInformationDisplayItemsCommand.Execute(null);

            // 表示項目がない場合は、ツールチップを表示しない
            if (this.InformationDisplayItems == null || this.InformationDisplayItems.Count <= 0)
            {
                // A null or empty item list means no tooltip; for example, a refresh that leaves
                // zero items returns false.
                return false;
            }
            // Reached only when the command ran and at least one item is present.
            return true;
        }

        /// <summary>
        /// ツールチップに表示するコンテント
        /// </summary>
        public object ToolTipContent
        {
            get
            {
                // Returns the live collection itself, the same instance exposed as
                // InformationDisplayItems.
                return this.InformationDisplayItems;
            }
        }
    }
}
