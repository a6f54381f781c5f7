/*
 * Mirrors a preview text item from a presentation model through a
 * PreviewTextDrawPresentationModelLink: target rect, text, font family name and size, colour,
 * alignment value, rotation, z-order and clip area. The constructor copies each value from the
 * link once. InstallDelegates then registers static callbacks that, on each change notice, find
 * the view model from the callback data, reread one value from the link and pass it to the
 * matching Changed method, which stores it and raises PropertyChanged. ConstructedCallback creates
 * the concrete PreviewTextDrawViewModel, and DestructingCallback disposes it. Lookups here use
 * "as" casts, so an object of another type is treated the same as a missing one.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;
using TORVOVIK.View.Interactions.Commands;
using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// 入力用補助テキスト描画View用ViewModel
    /// </summary>
    public abstract partial class PreviewTextDrawViewModelBase :
        ObjectViewModel
    {
        #region 変数
        /// <summary>破棄済みフラグ。</summary>
        private bool isDisposed_ = false;
        #endregion
        #region プロパティ
        /// <summary>
        /// 配置先矩形
        /// </summary>
        public RectDoubleViewModel DstRect
        {
            // Read-only; in this file dstRect_ is written by Initialize, DstRectChanged and
            // Dispose.
            get { return dstRect_; }
        }
        /// <summary>
        /// 配置先矩形の変更を通知します。
        /// </summary>
        /// <param name="dstRect">配置先矩形</param>
        public void DstRectChanged(RectDoubleViewModel dstRect)
        {
            dstRect_ = dstRect;
            // The field is stored before notifying, so a handler reading DstRect sees the new
            // value; every call notifies, even with an unchanged value.
            RaisePropertyChanged("DstRect");
        }
        /// <summary>
        /// テキスト
        /// </summary>
        public string Text
        {
            get { return text_; }
        }
        /// <summary>
        /// テキストの変更を通知します。
        /// </summary>
        /// <param name="text">テキスト</param>
        public void TextChanged(string text)
        {
            text_ = text;
            // The string is stored exactly as given, null or empty included, with no trimming or
            // checks.
            RaisePropertyChanged("Text");
        }
        /// <summary>
        /// フォント名
        /// </summary>
        public string FontFamilyName
        {
            get { return fontFamilyName_; }
        }
        /// <summary>
        /// フォント名の変更を通知します。
        /// </summary>
        /// <param name="fontFamilyName">フォント名</param>
        public void FontFamilyNameChanged(string fontFamilyName)
        {
            fontFamilyName_ = fontFamilyName;
            // The font name is stored as a plain string; no lookup or validation of the family is
            // done here.
            RaisePropertyChanged("FontFamilyName");
        }
        /// <summary>
        /// フォントサイズ
        /// </summary>
        public uint FontSize
        {
            get { return fontSize_; }
        }
        /// <summary>
        /// フォントサイズの変更を通知します。
        /// </summary>
        /// <param name="fontSize">フォントサイズ</param>
        public void FontSizeChanged(uint fontSize)
        {
            fontSize_ = fontSize;
            // The size is a uint from the link and is stored unchanged, zero included.
            RaisePropertyChanged("FontSize");
        }
        /// <summary>
        /// テキスト色
        /// </summary>
        public RgbaColorViewModel Fill
        {
            get { return fill_; }
        }
        /// <summary>
        /// テキスト色の変更を通知します。
        /// </summary>
        /// <param name="fill">テキスト色</param>
        public void FillChanged(RgbaColorViewModel fill)
        {
            fill_ = fill;
            // The colour view model is stored as given, including null.
            RaisePropertyChanged("Fill");
        }
        /// <summary>
        /// 配置基準点
        /// </summary>
        public int Align
        {
            // The alignment is kept as the raw int from the link; no mapping to alignment values
            // is done here.
            get { return align_; }
        }
        /// <summary>
        /// 配置基準点の変更を通知します。
        /// </summary>
        /// <param name="align">配置基準点</param>
        public void AlignChanged(int align)
        {
            align_ = align;
            // Stores the raw alignment int and raises "Align".
            RaisePropertyChanged("Align");
        }
        /// <summary>
        /// 回転
        /// </summary>
        public int Rotate
        {
            // The rotation is the raw int from the link; this class does no unit or range
            // conversion.
            get { return rotate_; }
        }
        /// <summary>
        /// 回転の変更を通知します。
        /// </summary>
        /// <param name="rotate">回転</param>
        public virtual void RotateChanged(int rotate)
        {
            // This method is virtual, and RotateChangedCallback calls it through the base type, so
            // a derived override also runs for link notices.
            rotate_ = rotate;
            RaisePropertyChanged("Rotate");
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
        public void ClipAreaChanged(ClipAreaInfoViewModel clipArea)
        {
            clipArea_ = clipArea;
            // Unlike the rect version, this method is not virtual, so nothing else is rebuilt when
            // the clip area changes.
            RaisePropertyChanged("ClipArea");
        }

        #endregion

        #region 初期化処理
        /// <summary>
        /// 入力用補助テキスト描画View用ViewModelを初期化します。
        /// </summary>
        /// <param name="presentationModel">PresentationModelへのポインタ</param>
        public PreviewTextDrawViewModelBase(System.IntPtr presentationModel)
        {
            // ConstructedCallback passes its IntPtr argument in as presentationModel, and the link
            // wraps it.
            PreviewTextDrawPresentationModelLink link = new
                PreviewTextDrawPresentationModelLink(presentationModel);
            Initialize(link);
        }

        /// <summary>
        /// 入力用補助テキスト描画View用ViewModelを初期化します。
        /// </summary>
        /// <param name="link">呼出し側のインスタンス</param>
        private void Initialize(PreviewTextDrawPresentationModelLink link)
        {
            this.Link = link;
            // Registers this instance with the link first; ViewModelFrom(link) and the change
            // callbacks find it through link.CallbackData.
            link.CallbackData = AllocCallbackData(this, link);
            // Initial values are copied straight into the fields, so construction raises no
            // PropertyChanged.
            this.dstRect_ = RectDoubleViewModelBase.ViewModelFrom(link.DstRect);
            // Strings and value types are copied from the link as they are, with no wrapper view
            // model.
            this.text_ = link.Text;
            this.fontFamilyName_ = link.FontFamilyName;
            this.fontSize_ = link.FontSize;
            this.fill_ = RgbaColorViewModelBase.ViewModelFrom(link.Fill);
            this.align_ = link.Align;
            this.rotate_ = link.Rotate;
            this.zIndex_ = link.ZIndex;
            // The clip area is wrapped once here; later values arrive only through
            // ClipAreaChanged.
            this.clipArea_ = ClipAreaInfoViewModelBase.ViewModelFrom(link.ClipArea);
        }
        #endregion
        #region 削除処理
        /// <summary>
        /// リソースを解放します。
        /// </summary>
        /// <param name="disposing">リソースを解放する場合はtrue、しない場合はfalse。</param>
        protected override void Dispose(bool disposing)
        {
            // The flag makes a repeated Dispose skip the release work; base.Dispose is still
            // called every time.
            if (isDisposed_ == false)
            {
                if (disposing == true)
                {
                    // Only the view model references are cleared; the string and number fields
                    // keep their last values.
                    dstRect_ = null;
                    fill_ = null;
                    clipArea_ = null;
                    selfPointer_ = null;
                    Link = null;
                }
                // This runs on both paths, whether or not disposing is true.
                FreeCallbackData();
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }
        #endregion
        #region 静的関数
        /// <summary>
        /// リンクから入力用補助テキスト描画View用ViewModelを得る。
        /// </summary>
        /// <param name="link">リンク</param>
        /// <returns>入力用補助テキスト描画View用ViewModel</returns>
        public static PreviewTextDrawViewModel ViewModelFrom(
            PreviewTextDrawPresentationModelLink link)
        {
            // A null link gives null.
            if (link == null)
            {
                return null;
            }
            // The "as" cast turns a result of another type into null instead of throwing, and
            // ViewModelsFrom then skips it.
            var viewModel = ViewModelFrom(link.CallbackData) as
                PreviewTextDrawViewModel;
            return viewModel;
        }

        /// <summary>
        /// リンクから入力用補助テキスト描画View用ViewModelのリストを得る。
        /// </summary>
        /// <param name="links">リンクのリスト</param>
        /// <returns>入力用補助テキスト描画View用ViewModelのリスト</returns>
        public static ObservableCollection<PreviewTextDrawViewModel>
            ViewModelsFrom(
            ObservableCollection < PreviewTextDrawPresentationModelLink>
            links)

        {
            // Null or empty input gives a new empty collection; LinksFrom gives null instead.
            if (links == null || links.Count == 0)
            {
                return new ObservableCollection<PreviewTextDrawViewModel>();
            }
            var viewModels = new ObservableCollection<PreviewTextDrawViewModel>();
            foreach (PreviewTextDrawPresentationModelLink link in links)
            {
                var viewModel = ViewModelFrom(link);
                // Links without a matching view model are left out of the result.
                if (viewModel != null)
                {
                    viewModels.Add(viewModel);
                }
            }
            return viewModels;
        }

        /// <summary>
        /// 入力用補助テキスト描画View用ViewModelのリストからリンクのリストを得る。
        /// </summary>
        /// <param name="viewModels">入力用補助テキスト描画View用ViewModelのリスト
        /// </param>
        /// <returns>リンクのリスト</returns>
        public static
            ObservableCollection<PreviewTextDrawPresentationModelLink>
            LinksFrom(
            ObservableCollection<PreviewTextDrawViewModel> viewModels)

        {
            // Returns null for null or empty input, not an empty collection.
            if (viewModels == null || viewModels.Count == 0)
            {
                return null;
            }
            var links = new
              ObservableCollection < PreviewTextDrawPresentationModelLink>();
            foreach (PreviewTextDrawViewModel viewModel in viewModels)
            {
                // The input order is kept, and each Link is cast to the text link type.
                links.Add((PreviewTextDrawPresentationModelLink)viewModel.Link);
            }
            return links;
        }

        /// <summary>
        /// デリゲートをインストールします。
        /// </summary>
        public static void InstallDelegates()
        {
            // Registers the construction and destruction callbacks plus one callback for each of
            // the nine properties.
            PreviewTextDrawPresentationModelLink.InstallConstructedDelegate(
                ConstructedCallback);
            PreviewTextDrawPresentationModelLink.InstallDestructingDelegate(
                DestructingCallback);
            PreviewTextDrawPresentationModelLink.InstallDstRectChangedDelegate(
                                 DstRectChangedCallback);
            PreviewTextDrawPresentationModelLink.InstallTextChangedDelegate(
                                 TextChangedCallback);
            PreviewTextDrawPresentationModelLink.InstallFontFamilyNameChangedDelegate(
                                 FontFamilyNameChangedCallback);
            PreviewTextDrawPresentationModelLink.InstallFontSizeChangedDelegate(
                                 FontSizeChangedCallback);
            PreviewTextDrawPresentationModelLink.InstallFillChangedDelegate(
                                 FillChangedCallback);
            PreviewTextDrawPresentationModelLink.InstallAlignChangedDelegate(
                                 AlignChangedCallback);
            PreviewTextDrawPresentationModelLink.InstallRotateChangedDelegate(
                                 RotateChangedCallback);
            PreviewTextDrawPresentationModelLink.InstallZIndexChangedDelegate(
                                 ZIndexChangedCallback);
            PreviewTextDrawPresentationModelLink.InstallClipAreaChangedDelegate(
                                 ClipAreaChangedCallback);
        }
        #endregion

        private static void ConstructedCallback(System.IntPtr data)
        {
            // The new instance is held only through the registration made in Initialize;
            // AcceptsGarbageCollection stays false until DestructingCallback sets it to true.
            var viewModel = new PreviewTextDrawViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }

        private static void DestructingCallback(System.IntPtr data)
        {
            // The "as" cast yields null for an unknown or mismatched object, and the callback then
            // does nothing.
            var viewModel =
               ViewModelFrom(data) as PreviewTextDrawViewModelBase;
            if (viewModel != null)
            {

                // The flag is restored before Dispose clears references and frees the callback
                // data.
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }

        }

        private static void DstRectChangedCallback(System.IntPtr data)
        {
            var viewModel =
                ViewModelFrom(data) as PreviewTextDrawViewModelBase;
            if (viewModel != null)
            {
                // The callback carries no value, so the new rect is reread from the link and
                // wrapped before DstRectChanged stores it.
                viewModel.DstRectChanged(RectDoubleViewModelBase.ViewModelFrom(
                          ((PreviewTextDrawPresentationModelLink)viewModel.Link).DstRect));
            }
        }

        private static void TextChangedCallback(System.IntPtr data)
        {
            var viewModel =
                ViewModelFrom(data) as PreviewTextDrawViewModelBase;
            if (viewModel != null)
            {
                // The text is reread from the link and passed on unchanged, null included.
                viewModel.TextChanged(((PreviewTextDrawPresentationModelLink)viewModel.Link).Text);
            }
        }

        private static void FontFamilyNameChangedCallback(System.IntPtr data)
        {
            var viewModel =
                ViewModelFrom(data) as PreviewTextDrawViewModelBase;
            if (viewModel != null)
            {
                viewModel.FontFamilyNameChanged(((PreviewTextDrawPresentationModelLink)viewModel.Link).FontFamilyName);
            }
        }

        private static void FontSizeChangedCallback(System.IntPtr data)
        {
            var viewModel =
                ViewModelFrom(data) as PreviewTextDrawViewModelBase;
            if (viewModel != null)
            {
                // The font size is read as a uint and passed on without conversion.
                viewModel.FontSizeChanged(((PreviewTextDrawPresentationModelLink)viewModel.Link).FontSize);
            }
        }

        private static void FillChangedCallback(System.IntPtr data)
        {
            var viewModel =
                ViewModelFrom(data) as PreviewTextDrawViewModelBase;
            if (viewModel != null)
            {
                viewModel.FillChanged(RgbaColorViewModelBase.ViewModelFrom(
                          ((PreviewTextDrawPresentationModelLink)viewModel.Link).Fill));
            }
        }

        private static void AlignChangedCallback(System.IntPtr data)
        {
            var viewModel =
                ViewModelFrom(data) as PreviewTextDrawViewModelBase;
            if (viewModel != null)
            {
                // The alignment is read as a raw int and passed on.
                viewModel.AlignChanged(((PreviewTextDrawPresentationModelLink)viewModel.Link).Align);
            }
        }

        private static void RotateChangedCallback(System.IntPtr data)
        {
            var viewModel =
                ViewModelFrom(data) as PreviewTextDrawViewModelBase;
            if (viewModel != null)
            {
                // This goes through the virtual RotateChanged, so any override takes part.
                viewModel.RotateChanged(((PreviewTextDrawPresentationModelLink)viewModel.Link).Rotate);
            }
        }

        private static void ZIndexChangedCallback(System.IntPtr data)
        {
            var viewModel =
                ViewModelFrom(data) as PreviewTextDrawViewModelBase;
            if (viewModel != null)
            {
                viewModel.ZIndexChanged(((PreviewTextDrawPresentationModelLink)viewModel.Link).ZIndex);
            }
        }

        private static void ClipAreaChangedCallback(System.IntPtr data)
        {
            var viewModel =
                ViewModelFrom(data) as PreviewTextDrawViewModelBase;
            if (viewModel != null)
            {
                // The clip area is wrapped by ClipAreaInfoViewModelBase.ViewModelFrom and then
                // stored; nothing else is recomputed here.
                viewModel.ClipAreaChanged(ClipAreaInfoViewModelBase.ViewModelFrom(
                          ((PreviewTextDrawPresentationModelLink)viewModel.Link).ClipArea));
            }
        }
    }

}
