using System;
using System.Collections.ObjectModel;
using System.Windows;
using TORVOVIK.Utility;
using TORVOVIK.View.Interactions.Commands;
using GALNENIA.Utility;
using GALNENIA.ViewModel;


namespace TORVOVIK.ViewModel.Windows
{
public abstract class RollPaperOptionWindowViewModelBase : WindowViewModel
{
    #region Fields

    private Boolean isDisposed_;
    private ObservableCollection<String> rollPaperOptions_;
    private Int32 currentRollPaperIndex_;
    private ObservableCollection<String> autoCuttings_;
    private Int32 currentAutoCuttingIndex_;
    private Boolean isNoSpacesTopButton_;
    private String installedRollPaperName_;
    private RelayCommand setRollPaperOptionCommand_;
    private RelayCommand cancelRollPaperOptionCommand_;
    private RelayCommand setDefaultSettingCommand_;

    #endregion

    #region Properties

    /// <summary>
    /// 用紙ロールリストプロパティ
    /// </summary>
    public ObservableCollection<String> RollPaperOptions
    {
        get { return rollPaperOptions_; }
    }

    /// <summary>
    /// 用紙ロールリスト変更時処理含む継承先変更通知メソッド
    /// </summary>
    /// <param name="rollPaperOptions">用紙ロールリスト</param>
    public void RollPaperOptionsChanged(ObservableCollection<String> rollPaperOptions)
    {
        this.rollPaperOptions_ = rollPaperOptions;
        this.RaisePropertyChanged("RollPaperOptions");
    }

    /// <summary>
    /// 選択用紙ロールインデックスプロパティ
    /// </summary>
    public Int32 CurrentRollPaperIndex
    {
        get
        {
            return this.currentRollPaperIndex_;
        }
        set
        {
            if (!Object.Equals(this.currentRollPaperIndex_, value))
            {
                this.CurrentRollPaperIndexChanged(value);
                var link = this.Link as GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink;
                if (link != null)
                {
                    link.CurrentRollPaperIndex = value;
                }
            }
        }
    }

    /// <summary>
    /// 選択用紙ロールインデックス変更時処理含む継承先変更通知メソッド
    /// </summary>
    /// <param name="currentRollPaperIndex">選択用紙ロールインデックス</param>
    public void CurrentRollPaperIndexChanged(Int32 currentRollPaperIndex)
    {
        this.currentRollPaperIndex_ = currentRollPaperIndex;
        this.RaisePropertyChanged("CurrentRollPaperIndex");
    }

    /// <summary>
    /// オートカッティングリストプロパティ
    /// </summary>
    public ObservableCollection<String> AutoCuttings
    {
        get { return autoCuttings_; }
    }

    /// <summary>
    /// オートカッティングリスト変更時処理含む継承先変更通知メソッド
    /// </summary>
    /// <param name="autoCuttings">オートカッティングリスト</param>
    public void AutoCuttingsChanged(ObservableCollection<String> autoCuttings)
    {
        this.autoCuttings_ = autoCuttings;
        this.RaisePropertyChanged("AutoCuttings");
    }

    /// <summary>
    /// 用紙カッティングインデックスプロパティ
    /// </summary>
    public Int32 CurrentAutoCuttingIndex
    {
        get
        {
            return this.currentAutoCuttingIndex_;
        }
        set
        {
            if (!Object.Equals(this.currentAutoCuttingIndex_, value))
            {
                this.CurrentAutoCuttingIndexChanged(value);
                var link = this.Link as GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink;
                if (link != null)
                {
                    link.CurrentAutoCuttingIndex = value;
                }
            }
        }
    }

    /// <summary>
    /// 用紙カッティングインデックス変更時処理含む継承先変更通知メソッド
    /// </summary>
    /// <param name="currentAutoCuttingIndex">用紙カッティングインデックス</param>
    public void CurrentAutoCuttingIndexChanged(Int32 currentAutoCuttingIndex)
    {
        this.currentAutoCuttingIndex_ = currentAutoCuttingIndex;
        this.RaisePropertyChanged("CurrentAutoCuttingIndex");
    }

    /// <summary>
    /// スペースチョップボタンの有無プロパティ
    /// </summary>
    public Boolean IsNoSpacesTopButton
    {
        get
        {
            return this.isNoSpacesTopButton_;
        }
        set
        {
            if (!Object.Equals(this.isNoSpacesTopButton_, value))
            {
                this.IsNoSpacesTopButtonChanged(value);
                var link = this.Link as GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink;
                if (link != null)
                {
                    link.IsNoSpacesTopButton = value;
                }
            }
        }
    }

