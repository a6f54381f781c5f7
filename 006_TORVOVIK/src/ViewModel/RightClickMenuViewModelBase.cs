/*
 * Mirrors a native right-click menu object as a bindable show flag, a display position and a list
 * of menu items, plus a command that reports the chosen item. The constructor wraps a pointer in a
 * RightClickMenuPresentationModelLink, attaches this instance as callback data, and maps the
 * link's position and item objects to existing view models. Setters update the field, raise a
 * notice and push to the link, turning view models back into links. Static callbacks from
 * InstallDelegates map the link's current objects to view models and call only the ...Changed
 * methods. The command forwards an item index to link.SelectMenu.
 */
using TORVOVIK.View.Interactions.Commands;
using GALNENIA.ViewModel;
using System;
using System.Collections.ObjectModel;

namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// RightClickMenuバインディングするための抽象ViewModel
    /// </summary>
    public abstract class RightClickMenuViewModelBase : VisualViewModel
    {
        /// <summary>
        /// Makes Dispose's reference clearing, command disposal and FreeCallbackData happen once.
        /// </summary>
        private bool isDisposed_;

        private bool isShow_;

        /// <summary>
        /// Holds view models, not links: the setter turns the value into a link for the native
        /// side, and the callback turns the link's value back into a view model.
        /// </summary>
        private PointDoubleViewModel showPosition_gunit_;

        private ObservableCollection<MenuItemViewModel> menuList_;

        /// <summary>
        /// 表示の有無
		/// </summary>
        public bool IsShow
        {
            get
            {
                return isShow_;
            }
            set
            {
                // Boxed bools compare by value, so setting the current state again raises nothing
                // and sends nothing to the link.
                if (!object.Equals(isShow_, value))
                {
                    IsShowChanged(value);

                    RightClickMenuPresentationModelLink link = Link as RightClickMenuPresentationModelLink;
                    if (link != null)
                        link.IsShow = value;
                }
            }
        }

        /// <summary>
        /// <see cref="IsShow"/>の変更時に実行されます。
		/// </summary>
        public void IsShowChanged(bool isShow)
        {
            isShow_ = isShow;
            RaisePropertyChanged("IsShow");
        }

        /// <summary>
        /// 表示位置(グラフィック装置座標系)
		/// </summary>
        public PointDoubleViewModel ShowPosition_gunit
        {
            get
            {
                return showPosition_gunit_;
            }
            set
            {
                // object.Equals returns true for the same instance, so reassigning the current
                // position is a no-op. For other instances it uses PointDoubleViewModel's own
                // Equals.
                if (!object.Equals(showPosition_gunit_, value))
                {
                    ShowPosition_gunitChanged(value);

                    // A null position, or one whose Link is not a
                    // PointDoublePresentationModelLink, sends null to the link.
                    RightClickMenuPresentationModelLink link = Link as RightClickMenuPresentationModelLink;
                    if (link != null)
                        link.ShowPosition_gunit = value?.Link as PointDoublePresentationModelLink;
                }
            }
        }

        /// <summary>
        /// <see cref="ShowPosition_gunit"/>の変更時に実行されます。
		/// </summary>
        public void ShowPosition_gunitChanged(PointDoubleViewModel showPosition_gunit)
        {
            showPosition_gunit_ = showPosition_gunit;
            RaisePropertyChanged("ShowPosition_gunit");
        }

        /// <summary>
        /// メニュー項目のリスト
		/// </summary>
        public ObservableCollection<MenuItemViewModel> MenuList
        {
            get
            {
                return menuList_;
            }
            set
            {
                // ObservableCollection does not override Equals, so only the same instance counts
                // as unchanged; a new collection with identical items is still pushed.
                if (!object.Equals(menuList_, value))
                {
                    MenuListChanged(value);

                    // The whole list is converted with MenuItemViewModel.LinksFrom and reassigned.
                    // Adding or removing items on the current collection does not pass through
                    // this setter.
                    RightClickMenuPresentationModelLink link = Link as RightClickMenuPresentationModelLink;
                    if (link != null)
                        link.MenuList = MenuItemViewModel.LinksFrom(value);
                }
            }
        }

        /// <summary>
        /// <see cref="MenuList"/>の変更時に実行されます。
		/// </summary>
        public void MenuListChanged(ObservableCollection<MenuItemViewModel> menuList)
        {
            // Replaces the reference only; the previous collection is neither cleared nor disposed
            // here.
            menuList_ = menuList;
            RaisePropertyChanged("MenuList");
        }

        /// <summary>
        /// Created on the first read of SelectMenuCommand and reused afterwards; Dispose disposes
        /// it and sets it back to null.
        /// </summary>
        private RelayCommand selectMenuCommand_;

        /// <summary>
        /// 左クリックメニュー選択コマンド
		/// </summary>
        public RelayCommand SelectMenuCommand
        {
            get
            {
                // The ?? assignment means later reads return the same command until Dispose clears
                // the field, after which a read would create a new one.
                return selectMenuCommand_ ?? (selectMenuCommand_ = new RelayCommand(SelectMenuExecute));
            }
        }

        /// <summary>
        /// 左クリックメニュー選択コマンドの実行処理
        /// </summary>
		protected void SelectMenuExecute(object param)
        {
            // param must be a boxed Int32: unboxing throws for null or any other type, such as a
            // long or a string. When Link is not a RightClickMenuPresentationModelLink, the
            // selection is dropped.
            RightClickMenuPresentationModelLink link = Link as RightClickMenuPresentationModelLink;
            if (link != null)
                link.SelectMenu((System.Int32)param);
        }

        /// <summary>
        /// プレゼンテーションモデルへのポインタから、<see cref="RightClickMenuViewModelBase"/>型のインスタンスを初期化します。
        /// </summary>
        public RightClickMenuViewModelBase(System.IntPtr presentationModel)
        {
            // The fields stay at their defaults until Initialize reads them from this link.
            RightClickMenuPresentationModelLink link = new RightClickMenuPresentationModelLink(presentationModel);
            Initialize(link);
        }

        /// <summary>
        /// チャネルデータおよび各プロパティの初期値を設定します。
        /// </summary>
        private void Initialize(RightClickMenuPresentationModelLink link)
        {
            Link = link;
            // Link must be set before AllocCallbackData so that this instance is attached to the
            // current link, which ViewModelFrom(link) reads through CallbackData.
            Link.CallbackData = AllocCallbackData(this, link);

            // The fields are set directly, so no notices fire. The position and list come from
            // PointDoubleViewModel.ViewModelFrom and MenuItemViewModel.ViewModelsFrom, which look
            // up view models for the link's objects instead of creating them here.
            isShow_ = link.IsShow;
            showPosition_gunit_ = PointDoubleViewModel.ViewModelFrom(link.ShowPosition_gunit);
            menuList_ = MenuItemViewModel.ViewModelsFrom(link.MenuList);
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
                    // For the position and list, only the references are dropped; the command is
                    // the one member disposed here.
                    showPosition_gunit_ = null;
                    menuList_ = null;
                    if (selectMenuCommand_ != null)
                    {
                        selectMenuCommand_.Dispose();
                        selectMenuCommand_ = null;
                    }
                    selfPointer_ = null;
                    Link = null;
                }

                // FreeCallbackData runs for both values of disposing, while the managed clearing
                // above needs disposing to be true.
                FreeCallbackData();
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// <see cref="RightClickMenuPresentationModelLink"/>から<see cref="RightClickMenuViewModel"/>
        /// のインスタンスを取得します。コールバックデータが存在しない場合は、nullが返されます。
        /// </summary>
        public static RightClickMenuViewModel ViewModelFrom(RightClickMenuPresentationModelLink link)
        {
            // A null link gives null; otherwise the instance comes from link.CallbackData, and the
            // as cast gives null for any other type.
            if (link == null)
                return null;

            return ViewModelFrom(link.CallbackData) as RightClickMenuViewModel;
        }

        /// <summary>
        /// <see cref="RightClickMenuPresentationModelLink"/>コレクションから<see cref="RightClickMenuViewModel"/>コレクションを取得します。
        /// </summary>
        public static ObservableCollection<RightClickMenuViewModel> ViewModelsFrom(ObservableCollection<RightClickMenuPresentationModelLink> links)
        {
            // Null or empty input gives a new empty collection. Below, links without a view model
            // are left out, so the result can be shorter than the input.
            if (links == null || links.Count == 0)
                return new ObservableCollection<RightClickMenuViewModel>();

            ObservableCollection<RightClickMenuViewModel> retVal = new ObservableCollection<RightClickMenuViewModel>();
            foreach (RightClickMenuPresentationModelLink link in links)
            {
                RightClickMenuViewModel newItem = ViewModelFrom(link);
                if (newItem != null)
                    retVal.Add(newItem);
            }
            return retVal;
        }

        /// <summary>
        /// <see cref="RightClickMenuViewModel"/>コレクションから<see cref="RightClickMenuPresentationModelLink"/>コレクションを取得します。
        /// </summary>
        public static ObservableCollection<RightClickMenuPresentationModelLink> LinksFrom(ObservableCollection<RightClickMenuViewModel> viewModels)
        {
            // Unlike ViewModelsFrom, null or empty input returns null. Entries whose Link has
            // another type appear as null in the output.
            if (viewModels == null || viewModels.Count == 0)
                return null;

            ObservableCollection<RightClickMenuPresentationModelLink> retVal = new ObservableCollection<RightClickMenuPresentationModelLink>();
            foreach (RightClickMenuViewModel vm in viewModels)
                retVal.Add(vm.Link as RightClickMenuPresentationModelLink);
            return retVal;
        }

        /// <summary>
        /// <see cref="RightClickMenuPresentationModelLink"/>が関連づけられているライブラリにDelegateを設定する。
        /// </summary>
        public static void InstallDelegates()
        {
            // Five handlers: construction, destruction and one for each bindable property. The
            // command needs no handler, because it only calls into the link.
            RightClickMenuPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            RightClickMenuPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
            RightClickMenuPresentationModelLink.InstallIsShowChangedDelegate(IsShowChangedCallback);
            RightClickMenuPresentationModelLink.InstallShowPosition_gunitChangedDelegate(ShowPosition_gunitChangedCallback);
            RightClickMenuPresentationModelLink.InstallMenuListChangedDelegate(MenuListChangedCallback);
        }

        private static void ConstructedCallback(System.IntPtr data)
        {
            // The instance is reachable through the callback data set in Initialize;
            // AcceptsGarbageCollection stays false until DestructingCallback.
            RightClickMenuViewModel vm = new RightClickMenuViewModel(data);
            vm.AcceptsGarbageCollection = false;
        }

        private static void DestructingCallback(System.IntPtr data)
        {
            RightClickMenuViewModelBase vm = ViewModelFrom(data) as RightClickMenuViewModelBase;
            if (vm != null)
            {
                // Sets AcceptsGarbageCollection back to true before Dispose. A pointer with no
                // matching instance is ignored.
                vm.AcceptsGarbageCollection = true;
                vm.Dispose();
            }
        }

        private static void IsShowChangedCallback(System.IntPtr data)
        {
            RightClickMenuViewModelBase vm = ViewModelFrom(data) as RightClickMenuViewModelBase;
            // Reads IsShow from the link and calls IsShowChanged, not the setter, so the value is
            // not written back to the link.
            if (vm != null)
                vm.IsShowChanged((vm.Link as RightClickMenuPresentationModelLink).IsShow);
        }

        private static void ShowPosition_gunitChangedCallback(System.IntPtr data)
        {
            RightClickMenuViewModelBase vm = ViewModelFrom(data) as RightClickMenuViewModelBase;
            // Maps the link's current position link to its view model and stores it through
            // ShowPosition_gunitChanged, which does not write back.
            if (vm != null)
                vm.ShowPosition_gunitChanged(PointDoubleViewModel.ViewModelFrom((vm.Link as RightClickMenuPresentationModelLink).ShowPosition_gunit));
        }

        private static void MenuListChangedCallback(System.IntPtr data)
        {
            RightClickMenuViewModelBase vm = ViewModelFrom(data) as RightClickMenuViewModelBase;
            // Assigns the collection that MenuItemViewModel.ViewModelsFrom builds from the link's
            // current list instead of editing the existing MenuList in place.
            if (vm != null)
                vm.MenuListChanged(MenuItemViewModel.ViewModelsFrom((vm.Link as RightClickMenuPresentationModelLink).MenuList));
        }
    }
}
