/*
 * Mirrors a rectangle drawing item from a presentation model, reached through
 * RectDrawPresentationModelLink, as read-only bindable properties: destination rectangle, stroke
 * colour, stroke thickness, fill colour and z-index. The constructor wraps the pointer in a link,
 * registers callback data and copies each value once. After that, values change only through the
 * matching Changed methods. The static callbacks call these after re-reading the link.
 * ConstructedCallback creates a RectDrawViewModel for each pointer, DestructingCallback disposes
 * it, and ViewModelsFrom and LinksFrom convert collections in both directions.
 */
using System;
using System.Collections.ObjectModel;
using GALNENIA.ViewModel;
using System.Windows;
using TORVOVIK.ViewModel;
using TORVOVIK.Utility;

namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// Holds the shared state and callbacks; the derived RectDrawViewModel adds the converted
    /// position used by the editor palette.
    /// </summary>
    public abstract class RectDrawViewModelBase : ObjectViewModel
    {
        #region local members
        //! Disposed-Flag
        private bool    isDisposed_ = false;
        /// <summary>
        /// Dst矩形
        /// </summary>
        private RectViewModel   dstRect_;

        /// <summary>
        /// 線色
        /// </summary>
        private RgbaColorViewModel  stroke_;

        /// <summary>
        /// 線の太さ
        /// </summary>
        private uint                strokeThickness_;

        /// <summary>
        /// 塗色
        /// </summary>
        private RgbaColorViewModel  fill_;

        /// <summary>
        /// zindex
        /// </summary>
        private int zIndex_;
        #endregion
        #region property
        // constructor
        public RectDrawViewModelBase(IntPtr presentationModel)
        {
            // Wraps the pointer in a new link and hands it to Initialize.
            var link = new RectDrawPresentationModelLink( presentationModel );
            Initialize( link );
        }
        //! 初期化
        private void Initialize( RectDrawPresentationModelLink link )
        {
            Link = link;
            // The callback data is attached before any value is read; the static lookups use it to
            // get from a link or pointer back to this instance.
            link.CallbackData = AllocCallbackData(this, link );

            // The nested rectangle and colours are not constructed here but looked up through
            // their own ViewModelFrom for the link's DstRect, Stroke and Fill.
            dstRect_ = RectViewModelBase.ViewModelFrom(link.DstRect);
            stroke_ = RgbaColorViewModelBase.ViewModelFrom(link.Stroke);
            // Plain values are copied straight into the fields, so none of these assignments
            // raises PropertyChanged.
            strokeThickness_ = link.StrokeThickness;
            fill_ = RgbaColorViewModelBase.ViewModelFrom(link.Fill);
            zIndex_ = link.ZIndex;
        }

        protected override void Dispose(bool disposing)
        {
            // Repeated Dispose calls skip the cleanup but still reach base.Dispose.
            if (!isDisposed_)
            {
                if(disposing)
                {
                    // When disposing is true, the nested view model references and the link are
                    // dropped; the nested view models themselves are not disposed here.
                    dstRect_ = null;
                    stroke_ = null;
                    fill_ = null;
                    selfPointer_ = null;
                    Link = null;
                }
                // FreeCallbackData also runs when disposing is false.
                FreeCallbackData();
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Dst矩形
        /// </summary>
        public RectViewModel DstRect
        {
            get
            {
                return dstRect_;
            }
        }

        /// <summary>
        /// Dst矩形 が変化した際の更新処理
        /// </summary>
        /// <param name="dstRect">Dst矩形情報</param>
        public void DstRectChanged(RectViewModel dstRect)
        {
            // Replaces the reference and always raises DstRect, even for the same instance; the
            // other Changed methods below follow the same pattern.
            dstRect_ = dstRect;
            RaisePropertyChanged("DstRect");
        }

        /// <summary>
        /// 線色
        /// </summary>
        public RgbaColorViewModel Stroke
        {
            get
            {
                return stroke_;
            }
        }

        /// <summary>
        /// 線色 が変化した際の更新処理
        /// </summary>
        /// <param name="stroke">線色</param>
        public void StrokeChanged(RgbaColorViewModel stroke)
        {
            stroke_ = stroke;
            RaisePropertyChanged("Stroke");
        }

        /// <summary>
        /// 線の太さ
        /// </summary>
        public uint StrokeThickness
        {
            get
            {
                return strokeThickness_;
            }
        }

        /// <summary>
        /// 線の太さ が変化した際の更新処理
        /// </summary>
        /// <param name="strokeThickness">線の太さ</param>
        public void StrokeThicknessChanged(uint strokeThickness)
        {
            // A uint, so the thickness cannot be negative; the value is taken from the link as
            // given.
            strokeThickness_ = strokeThickness;
            RaisePropertyChanged("StrokeThickness");
        }

        /// <summary>
        /// 塗色
        /// </summary>
        public RgbaColorViewModel Fill
        {
            get
            {
                return fill_;
            }
        }

        /// <summary>
        /// 塗色 が変化した際の更新処理
        /// </summary>
        /// <param name="fill">塗色</param>
        public void FillChanged(RgbaColorViewModel fill)
        {
            fill_ = fill;
            RaisePropertyChanged("Fill");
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
       #endregion
       #region static members
       //! arg のポインタから対応する IntPtr を持つインスタンスを行列から検索して返す
       public static RectDrawViewModel ViewModelFrom( RectDrawPresentationModelLink link )
       {
           // A null link yields null instead of throwing.
           if( link == null ){
               return null;
           }
           // The pointer lookup is cast to the derived RectDrawViewModel, which is the type
           // ConstructedCallback creates; an object of any other type would throw
           // InvalidCastException.
           return (RectDrawViewModel)ViewModelFrom( link.CallbackData );
       }
       //! link のリストから RectDrawViewModel インスタンスのリストを取得
       public static ObservableCollection<RectDrawViewModel> ViewModelsFrom(ObservableCollection <RectDrawPresentationModelLink > links )
       {
           if( links == null || links.Count == 0 ){
               // Null or empty input gives a new empty collection. Links with no registered view
               // model are dropped, so four links with one unregistered give three items.
               return new ObservableCollection<RectDrawViewModel>();
           }
           ObservableCollection<RectDrawViewModel > retval = new ObservableCollection<RectDrawViewModel >();
           foreach( RectDrawPresentationModelLink link in links )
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
       public static ObservableCollection<RectDrawPresentationModelLink > LinksFrom(ObservableCollection <RectDrawViewModel > viewModels )
       {
           if( viewModels == null || viewModels.Count == 0 ){
               // Returns null, not an empty collection, for null or empty input; a null element in
               // viewModels would throw.
               return null;
           }
           ObservableCollection<RectDrawPresentationModelLink > retval = new ObservableCollection<RectDrawPresentationModelLink >();
           foreach( RectDrawViewModel viewModel in viewModels )
           {
               retval.Add( (RectDrawPresentationModelLink)viewModel.Link );
           }
           return retval;
       }
       //! このインスタンスがプレゼンテーションモデルから使用するデリゲートをインストール
       public static void InstallDelegates()
       {
           // All seven callbacks are static. Each receives a pointer, finds the instance through
           // the inherited lookup and re-reads the changed value from its link.
           RectDrawPresentationModelLink.InstallConstructedDelegate( ConstructedCallback );
           RectDrawPresentationModelLink.InstallDestructingDelegate( DestructingCallback );
            RectDrawPresentationModelLink.InstallDstRectChangedDelegate(DstRectChangedCallback);
            RectDrawPresentationModelLink.InstallStrokeChangedDelegate(StrokeChangedCallback);
            RectDrawPresentationModelLink.InstallStrokeThicknessChangedDelegate(StrokeThicknessChangedCallback);
            RectDrawPresentationModelLink.InstallFillChangedDelegate(FillChangedCallback);
           RectDrawPresentationModelLink.InstallZIndexChangedDelegate( ZIndexChangedCallback );
        }
       //! ConstructedDelegate の実装
       private static void ConstructedCallback(IntPtr data)
       {
           // Creates the derived type, not the abstract base. The instance is not held in a
           // variable, and AcceptsGarbageCollection stays false until DestructingCallback sets it
           // to true.
           var viewModel = new RectDrawViewModel(data);
           viewModel.AcceptsGarbageCollection = false;
       }
       //! DestructingDelegate の実装
       private static void DestructingCallback(IntPtr data)
       {
           // The lookup result is cast to the base type here, while the public link lookup casts
           // to RectDrawViewModel; both accept the instances ConstructedCallback makes.
           var viewModel = (RectDrawViewModelBase)ViewModelFrom(data );
           if( viewModel != null )
           {
               // Unknown pointers are ignored; otherwise the flag is set before Dispose frees the
               // callback data.
               viewModel.AcceptsGarbageCollection = true;
               viewModel.Dispose(); //  Disposeとは名前がついているが、単に削除データの回収
           }
       }
        //! DstRectChangedDelegate の実装
        private static void DstRectChangedCallback(IntPtr data)
        {
            var viewModel = (RectDrawViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
            {
                // The rectangle passed on is the view model found for the link's current DstRect,
                // not a new one.
                viewModel.DstRectChanged(RectViewModelBase.ViewModelFrom(((RectDrawPresentationModelLink)viewModel.Link).DstRect));
            }
        }
        //! StrokeChangedDelegate の実装
        private static void StrokeChangedCallback(IntPtr data)
        {
            var viewModel = (RectDrawViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
            {
                // The same lookup is used for the stroke colour, and Fill is handled the same way
                // below.
                viewModel.StrokeChanged(RgbaColorViewModelBase.ViewModelFrom(((RectDrawPresentationModelLink)viewModel.Link).Stroke));
            }
        }
        //! StrokeThicknessChangedDelegate の実装
        private static void StrokeThicknessChangedCallback(IntPtr data)
        {
            var viewModel = (RectDrawViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
            {
                // Thickness is a plain value and is passed straight from the link.
                viewModel.StrokeThicknessChanged(((RectDrawPresentationModelLink)viewModel.Link).StrokeThickness);
            }
        }
        //! FillChangedDelegate の実装
        private static void FillChangedCallback(IntPtr data)
        {
            var viewModel = (RectDrawViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.FillChanged(RgbaColorViewModelBase.ViewModelFrom(((RectDrawPresentationModelLink)viewModel.Link).Fill));
            }
        }
        //! ZIndexChangedDelegate の実装
        private static void ZIndexChangedCallback( IntPtr data )
        {
            var viewModel = (RectDrawViewModelBase)ViewModelFrom(data );
            if( viewModel != null )
            {
                // The z-index is read from the link when the callback runs; the callback itself
                // carries only the pointer.
                viewModel.ZIndexChanged(((RectDrawPresentationModelLink)viewModel.Link).ZIndex );
            }
        }
       #endregion 
    }
}
