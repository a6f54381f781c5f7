/*
 * Connects image, text and named-entry view models for pattern printing to presentation models
 * that exist only as IntPtr handles. Each handle is wrapped in a link object, and the callback
 * data registered on that link is how the static callbacks find the view model again.
 * InstallDelegates must run before any presentation model is built, because the Constructed
 * callback is what creates each view model. The Destructing callback disposes it. The other
 * callbacks copy one changed value from the link into the view model and raise PropertyChanged.
 * PatternPrintViewModelCollection merges image, text and auxiliary items into one drawable list
 * and pushes a shared MatrixTransform to each item so it can compute its on-screen position.
 */
using GALNENIA.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using TORVOVIK.Utility;

namespace TORVOVIK.ViewModel
{
    // ************************************************************
    /// <summary>
    /// 印刷共通画像描画
    /// </summary>
    // ************************************************************
    public class PatternImageDrawViewModel : PatternImageDrawViewModelBase, IImageDrawViewModel
    {
        /// <summary>
        /// Guards this class's own cleanup so that clearing PreviewImage happens at most once. The
        /// base class keeps a separate flag for its own cleanup.
        /// </summary>
        private bool isDisposed_ = false;
        /// <summary>
        /// Top-left corner of DstRect after the current transform, as computed in UpdateDstPoint.
        /// </summary>
        private Point convertedDstPoint_;
        private int rotateAngle_;
        /// <summary>
        /// CenterX and CenterY hold half the width and half the height of the transformed bounds.
        /// They are measured from the box's own top-left corner, not in canvas coordinates.
        /// </summary>
        private double centerX_;
        private double centerY_;
        /// <summary>
        /// Only ever built from ConstructedCallback, which passes the raw presentation-model
        /// handle. All link setup happens in the base constructor.
        /// </summary>
        public PatternImageDrawViewModel(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        /// <summary>
        /// Runs before the base Dispose, so PreviewImage is cleared while the link and callback
        /// data still exist. The base call is made on every invocation, even after this level has
        /// already run.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                if (disposing)
                {
                    // 派生クラスのマネージリソース破棄
                    PreviewImage = null;
                }
                isDisposed_ = true;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Public setter, but UpdateDstPoint is the only writer in this file.
        /// </summary>
        public Point ConvertedDstPoint
        {
            get
            {
                return convertedDstPoint_;
            }
            set
            {
                // Unlike the other properties, this setter does no equality check of its own. It
                // stores the value and raises ConvertedDstPoint on every assignment.
                convertedDstPoint_ = value;
                RaisePropertyChanged("ConvertedDstPoint");
            }
        }

        /// <summary>
        /// 回転(度)
        /// </summary>
        public int RotateAngle
        {
            get
            {
                return rotateAngle_;
            }
            private set
            {
                SetProperty(ref rotateAngle_, value, "RotateAngle");
            }
        }

        public double CenterX
        {
            get
            {
                return centerX_;
            }
            private set
            {
                SetProperty(ref centerX_, value, "CenterX");
            }
        }

        public double CenterY
        {
            get
            {
                return centerY_;
            }
            private set
            {
                SetProperty(ref centerY_, value, "CenterY");
            }
        }

        /// <summary>
        /// Cropped bitmap shown as the preview. It is rebuilt from ImageData and SrcRect whenever
        /// either one changes.
        /// </summary>
        private BitmapSource previewImage_;
        public BitmapSource PreviewImage
        {
            get
            {
                return previewImage_;
            }
            private set
            {
                SetProperty(ref previewImage_, value, "PreviewImage");
            }
        }

        /// <summary>
        /// The base call stores the raw value in Rotate first, so Rotate and RotateAngle both
        /// reflect the new setting afterwards.
        /// </summary>
        public override void RotateChanged(int rotate)
        {
            base.RotateChanged(rotate);
            // 回転を角度へ
            SlotContentRotate slotContentRotate;
            // ToEnum reports whether the raw integer maps to a SlotContentRotate. If it does not,
            // RotateAngle keeps its previous angle while Rotate still holds the new raw value.
            if (rotate.ToEnum(out slotContentRotate))
            {
                RotateAngle = slotContentRotate.ToRotate();
            }
        }

        /// <summary>
        /// The base call updates ImageData first. The preview is then cropped with the current
        /// SrcRect and the false flag, and the result is assigned even if it is null.
        /// </summary>
        public override void ImageDataChanged(BitmapSource imageData)
        {
            base.ImageDataChanged(imageData);
            // 印刷イメージのプレビューを生成
            PreviewImage = EditImageUtility.CreateCropImage(imageData, SrcRect, false);
        }

        /// <summary>
        /// Crops the current ImageData with the new rectangle and the true flag, unlike
        /// ImageDataChanged, which passes false.
        /// </summary>
        public override void SrcRectChanged(RectViewModel srcRect)
        {
            base.SrcRectChanged(srcRect);
            // 印刷イメージの切り取り矩形を指定すると抽出状態のプレビューを生成
            BitmapSource previewImage = EditImageUtility.CreateCropImage(ImageData, srcRect, true);
            // A null crop result leaves the previous preview in place, so an invalid rectangle
            // does not blank the image.
            if (previewImage != null)
            {
                PreviewImage = previewImage;
            }
        }

        /// <summary>
        /// Called by PatternPrintViewModelCollection when an item is added or when the transform
        /// changes. With no DstRect or no transform, the previous point and centre are left
        /// unchanged.
        /// </summary>
        public void UpdateDstPoint(MatrixTransform transform)
        {
            if (DstRect == null || transform == null)
            {
                return;
            }

            // 変換した点を設定
            Rect rect = transform.TransformBounds(DstRect.ToRect());
            // Continuing the example: CenterX is 100 and CenterY is 50. Under a 90-degree rotation
            // the box's width and height swap, so the centre swaps too.
            CenterX = rect.Width / 2;
            CenterY = rect.Height / 2;
            // In the example, ConvertedDstPoint becomes (20, 40), the top-left of the transformed
            // box.
            ConvertedDstPoint = new Point(rect.Left, rect.Top);
        }
    }

