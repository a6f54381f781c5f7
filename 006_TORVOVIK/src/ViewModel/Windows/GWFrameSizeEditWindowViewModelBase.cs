/*
 * Mirrors a native frame-size edit window as a bindable view model. The constructor wraps the
 * IntPtr in a GWFrameSizeEditWindowPresentationModelLink, registers callback data for this
 * instance, and copies every link value into the backing fields. After that, values move both ways
 * through the same XxxChanged methods. A bound setter calls XxxChanged to store the value and
 * raise PropertyChanged, then writes the value to the link; a static callback installed by
 * InstallDelegates reads the link and calls XxxChanged without writing back. The range, limit,
 * unit, length and decimal values have no setters and change only through their Changed methods.
 * The derived GWFrameSizeSettingWindowViewModel in this file hooks the setting-window base's
 * virtual Changed methods to keep its edit, remove and commit flags in step.
 */
#region NuGet

using System.Collections.ObjectModel;

#endregion

#region Inner Project

using GALNENIA.ViewModel;
using GALNENIA.ViewModel.Windows;

using TORVOVIK.View.Interactions.Commands;

#endregion

namespace TORVOVIK.ViewModel.Windows
{
    /// <summary>
    /// ViewModelBase
    /// TALREDORModelBase 등을 복사해서 붙여넣기 해주신 후 Find &amp; Replace를 각각 한번씩 해주는것으로 수정해주시면 좋습니다.
    /// 본 ViewModelBase는 Toolset 내에서 DataBinding에 쓰일 ViewModelsBase 입니다.
    /// 직접적인 Binding을 지양하여주시기 바랍니다.
    /// </summary>
    public abstract class GWFrameSizeEditWindowViewModelBase : WindowViewModel
    {
        #region IDisposable

        /// <summary>
        /// 해제상태
        /// </summary>
        private bool isDisposed_;

        #endregion

        #region Fields

        //SettingWindow.Name
        private string name_;

        //SettingWindow.Width
        private string width_;

        //SettingWindow.Height
        private string height_;

        //SettingWindow.WidthRange
        private string widthRange_;

        //SettingWindow.HeightRange
        private string heightRange_;

        //SettingWindow.MinWidth
        private string minWidth_;

        //SettingWindow.MaxWidth
        private string maxWidth_;

        //SettingWindow.MinHeight
        private string minHeight_;

        //SettingWindow.MaxHeight
        private string maxHeight_;

        //SettingWindow.NumberOfDecimals
        private byte numberOfDecimals_;

        //SettingWindow.MaxLengthOfName
        private byte maxLengthOfName_;

        //SettingWindow.MaxLengthOfLength
        private byte maxLengthOfLength_;

        //SettingWindow.UseMilimeter
        private bool useMilimeter_;

        //SettingWindow.UseInch
        private bool useInch_;

        //SettingWindow.Unit
        private string unit_;

        //SettingWindow.IsAspectRatioFixed
        private bool isAspectRatioFixed_;

        //SettingWindow.CanBeAspectRatioFixed
        private bool canBeAspectRatioFixed_;

        //SettingWindow.IncrementConstant
        private string incrementConstant_;

        //SettingWindow.OkCommand
        private RelayCommand okCommand_;

        //SettingWindow.CancelCommand
        private RelayCommand cancelCommand_;

        #endregion

        #region Accessors & Mutators

        /// <summary>
        /// SettingWindow.Name
        /// </summary>
        public string Name
        {
            get
            {
                return name_;
            }
            set
            {
                // The object.Equals guard makes reassigning the current value a no-op: setting
                // "A4" when name_ already holds "A4" neither raises PropertyChanged nor touches
                // the link, so a binding that writes back the value it just read cannot start a
                // round trip.
                if (false == object.Equals(name_, value))
                {
                    // NameChanged runs before the link write, so the field and the notification
                    // are updated even when the cast below gives null and nothing reaches the
                    // presentation model.
                    NameChanged(value);

                    // Link is declared on the base type, so it is cast to the edit-window link; it
                    // is null after Dispose, and a link of any other type also gives null here.
                    var settingWindow = (this.Link as GWFrameSizeEditWindowPresentationModelLink) as GWFrameSizeEditWindowPresentationModelLink;

                    if (null != settingWindow)
                    {
                        // Only this setter path writes to the link; NameChangedCallback calls
                        // NameChanged directly, so a value arriving from the presentation model is
                        // not written back to it.
                        settingWindow.Name = value;
                    }
                }
            }
        }

        /// <summary>
        /// SettingWindow.Name Changed
        /// </summary>
        public void NameChanged(string name)
        {
            // Shared by the setter and NameChangedCallback, so it only stores and notifies; a link
            // write placed here would send every callback value straight back to the link.
            name_ = name;

            RaisePropertyChanged("Name");
        }

        /// <summary>
        /// SettingWindow.Width
        /// </summary>
        public string Width
        {
            get
            {
                return width_;
            }
            set
            {
                // Width is held as text, so the guard compares strings: going from "100" to
                // "100.0" counts as a change and is written to the link, while assigning "100" a
                // second time is ignored.
                if (false == object.Equals(width_, value))
                {
                    // The field is updated first so the binding shows the new text at once; no
                    // parsing and no check against MinWidth or MaxWidth happen on this side.
                    WidthChanged(value);

                    var settingWindow = (this.Link as GWFrameSizeEditWindowPresentationModelLink) as GWFrameSizeEditWindowPresentationModelLink;

                    if (null != settingWindow)
                    {
                        // The raw text is handed to the presentation model as typed, with no
                        // conversion in this class.
                        settingWindow.Width = value;
                    }
                }
            }
        }

        /// <summary>
        /// SettingWindow.Width Changed
        /// </summary>
        public void WidthChanged(string width)
        {
            // Accepts any string, null included; the same method serves WidthChangedCallback,
            // where the value comes from link.Width.
            width_ = width;

            RaisePropertyChanged("Width");
        }

