/*
 * Mirrors a native line-drawing presentation model as a bindable view model with a start point,
 * end point, stroke colour, stroke thickness and Z value. The constructor wraps the native pointer
 * in a LineDrawPresentationModelLink, registers callback data for this instance and copies the
 * link's current values into fields. Every property has only a getter here. Changes come from the
 * static callbacks installed by InstallDelegates: each one resolves the data pointer back to the
 * instance, re-reads the value from the link and passes it to the matching Changed method, which
 * stores it and raises PropertyChanged. DestructingCallback ends the lifetime by disposing the
 * instance.
 */
using System;
using System.Collections.ObjectModel;
using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel
{
    public abstract class LineDrawViewModelBase : ObjectViewModel
    {

        /// <summary>
        /// Guards Dispose so that references are cleared and callback data is freed only on the
        /// first call; later calls only forward to the base Dispose.
        /// </summary>
        private bool isDisposed_;

        /// <summary>
        /// 始点の座標です〔100μm〕
        /// </summary>
        public PointViewModel StartPoint_100mm
        {
            get { return startPoint_100mm_; }
        }
        /// <summary>
        /// Filled from the link in Initialize and replaced only through StartPoint_100mmChanged;
        /// set to null by an explicit Dispose.
        /// </summary>
        private PointViewModel startPoint_100mm_;
        /// <summary>
        /// StartPoint_100mm の変更の通知を受信します。
        /// Link からの通知の受信以外の目的で、このメソッドを呼出さないでください。
        /// </summary>
        public void StartPoint_100mmChanged(PointViewModel startPoint_100mm)
        {
            // The field is stored before PropertyChanged is raised, so a binding that re-reads
            // StartPoint_100mm while handling the event sees the new point.
            startPoint_100mm_ = startPoint_100mm;
            RaisePropertyChanged("StartPoint_100mm");
        }
        /// <summary>
        /// 終点の座標です〔100μm〕
        /// </summary>
        public PointViewModel EndPoint_100mm
        {
            get { return endPoint_100mm_; }
        }
        private PointViewModel endPoint_100mm_;
        /// <summary>
        /// EndPoint_100mm の変更の通知を受信します。
        /// Link からの通知の受信以外の目的で、このメソッドを呼出さないでください。
        /// </summary>
        public void EndPoint_100mmChanged(PointViewModel endPoint_100mm)
        {
            endPoint_100mm_ = endPoint_100mm;
            RaisePropertyChanged("EndPoint_100mm");
        }
        /// <summary>
        /// 線の色です。
        /// </summary>
        public RgbaColorViewModel Stroke
        {
            get { return stroke_; }
        }
        /// <summary>
        /// Holds the colour view model resolved from the link, not a copy of the colour values.
        /// </summary>
        private RgbaColorViewModel stroke_;
        /// <summary>
        /// Stroke の変更の通知を受信します。
        /// Link からの通知の受信以外の目的で、このメソッドを呼出さないでください。
        /// </summary>
        public void StrokeChanged(RgbaColorViewModel stroke)
        {
            stroke_ = stroke;
            RaisePropertyChanged("Stroke");
        }
        /// <summary>
        /// 線の太さです。
        /// </summary>
        public uint StrokeThickness
        {
            get { return strokeThickness_; }
        }
        private uint strokeThickness_;
        /// <summary>
        /// StrokeThickness の変更の通知を受信します。
        /// Link からの通知の受信以外の目的で、このメソッドを呼出さないでください。
        /// </summary>
        public void StrokeThicknessChanged(uint strokeThickness)
        {
            strokeThickness_ = strokeThickness;
            RaisePropertyChanged("StrokeThickness");
        }
        /// <summary>
        /// Z値です。
        /// </summary>
        public int ZIndex
        {
            get { return zIndex_; }
        }
        private int zIndex_;
        /// <summary>
        /// ZIndex の変更の通知を受信します。
        /// Link からの通知の受信以外の目的で、このメソッドを呼出さないでください。
        /// </summary>
        public void ZIndexChanged(int zIndex)
        {
            zIndex_ = zIndex;
            RaisePropertyChanged("ZIndex");
        }

        /// <summary>
        /// C++側オブジェクトを指定して LineDrawViewModelBase クラスの
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public LineDrawViewModelBase(IntPtr presentationModel)
        {
            // The pointer is the one ConstructedCallback receives from the native side; the link
            // built from it becomes this instance's Link.
            GALNENIA.ViewModel.LineDrawPresentationModelLink link = new GALNENIA.ViewModel.LineDrawPresentationModelLink(presentationModel);
            Initialize(link);
        }
        /// <summary>
        /// LineDrawViewModelBase クラスの
        /// 新しいインスタンスを初期化します。
        /// </summary>
        private void Initialize(GALNENIA.ViewModel.LineDrawPresentationModelLink link)
        {
            // Link must be set and CallbackData allocated from this instance before anything looks
            // the view model up, because ViewModelFrom reads link.CallbackData and the callbacks
            // resolve the data pointer. The values below are assigned straight to the fields, so
            // no PropertyChanged is raised during construction.
            Link = link;
            (link).CallbackData = AllocCallbackData(this, link);
            // Point and colour values are resolved to view models through their own ViewModelFrom
            // lookups; no child view model is created here.
            startPoint_100mm_ = PointViewModel.ViewModelFrom(link.StartPoint_100mm);
            endPoint_100mm_ = PointViewModel.ViewModelFrom(link.EndPoint_100mm);
            stroke_ = RgbaColorViewModelBase.ViewModelFrom(link.Stroke);
            // Plain values are copied as they are, with no view model lookup.
            strokeThickness_ = link.StrokeThickness;
            zIndex_ = link.ZIndex;
        }


        /// <summary>
        /// このインスタンスが使用しているリソースを解放します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the first call clears state and frees callback data; base.Dispose below still
            // runs on every call.
            if (!isDisposed_)
            {
                // Managed references, selfPointer_ and Link are released only on explicit
                // disposal, while FreeCallbackData runs on both paths and pairs with the
                // AllocCallbackData call in Initialize.
                if (disposing)
                {
                    startPoint_100mm_ = null;
                    endPoint_100mm_ = null;
                    stroke_ = null;

                    selfPointer_ = null;
                    // From here on LinksFrom adds a null entry for this view model, since it
                    // copies Link without a check.
                    Link = null;
                }

                FreeCallbackData();
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// 指定された Presentation model link のインスタンスから、対応する View model のインスタンスを取得します。
        /// この View model が取得できない場合は null を返します。
        /// </summary>
        /// <param name="link">Link</param>
        public static LineDrawViewModel ViewModelFrom(GALNENIA.ViewModel.LineDrawPresentationModelLink link)
        {
            // A null link returns null before CallbackData is read.
            if (link == null)
            {
                return null;
            }

            // The registered instance is cast to the concrete LineDrawViewModel, which is the type
            // ConstructedCallback creates; a null lookup result passes through the cast as null.
            return (LineDrawViewModel)ObjectViewModel.ViewModelFrom((link).CallbackData);
        }

        /// <summary>
        /// 指定されたリンクのリストから、対応する LineDrawViewModel のコレクションを作成して返します。
        /// </summary>
        /// <param name="links">Link</param>
        public static ObservableCollection<LineDrawViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.LineDrawPresentationModelLink> links)
        {
            // Null or empty input gives a new empty collection, never null, so callers can bind to
            // or iterate the result directly.
            if (links == null || links.Count == 0)
            {
                return new ObservableCollection<LineDrawViewModel>();
            }

            ObservableCollection<LineDrawViewModel> viewModels = new ObservableCollection<LineDrawViewModel>();
            foreach (GALNENIA.ViewModel.LineDrawPresentationModelLink link in links)
            {
                LineDrawViewModel viewModel = ViewModelFrom(link);
                // Links with no registered view model are skipped, so the result can be shorter
                // than the input: three links with one unregistered give two view models, in input
                // order.
                if (viewModel != null)
                {
                    viewModels.Add(viewModel);
                }
            }
            return viewModels;
        }
        /// <summary>
        /// 指定された LineDrawViewModel のリストから、対応する LineDrawPresentationModelLink のリストを返します。
        /// </summary>
        /// <param name="viewModels">View model</param>
        public static ObservableCollection<GALNENIA.ViewModel.LineDrawPresentationModelLink> LinksFrom(ObservableCollection<LineDrawViewModel> viewModels)
        {
            // Unlike ViewModelsFrom, null or empty input returns null rather than an empty
            // collection.
            if (viewModels == null || viewModels.Count == 0)
            {
                return null;
            }

            ObservableCollection<GALNENIA.ViewModel.LineDrawPresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.LineDrawPresentationModelLink>();
            foreach (LineDrawViewModel viewModel in viewModels)
            {
                // Each entry is the view model's own Link cast to the concrete link type, so count
                // and order match the input.
                links.Add((GALNENIA.ViewModel.LineDrawPresentationModelLink)(viewModel.Link));
            }
            return links;
        }


        /// <summary>
        /// ユニット側からのモデル生成、モデル破棄、Propertyの変更通知のための
        /// コールバック関数を登録します。
        /// </summary>
        public static void InstallDelegates()
        {
            // Registers the static callbacks through which the native side reports construction,
            // destruction and each property change; every one of them receives a data pointer and
            // resolves it with ObjectViewModel.ViewModelFrom.
            GALNENIA.ViewModel.LineDrawPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            GALNENIA.ViewModel.LineDrawPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
            GALNENIA.ViewModel.LineDrawPresentationModelLink.InstallStartPoint_100mmChangedDelegate(StartPoint_100mmChangedCallback);
            GALNENIA.ViewModel.LineDrawPresentationModelLink.InstallEndPoint_100mmChangedDelegate(EndPoint_100mmChangedCallback);
            GALNENIA.ViewModel.LineDrawPresentationModelLink.InstallStrokeChangedDelegate(StrokeChangedCallback);
            GALNENIA.ViewModel.LineDrawPresentationModelLink.InstallStrokeThicknessChangedDelegate(StrokeThicknessChangedCallback);
            GALNENIA.ViewModel.LineDrawPresentationModelLink.InstallZIndexChangedDelegate(ZIndexChangedCallback);
        }
        /// <summary>
        /// 対象のモデルが生成されたことを、コールバックで受信します。
        /// </summary>
        private static void ConstructedCallback(IntPtr data)
        {
            // The new instance is not stored here; later it is found only through the callback
            // data registered in its constructor. It stays marked as not accepting garbage
            // collection until DestructingCallback sets the flag back.
            LineDrawViewModel viewModel = new LineDrawViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }

        /// <summary>
        /// 対象のモデルが破棄されることを、コールバックで受信します。
        /// </summary>
        private static void DestructingCallback(IntPtr data)
        {
            LineDrawViewModelBase viewModel = (LineDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Resets the flag set in ConstructedCallback before disposing; a pointer with no
                // registered view model is ignored.
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        /// <summary>
        /// 対象のモデルの StartPoint_100mm プロパティの変更を、コールバックで受信します。
        /// </summary>
        private static void StartPoint_100mmChangedCallback(IntPtr data)
        {
            LineDrawViewModelBase viewModel = (LineDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // The callback carries no value, so the new point is read back from the link and
                // resolved to its view model before StartPoint_100mmChanged stores it and raises
                // PropertyChanged.
                viewModel.StartPoint_100mmChanged(PointViewModel.ViewModelFrom(((GALNENIA.ViewModel.LineDrawPresentationModelLink)viewModel.Link).StartPoint_100mm));
            }
        }

        /// <summary>
        /// 対象のモデルの EndPoint_100mm プロパティの変更を、コールバックで受信します。
        /// </summary>
        private static void EndPoint_100mmChangedCallback(IntPtr data)
        {
            LineDrawViewModelBase viewModel = (LineDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.EndPoint_100mmChanged(PointViewModel.ViewModelFrom(((GALNENIA.ViewModel.LineDrawPresentationModelLink)viewModel.Link).EndPoint_100mm));
            }
        }

        /// <summary>
        /// 対象のモデルの Stroke プロパティの変更を、コールバックで受信します。
        /// </summary>
        private static void StrokeChangedCallback(IntPtr data)
        {
            LineDrawViewModelBase viewModel = (LineDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // The colour goes through RgbaColorViewModelBase.ViewModelFrom, as in Initialize,
                // so the field holds the view model registered for the new colour link.
                viewModel.StrokeChanged(RgbaColorViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.LineDrawPresentationModelLink)viewModel.Link).Stroke));
            }
        }

        /// <summary>
        /// 対象のモデルの StrokeThickness プロパティの変更を、コールバックで受信します。
        /// </summary>
        private static void StrokeThicknessChangedCallback(IntPtr data)
        {
            LineDrawViewModelBase viewModel = (LineDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Thickness and Z value are value types and are copied straight from the link,
                // with no view model lookup.
                viewModel.StrokeThicknessChanged(((GALNENIA.ViewModel.LineDrawPresentationModelLink)viewModel.Link).StrokeThickness);
            }
        }

        /// <summary>
        /// 対象のモデルの ZIndex プロパティの変更を、コールバックで受信します。
        /// </summary>
        private static void ZIndexChangedCallback(IntPtr data)
        {
            LineDrawViewModelBase viewModel = (LineDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.ZIndexChanged(((GALNENIA.ViewModel.LineDrawPresentationModelLink)viewModel.Link).ZIndex);
            }
        }
    }
}
