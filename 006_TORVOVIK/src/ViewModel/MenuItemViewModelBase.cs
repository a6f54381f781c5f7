/*
 * Mirrors a native menu item presentation model as a bindable view model with a type number, child
 * items, an enabled flag and a visibility, plus a header string that exists only on this side. The
 * constructor wraps the native pointer in a MenuItemPresentationModelLink, registers callback data
 * for this instance and copies the link's current values. Setters store the value locally, raise
 * PropertyChanged and then write to the link. The static callbacks installed by InstallDelegates
 * carry native changes the other way by re-reading the link and calling the Changed methods.
 * Children are converted between view models and links with ViewModelsFrom and LinksFrom.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel
{
    public abstract class MenuItemViewModelBase : ObjectViewModel
    {

        /// <summary>
        /// Guards Dispose so that children, selfPointer_ and Link are cleared and callback data
        /// freed only once.
        /// </summary>
        private bool isDisposed_;

        /// <summary>
        /// メニューの種類の番号
        /// </summary>
        public int Type
        {
            get
            {
                return type_;
            }
            set
            {
                // Equal values return early; otherwise the virtual TypeChanged runs before the
                // link is written, so a subclass override such as the header lookup acts first.
                if (!object.Equals(type_, value))
                {
                    TypeChanged(value);
                    GALNENIA.ViewModel.MenuItemPresentationModelLink link = (GALNENIA.ViewModel.MenuItemPresentationModelLink)Link;
                    // After an explicit Dispose, Link is null and only the local state changes.
                    if (link != null)
                    {
                        (link).Type = value;
                    }
                }
            }
        }
        private int type_;
        /// <summary>
        /// Type の変更の通知を受信します。
        /// Link からの通知の受信以外の目的で、このメソッドを呼出さないでください。
        /// Type の変更には Type プロパティを使用します。
        /// </summary>
        public virtual void TypeChanged(int type)
        {
            // Virtual so subclasses can derive other state from the type, as MenuItemViewModel
            // does for Header; TypeChangedCallback calls it too, so the override covers native
            // changes.
            type_ = type;
            RaisePropertyChanged("Type");
        }
        /// <summary>
        /// トップメニューの下に表示される項目群(子メニュー)
        /// </summary>
        public ObservableCollection<MenuItemViewModel> Children
        {
            get
            {
                return children_;
            }
            set
            {
                // object.Equals compares the two collections by reference, so assigning a
                // different collection with the same items still counts as a change and is
                // forwarded.
                if (!object.Equals(children_, value))
                {
                    ChildrenChanged(value);
                    GALNENIA.ViewModel.MenuItemPresentationModelLink link = (GALNENIA.ViewModel.MenuItemPresentationModelLink)Link;
                    // LinksFrom turns an empty collection into null, so the link receives null for
                    // both a null and an empty list.
                    if (link != null)
                    {
                        (link).Children = LinksFrom(value);
                    }
                }
            }
        }
        private ObservableCollection<MenuItemViewModel> children_;
        /// <summary>
        /// Children の変更の通知を受信します。
        /// Link からの通知の受信以外の目的で、このメソッドを呼出さないでください。
        /// Children の変更には Children プロパティを使用します。
        /// </summary>
        public void ChildrenChanged(ObservableCollection<MenuItemViewModel> children)
        {
            // The collection is stored as given, not copied. This class does not watch it for
            // edits; only reassigning Children forwards anything to the link.
            children_ = children;
            RaisePropertyChanged("Children");
        }
        /// <summary>
        /// 画面上に表示されるヘッダ名
        /// </summary>
        public string Header
        {
            get
            {
                return header_;
            }
            set
            {
                // Header has no link counterpart: the setter only stores and announces, Initialize
                // does not read it and no native callback changes it.
                if (!object.Equals(header_, value))
                {
                    HeaderChanged(value);
                }
            }
        }
        private string header_;
        /// <summary>
        /// Header の変更の通知を受信します。
        /// Header の変更には Header プロパティを使用します。
        /// </summary>
        public void HeaderChanged(string header)
        {
            // Used by the setter and by MenuItemViewModel's type lookup; a null header is stored
            // like any other value.
            header_ = header;
            RaisePropertyChanged("Header");
        }
        /// <summary>
        /// メニュー内のアイテムの活性状態を決めるフラグ
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return isEnabled_;
            }
            set
            {
                // Same order as the other setters: local store and notification first, then the
                // link.
                if (!object.Equals(isEnabled_, value))
                {
                    IsEnabledChanged(value);
                    GALNENIA.ViewModel.MenuItemPresentationModelLink link = (GALNENIA.ViewModel.MenuItemPresentationModelLink)Link;
                    if (link != null)
                    {
                        (link).IsEnabled = value;
                    }
                }
            }
        }
        private bool isEnabled_;
        /// <summary>
        /// IsEnabled の変更の通知を受信します。
        /// Link からの通知の受信以外の目的で、このメソッドを呼出さないでください。
        /// IsEnabled の変更には IsEnabled プロパティを使用します。
        /// </summary>
        public void IsEnabledChanged(bool isEnabled)
        {
            isEnabled_ = isEnabled;
            RaisePropertyChanged("IsEnabled");
        }
        /// <summary>
        /// 表示または非表示のメニュー項目か
        /// </summary>
        public Visibility IsVisibility
        {
            get
            {
                return isVisibility_;
            }
            set
            {
                if (!object.Equals(isVisibility_, value))
                {
                    IsVisibilityChanged(value);
                    GALNENIA.ViewModel.MenuItemPresentationModelLink link = (GALNENIA.ViewModel.MenuItemPresentationModelLink)Link;
                    if (link != null)
                    {
                        (link).IsVisibility = value;
                    }
                }
            }
        }
        /// <summary>
        /// The Collapsed initializer is overwritten with link.IsVisibility in Initialize, which
        /// always runs from the constructor.
        /// </summary>
        private Visibility isVisibility_ = Visibility.Collapsed;
        /// <summary>
        /// IsVisibility の変更の通知を受信します。
        /// Link からの通知の受信以外の目的で、このメソッドを呼出さないでください。
        /// IsVisibility の変更には IsVisibility プロパティを使用します。
        /// </summary>
        public void IsVisibilityChanged(Visibility isVisibility)
        {
            isVisibility_ = isVisibility;
            RaisePropertyChanged("IsVisibility");
        }

        /// <summary>
        /// C++側オブジェクトを指定して MenuItemViewModelBase クラスの
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public MenuItemViewModelBase(IntPtr presentationModel)
        {
            // The pointer comes from ConstructedCallback; the link built from it becomes this
            // instance's Link.
            GALNENIA.ViewModel.MenuItemPresentationModelLink link = new GALNENIA.ViewModel.MenuItemPresentationModelLink(presentationModel);
            Initialize(link);
        }
        /// <summary>
        /// MenuItemViewModelBase クラスの
        /// 新しいインスタンスを初期化します。
        /// </summary>
        private void Initialize(GALNENIA.ViewModel.MenuItemPresentationModelLink link)
        {
            // Link and CallbackData come first so lookups through this link resolve to this
            // instance before any child lookup runs. The values below go straight into fields, so
            // no PropertyChanged is raised during construction.
            Link = link;
            (link).CallbackData = AllocCallbackData(this, link);
            // The type is assigned directly, bypassing the virtual TypeChanged, so an override
            // such as MenuItemViewModel's header lookup does not run here.
            type_ = link.Type;
            // Child view models must already be registered for their links; ViewModelsFrom drops
            // unregistered children and returns an empty collection, never null, when the link has
            // none.
            children_ = ViewModelsFrom(link.Children);
            isEnabled_ = link.IsEnabled;
            isVisibility_ = link.IsVisibility;
        }


        /// <summary>
        /// このインスタンスが使用しているリソースを解放します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                // Only explicit disposal drops these references; FreeCallbackData below runs in
                // both cases and pairs with AllocCallbackData in Initialize.
                if (disposing)
                {
                    // Only the reference to the children is dropped; the child view models are not
                    // disposed here.
                    children_ = null;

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
        public static MenuItemViewModel ViewModelFrom(GALNENIA.ViewModel.MenuItemPresentationModelLink link)
        {
            // A null link returns null before CallbackData is read.
            if (link == null)
            {
                return null;
            }

            // Casts to the concrete MenuItemViewModel that ConstructedCallback creates; a null
            // lookup result stays null.
            return (MenuItemViewModel)ObjectViewModel.ViewModelFrom((link).CallbackData);
        }

        /// <summary>
        /// 指定されたリンクのリストから、対応する MenuItemViewModel のコレクションを作成して返します。
        /// </summary>
        /// <param name="links">Link</param>
        public static ObservableCollection<MenuItemViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.MenuItemPresentationModelLink> links)
        {
            // Null or empty input gives a new empty collection, so Children never becomes null
            // through this path.
            if (links == null || links.Count == 0)
            {
                return new ObservableCollection<MenuItemViewModel>();
            }

            ObservableCollection<MenuItemViewModel> viewModels = new ObservableCollection<MenuItemViewModel>();
            foreach (GALNENIA.ViewModel.MenuItemPresentationModelLink link in links)
            {
                MenuItemViewModel viewModel = ViewModelFrom(link);
                // Unregistered links are skipped: four child links with one unregistered give
                // three items, in link order.
                if (viewModel != null)
                {
                    viewModels.Add(viewModel);
                }
            }
            return viewModels;
        }
        /// <summary>
        /// 指定された MenuItemViewModel のリストから、対応する MenuItemPresentationModelLink のリストを返します。
        /// </summary>
        /// <param name="viewModels">View model</param>
        public static ObservableCollection<GALNENIA.ViewModel.MenuItemPresentationModelLink> LinksFrom(ObservableCollection<MenuItemViewModel> viewModels)
        {
            // Returns null for null or empty input, which is how the Children setter sends an
            // empty list to the link.
            if (viewModels == null || viewModels.Count == 0)
            {
                return null;
            }

            ObservableCollection<GALNENIA.ViewModel.MenuItemPresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.MenuItemPresentationModelLink>();
            foreach (MenuItemViewModel viewModel in viewModels)
            {
                // A disposed child whose Link is null adds a null entry.
                links.Add((GALNENIA.ViewModel.MenuItemPresentationModelLink)(viewModel.Link));
            }
            return links;
        }


        /// <summary>
        /// ユニット側からのモデル生成、モデル破棄、Propertyの変更通知のための
        /// コールバック関数を登録します。
        /// </summary>
        public static void InstallDelegates()
        {
            // Hooks construction, destruction and four property notifications; Header has none
            // because it exists only on this side.
            GALNENIA.ViewModel.MenuItemPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            GALNENIA.ViewModel.MenuItemPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
            GALNENIA.ViewModel.MenuItemPresentationModelLink.InstallTypeChangedDelegate(TypeChangedCallback);
            GALNENIA.ViewModel.MenuItemPresentationModelLink.InstallChildrenChangedDelegate(ChildrenChangedCallback);
            GALNENIA.ViewModel.MenuItemPresentationModelLink.InstallIsEnabledChangedDelegate(IsEnabledChangedCallback);
            GALNENIA.ViewModel.MenuItemPresentationModelLink.InstallIsVisibilityChangedDelegate(IsVisibilityChangedCallback);
        }
        /// <summary>
        /// 対象のモデルが生成されたことを、コールバックで受信します。
        /// </summary>
        private static void ConstructedCallback(IntPtr data)
        {
            // The instance is reachable afterwards only through its registered callback data, and
            // is marked as not accepting garbage collection until DestructingCallback resets the
            // flag.
            MenuItemViewModel viewModel = new MenuItemViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }

        /// <summary>
        /// 対象のモデルが破棄されることを、コールバックで受信します。
        /// </summary>
        private static void DestructingCallback(IntPtr data)
        {
            MenuItemViewModelBase viewModel = (MenuItemViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Resets the flag from ConstructedCallback and then disposes; pointers with no
                // registered view model are ignored.
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        /// <summary>
        /// 対象のモデルの Type プロパティの変更を、コールバックで受信します。
        /// </summary>
        private static void TypeChangedCallback(IntPtr data)
        {
            MenuItemViewModelBase viewModel = (MenuItemViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Goes through the virtual TypeChanged, so a native type change also refreshes the
                // header in MenuItemViewModel.
                viewModel.TypeChanged(((GALNENIA.ViewModel.MenuItemPresentationModelLink)viewModel.Link).Type);
            }
        }

        /// <summary>
        /// 対象のモデルの Children プロパティの変更を、コールバックで受信します。
        /// </summary>
        private static void ChildrenChangedCallback(IntPtr data)
        {
            MenuItemViewModelBase viewModel = (MenuItemViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // A new collection is built from the link's current children on every
                // notification, so bindings see a replaced instance rather than edits to the old
                // one.
                viewModel.ChildrenChanged(ViewModelsFrom(((GALNENIA.ViewModel.MenuItemPresentationModelLink)viewModel.Link).Children));
            }
        }

        /// <summary>
        /// 対象のモデルの IsEnabled プロパティの変更を、コールバックで受信します。
        /// </summary>
        private static void IsEnabledChangedCallback(IntPtr data)
        {
            MenuItemViewModelBase viewModel = (MenuItemViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.IsEnabledChanged(((GALNENIA.ViewModel.MenuItemPresentationModelLink)viewModel.Link).IsEnabled);
            }
        }

        /// <summary>
        /// 対象のモデルの IsVisibility プロパティの変更を、コールバックで受信します。
        /// </summary>
        private static void IsVisibilityChangedCallback(IntPtr data)
        {
            MenuItemViewModelBase viewModel = (MenuItemViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Visibility is a value type and is copied straight from the link.
                viewModel.IsVisibilityChanged(((GALNENIA.ViewModel.MenuItemPresentationModelLink)viewModel.Link).IsVisibility);
            }
        }
    }
}
