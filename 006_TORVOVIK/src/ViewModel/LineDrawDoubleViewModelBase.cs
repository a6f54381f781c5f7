/*
 * Mirrors a native line-drawing presentation model, reached through an IntPtr, as a bindable view
 * model that holds points as PointDoubleViewModel and dash sizes as doubles. The constructor wraps
 * the pointer in a LineDrawDoublePresentationModelLink, registers this instance as the link's
 * callback data and copies every value once. After that, values change only when the native side
 * calls one of the static callbacks that InstallDelegates registers. Each callback finds the view
 * model from its callback data, rereads the value from the link and passes it to the matching
 * Changed method, which stores it and raises PropertyChanged. No property here has a setter, so
 * nothing flows from this class back to the link.
 */
using ELREREL;
using GALNENIA.ViewModel;
using System;
using System.Collections.ObjectModel;
using System.Windows;

namespace TORVOVIK.ViewModel
{
    /// <summary>線(doubleバージョン)</summary>
    public abstract class LineDrawDoubleViewModelBase : ObjectViewModel
    {
        /// <summary>StartPoint_gunit:始点(gunit)</summary>
        public PointDoubleViewModel StartPoint_gunit
        {
            get { return startPoint_gunit_; }
        }

        /// <summary>
        /// Called by StartPoint_gunitChangedCallback with the view model for the link's current
        /// start point; it replaces the reference rather than copying coordinates, and there is no
        /// comparison, so the event is raised even when the same reference comes in again.
        /// </summary>
        public void StartPoint_gunitChanged(PointDoubleViewModel startPoint_gunit)
        {
            this.startPoint_gunit_ = startPoint_gunit;
            RaisePropertyChanged("StartPoint_gunit");
        }

        /// <summary>EndPoint_gunit:終点(gunit)</summary>
        public PointDoubleViewModel EndPoint_gunit
        {
            get { return endPoint_gunit_; }
        }

        public void EndPoint_gunitChanged(PointDoubleViewModel endPoint_gunit)
        {
            // Same pattern as the start point: the field is assigned before the event, so handlers
            // that read EndPoint_gunit during the notification see the new value.
            this.endPoint_gunit_ = endPoint_gunit;
            RaisePropertyChanged("EndPoint_gunit");
        }

        /// <summary>DashLength_gunit:破線長さ(gunit)</summary>
        public double DashLength_gunit
        {
            get { return dashLength_gunit_; }
        }

        /// <summary>DashLength_gunit:破線長さ(gunit)</summary>
        public virtual void DashLength_gunitChanged(double dashLength_gunit)
        {
            // Virtual, and DashLength_gunitChangedCallback calls it through the base type, so an
            // override in a derived class is what runs on a native change; an override must still
            // store the field and raise the event, or DashLength_gunit keeps its old value.
            this.dashLength_gunit_ = dashLength_gunit;
            RaisePropertyChanged("DashLength_gunit");
        }

        /// <summary>DashSpace_gunit:破線間隔(gunit)</summary>
        public double DashSpace_gunit
        {
            get { return dashSpace_gunit_; }
        }

        /// <summary>DashSpace_gunit:破線間隔(gunit)</summary>
        public virtual void DashSpace_gunitChanged(double dashSpace_gunit)
        {
            // Virtual like DashLength_gunitChanged; the same rule holds for an override reached
            // from DashSpace_gunitChangedCallback.
            this.dashSpace_gunit_ = dashSpace_gunit;
            RaisePropertyChanged("DashSpace_gunit");
        }

        /// <summary>Stroke:線色</summary>
        public RgbaColorViewModel Stroke
        {
            get { return stroke_; }
        }

        /// <summary>Stroke:線色</summary>
        public void StrokeChanged(RgbaColorViewModel stroke)
        {
            // Stroke is replaced as a whole RgbaColorViewModel reference; the colour object itself
            // is not changed here.
            this.stroke_ = stroke;
            RaisePropertyChanged("Stroke");
        }

        /// <summary>StrokeThickness:線幅</summary>
        public uint StrokeThickness
        {
            get { return strokeThickness_; }
        }

