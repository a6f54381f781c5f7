/*
 * Mirrors a confirm dialog's state as bindable WPF properties. That state is held by a native
 * presentation model, reached through an IntPtr. The constructor wraps the pointer in a
 * ConfirmWindowPresentationModelLink, stores this instance's callback data on the link and copies
 * every value once. Later native changes arrive through the static callbacks that InstallDelegates
 * hands to the link class: each finds the view model, reads the new value from its link and calls
 * the matching ...Changed method, which stores it and raises PropertyChanged. User input goes back
 * to the link through the checkbox and radio-button setters and the two button commands.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;

using GALNENIA.ViewModel;
using GALNENIA.ViewModel.Windows;

using TORVOVIK.View.Service.Interface;
using TORVOVIK.View.Interactions.Behaviors;
using TORVOVIK.View.Interactions.Commands;


namespace TORVOVIK.ViewModel.Windows
{
    /// <summary>
    /// Abstract, but ConstructedCallback creates a ConfirmWindowViewModel and the static lookups
    /// cast to that type, so it is the concrete type expected for every native object.
    /// </summary>
    public abstract class ConfirmWindowViewModelBase : WindowViewModel
    {
        #region Field
        /// <summary>
        /// Makes the local cleanup in Dispose happen once when Dispose is called repeatedly;
        /// base.Dispose is still called every time.
        /// </summary>
        private bool        isDisposed_ = false;

        /// <summary>
        /// These backing fields are filled by Initialize from the link and afterwards change only
        /// through the ...Changed methods or the three two-way setters.
        /// </summary>
        private string      title_;
        private string      text_;
        private string      firstButtonTitle_;
        private string      secondButtonTitle_;
        private string      checkboxText_;
        private bool        isFirstButtonDefault_;
        private bool        isSecondButtonDefault_;
        private bool        isSecondButtonCancel_;
        private bool        isCheckboxChecked_;
        private bool        isSelectedFirstRadioButton_;
        private bool        isSelectedSecondRadioButton_;
        private bool        isEnableFirstRadioButton_;
        private bool        isEnableSecondRadioButton_;
        private string      firstRadioButtonTitle_;
        private string      secondRadioButtonTitle_;

        /// <summary>
        /// Created lazily by the command getters, then disposed and set back to null in Dispose.
        /// </summary>
        private RelayCommand    firstButtonClickedCommand_;
        private RelayCommand    secondButtonClickedCommand_;
        #endregion Field

        #region Property
        /// <summary>
        /// The getter has no setter, so a binding can only read it; the value changes through
        /// TitleChanged.
        /// </summary>
        public string Title
        {
            get { return title_; }
        }

        /// <summary>
        /// Each ...Changed method stores the value and raises PropertyChanged without writing to
        /// the link; the static callbacks use them to reflect native changes, so calling one
        /// elsewhere changes only the view model's copy.
        /// </summary>
        public void TitleChanged(string title)
        {
            title_ = title;
            RaisePropertyChanged(nameof(Title));
        }

        public string Text
        {
            get { return text_; }
        }

        public void TextChanged(string text)
        {
            text_ = text;
            RaisePropertyChanged(nameof(Text));
        }

        public string FirstButtonTitle
        {
            get { return firstButtonTitle_; }
        }

        public void FirstButtonTitleChanged(string firstButtonTitle)
        {
            firstButtonTitle_ = firstButtonTitle;
            RaisePropertyChanged(nameof(FirstButtonTitle));
        }

        public string SecondButtonTitle
        {
            get { return secondButtonTitle_; }
        }

        public void SecondButtonTitleChanged(string secondButtonTitle)
        {
            secondButtonTitle_ = secondButtonTitle;
            RaisePropertyChanged(nameof(SecondButtonTitle));
        }

        public string CheckboxText
        {
            get { return checkboxText_; }
        }

        public void CheckboxTextChanged(string checkboxText)
        {
            checkboxText_ = checkboxText;
            RaisePropertyChanged(nameof(CheckboxText));
        }

        // checkboxVisibility_
        private Visibility checkboxVisibility_ = Visibility.Collapsed;
        /// <summary>
        /// The field initializer gives Collapsed, but Initialize always replaces it with the link's
        /// value before the constructor returns.
        /// </summary>
        public Visibility CheckboxVisibility
        {
            get { return checkboxVisibility_; }
        }

        public void CheckboxVisibilityChanged(Visibility checkboxVisibility)
        {
            checkboxVisibility_ = checkboxVisibility;
            RaisePropertyChanged(nameof(CheckboxVisibility));
        }

        public bool IsFirstButtonDefault
        {
            get { return isFirstButtonDefault_; }
        }

        public void IsFirstButtonDefaultChanged(bool isFirstButtonDefault)
        {
            isFirstButtonDefault_ = isFirstButtonDefault;
            RaisePropertyChanged(nameof(IsFirstButtonDefault));
        }

        public bool IsSecondButtonDefault
        {
            get { return isSecondButtonDefault_; }
        }

        public void IsSecondButtonDefaultChanged(bool isSecondButtonDefault)
        {
            isSecondButtonDefault_ = isSecondButtonDefault;
            RaisePropertyChanged(nameof(IsSecondButtonDefault));
        }

        public bool IsSecondButtonCancel
        {
            get { return isSecondButtonCancel_; }
        }

        public void IsSecondButtonCancelChanged(bool isSecondButtonCancel)
        {
            isSecondButtonCancel_ = isSecondButtonCancel;
            RaisePropertyChanged(nameof(IsSecondButtonCancel));
        }

        /// <summary>
        /// One of three two-way properties: a binding's write goes through this setter, which is
        /// the only way a checkbox change reaches the native model.
        /// </summary>
        public bool IsCheckboxChecked
        {
            get
            {
                return (isCheckboxChecked_);
            }

            set
            {
                // Acts only on a real change, so a binding rewriting the same value neither raises
                // PropertyChanged nor writes to the link. Example: the field is true and the view
                // sets true again; nothing happens. If it sets false, the field becomes false,
                // PropertyChanged is raised, and false is written to the link.
                if (!object.Equals(isCheckboxChecked_, value))
                {
                    // The local field is updated and announced before the value is pushed to the
                    // link.
                    IsCheckboxCheckedChanged(value);

                    // Link is set to null in Dispose, so after disposal the null check skips the
                    // write and only the local field changes. The cast is explicit, so a Link of
                    // another type would throw InvalidCastException.
                    var presentationModel = ((ConfirmWindowPresentationModelLink)Link);
                    if (presentationModel != null)
                    {
                        presentationModel.IsCheckboxChecked = value;
                    }
                }
            }

        }

        /// <summary>
        /// Called both by the setter and by IsCheckboxCheckedChangedCallback; because it never
        /// touches the link, a change that came from the native side is not written back to it.
        /// </summary>
        public void IsCheckboxCheckedChanged(bool isCheckboxChecked)
        {
            isCheckboxChecked_ = isCheckboxChecked;
            RaisePropertyChanged(nameof(IsCheckboxChecked));
        }

        // isSecondButtonVisibility_
        private Visibility isSecondButtonVisibility_ = Visibility.Collapsed;
        /// <summary>
        /// Like CheckboxVisibility, the Collapsed start value is always overwritten by Initialize
        /// from the link.
        /// </summary>
        public Visibility IsSecondButtonVisibility
        {
            get { return isSecondButtonVisibility_; }
        }

        public void IsSecondButtonVisibilityChanged(Visibility isSecondButtonVisibility)
        {
            isSecondButtonVisibility_ = isSecondButtonVisibility;
            RaisePropertyChanged(nameof(IsSecondButtonVisibility));
        }

        // radioButtonGroupVisibility_
        private Visibility radioButtonGroupVisibility_ = Visibility.Collapsed;
        public Visibility RadioButtonGroupVisibility
        {
            get { return radioButtonGroupVisibility_; }
        }

        public void RadioButtonGroupVisibilityChanged(Visibility radioButtonGroupVisibility)
        {
            radioButtonGroupVisibility_ = radioButtonGroupVisibility;
            RaisePropertyChanged(nameof(RadioButtonGroupVisibility));
        }

        /// <summary>
        /// Same two-way pattern as IsCheckboxChecked. This class does not clear the other radio
        /// flag when one is set; each flag is compared, stored and pushed on its own.
        /// </summary>
        public bool IsSelectedFirstRadioButton
        {
            get
            {
                return (isSelectedFirstRadioButton_);
            }

            set
            {
                if (!object.Equals(isSelectedFirstRadioButton_, value))
                {
                    IsSelectedFirstRadioButtonChanged(value);

                    var presentationModel = ((ConfirmWindowPresentationModelLink)Link);
                    if (presentationModel != null)
                    {
                        presentationModel.IsSelectedFirstRadioButton = value;
                    }
                }
            }

        }

        public void IsSelectedFirstRadioButtonChanged(bool isSelectedFirstRadioButton)
        {
            isSelectedFirstRadioButton_ = isSelectedFirstRadioButton;
            RaisePropertyChanged(nameof(IsSelectedFirstRadioButton));
        }

        /// <summary>
        /// Mirrors IsSelectedFirstRadioButton for the second button; its setter writes only
        /// IsSelectedSecondRadioButton on the link.
        /// </summary>
        public bool IsSelectedSecondRadioButton
        {
            get
            {
                return (isSelectedSecondRadioButton_);
            }

            set
            {
                if (!object.Equals(isSelectedSecondRadioButton_, value))
                {
                    IsSelectedSecondRadioButtonChanged(value);

                    var presentationModel = ((ConfirmWindowPresentationModelLink)Link);
                    if (presentationModel != null)
                    {
                        presentationModel.IsSelectedSecondRadioButton = value;
                    }
                }
            }

        }

        public void IsSelectedSecondRadioButtonChanged(bool isSelectedSecondRadioButton)
        {
            isSelectedSecondRadioButton_ = isSelectedSecondRadioButton;
            RaisePropertyChanged(nameof(IsSelectedSecondRadioButton));
        }

        /// <summary>
        /// Read-only for bindings; it changes only through IsEnableFirstRadioButtonChanged, which
        /// the matching static callback calls.
        /// </summary>
        public bool IsEnableFirstRadioButton
        {
            get { return isEnableFirstRadioButton_; }
        }

        public void IsEnableFirstRadioButtonChanged(bool isEnableFirstRadioButton)
        {
            isEnableFirstRadioButton_ = isEnableFirstRadioButton;
            RaisePropertyChanged(nameof(IsEnableFirstRadioButton));
        }

        public bool IsEnableSecondRadioButton
        {
            get { return isEnableSecondRadioButton_; }
        }

        public void IsEnableSecondRadioButtonChanged(bool isEnableSecondRadioButton)
        {
            isEnableSecondRadioButton_ = isEnableSecondRadioButton;
            RaisePropertyChanged(nameof(IsEnableSecondRadioButton));
        }

        public string FirstRadioButtonTitle
        {
            get { return firstRadioButtonTitle_; }
        }

        public void FirstRadioButtonTitleChanged(string firstRadioButtonTitle)
        {
            firstRadioButtonTitle_ = firstRadioButtonTitle;
            RaisePropertyChanged(nameof(FirstRadioButtonTitle));
        }

        public string SecondRadioButtonTitle
        {
            get { return secondRadioButtonTitle_; }
        }

        public void SecondRadioButtonTitleChanged(string secondRadioButtonTitle)
        {
            secondRadioButtonTitle_ = secondRadioButtonTitle;
            RaisePropertyChanged(nameof(SecondRadioButtonTitle));
        }

        /// <summary>
        /// Created on the first read and reused after that; once Dispose has cleared the field, the
        /// next read creates a fresh command.
        /// </summary>
        public RelayCommand FirstButtonClickedCommand
        {
            get { return (firstButtonClickedCommand_ ?? (firstButtonClickedCommand_ = new RelayCommand(FirstButtonClickedExecute))); }
        }

        /// <summary>
        /// The command parameter is ignored and the click is forwarded to the link. After Dispose,
        /// Link is null and the click does nothing.
        /// </summary>
        protected void FirstButtonClickedExecute(object param)
        {
            var presentationModel = ((ConfirmWindowPresentationModelLink)Link);
            if (presentationModel != null)
            {
                presentationModel.FirstButtonClicked();
            }
        }

        public RelayCommand SecondButtonClickedCommand
        {
            get { return (secondButtonClickedCommand_ ?? (secondButtonClickedCommand_ = new RelayCommand(SecondButtonClickedExecute))); }
        }

        /// <summary>
        /// Same forwarding as FirstButtonClickedExecute, calling SecondButtonClicked on the link
        /// instead.
        /// </summary>
        protected void SecondButtonClickedExecute(object param)
        {
            var presentationModel = ((ConfirmWindowPresentationModelLink)Link);
            if (presentationModel != null)
            {
                presentationModel.SecondButtonClicked();
            }
        }
        #endregion Property

        #region Constructor, Destructor
        /// <summary>
        /// presentationModel is the native pointer that the new link wraps; every initial value is
        /// read through that link during construction.
        /// </summary>
        public ConfirmWindowViewModelBase(IntPtr presentationModel)
        {
            var link = new ConfirmWindowPresentationModelLink(presentationModel);
            Initialize(link);
        }

        /// <summary>
        /// Assigns Link first, so the link is in place before the callback data is allocated and
        /// the values are copied.
        /// </summary>
        private void Initialize(ConfirmWindowPresentationModelLink link)
        {
            Link = link;

            // Storing the allocated callback data on the link lets ViewModelFrom(link) find this
            // instance again from the link alone. Dispose releases it with FreeCallbackData.
            link.CallbackData = AllocCallbackData(this, link);

            // Fields are assigned directly rather than through the ...Changed methods, so
            // construction raises no PropertyChanged.
            title_ = link.Title;
            text_ = link.Text;
            firstButtonTitle_ = link.FirstButtonTitle;
            secondButtonTitle_ = link.SecondButtonTitle;
            checkboxText_ = link.CheckboxText;
            checkboxVisibility_ = link.CheckboxVisibility;
            isFirstButtonDefault_ = link.IsFirstButtonDefault;
            isSecondButtonDefault_ = link.IsSecondButtonDefault;
            isSecondButtonCancel_ = link.IsSecondButtonCancel;
            isCheckboxChecked_ = link.IsCheckboxChecked;
            isSecondButtonVisibility_ = link.IsSecondButtonVisibility;

            // The radio-button group state is copied the same way; each selection flag and enable
            // flag is taken as the link reports it.
            radioButtonGroupVisibility_ = link.RadioButtonGroupVisibility;
            isSelectedFirstRadioButton_ = link.IsSelectedFirstRadioButton;
            isSelectedSecondRadioButton_ = link.IsSelectedSecondRadioButton;
            isEnableFirstRadioButton_ = link.IsEnableFirstRadioButton;
            isEnableSecondRadioButton_ = link.IsEnableSecondRadioButton;
            firstRadioButtonTitle_ = link.FirstRadioButtonTitle;
            secondRadioButtonTitle_ = link.SecondRadioButtonTitle;
        }

        #region Override
        /// <summary>
        /// Local cleanup runs once under the isDisposed_ guard; the base class's Dispose then runs
        /// in every case.
        /// </summary>
        protected override void Dispose(bool  disposing)
        {
            if (!isDisposed_)
            {
                // Managed cleanup happens only on explicit disposal. The commands are disposed and
                // cleared. Link is set to null, so later setter writes and button clicks skip the
                // link.
                if (disposing)
                {
                    if (firstButtonClickedCommand_ != null)
                    {
                        firstButtonClickedCommand_.Dispose();
                        firstButtonClickedCommand_ = null;
                    }

                    if (secondButtonClickedCommand_ != null)
                    {
                        secondButtonClickedCommand_.Dispose();
                        secondButtonClickedCommand_ = null;
                    }

                    selfPointer_ = null;
                    Link = null;
                }

                // Runs on both the disposing and non-disposing paths and pairs with
                // AllocCallbackData in Initialize.
                FreeCallbackData();
                isDisposed_ = true;
            }

            base.Dispose(disposing);
        }
        #endregion
        #endregion Constructor, Destructor

        #region Static Method
        /// <summary>
        /// Returns null for a null link. Otherwise it looks up the instance registered under the
        /// link's CallbackData and casts it to ConfirmWindowViewModel; a registered object of
        /// another type makes the cast throw.
        /// </summary>
        public static ConfirmWindowViewModel ViewModelFrom(ConfirmWindowPresentationModelLink link)
        {
            if (link == null)
            {
                return null;
            }

            return ((ConfirmWindowViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData));
        }

        /// <summary>
        /// Never returns null: a null or empty input gives a new empty collection, and links with
        /// no view model are skipped. Example: three links where the second has no registered view
        /// model yield two view models, in the order of the links.
        /// </summary>
        public static ObservableCollection<ConfirmWindowViewModel> ViewModelsFrom(ObservableCollection<ConfirmWindowPresentationModelLink> links)
        {
            if (links == null || links.Count == 0)
            {
                return (new ObservableCollection<ConfirmWindowViewModel>());
            }

            var viewModels = new ObservableCollection<ConfirmWindowViewModel>();
            foreach (ConfirmWindowPresentationModelLink link in links)
            {
                var viewModel = ViewModelFrom(link);
                if (viewModel != null)
                {
                    viewModels.Add(viewModel);
                }
            }

            return (viewModels);
        }

        /// <summary>
        /// Unlike ViewModelsFrom, returns null instead of an empty collection for a null or empty
        /// input, so callers must check. Each element's Link is cast and added as is, so a disposed
        /// view model adds a null entry.
        /// </summary>
        public static ObservableCollection<ConfirmWindowPresentationModelLink> LinksFrom(ObservableCollection<ConfirmWindowViewModel> viewModels)
        {
            if (viewModels == null || viewModels.Count == 0)
            {
                return null;
            }

            var presentationModels = new ObservableCollection<ConfirmWindowPresentationModelLink>();
            foreach (var viewModel in viewModels)
            {
                presentationModels.Add((ConfirmWindowPresentationModelLink)viewModel.Link);
            }

            return (presentationModels);
        }
        
        /// <summary>
        /// Hands each static callback below to ConfirmWindowPresentationModelLink through its
        /// Install method. Until this runs, this class has registered none of them. Each call
        /// creates its delegate here.
        /// </summary>
        public static void                    InstallDelegates()
        {
            ConfirmWindowPresentationModelLink.InstallConstructedDelegate(new ObjectPresentationModelLink.CallbackDelegate(ConstructedCallback));
            ConfirmWindowPresentationModelLink.InstallDestructingDelegate(new ObjectPresentationModelLink.CallbackDelegate(DestructingCallback));

            ConfirmWindowPresentationModelLink.InstallTitleChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(TitleChangedCallback));
            ConfirmWindowPresentationModelLink.InstallTextChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(TextChangedCallback));
            ConfirmWindowPresentationModelLink.InstallFirstButtonTitleChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(FirstButtonTitleChangedCallback));
            ConfirmWindowPresentationModelLink.InstallSecondButtonTitleChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(SecondButtonTitleChangedCallback));
            ConfirmWindowPresentationModelLink.InstallCheckboxTextChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CheckboxTextChangedCallback));
            ConfirmWindowPresentationModelLink.InstallCheckboxVisibilityChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(CheckboxVisibilityChangedCallback));

            ConfirmWindowPresentationModelLink.InstallIsFirstButtonDefaultChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(IsFirstButtonDefaultChangedCallback));
            ConfirmWindowPresentationModelLink.InstallIsSecondButtonDefaultChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(IsSecondButtonDefaultChangedCallback));
            ConfirmWindowPresentationModelLink.InstallIsSecondButtonCancelChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(IsSecondButtonCancelChangedCallback));
            ConfirmWindowPresentationModelLink.InstallIsCheckboxCheckedChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(IsCheckboxCheckedChangedCallback));

            ConfirmWindowPresentationModelLink.InstallIsSecondButtonVisibilityChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(IsSecondButtonVisibilityChangedCallback));

            ConfirmWindowPresentationModelLink.InstallRadioButtonGroupVisibilityChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(RadioButtonGroupVisibilityChangedCallback));
            ConfirmWindowPresentationModelLink.InstallIsSelectedFirstRadioButtonChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(IsSelectedFirstRadioButtonChangedCallback));
            ConfirmWindowPresentationModelLink.InstallIsSelectedSecondRadioButtonChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(IsSelectedSecondRadioButtonChangedCallback));
            ConfirmWindowPresentationModelLink.InstallIsEnableFirstRadioButtonChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(IsEnableFirstRadioButtonChangedCallback));
            ConfirmWindowPresentationModelLink.InstallIsEnableSecondRadioButtonChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(IsEnableSecondRadioButtonChangedCallback));
            ConfirmWindowPresentationModelLink.InstallFirstRadioButtonTitleChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(FirstRadioButtonTitleChangedCallback));
            ConfirmWindowPresentationModelLink.InstallSecondRadioButtonTitleChangedDelegate(new ObjectPresentationModelLink.CallbackDelegate(SecondRadioButtonTitleChangedCallback));
        }
        
        /// <summary>
        /// Builds the view model for a newly constructed native object by passing the pointer to
        /// the constructor, which stores the callback data on the link. The local reference is then
        /// dropped. AcceptsGarbageCollection is set to false here and back to true only in
        /// DestructingCallback, which ties the view model's lifetime to the native object's.
        /// </summary>
        private static void                   ConstructedCallback(IntPtr data)
        {
            var viewModel = new ConfirmWindowViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }
        
        /// <summary>
        /// Reverses ConstructedCallback: it re-enables garbage collection and then disposes, which
        /// frees the callback data and clears Link. Data that maps to no view model is ignored.
        /// </summary>
        private static void                   DestructingCallback(IntPtr data)
        {
            var viewModel = (ConfirmWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }
        
        /// <summary>
        /// Every change callback has this shape. It maps data to a view model and does nothing if
        /// none is found. Otherwise it reads the current value from the view model's link, instead
        /// of receiving it as an argument, and passes it to the matching ...Changed method.
        /// </summary>
        private static void                   TitleChangedCallback(IntPtr data)
        {
            var viewModel = (ConfirmWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.TitleChanged(((ConfirmWindowPresentationModelLink)viewModel.Link).Title);
            }
        }

        private static void                   TextChangedCallback(IntPtr data)
        {
            var viewModel = (ConfirmWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.TextChanged(((ConfirmWindowPresentationModelLink)viewModel.Link).Text);
            }
        }

        private static void                   FirstButtonTitleChangedCallback(IntPtr data)
        {
            var viewModel = (ConfirmWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.FirstButtonTitleChanged(((ConfirmWindowPresentationModelLink)viewModel.Link).FirstButtonTitle);
            }
        }

        private static void                   SecondButtonTitleChangedCallback(IntPtr data)
        {
            var viewModel = (ConfirmWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.SecondButtonTitleChanged(((ConfirmWindowPresentationModelLink)viewModel.Link).SecondButtonTitle);
            }
        }

        private static void                   CheckboxTextChangedCallback(IntPtr data)
        {
            var viewModel = (ConfirmWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.CheckboxTextChanged(((ConfirmWindowPresentationModelLink)viewModel.Link).CheckboxText);
            }
        }

        /// <summary>
        /// Passes the Visibility value read from the link straight through; no conversion happens
        /// here.
        /// </summary>
        private static void                   CheckboxVisibilityChangedCallback(IntPtr data)
        {
            var viewModel = (ConfirmWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.CheckboxVisibilityChanged(((ConfirmWindowPresentationModelLink)viewModel.Link).CheckboxVisibility);
            }
        }

        private static void                   IsFirstButtonDefaultChangedCallback(IntPtr data)
        {
            var viewModel = (ConfirmWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.IsFirstButtonDefaultChanged(((ConfirmWindowPresentationModelLink)viewModel.Link).IsFirstButtonDefault);
            }
        }

        private static void                   IsSecondButtonDefaultChangedCallback(IntPtr data)
        {
            var viewModel = (ConfirmWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.IsSecondButtonDefaultChanged(((ConfirmWindowPresentationModelLink)viewModel.Link).IsSecondButtonDefault);
            }
        }

        private static void                   IsSecondButtonCancelChangedCallback(IntPtr data)
        {
            var viewModel = (ConfirmWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.IsSecondButtonCancelChanged(((ConfirmWindowPresentationModelLink)viewModel.Link).IsSecondButtonCancel);
            }
        }

        /// <summary>
        /// Calls IsCheckboxCheckedChanged rather than the setter, so a native change updates the
        /// view without being written back to the link.
        /// </summary>
        private static void                   IsCheckboxCheckedChangedCallback(IntPtr data)
        {
            var viewModel = (ConfirmWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.IsCheckboxCheckedChanged(((ConfirmWindowPresentationModelLink)viewModel.Link).IsCheckboxChecked);
            }
        }

        private static void                   IsSecondButtonVisibilityChangedCallback(IntPtr data)
        {
            var viewModel = (ConfirmWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.IsSecondButtonVisibilityChanged(((ConfirmWindowPresentationModelLink)viewModel.Link).IsSecondButtonVisibility);
            }
        }

        private static void                   RadioButtonGroupVisibilityChangedCallback(IntPtr data)
        {
            var viewModel = (ConfirmWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.RadioButtonGroupVisibilityChanged(((ConfirmWindowPresentationModelLink)viewModel.Link).RadioButtonGroupVisibility);
            }
        }

        /// <summary>
        /// As with the checkbox, this uses the ...Changed method rather than the setter, so the
        /// selection reported by the link is shown but not pushed back.
        /// </summary>
        private static void                   IsSelectedFirstRadioButtonChangedCallback(IntPtr data)
        {
            var viewModel = (ConfirmWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.IsSelectedFirstRadioButtonChanged(((ConfirmWindowPresentationModelLink)viewModel.Link).IsSelectedFirstRadioButton);
            }
        }

        /// <summary>
        /// The second radio selection is refreshed independently of the first; one callback does
        /// not touch the other flag.
        /// </summary>
        private static void                   IsSelectedSecondRadioButtonChangedCallback(IntPtr data)
        {
            var viewModel = (ConfirmWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.IsSelectedSecondRadioButtonChanged(((ConfirmWindowPresentationModelLink)viewModel.Link).IsSelectedSecondRadioButton);
            }
        }

        private static void                   IsEnableFirstRadioButtonChangedCallback(IntPtr data)
        {
            var viewModel = (ConfirmWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.IsEnableFirstRadioButtonChanged(((ConfirmWindowPresentationModelLink)viewModel.Link).IsEnableFirstRadioButton);
            }
        }

        private static void                   IsEnableSecondRadioButtonChangedCallback(IntPtr data)
        {
            var viewModel = (ConfirmWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.IsEnableSecondRadioButtonChanged(((ConfirmWindowPresentationModelLink)viewModel.Link).IsEnableSecondRadioButton);
            }
        }

        private static void                   FirstRadioButtonTitleChangedCallback(IntPtr data)
        {
            var viewModel = (ConfirmWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.FirstRadioButtonTitleChanged(((ConfirmWindowPresentationModelLink)viewModel.Link).FirstRadioButtonTitle);
            }
        }

        /// <summary>
        /// Last of the change callbacks; like the others it reads the title from the link at the
        /// moment the callback runs.
        /// </summary>
        private static void                   SecondRadioButtonTitleChangedCallback(IntPtr data)
        {
            var viewModel = (ConfirmWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.SecondRadioButtonTitleChanged(((ConfirmWindowPresentationModelLink)viewModel.Link).SecondRadioButtonTitle);
            }
        }
        #endregion Static Method
    }
}
