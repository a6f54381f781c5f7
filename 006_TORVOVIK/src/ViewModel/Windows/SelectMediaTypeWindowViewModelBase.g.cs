using System;
using System.Collections.ObjectModel;
using System.Windows;
using TORVOVIK.Utility;
using TORVOVIK.View.Interactions.Commands;
using GALNENIA.Utility;
using GALNENIA.ViewModel;


namespace TORVOVIK.ViewModel.Windows
{
public abstract class SelectMediaTypeWindowViewModelBase : WindowViewModel
{
    #region Fields

    private Boolean isDisposed_;
    private ObservableCollection<SelectMediaTypeWindowItemViewModel> items_;
    private SelectMediaTypeWindowItemViewModel selectedItem_;
    private RelayCommand okCommand_;
    private RelayCommand cancelCommand_;

    #endregion

    #region Properties

    /// <summary>
    /// 用紙一覧プロパティ
    /// </summary>
    public ObservableCollection<SelectMediaTypeWindowItemViewModel> Items
    {
        get
        {
            return this.items_;
        }
        set
        {
            if (!Object.Equals(this.items_, value))
            {
                this.ItemsChanged(value);
                var link = this.Link as GALNENIA.ViewModel.Windows.SelectMediaTypeWindowPresentationModelLink;
                if (link != null)
                {
                    link.Items = SelectMediaTypeWindowItemViewModel.LinksFrom(value);
                }
            }
        }
    }

    /// <summary>
    /// 用紙一覧変更時処理含む継承先変更通知メソッド
    /// </summary>
    /// <param name="items">用紙一覧</param>
    public void ItemsChanged(ObservableCollection<SelectMediaTypeWindowItemViewModel> items)
    {
        this.items_ = items;
        this.RaisePropertyChanged("Items");
    }

    /// <summary>
    /// 選択用紙プロパティ
    /// </summary>
    public SelectMediaTypeWindowItemViewModel SelectedItem
    {
        get
        {
            return this.selectedItem_;
        }
        set
        {
            if (!Object.Equals(this.selectedItem_, value))
            {
                this.SelectedItemChanged(value);
                var link = this.Link as GALNENIA.ViewModel.Windows.SelectMediaTypeWindowPresentationModelLink;
                if (link != null)
                {
                    link.SelectedItem = ((GALNENIA.ViewModel.SelectMediaTypeWindowItemPresentationModelLink)(value == null ? null : value.Link));
                }
            }
        }
    }

    /// <summary>
    /// 選択用紙変更時処理含む継承先変更通知メソッド
    /// </summary>
    /// <param name="selectedItem">選択用紙</param>
    public void SelectedItemChanged(SelectMediaTypeWindowItemViewModel selectedItem)
    {
        this.selectedItem_ = selectedItem;
        this.RaisePropertyChanged("SelectedItem");
    }

    #endregion

    #region Commands

    public RelayCommand OkCommand
    {
        get { return (this.okCommand_ ?? (this.okCommand_ = new RelayCommand(this.OkExecute))); }
    }

    protected void OkExecute(Object param)
    {
        {
            var link = this.Link as GALNENIA.ViewModel.Windows.SelectMediaTypeWindowPresentationModelLink;
            if (link != null)
            {
                link.Ok();
            }
        }
    }

    public RelayCommand CancelCommand
    {
        get { return (this.cancelCommand_ ?? (this.cancelCommand_ = new RelayCommand(this.CancelExecute))); }
    }

    protected void CancelExecute(Object param)
    {
        {
            var link = this.Link as GALNENIA.ViewModel.Windows.SelectMediaTypeWindowPresentationModelLink;
            if (link != null)
            {
                link.Cancel();
            }
        }
    }

    #endregion

    #region Constructor&Distructer

    public SelectMediaTypeWindowViewModelBase(IntPtr presentationModel)
    {
        var link = new GALNENIA.ViewModel.Windows.SelectMediaTypeWindowPresentationModelLink(presentationModel);
        this.Initialize(link);
    }

    private void Initialize(GALNENIA.ViewModel.Windows.SelectMediaTypeWindowPresentationModelLink link)
    {
        this.Link = link;
        link.CallbackData = this.AllocCallbackData(this, link);
        this.items_ = SelectMediaTypeWindowItemViewModel.ViewModelsFrom(link.Items);
        this.selectedItem_ = SelectMediaTypeWindowItemViewModel.ViewModelFrom(link.SelectedItem);
    }