    /// <summary>
    /// スペースチョップボタンの有無変更時処理含む継承先変更通知メソッド
    /// </summary>
    /// <param name="isNoSpacesTopButton">スペースチョップボタンの有無</param>
    public void IsNoSpacesTopButtonChanged(Boolean isNoSpacesTopButton)
    {
        this.isNoSpacesTopButton_ = isNoSpacesTopButton;
        this.RaisePropertyChanged("IsNoSpacesTopButton");
    }

    /// <summary>
    /// Install紙の名前プロパティ
    /// </summary>
    public String InstalledRollPaperName
    {
        get { return installedRollPaperName_; }
    }

    /// <summary>
    /// Install紙の名前変更時処理含む継承先変更通知メソッド
    /// </summary>
    /// <param name="installedRollPaperName">Install紙の名前</param>
    public void InstalledRollPaperNameChanged(String installedRollPaperName)
    {
        this.installedRollPaperName_ = installedRollPaperName;
        this.RaisePropertyChanged("InstalledRollPaperName");
    }

    #endregion

    #region Commands

    public RelayCommand SetRollPaperOptionCommand
    {
        get { return (this.setRollPaperOptionCommand_ ?? (this.setRollPaperOptionCommand_ = new RelayCommand(this.SetRollPaperOptionExecute))); }
    }

    protected void SetRollPaperOptionExecute(Object param)
    {
        {
            var link = this.Link as GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink;
            if (link != null)
            {
                link.SetRollPaperOption();
            }
        }
    }

    public RelayCommand CancelRollPaperOptionCommand
    {
        get { return (this.cancelRollPaperOptionCommand_ ?? (this.cancelRollPaperOptionCommand_ = new RelayCommand(this.CancelRollPaperOptionExecute))); }
    }

    protected void CancelRollPaperOptionExecute(Object param)
    {
        {
            var link = this.Link as GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink;
            if (link != null)
            {
                link.CancelRollPaperOption();
            }
        }
    }

    public RelayCommand SetDefaultSettingCommand
    {
        get { return (this.setDefaultSettingCommand_ ?? (this.setDefaultSettingCommand_ = new RelayCommand(this.SetDefaultSettingExecute))); }
    }

    protected void SetDefaultSettingExecute(Object param)
    {
        {
            var link = this.Link as GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink;
            if (link != null)
            {
                link.SetDefaultSetting();
            }
        }
    }

    #endregion

    #region Constructor&Distructer

    public RollPaperOptionWindowViewModelBase(IntPtr presentationModel)
    {
        var link = new GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink(presentationModel);
        this.Initialize(link);
    }

    private void Initialize(GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink link)
    {
        this.Link = link;
        link.CallbackData = this.AllocCallbackData(this, link);
        this.rollPaperOptions_ = link.RollPaperOptions;
        this.currentRollPaperIndex_ = link.CurrentRollPaperIndex;
        this.autoCuttings_ = link.AutoCuttings;
        this.currentAutoCuttingIndex_ = link.CurrentAutoCuttingIndex;
        this.isNoSpacesTopButton_ = link.IsNoSpacesTopButton;
        this.installedRollPaperName_ = link.InstalledRollPaperName;
    }

