/*
 * Mirrors a native margin presentation model whose four edges, left, top, right and bottom, are
 * each a Length100mmViewModel. The constructor wraps the pointer in a link, registers this
 * instance as callback data and maps each edge's child link to its view model once. Every edge
 * setter stores the new child, raises PropertyChanged and passes the child's own link to this
 * object's link. The native-side callbacks reread the edge link and map it back through
 * Length100mmViewModel.ViewModelFrom, calling the Changed methods directly, so values that arrive
 * from the native side are not written back.
 */
using GALNENIA.ViewModel;
using System;
using System.Collections.ObjectModel;

namespace TORVOVIK.ViewModel
{
    /// <summary>余白の長さ(100mm)</summary>
    public class MarginLength100mmViewModel : ObjectViewModel
    {
        /// <summary>Left:左端</summary>
        public Length100mmViewModel Left
        {
            get { return left_; }
            set
            {
                // Object.Equals is true for the same reference or for two nulls, and otherwise
                // asks the child's Equals; when it is true, nothing is raised or written.
                if (!Object.Equals(this.left_, value))
                {
                    // The field and the event are updated before the link, so if Link is null only
                    // the view model changes.
                    LeftChanged(value);
                    var link = (MarginLength100mmPresentationModelLink)Link;
                    if (link != null)
                    {
                        // The link receives the child's link, not the view model; a null value
                        // sends null because of the ?. operator.
                        link.Left = (Length100mmPresentationModelLink)value?.Link;
                    }
                }
            }
        }

        /// <summary>Left:左端</summary>
        public void LeftChanged(Length100mmViewModel left)
        {
            // This only replaces the reference, and the previous child is not disposed here.
            this.left_ = left;
            RaisePropertyChanged("Left");
        }

        /// <summary>Top:上端</summary>
        public Length100mmViewModel Top
        {
            get { return top_; }
            set
            {
                if (!Object.Equals(this.top_, value))
                {
                    TopChanged(value);
                    var link = (MarginLength100mmPresentationModelLink)Link;
                    if (link != null)
                    {
                        // Same as Left: the Top child's link is handed over, and null passes
                        // through as null.
                        link.Top = (Length100mmPresentationModelLink)value?.Link;
                    }
                }
            }
        }

        /// <summary>Top:上端</summary>
        public void TopChanged(Length100mmViewModel top)
        {
            // Shared by the Top setter and TopChangedCallback, with no comparison and no write to
            // the link.
            this.top_ = top;
            RaisePropertyChanged("Top");
        }

        /// <summary>Right:右端</summary>
        public Length100mmViewModel Right
        {
            get { return right_; }
            set
            {
                if (!Object.Equals(this.right_, value))
                {
                    RightChanged(value);
                    var link = (MarginLength100mmPresentationModelLink)Link;
                    if (link != null)
                    {
                        // The Right child's link is handed to the presentation model, and null
                        // passes through as null.
                        link.Right = (Length100mmPresentationModelLink)value?.Link;
                    }
                }
            }
        }

        /// <summary>Right:右端</summary>
        public void RightChanged(Length100mmViewModel right)
        {
            // Shared by the Right setter and RightChangedCallback, so the event fires even for the
            // same reference.
            this.right_ = right;
            RaisePropertyChanged("Right");
        }

        /// <summary>Bottom:下端</summary>
        public Length100mmViewModel Bottom
        {
            get { return bottom_; }
            set
            {
                if (!Object.Equals(this.bottom_, value))
                {
                    BottomChanged(value);
                    var link = (MarginLength100mmPresentationModelLink)Link;
                    if (link != null)
                    {
                        // The Bottom child's link is handed to the presentation model, and null
                        // passes through as null.
                        link.Bottom = (Length100mmPresentationModelLink)value?.Link;
                    }
                }
            }
        }

        /// <summary>Bottom:下端</summary>
        public void BottomChanged(Length100mmViewModel bottom)
        {
            // Shared by the Bottom setter and BottomChangedCallback.
            this.bottom_ = bottom;
            RaisePropertyChanged("Bottom");
        }

        /// <summary>コンストラクタ</summary>
        public MarginLength100mmViewModel(IntPtr presentationModel)
        {
            // The constructor only wraps the pointer; Initialize sets Link and the callback data
            // before the edges are read.
            var link = new MarginLength100mmPresentationModelLink(presentationModel);
            Initialize(link);
        }

        /// <summary>初期化</summary>
        private void Initialize(MarginLength100mmPresentationModelLink link)
        {
            // ビューモデルにリンクを持たせる
            this.Link = link;

            // プレゼンテーションモデルにビューモデルを持たせる
            link.CallbackData = AllocCallbackData(this, link);

            // ビューモデルを作る
            left_ = Length100mmViewModel.ViewModelFrom(link.Left);
            // Each edge field holds whatever Length100mmViewModel.ViewModelFrom returns for that
            // child link at construction time.
            top_ = Length100mmViewModel.ViewModelFrom(link.Top);
            right_ = Length100mmViewModel.ViewModelFrom(link.Right);
            bottom_ = Length100mmViewModel.ViewModelFrom(link.Bottom);
        }

        /// <summary>Left:左端</summary>
        private Length100mmViewModel left_;
        /// <summary>Top:上端</summary>
        private Length100mmViewModel top_;
        /// <summary>Right:右端</summary>
        private Length100mmViewModel right_;
        /// <summary>Bottom:下端</summary>
        private Length100mmViewModel bottom_;
        /// <summary>disposedされたか</summary>
        private bool isDisposed_;

