/*
 * Mirrors a native margin-alignment presentation model as a bindable view model with an id, a name
 * and two flags that say whether the image rectangle's left and top edges may be changed. The
 * constructor wraps the pointer in a link, registers this instance as callback data and copies the
 * four values once. Id and Name are read-only here and change only through the callbacks that
 * InstallDelegates registers. The two flags also have setters that store the value, raise
 * PropertyChanged and then write it to the link. The native-side callbacks call the Changed
 * methods directly, so a value that comes from the link is not written back.
 */
using GALNENIA.ViewModel;
using System;
using System.Collections.ObjectModel;

namespace TORVOVIK.ViewModel
{
    /// <summary>余白の配置</summary>
    public class MarginAlignmentViewModel : ObjectViewModel
    {
        /// <summary>Id:識別子</summary>
        public int Id
        {
            get { return id_; }
        }

        /// <summary>Id:識別子</summary>
        public void IdChanged(int id)
        {
            // Called only by IdChangedCallback; there is no setter, so the id can't be changed
            // from the view side.
            this.id_ = id;
            RaisePropertyChanged("Id");
        }

        /// <summary>Name:名称</summary>
        public string Name
        {
            get { return name_; }
        }

        /// <summary>Name:名称</summary>
        public void NameChanged(string name)
        {
            // Called only by NameChangedCallback; the string is stored as the link returns it.
            this.name_ = name;
            RaisePropertyChanged("Name");
        }

        /// <summary>IsEnableChangeImageRectLeft:画像矩形(左)を変更可能か</summary>
        public bool IsEnableChangeImageRectLeft
        {
            get { return isEnableChangeImageRectLeft_; }
            set
            {
                // Object.Equals on two bools compares their values, so setting the current value
                // does nothing: no event is raised and nothing is written to the link.
                if (!Object.Equals(this.isEnableChangeImageRectLeft_, value))
                {
                    // The local field and the event come first and the link second; if Link is
                    // null, only the view model changes.
                    IsEnableChangeImageRectLeftChanged(value);
                    var link = (MarginAlignmentPresentationModelLink)Link;
                    if (link != null)
                    {
                        // Writing this link property passes the new flag to the presentation
                        // model.
                        link.IsEnableChangeImageRectLeft = value;
                    }
                }
            }
        }

        /// <summary>IsEnableChangeImageRectLeft:画像矩形(左)を変更可能か</summary>
        public void IsEnableChangeImageRectLeftChanged(bool isEnableChangeImageRectLeft)
        {
            // Called by both the setter and IsEnableChangeImageRectLeftChangedCallback; it neither
            // compares values nor touches the link, so the event is raised even for an unchanged
            // value.
            this.isEnableChangeImageRectLeft_ = isEnableChangeImageRectLeft;
            RaisePropertyChanged("IsEnableChangeImageRectLeft");
        }

        /// <summary>IsEnableChangeImageRectTop:画像矩形(上)を変更可能か</summary>
        public bool IsEnableChangeImageRectTop
        {
            get { return isEnableChangeImageRectTop_; }
            set
            {
                // Same guard as the left flag: an equal value causes no event and no write to the
                // link.
                if (!Object.Equals(this.isEnableChangeImageRectTop_, value))
                {
                    IsEnableChangeImageRectTopChanged(value);
                    var link = (MarginAlignmentPresentationModelLink)Link;
                    if (link != null)
                    {
                        // The view model is already updated when the link is written, so handlers
                        // see the new value first.
                        link.IsEnableChangeImageRectTop = value;
                    }
                }
            }
        }

        /// <summary>IsEnableChangeImageRectTop:画像矩形(上)を変更可能か</summary>
        public void IsEnableChangeImageRectTopChanged(bool isEnableChangeImageRectTop)
        {
            // Shared by the setter and the Top change callback; it has no equality check and does
            // not write to the link.
            this.isEnableChangeImageRectTop_ = isEnableChangeImageRectTop;
            RaisePropertyChanged("IsEnableChangeImageRectTop");
        }

        /// <summary>コンストラクタ</summary>
        public MarginAlignmentViewModel(IntPtr presentationModel)
        {
            // The constructor wraps the pointer; Initialize then sets Link and the callback data
            // before it reads the values.
            var link = new MarginAlignmentPresentationModelLink(presentationModel);
            Initialize(link);
        }

        /// <summary>初期化</summary>
        private void Initialize(MarginAlignmentPresentationModelLink link)
        {
            // ビューモデルにリンクを持たせる
            this.Link = link;

            // プレゼンテーションモデルにビューモデルを持たせる
            link.CallbackData = AllocCallbackData(this, link);

            // ビューモデルを作る
            id_ = link.Id;
            // These values are copied once here, and later updates arrive only through the change
            // callbacks.
            name_ = link.Name;
            isEnableChangeImageRectLeft_ = link.IsEnableChangeImageRectLeft;
            isEnableChangeImageRectTop_ = link.IsEnableChangeImageRectTop;
        }

        /// <summary>Id:識別子</summary>
        private int id_;
        /// <summary>Name:名称</summary>
        private string name_;
        /// <summary>IsEnableChangeImageRectLeft:画像矩形(左)を変更可能か</summary>
        private bool isEnableChangeImageRectLeft_;
        /// <summary>IsEnableChangeImageRectTop:画像矩形(上)を変更可能か</summary>
        private bool isEnableChangeImageRectTop_;
        /// <summary>disposedされたか</summary>
        private bool isDisposed_;

        /// <summary>デストラクタでなくDisposeで以下を処理する</summary>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                // Only selfPointer_ and Link are cleared, because the other fields are an int, a
                // string and bools with no child view models to release.
                if (disposing)
                {

                    selfPointer_ = null;
                    Link = null;
                }