        /// <summary>
        /// SettingWindow.Height
        /// </summary>
        public string Height
        {
            get
            {
                return height_;
            }
            set
            {
                // Nothing here adjusts Width when IsAspectRatioFixed is true; Height is stored and
                // forwarded on its own, just as Width is.
                if (false == object.Equals(height_, value))
                {
                    HeightChanged(value);

                    // Same cast as in the other setters; a null or foreign Link leaves the change
                    // local to the view model.
                    var settingWindow = (this.Link as GWFrameSizeEditWindowPresentationModelLink) as GWFrameSizeEditWindowPresentationModelLink;

                    if (null != settingWindow)
                    {
                        // Once the link holds the new height, any value the presentation model
                        // derives from it reaches this view model only through the Changed
                        // methods, which the callbacks call.
                        settingWindow.Height = value;
                    }
                }
            }
        }

        /// <summary>
        /// SettingWindow.Height Changed
        /// </summary>
        public void HeightChanged(string height)
        {
            // Raises the notification under the name "Height", which must match the property name
            // exactly for bindings to refresh.
            height_ = height;

            RaisePropertyChanged("Height");
        }

        /// <summary>
        /// SettingWindow.WidthRange
        /// </summary>
        public string WidthRange
        {
            // WidthRange has no setter, so bindings can only read it; it is filled from
            // link.WidthRange in Initialize and afterwards replaced only by WidthRangeChanged.
            get
            {
                return widthRange_;
            }
        }

        /// <summary>
        /// SettingWindow.WidthRange Changed
        /// </summary>
        public void WidthRangeChanged(string widthRange)
        {
            // Called by WidthRangeChangedCallback with link.WidthRange; unlike the settable
            // properties there is no equality check, so the same text still raises
            // PropertyChanged.
            widthRange_ = widthRange;

            RaisePropertyChanged("WidthRange");
        }

        /// <summary>
        /// SettingWindow.HeightRange
        /// </summary>
        public string HeightRange
        {
            get
            {
                // Read-only like WidthRange; the text is shown exactly as it comes from the
                // presentation model, with no formatting applied here.
                return heightRange_;
            }
        }

        /// <summary>
        /// SettingWindow.HeightRange Changed
        /// </summary>
        public void HeightRangeChanged(string heightRange)
        {
            // Raises "HeightRange" on every call, even when the new text equals heightRange_.
            heightRange_ = heightRange;

            RaisePropertyChanged("HeightRange");
        }

        /// <summary>
        /// SettingWindow.MinWidth
        /// </summary>
        public string MinWidth
        {
            get
            {
                // MinWidth, MaxWidth, MinHeight and MaxHeight are strings copied from the link;
                // nothing in this class compares Width or Height against them.
                return minWidth_;
            }
        }

        /// <summary>
        /// SettingWindow.MinWidth Changed
        /// </summary>
        public void MinWidthChanged(string minWidth)
        {
            // Invoked from MinWidthChangedCallback; a null string from the link is stored as null
            // and exposed as such to bindings.
            minWidth_ = minWidth;

            RaisePropertyChanged("MinWidth");
        }

        /// <summary>
        /// SettingWindow.MaxWidth
        /// </summary>
        public string MaxWidth
        {
            get
            {
                return maxWidth_;
            }
        }

        /// <summary>
        /// SettingWindow.MaxWidth Changed
        /// </summary>
        public void MaxWidthChanged(string maxWidth)
        {
            // Only the upper width limit text changes; Width itself is left as it is after this
            // call.
            maxWidth_ = maxWidth;

            RaisePropertyChanged("MaxWidth");
        }

        /// <summary>
        /// SettingWindow.MinHeight
        /// </summary>
        public string MinHeight
        {
            get
            {
                return minHeight_;
            }
        }

        /// <summary>
        /// SettingWindow.MinHeight Changed
        /// </summary>
        public void MinHeightChanged(string minHeight)
        {
            // Same pattern as MinWidthChanged for the lower height limit: store, then notify, with
            // no equality check.
            minHeight_ = minHeight;

            RaisePropertyChanged("MinHeight");
        }

        /// <summary>
        /// SettingWindow.MaxHeight
        /// </summary>
        public string MaxHeight
        {
            get
            {
                return maxHeight_;
            }
        }

        /// <summary>
        /// SettingWindow.MaxHeight Changed
        /// </summary>
        public void MaxHeightChanged(string maxHeight)
        {
            // Only the text changes; Height is not re-checked or clamped against the new limit.
            maxHeight_ = maxHeight;

            RaisePropertyChanged("MaxHeight");
        }

        /// <summary>
        /// SettingWindow.NumberOfDecimals
        /// </summary>
        public byte NumberOfDecimals
        {
            get
            {
                // A byte, so the value lies between 0 and 255; it is copied from
                // link.NumberOfDecimals and changed only through NumberOfDecimalsChanged.
                return numberOfDecimals_;
            }
        }

        /// <summary>
        /// SettingWindow.NumberOfDecimals Changed
        /// </summary>
        public void NumberOfDecimalsChanged(byte numberOfDecimals)
        {
            // Width and Height are not reformatted when the decimal count changes; only
            // NumberOfDecimals raises PropertyChanged.
            numberOfDecimals_ = numberOfDecimals;

            RaisePropertyChanged("NumberOfDecimals");
        }

        /// <summary>
        /// SettingWindow.MaxLengthOfName
        /// </summary>
        public byte MaxLengthOfName
        {
            get
            {
                // A byte limit of at most 255; this class does not truncate Name to it.
                return maxLengthOfName_;
            }
        }

        /// <summary>
        /// SettingWindow.MaxLengthOfName Changed
        /// </summary>
        public void MaxLengthOfNameChanged(byte maxLengthOfName)
        {
            // Called from MaxLengthOfNameChangedCallback with the link's current value.
            maxLengthOfName_ = maxLengthOfName;

            RaisePropertyChanged("MaxLengthOfName");
        }