    // ************************************************************
    /// <summary>
    /// パターン印刷描画共通
    /// </summary>
    // ************************************************************
    public abstract class PatternImageDrawViewModelBase : ObjectViewModel
    {
        /// <summary>
        /// Guards the base-level cleanup, which frees callback data, so it runs only once even if
        /// Dispose is called again.
        /// </summary>
        private bool isDisposed_ = false;   //!< 解放したか

        /// <summary>
        /// Set at construction from the link and later only through ImageDataChanged. The property
        /// has no setter, so each change comes from the presentation model's callback.
        /// </summary>
        private BitmapSource imageData_;
        /// <summary>
        /// 表示する画像
        /// </summary>
        public BitmapSource ImageData
        {
            get
            {
                return imageData_;
            }
        }
        /// <summary>
        /// Virtual so the derived class can rebuild its preview. Overrides must call this first so
        /// that ImageData is already updated when they read it.
        /// </summary>
        public virtual void ImageDataChanged(BitmapSource imageData)
        {
            imageData_ = imageData;
            RaisePropertyChanged("ImageData");
        }

        private RectDoubleViewModel dstRect_;
        /// <summary>
        /// 表示する場所
        /// </summary>
        public RectDoubleViewModel DstRect
        {
            get
            {
                return dstRect_;
            }
        }
        /// <summary>
        /// Not virtual. The derived image model reads DstRect lazily in UpdateDstPoint, so a
        /// DstRect change alone does not recompute ConvertedDstPoint until the collection calls
        /// UpdateDstPoint again.
        /// </summary>
        public void DstRectChanged(RectDoubleViewModel dstRect)
        {
            dstRect_ = dstRect;
            RaisePropertyChanged("DstRect");
        }

        private RectViewModel srcRect_;
        /// <summary>
        /// 画像の切り取る場所
        /// </summary>
        public RectViewModel SrcRect
        {
            get
            {
                return srcRect_;
            }
        }
        /// <summary>
        /// Overrides rely on srcRect_ being assigned here before they crop, since the crop reads
        /// the stored rectangle.
        /// </summary>
        public virtual void SrcRectChanged(RectViewModel srcRect)
        {
            srcRect_ = srcRect;
            RaisePropertyChanged("SrcRect");
        }

        private int alpha_;
        /// <summary>
        /// 透過率
        /// </summary>
        public int Alpha
        {
            get
            {
                return alpha_;
            }
        }
        /// <summary>
        /// Only stores the value and raises Alpha. Nothing in this file converts it or checks its
        /// range.
        /// </summary>
        public void AlphaChanged(int alpha)
        {
            alpha_ = alpha;
            RaisePropertyChanged("Alpha");
        }

        private int rotate_;
        /// <summary>
        /// 回転
        /// </summary>
        public int Rotate
        {
            get
            {
                return rotate_;
            }
        }
        /// <summary>
        /// Stores the raw rotation code. The derived classes turn it into degrees in RotateAngle.
        /// </summary>
        public virtual void RotateChanged(int rotate)
        {
            rotate_ = rotate;
            RaisePropertyChanged("Rotate");
        }

        private int zIndex_;
        /// <summary>
        /// 層番号
        /// </summary>
        public int ZIndex
        {
            get
            {
                return zIndex_;
            }
        }
        /// <summary>
        /// Layer number for draw order. This file only stores and raises it. Nothing here sorts by
        /// it.
        /// </summary>
        public void ZIndexChanged(int zIndex)
        {
            zIndex_ = zIndex;
            RaisePropertyChanged("ZIndex");
        }

        #region Public Static Methods

        /// <summary>
        /// Wraps the handle in a new link and reads its initial state, so a view model is usable as
        /// soon as the constructor returns.
        /// </summary>
        public PatternImageDrawViewModelBase(IntPtr presentationModel)
        {
            PatternImageDrawPresentationModelLink link = new PatternImageDrawPresentationModelLink(presentationModel);
            Initialize(link);
        }

        /// <summary>
        /// リンクから初期化
        /// </summary>
        private void Initialize(PatternImageDrawPresentationModelLink link)
        {
            // Link must be set before AllocCallbackData, so the registered data pairs this view
            // model with this link.
            Link = link;
            // The allocated callback data is stored on the link. Every static callback and
            // ViewModelFrom map that data back to this instance through
            // ObjectViewModel.ViewModelFrom.
            link.CallbackData = AllocCallbackData(this, link);
            // The initial values are written straight into the fields, so no PropertyChanged
            // events fire during construction.
            imageData_ = link.ImageData;
            dstRect_ = RectDoubleViewModelBase.ViewModelFrom(link.DstRect);
            srcRect_ = RectViewModelBase.ViewModelFrom(link.SrcRect);
            alpha_ = link.Alpha;
            rotate_ = link.Rotate;
            zIndex_ = link.ZIndex;
        }

