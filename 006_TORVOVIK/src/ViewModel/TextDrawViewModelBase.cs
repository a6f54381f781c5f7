/*
 * Mirrors a text drawing item from a presentation model, reached through
 * TextDrawPresentationModelLink, as read-only bindable properties. These cover text, z-index,
 * destination rectangle, font name, size and flags, colour, alignment, rotation and maximum line
 * count. The constructor wraps the pointer, registers callback data and copies every value once
 * without notifications. After that, each property changes only through its Changed method, which
 * the matching static callback calls with the value re-read from the link. ConstructedCallback
 * creates a TextDrawViewModel for each pointer, and DestructingCallback disposes it.
 */
using System;
using System.Collections.ObjectModel;
using GALNENIA.ViewModel;
using TORVOVIK.Utility;

namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// Abstract; instances come from ConstructedCallback, which creates the derived
    /// TextDrawViewModel.
    /// </summary>
    public abstract class TextDrawViewModelBase : ObjectViewModel
    {
        #region local members
        //! Disposed-Flag
        private bool    isDisposed_ = false;
        /// <summary>
        /// テキストデータ
        /// </summary>
        private string textData_;

        /// <summary>
        /// zindex
        /// </summary>
        private int zIndex_;
        /// <summary>
        /// 配置Rect情報
        /// </summary>
        private RectViewModel  dstRect_;

        /// <summary>
        /// フォント名
        /// </summary>
        private string fontName_;

        /// <summary>
        /// フォントサイズ
        /// </summary>
        private double fontSize_;

        /// <summary>
        /// フォントサイズをmmにするか
        /// </summary>
        private bool isFontFamily_;

        /// <summary>
        /// 太字か
        /// </summary>
        private bool isBold_;

        /// <summary>
        /// テキストに斜線をつけるか
        /// </summary>
        private bool isItalic_;

        /// <summary>
        /// フォント色
        /// </summary>
        private RgbaColorViewModel color_;

        /// <summary>
        /// 文字配置（横揃え/行揃え）
        /// </summary>
        private int alignment_;

        /// <summary>
        /// 回転
        /// </summary>
        private int rotate_;

        /// <summary>
        /// 最大行数
        /// </summary>
        private uint maxLineCount_;
        #endregion
        #region property
        // constructor
        public TextDrawViewModelBase(IntPtr presentationModel)
        {
            // Wraps the pointer in a new link and hands it to Initialize.
            var link = new TextDrawPresentationModelLink( presentationModel );
            Initialize( link );
        }
        //! 初期化
        private void Initialize( TextDrawPresentationModelLink link )
        {
            Link = link;
            // Callback data is attached before any value is read; the static lookups use it to
            // find this instance from a link or pointer.
            link.CallbackData = AllocCallbackData(this, link );

            // Copies the link's current values in one pass. These are direct field writes, so no
            // PropertyChanged is raised and RotateChanged is not called for the initial rotation.
            textData_ = link.TextData;
            zIndex_ = link.ZIndex;
            // The rectangle is not constructed here but looked up as the view model for the link's
            // DstRect; the colour below is found the same way.
            dstRect_ = RectViewModelBase.ViewModelFrom(link.DstRect);
            fontName_ = link.FontName;
            fontSize_ = link.FontSize;
            isFontFamily_ = link.IsFontFamily;
            isBold_ = link.IsBold;
            isItalic_ = link.IsItalic;
            color_ = RgbaColorViewModelBase.ViewModelFrom(link.Color);
            alignment_ = link.Alignment;
            rotate_ = link.Rotate;
            maxLineCount_ = link.MaxLineCount;
        }

        protected override void Dispose(bool disposing)
        {
            // The guard skips cleanup on repeated calls, but base.Dispose runs each time.
            if (!isDisposed_)
            {
                if(disposing)
                {
                    // Only the disposing path drops references; the rectangle and colour view
                    // models lose their references here but are not disposed.
                    dstRect_ = null;
                    color_ = null;
                    selfPointer_ = null;
                    Link = null;
                }
                // Runs whether or not disposing is true.
                FreeCallbackData();
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// テキストデータ
        /// </summary>
        public string TextData
        {
           get
            {
               return textData_;
            }
        }

        /// <summary>
        /// テキストデータ が変化した際の更新処理
        /// </summary>
        /// <param name="textData">テキストデータ</param>
        public void TextDataChanged( string textData )
        {
            // Stored as given, including null, with PropertyChanged raised every time. These
            // Changed methods are public and only set the field, so calling one directly does not
            // write the value to the link.
            textData_ = textData;
            RaisePropertyChanged("TextData");
        }

        /// <summary>
        /// zindex
        /// </summary>
        public int ZIndex
        {
            get
            {
                return zIndex_;
            }
        }

        /// <summary>
        /// zindex が変化した際の更新処理
        /// </summary>
        /// <param name="zIndex">zindex</param>
        public void ZIndexChanged(int zIndex)
        {
            zIndex_ = zIndex;
            RaisePropertyChanged("ZIndex");
        }
        /// <summary>
        /// 配置Rect情報
        /// </summary>
        public RectViewModel DstRect
        {
            get
            {
                return dstRect_;
            }
        }

        /// <summary>
        /// 配置Rect情報 が変化した際の更新処理
        /// </summary>
        /// <param name="dstRect">配置Rect情報</param>
        public void DstRectChanged(RectViewModel dstRect)
        {
            // Receives the rectangle view model already looked up by DstRectChangedCallback; a
            // null value is stored as is.
            dstRect_ = dstRect;
            RaisePropertyChanged("DstRect");
        }

        /// <summary>
        /// フォント名
        /// </summary>
        public string FontName
        {
            get
            {
                return fontName_;
            }
        }

        /// <summary>
        /// フォント名 が変化した際の更新処理
        /// </summary>
        /// <param name="fontName">フォント名</param>
        public void FontNameChanged(string fontName)
        {
            // Font name and size arrive through separate callbacks, so each raises its own
            // notification.
            fontName_ = fontName;
            RaisePropertyChanged("FontName");
        }

        /// <summary>
        /// フォントサイズ
        /// </summary>
        public double FontSize
        {
            get
            {
                return fontSize_;
            }
        }

        /// <summary>
        /// フォントサイズ が変化した際の更新処理
        /// </summary>
        /// <param name="fontSize">フォントサイズ</param>
        public void FontSizeChanged(double fontSize)
        {
            // A double taken unchanged from the link; no range check is made.
            fontSize_ = fontSize;
            RaisePropertyChanged("FontSize");
        }

        /// <summary>
        /// フォントサイズをfamilyにするか
        /// </summary>
        public bool IsFontFamily
        {
            get
            {
                return isFontFamily_;
            }
        }

        /// <summary>
        /// フォントサイズをfamilyにするか が変化した際の更新処理
        /// </summary>
        /// <param name="isFontFamily">フォントサイズをmmにするか</param>
        public void IsFontFamilyChanged(bool isFontFamily)
        {
            // The flag is stored and published; this class does not use it to convert FontSize.
            isFontFamily_ = isFontFamily;
            RaisePropertyChanged("IsFontFamily");
        }

        /// <summary>
        /// 太字か
        /// </summary>
        public bool IsBold
        {
            get
            {
                return isBold_;
            }
        }

        /// <summary>
        /// 太字か が変化した際の更新処理
        /// </summary>
        /// <param name="isBold">太字か</param>
        public void IsBoldChanged(bool isBold)
        {
            // Bold and italic are independent flags, each with its own callback and notification.
            isBold_ = isBold;
            RaisePropertyChanged("IsBold");
        }

        /// <summary>
        /// テキストに斜線をつけるか
        /// </summary>
        public bool IsItalic
        {
            get
            {
                return isItalic_;
            }
        }

        /// <summary>
        /// テキストに斜線をつけるか が変化した際の更新処理
        /// </summary>
        /// <param name="isItalic">テキストに斜線をつけるか</param>
        public void IsItalicChanged(bool isItalic)
        {
            isItalic_ = isItalic;
            RaisePropertyChanged("IsItalic");
        }

        /// <summary>
        /// フォント色
        /// </summary>
        public RgbaColorViewModel Color
        {
            get
            {
                return color_;
            }
        }

        /// <summary>
        /// フォント色 が変化した際の更新処理
        /// </summary>
        /// <param name="color">フォント色</param>
        public void ColorChanged(RgbaColorViewModel color)
        {
            // Like DstRectChanged, this receives a view model found by lookup, not a raw colour
            // value.
            color_ = color;
            RaisePropertyChanged("Color");
        }

        /// <summary>
        /// 文字配置（横揃え/行揃え）
        /// </summary>
        public int Alignment
        {
            get
            {
                return alignment_;
            }
        }

        /// <summary>
        /// 文字配置（横揃え/行揃え） が変化した際の更新処理
        /// </summary>
        /// <param name="alignment">文字配置（横揃え/行揃え）</param>
        public void AlignmentChanged(int alignment)
        {
            // Kept as a raw int; this class does not interpret the alignment value.
            alignment_ = alignment;
            RaisePropertyChanged("Alignment");
        }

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
        /// 回転が変化した際の更新処理
        /// </summary>
        /// <param name="rotate">回転</param>
        public virtual void RotateChanged(int rotate)
        {
            // TextDrawViewModel's override calls this first, so Rotate already holds the new value
            // when it computes its angle.
            rotate_ = rotate;
            RaisePropertyChanged("Rotate");
        }

        /// <summary>
        /// 最大行数
        /// </summary>
        public uint MaxLineCount
        {
            get
            {
                return maxLineCount_;
            }
        }

        /// <summary>
        /// 最大行数 が変化した際の更新処理
        /// </summary>
        /// <param name="maxLineCount">最大行数</param>
        public void MaxLineCountChanged(uint maxLineCount)
        {
            // A uint, so the count cannot be negative; zero is stored like any other value.
            maxLineCount_ = maxLineCount;
            RaisePropertyChanged("MaxLineCount");
        }
       #endregion
       #region static members
       //! arg のポインタから対応する IntPtr を持つインスタンスを行列から検索して返す
       public static TextDrawViewModel ViewModelFrom( TextDrawPresentationModelLink link )
       {
           // A null link gives null rather than an exception.
           if( link == null ){
               return null;
           }
           // The pointer lookup is cast to TextDrawViewModel, the type ConstructedCallback
           // creates; any other type would throw InvalidCastException.
           return (TextDrawViewModel)ViewModelFrom( link.CallbackData );
       }
       //! link のリストから TextDrawViewModel インスタンスのリストを取得
       public static ObservableCollection<TextDrawViewModel> ViewModelsFrom(ObservableCollection <TextDrawPresentationModelLink > links )
       {
           if( links == null || links.Count == 0 ){
               // Never returns null. Null or empty input gives an empty collection, and links
               // without a registered view model are dropped, so the result may be shorter.
               return new ObservableCollection<TextDrawViewModel>();
           }
           ObservableCollection<TextDrawViewModel > retval = new ObservableCollection<TextDrawViewModel >();
           foreach( TextDrawPresentationModelLink link in links )
           {
               var viewModel = ViewModelFrom( link );
               if( viewModel != null )
               {
                   retval.Add( viewModel );
               }
           }
           return retval;
       }
       //! viewModels から対応するリンクを取得
       public static ObservableCollection<TextDrawPresentationModelLink > LinksFrom(ObservableCollection <TextDrawViewModel > viewModels )
       {
           if( viewModels == null || viewModels.Count == 0 ){
               // Unlike ViewModelsFrom, this returns null for null or empty input.
               return null;
           }
           ObservableCollection<TextDrawPresentationModelLink > retval = new ObservableCollection<TextDrawPresentationModelLink >();
           foreach( TextDrawViewModel viewModel in viewModels )
           {
               // Each element's Link is cast to the text link type; a null element throws
               // NullReferenceException.
               retval.Add( (TextDrawPresentationModelLink)viewModel.Link );
           }
           return retval;
       }
       //! このインスタンスがプレゼンテーションモデルから使用するデリゲートをインストール
       public static void InstallDelegates()
       {
           // Fourteen registrations: construction, destruction, and one for each of the twelve
           // properties, each paired with its Changed method.
           TextDrawPresentationModelLink.InstallConstructedDelegate( ConstructedCallback );
           TextDrawPresentationModelLink.InstallDestructingDelegate( DestructingCallback );
           TextDrawPresentationModelLink.InstallTextDataChangedDelegate( TextDataChangedCallback );
           TextDrawPresentationModelLink.InstallZIndexChangedDelegate( ZIndexChangedCallback );
           TextDrawPresentationModelLink.InstallDstRectChangedDelegate( DstRectChangedCallback );
           TextDrawPresentationModelLink.InstallFontNameChangedDelegate( FontNameChangedCallback );
           TextDrawPresentationModelLink.InstallFontSizeChangedDelegate( FontSizeChangedCallback );
           TextDrawPresentationModelLink.InstallIsFontFamilyChangedDelegate( IsFontFamilyChangedCallback );
           TextDrawPresentationModelLink.InstallIsBoldChangedDelegate( IsBoldChangedCallback );
           TextDrawPresentationModelLink.InstallIsItalicChangedDelegate( IsItalicChangedCallback );
           TextDrawPresentationModelLink.InstallColorChangedDelegate( ColorChangedCallback );
           TextDrawPresentationModelLink.InstallAlignmentChangedDelegate( AlignmentChangedCallback );
           TextDrawPresentationModelLink.InstallRotateChangedDelegate( RotateChangedCallback );
           TextDrawPresentationModelLink.InstallMaxLineCountChangedDelegate( MaxLineCountChangedCallback );
       }

       //! ConstructedDelegate の実装
       private static void ConstructedCallback(IntPtr data)
       {
           // Creates the derived type, so rotate callbacks reach its override;
           // AcceptsGarbageCollection stays false until DestructingCallback sets it to true.
           var viewModel = new TextDrawViewModel(data);
           viewModel.AcceptsGarbageCollection = false;
       }
       //! DestructingDelegate の実装
       private static void DestructingCallback(IntPtr data)
       {
           // Unknown pointers are ignored; a found instance is marked collectable and then
           // disposed, which frees its callback data.
           var viewModel = (TextDrawViewModelBase)ViewModelFrom(data );
           if( viewModel != null )
           {
               viewModel.AcceptsGarbageCollection = true;
               viewModel.Dispose(); //  Disposeとは名前がついているが、単に削除データの回収
           }
       }
       //! TextDataChangedDelegate の実装
       private static void TextDataChangedCallback( IntPtr data )
       {
           var viewModel = (TextDrawViewModelBase)ViewModelFrom(data );
           if( viewModel != null )
           {
               // Like every property callback below, this re-reads the value from the link when it
               // runs; the pointer carries no value.
               viewModel.TextDataChanged(((TextDrawPresentationModelLink)viewModel.Link).TextData );
           }
       }
       //! ZIndexChangedDelegate の実装
       private static void ZIndexChangedCallback( IntPtr data )
       {
           var viewModel = (TextDrawViewModelBase)ViewModelFrom(data );
           if( viewModel != null )
           {
               viewModel.ZIndexChanged(((TextDrawPresentationModelLink)viewModel.Link).ZIndex );
           }
       }
       //! DstRectChangedDelegate の実装
       private static void DstRectChangedCallback( IntPtr data )
       {
           var viewModel = (TextDrawViewModelBase)ViewModelFrom(data );
           if( viewModel != null )
           {
                // Maps the link's current DstRect to its view model before passing it on.
                viewModel.DstRectChanged(RectViewModelBase.ViewModelFrom(((TextDrawPresentationModelLink)viewModel.Link).DstRect));
            }
       }
       //! FontNameChangedDelegate の実装
       private static void FontNameChangedCallback( IntPtr data )
       {
           var viewModel = (TextDrawViewModelBase)ViewModelFrom(data );
           if( viewModel != null )
           {
               viewModel.FontNameChanged(((TextDrawPresentationModelLink)viewModel.Link).FontName );
           }
       }
       //! FontSizeChangedDelegate の実装
       private static void FontSizeChangedCallback( IntPtr data )
       {
           var viewModel = (TextDrawViewModelBase)ViewModelFrom(data );
           if( viewModel != null )
           {
               viewModel.FontSizeChanged(((TextDrawPresentationModelLink)viewModel.Link).FontSize );
           }
       }
       //! IsFontFamilyChangedDelegate の実装
       private static void IsFontFamilyChangedCallback( IntPtr data )
       {
           var viewModel = (TextDrawViewModelBase)ViewModelFrom(data );
           if( viewModel != null )
           {
               viewModel.IsFontFamilyChanged(((TextDrawPresentationModelLink)viewModel.Link).IsFontFamily );
           }
       }
       //! IsBoldChangedDelegate の実装
       private static void IsBoldChangedCallback( IntPtr data )
       {
           var viewModel = (TextDrawViewModelBase)ViewModelFrom(data );
           if( viewModel != null )
           {
               viewModel.IsBoldChanged(((TextDrawPresentationModelLink)viewModel.Link).IsBold );
           }
       }
       //! IsItalicChangedDelegate の実装
       private static void IsItalicChangedCallback( IntPtr data )
       {
           var viewModel = (TextDrawViewModelBase)ViewModelFrom(data );
           if( viewModel != null )
           {
               viewModel.IsItalicChanged(((TextDrawPresentationModelLink)viewModel.Link).IsItalic );
           }
       }
       //! ColorChangedDelegate の実装
       private static void ColorChangedCallback( IntPtr data )
       {
           var viewModel = (TextDrawViewModelBase)ViewModelFrom(data );
            if (viewModel != null)
            {
                // The colour goes through RgbaColorViewModelBase.ViewModelFrom, the same lookup
                // used in Initialize.
                viewModel.ColorChanged(RgbaColorViewModelBase.ViewModelFrom(((TextDrawPresentationModelLink)viewModel.Link).Color));
            }
       }
       //! AlignmentChangedDelegate の実装
       private static void AlignmentChangedCallback( IntPtr data )
       {
           var viewModel = (TextDrawViewModelBase)ViewModelFrom(data );
           if( viewModel != null )
           {
               viewModel.AlignmentChanged(((TextDrawPresentationModelLink)viewModel.Link).Alignment );
           }
       }
       //! RotateChangedDelegate の実装
       private static void RotateChangedCallback( IntPtr data )
       {
           var viewModel = (TextDrawViewModelBase)ViewModelFrom(data );
           if( viewModel != null )
           {
               // RotateChanged is virtual, so for a TextDrawViewModel this runs the override and
               // updates RotateAngle as well.
               viewModel.RotateChanged(((TextDrawPresentationModelLink)viewModel.Link).Rotate );
           }
       }
       //! MaxLineCountChangedDelegate の実装
       private static void MaxLineCountChangedCallback( IntPtr data )
       {
           var viewModel = (TextDrawViewModelBase)ViewModelFrom(data );
           if( viewModel != null )
           {
               viewModel.MaxLineCountChanged(((TextDrawPresentationModelLink)viewModel.Link).MaxLineCount );
           }
       }
       #endregion
    }
}