                // Callback data is freed whether or not disposing is true, and only once because
                // of isDisposed_.
                FreeCallbackData();

                isDisposed_ = true;
            }
            // base.Dispose runs on every call, including repeated ones.
            base.Dispose(disposing);
        }

        /// <summary>対応するViewModelを返す。</summary>
        public static MarginAlignmentViewModel ViewModelFrom(MarginAlignmentPresentationModelLink link)
        {
            // A null link gives null.
            if (link == null)
                return null;

            // Found through the callback data that Initialize set on the link, then cast to this
            // type.
            return (MarginAlignmentViewModel)ViewModelFrom(((ObjectPresentationModelLink)link).CallbackData);
        }

        /// <summary>対応するViewModelのObservableCollectionを返す。</summary>
        public static ObservableCollection<MarginAlignmentViewModel> ViewModelsFrom(
            ObservableCollection<MarginAlignmentPresentationModelLink> links)
        {
            // Null or empty input gives a new empty collection, never null.
            if (links == null || links.Count == 0)
                return new ObservableCollection<MarginAlignmentViewModel>();

            var viewModels = new ObservableCollection<MarginAlignmentViewModel>();

            foreach (MarginAlignmentPresentationModelLink link in links)
            {
                MarginAlignmentViewModel viewModel = ViewModelFrom(link);

                // Links without a view model are dropped, so the output keeps the input order but
                // can be shorter.
                if (viewModel != null)
                    viewModels.Add(viewModel);
            }
            return viewModels;
        }

        /// <summary>対応するプレゼンテーションモデルリンクのObservableCollectionを返す。</summary>
        public static ObservableCollection<MarginAlignmentPresentationModelLink> LinksFrom(
            ObservableCollection<MarginAlignmentViewModel> viewModels)
        {
            // Null or empty input returns null here, unlike ViewModelsFrom, so callers must check
            // the result.
            if (viewModels == null || viewModels.Count == 0)
                return null;

            var links = new ObservableCollection<MarginAlignmentPresentationModelLink>();

            foreach (MarginAlignmentViewModel viewModel in viewModels)
                links.Add((MarginAlignmentPresentationModelLink)viewModel.Link);
            return links;
        }

        /// <summary>デリゲートをインストールする</summary>
        public static void InstallDelegates()
        {
            // Registers six callbacks: one for construction, one for destruction and one for each
            // of the four properties.
            MarginAlignmentPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            MarginAlignmentPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
            MarginAlignmentPresentationModelLink.InstallIdChangedDelegate(IdChangedCallback);
            MarginAlignmentPresentationModelLink.InstallNameChangedDelegate(NameChangedCallback);
            MarginAlignmentPresentationModelLink.InstallIsEnableChangeImageRectLeftChangedDelegate(IsEnableChangeImageRectLeftChangedCallback);
            MarginAlignmentPresentationModelLink.InstallIsEnableChangeImageRectTopChangedDelegate(IsEnableChangeImageRectTopChangedCallback);
        }

        /// <summary>Constructedコールバック関数</summary>
        private static void ConstructedCallback(IntPtr data)
        {
            // The instance is found later through the callback data registered in its constructor,
            // so it is not stored here.
            var viewModel = new MarginAlignmentViewModel(data);
            // It stays marked as not collectable until DestructingCallback resets the flag.
            viewModel.AcceptsGarbageCollection = false;
        }

        /// <summary>Destructingコールバック関数</summary>
        private static void DestructingCallback(IntPtr data)
        {
            var viewModel = (MarginAlignmentViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // The flag is reset before Dispose, and a pointer with no view model is ignored.
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        /// <summary>IdChangedコールバック関数</summary>
        private static void IdChangedCallback(IntPtr data)
        {
            var viewModel = (MarginAlignmentViewModel)ViewModelFrom(data);
            // The callback rereads the id from the link because the call carries only the pointer.
            if (viewModel != null)
                viewModel.IdChanged(((MarginAlignmentPresentationModelLink)viewModel.Link).Id);
        }

        /// <summary>NameChangedコールバック関数</summary>
        private static void NameChangedCallback(IntPtr data)
        {
            var viewModel = (MarginAlignmentViewModel)ViewModelFrom(data);
            // The name is likewise reread from the link.
            if (viewModel != null)
                viewModel.NameChanged(((MarginAlignmentPresentationModelLink)viewModel.Link).Name);
        }

        /// <summary>IsEnableChangeImageRectLeftChangedコールバック関数</summary>
        private static void IsEnableChangeImageRectLeftChangedCallback(IntPtr data)
        {
            var viewModel = (MarginAlignmentViewModel)ViewModelFrom(data);
            // A native-side change goes through the Changed method, not the setter, so the value
            // is not echoed back to the link.
            if (viewModel != null)
                viewModel.IsEnableChangeImageRectLeftChanged(((MarginAlignmentPresentationModelLink)viewModel.Link).IsEnableChangeImageRectLeft);
        }

        /// <summary>IsEnableChangeImageRectTopChangedコールバック関数</summary>
        private static void IsEnableChangeImageRectTopChangedCallback(IntPtr data)
        {
            var viewModel = (MarginAlignmentViewModel)ViewModelFrom(data);
            // Same as the left flag: the field is updated and the event raised, with no write to
            // the link.
            if (viewModel != null)
                viewModel.IsEnableChangeImageRectTopChanged(((MarginAlignmentPresentationModelLink)viewModel.Link).IsEnableChangeImageRectTop);
        }
    }
}
