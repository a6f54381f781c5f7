/*
 * Mirrors a layout settings presentation model, reached through an IntPtr, as bindable properties,
 * and relays user commands back to it. Values move both ways. A property setter stores the value
 * locally, raises a change notification, then writes it through the link. A static callback
 * registered by InstallDelegates reads the fresh value from the link and calls the matching
 * Changed method, which stores and notifies but never writes back. Initialize copies every value
 * from the link once, Dispose drops references and frees the callback data, and the static
 * conversion methods map between links and view models through that callback data.
 */
namespace TORVOVIK.ViewModel.Areas
{
  /// <summary>
  /// Abstract, but ConstructedCallback builds the derived LayoutSettingsAreaViewModel and
  /// ViewModelFrom casts to it, so that subclass must keep its name and its IntPtr constructor.
  /// Each presentation model value has a private cached copy here. Getters return only that copy
  /// and never query the link, so a value is only as fresh as the last setter call, callback or
  /// Initialize.
  /// </summary>
  public abstract class LayoutSettingsAreaViewModelBase : ViewViewModel
  {
    /// <summary>
    /// Guards the body of Dispose so that references are cleared, commands disposed and
    /// FreeCallbackData called at most once; a repeat call goes straight to base.Dispose.
    /// </summary>
    private bool isDisposed_;

    #region Properties

    /// <summary>
    /// Cached copy of the link's IsExpanded. It is first filled in Initialize and then changed only
    /// by IsExpandedChanged, whether that is reached from the setter or from
    /// IsExpandedChangedCallback.
    /// </summary>
    private bool isExpanded_; 

    /// <summary>
    /// Every read-write property here follows one pattern. For example, with the cache false,
    /// setting true makes object.Equals(false, true) false, so IsExpandedChanged(true) stores and
    /// notifies, and only then is true written to the link. Setting true a second time finds the
    /// values equal and does nothing, so the link is not written again. Local state and
    /// notification always come before the write-through.
    /// </summary>
    public bool IsExpanded {
      get { return isExpanded_; }
      set { if(!object.Equals(isExpanded_, value)) { IsExpandedChanged(value);
              // Initialize assigns Link a link of exactly this type and Dispose sets it to null,
              // so after disposal the cast yields null and only the local copy changes.
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              if(link != null) { link.IsExpanded = value; } } }
    }

    /// <summary>
    /// Stores and notifies with no comparison and no write to the link. IsExpandedChangedCallback
    /// calls it with the value it has just read from the link, and leaving out the write-back is
    /// what stops a link-side change from being sent back. Calling it directly from other code
    /// updates only this side, leaving the link on its old value.
    /// </summary>
    public void IsExpandedChanged(bool isExpanded)
    {
      isExpanded_ = isExpanded;
      // The string must match the property name exactly; renaming the property without renaming
      // this string leaves listeners keyed on the old name.
      RaisePropertyChanged("IsExpanded");
      return;
    }

    /// <summary>
    /// Cached wrapper for the link's current layout type info: whatever
    /// LayoutTypeInfoViewModelBase.ViewModelFrom returned for it. The setter accepts null, so this
    /// may be null.
    /// </summary>
    private global::TORVOVIK.ViewModel.LayoutTypeInfoViewModel currentLayoutTypeInfo_; 

    /// <summary>
    /// Equality is decided by object.Equals. A wrapper type that overrides Equals therefore decides
    /// what counts as a change; without an override, two distinct wrapper instances always count as
    /// different and trigger a write.
    /// </summary>
    public global::TORVOVIK.ViewModel.LayoutTypeInfoViewModel CurrentLayoutTypeInfo {
      get { return currentLayoutTypeInfo_; }
      set { if(!object.Equals(currentLayoutTypeInfo_, value)) { CurrentLayoutTypeInfoChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              // The link stores links rather than view models, so the value is unwrapped through
              // its own Link. A null assignment sends null instead of reading Link from a null
              // reference.
              if(link != null) { link.CurrentLayoutTypeInfo = value == null ? null : (global::GALNENIA.ViewModel.LayoutTypeInfoPresentationModelLink)value.Link; } } }
    }

    /// <summary>
    /// Virtual, unlike most Changed methods here, so a derived class can react when the current
    /// layout type changes. The field assignment and notification live only in this body, so an
    /// override that skips base leaves the cache and the notification unchanged, on both the setter
    /// path and the callback path.
    /// </summary>
    public virtual void CurrentLayoutTypeInfoChanged(global::TORVOVIK.ViewModel.LayoutTypeInfoViewModel currentLayoutTypeInfo)
    {
      currentLayoutTypeInfo_ = currentLayoutTypeInfo;
      RaisePropertyChanged("CurrentLayoutTypeInfo");
      return;
    }

    /// <summary>
    /// Cached collection of registered layout type wrappers. Initialize and the callback replace
    /// the reference wholesale with the result of LayoutTypeInfoViewModelBase.ViewModelsFrom; this
    /// class never edits it in place.
    /// </summary>
    private global::System.Collections.ObjectModel.ObservableCollection<global::TORVOVIK.ViewModel.LayoutTypeInfoViewModel> registeredLayoutTypeItems_; 

    /// <summary>
    /// ObservableCollection does not override Equals, so the setter compares references. Assigning
    /// a new collection with the same items still counts as a change and is written through. Adding
    /// or removing items in the existing collection never passes through this setter, so this class
    /// does not send such edits to the link.
    /// </summary>
    public global::System.Collections.ObjectModel.ObservableCollection<global::TORVOVIK.ViewModel.LayoutTypeInfoViewModel> RegisteredLayoutTypeItems {
      get { return registeredLayoutTypeItems_; }
      set { if(!object.Equals(registeredLayoutTypeItems_, value)) { RegisteredLayoutTypeItemsChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              // Converted by LayoutTypeInfoViewModelBase.LinksFrom before assignment, because the
              // link's property holds links rather than view models.
              if(link != null) { link.RegisteredLayoutTypeItems = global::TORVOVIK.ViewModel.LayoutTypeInfoViewModelBase.LinksFrom(value); } } }
    }

    /// <summary>
    /// Replaces the whole collection reference and notifies once, so listeners get a single
    /// property change for the new collection, not item-by-item events from this method.
    /// </summary>
    public void RegisteredLayoutTypeItemsChanged(global::System.Collections.ObjectModel.ObservableCollection<global::TORVOVIK.ViewModel.LayoutTypeInfoViewModel> registeredLayoutTypeItems)
    {
      registeredLayoutTypeItems_ = registeredLayoutTypeItems;
      RaisePropertyChanged("RegisteredLayoutTypeItems");
      return;
    }

    /// <summary>
    /// Cached wrapper for the layout register window, as returned by
    /// LayoutRegisterWindowViewModelBase.ViewModelFrom; the setter accepts null.
    /// </summary>
    private global::TORVOVIK.ViewModel.Windows.LayoutRegisterWindowViewModel layoutRegisterWindow_; 

    /// <summary>
    /// Assigning here changes which window view model the link refers to.
    /// OpenLayoutRegisterWindowCommand never touches this property; it only calls the link.
    /// </summary>
    public global::TORVOVIK.ViewModel.Windows.LayoutRegisterWindowViewModel LayoutRegisterWindow {
      get { return layoutRegisterWindow_; }
      set { if(!object.Equals(layoutRegisterWindow_, value)) { LayoutRegisterWindowChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              // Same unwrap as the other object-valued properties: null goes through as null,
              // otherwise the window's own Link, cast to the window's link type.
              if(link != null) { link.LayoutRegisterWindow = value == null ? null : (global::GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink)value.Link; } } }
    }

    /// <summary>
    /// Virtual hook for window changes. Both the setter and LayoutRegisterWindowChangedCallback go
    /// through it, so an override sees every change to the cached window, whichever side started
    /// it.
    /// </summary>
    public virtual void LayoutRegisterWindowChanged(global::TORVOVIK.ViewModel.Windows.LayoutRegisterWindowViewModel layoutRegisterWindow)
    {
      layoutRegisterWindow_ = layoutRegisterWindow;
      RaisePropertyChanged("LayoutRegisterWindow");
      return;
    }

    /// <summary>
    /// Cached wrapper for the index layout settings window, kept in step with the link the same way
    /// as LayoutRegisterWindow.
    /// </summary>
    private global::TORVOVIK.ViewModel.Windows.IndexLayoutSettingsWindowViewModel indexLayoutSettingsWindow_; 

    public global::TORVOVIK.ViewModel.Windows.IndexLayoutSettingsWindowViewModel IndexLayoutSettingsWindow {
      get { return indexLayoutSettingsWindow_; }
      set { if(!object.Equals(indexLayoutSettingsWindow_, value)) { IndexLayoutSettingsWindowChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              if(link != null) { link.IndexLayoutSettingsWindow = value == null ? null : (global::GALNENIA.ViewModel.Windows.IndexLayoutSettingsWindowPresentationModelLink)value.Link; } } }
    }

    /// <summary>
    /// Virtual like the other window Changed methods. Apart from Initialize and Dispose, this body
    /// is the only writer of indexLayoutSettingsWindow_, so an override must call base or assign
    /// the field itself.
    /// </summary>
    public virtual void IndexLayoutSettingsWindowChanged(global::TORVOVIK.ViewModel.Windows.IndexLayoutSettingsWindowViewModel indexLayoutSettingsWindow)
    {
      indexLayoutSettingsWindow_ = indexLayoutSettingsWindow;
      RaisePropertyChanged("IndexLayoutSettingsWindow");
      return;
    }

    /// <summary>
    /// Cached wrapper for the registration marks window. It is independent of
    /// IsUsingRegistrationMarks, which has its own field, setter and callback.
    /// </summary>
    private global::TORVOVIK.ViewModel.Windows.RegistrationMarksWindowViewModel registrationMarksWindow_; 

    public global::TORVOVIK.ViewModel.Windows.RegistrationMarksWindowViewModel RegistrationMarksWindow {
      get { return registrationMarksWindow_; }
      set { if(!object.Equals(registrationMarksWindow_, value)) { RegistrationMarksWindowChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              if(link != null) { link.RegistrationMarksWindow = value == null ? null : (global::GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink)value.Link; } } }
    }

    /// <summary>
    /// Virtual, so a derived class can observe registration marks window changes from either
    /// direction; the same rule about calling base applies.
    /// </summary>
    public virtual void RegistrationMarksWindowChanged(global::TORVOVIK.ViewModel.Windows.RegistrationMarksWindowViewModel registrationMarksWindow)
    {
      registrationMarksWindow_ = registrationMarksWindow;
      RaisePropertyChanged("RegistrationMarksWindow");
      return;
    }