        /// <summary>StrokeThickness:線幅</summary>
        public void StrokeThicknessChanged(uint strokeThickness)
        {
            // The thickness is a uint, so it cannot be negative; the value from the link is stored
            // unchanged.
            this.strokeThickness_ = strokeThickness;
            RaisePropertyChanged("StrokeThickness");
        }

        /// <summary>ZIndex:ZIndex</summary>
        public int ZIndex
        {
            get { return zIndex_; }
        }

        /// <summary>ZIndex:ZIndex</summary>
        public void ZIndexChanged(int zIndex)
        {
            // ZIndex is stored as received, and negative values are allowed by the int type.
            this.zIndex_ = zIndex;
            RaisePropertyChanged("ZIndex");
        }

        /// <summary>ExcludeAreas_gunit:除外領域(gunit)</summary>
        public ExcludeAreaInfoViewModel ExcludeAreas_gunit
        {
            get { return excludeAreas_gunit_; }
        }

        /// <summary>ExcludeAreas_gunit:除外領域(gunit)</summary>
        public virtual void ExcludeAreas_gunitChanged(ExcludeAreaInfoViewModel excludeAreas_gunit)
        {
            // Virtual, so ExcludeAreas_gunitChangedCallback reaches any override; the whole
            // ExcludeAreaInfoViewModel reference is swapped.
            this.excludeAreas_gunit_ = excludeAreas_gunit;
            RaisePropertyChanged("ExcludeAreas_gunit");
        }

        /// <summary>コンストラクタ</summary>
        public LineDrawDoubleViewModelBase(IntPtr presentationModel)
        {
            // The constructor only wraps the pointer; Initialize sets Link and the callback data
            // before it reads any value, so the change callbacks can find this view model and its
            // link.
            var link = new LineDrawDoublePresentationModelLink(presentationModel);
            Initialize(link);
        }

        /// <summary>初期化</summary>
        private void Initialize(LineDrawDoublePresentationModelLink link)
        {
            // ビューモデルにリンクを持たせる
            this.Link = link;

            // プレゼンテーションモデルにビューモデルを持たせる
            link.CallbackData = AllocCallbackData(this, link);

            // ビューモデルを作る
            startPoint_gunit_ = PointDoubleViewModel.ViewModelFrom(link.StartPoint_gunit);
            endPoint_gunit_ = PointDoubleViewModel.ViewModelFrom(link.EndPoint_gunit);
            // Scalar values are copied by value, while the points, the colour and the exclude
            // areas are mapped to child view models through each type's ViewModelFrom; this
            // snapshot is taken only once, and later changes come through the callbacks.
            dashLength_gunit_ = link.DashLength_gunit;
            dashSpace_gunit_ = link.DashSpace_gunit;
            stroke_ = RgbaColorViewModel.ViewModelFrom(link.Stroke);
            strokeThickness_ = link.StrokeThickness;
            zIndex_ = link.ZIndex;
            excludeAreas_gunit_ = ExcludeAreaInfoViewModel.ViewModelFrom(link.ExcludeAreas_gunit);
        }

        /// <summary>StartPoint_gunit:始点(gunit)</summary>
        private PointDoubleViewModel startPoint_gunit_;
        /// <summary>EndPoint_gunit:終点(gunit)</summary>
        private PointDoubleViewModel endPoint_gunit_;
        /// <summary>DashLength_gunit:破線長さ(gunit)</summary>
        private double dashLength_gunit_;
        /// <summary>DashSpace_gunit:破線間隔(gunit)</summary>
        private double dashSpace_gunit_;
        /// <summary>Stroke:線色</summary>
        private RgbaColorViewModel stroke_;
        /// <summary>StrokeThickness:線幅</summary>
        private uint strokeThickness_;
        /// <summary>ZIndex:ZIndex</summary>
        private int zIndex_;
        /// <summary>ExcludeAreas_gunit:除外領域(gunit)</summary>
        private ExcludeAreaInfoViewModel excludeAreas_gunit_;
        /// <summary>disposedされたか</summary>
        private bool isDisposed_;

