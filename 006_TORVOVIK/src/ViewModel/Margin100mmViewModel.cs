/*
 * Mirrors a native margin object's four sides, each a Length100mmViewModel, and keeps them in step
 * with the native side in both directions. Construction wraps the native pointer in a link and
 * registers this instance and the link under one callback handle. It then resolves each side's
 * view model from that side's own link. Each side setter updates its field, raises PropertyChanged
 * and writes the side's link to the native object. Native changes arrive through one callback per
 * side, which re-resolves that side only and notifies without writing back.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;

using System.Collections.ObjectModel;

using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// Margin100mmViewModelクラスです。
    /// </summary>
    public class Margin100mmViewModel : ObjectViewModel
    {
        #region Fields

        /// <summary>
        /// 破棄済みフラグ
        /// </summary>
        private bool isDisposed_;

        /// <summary>
        /// 左マージン
        /// </summary>
        private Length100mmViewModel left_;

        /// <summary>
        /// 上マージン
        /// </summary>
        private Length100mmViewModel top_;

        /// <summary>
        /// 右マージン
        /// </summary>
        private Length100mmViewModel right_;

        /// <summary>
        /// 下マージン
        /// </summary>
        private Length100mmViewModel bottom_;
        #endregion

        #region Public properties
        /// <summary>
        /// 左マージンを取得説定します。
        /// </summary>
        public Length100mmViewModel Left
        {
            get
            {
                return this.left_;
            }
            set
            {
                // A side equal to the current one is ignored: no notification and no native write.
                if (!object.Equals(this.left_, value))
                {
                    // The field and notification come first. The link write is skipped when Link
                    // is null or not a margin link, as after Dispose.
                    LeftChanged(value);
                    var link = this.Link as Margin100mmPresentationModelLink;
                    if (link != null)
                    {
                        // Null clears the native left side; otherwise the side's own link is
                        // passed, so the native margin refers to the same length object.
                        link.Left = (Length100mmPresentationModelLink)(value?.Link);
                    }
                }
            }
        }

        /// <summary>
        /// Leftの変更関数
        /// </summary>
        public void LeftChanged(Length100mmViewModel left)
        {
            // Updates only the managed field and notifies; both the setter and LeftChangedCallback
            // use it.
            this.left_ = left;
            RaisePropertyChanged("Left");
        }
        /// <summary>
        /// 上マージンを取得説定します。
        /// </summary>
        public Length100mmViewModel Top
        {
            get
            {
                return this.top_;
            }
            set
            {
                // Same rule as Left: an equal value causes no notification and no write.
                if (!object.Equals(this.top_, value))
                {
                    // Notification comes before the link write, which is skipped when Link is
                    // null.
                    TopChanged(value);
                    var link = this.Link as Margin100mmPresentationModelLink;
                    if (link != null)
                    {
                        // Null clears the native top side; otherwise the side's link is written.
                        link.Top = (Length100mmPresentationModelLink)(value?.Link);
                    }
                }
            }
        }

        /// <summary>
        /// Topの変更関数
        /// </summary>
        public void TopChanged(Length100mmViewModel top)
        {
            // A managed-only update, shared by the setter and TopChangedCallback.
            this.top_ = top;
            RaisePropertyChanged("Top");
        }
        /// <summary>
        /// 右マージンを取得説定します。
        /// </summary>
        public Length100mmViewModel Right
        {
            get
            {
                return this.right_;
            }
            set
            {
                // An equal value is ignored, with no notification and no native write.
                if (!object.Equals(this.right_, value))
                {
                    RightChanged(value);
                    var link = this.Link as Margin100mmPresentationModelLink;
                    if (link != null)
                    {
                        // Null clears the native right side; otherwise the side's link is written.
                        link.Right = (Length100mmPresentationModelLink)(value?.Link);
                    }
                }
            }
        }

        /// <summary>
        /// Rightの変更関数
        /// </summary>
        public void RightChanged(Length100mmViewModel right)
        {
            // A managed-only update, shared by the setter and RightChangedCallback.
            this.right_ = right;
            RaisePropertyChanged("Right");
        }
        /// <summary>
        /// 下マージンを取得説定します。
        /// </summary>
        public Length100mmViewModel Bottom
        {
            get
            {
                return this.bottom_;
            }
            set
            {
                // An equal value is ignored, with no notification and no native write.
                if (!object.Equals(this.bottom_, value))
                {
                    BottomChanged(value);
                    var link = this.Link as Margin100mmPresentationModelLink;
                    if (link != null)
                    {
                        // Null clears the native bottom side; otherwise the side's link is
                        // written.
                        link.Bottom = (Length100mmPresentationModelLink)(value?.Link);
                    }
                }
            }
        }

        /// <summary>
        /// Bottomの変更関数
        /// </summary>
        public void BottomChanged(Length100mmViewModel bottom)
        {
            // A managed-only update, shared by the setter and BottomChangedCallback.
            this.bottom_ = bottom;
            RaisePropertyChanged("Bottom");
        }
        #endregion

        #region Constructor and Initializer

        /// <summary>
        /// Margin100mmViewModelクラスのコンストラクタです。
        /// </summary>
        public Margin100mmViewModel(System.IntPtr presentationModel)
        {
            // presentationModel is the native margin pointer, supplied by ConstructedCallback.
            var link = new Margin100mmPresentationModelLink(presentationModel);
            Initialize(link);
        }

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        private void Initialize(Margin100mmPresentationModelLink link)
        {
            // Link and handle are set before the sides are read, so later callbacks for this link
            // resolve here. The sides are stored without PropertyChanged, since nothing can be
            // bound yet during construction.
            this.Link = link;
            link.CallbackData = AllocCallbackData(this, link);
            // Each side is looked up through its own link's callback handle; no side view model is
            // created here.
            this.left_ = Length100mmViewModel.ViewModelFrom(link.Left);
            this.top_ = Length100mmViewModel.ViewModelFrom(link.Top);
            this.right_ = Length100mmViewModel.ViewModelFrom(link.Right);
            this.bottom_ = Length100mmViewModel.ViewModelFrom(link.Bottom);
        }

        protected override void Dispose(bool disposing)
        {
            // The body runs once. Side references, self-reference and link are dropped only when
            // disposing, while the callback handle is freed on both paths; the side view models
            // themselves are not disposed here.
            if (!this.isDisposed_)
            {
                if (disposing)
                {
                    this.left_ = null;
                    this.top_ = null;
                    this.right_ = null;
                    this.bottom_ = null;
                    this.selfPointer_ = null;
                    this.Link = null;
                }

                FreeCallbackData();

                this.isDisposed_ = true;
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Public method

        /// <summary>
        /// A null link gives null; otherwise the link's callback handle resolves to the instance
        /// registered by Initialize.
        /// </summary>
        public static Margin100mmViewModel ViewModelFrom(Margin100mmPresentationModelLink link)
        {
            if (link == null)
            {
                return null;
            }

            // リンクのコールバック情報から、View Modelオブジェクトを取得
            return (Margin100mmViewModel)ViewModelFrom(link.CallbackData);
        }

        /// <summary>
        /// Never null: null or empty input yields an empty collection and unresolved links are
        /// skipped, so four links with one unresolved give three items.
        /// </summary>
        public static ObservableCollection<Margin100mmViewModel> ViewModelsFrom(ObservableCollection<Margin100mmPresentationModelLink> links)
        {
            if (null == links || 0 == links.Count)
            {
                return new ObservableCollection<Margin100mmViewModel>();
            }

            ObservableCollection<Margin100mmViewModel> viewModels = new ObservableCollection<Margin100mmViewModel>();

            foreach (Margin100mmPresentationModelLink link in links)
            {
                Margin100mmViewModel viewModel = ViewModelFrom(link);
                if (viewModel != null)
                {
                    viewModels.Add(viewModel);
                }
            }
            return viewModels;
        }

        /// <summary>
        /// Null or empty input yields null. Each element's Link is cast, so a disposed element adds
        /// null and a null element throws NullReferenceException.
        /// </summary>
        public static ObservableCollection<Margin100mmPresentationModelLink> LinksFrom(ObservableCollection<Margin100mmViewModel> viewModels)
        {
            if (null == viewModels || 0 == viewModels.Count)
            {
                return null;
            }

            ObservableCollection<Margin100mmPresentationModelLink> links = new ObservableCollection<Margin100mmPresentationModelLink>();

            foreach (Margin100mmViewModel viewModel in viewModels)
            {
                links.Add((Margin100mmPresentationModelLink)viewModel.Link);
            }

            return links;
        }
        #endregion

        #region Callbacks

        /// <summary>
        /// View Model, リンクオブジェクトのコールバック設定を行います。
        /// </summary>
        public static void InstallDelegates()
        {
            // Six handlers are installed: construction, destruction, and one change handler per
            // side. Construction receives the native pointer, and the rest receive the callback
            // handle.
            Margin100mmPresentationModelLink.InstallConstructedDelegate(
                new ObjectPresentationModelLink.CallbackDelegate(ConstructedCallback));
            Margin100mmPresentationModelLink.InstallDestructingDelegate(
                new ObjectPresentationModelLink.CallbackDelegate(DestructingCallback));
            Margin100mmPresentationModelLink.InstallLeftChangedDelegate(
                new ObjectPresentationModelLink.CallbackDelegate(LeftChangedCallback));
            Margin100mmPresentationModelLink.InstallTopChangedDelegate(
                new ObjectPresentationModelLink.CallbackDelegate(TopChangedCallback));
            Margin100mmPresentationModelLink.InstallRightChangedDelegate(
                new ObjectPresentationModelLink.CallbackDelegate(RightChangedCallback));
            Margin100mmPresentationModelLink.InstallBottomChangedDelegate(
                new ObjectPresentationModelLink.CallbackDelegate(BottomChangedCallback));
        }

        private static void ConstructedCallback(System.IntPtr data)
        {
            // The constructor registers the instance, and the self-reference is kept until the
            // destructing callback clears it.
            var viewModel = new Margin100mmViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }

        private static void DestructingCallback(System.IntPtr data)
        {
            // A handle that resolves to nothing makes this callback do nothing.
            var viewModel = (Margin100mmViewModel)ViewModelFrom(data);
            if(viewModel != null)
            {
                // The self-reference is cleared before Dispose frees the handle.
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        private static void LeftChangedCallback(System.IntPtr data)
        {
            var viewModel = (Margin100mmViewModel)ViewModelFrom(data);
            if(viewModel != null)
            {
                // Re-resolves only the left side from the link and calls LeftChanged directly, so
                // nothing is written back to the native object.
                viewModel.LeftChanged(Length100mmViewModel.ViewModelFrom(((Margin100mmPresentationModelLink)(viewModel.Link)).Left));
            }
        }

        private static void TopChangedCallback(System.IntPtr data)
        {
            var viewModel = (Margin100mmViewModel)ViewModelFrom(data);
            if(viewModel != null)
            {
                // Only the top side is re-resolved and notified; the other three sides are left
                // untouched.
                viewModel.TopChanged(Length100mmViewModel.ViewModelFrom(((Margin100mmPresentationModelLink)(viewModel.Link)).Top));
            }
        }

        private static void RightChangedCallback(System.IntPtr data)
        {
            var viewModel = (Margin100mmViewModel)ViewModelFrom(data);
            if(viewModel != null)
            {
                // Only the right side is re-resolved and notified, with no write back to the link.
                viewModel.RightChanged(Length100mmViewModel.ViewModelFrom(((Margin100mmPresentationModelLink)(viewModel.Link)).Right));
            }
        }

        private static void BottomChangedCallback(System.IntPtr data)
        {
            var viewModel = (Margin100mmViewModel)ViewModelFrom(data);
            if(viewModel != null)
            {
                // Only the bottom side is re-resolved and notified, with no write back to the
                // link.
                viewModel.BottomChanged(Length100mmViewModel.ViewModelFrom(((Margin100mmPresentationModelLink)(viewModel.Link)).Bottom));
            }
        }
        #endregion
    }
}
