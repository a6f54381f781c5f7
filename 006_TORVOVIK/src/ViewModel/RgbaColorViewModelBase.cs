/*
 * Mirrors one native RGBA colour object as four bindable byte channels and keeps both sides in
 * step. The constructor wraps a native pointer in a RgbaColorPresentationModelLink, attaches this
 * instance to the link as callback data, and seeds the four channel fields from the link. Writes
 * from the UI go through the property setters, which update the field, raise a change notice and
 * then write the link. Changes on the native side arrive through static callbacks that
 * InstallDelegates registers; these find the instance from the pointer and call only the matching
 * ...Changed method, so nothing is echoed back to the link.
 */
using GALNENIA.ViewModel;
using System.Collections.ObjectModel;

namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// RgbaColorをバインディングするための抽象ViewModel
    /// </summary>
    public abstract class RgbaColorViewModelBase : ObjectViewModel
    {
        /// <summary>
        /// Guards Dispose so that clearing references and FreeCallbackData happen once per
        /// instance; later calls only reach base.Dispose.
        /// </summary>
        private bool isDisposed_;

        /// <summary>
        /// Channel caches, each 0 to 255, are seeded directly in Initialize and afterwards changed
        /// only through the ...Changed methods.
        /// </summary>
        private byte alpha_;

        private byte red_;

        private byte green_;

        private byte blue_;

        /// <summary>
        /// 透過色
		/// </summary>
        public byte Alpha
        {
            get
            {
                return alpha_;
            }
            set
            {
                // object.Equals on two boxed bytes compares values, so assigning 128 over 128 does
                // nothing: no notice is raised and nothing is written to the link.
                if (!object.Equals(alpha_, value))
                {
                    // The cache and the notice are updated before the link write, so bindings see
                    // the new value even when Link is null or of another type and the write is
                    // skipped.
                    AlphaChanged(value);

                    RgbaColorPresentationModelLink link = Link as RgbaColorPresentationModelLink;
                    if (link != null)
                        link.Alpha = value;
                }
            }
        }

        /// <summary>
        /// <see cref="Alpha"/>の変更時に実行されます。
		/// </summary>
        public void AlphaChanged(byte alpha)
        {
            // Sets the cache and raises the notice without touching the link. It has no equality
            // check, so AlphaChangedCallback raises the notice even for a repeated value.
            alpha_ = alpha;
            RaisePropertyChanged("Alpha");
        }

        /// <summary>
        /// 赤
		/// </summary>
        public byte Red
        {
            get
            {
                return red_;
            }
            set
            {
                // Same path as Alpha: ignore an equal value, update cache and notice through
                // RedChanged, then write link.Red if the link is present.
                if (!object.Equals(red_, value))
                {
                    RedChanged(value);

                    RgbaColorPresentationModelLink link = Link as RgbaColorPresentationModelLink;
                    if (link != null)
                        link.Red = value;
                }
            }
        }

        /// <summary>
        /// <see cref="Red"/>の変更時に実行されます。
		/// </summary>
        public void RedChanged(byte red)
        {
            // Shared by the Red setter and RedChangedCallback; only the setter also writes the
            // link.
            red_ = red;
            RaisePropertyChanged("Red");
        }

        /// <summary>
        /// 緑
		/// </summary>
        public byte Green
        {
            get
            {
                return green_;
            }
            set
            {
                // Same compare, cache, notify and link-write sequence as the other channels, for
                // green.
                if (!object.Equals(green_, value))
                {
                    GreenChanged(value);

                    RgbaColorPresentationModelLink link = Link as RgbaColorPresentationModelLink;
                    if (link != null)
                        link.Green = value;
                }
            }
        }

        /// <summary>
        /// <see cref="Green"/>の変更時に実行されます。
		/// </summary>
        public void GreenChanged(byte green)
        {
            green_ = green;
            RaisePropertyChanged("Green");
        }

        /// <summary>
        /// 青
		/// </summary>
        public byte Blue
        {
            get
            {
                return blue_;
            }
            set
            {
                // Same compare, cache, notify and link-write sequence as the other channels, for
                // blue.
                if (!object.Equals(blue_, value))
                {
                    BlueChanged(value);

                    RgbaColorPresentationModelLink link = Link as RgbaColorPresentationModelLink;
                    if (link != null)
                        link.Blue = value;
                }
            }
        }

        /// <summary>
        /// <see cref="Blue"/>の変更時に実行されます。
		/// </summary>
        public void BlueChanged(byte blue)
        {
            blue_ = blue;
            RaisePropertyChanged("Blue");
        }

        /// <summary>
        /// プレゼンテーションモデルへのポインタから、<see cref="RgbaColorViewModelBase"/>型のインスタンスを初期化します。
        /// </summary>
        public RgbaColorViewModelBase(System.IntPtr presentationModel)
        {
            // Until Initialize runs, all four fields are 0, so the link must be wrapped and read
            // before the instance is used.
            RgbaColorPresentationModelLink link = new RgbaColorPresentationModelLink(presentationModel);
            Initialize(link);
        }

        /// <summary>
        /// チャネルデータおよび各プロパティの初期値を設定します。
        /// </summary>
        private void Initialize(RgbaColorPresentationModelLink link)
        {
            // Link is assigned first so that AllocCallbackData attaches this instance to the
            // current link; ViewModelFrom(link) later reads link.CallbackData to find it again.
            Link = link;
            Link.CallbackData = AllocCallbackData(this, link);

            // The fields are written directly rather than through the setters, so construction
            // raises no notices and writes nothing back to the link.
            alpha_ = link.Alpha;
            red_ = link.Red;
            green_ = link.Green;
            blue_ = link.Blue;
        }

        /// <summary>
        /// リソースの開放を行います。
        /// </summary>
        /// <param name="disposing">リソースの開放を行う場合はtrue、それ以外の場合はfalse。</param>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                if (disposing)
                {
                    // Managed references are dropped only when disposing is true, but
                    // FreeCallbackData below runs on both paths.
                    selfPointer_ = null;
                    Link = null;
                }

                FreeCallbackData();
                isDisposed_ = true;
            }
            // base.Dispose runs on every call, including repeats after isDisposed_ is already set.
            base.Dispose(disposing);
        }

        /// <summary>
        /// <see cref="RgbaColorPresentationModelLink"/>から<see cref="RgbaColorViewModel"/>
        /// のインスタンスを取得します。コールバックデータが存在しない場合は、nullが返されます。
        /// </summary>
        public static RgbaColorViewModel ViewModelFrom(RgbaColorPresentationModelLink link)
        {
            // A null link gives null. Otherwise the instance comes from link.CallbackData, and the
            // as cast yields null if the result is not a RgbaColorViewModel.
            if (link == null)
                return null;

            return ViewModelFrom(link.CallbackData) as RgbaColorViewModel;
        }

        /// <summary>
        /// <see cref="RgbaColorPresentationModelLink"/>コレクションから<see cref="RgbaColorViewModel"/>コレクションを取得します。
        /// </summary>
        public static ObservableCollection<RgbaColorViewModel> ViewModelsFrom(ObservableCollection<RgbaColorPresentationModelLink> links)
        {
            // Null or empty input returns a new empty collection, never null.
            if (links == null || links.Count == 0)
                return new ObservableCollection<RgbaColorViewModel>();

            ObservableCollection<RgbaColorViewModel> retVal = new ObservableCollection<RgbaColorViewModel>();
            foreach (RgbaColorPresentationModelLink link in links)
            {
                // Links without a view model are skipped, so three links, one of them unmatched,
                // yield two items.
                RgbaColorViewModel newItem = ViewModelFrom(link);
                if (newItem != null)
                    retVal.Add(newItem);
            }
            return retVal;
        }

        /// <summary>
        /// <see cref="RgbaColorViewModel"/>コレクションから<see cref="RgbaColorPresentationModelLink"/>コレクションを取得します。
        /// </summary>
        public static ObservableCollection<RgbaColorPresentationModelLink> LinksFrom(ObservableCollection<RgbaColorViewModel> viewModels)
        {
            // Unlike ViewModelsFrom, null or empty input returns null here rather than an empty
            // collection.
            if (viewModels == null || viewModels.Count == 0)
                return null;

            ObservableCollection<RgbaColorPresentationModelLink> retVal = new ObservableCollection<RgbaColorPresentationModelLink>();
            foreach (RgbaColorViewModel vm in viewModels)
                retVal.Add(vm.Link as RgbaColorPresentationModelLink);
            return retVal;
        }

        /// <summary>
        /// <see cref="RgbaColorPresentationModelLink"/>が関連づけられているライブラリにDelegateを設定する。
        /// </summary>
        public static void InstallDelegates()
        {
            // Registers six static handlers with the link type: one for construction, one for
            // destruction and one for each channel.
            RgbaColorPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            RgbaColorPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
            RgbaColorPresentationModelLink.InstallAlphaChangedDelegate(AlphaChangedCallback);
            RgbaColorPresentationModelLink.InstallRedChangedDelegate(RedChangedCallback);
            RgbaColorPresentationModelLink.InstallGreenChangedDelegate(GreenChangedCallback);
            RgbaColorPresentationModelLink.InstallBlueChangedDelegate(BlueChangedCallback);
        }

        private static void ConstructedCallback(System.IntPtr data)
        {
            // The new instance is not kept in a field here; Initialize attaches it to the link's
            // callback data, which is how the other callbacks find it. AcceptsGarbageCollection
            // stays false until DestructingCallback sets it back.
            RgbaColorViewModel vm = new RgbaColorViewModel(data);
            vm.AcceptsGarbageCollection = false;
        }

        private static void DestructingCallback(System.IntPtr data)
        {
            RgbaColorViewModelBase vm = ViewModelFrom(data) as RgbaColorViewModelBase;
            if (vm != null)
            {
                // Sets AcceptsGarbageCollection back to true, undoing the false from
                // ConstructedCallback, before the instance is disposed. An unknown pointer is
                // ignored.
                vm.AcceptsGarbageCollection = true;
                vm.Dispose();
            }
        }

        private static void AlphaChangedCallback(System.IntPtr data)
        {
            RgbaColorViewModelBase vm = ViewModelFrom(data) as RgbaColorViewModelBase;
            // Reads the current value from the link and calls AlphaChanged instead of the Alpha
            // setter, so the value is cached and announced but never written back.
            if (vm != null)
                vm.AlphaChanged((vm.Link as RgbaColorPresentationModelLink).Alpha);
        }

        private static void RedChangedCallback(System.IntPtr data)
        {
            RgbaColorViewModelBase vm = ViewModelFrom(data) as RgbaColorViewModelBase;
            // Same lookup and non-echoing update as AlphaChangedCallback, for red.
            if (vm != null)
                vm.RedChanged((vm.Link as RgbaColorPresentationModelLink).Red);
        }

        private static void GreenChangedCallback(System.IntPtr data)
        {
            RgbaColorViewModelBase vm = ViewModelFrom(data) as RgbaColorViewModelBase;
            // Same lookup and non-echoing update as AlphaChangedCallback, for green.
            if (vm != null)
                vm.GreenChanged((vm.Link as RgbaColorPresentationModelLink).Green);
        }

        private static void BlueChangedCallback(System.IntPtr data)
        {
            RgbaColorViewModelBase vm = ViewModelFrom(data) as RgbaColorViewModelBase;
            // Same lookup and non-echoing update as AlphaChangedCallback, for blue.
            if (vm != null)
                vm.BlueChanged((vm.Link as RgbaColorPresentationModelLink).Blue);
        }
    }
}