        /// <summary>デストラクタでなくDisposeで以下を処理する</summary>
        protected override void Dispose(bool disposing)
        {
            // isDisposed_ makes the cleanup run only once even if Dispose is called again, but
            // base.Dispose is called on every call.
            if (!isDisposed_)
            {
                // References are cleared only when disposing is true; when it is false only the
                // callback data is freed.
                if (disposing)
                {
                    startPoint_gunit_ = null;
                    endPoint_gunit_ = null;
                    stroke_ = null;
                    excludeAreas_gunit_ = null;

                    selfPointer_ = null;
                    Link = null;
                }

                // FreeCallbackData runs on both paths and comes after Link is cleared in the
                // disposing case.
                FreeCallbackData();

                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }

        /// <summary>対応するViewModelを返す。</summary>
        public static LineDrawDoubleViewModel ViewModelFrom(LineDrawDoublePresentationModelLink link)
        {
            // A null link gives a null view model instead of an exception.
            if (link == null)
                return null;

            // The view model is found through the callback data that Initialize stored on the
            // link, and it is cast to the derived LineDrawDoubleViewModel.
            return (LineDrawDoubleViewModel)ViewModelFrom(((ObjectPresentationModelLink)link).CallbackData);
        }

        /// <summary>対応するViewModelのObservableCollectionを返す。</summary>
        public static ObservableCollection<LineDrawDoubleViewModel> ViewModelsFrom(
            ObservableCollection<LineDrawDoublePresentationModelLink> links)
        {
            // Null and empty input both give a new empty collection rather than null, so callers
            // can bind to the result directly.
            if (links == null || links.Count == 0)
                return new ObservableCollection<LineDrawDoubleViewModel>();

            var viewModels = new ObservableCollection<LineDrawDoubleViewModel>();

            foreach (LineDrawDoublePresentationModelLink link in links)
            {
                LineDrawDoubleViewModel viewModel = ViewModelFrom(link);

                // Links with no view model are skipped, so the result can be shorter than the
                // input: three links, one of them without a view model, give two items in the
                // original order.
                if (viewModel != null)
                    viewModels.Add(viewModel);
            }
            return viewModels;
        }

        /// <summary>対応するプレゼンテーションモデルリンクのObservableCollectionを返す。</summary>
        public static ObservableCollection<LineDrawDoublePresentationModelLink> LinksFrom(
            ObservableCollection<LineDrawDoubleViewModel> viewModels)
        {
            // Unlike ViewModelsFrom, null or empty input returns null here, so callers must check
            // the result before use.
            if (viewModels == null || viewModels.Count == 0)
                return null;

            var links = new ObservableCollection<LineDrawDoublePresentationModelLink>();

            // No entry is skipped, and the order follows the input; each Link is cast back to the
            // concrete link type.
            foreach (LineDrawDoubleViewModel viewModel in viewModels)
                links.Add((LineDrawDoublePresentationModelLink)viewModel.Link);
            return links;
        }

        /// <summary>デリゲートをインストールする</summary>
        public static void InstallDelegates()
        {
            // Registers ten static callbacks: one for construction, one for destruction and one
            // for each of the eight properties. In this file these are the only paths by which
            // native-side changes reach the view model.
            LineDrawDoublePresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            LineDrawDoublePresentationModelLink.InstallDestructingDelegate(DestructingCallback);
            LineDrawDoublePresentationModelLink.InstallStartPoint_gunitChangedDelegate(StartPoint_gunitChangedCallback);
            LineDrawDoublePresentationModelLink.InstallEndPoint_gunitChangedDelegate(EndPoint_gunitChangedCallback);
            LineDrawDoublePresentationModelLink.InstallDashLength_gunitChangedDelegate(DashLength_gunitChangedCallback);
            LineDrawDoublePresentationModelLink.InstallDashSpace_gunitChangedDelegate(DashSpace_gunitChangedCallback);
            LineDrawDoublePresentationModelLink.InstallStrokeChangedDelegate(StrokeChangedCallback);
            LineDrawDoublePresentationModelLink.InstallStrokeThicknessChangedDelegate(StrokeThicknessChangedCallback);
            LineDrawDoublePresentationModelLink.InstallZIndexChangedDelegate(ZIndexChangedCallback);
            LineDrawDoublePresentationModelLink.InstallExcludeAreas_gunitChangedDelegate(ExcludeAreas_gunitChangedCallback);
        }

        /// <summary>Constructedコールバック関数</summary>
        private static void ConstructedCallback(IntPtr data)
        {
            // The new instance is not kept in a local beyond this method; its constructor
            // registers it as the pointer's callback data, and later callbacks find it there.
            var viewModel = new LineDrawDoubleViewModel(data);
            // The view model is marked as not collectable until DestructingCallback resets the
            // flag.
            viewModel.AcceptsGarbageCollection = false;
        }

        /// <summary>Destructingコールバック関数</summary>
        private static void DestructingCallback(IntPtr data)
        {
            // If no view model is registered for the pointer, there is nothing to release.
            var viewModel = (LineDrawDoubleViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
            {
                // The flag set in ConstructedCallback is reversed before Dispose, which frees the
                // callback data.
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        /// <summary>StartPoint_gunitChangedコールバック関数</summary>
        private static void StartPoint_gunitChangedCallback(IntPtr data)
        {
            // Change callbacks carry only the pointer and no value: each one rereads the current
            // value from the view model's link, and a pointer without a view model is ignored.
            var viewModel = (LineDrawDoubleViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
                viewModel.StartPoint_gunitChanged(PointDoubleViewModel.ViewModelFrom(((LineDrawDoublePresentationModelLink)viewModel.Link).StartPoint_gunit));
        }

        /// <summary>EndPoint_gunitChangedコールバック関数</summary>
        private static void EndPoint_gunitChangedCallback(IntPtr data)
        {
            // The end point is mapped from the link's point link to its view model, just as for
            // the start point.
            var viewModel = (LineDrawDoubleViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
                viewModel.EndPoint_gunitChanged(PointDoubleViewModel.ViewModelFrom(((LineDrawDoublePresentationModelLink)viewModel.Link).EndPoint_gunit));
        }

        /// <summary>DashLength_gunitChangedコールバック関数</summary>
        private static void DashLength_gunitChangedCallback(IntPtr data)
        {
            // This goes through the virtual DashLength_gunitChanged, so a derived override
            // receives the value.
            var viewModel = (LineDrawDoubleViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
                viewModel.DashLength_gunitChanged(((LineDrawDoublePresentationModelLink)viewModel.Link).DashLength_gunit);
        }

        /// <summary>DashSpace_gunitChangedコールバック関数</summary>
        private static void DashSpace_gunitChangedCallback(IntPtr data)
        {
            // This goes through the virtual DashSpace_gunitChanged, so a derived override receives
            // the value.
            var viewModel = (LineDrawDoubleViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
                viewModel.DashSpace_gunitChanged(((LineDrawDoublePresentationModelLink)viewModel.Link).DashSpace_gunit);
        }

        /// <summary>StrokeChangedコールバック関数</summary>
        private static void StrokeChangedCallback(IntPtr data)
        {
            // The colour link is mapped to its RgbaColorViewModel before it is handed on.
            var viewModel = (LineDrawDoubleViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
                viewModel.StrokeChanged(RgbaColorViewModel.ViewModelFrom(((LineDrawDoublePresentationModelLink)viewModel.Link).Stroke));
        }

        /// <summary>StrokeThicknessChangedコールバック関数</summary>
        private static void StrokeThicknessChangedCallback(IntPtr data)
        {
            // The thickness is read straight from the link as a uint.
            var viewModel = (LineDrawDoubleViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
                viewModel.StrokeThicknessChanged(((LineDrawDoublePresentationModelLink)viewModel.Link).StrokeThickness);
        }

        /// <summary>ZIndexChangedコールバック関数</summary>
        private static void ZIndexChangedCallback(IntPtr data)
        {
            // The z-order is read straight from the link as an int.
            var viewModel = (LineDrawDoubleViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
                viewModel.ZIndexChanged(((LineDrawDoublePresentationModelLink)viewModel.Link).ZIndex);
        }

        /// <summary>ExcludeAreas_gunitChangedコールバック関数</summary>
        private static void ExcludeAreas_gunitChangedCallback(IntPtr data)
        {
            // This goes through the virtual ExcludeAreas_gunitChanged after the link's
            // exclude-area data is mapped to its view model.
            var viewModel = (LineDrawDoubleViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
                viewModel.ExcludeAreas_gunitChanged(ExcludeAreaInfoViewModel.ViewModelFrom(((LineDrawDoublePresentationModelLink)viewModel.Link).ExcludeAreas_gunit));
        }
    }
}