    protected override void Dispose(Boolean disposing)
    {
        if (!(this.isDisposed_))
        {
            if (disposing)
            {
                this.items_ = null;
                this.selectedItem_ = null;
                if ((this.okCommand_ != null))
                {
                    this.okCommand_.Dispose();
                    this.okCommand_ = null;
                }
                if ((this.cancelCommand_ != null))
                {
                    this.cancelCommand_.Dispose();
                    this.cancelCommand_ = null;
                }
                this.selfPointer_ = null;
                this.Link = null;
            }
            this.FreeCallbackData();
            this.isDisposed_ = true;
        }
        base.Dispose(disposing);
    }

    #endregion

    #region Object Model Link Helpers

    new public static SelectMediaTypeWindowViewModel ViewModelFrom(GALNENIA.ViewModel.Windows.SelectMediaTypeWindowPresentationModelLink link)
    {
        if ((link == null))
        {
            return null;
        }
        return ((SelectMediaTypeWindowViewModel)(SelectMediaTypeWindowViewModel.ViewModelFrom(link.CallbackData)));
    }

    new public static ObservableCollection<SelectMediaTypeWindowViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.Windows.SelectMediaTypeWindowPresentationModelLink> links)
    {
        if (((links == null) 
                    || (links.Count == 0)))
        {
            return new ObservableCollection<SelectMediaTypeWindowViewModel>();
        }
        ObservableCollection<SelectMediaTypeWindowViewModel> viewModels = new ObservableCollection<SelectMediaTypeWindowViewModel>();
        foreach (var link in links)
        {
            var viewModel = SelectMediaTypeWindowViewModel.ViewModelFrom(link);
            if ((viewModel != null))
            {
                viewModels.Add(viewModel);
            }
        }
        return viewModels;
    }

    new public static ObservableCollection<GALNENIA.ViewModel.Windows.SelectMediaTypeWindowPresentationModelLink> LinksFrom(ObservableCollection<SelectMediaTypeWindowViewModel> viewModels)
    {
        if (((viewModels == null) 
                    || (viewModels.Count == 0)))
        {
            return null;
        }
        ObservableCollection<GALNENIA.ViewModel.Windows.SelectMediaTypeWindowPresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.Windows.SelectMediaTypeWindowPresentationModelLink>();
        foreach (var viewModel in viewModels)
        {
            links.Add(((GALNENIA.ViewModel.Windows.SelectMediaTypeWindowPresentationModelLink)(viewModel.Link)));
        }
        return links;
    }

    #endregion

    #region Callbacks

    public static new void InstallDelegates()
    {
        GALNENIA.ViewModel.Windows.SelectMediaTypeWindowPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
        GALNENIA.ViewModel.Windows.SelectMediaTypeWindowPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
        GALNENIA.ViewModel.Windows.SelectMediaTypeWindowPresentationModelLink.InstallItemsChangedDelegate(ItemsChangedCallback);
        GALNENIA.ViewModel.Windows.SelectMediaTypeWindowPresentationModelLink.InstallSelectedItemChangedDelegate(SelectedItemChangedCallback);
    }

    private new static void ConstructedCallback(IntPtr data)
    {
        var viewModel = new SelectMediaTypeWindowViewModel(data);
        viewModel.AcceptsGarbageCollection = false;
    }

    private new static void DestructingCallback(IntPtr data)
    {
        var viewModel = ((SelectMediaTypeWindowViewModelBase)(SelectMediaTypeWindowViewModelBase.ViewModelFrom(data)));
        if ((viewModel != null))
        {
            viewModel.AcceptsGarbageCollection = true;
            viewModel.Dispose();
        }
    }

    private static void ItemsChangedCallback(IntPtr data)
    {
        var viewModel = ((SelectMediaTypeWindowViewModelBase)(SelectMediaTypeWindowViewModelBase.ViewModelFrom(data)));
        if ((viewModel != null))
        {
            viewModel.ItemsChanged(SelectMediaTypeWindowItemViewModel.ViewModelsFrom(((GALNENIA.ViewModel.Windows.SelectMediaTypeWindowPresentationModelLink)(viewModel.Link)).Items));
        }
    }

    private static void SelectedItemChangedCallback(IntPtr data)
    {
        var viewModel = ((SelectMediaTypeWindowViewModelBase)(SelectMediaTypeWindowViewModelBase.ViewModelFrom(data)));
        if ((viewModel != null))
        {
            viewModel.SelectedItemChanged(((SelectMediaTypeWindowItemViewModel)(SelectMediaTypeWindowItemViewModel.ViewModelFrom(((GALNENIA.ViewModel.Windows.SelectMediaTypeWindowPresentationModelLink)(viewModel.Link)).SelectedItem))));
        }
    }

    #endregion
}

}