    /// <summary>
    /// Cached list of margin alignment choices. The link owns the list; this copy is only ever
    /// replaced, never merged.
    /// </summary>
    private global::System.Collections.ObjectModel.ObservableCollection<global::TORVOVIK.ViewModel.MarginAlignmentViewModel> marginAlignments_; 

    /// <summary>
    /// Like RegisteredLayoutTypeItems, compared by reference and converted with
    /// MarginAlignmentViewModel.LinksFrom before it reaches the link.
    /// </summary>
    public global::System.Collections.ObjectModel.ObservableCollection<global::TORVOVIK.ViewModel.MarginAlignmentViewModel> MarginAlignments {
      get { return marginAlignments_; }
      set { if(!object.Equals(marginAlignments_, value)) { MarginAlignmentsChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              if(link != null) { link.MarginAlignments = global::TORVOVIK.ViewModel.MarginAlignmentViewModel.LinksFrom(value); } } }
    }

    public void MarginAlignmentsChanged(global::System.Collections.ObjectModel.ObservableCollection<global::TORVOVIK.ViewModel.MarginAlignmentViewModel> marginAlignments)
    {
      marginAlignments_ = marginAlignments;
      RaisePropertyChanged("MarginAlignments");
      return;
    }

    /// <summary>
    /// Cached selected margin alignment. Nothing here checks that it belongs to MarginAlignments;
    /// the two are stored and forwarded independently, and a selection arriving through the
    /// callback is wrapped on its own by MarginAlignmentViewModel.ViewModelFrom.
    /// </summary>
    private global::TORVOVIK.ViewModel.MarginAlignmentViewModel currentMarginAlignment_; 

    public global::TORVOVIK.ViewModel.MarginAlignmentViewModel CurrentMarginAlignment {
      get { return currentMarginAlignment_; }
      set { if(!object.Equals(currentMarginAlignment_, value)) { CurrentMarginAlignmentChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              if(link != null) { link.CurrentMarginAlignment = value == null ? null : (global::GALNENIA.ViewModel.MarginAlignmentPresentationModelLink)value.Link; } } }
    }

    /// <summary>
    /// Non-virtual, so derived classes cannot intercept a change of margin alignment here the way
    /// they can for the window properties and the current layout type.
    /// </summary>
    public void CurrentMarginAlignmentChanged(global::TORVOVIK.ViewModel.MarginAlignmentViewModel currentMarginAlignment)
    {
      currentMarginAlignment_ = currentMarginAlignment;
      RaisePropertyChanged("CurrentMarginAlignment");
      return;
    }

    /// <summary>
    /// Cached orientation flag. IsPortrate and IsLandscape have separate fields, setters and
    /// callbacks, and this class neither derives one from the other nor keeps them opposite.
    /// </summary>
    private bool isPortrate_; 

    /// <summary>
    /// object.Equals boxes the booleans and compares them by value, so setting the same value twice
    /// writes to the link only once.
    /// </summary>
    public bool IsPortrate {
      get { return isPortrate_; }
      set { if(!object.Equals(isPortrate_, value)) { IsPortrateChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              if(link != null) { link.IsPortrate = value; } } }
    }

    public void IsPortrateChanged(bool isPortrate)
    {
      isPortrate_ = isPortrate;
      RaisePropertyChanged("IsPortrate");
      return;
    }

    /// <summary>
    /// Cached landscape flag. Setting it sends only IsLandscape to the link; the cached IsPortrate
    /// stays untouched and changes only through its own setter or callback.
    /// </summary>
    private bool isLandscape_; 

    public bool IsLandscape {
      get { return isLandscape_; }
      set { if(!object.Equals(isLandscape_, value)) { IsLandscapeChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              if(link != null) { link.IsLandscape = value; } } }
    }

    public void IsLandscapeChanged(bool isLandscape)
    {
      isLandscape_ = isLandscape;
      RaisePropertyChanged("IsLandscape");
      return;
    }

    /// <summary>
    /// Cached flag, forwarded as is. This class does not apply anything to pages itself; it only
    /// stores, notifies and writes through.
    /// </summary>
    private bool isApplyingAllPages_; 

    public bool IsApplyingAllPages {
      get { return isApplyingAllPages_; }
      set { if(!object.Equals(isApplyingAllPages_, value)) { IsApplyingAllPagesChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              if(link != null) { link.IsApplyingAllPages = value; } } }
    }

    public void IsApplyingAllPagesChanged(bool isApplyingAllPages)
    {
      isApplyingAllPages_ = isApplyingAllPages;
      RaisePropertyChanged("IsApplyingAllPages");
      return;
    }

    /// <summary>
    /// Same handling as IsApplyingAllPages, with its own field, setter, Changed method and
    /// callback.
    /// </summary>
    private bool isApplyingAllImages_; 

    public bool IsApplyingAllImages {
      get { return isApplyingAllImages_; }
      set { if(!object.Equals(isApplyingAllImages_, value)) { IsApplyingAllImagesChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              if(link != null) { link.IsApplyingAllImages = value; } } }
    }

    public void IsApplyingAllImagesChanged(bool isApplyingAllImages)
    {
      isApplyingAllImages_ = isApplyingAllImages;
      RaisePropertyChanged("IsApplyingAllImages");
      return;
    }

    /// <summary>
    /// Cached list of image position choices, replaced wholesale whenever the link reports a
    /// change.
    /// </summary>
    private global::System.Collections.ObjectModel.ObservableCollection<global::TORVOVIK.ViewModel.PositionTypeViewModel> imagePositionTypes_; 

    /// <summary>
    /// Compared by reference and converted with PositionTypeViewModel.LinksFrom on assignment;
    /// in-place edits are not forwarded from here.
    /// </summary>
    public global::System.Collections.ObjectModel.ObservableCollection<global::TORVOVIK.ViewModel.PositionTypeViewModel> ImagePositionTypes {
      get { return imagePositionTypes_; }
      set { if(!object.Equals(imagePositionTypes_, value)) { ImagePositionTypesChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              if(link != null) { link.ImagePositionTypes = global::TORVOVIK.ViewModel.PositionTypeViewModel.LinksFrom(value); } } }
    }

    public void ImagePositionTypesChanged(global::System.Collections.ObjectModel.ObservableCollection<global::TORVOVIK.ViewModel.PositionTypeViewModel> imagePositionTypes)
    {
      imagePositionTypes_ = imagePositionTypes;
      RaisePropertyChanged("ImagePositionTypes");
      return;
    }

    /// <summary>
    /// Cached selected image position type. It is unwrapped to its link on assignment and rewrapped
    /// with PositionTypeViewModel.ViewModelFrom when the link reports a change.
    /// </summary>
    private global::TORVOVIK.ViewModel.PositionTypeViewModel currentImagePositionType_; 

    public global::TORVOVIK.ViewModel.PositionTypeViewModel CurrentImagePositionType {
      get { return currentImagePositionType_; }
      set { if(!object.Equals(currentImagePositionType_, value)) { CurrentImagePositionTypeChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              if(link != null) { link.CurrentImagePositionType = value == null ? null : (global::GALNENIA.ViewModel.PositionTypePresentationModelLink)value.Link; } } }
    }

    public void CurrentImagePositionTypeChanged(global::TORVOVIK.ViewModel.PositionTypeViewModel currentImagePositionType)
    {
      currentImagePositionType_ = currentImagePositionType;
      RaisePropertyChanged("CurrentImagePositionType");
      return;
    }

    /// <summary>
    /// The image rectangle and margin values are held as strings and pass to and from the link
    /// unchanged. No parsing, formatting or range checking of them is done in this class.
    /// </summary>
    private string currentImageRectLeft_100mm_; 

    /// <summary>
    /// object.Equals compares strings by their characters. So "12.5" assigned over "12.5" does
    /// nothing, while "12.50" over "12.5" counts as a change and is written to the link even though
    /// the numbers are equal. Null and an empty string also count as different.
    /// </summary>
    public string CurrentImageRectLeft_100mm {
      get { return currentImageRectLeft_100mm_; }
      set { if(!object.Equals(currentImageRectLeft_100mm_, value)) { CurrentImageRectLeft_100mmChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              if(link != null) { link.CurrentImageRectLeft_100mm = value; } } }
    }

    /// <summary>
    /// Called by CurrentImageRectLeft_100mmChangedCallback with the link's string; a null string is
    /// stored and notified like any other value.
    /// </summary>
    public void CurrentImageRectLeft_100mmChanged(string currentImageRectLeft_100mm)
    {
      currentImageRectLeft_100mm_ = currentImageRectLeft_100mm;
      RaisePropertyChanged("CurrentImageRectLeft_100mm");
      return;
    }

    private string currentImageRectTop_100mm_; 

    /// <summary>
    /// Same string handling as CurrentImageRectLeft_100mm: compared by text, stored, notified, then
    /// written through.
    /// </summary>
    public string CurrentImageRectTop_100mm {
      get { return currentImageRectTop_100mm_; }
      set { if(!object.Equals(currentImageRectTop_100mm_, value)) { CurrentImageRectTop_100mmChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              if(link != null) { link.CurrentImageRectTop_100mm = value; } } }
    }

    public void CurrentImageRectTop_100mmChanged(string currentImageRectTop_100mm)
    {
      currentImageRectTop_100mm_ = currentImageRectTop_100mm;
      RaisePropertyChanged("CurrentImageRectTop_100mm");
      return;
    }

    /// <summary>
    /// Width is held independently of height. This class does not adjust the cached height when
    /// width is set, whatever CurrentIsAspectRatioFixed holds, so the height copy changes only
    /// through its own setter or callback.
    /// </summary>
    private string currentImageRectWidth_100mm_; 

    public string CurrentImageRectWidth_100mm {
      get { return currentImageRectWidth_100mm_; }
      set { if(!object.Equals(currentImageRectWidth_100mm_, value)) { CurrentImageRectWidth_100mmChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              if(link != null) { link.CurrentImageRectWidth_100mm = value; } } }
    }

    public void CurrentImageRectWidth_100mmChanged(string currentImageRectWidth_100mm)
    {
      currentImageRectWidth_100mm_ = currentImageRectWidth_100mm;
      RaisePropertyChanged("CurrentImageRectWidth_100mm");
      return;
    }

    private string currentImageRectHeight_100mm_; 