    protected override void Dispose(Boolean disposing)
    {
        if (!(this.isDisposed_))
        {
            if (disposing)
            {
                if ((this.setRollPaperOptionCommand_ != null))
                {
                    this.setRollPaperOptionCommand_.Dispose();
                    this.setRollPaperOptionCommand_ = null;
                }
                if ((this.cancelRollPaperOptionCommand_ != null))
                {
                    this.cancelRollPaperOptionCommand_.Dispose();
                    this.cancelRollPaperOptionCommand_ = null;
                }
                if ((this.setDefaultSettingCommand_ != null))
                {
                    this.setDefaultSettingCommand_.Dispose();
                    this.setDefaultSettingCommand_ = null;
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

    new public static RollPaperOptionWindowViewModel ViewModelFrom(GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink link)
    {
        if ((link == null))
        {
            return null;
        }
        return ((RollPaperOptionWindowViewModel)(RollPaperOptionWindowViewModel.ViewModelFrom(link.CallbackData)));
    }

    new public static ObservableCollection<RollPaperOptionWindowViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink> links)
    {
        if (((links == null) 
                    || (links.Count == 0)))
        {
            return new ObservableCollection<RollPaperOptionWindowViewModel>();
        }
        ObservableCollection<RollPaperOptionWindowViewModel> viewModels = new ObservableCollection<RollPaperOptionWindowViewModel>();
        foreach (var link in links)
        {
            var viewModel = RollPaperOptionWindowViewModel.ViewModelFrom(link);
            if ((viewModel != null))
            {
                viewModels.Add(viewModel);
            }
        }
        return viewModels;
    }

    new public static ObservableCollection<GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink> LinksFrom(ObservableCollection<RollPaperOptionWindowViewModel> viewModels)
    {
        if (((viewModels == null) 
                    || (viewModels.Count == 0)))
        {
            return null;
        }
        ObservableCollection<GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink>();
        foreach (var viewModel in viewModels)
        {
            links.Add(((GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink)(viewModel.Link)));
        }
        return links;
    }

    #endregion

    #region Callbacks

    public static new void InstallDelegates()
    {
        GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
        GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
        GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink.InstallRollPaperOptionsChangedDelegate(RollPaperOptionsChangedCallback);
        GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink.InstallCurrentRollPaperIndexChangedDelegate(CurrentRollPaperIndexChangedCallback);
        GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink.InstallAutoCuttingsChangedDelegate(AutoCuttingsChangedCallback);
        GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink.InstallCurrentAutoCuttingIndexChangedDelegate(CurrentAutoCuttingIndexChangedCallback);
        GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink.InstallIsNoSpacesTopButtonChangedDelegate(IsNoSpacesTopButtonChangedCallback);
        GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink.InstallInstalledRollPaperNameChangedDelegate(InstalledRollPaperNameChangedCallback);
    }

    private new static void ConstructedCallback(IntPtr data)
    {
        var viewModel = new RollPaperOptionWindowViewModel(data);
        viewModel.AcceptsGarbageCollection = false;
    }

    private new static void DestructingCallback(IntPtr data)
    {
        var viewModel = ((RollPaperOptionWindowViewModelBase)(RollPaperOptionWindowViewModelBase.ViewModelFrom(data)));
        if ((viewModel != null))
        {
            viewModel.AcceptsGarbageCollection = true;
            viewModel.Dispose();
        }
    }

    private static void RollPaperOptionsChangedCallback(IntPtr data)
    {
        var viewModel = ((RollPaperOptionWindowViewModelBase)(RollPaperOptionWindowViewModelBase.ViewModelFrom(data)));
        if ((viewModel != null))
        {
            viewModel.RollPaperOptionsChanged(((GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink)(viewModel.Link)).RollPaperOptions);
        }
    }

    private static void CurrentRollPaperIndexChangedCallback(IntPtr data)
    {
        var viewModel = ((RollPaperOptionWindowViewModelBase)(RollPaperOptionWindowViewModelBase.ViewModelFrom(data)));
        if ((viewModel != null))
        {
            viewModel.CurrentRollPaperIndexChanged(((GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink)(viewModel.Link)).CurrentRollPaperIndex);
        }
    }

    private static void AutoCuttingsChangedCallback(IntPtr data)
    {
        var viewModel = ((RollPaperOptionWindowViewModelBase)(RollPaperOptionWindowViewModelBase.ViewModelFrom(data)));
        if ((viewModel != null))
        {
            viewModel.AutoCuttingsChanged(((GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink)(viewModel.Link)).AutoCuttings);
        }
    }

    private static void CurrentAutoCuttingIndexChangedCallback(IntPtr data)
    {
        var viewModel = ((RollPaperOptionWindowViewModelBase)(RollPaperOptionWindowViewModelBase.ViewModelFrom(data)));
        if ((viewModel != null))
        {
            viewModel.CurrentAutoCuttingIndexChanged(((GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink)(viewModel.Link)).CurrentAutoCuttingIndex);
        }
    }

    private static void IsNoSpacesTopButtonChangedCallback(IntPtr data)
    {
        var viewModel = ((RollPaperOptionWindowViewModelBase)(RollPaperOptionWindowViewModelBase.ViewModelFrom(data)));
        if ((viewModel != null))
        {
            viewModel.IsNoSpacesTopButtonChanged(((GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink)(viewModel.Link)).IsNoSpacesTopButton);
        }
    }

    private static void InstalledRollPaperNameChangedCallback(IntPtr data)
    {
        var viewModel = ((RollPaperOptionWindowViewModelBase)(RollPaperOptionWindowViewModelBase.ViewModelFrom(data)));
        if ((viewModel != null))
        {
            viewModel.InstalledRollPaperNameChanged(((GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink)(viewModel.Link)).InstalledRollPaperName);
        }
    }

    #endregion
}

}