        /// <summary>
        /// SettingWindow.MaxLengthOfLength
        /// </summary>
        public byte MaxLengthOfLength
        {
            get
            {
                // Byte value from the link, 0 to 255; within this class it is read only by this
                // getter.
                return maxLengthOfLength_;
            }
        }

        /// <summary>
        /// SettingWindow.MaxLengthOfLength Changed
        /// </summary>
        public void MaxLengthOfLengthChanged(byte maxLengthOfLength)
        {
            // Raises "MaxLengthOfLength" on each call, with no equality check.
            maxLengthOfLength_ = maxLengthOfLength;

            RaisePropertyChanged("MaxLengthOfLength");
        }

        /// <summary>
        /// SettingWindow.UseMilimeter
        /// </summary>
        public bool UseMilimeter
        {
            get
            {
                return useMilimeter_;
            }
            set
            {
                // UseMilimeter and UseInch are independent flags here: setting one to true does
                // not clear the other, so exclusivity between them is not kept by this class.
                if (false == object.Equals(useMilimeter_, value))
                {
                    // Notifies before the link write, so the bound control reflects the choice
                    // even when Link is no longer set.
                    UseMilimeterChanged(value);

                    var settingWindow = (this.Link as GWFrameSizeEditWindowPresentationModelLink) as GWFrameSizeEditWindowPresentationModelLink;

                    if (null != settingWindow)
                    {
                        // Unit is not recomputed on this side; it changes only when UnitChanged is
                        // called, which UnitChangedCallback does.
                        settingWindow.UseMilimeter = value;
                    }
                }
            }
        }

        /// <summary>
        /// SettingWindow.UseMilimeter Changed
        /// </summary>
        public void UseMilimeterChanged(bool useMilimeter)
        {
            // Shared with UseMilimeterChangedCallback, where the value is read back from
            // link.UseMilimeter.
            useMilimeter_ = useMilimeter;

            RaisePropertyChanged("UseMilimeter");
        }

        /// <summary>
        /// SettingWindow.UseInch
        /// </summary>
        public bool UseInch
        {
            get
            {
                return useInch_;
            }
            set
            {
                // Boolean guard: assigning false while useInch_ is already false does nothing at
                // all, not even a notification.
                if (false == object.Equals(useInch_, value))
                {
                    UseInchChanged(value);

                    var settingWindow = (this.Link as GWFrameSizeEditWindowPresentationModelLink) as GWFrameSizeEditWindowPresentationModelLink;

                    if (null != settingWindow)
                    {
                        // Writes the flag to the presentation model; as with UseMilimeter, the
                        // other unit flag is left unchanged.
                        settingWindow.UseInch = value;
                    }
                }
            }
        }

        /// <summary>
        /// SettingWindow.UseInch Changed
        /// </summary>
        public void UseInchChanged(bool useInch)
        {
            useInch_ = useInch;

            RaisePropertyChanged("UseInch");
        }

        /// <summary>
        /// SettingWindow.Unit
        /// </summary>
        public string Unit
        {
            get
            {
                // Unit has no setter; the view model only displays what reaches it through
                // UnitChanged.
                return unit_;
            }
        }

        /// <summary>
        /// SettingWindow.Unit Changed
        /// </summary>
        public void UnitChanged(string unit)
        {
            // Called with link.Unit by UnitChangedCallback; raises "Unit" even if the text matches
            // the previous one.
            unit_ = unit;

            RaisePropertyChanged("Unit");
        }

        /// <summary>
        /// SettingWindow.IsAspectRatioFixed
        /// </summary>
        public bool IsAspectRatioFixed
        {
            get
            {
                return isAspectRatioFixed_;
            }
            set
            {
                // A change of the ratio lock is forwarded to the presentation model only; Width
                // and Height are not touched here.
                if (false == object.Equals(isAspectRatioFixed_, value))
                {
                    IsAspectRatioFixedChanged(value);

                    var settingWindow = (this.Link as GWFrameSizeEditWindowPresentationModelLink) as GWFrameSizeEditWindowPresentationModelLink;

                    if (null != settingWindow)
                    {
                        // The setter does not read CanBeAspectRatioFixed, so the value is
                        // forwarded whichever way that flag is set.
                        settingWindow.IsAspectRatioFixed = value;
                    }
                }
            }
        }

        /// <summary>
        /// SettingWindow.IsAspectRatioFixed Changed
        /// </summary>
        public void IsAspectRatioFixedChanged(bool isAspectRatioFixed)
        {
            // Also the entry point for IsAspectRatioFixedChangedCallback, so a change made on the
            // presentation-model side reaches bindings without being written back.
            isAspectRatioFixed_ = isAspectRatioFixed;

            RaisePropertyChanged("IsAspectRatioFixed");
        }

        /// <summary>
        /// SettingWindow.CanBeAspectRatioFixed
        /// </summary>
        public bool CanBeAspectRatioFixed
        {
            get
            {
                return canBeAspectRatioFixed_;
            }
            set
            {
                // Changes made through this setter stay in the view model; among the ratio
                // properties only IsAspectRatioFixed is written to the link.
                if (false == object.Equals(canBeAspectRatioFixed_, value))
                {
                    CanBeAspectRatioFixedChanged(value);
                }
            }
        }

        /// <summary>
        /// SettingWindow.CanBeAspectRatioFixed Changed
        /// </summary>
        public void CanBeAspectRatioFixedChanged(bool canBeAspectRatioFixed)
        {
            // Called by CanBeAspectRatioFixedChangedCallback with link.CanBeAspectRatioFixed,
            // which replaces any value set locally through the setter.
            canBeAspectRatioFixed_ = canBeAspectRatioFixed;

            RaisePropertyChanged("CanBeAspectRatioFixed");
        }

        /// <summary>
        /// SettingWindow.IncrementConstant
        /// </summary>
        public string IncrementConstant
        {
            get
            {
                return incrementConstant_;
            }
        }