    /// <summary>
    /// Same string pattern; its correction goes through CorrectCurrentImageRectHeight_100mmCommand.
    /// </summary>
    public string CurrentImageRectHeight_100mm {
      get { return currentImageRectHeight_100mm_; }
      set { if(!object.Equals(currentImageRectHeight_100mm_, value)) { CurrentImageRectHeight_100mmChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              if(link != null) { link.CurrentImageRectHeight_100mm = value; } } }
    }

    public void CurrentImageRectHeight_100mmChanged(string currentImageRectHeight_100mm)
    {
      currentImageRectHeight_100mm_ = currentImageRectHeight_100mm;
      RaisePropertyChanged("CurrentImageRectHeight_100mm");
      return;
    }

    /// <summary>
    /// The four margin strings follow the same pattern as the rectangle strings, and each has its
    /// own Correct command further down.
    /// </summary>
    private string currentImageMarginLeft_100mm_; 

    public string CurrentImageMarginLeft_100mm {
      get { return currentImageMarginLeft_100mm_; }
      set { if(!object.Equals(currentImageMarginLeft_100mm_, value)) { CurrentImageMarginLeft_100mmChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              if(link != null) { link.CurrentImageMarginLeft_100mm = value; } } }
    }

    public void CurrentImageMarginLeft_100mmChanged(string currentImageMarginLeft_100mm)
    {
      currentImageMarginLeft_100mm_ = currentImageMarginLeft_100mm;
      RaisePropertyChanged("CurrentImageMarginLeft_100mm");
      return;
    }

    private string currentImageMarginTop_100mm_; 

    /// <summary>
    /// Compared by text like the other margin strings, so re-sending identical text never reaches
    /// the link.
    /// </summary>
    public string CurrentImageMarginTop_100mm {
      get { return currentImageMarginTop_100mm_; }
      set { if(!object.Equals(currentImageMarginTop_100mm_, value)) { CurrentImageMarginTop_100mmChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              if(link != null) { link.CurrentImageMarginTop_100mm = value; } } }
    }

    public void CurrentImageMarginTop_100mmChanged(string currentImageMarginTop_100mm)
    {
      currentImageMarginTop_100mm_ = currentImageMarginTop_100mm;
      RaisePropertyChanged("CurrentImageMarginTop_100mm");
      return;
    }

    private string currentImageMarginRight_100mm_; 

    /// <summary>
    /// Right margin string, handled exactly like the left one.
    /// </summary>
    public string CurrentImageMarginRight_100mm {
      get { return currentImageMarginRight_100mm_; }
      set { if(!object.Equals(currentImageMarginRight_100mm_, value)) { CurrentImageMarginRight_100mmChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              if(link != null) { link.CurrentImageMarginRight_100mm = value; } } }
    }

    public void CurrentImageMarginRight_100mmChanged(string currentImageMarginRight_100mm)
    {
      currentImageMarginRight_100mm_ = currentImageMarginRight_100mm;
      RaisePropertyChanged("CurrentImageMarginRight_100mm");
      return;
    }

    private string currentImageMarginBottom_100mm_; 

    /// <summary>
    /// Bottom margin string; as with the others, the limits below are not compared against it here.
    /// </summary>
    public string CurrentImageMarginBottom_100mm {
      get { return currentImageMarginBottom_100mm_; }
      set { if(!object.Equals(currentImageMarginBottom_100mm_, value)) { CurrentImageMarginBottom_100mmChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              if(link != null) { link.CurrentImageMarginBottom_100mm = value; } } }
    }

    public void CurrentImageMarginBottom_100mmChanged(string currentImageMarginBottom_100mm)
    {
      currentImageMarginBottom_100mm_ = currentImageMarginBottom_100mm;
      RaisePropertyChanged("CurrentImageMarginBottom_100mm");
      return;
    }

    /// <summary>
    /// Read-only to bindings. There is no setter, so the value is set only in Initialize and by
    /// NumberOfDecimalsChanged, which the link's callback invokes. Nothing in this class uses it to
    /// format the string properties above.
    /// </summary>
    private uint numberOfDecimals_; 

    public uint NumberOfDecimals {
      get { return numberOfDecimals_; }
    }

    /// <summary>
    /// Public, so other code can overwrite the cached value too, but that change stays on this side
    /// because nothing here writes NumberOfDecimals to the link.
    /// </summary>
    public void NumberOfDecimalsChanged(uint numberOfDecimals)
    {
      numberOfDecimals_ = numberOfDecimals;
      RaisePropertyChanged("NumberOfDecimals");
      return;
    }

    /// <summary>
    /// Also read-only, held as a double and replaced by IncrementConstantChanged without any
    /// equality check.
    /// </summary>
    private double incrementConstant_; 

    public double IncrementConstant {
      get { return incrementConstant_; }
    }

    public void IncrementConstantChanged(double incrementConstant)
    {
      incrementConstant_ = incrementConstant;
      RaisePropertyChanged("IncrementConstant");
      return;
    }

    /// <summary>
    /// Cached flag for the current image, forwarded as a plain boolean; the rectangle strings are
    /// not recalculated here when it changes.
    /// </summary>
    private bool currentIsAspectRatioFixed_; 

    public bool CurrentIsAspectRatioFixed {
      get { return currentIsAspectRatioFixed_; }
      set { if(!object.Equals(currentIsAspectRatioFixed_, value)) { CurrentIsAspectRatioFixedChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              if(link != null) { link.CurrentIsAspectRatioFixed = value; } } }
    }

    public void CurrentIsAspectRatioFixedChanged(bool currentIsAspectRatioFixed)
    {
      currentIsAspectRatioFixed_ = currentIsAspectRatioFixed;
      RaisePropertyChanged("CurrentIsAspectRatioFixed");
      return;
    }

    /// <summary>
    /// Cached flag, stored and forwarded with the standard boolean pattern.
    /// </summary>
    private bool isBlackBlankArea_; 

    public bool IsBlackBlankArea {
      get { return isBlackBlankArea_; }
      set { if(!object.Equals(isBlackBlankArea_, value)) { IsBlackBlankAreaChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              if(link != null) { link.IsBlackBlankArea = value; } } }
    }

    public void IsBlackBlankAreaChanged(bool isBlackBlankArea)
    {
      isBlackBlankArea_ = isBlackBlankArea;
      RaisePropertyChanged("IsBlackBlankArea");
      return;
    }

    /// <summary>
    /// Cached flag. It neither opens nor closes RegistrationMarksWindow, which has its own property
    /// and command.
    /// </summary>
    private bool isUsingRegistrationMarks_; 

    public bool IsUsingRegistrationMarks {
      get { return isUsingRegistrationMarks_; }
      set { if(!object.Equals(isUsingRegistrationMarks_, value)) { IsUsingRegistrationMarksChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              if(link != null) { link.IsUsingRegistrationMarks = value; } } }
    }

    public void IsUsingRegistrationMarksChanged(bool isUsingRegistrationMarks)
    {
      isUsingRegistrationMarks_ = isUsingRegistrationMarks;
      RaisePropertyChanged("IsUsingRegistrationMarks");
      return;
    }

    /// <summary>
    /// Minimum and maximum margin limits arrive as MarginLength100mmViewModel wrappers, and the
    /// rectangle limits as RectLength100mmViewModel wrappers. This class compares the current
    /// strings with none of them; it only mirrors them.
    /// </summary>
    private global::TORVOVIK.ViewModel.MarginLength100mmViewModel minImageMargin_Length100mm_; 

    public global::TORVOVIK.ViewModel.MarginLength100mmViewModel MinImageMargin_Length100mm {
      get { return minImageMargin_Length100mm_; }
      // Assignable, and written through as its link; the Max counterpart and both rectangle limits
      // work the same way.
      set { if(!object.Equals(minImageMargin_Length100mm_, value)) { MinImageMargin_Length100mmChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              if(link != null) { link.MinImageMargin_Length100mm = value == null ? null : (global::GALNENIA.ViewModel.MarginLength100mmPresentationModelLink)value.Link; } } }
    }

    public void MinImageMargin_Length100mmChanged(global::TORVOVIK.ViewModel.MarginLength100mmViewModel minImageMargin_Length100mm)
    {
      minImageMargin_Length100mm_ = minImageMargin_Length100mm;
      RaisePropertyChanged("MinImageMargin_Length100mm");
      return;
    }

    private global::TORVOVIK.ViewModel.MarginLength100mmViewModel maxImageMargin_Length100mm_; 

    /// <summary>
    /// Maximum margin limit, sent as its MarginLength100mmPresentationModelLink or as null.
    /// </summary>
    public global::TORVOVIK.ViewModel.MarginLength100mmViewModel MaxImageMargin_Length100mm {
      get { return maxImageMargin_Length100mm_; }
      set { if(!object.Equals(maxImageMargin_Length100mm_, value)) { MaxImageMargin_Length100mmChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              if(link != null) { link.MaxImageMargin_Length100mm = value == null ? null : (global::GALNENIA.ViewModel.MarginLength100mmPresentationModelLink)value.Link; } } }
    }

    public void MaxImageMargin_Length100mmChanged(global::TORVOVIK.ViewModel.MarginLength100mmViewModel maxImageMargin_Length100mm)
    {
      maxImageMargin_Length100mm_ = maxImageMargin_Length100mm;
      RaisePropertyChanged("MaxImageMargin_Length100mm");
      return;
    }

    /// <summary>
    /// Minimum rectangle limit; Dispose clears this wrapper reference together with the other three
    /// limit wrappers.
    /// </summary>
    private global::TORVOVIK.ViewModel.RectLength100mmViewModel minImageRect_Length100mm_; 

    public global::TORVOVIK.ViewModel.RectLength100mmViewModel MinImageRect_Length100mm {
      get { return minImageRect_Length100mm_; }
      set { if(!object.Equals(minImageRect_Length100mm_, value)) { MinImageRect_Length100mmChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              if(link != null) { link.MinImageRect_Length100mm = value == null ? null : (global::GALNENIA.ViewModel.RectLength100mmPresentationModelLink)value.Link; } } }
    }

    public void MinImageRect_Length100mmChanged(global::TORVOVIK.ViewModel.RectLength100mmViewModel minImageRect_Length100mm)
    {
      minImageRect_Length100mm_ = minImageRect_Length100mm;
      RaisePropertyChanged("MinImageRect_Length100mm");
      return;
    }

    private global::TORVOVIK.ViewModel.RectLength100mmViewModel maxImageRect_Length100mm_; 

    /// <summary>
    /// Maximum rectangle limit, with the same null-to-null unwrap as the minimum.
    /// </summary>
    public global::TORVOVIK.ViewModel.RectLength100mmViewModel MaxImageRect_Length100mm {
      get { return maxImageRect_Length100mm_; }
      set { if(!object.Equals(maxImageRect_Length100mm_, value)) { MaxImageRect_Length100mmChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              if(link != null) { link.MaxImageRect_Length100mm = value == null ? null : (global::GALNENIA.ViewModel.RectLength100mmPresentationModelLink)value.Link; } } }
    }

