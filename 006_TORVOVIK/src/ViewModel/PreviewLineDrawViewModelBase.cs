/*
 * Mirrors one preview line from a presentation model, reached through a
 * PreviewLineDrawPresentationModelLink, as bindable properties: start point, end point, stroke
 * colour, stroke thickness and z-order. InstallDelegates registers static callbacks on the link
 * type. ConstructedCallback builds the view model, and its constructor copies every value from the
 * link once. After that, each change callback finds the view model again from its callback data,
 * rereads one value from the link and passes it to the matching Changed method, which stores it
 * and raises PropertyChanged. DestructingCallback ends the cycle with Dispose.
 */
using System.Collections.ObjectModel;
using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// 入力用補助線描画View用ViewModel
    /// </summary>
    public abstract class PreviewLineDrawViewModelBase :
        ObjectViewModel
    {
        #region 変数
        /// <summary>破棄済みフラグ。</summary>
        private bool isDisposed_ = false;
        /// <summary>開始点</summary>
        private PointDoubleViewModel startPoint_;
        /// <summary>終了点</summary>
        private PointDoubleViewModel endPoint_;
        /// <summary>ストローク色</summary>
        private RgbaColorViewModel stroke_;
        /// <summary>ストロークの太さ</summary>
        private double strokeThickness_;
        /// <summary>表示の順序</summary>
        private int zIndex_;
        #endregion
        #region プロパティ
        /// <summary>
        /// 開始点
        /// </summary>
        public PointDoubleViewModel StartPoint
        {
            // Read-only to bindings: in this class startPoint_ is written only by Initialize,
            // StartPointChanged and Dispose.
            get { return startPoint_; }
        }

        /// <summary>
        /// 開始点の変更を通知します。
        /// </summary>
        /// <param name="startPoint">開始点</param>
        public void StartPointChanged(PointDoubleViewModel startPoint)
        {
            startPoint_ = startPoint;
            // The field is assigned before the event, so a handler that reads StartPoint already
            // sees the new value. The string must match the property name exactly, or bound views
            // will not refresh.
            RaisePropertyChanged("StartPoint");
        }
        /// <summary>
        /// 終了点
        /// </summary>
        public PointDoubleViewModel EndPoint
        {
            get { return endPoint_; }
        }

        /// <summary>
        /// 終了点の変更を通知します。
        /// </summary>
        /// <param name="endPoint">終了点</param>
        public void EndPointChanged(PointDoubleViewModel endPoint)
        {
            endPoint_ = endPoint;
            // Uses the same store-then-notify order as StartPointChanged. There is no equality
            // check, so every call raises the event, even when the value is unchanged.
            RaisePropertyChanged("EndPoint");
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
            // The colour view model is stored as given; a null from the link wrapper is stored and
            // announced like any other value.
            RaisePropertyChanged("Stroke");
        }
        /// <summary>
        /// ストロークの太さ
        /// </summary>
        public double StrokeThickness
        {
            get { return strokeThickness_; }
        }

        /// <summary>
        /// ストロークの太さの変更を通知します。
        /// </summary>
        /// <param name="strokeThickness">ストロークの太さ</param>
        public void StrokeThicknessChanged(double strokeThickness)
        {
            strokeThickness_ = strokeThickness;
            // Thickness is a plain double copied from the link; no range check is made, so zero or
            // negative values pass through unchanged.
            RaisePropertyChanged("StrokeThickness");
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
            // Stores the new z-order and announces it under the name "ZIndex", the same pattern as
            // the other Changed methods.
            RaisePropertyChanged("ZIndex");
        }
        #endregion
        #region 初期化処理
        /// <summary>
        /// 入力用補助線描画View用ViewModelを初期化します。
        /// </summary>
        /// <param name="presentationModel">PresentationModelへのポインタ</param>
        public PreviewLineDrawViewModelBase(System.IntPtr presentationModel)
        {
            // The link wraps the raw pointer; ConstructedCallback passes its own IntPtr argument
            // here as presentationModel.
            PreviewLineDrawPresentationModelLink link = new
                PreviewLineDrawPresentationModelLink(presentationModel);
            Initialize(link);
        }

        /// <summary>
        /// 入力用補助線描画View用ViewModelを初期化します。
        /// </summary>
        /// <param name="link">呼出し側のインスタンス</param>
        private void Initialize(PreviewLineDrawPresentationModelLink link)
        {
            this.Link = link;
            // Registers this instance with the link before any value is read. ViewModelFrom(link)
            // later passes link.CallbackData to the inherited lookup to get this object back, and
            // the change callbacks depend on that same lookup.
            link.CallbackData = AllocCallbackData(this, link);
            // Initial values are pulled from the link once here, bypassing the Changed methods, so
            // no PropertyChanged is raised during construction.
            this.startPoint_ = PointDoubleViewModel.ViewModelFrom(link.StartPoint);
            this.endPoint_ = PointDoubleViewModel.ViewModelFrom(link.EndPoint);
            this.stroke_ = RgbaColorViewModelBase.ViewModelFrom(link.Stroke);
            // Value-type members are copied straight from the link, with no wrapper view model.
            this.strokeThickness_ = link.StrokeThickness;
            this.zIndex_ = link.ZIndex;
        }
        #endregion
        #region 削除処理
        /// <summary>
        /// リソースを解放します。
        /// </summary>
        /// <param name="disposing">リソースを解放する場合はtrue、しない場合はfalse。</param>
        protected override void Dispose(bool disposing)
        {
            // The flag makes a second Dispose skip the release work, while base.Dispose is still
            // called on every call.
            if (isDisposed_ == false)
            {
                // References are cleared only on the explicit path (disposing true);
                // FreeCallbackData below runs on both paths.
                if (disposing == true)
                {
                    startPoint_ = null;
                    endPoint_ = null;
                    stroke_ = null;
                    selfPointer_ = null;
                    Link = null;
                }
                FreeCallbackData();
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }
        #endregion
        #region 静的関数
        /// <summary>
        /// リンクから入力用補助線描画View用ViewModelを得る。
        /// </summary>
        /// <param name="link">リンク</param>
        /// <returns>入力用補助線描画View用ViewModel</returns>
        public static PreviewLineDrawViewModel ViewModelFrom(
            PreviewLineDrawPresentationModelLink link)
        {
            // A null link gives null instead of an exception.
            if (link == null)
            {
                return null;
            }
            // This is a direct cast: a lookup result of another type throws InvalidCastException,
            // while null passes through as null.
            var viewModel =
                (PreviewLineDrawViewModel)ViewModelFrom(link.CallbackData);
            return viewModel;
        }

        /// <summary>
        /// リンクから入力用補助線描画View用ViewModelのリストを得る。
        /// </summary>
        /// <param name="links">リンクのリスト</param>
        /// <returns>入力用補助線描画View用ViewModelのリスト</returns>
        public static ObservableCollection<PreviewLineDrawViewModel>
            ViewModelsFrom(
            ObservableCollection < PreviewLineDrawPresentationModelLink>
            links)

        {
            // Null or empty input yields a new empty collection, never null; LinksFrom returns
            // null in the same case.
            if (links == null || links.Count == 0)
            {
                return new ObservableCollection<PreviewLineDrawViewModel>();
            }
            var viewModels = new ObservableCollection<PreviewLineDrawViewModel>();
            foreach (PreviewLineDrawPresentationModelLink link in links)
            {
                var viewModel = ViewModelFrom(link);
                // Links with no view model found are skipped, so the result can be shorter than
                // the input; for example, 3 links with one unregistered give 2 view models.
                if (viewModel != null)
                {
                    viewModels.Add(viewModel);
                }
            }
            return viewModels;
        }

        /// <summary>
        /// 入力用補助線描画View用ViewModelのリストからリンクのリストを得る。
        /// </summary>
        /// <param name="viewModels">入力用補助線描画View用ViewModelのリスト
        /// </param>
        /// <returns>リンクのリスト</returns>
        public static
            ObservableCollection<PreviewLineDrawPresentationModelLink>
            LinksFrom(
            ObservableCollection<PreviewLineDrawViewModel> viewModels)

        {
            // Null or empty input returns null, not an empty collection, so callers must check for
            // null.
            if (viewModels == null || viewModels.Count == 0)
            {
                return null;
            }
            var links = new
              ObservableCollection < PreviewLineDrawPresentationModelLink>();
            foreach (PreviewLineDrawViewModel viewModel in viewModels)
            {
                // Input order is kept, and each stored Link is cast back to the concrete link
                // type.
                links.Add((PreviewLineDrawPresentationModelLink)viewModel.Link);
            }
            return links;
        }

        /// <summary>
        /// デリゲートをインストールします。
        /// </summary>
        public static void InstallDelegates()
        {
            // Each line pairs one notice of the link type with one static callback below; none of
            // these callbacks is reachable until this method has run.
            PreviewLineDrawPresentationModelLink.InstallConstructedDelegate(
                ConstructedCallback);
            PreviewLineDrawPresentationModelLink.InstallDestructingDelegate(
                DestructingCallback);
            PreviewLineDrawPresentationModelLink.InstallStartPointChangedDelegate(
                                 StartPointChangedCallback);
            PreviewLineDrawPresentationModelLink.InstallEndPointChangedDelegate(
                EndPointChangedCallback);
            PreviewLineDrawPresentationModelLink.InstallStrokeChangedDelegate(
                                 StrokeChangedCallback);
            PreviewLineDrawPresentationModelLink.InstallStrokeThicknessChangedDelegate(
                                 StrokeThicknessChangedCallback);
            PreviewLineDrawPresentationModelLink.InstallZIndexChangedDelegate(
                                 ZIndexChangedCallback);
        }
        #endregion

        /// <summary>
        /// The new instance is not kept beyond this call; later callbacks reach it through
        /// ViewModelFrom(data). AcceptsGarbageCollection stays false until DestructingCallback sets
        /// it back to true.
        /// </summary>
        private static void ConstructedCallback(System.IntPtr data)
        {
            var viewModel = new PreviewLineDrawViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }

        private static void DestructingCallback(System.IntPtr data)
        {
            // If the lookup finds nothing, the null result makes this callback do nothing.
            var viewModel =
               (PreviewLineDrawViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
            {

                // The flag set false in ConstructedCallback is restored first, then Dispose clears
                // references and frees the callback data.
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }

        }

        private static void StartPointChangedCallback(System.IntPtr data)
        {
            var viewModel =
                (PreviewLineDrawViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
            {
                // The callback carries no value, so the new start point is read back from the link
                // and wrapped by PointDoubleViewModel.ViewModelFrom before being stored.
                viewModel.StartPointChanged(PointDoubleViewModel.ViewModelFrom(
                          ((PreviewLineDrawPresentationModelLink)viewModel.Link).StartPoint));
            }
        }

        private static void EndPointChangedCallback(System.IntPtr data)
        {
            var viewModel =
                (PreviewLineDrawViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
            {
                // Uses the same read-back pattern for the end point, through the concrete link
                // cast.
                viewModel.EndPointChanged(PointDoubleViewModel.ViewModelFrom(
                          ((PreviewLineDrawPresentationModelLink)viewModel.Link).EndPoint));
            }
        }

        private static void StrokeChangedCallback(System.IntPtr data)
        {
            var viewModel =
                (PreviewLineDrawViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
            {
                // The stroke colour is reread from the link and wrapped by
                // RgbaColorViewModelBase.ViewModelFrom.
                viewModel.StrokeChanged(RgbaColorViewModelBase.ViewModelFrom(
                          ((PreviewLineDrawPresentationModelLink)viewModel.Link).Stroke));
            }
        }

        private static void StrokeThicknessChangedCallback(System.IntPtr data)
        {
            var viewModel =
                (PreviewLineDrawViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
            {
                // The thickness is read as a plain value and passed on without conversion.
                viewModel.StrokeThicknessChanged(((PreviewLineDrawPresentationModelLink)viewModel.Link).StrokeThickness);
            }
        }

        private static void ZIndexChangedCallback(System.IntPtr data)
        {
            var viewModel =
                (PreviewLineDrawViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
            {
                // The z-order is read as a plain int from the link and passed on.
                viewModel.ZIndexChanged(((PreviewLineDrawPresentationModelLink)viewModel.Link).ZIndex);
            }
        }

    }

    /// <summary>
    /// 入力用補助線描画View用ViewModel
    /// </summary>
    public partial class PreviewLineDrawViewModel : PreviewLineDrawViewModelBase
    {

    }
}