        /// <summary>
        /// SettingWindow.IncrementConstant Changed
        /// </summary>
        public void IncrementConstantChanged(string incrementConstant)
        {
            // The increment text is stored as given; no step arithmetic on Width or Height happens
            // in this class.
            incrementConstant_ = incrementConstant;

            RaisePropertyChanged("IncrementConstant");
        }

        /// <summary>
        /// SettingWindow.Ok Command
        /// </summary>
        public RelayCommand OkCommand
        {
            get
            {
                // Created on first read and cached in okCommand_, so every binding shares one
                // RelayCommand; after Dispose clears the field, a later read builds a new one.
                return okCommand_ ?? (okCommand_ = new RelayCommand(OkExecute));
            }
        }

        /// <summary>
        /// SettingWindow.Ok Execute
        /// </summary> 
        protected virtual void OkExecute(object param)
        {
            // Virtual, unlike CancelExecute; the base body only forwards to the link while Link is
            // still an edit-window link.
            var settingWindow = (this.Link as GWFrameSizeEditWindowPresentationModelLink) as GWFrameSizeEditWindowPresentationModelLink;

            if (null != settingWindow)
            {
                // Ok is called with no arguments: the command parameter is ignored and field
                // values are not resent, since each setter already wrote its value to the link.
                settingWindow.Ok();
            }
        }

        /// <summary>
        /// SettingWindow.Cancel Command
        /// </summary>
        public RelayCommand CancelCommand
        {
            get
            {
                // Lazy like OkCommand, built around the non-virtual CancelExecute.
                return cancelCommand_ ?? (cancelCommand_ = new RelayCommand(CancelExecute));
            }
        }

        /// <summary>
        /// SettingWindow.Cancel Execute
        /// </summary> 
        protected void CancelExecute(object param)
        {
            // After Dispose Link is null, so a late Cancel through a still-bound button does
            // nothing.
            var settingWindow = (this.Link as GWFrameSizeEditWindowPresentationModelLink) as GWFrameSizeEditWindowPresentationModelLink;

            if (null != settingWindow)
            {
                // Cancel is forwarded without arguments; none of the view model's fields are reset
                // here.
                settingWindow.Cancel();
            }
        }

        #endregion

        #region Construction & Destruction

        /// <summary>
        /// Constructor
        /// </summary>
        public GWFrameSizeEditWindowViewModelBase(System.IntPtr presentationModel)
        {
            // The native pointer is wrapped in a new link object, which all later reads and writes
            // go through.
            var link = new GWFrameSizeEditWindowPresentationModelLink(presentationModel);

            // Initialize sets Link and registers callback data before any value is read, so a
            // callback looking up this view model can find it; fields are copied without raising
            // PropertyChanged because nothing can be bound during construction.
            Initialize(link);
        }

        /// <summary>
        /// Initialize
        /// </summary>
        private void Initialize(GWFrameSizeEditWindowPresentationModelLink link)
        {
            //SettingWindow Link 연결
            this.Link = link;

            //SettingWindow.CallbackData 할당
            link.CallbackData = AllocCallbackData(this, link);

            #region 하위 기능 초기화

            //SettingWindow.Name 초기화
            name_ = link.Name;
            //SettingWindow.Width 초기화
            width_ = link.Width;
            //SettingWindow.Height 초기화
            height_ = link.Height;
            //SettingWindow.WidthRange 초기화
            widthRange_ = link.WidthRange;
            //SettingWindow.HeightRange 초기화
            heightRange_ = link.HeightRange;
            //SettingWindow.MinWidth 초기화
            minWidth_ = link.MinWidth;
            //SettingWindow.MaxWidth 초기화
            maxWidth_ = link.MaxWidth;
            //SettingWindow.MinHeight 초기화
            minHeight_ = link.MinHeight;
            //SettingWindow.MaxHeight 초기화
            maxHeight_ = link.MaxHeight;
            //SettingWindow.NumberOfDecimals 초기화
            numberOfDecimals_ = link.NumberOfDecimals;
            //SettingWindow.MaxLengthOfName 초기화
            maxLengthOfName_ = link.MaxLengthOfName;
            //SettingWindow.MaxLengthOfLength 초기화
            maxLengthOfLength_ = link.MaxLengthOfLength;
            //SettingWindow.UseMilimeter 초기화
            useMilimeter_ = link.UseMilimeter;
            //SettingWindow.UseInch 초기화
            useInch_ = link.UseInch;
            //SettingWindow.Unit 초기화
            unit_ = link.Unit;
            //SettingWindow.IsAspectRatioFixed 초기화
            isAspectRatioFixed_ = link.IsAspectRatioFixed;
            //SettingWindow.CanBeAspectRatioFixed 초기화
            canBeAspectRatioFixed_ = link.CanBeAspectRatioFixed;
            //SettingWindow.IncrementConstant 초기화
            incrementConstant_ = link.IncrementConstant;

            #endregion
        }

        #endregion

        #region Methods

        /// <summary>
        /// 해제상태
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // isDisposed_ makes the cleanup below run once; a second call skips it but still
            // reaches base.Dispose.
            if (false == isDisposed_)
            {
                // Managed members are released only on the disposing path; a finalizer call
                // (disposing false) only frees the callback data.
                if (disposing)
                {
                    // dispose-only, i.e. non-finalizable logic

                    if (null != okCommand_)
                    {
                        // Disposing and nulling each command detaches it; a later read of
                        // OkCommand would lazily create a fresh one.
                        okCommand_.Dispose();
                        okCommand_ = null;
                    }

                    if (null != cancelCommand_)
                    {
                        // Same release for the cancel command, which is independent of the ok
                        // command and may be null if never read.
                        cancelCommand_.Dispose();
                        cancelCommand_ = null;
                    }

                    // selfPointer_ and Link are cleared only here, after the commands, so
                    // OkExecute or CancelExecute running later finds no link and does nothing.
                    selfPointer_ = null;

                    Link = null;
                }

                // shared (dispose and finalizable) cleanup logic

                FreeCallbackData();

                // Set after FreeCallbackData, so if freeing throws, the flag stays false and a
                // later call would run the whole block again.
                isDisposed_ = true;
            }