    public void MaxImageRect_Length100mmChanged(global::TORVOVIK.ViewModel.RectLength100mmViewModel maxImageRect_Length100mm)
    {
      maxImageRect_Length100mm_ = maxImageRect_Length100mm;
      RaisePropertyChanged("MaxImageRect_Length100mm");
      return;
    }

    /// <summary>
    /// The display texts from here on have getters only. They change solely through their Changed
    /// methods, reached from the link callbacks, so a two-way binding has no setter to call.
    /// </summary>
    private string imagePositionSettingText_; 

    public string ImagePositionSettingText {
      get { return imagePositionSettingText_; }
    }

    public void ImagePositionSettingTextChanged(string imagePositionSettingText)
    {
      imagePositionSettingText_ = imagePositionSettingText;
      RaisePropertyChanged("ImagePositionSettingText");
      return;
    }

    /// <summary>
    /// Seeded in Initialize and replaced only by ImageSizeSettingTextChanged.
    /// </summary>
    private string imageSizeSettingText_; 

    public string ImageSizeSettingText {
      get { return imageSizeSettingText_; }
    }

    public void ImageSizeSettingTextChanged(string imageSizeSettingText)
    {
      imageSizeSettingText_ = imageSizeSettingText;
      RaisePropertyChanged("ImageSizeSettingText");
      return;
    }

    /// <summary>
    /// Each limit text is a separate string from the link; none is built here from the limit
    /// wrappers above.
    /// </summary>
    private string marginLimitTopText_; 

    public string MarginLimitTopText {
      get { return marginLimitTopText_; }
    }

    public void MarginLimitTopTextChanged(string marginLimitTopText)
    {
      marginLimitTopText_ = marginLimitTopText;
      RaisePropertyChanged("MarginLimitTopText");
      return;
    }

    private string marginLimitBottomText_; 

    /// <summary>
    /// Bottom margin limit text, updated only by its callback after construction.
    /// </summary>
    public string MarginLimitBottomText {
      get { return marginLimitBottomText_; }
    }

    public void MarginLimitBottomTextChanged(string marginLimitBottomText)
    {
      marginLimitBottomText_ = marginLimitBottomText;
      RaisePropertyChanged("MarginLimitBottomText");
      return;
    }

    private string marginLimitLeftText_; 

    /// <summary>
    /// Left margin limit text, same one-way flow.
    /// </summary>
    public string MarginLimitLeftText {
      get { return marginLimitLeftText_; }
    }

    public void MarginLimitLeftTextChanged(string marginLimitLeftText)
    {
      marginLimitLeftText_ = marginLimitLeftText;
      RaisePropertyChanged("MarginLimitLeftText");
      return;
    }

    private string marginLimitRightText_; 

    /// <summary>
    /// Right margin limit text, same one-way flow.
    /// </summary>
    public string MarginLimitRightText {
      get { return marginLimitRightText_; }
    }

    public void MarginLimitRightTextChanged(string marginLimitRightText)
    {
      marginLimitRightText_ = marginLimitRightText;
      RaisePropertyChanged("MarginLimitRightText");
      return;
    }

    private string rectLimitTopText_; 

    /// <summary>
    /// The rectangle limit texts mirror the margin limit texts: read-only and set by callbacks.
    /// </summary>
    public string RectLimitTopText {
      get { return rectLimitTopText_; }
    }

    public void RectLimitTopTextChanged(string rectLimitTopText)
    {
      rectLimitTopText_ = rectLimitTopText;
      RaisePropertyChanged("RectLimitTopText");
      return;
    }

    private string rectLimitLeftText_; 

    public string RectLimitLeftText {
      get { return rectLimitLeftText_; }
    }

    public void RectLimitLeftTextChanged(string rectLimitLeftText)
    {
      rectLimitLeftText_ = rectLimitLeftText;
      RaisePropertyChanged("RectLimitLeftText");
      return;
    }

    private string rectLimitHeightText_; 

    /// <summary>
    /// Height limit text, kept separate from the width text.
    /// </summary>
    public string RectLimitHeightText {
      get { return rectLimitHeightText_; }
    }

    public void RectLimitHeightTextChanged(string rectLimitHeightText)
    {
      rectLimitHeightText_ = rectLimitHeightText;
      RaisePropertyChanged("RectLimitHeightText");
      return;
    }

    private string rectLimitWidthText_; 

    /// <summary>
    /// Width limit text, updated only through RectLimitWidthTextChanged.
    /// </summary>
    public string RectLimitWidthText {
      get { return rectLimitWidthText_; }
    }

    public void RectLimitWidthTextChanged(string rectLimitWidthText)
    {
      rectLimitWidthText_ = rectLimitWidthText;
      RaisePropertyChanged("RectLimitWidthText");
      return;
    }

    /// <summary>
    /// Cached list of center alignment choices, handled like MarginAlignments: compared by
    /// reference and converted with CenterAlignmentViewModel.LinksFrom.
    /// </summary>
    private global::System.Collections.ObjectModel.ObservableCollection<global::TORVOVIK.ViewModel.CenterAlignmentViewModel> centerAlignments_; 

    public global::System.Collections.ObjectModel.ObservableCollection<global::TORVOVIK.ViewModel.CenterAlignmentViewModel> CenterAlignments {
      get { return centerAlignments_; }
      set { if(!object.Equals(centerAlignments_, value)) { CenterAlignmentsChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              if(link != null) { link.CenterAlignments = global::TORVOVIK.ViewModel.CenterAlignmentViewModel.LinksFrom(value); } } }
    }

    public void CenterAlignmentsChanged(global::System.Collections.ObjectModel.ObservableCollection<global::TORVOVIK.ViewModel.CenterAlignmentViewModel> centerAlignments)
    {
      centerAlignments_ = centerAlignments;
      RaisePropertyChanged("CenterAlignments");
      return;
    }

    /// <summary>
    /// Cached selected center alignment. As with CurrentMarginAlignment, membership in
    /// CenterAlignments is not checked here.
    /// </summary>
    private global::TORVOVIK.ViewModel.CenterAlignmentViewModel currentCenterAlignment_; 

    public global::TORVOVIK.ViewModel.CenterAlignmentViewModel CurrentCenterAlignment {
      get { return currentCenterAlignment_; }
      set { if(!object.Equals(currentCenterAlignment_, value)) { CurrentCenterAlignmentChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              if(link != null) { link.CurrentCenterAlignment = value == null ? null : (global::GALNENIA.ViewModel.CenterAlignmentPresentationModelLink)value.Link; } } }
    }

    public void CurrentCenterAlignmentChanged(global::TORVOVIK.ViewModel.CenterAlignmentViewModel currentCenterAlignment)
    {
      currentCenterAlignment_ = currentCenterAlignment;
      RaisePropertyChanged("CurrentCenterAlignment");
      return;
    }

    /// <summary>
    /// Cached flag forwarded as is; nothing in this class reads it before running a command.
    /// </summary>
    private bool isMoveSlotEnabled_; 

    public bool IsMoveSlotEnabled {
      get { return isMoveSlotEnabled_; }
      set { if(!object.Equals(isMoveSlotEnabled_, value)) { IsMoveSlotEnabledChanged(value);
              var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
              if(link != null) { link.IsMoveSlotEnabled = value; } } }
    }

    public void IsMoveSlotEnabledChanged(bool isMoveSlotEnabled)
    {
      isMoveSlotEnabled_ = isMoveSlotEnabled;
      RaisePropertyChanged("IsMoveSlotEnabled");
      return;
    }

    /// <summary>
    /// Read-only wrapper for visibility state, replaced whole by VisibilitiesChanged; Dispose
    /// clears it along with the other wrappers.
    /// </summary>
    private global::TORVOVIK.ViewModel.LayoutSettingsAreaVisibilityViewModel visibilities_; 

    public global::TORVOVIK.ViewModel.LayoutSettingsAreaVisibilityViewModel Visibilities {
      get { return visibilities_; }
    }

    public void VisibilitiesChanged(global::TORVOVIK.ViewModel.LayoutSettingsAreaVisibilityViewModel visibilities)
    {
      visibilities_ = visibilities;
      RaisePropertyChanged("Visibilities");
      return;
    }

    #endregion

    #region Interactions

    /// <summary>
    /// Each command is created on the first read of its property and cached in its field, so a view
    /// sees the same instance on every read until Dispose disposes it and clears the field.
    /// </summary>
    private global::TORVOVIK.View.Interactions.Commands.RelayCommand selectLayoutCommand_;

    public global::TORVOVIK.View.Interactions.Commands.RelayCommand SelectLayoutCommand {
      get { return selectLayoutCommand_ ?? (selectLayoutCommand_ = new global::TORVOVIK.View.Interactions.Commands.RelayCommand(SelectLayoutExecute)); }
    }

    /// <summary>
    /// The only virtual Execute method here, so a derived class can change what selecting a layout
    /// does. The command parameter is ignored, and the call is dropped when Link is null, as it is
    /// after Dispose.
    /// </summary>
    protected virtual void SelectLayoutExecute(object param)
    {
      var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
      if(link != null) {
        link.SelectLayout();
      }
    }

    /// <summary>
    /// The Correct commands take nothing from the view. Each asks the link to correct one of the
    /// current strings, and this class neither reads nor changes the cached string here; a new
    /// value would arrive through the matching callback.
    /// </summary>
    private global::TORVOVIK.View.Interactions.Commands.RelayCommand correctCurrentImageRectLeft_100mmCommand_;

    public global::TORVOVIK.View.Interactions.Commands.RelayCommand CorrectCurrentImageRectLeft_100mmCommand {
      get { return correctCurrentImageRectLeft_100mmCommand_ ?? (correctCurrentImageRectLeft_100mmCommand_ = new global::TORVOVIK.View.Interactions.Commands.RelayCommand(CorrectCurrentImageRectLeft_100mmExecute)); }
    }

    /// <summary>
    /// Parameter ignored; without a link nothing happens.
    /// </summary>
    protected void CorrectCurrentImageRectLeft_100mmExecute(object param)
    {
      var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
      if(link != null) {
        link.CorrectCurrentImageRectLeft_100mm();
      }
    }

    private global::TORVOVIK.View.Interactions.Commands.RelayCommand correctCurrentImageRectTop_100mmCommand_;

