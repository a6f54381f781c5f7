/*
 * Keeps a WPF-facing copy of an input bin's name in step with a presentation model reached through
 * InputBinPresentationModelLink. Changes flow both ways. The Name setter stores the value, raises
 * PropertyChanged and writes it to the link. NameChangedCallback pulls the link's current name in
 * through NameChanged and does not write it back. InstallDelegates registers three static
 * callbacks: ConstructedCallback creates an instance for a pointer, later callbacks find that
 * instance through ObjectViewModel.ViewModelFrom, and DestructingCallback disposes it.
 */
using System;
using System.Collections.ObjectModel;
using GALNENIA.ViewModel;
using TORVOVIK.Utility;

namespace TORVOVIK.ViewModel
{
    //! ビューモデル
    /*! 
      投入皿の編集
    */
    public class InputBinViewModel : ObjectViewModel
    {
        //! Disposed-Flag
        private bool    isDisposed_ = false;
        //! 投入皿名
        private string name_;
        //! プロパティ：投入皿名
        public string Name
        {
            set
            {
                // object.Equals handles null on either side, so setting null when the name is
                // already null does nothing and nothing is pushed to the link.
                if( !object.Equals( name_, value ))
                {
                    // The field and the notification are updated before the link, so bindings see
                    // the new name even when Link is null.
                    NameChanged( value );
                    // An explicit cast: a null Link stays null and the write is skipped, while a
                    // Link of another type throws InvalidCastException.
                    var link = (InputBinPresentationModelLink)Link;
                    if( link != null )
                    {
                        link.Name = value;
                    }
                }
            }
            get
            {
                return name_;
            }
        }
        //! 投入皿名が変化した際の動作
        public void NameChanged( string name )
        {
            name_ = name;
            RaisePropertyChanged("Name");
        }

        // constructor
        public InputBinViewModel( IntPtr presentationModel )
        {
            var link = new InputBinPresentationModelLink( presentationModel );
            Initialize( link );
        }
        //! 初期化
        private void Initialize( InputBinPresentationModelLink link )
        {
            Link = link;
            // The value from AllocCallbackData is stored on the link; the static
            // ViewModelFrom(link) passes it to ObjectViewModel.ViewModelFrom to get back to this
            // instance.
            link.CallbackData = AllocCallbackData(this, link );

            // Copied straight into the field, so no PropertyChanged is raised for the initial
            // name.
            name_           = link.Name;
        }

        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls skip the cleanup, but base.Dispose still runs
            // on every call.
            if (!isDisposed_)
            {
                // References are cleared only when disposing is true; FreeCallbackData runs on
                // both paths.
                if(disposing)
                {
                    selfPointer_ = null;
                    Link = null;
                }
                FreeCallbackData();
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }

        // === static method ===
        //! arg のポインタから対応する IntPtr を持つインスタンスを行列から検索して返す
        public static InputBinViewModel ViewModelFrom( InputBinPresentationModelLink link )
        {
            if( link == null ){
                return null;
            }
            return (InputBinViewModel)ObjectViewModel.ViewModelFrom( link.CallbackData );
        }
        //! link のリストから InputBinViewModel インスタンスのリストを取得
        public static ObservableCollection<InputBinViewModel> ViewModelsFrom(ObservableCollection <InputBinPresentationModelLink > links )
        {
            // Null or empty input yields a new empty collection, never null.
            if( links == null || links.Count == 0 ){
                return new ObservableCollection<InputBinViewModel>();
            }
            var retval = new ObservableCollection<InputBinViewModel >();
            foreach( var link in links )
            {
                var viewModel = ViewModelFrom( link );
                // Links with no registered view model are skipped: three links with one
                // unregistered give two view models.
                if( viewModel != null )
                {
                    retval.Add( viewModel );
                }
            }
            return retval;
        }
        //! viewModels から対応するリンクを取得
        public static ObservableCollection<InputBinPresentationModelLink > LinksFrom(ObservableCollection <InputBinViewModel > viewModels )
        {
            // Unlike ViewModelsFrom, null or empty input returns null here, so callers must check
            // for null.
            if( viewModels == null || viewModels.Count == 0 ){
                return null;
            }
            var retval = new ObservableCollection<InputBinPresentationModelLink >();
            foreach( var viewModel in viewModels )
            {
                retval.Add( (InputBinPresentationModelLink)viewModel.Link );
            }
            return retval;
        }
        //! このインスタンスがプレゼンテーションモデルから使用するデリゲートをインストール
        public static void InstallDelegates()
        {
            InputBinPresentationModelLink.InstallConstructedDelegate( ConstructedCallback );
            InputBinPresentationModelLink.InstallDestructingDelegate( DestructingCallback );
            InputBinPresentationModelLink.InstallNameChangedDelegate( NameChangedCallback );
        }
        //! ConstructedDelegate の実装
        private static void ConstructedCallback(IntPtr data)
        {
            // The new instance is not kept in a variable here; later callbacks find it through
            // ObjectViewModel.ViewModelFrom. AcceptsGarbageCollection stays false until
            // DestructingCallback sets it to true.
            var viewModel = new InputBinViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }

        //! DestructingDelegate の実装
        private static void DestructingCallback(IntPtr data)
        {
            var viewModel = (InputBinViewModel)ObjectViewModel.ViewModelFrom(data );
            // A pointer with no registered view model is ignored.
            if( viewModel != null )
            {
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose(); //  Disposeとは名前がついているが、単に削除データの回収
            }
        }
        //! NameChangedDelegate の実装
        private static void NameChangedCallback( IntPtr data )
        {
            var viewModel = (InputBinViewModel)ObjectViewModel.ViewModelFrom(data );
            if( viewModel != null )
            {
                // The new name is read from the link rather than passed in. NameChanged is used
                // instead of the Name setter, so the value is not written back to the link.
                viewModel.NameChanged(((InputBinPresentationModelLink)viewModel.Link).Name );
            }
        }
    }
}