            // The base cleanup runs on every call, repeated ones included, after this class's own
            // state is released.
            base.Dispose(disposing);
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Installs delegates for existing/already constructed view models
        /// </summary>
        public static GWFrameSizeEditWindowViewModel ViewModelFrom(GWFrameSizeEditWindowPresentationModelLink link)
        {
            // A null link gives null rather than an exception, so ViewModelsFrom can pass entries
            // straight through.
            if (null == link)
                return null;

            // Resolves through the link's CallbackData, the value set in Initialize, and casts to
            // the concrete GWFrameSizeEditWindowViewModel; a view model of another type yields
            // null.
            return ViewModelFrom(link.CallbackData) as GWFrameSizeEditWindowViewModel;
        }

        /// <summary>
        /// Installs delegates for existing/already constructed view models
        /// </summary>
        public static ObservableCollection<GWFrameSizeEditWindowViewModel> ViewModelsFrom(ObservableCollection<GWFrameSizeEditWindowPresentationModelLink> links)
        {
            // Null and empty input both give a new empty collection rather than null.
            if (null == links || 0 == links.Count)
            {
                return new ObservableCollection<GWFrameSizeEditWindowViewModel>();
            }

            ObservableCollection<GWFrameSizeEditWindowViewModel> viewModels = new ObservableCollection<GWFrameSizeEditWindowViewModel>();

            foreach (GWFrameSizeEditWindowPresentationModelLink link in links)
            {
                // Each link is resolved on its own, so the result holds the instances already
                // registered, not new view models.
                GWFrameSizeEditWindowViewModel viewModel = ViewModelFrom(link);

                // Links without a registered view model are skipped: three links with one
                // unregistered give a collection of two, and positions no longer match the input.
                if (viewModel != null)
                viewModels.Add(viewModel);
            }

            // The result is a fresh collection; later changes to links are not reflected in it.
            return viewModels;
        }

        /// <summary>
        /// Installs delegates for existing/already constructed view models
        /// </summary>
        public static ObservableCollection<GWFrameSizeEditWindowPresentationModelLink> LinksFrom(ObservableCollection<GWFrameSizeEditWindowViewModel> viewModels)
        {
            // Null or empty input returns null here, not an empty collection as ViewModelsFrom
            // does, so callers must handle both shapes.
            if (null == viewModels || 0 == viewModels.Count)
            {
                return null;
            }

            ObservableCollection<GWFrameSizeEditWindowPresentationModelLink> links = new ObservableCollection<GWFrameSizeEditWindowPresentationModelLink>();

            foreach (GWFrameSizeEditWindowViewModel viewModel in viewModels)
            {
                // Each view model contributes its Link cast to the edit-window link type; a
                // disposed view model, whose Link is null, adds a null entry.
                links.Add(viewModel.Link as GWFrameSizeEditWindowPresentationModelLink);
            }

            // Order follows the input, one entry per view model.
            return links;
        }

        /// <summary>
        /// Installs delegates for existing/already constructed view models
        /// </summary>
        public static void InstallDelegates()
        {
            //SettingWindow Constructed Callback
            GWFrameSizeEditWindowPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            //SettingWindow Destructing Callback
            GWFrameSizeEditWindowPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
            //SettingWindow.Name Changed Callback
            GWFrameSizeEditWindowPresentationModelLink.InstallNameChangedDelegate(NameChangedCallback);
            //SettingWindow.Width Changed Callback
            GWFrameSizeEditWindowPresentationModelLink.InstallWidthChangedDelegate(WidthChangedCallback);
            //SettingWindow.Height Changed Callback
            GWFrameSizeEditWindowPresentationModelLink.InstallHeightChangedDelegate(HeightChangedCallback);
            //SettingWindow.WidthRange Changed Callback
            GWFrameSizeEditWindowPresentationModelLink.InstallWidthRangeChangedDelegate(WidthRangeChangedCallback);
            //SettingWindow.HeightRange Changed Callback
            GWFrameSizeEditWindowPresentationModelLink.InstallHeightRangeChangedDelegate(HeightRangeChangedCallback);
            //SettingWindow.MinWidth Changed Callback
            GWFrameSizeEditWindowPresentationModelLink.InstallMinWidthChangedDelegate(MinWidthChangedCallback);
            //SettingWindow.MaxWidth Changed Callback
            GWFrameSizeEditWindowPresentationModelLink.InstallMaxWidthChangedDelegate(MaxWidthChangedCallback);
            //SettingWindow.MinHeight Changed Callback
            GWFrameSizeEditWindowPresentationModelLink.InstallMinHeightChangedDelegate(MinHeightChangedCallback);
            //SettingWindow.MaxHeight Changed Callback
            GWFrameSizeEditWindowPresentationModelLink.InstallMaxHeightChangedDelegate(MaxHeightChangedCallback);
            //SettingWindow.NumberOfDecimals Changed Callback
            GWFrameSizeEditWindowPresentationModelLink.InstallNumberOfDecimalsChangedDelegate(NumberOfDecimalsChangedCallback);
            //SettingWindow.MaxLengthOfName Changed Callback
            GWFrameSizeEditWindowPresentationModelLink.InstallMaxLengthOfNameChangedDelegate(MaxLengthOfNameChangedCallback);
            //SettingWindow.MaxLengthOfLength Changed Callback
            GWFrameSizeEditWindowPresentationModelLink.InstallMaxLengthOfLengthChangedDelegate(MaxLengthOfLengthChangedCallback);
            //SettingWindow.UseMilimeter Changed Callback
            GWFrameSizeEditWindowPresentationModelLink.InstallUseMilimeterChangedDelegate(UseMilimeterChangedCallback);
            //SettingWindow.UseInch Changed Callback
            GWFrameSizeEditWindowPresentationModelLink.InstallUseInchChangedDelegate(UseInchChangedCallback);
            //SettingWindow.Unit Changed Callback
            GWFrameSizeEditWindowPresentationModelLink.InstallUnitChangedDelegate(UnitChangedCallback);
            //SettingWindow.IsAspectRatioFixed Changed Callback
            GWFrameSizeEditWindowPresentationModelLink.InstallIsAspectRatioFixedChangedDelegate(IsAspectRatioFixedChangedCallback);
            //SettingWindow.CanBeAspectRatioFixed Changed Callback
            GWFrameSizeEditWindowPresentationModelLink.InstallCanBeAspectRatioFixedChangedDelegate(CanBeAspectRatioFixedChangedCallback);
            //SettingWindow.IncrementConstant Changed Callback
            GWFrameSizeEditWindowPresentationModelLink.InstallIncrementConstantChangedDelegate(IncrementConstantChangedCallback);
        }