    public global::TORVOVIK.View.Interactions.Commands.RelayCommand CorrectCurrentImageRectTop_100mmCommand {
      get { return correctCurrentImageRectTop_100mmCommand_ ?? (correctCurrentImageRectTop_100mmCommand_ = new global::TORVOVIK.View.Interactions.Commands.RelayCommand(CorrectCurrentImageRectTop_100mmExecute)); }
    }

    /// <summary>
    /// Asks the link to correct the top string; the cached CurrentImageRectTop_100mm is left as it
    /// is.
    /// </summary>
    protected void CorrectCurrentImageRectTop_100mmExecute(object param)
    {
      var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
      if(link != null) {
        link.CorrectCurrentImageRectTop_100mm();
      }
    }

    private global::TORVOVIK.View.Interactions.Commands.RelayCommand correctCurrentImageRectWidth_100mmCommand_;

    public global::TORVOVIK.View.Interactions.Commands.RelayCommand CorrectCurrentImageRectWidth_100mmCommand {
      get { return correctCurrentImageRectWidth_100mmCommand_ ?? (correctCurrentImageRectWidth_100mmCommand_ = new global::TORVOVIK.View.Interactions.Commands.RelayCommand(CorrectCurrentImageRectWidth_100mmExecute)); }
    }

    /// <summary>
    /// Width correction, forwarded with no arguments; the aspect ratio flag is not consulted here.
    /// </summary>
    protected void CorrectCurrentImageRectWidth_100mmExecute(object param)
    {
      var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
      if(link != null) {
        link.CorrectCurrentImageRectWidth_100mm();
      }
    }

    private global::TORVOVIK.View.Interactions.Commands.RelayCommand correctCurrentImageRectHeight_100mmCommand_;

    public global::TORVOVIK.View.Interactions.Commands.RelayCommand CorrectCurrentImageRectHeight_100mmCommand {
      get { return correctCurrentImageRectHeight_100mmCommand_ ?? (correctCurrentImageRectHeight_100mmCommand_ = new global::TORVOVIK.View.Interactions.Commands.RelayCommand(CorrectCurrentImageRectHeight_100mmExecute)); }
    }

    /// <summary>
    /// Height correction, forwarded the same way.
    /// </summary>
    protected void CorrectCurrentImageRectHeight_100mmExecute(object param)
    {
      var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
      if(link != null) {
        link.CorrectCurrentImageRectHeight_100mm();
      }
    }

    private global::TORVOVIK.View.Interactions.Commands.RelayCommand correctCurrentImageMarginLeft_100mmCommand_;

    public global::TORVOVIK.View.Interactions.Commands.RelayCommand CorrectCurrentImageMarginLeft_100mmCommand {
      get { return correctCurrentImageMarginLeft_100mmCommand_ ?? (correctCurrentImageMarginLeft_100mmCommand_ = new global::TORVOVIK.View.Interactions.Commands.RelayCommand(CorrectCurrentImageMarginLeft_100mmExecute)); }
    }

    /// <summary>
    /// The margin corrections form a set of four, one per side, each calling its own link method.
    /// </summary>
    protected void CorrectCurrentImageMarginLeft_100mmExecute(object param)
    {
      var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
      if(link != null) {
        link.CorrectCurrentImageMarginLeft_100mm();
      }
    }

    private global::TORVOVIK.View.Interactions.Commands.RelayCommand correctCurrentImageMarginTop_100mmCommand_;

    public global::TORVOVIK.View.Interactions.Commands.RelayCommand CorrectCurrentImageMarginTop_100mmCommand {
      get { return correctCurrentImageMarginTop_100mmCommand_ ?? (correctCurrentImageMarginTop_100mmCommand_ = new global::TORVOVIK.View.Interactions.Commands.RelayCommand(CorrectCurrentImageMarginTop_100mmExecute)); }
    }

    /// <summary>
    /// Top margin correction; the text limits are not consulted here.
    /// </summary>
    protected void CorrectCurrentImageMarginTop_100mmExecute(object param)
    {
      var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
      if(link != null) {
        link.CorrectCurrentImageMarginTop_100mm();
      }
    }

    private global::TORVOVIK.View.Interactions.Commands.RelayCommand correctCurrentImageMarginRight_100mmCommand_;

    public global::TORVOVIK.View.Interactions.Commands.RelayCommand CorrectCurrentImageMarginRight_100mmCommand {
      get { return correctCurrentImageMarginRight_100mmCommand_ ?? (correctCurrentImageMarginRight_100mmCommand_ = new global::TORVOVIK.View.Interactions.Commands.RelayCommand(CorrectCurrentImageMarginRight_100mmExecute)); }
    }

    /// <summary>
    /// Right margin correction, forwarded with no arguments.
    /// </summary>
    protected void CorrectCurrentImageMarginRight_100mmExecute(object param)
    {
      var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
      if(link != null) {
        link.CorrectCurrentImageMarginRight_100mm();
      }
    }

    private global::TORVOVIK.View.Interactions.Commands.RelayCommand correctCurrentImageMarginBottom_100mmCommand_;

    public global::TORVOVIK.View.Interactions.Commands.RelayCommand CorrectCurrentImageMarginBottom_100mmCommand {
      get { return correctCurrentImageMarginBottom_100mmCommand_ ?? (correctCurrentImageMarginBottom_100mmCommand_ = new global::TORVOVIK.View.Interactions.Commands.RelayCommand(CorrectCurrentImageMarginBottom_100mmExecute)); }
    }

    /// <summary>
    /// Bottom margin correction, the last of the four.
    /// </summary>
    protected void CorrectCurrentImageMarginBottom_100mmExecute(object param)
    {
      var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
      if(link != null) {
        link.CorrectCurrentImageMarginBottom_100mm();
      }
    }

    /// <summary>
    /// Start and End commands come in pairs, one pair for size and one for margin changes. Each
    /// only forwards its call, and this class keeps no flag for an open Start, so End without
    /// Start, or Start twice, reaches the link exactly as issued.
    /// </summary>
    private global::TORVOVIK.View.Interactions.Commands.RelayCommand startChangeCurrentImageSlotSizeContinuousCommand_;

    public global::TORVOVIK.View.Interactions.Commands.RelayCommand StartChangeCurrentImageSlotSizeContinuousCommand {
      get { return startChangeCurrentImageSlotSizeContinuousCommand_ ?? (startChangeCurrentImageSlotSizeContinuousCommand_ = new global::TORVOVIK.View.Interactions.Commands.RelayCommand(StartChangeCurrentImageSlotSizeContinuousExecute)); }
    }

    protected void StartChangeCurrentImageSlotSizeContinuousExecute(object param)
    {
      var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
      if(link != null) {
        link.StartChangeCurrentImageSlotSizeContinuous();
      }
    }

    private global::TORVOVIK.View.Interactions.Commands.RelayCommand endChangeCurrentImageSlotSizeContinuousCommand_;

    public global::TORVOVIK.View.Interactions.Commands.RelayCommand EndChangeCurrentImageSlotSizeContinuousCommand {
      get { return endChangeCurrentImageSlotSizeContinuousCommand_ ?? (endChangeCurrentImageSlotSizeContinuousCommand_ = new global::TORVOVIK.View.Interactions.Commands.RelayCommand(EndChangeCurrentImageSlotSizeContinuousExecute)); }
    }

    /// <summary>
    /// Closes the size pair on the link side; no cached value is touched here.
    /// </summary>
    protected void EndChangeCurrentImageSlotSizeContinuousExecute(object param)
    {
      var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
      if(link != null) {
        link.EndChangeCurrentImageSlotSizeContinuous();
      }
    }

    private global::TORVOVIK.View.Interactions.Commands.RelayCommand startChangeCurrentImageSlotMarginContinuousCommand_;

    public global::TORVOVIK.View.Interactions.Commands.RelayCommand StartChangeCurrentImageSlotMarginContinuousCommand {
      get { return startChangeCurrentImageSlotMarginContinuousCommand_ ?? (startChangeCurrentImageSlotMarginContinuousCommand_ = new global::TORVOVIK.View.Interactions.Commands.RelayCommand(StartChangeCurrentImageSlotMarginContinuousExecute)); }
    }

    /// <summary>
    /// Opens the margin pair; the margin strings may then change through their callbacks while it
    /// is open.
    /// </summary>
    protected void StartChangeCurrentImageSlotMarginContinuousExecute(object param)
    {
      var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
      if(link != null) {
        link.StartChangeCurrentImageSlotMarginContinuous();
      }
    }

    private global::TORVOVIK.View.Interactions.Commands.RelayCommand endChangeCurrentImageSlotMarginContinuousCommand_;

    public global::TORVOVIK.View.Interactions.Commands.RelayCommand EndChangeCurrentImageSlotMarginContinuousCommand {
      get { return endChangeCurrentImageSlotMarginContinuousCommand_ ?? (endChangeCurrentImageSlotMarginContinuousCommand_ = new global::TORVOVIK.View.Interactions.Commands.RelayCommand(EndChangeCurrentImageSlotMarginContinuousExecute)); }
    }

    /// <summary>
    /// Closes the margin pair.
    /// </summary>
    protected void EndChangeCurrentImageSlotMarginContinuousExecute(object param)
    {
      var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
      if(link != null) {
        link.EndChangeCurrentImageSlotMarginContinuous();
      }
    }

    private global::TORVOVIK.View.Interactions.Commands.RelayCommand openLayoutRegisterWindowCommand_;

    public global::TORVOVIK.View.Interactions.Commands.RelayCommand OpenLayoutRegisterWindowCommand {
      get { return openLayoutRegisterWindowCommand_ ?? (openLayoutRegisterWindowCommand_ = new global::TORVOVIK.View.Interactions.Commands.RelayCommand(OpenLayoutRegisterWindowExecute)); }
    }

    /// <summary>
    /// Asks the link to open the window; the LayoutRegisterWindow property is not touched here.
    /// </summary>
    protected void OpenLayoutRegisterWindowExecute(object param)
    {
      var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
      if(link != null) {
        link.OpenLayoutRegisterWindow();
      }
    }

    private global::TORVOVIK.View.Interactions.Commands.RelayCommand openIndexLayoutSettingsWindowCommand_;

    public global::TORVOVIK.View.Interactions.Commands.RelayCommand OpenIndexLayoutSettingsWindowCommand {
      get { return openIndexLayoutSettingsWindowCommand_ ?? (openIndexLayoutSettingsWindowCommand_ = new global::TORVOVIK.View.Interactions.Commands.RelayCommand(OpenIndexLayoutSettingsWindowExecute)); }
    }

