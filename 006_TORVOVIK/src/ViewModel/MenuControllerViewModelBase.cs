/*
 * Mirrors a native menu controller presentation model as a bindable view model that holds a
 * display area and the left-click and right-click menus. The constructor wraps the native pointer
 * in a MenuControllerPresentationModelLink, registers this instance as its callback data and
 * copies the current values from the link. Native changes arrive through the static callbacks
 * installed by InstallDelegates, which look the instance up from the data pointer, re-read the
 * value from the link and hand it to the matching Changed method. Only the display area can be
 * written from this side: its setter updates the local field first and then pushes the value's
 * link to the native link.
 */
using System;
using System.Collections.ObjectModel;
using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel
{
    public abstract class MenuControllerViewModelBase : VisualViewModel
    {

        /// <summary>
        /// Guards Dispose so that references are cleared and callback data is freed only once.
        /// </summary>
        private bool isDisposed_;

        /// <summary>
        /// PresentWindowとの相対絶対値<グローバル座標>の単位
        /// </summary>
        public RectDoubleViewModel DisplayArea_gunit
        {
            get
            {
                return displayArea_gunit_;
            }
            set
            {
                // object.Equals skips redundant writes; when the value differs, the field is
                // stored and PropertyChanged raised before the native link is written.
                if (!object.Equals(displayArea_gunit_, value))
                {
                    DisplayArea_gunitChanged(value);
                    GALNENIA.ViewModel.MenuControllerPresentationModelLink link = (GALNENIA.ViewModel.MenuControllerPresentationModelLink)Link;
                    // After an explicit Dispose, Link is null and only the local field changes;
                    // otherwise a null value reaches the link as null through value?.Link.
                    if (link != null)
                    {
                        (link).DisplayArea_gunit = (GALNENIA.ViewModel.RectDoublePresentationModelLink)value?.Link;
                    }
                }
            }
        }
        private RectDoubleViewModel displayArea_gunit_;
        /// <summary>
        /// DisplayArea_gunit の変更の通知を受信します。
        /// Link からの通知の受信以外の目的で、このメソッドを呼出さないでください。
        /// DisplayArea_gunit の変更には DisplayArea_gunit プロパティを使用します。
        /// </summary>
        public void DisplayArea_gunitChanged(RectDoubleViewModel displayArea_gunit)
        {
            // Called both by the setter and by DisplayArea_gunitChangedCallback. It never writes
            // to the link, so calling it directly changes only this side.
            displayArea_gunit_ = displayArea_gunit;
            RaisePropertyChanged("DisplayArea_gunit");
        }
        /// <summary>
        /// 左クリックメニュー
        /// </summary>
        public PreviewFloatingMenuViewModel LeftClickMenu
        {
            get { return leftClickMenu_; }
        }
        /// <summary>
        /// Has no setter; it changes only through LeftClickMenuChanged, which
        /// LeftClickMenuChangedCallback calls with the menu re-read from the link.
        /// </summary>
        private PreviewFloatingMenuViewModel leftClickMenu_;
        /// <summary>
        /// LeftClickMenu の変更の通知を受信します。
        /// Link からの通知の受信以外の目的で、このメソッドを呼出さないでください。
        /// </summary>
        public void LeftClickMenuChanged(PreviewFloatingMenuViewModel leftClickMenu)
        {
            leftClickMenu_ = leftClickMenu;
            RaisePropertyChanged("LeftClickMenu");
        }
        /// <summary>
        /// 右クリックメニュー
        /// </summary>
        public RightClickMenuViewModel RightClickMenu
        {
            get { return rightClickMenu_; }
        }
        private RightClickMenuViewModel rightClickMenu_;
        /// <summary>
        /// RightClickMenu の変更の通知を受信します。
        /// Link からの通知の受信以外の目的で、このメソッドを呼出さないでください。
        /// </summary>
        public virtual void RightClickMenuChanged(RightClickMenuViewModel rightClickMenu)
        {
            // Unlike the other Changed methods this one is virtual, so a subclass can react to a
            // new right-click menu; RightClickMenuChangedCallback calls it through the base type,
            // so an override also runs for native changes.
            rightClickMenu_ = rightClickMenu;
            RaisePropertyChanged("RightClickMenu");
        }

        /// <summary>
        /// C++側オブジェクトを指定して MenuControllerViewModelBase クラスの
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public MenuControllerViewModelBase(IntPtr presentationModel)
        {
            // The pointer is the one ConstructedCallback receives; the link wrapping it becomes
            // this instance's Link.
            GALNENIA.ViewModel.MenuControllerPresentationModelLink link = new GALNENIA.ViewModel.MenuControllerPresentationModelLink(presentationModel);
            Initialize(link);
        }
        /// <summary>
        /// MenuControllerViewModelBase クラスの
        /// 新しいインスタンスを初期化します。
        /// </summary>
        private void Initialize(GALNENIA.ViewModel.MenuControllerPresentationModelLink link)
        {
            // Link and CallbackData are set before anything else so that ViewModelFrom lookups
            // through this link already resolve to this instance. The fields below are assigned
            // directly, so construction raises no PropertyChanged.
            Link = link;
            (link).CallbackData = AllocCallbackData(this, link);
            // Each child value is resolved through its own type's ViewModelFrom from the link's
            // current value.
            displayArea_gunit_ = RectDoubleViewModelBase.ViewModelFrom(link.DisplayArea_gunit);
            leftClickMenu_ = PreviewFloatingMenuViewModelBase.ViewModelFrom(link.LeftClickMenu);
            rightClickMenu_ = RightClickMenuViewModelBase.ViewModelFrom(link.RightClickMenu);
        }


        /// <summary>
        /// このインスタンスが使用しているリソースを解放します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                // Only explicit disposal drops the menu references, selfPointer_ and Link;
                // FreeCallbackData below runs in both cases and pairs with AllocCallbackData in
                // Initialize.
                if (disposing)
                {
                    displayArea_gunit_ = null;
                    leftClickMenu_ = null;
                    rightClickMenu_ = null;

                    selfPointer_ = null;
                    Link = null;
                }

                FreeCallbackData();
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// 指定された Presentation model link のインスタンスから、対応する View model のインスタンスを取得します。
        /// この View model が取得できない場合は null を返します。
        /// </summary>
        /// <param name="link">Link</param>
        public static MenuControllerViewModel ViewModelFrom(GALNENIA.ViewModel.MenuControllerPresentationModelLink link)
        {
            // A null link returns null before CallbackData is read.
            if (link == null)
            {
                return null;
            }

            // Casts to the concrete MenuControllerViewModel that ConstructedCallback creates; a
            // null lookup result stays null.
            return (MenuControllerViewModel)ObjectViewModel.ViewModelFrom((link).CallbackData);
        }

        /// <summary>
        /// 指定されたリンクのリストから、対応する MenuControllerViewModel のコレクションを作成して返します。
        /// </summary>
        /// <param name="links">Link</param>
        public static ObservableCollection<MenuControllerViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.MenuControllerPresentationModelLink> links)
        {
            // Null or empty input yields a new empty collection, never null.
            if (links == null || links.Count == 0)
            {
                return new ObservableCollection<MenuControllerViewModel>();
            }

            ObservableCollection<MenuControllerViewModel> viewModels = new ObservableCollection<MenuControllerViewModel>();
            foreach (GALNENIA.ViewModel.MenuControllerPresentationModelLink link in links)
            {
                MenuControllerViewModel viewModel = ViewModelFrom(link);
                // Links without a registered view model are dropped, so the result may be shorter
                // than the input.
                if (viewModel != null)
                {
                    viewModels.Add(viewModel);
                }
            }
            return viewModels;
        }
        /// <summary>
        /// 指定された MenuControllerViewModel のリストから、対応する MenuControllerPresentationModelLink のリストを返します。
        /// </summary>
        /// <param name="viewModels">View model</param>
        public static ObservableCollection<GALNENIA.ViewModel.MenuControllerPresentationModelLink> LinksFrom(ObservableCollection<MenuControllerViewModel> viewModels)
        {
            // Returns null, not an empty collection, for null or empty input.
            if (viewModels == null || viewModels.Count == 0)
            {
                return null;
            }

            ObservableCollection<GALNENIA.ViewModel.MenuControllerPresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.MenuControllerPresentationModelLink>();
            foreach (MenuControllerViewModel viewModel in viewModels)
            {
                // A view model disposed with Link set to null contributes a null entry here.
                links.Add((GALNENIA.ViewModel.MenuControllerPresentationModelLink)(viewModel.Link));
            }
            return links;
        }


        /// <summary>
        /// ユニット側からのモデル生成、モデル破棄、Propertyの変更通知のための
        /// コールバック関数を登録します。
        /// </summary>
        public static void InstallDelegates()
        {
            // Hooks construction, destruction and the three property notifications; each callback
            // resolves its data pointer with ObjectViewModel.ViewModelFrom.
            GALNENIA.ViewModel.MenuControllerPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            GALNENIA.ViewModel.MenuControllerPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
            GALNENIA.ViewModel.MenuControllerPresentationModelLink.InstallDisplayArea_gunitChangedDelegate(DisplayArea_gunitChangedCallback);
            GALNENIA.ViewModel.MenuControllerPresentationModelLink.InstallLeftClickMenuChangedDelegate(LeftClickMenuChangedCallback);
            GALNENIA.ViewModel.MenuControllerPresentationModelLink.InstallRightClickMenuChangedDelegate(RightClickMenuChangedCallback);
        }
        /// <summary>
        /// 対象のモデルが生成されたことを、コールバックで受信します。
        /// </summary>
        private static void ConstructedCallback(IntPtr data)
        {
            // The instance is reachable afterwards only through its registered callback data, and
            // is marked as not accepting garbage collection until DestructingCallback resets the
            // flag.
            MenuControllerViewModel viewModel = new MenuControllerViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }

        /// <summary>
        /// 対象のモデルが破棄されることを、コールバックで受信します。
        /// </summary>
        private static void DestructingCallback(IntPtr data)
        {
            MenuControllerViewModelBase viewModel = (MenuControllerViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Resets the flag from ConstructedCallback and then disposes; unknown pointers are
                // ignored.
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        /// <summary>
        /// 対象のモデルの DisplayArea_gunit プロパティの変更を、コールバックで受信します。
        /// </summary>
        private static void DisplayArea_gunitChangedCallback(IntPtr data)
        {
            MenuControllerViewModelBase viewModel = (MenuControllerViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // The new area is re-read from the link and resolved to its view model, then
                // stored and announced without being written back to the link.
                viewModel.DisplayArea_gunitChanged(RectDoubleViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.MenuControllerPresentationModelLink)viewModel.Link).DisplayArea_gunit));
            }
        }

        /// <summary>
        /// 対象のモデルの LeftClickMenu プロパティの変更を、コールバックで受信します。
        /// </summary>
        private static void LeftClickMenuChangedCallback(IntPtr data)
        {
            MenuControllerViewModelBase viewModel = (MenuControllerViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Same pattern for the left-click menu: re-read from the link, resolve and store.
                viewModel.LeftClickMenuChanged(PreviewFloatingMenuViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.MenuControllerPresentationModelLink)viewModel.Link).LeftClickMenu));
            }
        }

        /// <summary>
        /// 対象のモデルの RightClickMenu プロパティの変更を、コールバックで受信します。
        /// </summary>
        private static void RightClickMenuChangedCallback(IntPtr data)
        {
            MenuControllerViewModelBase viewModel = (MenuControllerViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Passing through the virtual RightClickMenuChanged lets a subclass override see
                // every native change.
                viewModel.RightClickMenuChanged(RightClickMenuViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.MenuControllerPresentationModelLink)viewModel.Link).RightClickMenu));
            }
        }
    }
}