        /// <summary>デストラクタでなくDisposeで以下を処理する</summary>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                if (disposing)
                {
                    // The edge references are dropped but not disposed here, and this happens only
                    // when disposing is true.
                    left_ = null;
                    top_ = null;
                    right_ = null;
                    bottom_ = null;

                    selfPointer_ = null;
                    Link = null;
                }

                // Callback data is freed on both paths, and only once because of isDisposed_.
                FreeCallbackData();

                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }

        /// <summary>対応するViewModelを返す。</summary>
        public static MarginLength100mmViewModel ViewModelFrom(MarginLength100mmPresentationModelLink link)
        {
            // A null link gives null.
            if (link == null)
                return null;

            // Found through the callback data that Initialize set on the link, then cast to this
            // type.
            return (MarginLength100mmViewModel)ViewModelFrom(((ObjectPresentationModelLink)link).CallbackData);
        }

        /// <summary>対応するViewModelのObservableCollectionを返す。</summary>
        public static ObservableCollection<MarginLength100mmViewModel> ViewModelsFrom(
            ObservableCollection<MarginLength100mmPresentationModelLink> links)
        {
            // Null or empty input gives a new empty collection rather than null.
            if (links == null || links.Count == 0)
                return new ObservableCollection<MarginLength100mmViewModel>();

            var viewModels = new ObservableCollection<MarginLength100mmViewModel>();

            foreach (MarginLength100mmPresentationModelLink link in links)
            {
                MarginLength100mmViewModel viewModel = ViewModelFrom(link);

                // Links without a view model are skipped, so two links of which one has no view
                // model give a one-item collection.
                if (viewModel != null)
                    viewModels.Add(viewModel);
            }
            return viewModels;
        }

        /// <summary>対応するプレゼンテーションモデルリンクのObservableCollectionを返す。</summary>
        public static ObservableCollection<MarginLength100mmPresentationModelLink> LinksFrom(
            ObservableCollection<MarginLength100mmViewModel> viewModels)
        {
            // Null or empty input returns null here, so callers must handle that case separately
            // from ViewModelsFrom.
            if (viewModels == null || viewModels.Count == 0)
                return null;

            var links = new ObservableCollection<MarginLength100mmPresentationModelLink>();

            foreach (MarginLength100mmViewModel viewModel in viewModels)
                links.Add((MarginLength100mmPresentationModelLink)viewModel.Link);
            return links;
        }

        /// <summary>デリゲートをインストールする</summary>
        public static void InstallDelegates()
        {
            // Registers six callbacks: construction, destruction and one for each edge.
            MarginLength100mmPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            MarginLength100mmPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
            MarginLength100mmPresentationModelLink.InstallLeftChangedDelegate(LeftChangedCallback);
            MarginLength100mmPresentationModelLink.InstallTopChangedDelegate(TopChangedCallback);
            MarginLength100mmPresentationModelLink.InstallRightChangedDelegate(RightChangedCallback);
            MarginLength100mmPresentationModelLink.InstallBottomChangedDelegate(BottomChangedCallback);
        }

        /// <summary>Constructedコールバック関数</summary>
        private static void ConstructedCallback(IntPtr data)
        {
            // The constructor registers the new instance as callback data, which is how the later
            // callbacks find it.
            var viewModel = new MarginLength100mmViewModel(data);
            // Kept uncollectable until DestructingCallback resets the flag before disposing.
            viewModel.AcceptsGarbageCollection = false;
        }

        /// <summary>Destructingコールバック関数</summary>
        private static void DestructingCallback(IntPtr data)
        {
            var viewModel = (MarginLength100mmViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // The flag is reversed and then Dispose frees the callback data; an unknown
                // pointer is ignored.
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        /// <summary>LeftChangedコールバック関数</summary>
        private static void LeftChangedCallback(IntPtr data)
        {
            var viewModel = (MarginLength100mmViewModel)ViewModelFrom(data);
            // Rereads the left child link from this object's link and maps it to its view model;
            // the setter is bypassed, so nothing is written back.
            if (viewModel != null)
                viewModel.LeftChanged(Length100mmViewModel.ViewModelFrom(((MarginLength100mmPresentationModelLink)viewModel.Link).Left));
        }

        /// <summary>TopChangedコールバック関数</summary>
        private static void TopChangedCallback(IntPtr data)
        {
            var viewModel = (MarginLength100mmViewModel)ViewModelFrom(data);
            // Same as Left for the top edge.
            if (viewModel != null)
                viewModel.TopChanged(Length100mmViewModel.ViewModelFrom(((MarginLength100mmPresentationModelLink)viewModel.Link).Top));
        }

        /// <summary>RightChangedコールバック関数</summary>
        private static void RightChangedCallback(IntPtr data)
        {
            var viewModel = (MarginLength100mmViewModel)ViewModelFrom(data);
            // Same as Left for the right edge.
            if (viewModel != null)
                viewModel.RightChanged(Length100mmViewModel.ViewModelFrom(((MarginLength100mmPresentationModelLink)viewModel.Link).Right));
        }

        /// <summary>BottomChangedコールバック関数</summary>
        private static void BottomChangedCallback(IntPtr data)
        {
            var viewModel = (MarginLength100mmViewModel)ViewModelFrom(data);
            // Same as Left for the bottom edge.
            if (viewModel != null)
                viewModel.BottomChanged(Length100mmViewModel.ViewModelFrom(((MarginLength100mmPresentationModelLink)viewModel.Link).Bottom));
        }
    }
}