    /// <summary>
    /// Asks the link to open the index layout settings window, with the same null-link guard.
    /// </summary>
    protected void OpenIndexLayoutSettingsWindowExecute(object param)
    {
      var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
      if(link != null) {
        link.OpenIndexLayoutSettingsWindow();
      }
    }

    private global::TORVOVIK.View.Interactions.Commands.RelayCommand openRegistrationMarksWindowCommand_;

    public global::TORVOVIK.View.Interactions.Commands.RelayCommand OpenRegistrationMarksWindowCommand {
      get { return openRegistrationMarksWindowCommand_ ?? (openRegistrationMarksWindowCommand_ = new global::TORVOVIK.View.Interactions.Commands.RelayCommand(OpenRegistrationMarksWindowExecute)); }
    }

    /// <summary>
    /// Asks the link to open the registration marks window; IsUsingRegistrationMarks is unaffected.
    /// </summary>
    protected void OpenRegistrationMarksWindowExecute(object param)
    {
      var link = (global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)Link;
      if(link != null) {
        link.OpenRegistrationMarksWindow();
      }
    }

    #endregion

    #region Constructors and Destructor

    /// <summary>
    /// Takes the raw presentation model pointer, wraps it in a new link and copies its state.
    /// ConstructedCallback calls this constructor, through the derived class, with the pointer it
    /// receives.
    /// </summary>
    public LayoutSettingsAreaViewModelBase(System.IntPtr presentationModel)
    {
      Initialize(new global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink(presentationModel));
    }

    /// <summary>
    /// Link is set first, then CallbackData, which ViewModelFrom and every callback use to find
    /// this instance again. All values are then assigned straight to the fields, which raises no
    /// notifications and writes nothing back to the link. A newly mirrored value needs an entry
    /// here as well as its field, property, Changed method and callback; otherwise it stays at its
    /// default until its first callback.
    /// </summary>
    private void Initialize(global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink link)
    {
      Link = link;
      // AllocCallbackData receives both this instance and the link. Dispose calls the counterpart,
      // FreeCallbackData, even when disposing is false.
      link.CallbackData = AllocCallbackData(this, link);
      isExpanded_ = link.IsExpanded;
      // Object-valued state is wrapped through each type's ViewModelFrom, and collections through
      // ViewModelsFrom, the same conversions the callbacks use later, so first values and later
      // updates have the same form.
      currentLayoutTypeInfo_ = global::TORVOVIK.ViewModel.LayoutTypeInfoViewModelBase.ViewModelFrom(link.CurrentLayoutTypeInfo);
      registeredLayoutTypeItems_ = global::TORVOVIK.ViewModel.LayoutTypeInfoViewModelBase.ViewModelsFrom(link.RegisteredLayoutTypeItems);
      layoutRegisterWindow_ = global::TORVOVIK.ViewModel.Windows.LayoutRegisterWindowViewModelBase.ViewModelFrom(link.LayoutRegisterWindow);
      indexLayoutSettingsWindow_ = global::TORVOVIK.ViewModel.Windows.IndexLayoutSettingsWindowViewModelBase.ViewModelFrom(link.IndexLayoutSettingsWindow);
      registrationMarksWindow_ = global::TORVOVIK.ViewModel.Windows.RegistrationMarksWindowViewModelBase.ViewModelFrom(link.RegistrationMarksWindow);
      marginAlignments_ = global::TORVOVIK.ViewModel.MarginAlignmentViewModel.ViewModelsFrom(link.MarginAlignments);
      currentMarginAlignment_ = global::TORVOVIK.ViewModel.MarginAlignmentViewModel.ViewModelFrom(link.CurrentMarginAlignment);
      isPortrate_ = link.IsPortrate;
      isLandscape_ = link.IsLandscape;
      isApplyingAllPages_ = link.IsApplyingAllPages;
      isApplyingAllImages_ = link.IsApplyingAllImages;
      imagePositionTypes_ = global::TORVOVIK.ViewModel.PositionTypeViewModel.ViewModelsFrom(link.ImagePositionTypes);
      currentImagePositionType_ = global::TORVOVIK.ViewModel.PositionTypeViewModel.ViewModelFrom(link.CurrentImagePositionType);
      currentImageRectLeft_100mm_ = link.CurrentImageRectLeft_100mm;
      currentImageRectTop_100mm_ = link.CurrentImageRectTop_100mm;
      currentImageRectWidth_100mm_ = link.CurrentImageRectWidth_100mm;
      currentImageRectHeight_100mm_ = link.CurrentImageRectHeight_100mm;
      currentImageMarginLeft_100mm_ = link.CurrentImageMarginLeft_100mm;
      currentImageMarginTop_100mm_ = link.CurrentImageMarginTop_100mm;
      currentImageMarginRight_100mm_ = link.CurrentImageMarginRight_100mm;
      currentImageMarginBottom_100mm_ = link.CurrentImageMarginBottom_100mm;
      // Read-only values are seeded here too; after this only their Changed methods update them.
      numberOfDecimals_ = link.NumberOfDecimals;
      incrementConstant_ = link.IncrementConstant;
      currentIsAspectRatioFixed_ = link.CurrentIsAspectRatioFixed;
      isBlackBlankArea_ = link.IsBlackBlankArea;
      isUsingRegistrationMarks_ = link.IsUsingRegistrationMarks;
      minImageMargin_Length100mm_ = global::TORVOVIK.ViewModel.MarginLength100mmViewModel.ViewModelFrom(link.MinImageMargin_Length100mm);
      maxImageMargin_Length100mm_ = global::TORVOVIK.ViewModel.MarginLength100mmViewModel.ViewModelFrom(link.MaxImageMargin_Length100mm);
      minImageRect_Length100mm_ = global::TORVOVIK.ViewModel.RectLength100mmViewModel.ViewModelFrom(link.MinImageRect_Length100mm);
      maxImageRect_Length100mm_ = global::TORVOVIK.ViewModel.RectLength100mmViewModel.ViewModelFrom(link.MaxImageRect_Length100mm);
      imagePositionSettingText_ = link.ImagePositionSettingText;
      imageSizeSettingText_ = link.ImageSizeSettingText;
      marginLimitTopText_ = link.MarginLimitTopText;
      marginLimitBottomText_ = link.MarginLimitBottomText;
      marginLimitLeftText_ = link.MarginLimitLeftText;
      marginLimitRightText_ = link.MarginLimitRightText;
      rectLimitTopText_ = link.RectLimitTopText;
      rectLimitLeftText_ = link.RectLimitLeftText;
      rectLimitHeightText_ = link.RectLimitHeightText;
      rectLimitWidthText_ = link.RectLimitWidthText;
      centerAlignments_ = global::TORVOVIK.ViewModel.CenterAlignmentViewModel.ViewModelsFrom(link.CenterAlignments);
      currentCenterAlignment_ = global::TORVOVIK.ViewModel.CenterAlignmentViewModel.ViewModelFrom(link.CurrentCenterAlignment);
      isMoveSlotEnabled_ = link.IsMoveSlotEnabled;
      // Visibilities is the last value copied, matching the last callback registered in
      // InstallDelegates.
      visibilities_ = global::TORVOVIK.ViewModel.LayoutSettingsAreaVisibilityViewModel.ViewModelFrom(link.Visibilities);
      return;
    }

    #region IDisposable Support

    /// <summary>
    /// Runs its body once. With disposing true, it drops every cached wrapper and collection
    /// reference, disposes and clears each command created so far, and clears selfPointer_ and
    /// Link; strings and value-type fields are left as they are. FreeCallbackData runs on both
    /// paths, and base.Dispose is called every time, including on repeat calls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if(!isDisposed_)
      {
        if(disposing)
        {
          // Only this instance's references are cleared; the wrappers and collections themselves
          // are not disposed here.
          currentLayoutTypeInfo_ = null;
          registeredLayoutTypeItems_ = null;
          layoutRegisterWindow_ = null;
          indexLayoutSettingsWindow_ = null;
          registrationMarksWindow_ = null;
          marginAlignments_ = null;
          currentMarginAlignment_ = null;
          imagePositionTypes_ = null;
          currentImagePositionType_ = null;
          minImageMargin_Length100mm_ = null;
          maxImageMargin_Length100mm_ = null;
          minImageRect_Length100mm_ = null;
          maxImageRect_Length100mm_ = null;
          centerAlignments_ = null;
          currentCenterAlignment_ = null;
          visibilities_ = null;

          #region Interactions

          // Only commands whose getters were read exist, and the null checks skip the rest.
          if(selectLayoutCommand_ != null) {
            selectLayoutCommand_.Dispose();
            selectLayoutCommand_ = null;
          }

          if(correctCurrentImageRectLeft_100mmCommand_ != null) {
            correctCurrentImageRectLeft_100mmCommand_.Dispose();
            correctCurrentImageRectLeft_100mmCommand_ = null;
          }

          if(correctCurrentImageRectTop_100mmCommand_ != null) {
            correctCurrentImageRectTop_100mmCommand_.Dispose();
            correctCurrentImageRectTop_100mmCommand_ = null;
          }

          if(correctCurrentImageRectWidth_100mmCommand_ != null) {
            correctCurrentImageRectWidth_100mmCommand_.Dispose();
            correctCurrentImageRectWidth_100mmCommand_ = null;
          }

          if(correctCurrentImageRectHeight_100mmCommand_ != null) {
            correctCurrentImageRectHeight_100mmCommand_.Dispose();
            correctCurrentImageRectHeight_100mmCommand_ = null;
          }

          if(correctCurrentImageMarginLeft_100mmCommand_ != null) {
            correctCurrentImageMarginLeft_100mmCommand_.Dispose();
            correctCurrentImageMarginLeft_100mmCommand_ = null;
          }

          if(correctCurrentImageMarginTop_100mmCommand_ != null) {
            correctCurrentImageMarginTop_100mmCommand_.Dispose();
            correctCurrentImageMarginTop_100mmCommand_ = null;
          }

          if(correctCurrentImageMarginRight_100mmCommand_ != null) {
            correctCurrentImageMarginRight_100mmCommand_.Dispose();
            correctCurrentImageMarginRight_100mmCommand_ = null;
          }

          if(correctCurrentImageMarginBottom_100mmCommand_ != null) {
            correctCurrentImageMarginBottom_100mmCommand_.Dispose();
            correctCurrentImageMarginBottom_100mmCommand_ = null;
          }

          if(startChangeCurrentImageSlotSizeContinuousCommand_ != null) {
            startChangeCurrentImageSlotSizeContinuousCommand_.Dispose();
            startChangeCurrentImageSlotSizeContinuousCommand_ = null;
          }

          if(endChangeCurrentImageSlotSizeContinuousCommand_ != null) {
            endChangeCurrentImageSlotSizeContinuousCommand_.Dispose();
            endChangeCurrentImageSlotSizeContinuousCommand_ = null;
          }

          if(startChangeCurrentImageSlotMarginContinuousCommand_ != null) {
            startChangeCurrentImageSlotMarginContinuousCommand_.Dispose();
            startChangeCurrentImageSlotMarginContinuousCommand_ = null;
          }

          if(endChangeCurrentImageSlotMarginContinuousCommand_ != null) {
            endChangeCurrentImageSlotMarginContinuousCommand_.Dispose();
            endChangeCurrentImageSlotMarginContinuousCommand_ = null;
          }

          if(openLayoutRegisterWindowCommand_ != null) {
            openLayoutRegisterWindowCommand_.Dispose();
            openLayoutRegisterWindowCommand_ = null;
          }

          if(openIndexLayoutSettingsWindowCommand_ != null) {
            openIndexLayoutSettingsWindowCommand_.Dispose();
            openIndexLayoutSettingsWindowCommand_ = null;
          }

          if(openRegistrationMarksWindowCommand_ != null) {
            openRegistrationMarksWindowCommand_.Dispose();
            openRegistrationMarksWindowCommand_ = null;
          }

          #endregion

          // selfPointer_ is inherited and is cleared here together with Link.
          selfPointer_ = null;

          // From here on, every setter and Execute method finds no link and skips its call.
          Link = null;
        }

        // Outside the disposing check, so the callback data is released even when disposing is
        // false.
        FreeCallbackData();
        isDisposed_ = true;
      }