        /// <summary>
        /// Managed references are dropped only when disposing is true. The callback data is freed
        /// on both paths. After this runs, callbacks for this handle can no longer resolve the view
        /// model through it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                if (disposing)
                {
                    // マネージリソースの破棄
                    imageData_ = null;
                    dstRect_ = null;
                    srcRect_ = null;
                    selfPointer_ = null;
                    Link = null;
                }
                // アンマネージリソースの破棄
                FreeCallbackData();
                // The flag is set after FreeCallbackData, so a second Dispose call does not free
                // the callback data again.
                isDisposed_ = true;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// PatternImageDrawPresentationModelLink から変換する
        /// </summary>
        /// <param name="link">To pattern image draw presentation model object</param>
        /// <returns></returns>
        public static PatternImageDrawViewModel ViewModelFrom(PatternImageDrawPresentationModelLink link)
        {
            // A null link gives null rather than throwing, which lets ViewModelsFrom skip such
            // entries.
            if (link == null)
            {
                return null;
            }
            // The cast assumes the callback data belongs to a PatternImageDrawViewModel. That
            // holds for handles whose view model was created by ConstructedCallback.
            return (PatternImageDrawViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
        }

        /// <summary>
        /// ObservableCollection<PatternImageDrawPresentationModelLink> から ObservableCollection<PatternImageDrawViewModel> へ変換
        /// </summary>
        /// <param name="links"></param>
        /// <returns></returns>
        public static ObservableCollection<PatternImageDrawViewModel> ViewModelsFrom(ObservableCollection<PatternImageDrawPresentationModelLink> links)
        {
            // A null or empty input gives a new empty collection, never null. Links that resolve
            // to no view model are dropped, so the result can be shorter than the input.
            if (links == null || links.Count == 0)
            {
                return new ObservableCollection<PatternImageDrawViewModel>();
            }
            ObservableCollection<PatternImageDrawViewModel> viewModels = new ObservableCollection<PatternImageDrawViewModel>();
            foreach (PatternImageDrawPresentationModelLink link in links)
            {
                PatternImageDrawViewModel viewModel = ViewModelFrom(link);
                if (viewModel != null)
                {
                    viewModels.Add(viewModel);
                }
            }
            return viewModels;
        }

        /// <summary>
        /// ObservableCollection<PatternImageDrawViewModel> から ObservableCollection<PatternImageDrawPresentationModelLink> へ変換
        /// </summary>
        /// <param name="viewModels"></param>
        /// <returns></returns>
        public static ObservableCollection<PatternImageDrawPresentationModelLink> LinksFrom(ObservableCollection<PatternImageDrawViewModel> viewModels)
        {
            // Unlike ViewModelsFrom, a null or empty input gives null here. Otherwise each view
            // model's Link is cast back and added, one entry per view model, in the same order.
            if (viewModels == null || viewModels.Count == 0)
            {
                return null;
            }
            ObservableCollection<PatternImageDrawPresentationModelLink> links = new ObservableCollection<PatternImageDrawPresentationModelLink>();
            foreach (PatternImageDrawViewModel viewModel in viewModels)
            {
                links.Add((PatternImageDrawPresentationModelLink)viewModel.Link);
            }
            return links;
        }

        /// <summary>
        /// プロパティ変更時のデリゲートをインストールする
        /// </summary>
        public static void InstallDelegates()
        {
            // Registers all eight callbacks with the link type. Calling this again replaces the
            // installed delegates with new instances bound to the same static methods.
            PatternImageDrawPresentationModelLink.InstallConstructedDelegate(new PatternImageDrawPresentationModelLink.CallbackDelegate(ConstructedCallback));
            PatternImageDrawPresentationModelLink.InstallDestructingDelegate(new PatternImageDrawPresentationModelLink.CallbackDelegate(DestructingCallback));
            PatternImageDrawPresentationModelLink.InstallImageDataChangedDelegate(new PatternImageDrawPresentationModelLink.CallbackDelegate(ImageDataChangedCallback));
            PatternImageDrawPresentationModelLink.InstallDstRectChangedDelegate(new PatternImageDrawPresentationModelLink.CallbackDelegate(DstRectChangedCallback));
            PatternImageDrawPresentationModelLink.InstallSrcRectChangedDelegate(new PatternImageDrawPresentationModelLink.CallbackDelegate(SrcRectChangedCallback));
            PatternImageDrawPresentationModelLink.InstallAlphaChangedDelegate(new PatternImageDrawPresentationModelLink.CallbackDelegate(AlphaChangedCallback));
            PatternImageDrawPresentationModelLink.InstallRotateChangedDelegate(new PatternImageDrawPresentationModelLink.CallbackDelegate(RotateChangedCallback));
            PatternImageDrawPresentationModelLink.InstallZIndexChangedDelegate(new PatternImageDrawPresentationModelLink.CallbackDelegate(ZIndexChangedCallback));
        }

        #endregion

        #region Public Static Delegate Methods

        /// <summary>
        /// 構築時のデータをビュー用に変換
        /// </summary>
        private static void ConstructedCallback(IntPtr data)
        {
            // The new instance is not stored anywhere here. It stays reachable through the
            // callback data that its constructor allocated.
            PatternImageDrawViewModel viewModel = new PatternImageDrawViewModel(data);
            // Marked as not accepting collection while the presentation model lives.
            // DestructingCallback switches this back before disposing.
            viewModel.AcceptsGarbageCollection = false;
        }

        /// <summary>
        /// 破棄時の処理
        /// </summary>
        private static void DestructingCallback(IntPtr data)
        {
            // Resolves the view model from the handle's callback data. A handle with no view model
            // is ignored.
            PatternImageDrawViewModelBase viewModel = (PatternImageDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Collection is re-enabled before Dispose, which frees the callback data, so the
                // instance can be collected once the last callback for it has finished.
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        /// <summary>
        /// 画像データ変更時の処理
        /// </summary>
        private static void ImageDataChangedCallback(IntPtr data)
        {
            PatternImageDrawViewModelBase viewModel = (PatternImageDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // The callback carries no value. The new image is read back from the view model's
                // own link and passed to the virtual ImageDataChanged, so derived overrides run.
                viewModel.ImageDataChanged(((PatternImageDrawPresentationModelLink)viewModel.Link).ImageData);
            }
        }

        /// <summary>
        /// 表示場所情報変更時の処理
        /// </summary>
        private static void DstRectChangedCallback(IntPtr data)
        {
            PatternImageDrawViewModelBase viewModel = (PatternImageDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // The native rectangle is wrapped through RectDoubleViewModelBase.ViewModelFrom,
                // the same conversion Initialize uses for the initial value.
                viewModel.DstRectChanged(RectDoubleViewModelBase.ViewModelFrom(((PatternImageDrawPresentationModelLink)viewModel.Link).DstRect));
            }
        }

        /// <summary>
        /// 切り取る場所情報変更時の処理
        /// </summary>
        private static void SrcRectChangedCallback(IntPtr data)
        {
            PatternImageDrawViewModelBase viewModel = (PatternImageDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Calls the virtual SrcRectChanged, so in the image view model this also
                // regenerates the cropped preview.
                viewModel.SrcRectChanged(RectViewModelBase.ViewModelFrom(((PatternImageDrawPresentationModelLink)viewModel.Link).SrcRect));
            }
        }

        /// <summary>
        /// 透過率変更時の処理
        /// </summary>
        private static void AlphaChangedCallback(IntPtr data)
        {
            PatternImageDrawViewModelBase viewModel = (PatternImageDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Alpha is copied unchanged from the link.
                viewModel.AlphaChanged(((PatternImageDrawPresentationModelLink)viewModel.Link).Alpha);
            }
        }

        /// <summary>
        /// 回転変更時の処理
        /// </summary>
        private static void RotateChangedCallback(IntPtr data)
        {
            PatternImageDrawViewModelBase viewModel = (PatternImageDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // The raw rotation is passed to the virtual RotateChanged, which in the derived
                // class also updates RotateAngle.
                viewModel.RotateChanged(((PatternImageDrawPresentationModelLink)viewModel.Link).Rotate);
            }
        }

        /// <summary>
        /// 層番号変更時の処理
        /// </summary>
        private static void ZIndexChangedCallback(IntPtr data)
        {
            PatternImageDrawViewModelBase viewModel = (PatternImageDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // ZIndex is copied unchanged from the link.
                viewModel.ZIndexChanged(((PatternImageDrawPresentationModelLink)viewModel.Link).ZIndex);
            }
        }

        #endregion
    }

    // ************************************************************
    /// <summary>
    /// パターン印刷カラーバランス種別
    /// </summary>
    // ************************************************************
    public class PatternPrintColorBalanceTypeViewModel : ObjectViewModel
    {
        /// <summary>
        /// Guards the single release of callback data and the link for this colour-balance type
        /// entry.
        /// </summary>
        private bool isDisposed_ = false;
        private String name_;
        /// <summary>
        /// Two-way name. Setting it from the view pushes the value to the link, while changes from
        /// the presentation model arrive through NameChangedCallback.
        /// </summary>
        public String Name
        {
            get
            {
                return name_;
            }
            set
            {
                // Equal values are ignored, so assigning the current name raises nothing and
                // writes nothing to the link.
                if (!Object.Equals(name_, value))
                {
                    NameChanged(value);
                    // The local value and PropertyChanged come first, then the link is written.
                    // After Dispose, Link is null and only the local value changes.
                    var link = (PatternPrintColorBalanceTypePresentationModelLink)Link;
                    if (link != null)
                    {
                        link.Name = value;
                    }
                }
            }
        }
        /// <summary>
        /// Does not touch the link. NameChangedCallback uses this so that a value coming from the
        /// presentation model is not written back to it.
        /// </summary>
        public void NameChanged(String name)
        {
            name_ = name;
            RaisePropertyChanged("Name");
        }

        /// <summary>
        /// Same construction sequence as the pattern image model: wrap the handle, register
        /// callback data, read the initial name.
        /// </summary>
        public PatternPrintColorBalanceTypeViewModel(IntPtr presentationModel)
        {
            PatternPrintColorBalanceTypePresentationModelLink link = new PatternPrintColorBalanceTypePresentationModelLink(presentationModel);
            Initialize(link);
        }

        private void Initialize(PatternPrintColorBalanceTypePresentationModelLink link)
        {
            Link = link;
            // Registering callback data is what lets ViewModelFrom and the callbacks find this
            // instance from the link or the handle.
            link.CallbackData = AllocCallbackData(this, link);
            name_ = link.Name;
        }

        /// <summary>
        /// Same pattern as the image base: drop managed references only when disposing, always free
        /// the callback data, and guard with isDisposed_ before the base call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                if (disposing)
                {
                    // マネージリソースの破棄
                    selfPointer_ = null;
                    Link = null;
                }
                // アンマネージリソースの破棄
                FreeCallbackData();
                isDisposed_ = true;
            }

            base.Dispose(disposing);
        }

        public static PatternPrintColorBalanceTypeViewModel ViewModelFrom(PatternPrintColorBalanceTypePresentationModelLink link)
        {
            if (link == null)
            {
                return null;
            }
            // Resolves through the link's callback data. A null link gives null.
            return (PatternPrintColorBalanceTypeViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
        }

        /// <summary>
        /// Always returns a collection. Entries whose link does not resolve to a view model are
        /// skipped.
        /// </summary>
        public static ObservableCollection<PatternPrintColorBalanceTypeViewModel> ViewModelsFrom(ObservableCollection<PatternPrintColorBalanceTypePresentationModelLink> links)
        {
            if (links == null || links.Count == 0)
            {
                return new ObservableCollection<PatternPrintColorBalanceTypeViewModel>();
            }
            ObservableCollection<PatternPrintColorBalanceTypeViewModel> viewModels = new ObservableCollection<PatternPrintColorBalanceTypeViewModel>();
            foreach (PatternPrintColorBalanceTypePresentationModelLink link in links)
            {
                PatternPrintColorBalanceTypeViewModel viewModel = ViewModelFrom(link);
                if (viewModel != null)
                {
                    viewModels.Add(viewModel);
                }
            }
            return viewModels;
        }

        /// <summary>
        /// Returns null, not an empty collection, for null or empty input.
        /// </summary>
        public static ObservableCollection<PatternPrintColorBalanceTypePresentationModelLink> LinksFrom(ObservableCollection<PatternPrintColorBalanceTypeViewModel> viewModels)
        {
            if (viewModels == null || viewModels.Count == 0)
            {
                return null;
            }
            ObservableCollection<PatternPrintColorBalanceTypePresentationModelLink> links = new ObservableCollection<PatternPrintColorBalanceTypePresentationModelLink>();
            foreach (PatternPrintColorBalanceTypeViewModel viewModel in viewModels)
            {
                links.Add((PatternPrintColorBalanceTypePresentationModelLink)viewModel.Link);
            }
            return links;
        }

        /// <summary>
        /// Only three callbacks exist for this type: construct, destruct and name change.
        /// </summary>
        public static void InstallDelegates()
        {
            PatternPrintColorBalanceTypePresentationModelLink.InstallConstructedDelegate(new PatternPrintColorBalanceTypePresentationModelLink.CallbackDelegate(ConstructedCallback));
            PatternPrintColorBalanceTypePresentationModelLink.InstallDestructingDelegate(new PatternPrintColorBalanceTypePresentationModelLink.CallbackDelegate(DestructingCallback));
            PatternPrintColorBalanceTypePresentationModelLink.InstallNameChangedDelegate(new PatternPrintColorBalanceTypePresentationModelLink.CallbackDelegate(NameChangedCallback));
        }

        /// <summary>
        /// Creates and pins the view model in the same way as the image model's
        /// ConstructedCallback.
        /// </summary>
        private static void ConstructedCallback(IntPtr data)
        {
            PatternPrintColorBalanceTypeViewModel viewModel = new PatternPrintColorBalanceTypeViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }

        /// <summary>
        /// Re-enables collection and disposes, which frees the callback data so later lookups by
        /// this handle fail.
        /// </summary>
        private static void DestructingCallback(IntPtr data)
        {
            PatternPrintColorBalanceTypeViewModel viewModel = (PatternPrintColorBalanceTypeViewModel)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        /// <summary>
        /// Reads the new name from the link and applies it through NameChanged, which raises Name
        /// without writing back.
        /// </summary>
        private static void NameChangedCallback(IntPtr data)
        {
            PatternPrintColorBalanceTypeViewModel viewModel = (PatternPrintColorBalanceTypeViewModel)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.NameChanged(((PatternPrintColorBalanceTypePresentationModelLink)viewModel.Link).Name);
            }
        }
    }

    // ************************************************************
    /// <summary>
    /// パターン印刷パラメータサイズ情報
    /// </summary>
    // ************************************************************
    public class PatternPrintParameterSizeViewModel : ObjectViewModel
    {
        /// <summary>
        /// Same lifecycle guard as the colour-balance type entry, here for a parameter size entry.
        /// </summary>
        private bool isDisposed_ = false;
        private String name_;
        /// <summary>
        /// The setter updates locally and raises Name only on an actual change, then writes through
        /// to the link if one is still attached.
        /// </summary>
        public String Name
        {
            get
            {
                return name_;
            }
            set
            {
                if (!Object.Equals(name_, value))
                {
                    NameChanged(value);
                    var link = (PatternPrintParameterSizePresentationModelLink)Link;
                    if (link != null)
                    {
                        link.Name = value;
                    }
                }
            }
        }
        /// <summary>
        /// Used by NameChangedCallback so that updates from the link are not echoed back.
        /// </summary>
        public void NameChanged(String name)
        {
            name_ = name;
            RaisePropertyChanged("Name");
        }

        /// <summary>
        /// Built only by ConstructedCallback from a raw handle.
        /// </summary>
        public PatternPrintParameterSizeViewModel(IntPtr presentationModel)
        {
            PatternPrintParameterSizePresentationModelLink link = new PatternPrintParameterSizePresentationModelLink(presentationModel);
            Initialize(link);
        }

        /// <summary>
        /// The name is read after the callback data is registered, and without raising
        /// PropertyChanged.
        /// </summary>
        private void Initialize(PatternPrintParameterSizePresentationModelLink link)
        {
            Link = link;
            link.CallbackData = AllocCallbackData(this, link);
            name_ = link.Name;
        }

        /// <summary>
        /// Clears the link only when disposing. The callback data is freed in either case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                if (disposing)
                {
                    // マネージリソースの破棄
                    selfPointer_ = null;
                    Link = null;
                }
                // アンマネージリソースの破棄
                FreeCallbackData();
                isDisposed_ = true;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Relies on the link's callback data having been registered by this type's constructor.
        /// </summary>
        public static PatternPrintParameterSizeViewModel ViewModelFrom(PatternPrintParameterSizePresentationModelLink link)
        {
            if (link == null)
            {
                return null;
            }
            return (PatternPrintParameterSizeViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
        }

        /// <summary>
        /// Always returns a collection, possibly empty.
        /// </summary>
        public static ObservableCollection<PatternPrintParameterSizeViewModel> ViewModelsFrom(ObservableCollection<PatternPrintParameterSizePresentationModelLink> links)
        {
            if (links == null || links.Count == 0)
            {
                return new ObservableCollection<PatternPrintParameterSizeViewModel>();
            }
            ObservableCollection<PatternPrintParameterSizeViewModel> viewModels = new ObservableCollection<PatternPrintParameterSizeViewModel>();
            foreach (PatternPrintParameterSizePresentationModelLink link in links)
            {
                PatternPrintParameterSizeViewModel viewModel = ViewModelFrom(link);
                if (viewModel != null)
                {
                    viewModels.Add(viewModel);
                }
            }
            return viewModels;
        }

        /// <summary>
        /// Gives null for null or empty input. Otherwise it maps each view model back to its link,
        /// in order.
        /// </summary>
        public static ObservableCollection<PatternPrintParameterSizePresentationModelLink> LinksFrom(ObservableCollection<PatternPrintParameterSizeViewModel> viewModels)
        {
            if (viewModels == null || viewModels.Count == 0)
            {
                return null;
            }
            ObservableCollection<PatternPrintParameterSizePresentationModelLink> links = new ObservableCollection<PatternPrintParameterSizePresentationModelLink>();
            foreach (PatternPrintParameterSizeViewModel viewModel in viewModels)
            {
                links.Add((PatternPrintParameterSizePresentationModelLink)viewModel.Link);
            }
            return links;
        }

        /// <summary>
        /// Installs the construct, destruct and name-change callbacks for parameter size entries.
        /// </summary>
        public static void InstallDelegates()
        {
            PatternPrintParameterSizePresentationModelLink.InstallConstructedDelegate(new PatternPrintParameterSizePresentationModelLink.CallbackDelegate(ConstructedCallback));
            PatternPrintParameterSizePresentationModelLink.InstallDestructingDelegate(new PatternPrintParameterSizePresentationModelLink.CallbackDelegate(DestructingCallback));
            PatternPrintParameterSizePresentationModelLink.InstallNameChangedDelegate(new PatternPrintParameterSizePresentationModelLink.CallbackDelegate(NameChangedCallback));
        }

        /// <summary>
        /// The instance is kept alive only through its callback data and the garbage-collection
        /// flag.
        /// </summary>
        private static void ConstructedCallback(IntPtr data)
        {
            PatternPrintParameterSizeViewModel viewModel = new PatternPrintParameterSizeViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }

        /// <summary>
        /// Does nothing if the handle no longer resolves to a view model.
        /// </summary>
        private static void DestructingCallback(IntPtr data)
        {
            PatternPrintParameterSizeViewModel viewModel = (PatternPrintParameterSizeViewModel)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        /// <summary>
        /// Copies the link's current name into the view model.
        /// </summary>
        private static void NameChangedCallback(IntPtr data)
        {
            PatternPrintParameterSizeViewModel viewModel = (PatternPrintParameterSizeViewModel)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.NameChanged(((PatternPrintParameterSizePresentationModelLink)viewModel.Link).Name);
            }
        }
    }

    // ************************************************************
    /// <summary>
    /// パターン印刷パターンサイズ情報
    /// </summary>
    // ************************************************************
    public class PatternPrintPatternSizeViewModel : ObjectViewModel
    {
        /// <summary>
        /// Same lifecycle guard again, for a pattern size entry.
        /// </summary>
        private bool isDisposed_ = false;
        private String name_;
        /// <summary>
        /// Two-way name, written through to the link only when it actually changes.
        /// </summary>
        public String Name
        {
            get
            {
                return name_;
            }
            set
            {
                if (!Object.Equals(name_, value))
                {
                    NameChanged(value);
                    var link = (PatternPrintPatternSizePresentationModelLink)Link;
                    if (link != null)
                    {
                        link.Name = value;
                    }
                }
            }
        }
        /// <summary>
        /// Local-only update used by NameChangedCallback.
        /// </summary>
        public void NameChanged(String name)
        {
            name_ = name;
            RaisePropertyChanged("Name");
        }

        /// <summary>
        /// Wraps the handle and initialises from the link.
        /// </summary>
        public PatternPrintPatternSizeViewModel(IntPtr presentationModel)
        {
            PatternPrintPatternSizePresentationModelLink link = new PatternPrintPatternSizePresentationModelLink(presentationModel);
            Initialize(link);
        }

        /// <summary>
        /// Link is set first, then callback data, then the name is read. The lookup helpers depend
        /// on this order.
        /// </summary>
        private void Initialize(PatternPrintPatternSizePresentationModelLink link)
        {
            Link = link;
            link.CallbackData = AllocCallbackData(this, link);
            name_ = link.Name;
        }

        /// <summary>
        /// The callback data is freed whether or not disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                if (disposing)
                {
                    // マネージリソースの破棄
                    selfPointer_ = null;
                    Link = null;
                }
                // アンマネージリソースの破棄
                FreeCallbackData();
                isDisposed_ = true;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// A null link gives null.
        /// </summary>
        public static PatternPrintPatternSizeViewModel ViewModelFrom(PatternPrintPatternSizePresentationModelLink link)
        {
            if (link == null)
            {
                return null;
            }
            return (PatternPrintPatternSizeViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
        }

        /// <summary>
        /// Unresolved links are skipped, and an empty collection is returned for null or empty
        /// input.
        /// </summary>
        public static ObservableCollection<PatternPrintPatternSizeViewModel> ViewModelsFrom(ObservableCollection<PatternPrintPatternSizePresentationModelLink> links)
        {
            if (links == null || links.Count == 0)
            {
                return new ObservableCollection<PatternPrintPatternSizeViewModel>();
            }
            ObservableCollection<PatternPrintPatternSizeViewModel> viewModels = new ObservableCollection<PatternPrintPatternSizeViewModel>();
            foreach (PatternPrintPatternSizePresentationModelLink link in links)
            {
                PatternPrintPatternSizeViewModel viewModel = ViewModelFrom(link);
                if (viewModel != null)
                {
                    viewModels.Add(viewModel);
                }
            }
            return viewModels;
        }

        /// <summary>
        /// Gives null for null or empty input.
        /// </summary>
        public static ObservableCollection<PatternPrintPatternSizePresentationModelLink> LinksFrom(ObservableCollection<PatternPrintPatternSizeViewModel> viewModels)
        {
            if (viewModels == null || viewModels.Count == 0)
            {
                return null;
            }
            ObservableCollection<PatternPrintPatternSizePresentationModelLink> links = new ObservableCollection<PatternPrintPatternSizePresentationModelLink>();
            foreach (PatternPrintPatternSizeViewModel viewModel in viewModels)
            {
                links.Add((PatternPrintPatternSizePresentationModelLink)viewModel.Link);
            }
            return links;
        }

        /// <summary>
        /// Installs the three callbacks for pattern size entries.
        /// </summary>
        public static void InstallDelegates()
        {
            PatternPrintPatternSizePresentationModelLink.InstallConstructedDelegate(new PatternPrintPatternSizePresentationModelLink.CallbackDelegate(ConstructedCallback));
            PatternPrintPatternSizePresentationModelLink.InstallDestructingDelegate(new PatternPrintPatternSizePresentationModelLink.CallbackDelegate(DestructingCallback));
            PatternPrintPatternSizePresentationModelLink.InstallNameChangedDelegate(new PatternPrintPatternSizePresentationModelLink.CallbackDelegate(NameChangedCallback));
        }

        /// <summary>
        /// Creates the view model and pins it until DestructingCallback.
        /// </summary>
        private static void ConstructedCallback(IntPtr data)
        {
            PatternPrintPatternSizeViewModel viewModel = new PatternPrintPatternSizeViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }

        /// <summary>
        /// Releases the pin, then disposes.
        /// </summary>
        private static void DestructingCallback(IntPtr data)
        {
            PatternPrintPatternSizeViewModel viewModel = (PatternPrintPatternSizeViewModel)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        /// <summary>
        /// Applies the link's name without writing it back.
        /// </summary>
        private static void NameChangedCallback(IntPtr data)
        {
            PatternPrintPatternSizeViewModel viewModel = (PatternPrintPatternSizeViewModel)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.NameChanged(((PatternPrintPatternSizePresentationModelLink)viewModel.Link).Name);
            }
        }
    }

    // ************************************************************
    /// <summary>
    /// パターン印刷描画共通コレクション
    /// </summary>
    // ************************************************************
    public class PatternPrintViewModelCollection : ObservableCollection<IDrawViewModel>
    {
        /// <summary>
        /// References to the source collections that were last supplied. They are kept so that the
        /// same items can be removed when a source is replaced.
        /// </summary>
        IEnumerable<IImageDrawViewModel> imageDatas_;
        IEnumerable<ITextDrawViewModel> textDatas_;
        IEnumerable<RectDrawDoubleViewModel> auxiliaryDatas_;
        /// <summary>
        /// Last transform passed to UpdateAffineTransform. It stays null until that call, and newly
        /// added items use whatever value it holds at that moment.
        /// </summary>
        MatrixTransform transform_;

        /// <summary>
        /// Leaves all sources and the transform null, so nothing is drawn until a Set method is
        /// called.
        /// </summary>
        protected PatternPrintViewModelCollection()
        {
        }

        /// <summary>
        /// Adds image items first, then text, then auxiliary, so the combined list keeps that
        /// order.
        /// </summary>
        public PatternPrintViewModelCollection(
            ObservableCollection<IImageDrawViewModel> imageDatas,
            ObservableCollection<ITextDrawViewModel> textDatas,
            ObservableCollection<RectDrawDoubleViewModel> auxiliaryDatas_)
        {
            SetImageDatas(imageDatas);
            SetTextDatas(textDatas);
            SetAuxiliaryDatas(auxiliaryDatas_);
        }

        /// <summary>
        /// Old items are removed before the field is replaced, because RemoveItems needs the
        /// previous source. No CollectionChanged subscription is made, so later changes to the
        /// source are picked up only by calling this again.
        /// </summary>
        public void SetImageDatas(ObservableCollection<IImageDrawViewModel> imageDatas)
        {
            RemoveItems(imageDatas_);
            imageDatas_ = imageDatas;
            AddItems(imageDatas);
        }

        public void SetTextDatas(ObservableCollection<ITextDrawViewModel> textDatas)
        {
            RemoveItems(textDatas_);
            textDatas_ = textDatas;
            AddItems(textDatas);
        }

        public void SetAuxiliaryDatas(ObservableCollection<RectDrawDoubleViewModel> auxiliaryDatas)
        {
            RemoveItems(auxiliaryDatas_);
            auxiliaryDatas_ = auxiliaryDatas;
            AddItems(auxiliaryDatas);
        }

        /// <summary>
        /// Null sources are ignored, as are null entries inside them (through AddItem).
        /// </summary>
        protected void AddItems(IEnumerable<IDrawViewModel> items)
        {
            if (items == null)
            {
                return;
            }
            foreach (IDrawViewModel item in items)
            {
                AddItem(item);
            }
        }

        /// <summary>
        /// Each new item immediately gets UpdateDstPoint with the current transform. If that
        /// transform is null, the image and text models here return without change.
        /// </summary>
        protected void AddItem(IDrawViewModel item)
        {
            if (item == null)
            {
                return;
            }
            Add(item);
            UpdateConvertedDstPoint(item);
        }

        /// <summary>
        /// Removes whatever the old source contains now, which can differ from what was added if
        /// that source was changed in the meantime.
        /// </summary>
        protected void RemoveItems(IEnumerable<IDrawViewModel> items)
        {
            if (items == null)
            {
                return;
            }
            foreach (IDrawViewModel item in items)
            {
                RemoveItem(item);
            }
        }

        /// <summary>
        /// Remove takes out the first matching occurrence only and returns false when the item is
        /// absent or null.
        /// </summary>
        protected bool RemoveItem(IDrawViewModel item)
        {
            if (item == null)
            {
                return false;
            }
            return Remove(item);
        }

        /// <summary>
        /// Only image and text items are recomputed here. Auxiliary items get UpdateDstPoint only
        /// when they are added through AddItem.
        /// </summary>
        public void UpdateAffineTransform(MatrixTransform transform)
        {
            transform_ = transform;
            if (imageDatas_ != null)
            {
                UpdateConvertedDstPoint(imageDatas_);
            }
            if (textDatas_ != null)
            {
                UpdateConvertedDstPoint(textDatas_);
            }
        }

        /// <summary>
        /// Visits each item in the given source, not the merged list, so items removed from the
        /// merged list but still in a source are updated too.
        /// </summary>
        private void UpdateConvertedDstPoint(IEnumerable<IDrawViewModel> items)
        {
            if (items == null)
            {
                return;
            }
            foreach (IDrawViewModel item in items)
            {
                UpdateConvertedDstPoint(item);
            }
        }

        /// <summary>
        /// Passes the stored transform, which may be null.
        /// </summary>
        private void UpdateConvertedDstPoint(IDrawViewModel drawViewModel)
        {
            if (drawViewModel != null)
            {
                drawViewModel.UpdateDstPoint(transform_);
            }
        }
    }

    // ************************************************************
    /// <summary>
    /// パターン印刷テキスト描画
    /// </summary>
    // ************************************************************
    public class PatternTextDrawViewModel : PatternTextDrawViewModelBase, ITextDrawViewModel
    {
        /// <summary>
        /// Nothing is released at this level. The flag only records that Dispose has run before the
        /// call is passed to the base.
        /// </summary>
        private bool isDisposed_ = false;
        private Point convertedDstPoint_;
        /// <summary>
        /// Degree value derived from the base Rotate code, as in the image view model.
        /// </summary>
        private int rotateAngle_;
        public PatternTextDrawViewModel(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                isDisposed_ = true;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Unlike the image model, this class tracks only the transformed top-left and no centre
        /// values.
        /// </summary>
        public Point ConvertedDstPoint
        {
            get
            {
                return convertedDstPoint_;
            }
            set
            {
                SetProperty(ref convertedDstPoint_, value, "ConvertedDstPoint");
            }
        }

        /// <summary>
        /// 回転(度)
        /// </summary>
        public int RotateAngle
        {
            get
            {
                return rotateAngle_;
            }
            private set
            {
                SetProperty(ref rotateAngle_, value, "RotateAngle");
            }
        }

        /// <summary>
        /// If the raw code does not convert to SlotContentRotate, RotateAngle keeps its previous
        /// value.
        /// </summary>
        public override void RotateChanged(int rotate)
        {
            base.RotateChanged(rotate);
            // 回転を角度へ
            SlotContentRotate slotContentRotate;
            if (rotate.ToEnum(out slotContentRotate))
            {
                RotateAngle = slotContentRotate.ToRotate();
            }
        }

        /// <summary>
        /// Same computation as the image model without the centre: with DstRect (10, 20, 100×50)
        /// and a scale of 2, ConvertedDstPoint becomes (20, 40). A null DstRect or transform leaves
        /// it unchanged.
        /// </summary>
        public void UpdateDstPoint(MatrixTransform transform)
        {
            if (DstRect == null || transform == null)
            {
                return;
            }

            // 変換した点を設定
            Rect rect = transform.TransformBounds(DstRect.ToRect());
            ConvertedDstPoint = new Point(rect.Left, rect.Top);
        }
    }
}
