/*
 * Mirrors a native pattern print window presentation model as bindable properties and commands.
 * The constructor wraps the IntPtr in a PatternPrintWindowPresentationModelLink, registers this
 * instance as the link's callback data, and copies each current value from the link into a backing
 * field. After that, data moves both ways. Static callbacks registered by InstallDelegates receive
 * that callback data, look up this view model, re-read the changed value from the link and pass it
 * to the matching ...Changed method. The two window setters and the command handlers write to, or
 * call into, the link.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using TORVOVIK.View.Interactions.Commands;
using GALNENIA.ViewModel.Windows;

namespace TORVOVIK.ViewModel.Windows
{
    /// <summary>
    /// Abstract, but every lookup casts to the concrete PatternPrintWindowViewModel, and
    /// ConstructedCallback creates exactly that type. The instance registered for a link is
    /// therefore always that subclass.
    /// </summary>
    public abstract class PatternPrintWindowViewModelBase : WindowViewModel
    {
        /// <summary>
        /// Makes the cleanup in Dispose run once. It is separate from any flag that a subclass or
        /// the base class keeps.
        /// </summary>
        private bool isDisposed_ = false;
        private PrintConfirmWindowViewModel printConfirmWindow_ = null;
        private PrintProgressWindowViewModel printProgressWindow_ = null;
        /// <summary>
        /// The draw collections hold whatever the link held at the last callback or setter call.
        /// Within this class they are replaced whole and never edited in place.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<PatternImageDrawViewModel> patternImageDraws_mm_ = null;
        private System.Collections.ObjectModel.ObservableCollection<PatternTextDrawViewModel> patternTextDraws_mm_ = null;
        private System.Collections.ObjectModel.ObservableCollection<RectDrawDoubleViewModel> auxiliaryDraws_gunit_ = null;
        private AffineTransformViewModel affine_MtoV_ = null;
        private TORVOVIK.ViewModel.UserControls.PatternPrintSettingsPanelViewModel patternPrintSettingsPanel_ = null;
        private TORVOVIK.ViewModel.UserControls.ColorSettingsPanelUserControlViewModel colorSettingsPanel_ = null;
        private RectDoubleViewModel drawArea_gunit_ = null;
        private RectDoubleViewModel displayArea_gunit_ = null;
        /// <summary>
        /// IsLoading has no public setter and changes only through IsLoadingChanged. TaskState also
        /// has a setter, but that setter does not write back to the link.
        /// </summary>
        private bool isLoading_ = false;
        private bool taskState_ = false;
        /// <summary>
        /// Setter for changes made on the view side. If the value differs,
        /// PrintConfirmWindowChanged stores it and notifies, and then the new window's link is
        /// pushed into the presentation model. Assigning null passes null to the link through
        /// value?.Link. An equal value (the same reference, unless Equals is overridden) does
        /// nothing.
        /// </summary>
        public PrintConfirmWindowViewModel PrintConfirmWindow
        {
            get
            {
                return this.printConfirmWindow_;
            }
            set
            {
                if (!Object.Equals(this.printConfirmWindow_, value))
                {
                    this.PrintConfirmWindowChanged(value);
                    PatternPrintWindowPresentationModelLink link = (PatternPrintWindowPresentationModelLink)this.Link;
                    if (link != null)
                    {
                        link.PrintConfirmWindow = (PrintConfirmWindowPresentationModelLink)value?.Link;
                    }
                }
            }
        }

        /// <summary>
        /// Stores the value and notifies without touching the link. The native change callback
        /// calls this method directly, so a change that comes from the presentation model is not
        /// written back to it.
        /// </summary>
        public void PrintConfirmWindowChanged(PrintConfirmWindowViewModel printConfirmWindow)
        {
            this.printConfirmWindow_ = printConfirmWindow;
            this.RaisePropertyChanged("PrintConfirmWindow");
        }

        /// <summary>
        /// Follows the same two-way pattern as PrintConfirmWindow. The link is updated only when a
        /// link is still attached.
        /// </summary>
        public PrintProgressWindowViewModel PrintProgressWindow
        {
            get
            {
                return this.printProgressWindow_;
            }
            set
            {
                if (!Object.Equals(this.printProgressWindow_, value))
                {
                    this.PrintProgressWindowChanged(value);
                    PatternPrintWindowPresentationModelLink link = (PatternPrintWindowPresentationModelLink)this.Link;
                    if (link != null)
                    {
                        link.PrintProgressWindow = (PrintProgressWindowPresentationModelLink)value?.Link;
                    }
                }
            }
        }

        public void PrintProgressWindowChanged(PrintProgressWindowViewModel printProgressWindow)
        {
            this.printProgressWindow_ = printProgressWindow;
            this.RaisePropertyChanged("PrintProgressWindow");
        }

        /// <summary>
        /// Unlike the window properties, this setter updates only the view-model side. Nothing is
        /// pushed to the link, which keeps its own collection.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<PatternImageDrawViewModel> PatternImageDraws_mm
        {
            get
            {
                return this.patternImageDraws_mm_;
            }
            set
            {
                if (!Object.Equals(this.patternImageDraws_mm_, value))
                {
                    this.PatternImageDraws_mmChanged(value);
                }
            }
        }


        /// <summary>
        /// Virtual. An override must still store the field, for example by calling base, because
        /// the getter reads only patternImageDraws_mm_.
        /// </summary>
        public virtual void PatternImageDraws_mmChanged(System.Collections.ObjectModel.ObservableCollection<PatternImageDrawViewModel> patternImageDraws_mm)
        {
            this.patternImageDraws_mm_ = patternImageDraws_mm;
            this.RaisePropertyChanged("PatternImageDraws_mm");
        }

        public System.Collections.ObjectModel.ObservableCollection<PatternTextDrawViewModel> PatternTextDraws_mm
        {
            get
            {
                return this.patternTextDraws_mm_;
            }
            set
            {
                if (!Object.Equals(this.patternTextDraws_mm_, value))
                {
                    this.PatternTextDraws_mmChanged(value);
                }
            }
        }


        public virtual void PatternTextDraws_mmChanged(System.Collections.ObjectModel.ObservableCollection<PatternTextDrawViewModel> patternTextDraws_mm)
        {
            this.patternTextDraws_mm_ = patternTextDraws_mm;
            this.RaisePropertyChanged("PatternTextDraws_mm");
        }

        /// <summary>
        /// Has no setter. Its value changes only through AuxiliaryDraws_gunitChanged, which the
        /// link callback calls.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<RectDrawDoubleViewModel> AuxiliaryDraws_gunit
        {
            get
            {
                return this.auxiliaryDraws_gunit_;
            }
        }

        public virtual void AuxiliaryDraws_gunitChanged(System.Collections.ObjectModel.ObservableCollection<RectDrawDoubleViewModel> auxiliaryDraws_gunit)
        {
            this.auxiliaryDraws_gunit_ = auxiliaryDraws_gunit;
            this.RaisePropertyChanged("AuxiliaryDraws_gunit");
        }

        /// <summary>
        /// Like the draw collections, this setter changes only the view-model side and does not
        /// reach the link.
        /// </summary>
        public AffineTransformViewModel Affine_MtoV
        {
            get
            {
                return this.affine_MtoV_;
            }
            set
            {
                if (!Object.Equals(this.affine_MtoV_, value))
                {
                    this.Affine_MtoVChanged(value);
                }
            }
        }


        public virtual void Affine_MtoVChanged(AffineTransformViewModel affine_MtoV)
        {
            this.affine_MtoV_ = affine_MtoV;
            this.RaisePropertyChanged("Affine_MtoV");
        }

        /// <summary>
        /// This property and the panel, area and IsLoading properties below are get-only, so
        /// bindings cannot replace them. Their values come from Initialize or from the link
        /// callbacks.
        /// </summary>
        public TORVOVIK.ViewModel.UserControls.PatternPrintSettingsPanelViewModel PatternPrintSettingsPanel
        {
            get
            {
                return this.patternPrintSettingsPanel_;
            }
        }

        public void PatternPrintSettingsPanelChanged(TORVOVIK.ViewModel.UserControls.PatternPrintSettingsPanelViewModel patternPrintSettingsPanel)
        {
            this.patternPrintSettingsPanel_ = patternPrintSettingsPanel;
            this.RaisePropertyChanged("PatternPrintSettingsPanel");
        }

        public TORVOVIK.ViewModel.UserControls.ColorSettingsPanelUserControlViewModel ColorSettingsPanel
        {
            get
            {
                return this.colorSettingsPanel_;
            }
        }

        public void ColorSettingsPanelChanged(TORVOVIK.ViewModel.UserControls.ColorSettingsPanelUserControlViewModel colorSettingsPanel)
        {
            this.colorSettingsPanel_ = colorSettingsPanel;
            this.RaisePropertyChanged("ColorSettingsPanel");
        }

        public RectDoubleViewModel DrawArea_gunit
        {
            get
            {
                return this.drawArea_gunit_;
            }
        }

        public void DrawArea_gunitChanged(RectDoubleViewModel drawArea_gunit)
        {
            this.drawArea_gunit_ = drawArea_gunit;
            this.RaisePropertyChanged("DrawArea_gunit");
        }

        public RectDoubleViewModel DisplayArea_gunit
        {
            get
            {
                return this.displayArea_gunit_;
            }
        }

        public void DisplayArea_gunitChanged(RectDoubleViewModel displayArea_gunit)
        {
            this.displayArea_gunit_ = displayArea_gunit;
            this.RaisePropertyChanged("DisplayArea_gunit");
        }

        public bool IsLoading
        {
            get
            {
                return this.isLoading_;
            }
        }

        public void IsLoadingChanged(bool isLoading)
        {
            this.isLoading_ = isLoading;
            this.RaisePropertyChanged("IsLoading");
        }

        /// <summary>
        /// Setting an equal value raises nothing, because Object.Equals compares the boxed bools by
        /// value.
        /// </summary>
        public bool TaskState
        {
            get
            {
                return this.taskState_;
            }
            set
            {
                if (!Object.Equals(this.taskState_, value))
                {
                    this.TaskStateChanged(value);
                }
            }
        }

        public void TaskStateChanged(bool taskState)
        {
            this.taskState_ = taskState;
            this.RaisePropertyChanged("TaskState");
        }

        /// <summary>
        /// Each command is created on first read and then cached, so bindings get the same instance
        /// until Dispose disposes it and clears the field. A read after Dispose builds a new one.
        /// </summary>
        private RelayCommand startPrintCommand_ = null;

        public RelayCommand StartPrintCommand
        {
            get
            {
                return this.startPrintCommand_ = this.startPrintCommand_ ?? new RelayCommand(this.StartPrintExecute); ;
            }
        }

        /// <summary>
        /// Forwards to the presentation model. Once Dispose has cleared Link, executing the command
        /// does nothing. The method is protected virtual so a subclass can replace the action.
        /// </summary>
        protected virtual void StartPrintExecute(Object param)
        {
            PatternPrintWindowPresentationModelLink link = (PatternPrintWindowPresentationModelLink)this.Link;
            if (link != null)
            {
                link.StartPrint();
            }
        }

        private RelayCommand okCommand_ = null;

        public RelayCommand OkCommand
        {
            get
            {
                return this.okCommand_ = this.okCommand_ ?? new RelayCommand(this.OkExecute); ;
            }
        }

        /// <summary>
        /// Same forwarding as StartPrintExecute, and it is also a no-op when Link is null.
        /// </summary>
        protected virtual void OkExecute(Object param)
        {
            PatternPrintWindowPresentationModelLink link = (PatternPrintWindowPresentationModelLink)this.Link;
            if (link != null)
            {
                link.Ok();
            }
        }

        private RelayCommand cancelCommand_ = null;

        public RelayCommand CancelCommand
        {
            get
            {
                return this.cancelCommand_ = this.cancelCommand_ ?? new RelayCommand(this.CancelExecute); ;
            }
        }

        /// <summary>
        /// Same forwarding as StartPrintExecute, and it is also a no-op when Link is null.
        /// </summary>
        protected virtual void CancelExecute(Object param)
        {
            PatternPrintWindowPresentationModelLink link = (PatternPrintWindowPresentationModelLink)this.Link;
            if (link != null)
            {
                link.Cancel();
            }
        }

        /// <summary>
        /// These are plain methods rather than commands, meant for callers in code. Each one is a
        /// no-op when Link is null.
        /// </summary>
        public void CancelImageTask()
        {
            PatternPrintWindowPresentationModelLink link = (PatternPrintWindowPresentationModelLink)this.Link;
            if (link != null)
            {
                link.CancelImageTask();
            }
        }

        public void CheckTaskState()
        {
            PatternPrintWindowPresentationModelLink link = (PatternPrintWindowPresentationModelLink)this.Link;
            if (link != null)
            {
                link.CheckTaskState();
            }
        }

        private RelayCommand openPrintConfirmWindowCommand_ = null;

        public RelayCommand OpenPrintConfirmWindowCommand
        {
            get
            {
                return this.openPrintConfirmWindowCommand_ = this.openPrintConfirmWindowCommand_ ?? new RelayCommand(this.OpenPrintConfirmWindowExecute); ;
            }
        }

        /// <summary>
        /// Not virtual, unlike the start, OK and cancel handlers, so a subclass cannot change what
        /// opening the confirm window does.
        /// </summary>
        protected void OpenPrintConfirmWindowExecute(Object param)
        {
            PatternPrintWindowPresentationModelLink link = (PatternPrintWindowPresentationModelLink)this.Link;
            if (link != null)
            {
                link.OpenPrintConfirmWindow();
            }
        }

        private RelayCommand openPrintProgressWindowCommand_ = null;

        public RelayCommand OpenPrintProgressWindowCommand
        {
            get
            {
                return this.openPrintProgressWindowCommand_ = this.openPrintProgressWindowCommand_ ?? new RelayCommand(this.OpenPrintProgressWindowExecute); ;
            }
        }

        protected void OpenPrintProgressWindowExecute(Object param)
        {
            PatternPrintWindowPresentationModelLink link = (PatternPrintWindowPresentationModelLink)this.Link;
            if (link != null)
            {
                link.OpenPrintProgressWindow();
            }
        }

        /// <summary>
        /// The constructor only receives the native pointer. Initialize must run before anything
        /// resolves this instance, because ViewModelFrom finds it through the callback data set
        /// there.
        /// </summary>
        public PatternPrintWindowViewModelBase(IntPtr presentationModel)
        {
            PatternPrintWindowPresentationModelLink link = new PatternPrintWindowPresentationModelLink(presentationModel);
            this.Initialize(link);
        }


        /// <summary>
        /// The order matters. Link and CallbackData are set first so this instance can already be
        /// found from its link, and then each child is resolved from the link's current value.
        /// Fields are written directly rather than through the setters, so during construction
        /// nothing is raised and nothing is pushed back to the link.
        /// </summary>
        private void Initialize(PatternPrintWindowPresentationModelLink link)
        {
            this.Link = link;
            link.CallbackData = AllocCallbackData(this, link);
            this.printConfirmWindow_ = PrintConfirmWindowViewModelBase.ViewModelFrom(link.PrintConfirmWindow);
            this.printProgressWindow_ = PrintProgressWindowViewModelBase.ViewModelFrom(link.PrintProgressWindow);
            this.patternImageDraws_mm_ = PatternImageDrawViewModelBase.ViewModelsFrom(link.PatternImageDraws_mm);
            this.patternTextDraws_mm_ = PatternTextDrawViewModelBase.ViewModelsFrom(link.PatternTextDraws_mm);
            this.auxiliaryDraws_gunit_ = RectDrawDoubleViewModelBase.ViewModelsFrom(link.AuxiliaryDraws_gunit);
            this.affine_MtoV_ = AffineTransformViewModelBase.ViewModelFrom(link.Affine_MtoV);
            this.patternPrintSettingsPanel_ = TORVOVIK.ViewModel.UserControls.PatternPrintSettingsPanelViewModelBase.ViewModelFrom(link.PatternPrintSettingsPanel);
            this.colorSettingsPanel_ = TORVOVIK.ViewModel.UserControls.ColorSettingsPanelUserControlViewModel.ViewModelFrom(link.ColorSettingsPanel);
            this.drawArea_gunit_ = RectDoubleViewModelBase.ViewModelFrom(link.DrawArea_gunit);
            this.displayArea_gunit_ = RectDoubleViewModelBase.ViewModelFrom(link.DisplayArea_gunit);
            // Plain values are copied as they are. Later changes arrive through
            // IsLoadingChangedCallback and TaskStateChangedCallback.
            this.isLoading_ = link.IsLoading;
            this.taskState_ = link.TaskState;
        }


        /// <summary>
        /// Repeated calls skip the cleanup but always reach base.Dispose. References and commands
        /// are released only when disposing is true. FreeCallbackData runs in both cases.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (!this.isDisposed_)
            {
                if (disposing)
                {
                    this.printConfirmWindow_ = null;
                    this.printProgressWindow_ = null;
                    this.patternImageDraws_mm_ = null;
                    this.patternTextDraws_mm_ = null;
                    this.auxiliaryDraws_gunit_ = null;
                    this.affine_MtoV_ = null;
                    this.patternPrintSettingsPanel_ = null;
                    this.colorSettingsPanel_ = null;
                    this.drawArea_gunit_ = null;
                    this.displayArea_gunit_ = null;
                    // Each cached command is disposed and then nulled, so a later getter call
                    // builds a fresh instance instead of handing out a disposed one.
                    if (this.startPrintCommand_ != null)
                    {
                        this.startPrintCommand_.Dispose();
                        this.startPrintCommand_ = null;
                    }
                    if (this.okCommand_ != null)
                    {
                        this.okCommand_.Dispose();
                        this.okCommand_ = null;
                    }
                    if (this.cancelCommand_ != null)
                    {
                        this.cancelCommand_.Dispose();
                        this.cancelCommand_ = null;
                    }
                    if (this.openPrintConfirmWindowCommand_ != null)
                    {
                        this.openPrintConfirmWindowCommand_.Dispose();
                        this.openPrintConfirmWindowCommand_ = null;
                    }
                    if (this.openPrintProgressWindowCommand_ != null)
                    {
                        this.openPrintProgressWindowCommand_.Dispose();
                        this.openPrintProgressWindowCommand_ = null;
                    }
                    this.selfPointer_ = null;
                    // With Link null, the command handlers, CancelImageTask, CheckTaskState and
                    // the two window setters stop forwarding to the presentation model.
                    this.Link = null;
                }
                // Sits outside the disposing branch, so the callback data is released even when
                // disposing is false.
                FreeCallbackData();
                this.isDisposed_ = true;
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Resolves the view model registered as the link's callback data. A null link gives null
        /// without a lookup.
        /// </summary>
        public static PatternPrintWindowViewModel ViewModelFrom(PatternPrintWindowPresentationModelLink link)
        {
            return link == null ? null : (PatternPrintWindowViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
        }

        /// <summary>
        /// Null or empty input gives a new empty collection, never null. Links that resolve to no
        /// view model are skipped, so three links with one unresolved give a collection of two, in
        /// the original order.
        /// </summary>
        public static ObservableCollection<PatternPrintWindowViewModel> ViewModelsFrom(ObservableCollection<PatternPrintWindowPresentationModelLink> links)
        {
            if (links == null || links.Count == 0)
            {
                return new ObservableCollection<PatternPrintWindowViewModel>();
            }
            ObservableCollection<PatternPrintWindowViewModel> viewModels = new ObservableCollection<PatternPrintWindowViewModel>();
            foreach (PatternPrintWindowPresentationModelLink link in links)
            {
                PatternPrintWindowViewModel viewModel = ViewModelFrom(link);
                if (viewModel != null)
                {
                    viewModels.Add(viewModel);   
                }
            }
            return viewModels;
        }

        /// <summary>
        /// Unlike ViewModelsFrom, null or empty input returns null rather than an empty collection.
        /// Otherwise the result has one link per view model, in the same order.
        /// </summary>
        public static ObservableCollection<PatternPrintWindowPresentationModelLink> LinksFrom(ObservableCollection<PatternPrintWindowViewModel> viewModels)
        {
            if (viewModels == null || viewModels.Count == 0)
            {
                return null;
            }
            ObservableCollection<PatternPrintWindowPresentationModelLink> links = new ObservableCollection<PatternPrintWindowPresentationModelLink>();
            foreach (PatternPrintWindowViewModel viewModel in viewModels)
            {
                links.Add((PatternPrintWindowPresentationModelLink)viewModel.Link);
            }
            return links;
        }


        /// <summary>
        /// Registers every static callback with the link class. Until this runs, native
        /// construction, destruction and change notifications do not reach these handlers.
        /// </summary>
        public static void InstallDelegates()
        {
            PatternPrintWindowPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            PatternPrintWindowPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
            PatternPrintWindowPresentationModelLink.InstallPrintConfirmWindowChangedDelegate(PrintConfirmWindowChangedCallback);
            PatternPrintWindowPresentationModelLink.InstallPrintProgressWindowChangedDelegate(PrintProgressWindowChangedCallback);
            PatternPrintWindowPresentationModelLink.InstallPatternImageDraws_mmChangedDelegate(PatternImageDraws_mmChangedCallback);
            PatternPrintWindowPresentationModelLink.InstallPatternTextDraws_mmChangedDelegate(PatternTextDraws_mmChangedCallback);
            PatternPrintWindowPresentationModelLink.InstallAuxiliaryDraws_gunitChangedDelegate(AuxiliaryDraws_gunitChangedCallback);
            PatternPrintWindowPresentationModelLink.InstallAffine_MtoVChangedDelegate(Affine_MtoVChangedCallback);
            PatternPrintWindowPresentationModelLink.InstallPatternPrintSettingsPanelChangedDelegate(PatternPrintSettingsPanelChangedCallback);
            PatternPrintWindowPresentationModelLink.InstallColorSettingsPanelChangedDelegate(ColorSettingsPanelChangedCallback);
            PatternPrintWindowPresentationModelLink.InstallDrawArea_gunitChangedDelegate(DrawArea_gunitChangedCallback);
            PatternPrintWindowPresentationModelLink.InstallDisplayArea_gunitChangedDelegate(DisplayArea_gunitChangedCallback);
            PatternPrintWindowPresentationModelLink.InstallIsLoadingChangedDelegate(IsLoadingChangedCallback);
            PatternPrintWindowPresentationModelLink.InstallTaskStateChangedDelegate(TaskStateChangedCallback);
        }

        /// <summary>
        /// Called when a native presentation model is created. The constructor registers the new
        /// view model as the link's callback data, so no reference needs to be kept here. It is
        /// marked as not accepting garbage collection until DestructingCallback reverses that.
        /// </summary>
        private static void ConstructedCallback(IntPtr data)
        {
            PatternPrintWindowViewModel viewModel = new PatternPrintWindowViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }

        /// <summary>
        /// Called when the native object is being destroyed. It allows garbage collection again and
        /// then disposes, which frees the callback data and clears Link. A lookup that finds
        /// nothing is ignored.
        /// </summary>
        private static void DestructingCallback(IntPtr data)
        {
            PatternPrintWindowViewModelBase viewModel = (PatternPrintWindowViewModelBase)PatternPrintWindowViewModelBase.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        /// <summary>
        /// Every change callback follows the same steps. It finds the view model from the callback
        /// data, reads the current value from its link, and converts it with the matching
        /// ViewModelFrom or ViewModelsFrom. It then calls the ...Changed method, which notifies
        /// bindings but does not write back to the link.
        /// </summary>
        private static void PrintConfirmWindowChangedCallback(IntPtr data)
        {
            PatternPrintWindowViewModelBase viewModel = (PatternPrintWindowViewModelBase)PatternPrintWindowViewModelBase.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.PrintConfirmWindowChanged(PrintConfirmWindowViewModelBase.ViewModelFrom(((PatternPrintWindowPresentationModelLink)viewModel.Link).PrintConfirmWindow));
            }
        }

        private static void PrintProgressWindowChangedCallback(IntPtr data)
        {
            PatternPrintWindowViewModelBase viewModel = (PatternPrintWindowViewModelBase)PatternPrintWindowViewModelBase.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.PrintProgressWindowChanged(PrintProgressWindowViewModelBase.ViewModelFrom(((PatternPrintWindowPresentationModelLink)viewModel.Link).PrintProgressWindow));
            }
        }
 
        /// <summary>
        /// PatternImageDraws_mmChanged is virtual, so this call reaches a subclass override if one
        /// exists.
        /// </summary>
        private static void PatternImageDraws_mmChangedCallback(IntPtr data)
        {
            PatternPrintWindowViewModelBase viewModel = (PatternPrintWindowViewModelBase)PatternPrintWindowViewModelBase.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.PatternImageDraws_mmChanged(PatternImageDrawViewModelBase.ViewModelsFrom(((PatternPrintWindowPresentationModelLink)viewModel.Link).PatternImageDraws_mm));
            }
        }
 
        private static void PatternTextDraws_mmChangedCallback(IntPtr data)
        {
            PatternPrintWindowViewModelBase viewModel = (PatternPrintWindowViewModelBase)PatternPrintWindowViewModelBase.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.PatternTextDraws_mmChanged(PatternTextDrawViewModelBase.ViewModelsFrom(((PatternPrintWindowPresentationModelLink)viewModel.Link).PatternTextDraws_mm));
            }
        }
 
        /// <summary>
        /// This callback is the only path here that changes AuxiliaryDraws_gunit, because the
        /// property has no setter.
        /// </summary>
        private static void AuxiliaryDraws_gunitChangedCallback(IntPtr data)
        {
            PatternPrintWindowViewModelBase viewModel = (PatternPrintWindowViewModelBase)PatternPrintWindowViewModelBase.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.AuxiliaryDraws_gunitChanged(RectDrawDoubleViewModelBase.ViewModelsFrom(((PatternPrintWindowPresentationModelLink)viewModel.Link).AuxiliaryDraws_gunit));
            }
        }

        private static void Affine_MtoVChangedCallback(IntPtr data)
        {
            PatternPrintWindowViewModelBase viewModel = (PatternPrintWindowViewModelBase)PatternPrintWindowViewModelBase.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.Affine_MtoVChanged(AffineTransformViewModelBase.ViewModelFrom(((PatternPrintWindowPresentationModelLink)viewModel.Link).Affine_MtoV));
            }
        }

        private static void PatternPrintSettingsPanelChangedCallback(IntPtr data)
        {
            PatternPrintWindowViewModelBase viewModel = (PatternPrintWindowViewModelBase)PatternPrintWindowViewModelBase.ViewModelFrom(data);
            if (viewModel != null)
            {
                // The settings panel is resolved through the base class helper, while the colour
                // panel below uses ColorSettingsPanelUserControlViewModel.ViewModelFrom.
                viewModel.PatternPrintSettingsPanelChanged(TORVOVIK.ViewModel.UserControls.PatternPrintSettingsPanelViewModelBase.ViewModelFrom(((PatternPrintWindowPresentationModelLink)viewModel.Link).PatternPrintSettingsPanel));
            }
        }
 
        private static void ColorSettingsPanelChangedCallback(IntPtr data)
        {
            PatternPrintWindowViewModelBase viewModel = (PatternPrintWindowViewModelBase)PatternPrintWindowViewModelBase.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.ColorSettingsPanelChanged(TORVOVIK.ViewModel.UserControls.ColorSettingsPanelUserControlViewModel.ViewModelFrom(((PatternPrintWindowPresentationModelLink)viewModel.Link).ColorSettingsPanel));
            }
        }

        private static void DrawArea_gunitChangedCallback(IntPtr data)
        {
            PatternPrintWindowViewModelBase viewModel = (PatternPrintWindowViewModelBase)PatternPrintWindowViewModelBase.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.DrawArea_gunitChanged(RectDoubleViewModelBase.ViewModelFrom(((PatternPrintWindowPresentationModelLink)viewModel.Link).DrawArea_gunit));
            }
        }

        private static void DisplayArea_gunitChangedCallback(IntPtr data)
        {
            PatternPrintWindowViewModelBase viewModel = (PatternPrintWindowViewModelBase)PatternPrintWindowViewModelBase.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.DisplayArea_gunitChanged(RectDoubleViewModelBase.ViewModelFrom(((PatternPrintWindowPresentationModelLink)viewModel.Link).DisplayArea_gunit));
            }
        }

        /// <summary>
        /// Bool values from the link are passed through with no conversion.
        /// </summary>
        private static void IsLoadingChangedCallback(IntPtr data)
        {
            PatternPrintWindowViewModelBase viewModel = (PatternPrintWindowViewModelBase)PatternPrintWindowViewModelBase.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.IsLoadingChanged(((PatternPrintWindowPresentationModelLink)viewModel.Link).IsLoading);
            }
        }

        /// <summary>
        /// Calls TaskStateChanged directly, bypassing the setter's Equals check. PropertyChanged
        /// therefore fires on every callback, even when the value is unchanged.
        /// </summary>
        private static void TaskStateChangedCallback(IntPtr data)
        {
            PatternPrintWindowViewModelBase viewModel = (PatternPrintWindowViewModelBase)PatternPrintWindowViewModelBase.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.TaskStateChanged(((PatternPrintWindowPresentationModelLink)viewModel.Link).TaskState);
            }
        }
    }
}