      // Reached on every call, so base classes run their own disposal guard as well.
      base.Dispose(disposing);
    }

    #endregion

    #region Conversion Methods

    /// <summary>
    /// Returns null for a null link. Otherwise it looks up the managed instance registered for the
    /// link's CallbackData and casts it to the derived LayoutSettingsAreaViewModel. The cast is
    /// direct, so an entry of another type throws InvalidCastException instead of returning null.
    /// </summary>
    public static global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModel ViewModelFrom(global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink link)
    {
      if(link == null) {
        return null;
      }
    
      return (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModel)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(link.CallbackData);
    }

    /// <summary>
    /// Never returns null: a null or empty input gives a new empty collection. Links whose lookup
    /// yields null are dropped, so three links of which one has no view model give a two-item
    /// collection, with the other two in their original order.
    /// </summary>
    public static global::System.Collections.ObjectModel.ObservableCollection<global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModel> ViewModelsFrom(global::System.Collections.ObjectModel.ObservableCollection<global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink> links)
    {
      if(links == null || (links.Count == 0)) {
        return new global::System.Collections.ObjectModel.ObservableCollection<global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModel>();
      }
    
      var viewModels = new global::System.Collections.ObjectModel.ObservableCollection<global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModel>();
      foreach(var link in links) {
        var viewModel = ViewModelFrom(link);
        if(viewModel != null) {
          viewModels.Add(viewModel);
        }
      }
      return viewModels;
    }

    /// <summary>
    /// Treats empty input differently from ViewModelsFrom: null or empty gives null rather than an
    /// empty collection, so callers must check for null. Otherwise each element's Link is cast to
    /// this link type, giving the same count and order as the input.
    /// </summary>
    public static global::System.Collections.ObjectModel.ObservableCollection<global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink> LinksFrom(global::System.Collections.ObjectModel.ObservableCollection<global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModel> viewModels)
    {
      if(viewModels == null || (viewModels.Count == 0)) {
        return null;
      }
    
      var links = new global::System.Collections.ObjectModel.ObservableCollection<global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink>();
      foreach(var viewModel in viewModels) {
        links.Add((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link);
      }
      return links;
    }

    #endregion

    #region Callbacks

    /// <summary>
    /// Registers static handlers with the link type: one for construction, one for destruction and
    /// one for each of the 45 mirrored properties, each ending in the matching Changed method.
    /// Handlers are per type, not per instance; each receives an IntPtr and uses it to find the
    /// instance. Commands have no entry here because they only call out to the link.
    /// </summary>
    public static void InstallDelegates()
    {
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallIsExpandedChangedDelegate(IsExpandedChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallCurrentLayoutTypeInfoChangedDelegate(CurrentLayoutTypeInfoChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallRegisteredLayoutTypeItemsChangedDelegate(RegisteredLayoutTypeItemsChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallLayoutRegisterWindowChangedDelegate(LayoutRegisterWindowChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallIndexLayoutSettingsWindowChangedDelegate(IndexLayoutSettingsWindowChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallRegistrationMarksWindowChangedDelegate(RegistrationMarksWindowChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallMarginAlignmentsChangedDelegate(MarginAlignmentsChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallCurrentMarginAlignmentChangedDelegate(CurrentMarginAlignmentChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallIsPortrateChangedDelegate(IsPortrateChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallIsLandscapeChangedDelegate(IsLandscapeChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallIsApplyingAllPagesChangedDelegate(IsApplyingAllPagesChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallIsApplyingAllImagesChangedDelegate(IsApplyingAllImagesChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallImagePositionTypesChangedDelegate(ImagePositionTypesChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallCurrentImagePositionTypeChangedDelegate(CurrentImagePositionTypeChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallCurrentImageRectLeft_100mmChangedDelegate(CurrentImageRectLeft_100mmChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallCurrentImageRectTop_100mmChangedDelegate(CurrentImageRectTop_100mmChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallCurrentImageRectWidth_100mmChangedDelegate(CurrentImageRectWidth_100mmChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallCurrentImageRectHeight_100mmChangedDelegate(CurrentImageRectHeight_100mmChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallCurrentImageMarginLeft_100mmChangedDelegate(CurrentImageMarginLeft_100mmChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallCurrentImageMarginTop_100mmChangedDelegate(CurrentImageMarginTop_100mmChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallCurrentImageMarginRight_100mmChangedDelegate(CurrentImageMarginRight_100mmChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallCurrentImageMarginBottom_100mmChangedDelegate(CurrentImageMarginBottom_100mmChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallNumberOfDecimalsChangedDelegate(NumberOfDecimalsChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallIncrementConstantChangedDelegate(IncrementConstantChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallCurrentIsAspectRatioFixedChangedDelegate(CurrentIsAspectRatioFixedChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallIsBlackBlankAreaChangedDelegate(IsBlackBlankAreaChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallIsUsingRegistrationMarksChangedDelegate(IsUsingRegistrationMarksChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallMinImageMargin_Length100mmChangedDelegate(MinImageMargin_Length100mmChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallMaxImageMargin_Length100mmChangedDelegate(MaxImageMargin_Length100mmChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallMinImageRect_Length100mmChangedDelegate(MinImageRect_Length100mmChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallMaxImageRect_Length100mmChangedDelegate(MaxImageRect_Length100mmChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallImagePositionSettingTextChangedDelegate(ImagePositionSettingTextChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallImageSizeSettingTextChangedDelegate(ImageSizeSettingTextChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallMarginLimitTopTextChangedDelegate(MarginLimitTopTextChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallMarginLimitBottomTextChangedDelegate(MarginLimitBottomTextChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallMarginLimitLeftTextChangedDelegate(MarginLimitLeftTextChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallMarginLimitRightTextChangedDelegate(MarginLimitRightTextChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallRectLimitTopTextChangedDelegate(RectLimitTopTextChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallRectLimitLeftTextChangedDelegate(RectLimitLeftTextChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallRectLimitHeightTextChangedDelegate(RectLimitHeightTextChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallRectLimitWidthTextChangedDelegate(RectLimitWidthTextChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallCenterAlignmentsChangedDelegate(CenterAlignmentsChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallCurrentCenterAlignmentChangedDelegate(CurrentCenterAlignmentChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallIsMoveSlotEnabledChangedDelegate(IsMoveSlotEnabledChangedCallback);
      global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink.InstallVisibilitiesChangedDelegate(VisibilitiesChangedCallback);
    }

    /// <summary>
    /// Here data is the presentation model pointer handed to the constructor, unlike the other
    /// callbacks, where it is callback data resolved through ObjectViewModel.ViewModelFrom. The new
    /// instance is kept in no variable; only the callback data registered in Initialize leads back
    /// to it. AcceptsGarbageCollection is set to false after construction and back to true by
    /// DestructingCallback.
    /// </summary>
    private static void ConstructedCallback(System.IntPtr data)
    {
      var created = new global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModel(data);
      created.AcceptsGarbageCollection = false;
      return;
    }

    /// <summary>
    /// Reverses ConstructedCallback: it looks up the instance from the callback data, re-enables
    /// garbage collection for it and disposes it. A lookup that returns null is ignored.
    /// </summary>
    private static void DestructingCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        // Re-enabled before Dispose, matching the false set at construction.
        viewModel.AcceptsGarbageCollection = true;
        viewModel.Dispose();
      }
      return;
    }

    #region Equivalence Callbacks

    /// <summary>
    /// Each property callback gets only the callback data, not the new value. It finds the
    /// instance, reads the value back from its Link and passes it to the Changed method, which
    /// stores and notifies without writing to the link, so nothing is echoed back. A failed lookup
    /// makes the callback do nothing.
    /// </summary>
    private static void IsExpandedChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.IsExpandedChanged(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).IsExpanded);
      }
      return;
    }

    /// <summary>
    /// Object-valued callbacks rewrap the link's value with the property type's ViewModelFrom
    /// before passing it on. This one goes through the virtual CurrentLayoutTypeInfoChanged, so a
    /// derived override also sees changes made on the link side.
    /// </summary>
    private static void CurrentLayoutTypeInfoChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.CurrentLayoutTypeInfoChanged(global::TORVOVIK.ViewModel.LayoutTypeInfoViewModelBase.ViewModelFrom(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).CurrentLayoutTypeInfo));
      }
      return;
    }

    /// <summary>
    /// Collection callbacks convert the link's collection with ViewModelsFrom and replace the
    /// cached collection reference with the result.
    /// </summary>
    private static void RegisteredLayoutTypeItemsChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.RegisteredLayoutTypeItemsChanged(global::TORVOVIK.ViewModel.LayoutTypeInfoViewModelBase.ViewModelsFrom(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).RegisteredLayoutTypeItems));
      }
      return;
    }

    /// <summary>
    /// Goes through the virtual LayoutRegisterWindowChanged, like the other two window callbacks.
    /// </summary>
    private static void LayoutRegisterWindowChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.LayoutRegisterWindowChanged(global::TORVOVIK.ViewModel.Windows.LayoutRegisterWindowViewModelBase.ViewModelFrom(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).LayoutRegisterWindow));
      }
      return;
    }

    /// <summary>
    /// Rewraps the index layout settings window with its own ViewModelFrom before the virtual
    /// Changed method runs.
    /// </summary>
    private static void IndexLayoutSettingsWindowChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.IndexLayoutSettingsWindowChanged(global::TORVOVIK.ViewModel.Windows.IndexLayoutSettingsWindowViewModelBase.ViewModelFrom(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).IndexLayoutSettingsWindow));
      }
      return;
    }

    /// <summary>
    /// Same pattern for the registration marks window.
    /// </summary>
    private static void RegistrationMarksWindowChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.RegistrationMarksWindowChanged(global::TORVOVIK.ViewModel.Windows.RegistrationMarksWindowViewModelBase.ViewModelFrom(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).RegistrationMarksWindow));
      }
      return;
    }

    /// <summary>
    /// Replaces the margin alignment list with a fresh conversion of the link's list.
    /// </summary>
    private static void MarginAlignmentsChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.MarginAlignmentsChanged(global::TORVOVIK.ViewModel.MarginAlignmentViewModel.ViewModelsFrom(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).MarginAlignments));
      }
      return;
    }

    /// <summary>
    /// Rewraps the selected margin alignment independently of the list just above.
    /// </summary>
    private static void CurrentMarginAlignmentChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.CurrentMarginAlignmentChanged(global::TORVOVIK.ViewModel.MarginAlignmentViewModel.ViewModelFrom(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).CurrentMarginAlignment));
      }
      return;
    }

    /// <summary>
    /// The Changed methods do no comparison, so each report raises a notification even when the
    /// cached value already matches.
    /// </summary>
    private static void IsPortrateChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.IsPortrateChanged(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).IsPortrate);
      }
      return;
    }

    /// <summary>
    /// Updates only the landscape copy; the portrait copy waits for its own callback.
    /// </summary>
    private static void IsLandscapeChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.IsLandscapeChanged(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).IsLandscape);
      }
      return;
    }

    /// <summary>
    /// Boolean callbacks pass the link's value straight through.
    /// </summary>
    private static void IsApplyingAllPagesChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.IsApplyingAllPagesChanged(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).IsApplyingAllPages);
      }
      return;
    }

    private static void IsApplyingAllImagesChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.IsApplyingAllImagesChanged(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).IsApplyingAllImages);
      }
      return;
    }

    /// <summary>
    /// Rebuilds the image position list from the link.
    /// </summary>
    private static void ImagePositionTypesChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.ImagePositionTypesChanged(global::TORVOVIK.ViewModel.PositionTypeViewModel.ViewModelsFrom(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).ImagePositionTypes));
      }
      return;
    }

    /// <summary>
    /// Rewraps the selected image position type with PositionTypeViewModel.ViewModelFrom.
    /// </summary>
    private static void CurrentImagePositionTypeChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.CurrentImagePositionTypeChanged(global::TORVOVIK.ViewModel.PositionTypeViewModel.ViewModelFrom(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).CurrentImagePositionType));
      }
      return;
    }