        #endregion

        #region Callbacks

        #region Constructed Callback

        /// <summary>
        /// Constructed Callback
        /// </summary> 
        private static void ConstructedCallback(System.IntPtr data)
        {
            // Nothing keeps the returned reference; the instance is found later only through the
            // callback data its constructor registered, and AcceptsGarbageCollection stays false
            // until DestructingCallback sets it back to true.
            new GWFrameSizeEditWindowViewModel(data).AcceptsGarbageCollection = false;
        }
        
        #endregion

        #region Destructing Callback

        /// <summary>
        /// Destructing Callback
        /// </summary> 
        private static void DestructingCallback(System.IntPtr data)
        {
            // A null result means no view model of this type is registered for the pointer, and
            // the call is ignored.
            var viewModel = ViewModelFrom(data) as GWFrameSizeEditWindowViewModelBase;

            if (null != viewModel)
            {
                // The flag is restored before Dispose so the instance can be released with its
                // presentation model; Dispose then clears Link and frees the callback data.
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        #endregion

        #region Name Changed Callback

        /// <summary>
        /// Name Changed Callback
        /// </summary>
        private static void NameChangedCallback(System.IntPtr data)
        {
            // Every change callback has this shape: look up the view model, then call its Changed
            // method, not the setter, with the value read back from the link, so nothing is
            // written back.
            var viewModel = ViewModelFrom(data) as GWFrameSizeEditWindowViewModelBase;

            if (null != viewModel)
            {
                // The link is cast without a null check, so this relies on Link still being set
                // while the view model is registered.
                viewModel.NameChanged((viewModel.Link as GWFrameSizeEditWindowPresentationModelLink).Name);
            }
        }

        #endregion

        #region Width Changed Callback

        /// <summary>
        /// Width Changed Callback
        /// </summary>
        private static void WidthChangedCallback(System.IntPtr data)
        {
            // The view model's equality guard is bypassed on this path, so PropertyChanged is
            // raised even when the width text is unchanged.
            var viewModel = ViewModelFrom(data) as GWFrameSizeEditWindowViewModelBase;

            if (null != viewModel)
            {
                viewModel.WidthChanged((viewModel.Link as GWFrameSizeEditWindowPresentationModelLink).Width);
            }
        }

        #endregion

        #region Height Changed Callback

        /// <summary>
        /// Height Changed Callback
        /// </summary>
        private static void HeightChangedCallback(System.IntPtr data)
        {
            var viewModel = ViewModelFrom(data) as GWFrameSizeEditWindowViewModelBase;

            if (null != viewModel)
            {
                // Height is refreshed independently of Width; if the presentation model changes
                // both, each arrives through its own callback.
                viewModel.HeightChanged((viewModel.Link as GWFrameSizeEditWindowPresentationModelLink).Height);
            }
        }

        #endregion

        #region WidthRange Changed Callback

        /// <summary>
        /// WidthRange Changed Callback
        /// </summary>
        private static void WidthRangeChangedCallback(System.IntPtr data)
        {
            var viewModel = ViewModelFrom(data) as GWFrameSizeEditWindowViewModelBase;

            if (null != viewModel)
            {
                // Since WidthRange has no setter, this callback is how the range text follows the
                // presentation model.
                viewModel.WidthRangeChanged((viewModel.Link as GWFrameSizeEditWindowPresentationModelLink).WidthRange);
            }
        }

        #endregion

        #region HeightRange Changed Callback

        /// <summary>
        /// HeightRange Changed Callback
        /// </summary>
        private static void HeightRangeChangedCallback(System.IntPtr data)
        {
            var viewModel = ViewModelFrom(data) as GWFrameSizeEditWindowViewModelBase;

            if (null != viewModel)
            {
                // Same for HeightRange: the read-only text is refreshed from link.HeightRange.
                viewModel.HeightRangeChanged((viewModel.Link as GWFrameSizeEditWindowPresentationModelLink).HeightRange);
            }
        }

        #endregion

        #region MinWidth Changed Callback

        /// <summary>
        /// MinWidth Changed Callback
        /// </summary>
        private static void MinWidthChangedCallback(System.IntPtr data)
        {
            var viewModel = ViewModelFrom(data) as GWFrameSizeEditWindowViewModelBase;

            if (null != viewModel)
            {
                // Updates the lower width limit text; Width is not re-checked against it.
                viewModel.MinWidthChanged((viewModel.Link as GWFrameSizeEditWindowPresentationModelLink).MinWidth);
            }
        }

        #endregion

        #region MaxWidth Changed Callback

        /// <summary>
        /// MaxWidth Changed Callback
        /// </summary>
        private static void MaxWidthChangedCallback(System.IntPtr data)
        {
            var viewModel = ViewModelFrom(data) as GWFrameSizeEditWindowViewModelBase;

            if (null != viewModel)
            {
                // The upper width limit is read from the link as text and stored unchanged.
                viewModel.MaxWidthChanged((viewModel.Link as GWFrameSizeEditWindowPresentationModelLink).MaxWidth);
            }
        }

        #endregion

        #region MinHeight Changed Callback

        /// <summary>
        /// MinHeight Changed Callback
        /// </summary>
        private static void MinHeightChangedCallback(System.IntPtr data)
        {
            var viewModel = ViewModelFrom(data) as GWFrameSizeEditWindowViewModelBase;

            if (null != viewModel)
            {
                // Lower height limit text, read and stored without conversion.
                viewModel.MinHeightChanged((viewModel.Link as GWFrameSizeEditWindowPresentationModelLink).MinHeight);
            }
        }

        #endregion

        #region MaxHeight Changed Callback

        /// <summary>
        /// MaxHeight Changed Callback
        /// </summary>
        private static void MaxHeightChangedCallback(System.IntPtr data)
        {
            var viewModel = ViewModelFrom(data) as GWFrameSizeEditWindowViewModelBase;

            if (null != viewModel)
            {
                // Upper height limit text; Height keeps its current value.
                viewModel.MaxHeightChanged((viewModel.Link as GWFrameSizeEditWindowPresentationModelLink).MaxHeight);
            }
        }

        #endregion

        #region NumberOfDecimals Changed Callback

        /// <summary>
        /// NumberOfDecimals Changed Callback
        /// </summary>
        private static void NumberOfDecimalsChangedCallback(System.IntPtr data)
        {
            var viewModel = ViewModelFrom(data) as GWFrameSizeEditWindowViewModelBase;

            if (null != viewModel)
            {
                // The decimal count is read as a byte from the link and stored unchanged.
                viewModel.NumberOfDecimalsChanged((viewModel.Link as GWFrameSizeEditWindowPresentationModelLink).NumberOfDecimals);
            }
        }

        #endregion

        #region MaxLengthOfName Changed Callback

        /// <summary>
        /// MaxLengthOfName Changed Callback
        /// </summary>
        private static void MaxLengthOfNameChangedCallback(System.IntPtr data)
        {
            var viewModel = ViewModelFrom(data) as GWFrameSizeEditWindowViewModelBase;

            if (null != viewModel)
            {
                // Refreshes the name length limit; an existing Name longer than the new limit is
                // kept as it is.
                viewModel.MaxLengthOfNameChanged((viewModel.Link as GWFrameSizeEditWindowPresentationModelLink).MaxLengthOfName);
            }
        }

        #endregion

        #region MaxLengthOfLength Changed Callback

        /// <summary>
        /// MaxLengthOfLength Changed Callback
        /// </summary>
        private static void MaxLengthOfLengthChangedCallback(System.IntPtr data)
        {
            var viewModel = ViewModelFrom(data) as GWFrameSizeEditWindowViewModelBase;

            if (null != viewModel)
            {
                // Refreshes MaxLengthOfLength from the link, raising PropertyChanged even if the
                // byte is unchanged.
                viewModel.MaxLengthOfLengthChanged((viewModel.Link as GWFrameSizeEditWindowPresentationModelLink).MaxLengthOfLength);
            }
        }

        #endregion

        #region UseMilimeter Changed Callback

        /// <summary>
        /// UseMilimeter Changed Callback
        /// </summary>
        private static void UseMilimeterChangedCallback(System.IntPtr data)
        {
            var viewModel = ViewModelFrom(data) as GWFrameSizeEditWindowViewModelBase;

            if (null != viewModel)
            {
                // Only UseMilimeter is updated; Unit is refreshed separately through
                // UnitChangedCallback.
                viewModel.UseMilimeterChanged((viewModel.Link as GWFrameSizeEditWindowPresentationModelLink).UseMilimeter);
            }
        }

        #endregion

        #region UseInch Changed Callback

        /// <summary>
        /// UseInch Changed Callback
        /// </summary>
        private static void UseInchChangedCallback(System.IntPtr data)
        {
            var viewModel = ViewModelFrom(data) as GWFrameSizeEditWindowViewModelBase;

            if (null != viewModel)
            {
                // Only UseInch is updated; UseMilimeter keeps whatever value it last received.
                viewModel.UseInchChanged((viewModel.Link as GWFrameSizeEditWindowPresentationModelLink).UseInch);
            }
        }

        #endregion

        #region Unit Changed Callback

        /// <summary>
        /// Unit Changed Callback
        /// </summary>
        private static void UnitChangedCallback(System.IntPtr data)
        {
            var viewModel = ViewModelFrom(data) as GWFrameSizeEditWindowViewModelBase;

            if (null != viewModel)
            {
                // Unit text from the link replaces unit_ and raises "Unit".
                viewModel.UnitChanged((viewModel.Link as GWFrameSizeEditWindowPresentationModelLink).Unit);
            }
        }

        #endregion

        #region IsAspectRatioFixed Changed Callback

        /// <summary>
        /// IsAspectRatioFixed Changed Callback
        /// </summary>
        private static void IsAspectRatioFixedChangedCallback(System.IntPtr data)
        {
            var viewModel = ViewModelFrom(data) as GWFrameSizeEditWindowViewModelBase;

            if (null != viewModel)
            {
                // A ratio lock changed on the presentation-model side updates the checkbox without
                // a write back.
                viewModel.IsAspectRatioFixedChanged((viewModel.Link as GWFrameSizeEditWindowPresentationModelLink).IsAspectRatioFixed);
            }
        }

        #endregion

        #region CanBeAspectRatioFixed Changed Callback

        /// <summary>
        /// CanBeAspectRatioFixed Changed Callback
        /// </summary>
        private static void CanBeAspectRatioFixedChangedCallback(System.IntPtr data)
        {
            var viewModel = ViewModelFrom(data) as GWFrameSizeEditWindowViewModelBase;

            if (null != viewModel)
            {
                // This is how CanBeAspectRatioFixed picks up the presentation model's value after
                // construction, since its setter does not write the link.
                viewModel.CanBeAspectRatioFixedChanged((viewModel.Link as GWFrameSizeEditWindowPresentationModelLink).CanBeAspectRatioFixed);
            }
        }

        #endregion

        #region IncrementConstant Changed Callback

        /// <summary>
        /// IncrementConstant Changed Callback
        /// </summary>
        private static void IncrementConstantChangedCallback(System.IntPtr data)
        {
            var viewModel = ViewModelFrom(data) as GWFrameSizeEditWindowViewModelBase;

            if (null != viewModel)
            {
                // InstallDelegates registers one callback per property, so a property added to the
                // link needs its own callback here to stay in step.
                viewModel.IncrementConstantChanged((viewModel.Link as GWFrameSizeEditWindowPresentationModelLink).IncrementConstant);
            }
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// ViewModel
    /// </summary>
    public class GWFrameSizeSettingWindowViewModel : GWFrameSizeSettingWindowViewModelBase, System.IDisposable
    {
        #region IDisposable

        /// <summary>
        /// Separate from the base class's private isDisposed_; each level tracks its own disposal.
        /// </summary>
        private bool isDisposed_;

        #endregion
        #region Fields

        // GWFrameSizeSettingWindow.IsEditEnabled
        private bool isEditEnabled_;
        // GWFrameSizeSettingWindow.IsRemoveEnabled
        private bool isRemoveEnabled_;
        // GWFrameSizeSettingWindow.IsCommitEnabled
        private bool isCommitEnabled_;

        #endregion

        #region Construction & Destruction

        /// <summary>
        /// Constructor
        /// </summary>
        public GWFrameSizeSettingWindowViewModel(System.IntPtr presentationModel) : base(presentationModel) { }

        /// <summary>
        /// Holds no resources of its own, so Dispose only records the flag and delegates to the
        /// setting-window base, which releases the link and callback data.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (false == isDisposed_)
            {
                isDisposed_ = true;
            }

            // Called on every Dispose, repeated ones included; the base keeps its own guard.
            base.Dispose(disposing);
        }

        #endregion

        #region Accessors & Mutators

        // GWFrameSizeSettingWindow.IsEditEnabled
        public bool IsEditEnabled
        {
            get => isEditEnabled_;
            // Goes through the base SetProperty helper with the property name; these button flags
            // exist only in the view model and are not written to any link.
            set => SetProperty(ref isEditEnabled_, value, "IsEditEnabled");
        }

        // GWFrameSizeSettingWindow.IsRemoveEnabled
        public bool IsRemoveEnabled
        {
            get => isRemoveEnabled_;
            // UpdateEditButtonState sets this together with IsEditEnabled, so the two are equal
            // after each update.
            set => SetProperty(ref isRemoveEnabled_, value, "IsRemoveEnabled");
        }

        // GWFrameSizeSettingWindow.IsCommitEnabled
        public bool IsCommitEnabled
        {
            get => isCommitEnabled_;
            // Follows HasEdited: HasEditedChanged copies its argument here, so editing anything
            // enables commit and resetting HasEdited disables it.
            set => SetProperty(ref isCommitEnabled_, value, "IsCommitEnabled");
        }

        public void FrameSizesSorted(ObservableCollection<GWFrameSizeInfoViewModel> frameSizes)
        {
            // Pushes the re-ordered list to the presentation model as links; frameSizes_ is not
            // replaced and no FrameSizes notification is raised here.
            var gwFrameSizeSettingWindow = (Link as GWFrameSizeSettingWindowPresentationModelLink) as GWFrameSizeSettingWindowPresentationModelLink;
            if (null != gwFrameSizeSettingWindow)
                gwFrameSizeSettingWindow.FrameSizes = GWFrameSizeInfoViewModel.LinksFrom(frameSizes);

            // UpdateEditButtonState reads FrameSizes, the stored collection, rather than the
            // argument, so the button state follows frameSizes_.
            UpdateEditButtonState();
        }

        // GW Frame Size Selection
        public override void SelectedIndexChanged(int selectedIndex)
        {
            // Overriding the Changed hook rather than the setter catches both a selection made in
            // the view and one reported by SelectedIndexChangedCallback; the base runs first so
            // SelectedIndex already holds the new value when the buttons are rechecked.
            base.SelectedIndexChanged(selectedIndex);

            UpdateEditButtonState();
        }

        // Data Edited
        public override void HasEditedChanged(bool hasEdited)
        {
            // Like selection, this hook is reached from both the HasEdited setter and
            // HasEditedChangedCallback.
            base.HasEditedChanged(hasEdited);

            IsCommitEnabled = hasEdited;
        }

        // Frame Size Edit Window Changed
        public override void FrameSizeEditWindowChanged(GWFrameSizeEditWindowViewModel frameSizeEditWindow)
        {
            // Replacing the edit window view model also re-evaluates the edit and remove buttons.
            base.FrameSizeEditWindowChanged(frameSizeEditWindow);

            UpdateEditButtonState();
        }

        #endregion

        #region Methods

        protected override void OnWindowLoaded()
        {
            // Base runs first; the buttons are then set from the list and selection copied in
            // Initialize, since both flags start as false.
            base.OnWindowLoaded();

            UpdateEditButtonState();
        }

        private void UpdateEditButtonState()
        {
            // No list or an empty one disables both buttons whatever SelectedIndex holds;
            // SelectedIndex 0 with zero items still gives false.
            if (null == FrameSizes || 0 == FrameSizes.Count)
            {
                IsEditEnabled   = false;
                IsRemoveEnabled = false;
                return;
            }

            // With items present, any non-negative index enables both: 3 items with SelectedIndex
            // -1 give false, with SelectedIndex 0 give true.
            if (SelectedIndex >= 0)
            {
                IsEditEnabled   = true;
                IsRemoveEnabled = true;
            }
            else
            {
                // Both flags always move together; giving one button its own rule means splitting
                // these branches.
                IsEditEnabled   = false;
                IsRemoveEnabled = false;
            }
        }

        #endregion
    }
}
