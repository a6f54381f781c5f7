/*
 * Wraps an unmanaged draw-filter presentation model and exposes its draw-area rectangle as a
 * RectDoubleViewModel and its outside alpha as an Int32 for binding. InstallDelegates registers
 * four callbacks: the construction callback builds a DrawFilterInfoViewModel, the destruction
 * callback disposes it, and the two change callbacks each re-read one value from the link and
 * raise that property's change. Initialize stores callback data on the link so that ViewModelFrom
 * can map a link back to its wrapper. The class is abstract, and ConstructedCallback creates the
 * derived DrawFilterInfoViewModel, which is the type the lookup methods cast to.
 */
using System;
using System.Windows;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;

namespace TORVOVIK.ViewModel
{
    public abstract class DrawFilterInfoViewModelBase : ObjectViewModel
    {
        #region Constructor & Destructor

        public DrawFilterInfoViewModelBase(IntPtr presentationModel)
        {
            GALNENIA.ViewModel.DrawFilterInfoPresentationModelLink link =
                new GALNENIA.ViewModel.DrawFilterInfoPresentationModelLink(presentationModel);

            Initialize(link);
        }

        /// <summary>
        /// CallbackData is set before the two fields are copied. After that, DrawAreaRect and
        /// OutsideAlpha change only through their Changed methods.
        /// </summary>
        private void Initialize(GALNENIA.ViewModel.DrawFilterInfoPresentationModelLink link)
        {
            Link = link;
            link.CallbackData = this.AllocCallbackData(this, link);

            drawAreaRect_ = RectDoubleViewModelBase.ViewModelFrom(link.DrawAreaRect);
            outsideAlpha_ = link.OutsideAlpha;
        }

        /// <summary>
        /// The body runs only once. Because drawAreaRect_ is cleared on disposal, DrawAreaRect
        /// reads null afterwards, and DrawFilterInfoViewModel.GetGeometry then returns null.
        /// FreeCallbackData runs whether or not disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                if (disposing)
                {
                    // オーナーシップがマネージド側にある
                    // 必要な子オブジェクトをDisposeする

                    /*非参照関係*/
                    drawAreaRect_ = null;

                    // オーナーシップがアンマネージド側にある
                    // 自身への参照をクリアする
                    selfPointer_ = null;

                    // アンマネージドオブジェクトへの参照を取りはずす
                    Link = default(GALNENIA.ViewModel.DrawFilterInfoPresentationModelLink);
                }

                FreeCallbackData();

                isDisposed_ = true;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Public Method

        /// <summary>
        /// 他の型からDrawFilterInfoViewModelを生成する
        /// </summary>
        public static DrawFilterInfoViewModel ViewModelFrom(GALNENIA.ViewModel.DrawFilterInfoPresentationModelLink link)
        {
            if (link == null)
                return null;

            // Reads the callback data written in Initialize and asks the other ViewModelFrom
            // overload for the wrapper. The result is cast to the derived DrawFilterInfoViewModel,
            // and a null lookup stays null.
            return (DrawFilterInfoViewModel)DrawFilterInfoViewModel.ViewModelFrom(link.CallbackData);
        }

        /// <summary>
        /// 他の型からDrawFilterInfoViewModelのコレクションを生成する
        /// </summary>
        public static ObservableCollection<DrawFilterInfoViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.DrawFilterInfoPresentationModelLink> links)
        {
            // Always returns a collection. Null or empty input gives an empty one, and links
            // without a wrapper are left out, so the counts can differ.
            if (links == null || links.Count == 0)
                return new ObservableCollection<DrawFilterInfoViewModel>();

            ObservableCollection<DrawFilterInfoViewModel> viewModels = new ObservableCollection<DrawFilterInfoViewModel>();
            foreach (GALNENIA.ViewModel.DrawFilterInfoPresentationModelLink link in links)
            {
                DrawFilterInfoViewModel viewModel = DrawFilterInfoViewModel.ViewModelFrom(link);
                if (viewModel != null)
                    viewModels.Add(viewModel);
            }

            return viewModels;
        }