    /// <summary>
    /// String callbacks pass the link's text through unchanged, so the cache holds exactly what the
    /// link holds, including null.
    /// </summary>
    private static void CurrentImageRectLeft_100mmChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.CurrentImageRectLeft_100mmChanged(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).CurrentImageRectLeft_100mm);
      }
      return;
    }

    private static void CurrentImageRectTop_100mmChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.CurrentImageRectTop_100mmChanged(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).CurrentImageRectTop_100mm);
      }
      return;
    }

    /// <summary>
    /// A width change reported here does not touch the cached height.
    /// </summary>
    private static void CurrentImageRectWidth_100mmChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.CurrentImageRectWidth_100mmChanged(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).CurrentImageRectWidth_100mm);
      }
      return;
    }

    private static void CurrentImageRectHeight_100mmChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.CurrentImageRectHeight_100mmChanged(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).CurrentImageRectHeight_100mm);
      }
      return;
    }

    /// <summary>
    /// The margin string callbacks follow the rectangle ones, one per side.
    /// </summary>
    private static void CurrentImageMarginLeft_100mmChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.CurrentImageMarginLeft_100mmChanged(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).CurrentImageMarginLeft_100mm);
      }
      return;
    }

    private static void CurrentImageMarginTop_100mmChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.CurrentImageMarginTop_100mmChanged(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).CurrentImageMarginTop_100mm);
      }
      return;
    }

    private static void CurrentImageMarginRight_100mmChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.CurrentImageMarginRight_100mmChanged(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).CurrentImageMarginRight_100mm);
      }
      return;
    }

    private static void CurrentImageMarginBottom_100mmChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.CurrentImageMarginBottom_100mmChanged(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).CurrentImageMarginBottom_100mm);
      }
      return;
    }

    /// <summary>
    /// The only path, besides Initialize, by which NumberOfDecimals changes, since the property has
    /// no setter.
    /// </summary>
    private static void NumberOfDecimalsChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.NumberOfDecimalsChanged(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).NumberOfDecimals);
      }
      return;
    }

    /// <summary>
    /// Same for IncrementConstant; no comparison is made before the notification.
    /// </summary>
    private static void IncrementConstantChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.IncrementConstantChanged(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).IncrementConstant);
      }
      return;
    }

    /// <summary>
    /// Updates the aspect ratio flag alone; the size strings arrive through their own callbacks.
    /// </summary>
    private static void CurrentIsAspectRatioFixedChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.CurrentIsAspectRatioFixedChanged(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).CurrentIsAspectRatioFixed);
      }
      return;
    }

    private static void IsBlackBlankAreaChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.IsBlackBlankAreaChanged(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).IsBlackBlankArea);
      }
      return;
    }

    private static void IsUsingRegistrationMarksChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.IsUsingRegistrationMarksChanged(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).IsUsingRegistrationMarks);
      }
      return;
    }

    /// <summary>
    /// Limit wrappers are rewrapped on every report, using the limit's own ViewModelFrom.
    /// </summary>
    private static void MinImageMargin_Length100mmChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.MinImageMargin_Length100mmChanged(global::TORVOVIK.ViewModel.MarginLength100mmViewModel.ViewModelFrom(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).MinImageMargin_Length100mm));
      }
      return;
    }

    private static void MaxImageMargin_Length100mmChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.MaxImageMargin_Length100mmChanged(global::TORVOVIK.ViewModel.MarginLength100mmViewModel.ViewModelFrom(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).MaxImageMargin_Length100mm));
      }
      return;
    }

    /// <summary>
    /// Rectangle limits use RectLength100mmViewModel.ViewModelFrom instead of the margin type.
    /// </summary>
    private static void MinImageRect_Length100mmChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.MinImageRect_Length100mmChanged(global::TORVOVIK.ViewModel.RectLength100mmViewModel.ViewModelFrom(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).MinImageRect_Length100mm));
      }
      return;
    }

    private static void MaxImageRect_Length100mmChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.MaxImageRect_Length100mmChanged(global::TORVOVIK.ViewModel.RectLength100mmViewModel.ViewModelFrom(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).MaxImageRect_Length100mm));
      }
      return;
    }

    /// <summary>
    /// The display text callbacks are the only writers of those texts apart from Initialize.
    /// </summary>
    private static void ImagePositionSettingTextChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.ImagePositionSettingTextChanged(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).ImagePositionSettingText);
      }
      return;
    }

    private static void ImageSizeSettingTextChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.ImageSizeSettingTextChanged(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).ImageSizeSettingText);
      }
      return;
    }

    /// <summary>
    /// The four margin limit texts each have their own callback and update independently.
    /// </summary>
    private static void MarginLimitTopTextChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.MarginLimitTopTextChanged(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).MarginLimitTopText);
      }
      return;
    }

    private static void MarginLimitBottomTextChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.MarginLimitBottomTextChanged(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).MarginLimitBottomText);
      }
      return;
    }

    private static void MarginLimitLeftTextChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.MarginLimitLeftTextChanged(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).MarginLimitLeftText);
      }
      return;
    }

    private static void MarginLimitRightTextChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.MarginLimitRightTextChanged(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).MarginLimitRightText);
      }
      return;
    }

    /// <summary>
    /// The rectangle limit texts follow the same one-way flow.
    /// </summary>
    private static void RectLimitTopTextChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.RectLimitTopTextChanged(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).RectLimitTopText);
      }
      return;
    }

    private static void RectLimitLeftTextChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.RectLimitLeftTextChanged(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).RectLimitLeftText);
      }
      return;
    }

    private static void RectLimitHeightTextChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.RectLimitHeightTextChanged(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).RectLimitHeightText);
      }
      return;
    }

    private static void RectLimitWidthTextChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.RectLimitWidthTextChanged(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).RectLimitWidthText);
      }
      return;
    }

    /// <summary>
    /// Replaces the center alignment list with a fresh conversion.
    /// </summary>
    private static void CenterAlignmentsChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.CenterAlignmentsChanged(global::TORVOVIK.ViewModel.CenterAlignmentViewModel.ViewModelsFrom(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).CenterAlignments));
      }
      return;
    }

    /// <summary>
    /// Rewraps the selected center alignment independently of the list.
    /// </summary>
    private static void CurrentCenterAlignmentChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.CurrentCenterAlignmentChanged(global::TORVOVIK.ViewModel.CenterAlignmentViewModel.ViewModelFrom(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).CurrentCenterAlignment));
      }
      return;
    }

    /// <summary>
    /// Updates the cached flag only; no command is affected by it here.
    /// </summary>
    private static void IsMoveSlotEnabledChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.IsMoveSlotEnabledChanged(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).IsMoveSlotEnabled);
      }
      return;
    }

    /// <summary>
    /// Rewraps the whole visibility wrapper from the link; the last of the 45 property callbacks.
    /// </summary>
    private static void VisibilitiesChangedCallback(System.IntPtr data)
    {
      global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase viewModel = (global::TORVOVIK.ViewModel.Areas.LayoutSettingsAreaViewModelBase)global::TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
      if(viewModel != null) {
        viewModel.VisibilitiesChanged(global::TORVOVIK.ViewModel.LayoutSettingsAreaVisibilityViewModel.ViewModelFrom(((global::GALNENIA.ViewModel.Areas.LayoutSettingsAreaPresentationModelLink)viewModel.Link).Visibilities));
      }
      return;
    }

    #endregion

    #endregion

    #endregion
  }
}