        /// <summary>
        /// DrawFilterInfoViewModelから他の型を生成する
        /// </summary>
        public static ObservableCollection<GALNENIA.ViewModel.DrawFilterInfoPresentationModelLink> LinksFrom(ObservableCollection<DrawFilterInfoViewModel> viewModels)
        {
            // Returns null rather than an empty collection for null or empty input; otherwise the
            // order follows the input.
            if (viewModels == null || viewModels.Count == 0)
                return null;

            ObservableCollection<GALNENIA.ViewModel.DrawFilterInfoPresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.DrawFilterInfoPresentationModelLink>();
            foreach (DrawFilterInfoViewModel viewModel in viewModels)
                links.Add((GALNENIA.ViewModel.DrawFilterInfoPresentationModelLink)viewModel.Link);

            return links;
        }

        #endregion

        #region Initialize UnmanagedDelegate

        /// <summary>
        /// アンマネージド側からのデータ変更通知を受け取るデリゲートを登録する
        /// </summary>
        public static void InstallDelegates()
        {
            GALNENIA.ViewModel.DrawFilterInfoPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            GALNENIA.ViewModel.DrawFilterInfoPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
            GALNENIA.ViewModel.DrawFilterInfoPresentationModelLink.InstallDrawAreaRectChangedDelegate(DrawAreaRectChangedCallback);
            GALNENIA.ViewModel.DrawFilterInfoPresentationModelLink.InstallOutsideAlphaChangedDelegate(OutsideAlphaChangedCallback);
        }

        #endregion

        #region Member Delegates

        /// <summary>
        /// 外側(アンマネージド)から生成された際、その参照をラップするDrawFilterInfoをあらかじめ用意する
        /// 用意にはDrawFilterInfoのコンストラクタが呼ばれる
        /// </summary>
        private static void ConstructedCallback(IntPtr data)
        {
            // This method keeps no reference to the wrapper; later callbacks find it with
            // ViewModelFrom(data). It stays marked as not accepting garbage collection until
            // DestructingCallback resets the flag.
            DrawFilterInfoViewModel viewModel = new DrawFilterInfoViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }

        /// <summary>
        /// 外側(アンマネージド)から消されようとする際、ラップしているDrawFilterInfoを解除する
        /// </summary>
        private static void DestructingCallback(IntPtr data)
        {
            // An unknown pointer gives null and nothing happens. Otherwise the flag set to false
            // at construction is turned back to true before Dispose.
            DrawFilterInfoViewModelBase viewModel = (DrawFilterInfoViewModelBase)DrawFilterInfoViewModelBase.ViewModelFrom(data);
            
            if (viewModel != null)
            {
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        private static void DrawAreaRectChangedCallback(IntPtr data)
        {
            // The argument is an IntPtr, so this call reaches the pointer-based overload, not the
            // link overload above. The rectangle is then re-read from the link and wrapped before
            // DrawAreaRectChanged replaces the field.
            DrawFilterInfoViewModelBase viewModel = (DrawFilterInfoViewModelBase)ViewModelFrom(data);
            
            if (viewModel != null)
            {
                viewModel.DrawAreaRectChanged(RectDoubleViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.DrawFilterInfoPresentationModelLink)viewModel.Link).DrawAreaRect));
            }
        }

        private static void OutsideAlphaChangedCallback(IntPtr data)
        {
            DrawFilterInfoViewModelBase viewModel = (DrawFilterInfoViewModelBase)ViewModelFrom(data);
            
            if (viewModel != null)
            {
                // Copies the current alpha from the link; the notification fires even if the value
                // is the same as before.
                viewModel.OutsideAlphaChanged(((GALNENIA.ViewModel.DrawFilterInfoPresentationModelLink)viewModel.Link).OutsideAlpha);
            }
        }

        #endregion

        #region Properties

        private bool isDisposed_;
        
        private RectDoubleViewModel drawAreaRect_;
		public RectDoubleViewModel DrawAreaRect
        {
            get
            {
                return drawAreaRect_;
            }
        }
		/// <summary>
		/// Replaces the reference instead of updating the old object, so bindings must follow the
		/// DrawAreaRect notification to see the new rectangle.
		/// </summary>
		public void DrawAreaRectChanged(RectDoubleViewModel drawAreaRect)
        {
            this.drawAreaRect_ = drawAreaRect;
            RaisePropertyChanged("DrawAreaRect");
        }

        private Int32 outsideAlpha_;
		public Int32 OutsideAlpha
        {
            get
            {
                return outsideAlpha_;
            }
        }
		public void OutsideAlphaChanged(Int32 outsideAlpha)
        {
            this.outsideAlpha_ = outsideAlpha;
            RaisePropertyChanged("OutsideAlpha");
        }

        #endregion
    }
}
