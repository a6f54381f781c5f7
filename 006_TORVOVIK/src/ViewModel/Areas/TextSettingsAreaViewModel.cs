/*
 * Mirrors the state of a text settings area held behind a presentation-model link, so that WPF
 * bindings can read and change it. Values flow both ways. A setter stores its field and raises
 * PropertyChanged through the matching ...Changed method, then writes the value to the link. A
 * static callback installed by InstallDelegates reads the current value from the link and calls
 * the same ...Changed method without writing back. The constructor copies every value once, and
 * the callback data stored on the link lets the static callbacks and ViewModelFrom find this
 * instance again until Dispose frees it.
 */
using System.Windows;
using System.Collections.ObjectModel;
using GALNENIA.ViewModel.Areas;

namespace TORVOVIK.ViewModel.Areas
{
    /// <summary>
    /// Fifteen of the twenty-three bound values can be set from the view. The six enabled flags and
    /// the two maximum lengths have getters alone and change only when their link callbacks fire.
    /// </summary>
    public class TextSettingsAreaViewModel : ViewViewModel
    {
		// constructor
		public TextSettingsAreaViewModel(System.IntPtr presentationModel)
            : base()
        {
            // The raw pointer is used only to build this link; everything after this talks to the
            // link object.
            var link = new TextSettingsAreaPresentationModelLink(presentationModel);
            // All setup lives in Initialize, so the constructor adds nothing beyond wrapping the
            // pointer.
            Initialize(link);
        }

        /// <summary>
        /// Binds this instance to the link and takes a one-time snapshot of all twenty-three
        /// values. After this, the fields change only through the setters or the ...Changed
        /// methods.
        /// </summary>
        private void Initialize(TextSettingsAreaPresentationModelLink link)
        {
            // Link is the base-class slot that every setter and every static callback casts back
            // to TextSettingsAreaPresentationModelLink.
            Link = link;
            // Storing the callback data on the link is what lets ViewModelFrom(link) recover this
            // instance from link.CallbackData. FreeCallbackData in Dispose is the matching
            // release.
            link.CallbackData = AllocCallbackData(this, link);

            // Fields are filled directly rather than through the setters. This raises no
            // PropertyChanged during construction and writes nothing back to the link.
            isExpanded_ = link.IsExpanded;
            isPrintPrintSettings_ = link.IsPrintPrintSettings;
            isEnabledPrintPrintSettings_ = link.IsEnabledPrintPrintSettings;
            isPrintPhotoInfo_ = link.IsPrintPhotoInfo;
            isEnabledPrintPhotoInfo_ = link.IsEnabledPrintPhotoInfo;
            // The Collapsed initializers on the Visibility fields are overwritten here, so they
            // hold only between field initialization and this call.
            textSettingsAreaVisibility_ = link.TextSettingsAreaVisibility;
            isPrintHeaderSettings_ = link.IsPrintHeaderSettings;
            isPrintFooterSettings_ = link.IsPrintFooterSettings;
            isEnabledPrintHeaderSettings_ = link.IsEnabledPrintHeaderSettings;
            isEnabledPrintFooterSettings_ = link.IsEnabledPrintFooterSettings;
            // Header and footer text are stored exactly as the link returns them, so a null string
            // stays null until a setter or callback replaces it.
            headerText_ = link.HeaderText;
            footerText_ = link.FooterText;
            headerPrintSettingsVisibility_ = link.HeaderPrintSettingsVisibility;
            footerSettingsVisibility_ = link.FooterSettingsVisibility;
            // Both limits are uint, so they cannot be negative; a 0 from the link is stored like
            // any other value.
            headerTextMaxLength_ = link.HeaderTextMaxLength;
            footerTextMaxLength_ = link.FooterTextMaxLength;
            // The view model keeps whatever collection instance the link getter returns and makes
            // no copy of its own.
            headerFooterPositionItems_ = link.HeaderFooterPositionItems;
            // The index is taken without checking it against the item count, so -1 or an index
            // past the end is stored as given.
            currentHeaderFooterPositionIndex_ = link.CurrentHeaderFooterPositionIndex;
            isEnabledHeaderFooterPositionSettings_ = link.IsEnabledHeaderFooterPositionSettings;
            headerFooterPositionSettingsVisibility_ = link.HeaderFooterPositionSettingsVisibility;
            isAlignPhotoInfoWithHFPosition_ = link.IsAlignPhotoInfoWithHFPosition;
            isEnabledAlignPhotoInfoWithHFPosition_ = link.IsEnabledAlignPhotoInfoWithHFPosition;
            alignPhotoInfoWithHFPositionSettingsVisibility_ = link.AlignPhotoInfoWithHFPositionSettingsVisibility;
        }

        // IsExpanded
        public bool IsExpanded
        {
            get { return isExpanded_; }
            set
            {
                // object.Equals boxes both booleans and compares them by value. Assigning the
                // current value therefore does nothing: no event is raised and nothing is written
                // to the link.
                if (!object.Equals(isExpanded_, value))
                {
                    // The field and PropertyChanged come before the link write, so bindings
                    // already see the new value. If the link write throws, the view model still
                    // holds the new value.
                    IsExpandedChanged(value);
                    var link = (TextSettingsAreaPresentationModelLink)Link;
                    // Link is null after Dispose. A set on a disposed view model still updates the
                    // field and raises PropertyChanged, but forwards nothing.
                    if (link != null) { link.IsExpanded = value; }
                }
            }
        }
        /// <summary>
        /// Called both by the setter and by IsExpandedChangedCallback. It neither compares nor
        /// writes to the link, so a callback carrying an unchanged value still raises
        /// PropertyChanged, and a callback can never echo the value back into the link.
        /// </summary>
        public void IsExpandedChanged(bool isExpanded)
        {
            isExpanded_ = isExpanded;
            RaisePropertyChanged("IsExpanded");
        }

        // IsPrintPrintSettings
        public bool IsPrintPrintSettings
        {
            get { return isPrintPrintSettings_; }
            set
            {
                // Same guard as IsExpanded: equal booleans stop the set before any event or link
                // write.
                if (!object.Equals(isPrintPrintSettings_, value))
                {
                    IsPrintPrintSettingsChanged(value);
                    var link = (TextSettingsAreaPresentationModelLink)Link;
                    if (link != null) { link.IsPrintPrintSettings = value; }
                }
            }
        }
        /// <summary>
        /// Public so that the static callback can reach it; it stores the value without any
        /// comparison.
        /// </summary>
        public void IsPrintPrintSettingsChanged(bool isPrintPrintSettings)
        {
            isPrintPrintSettings_ = isPrintPrintSettings;
            RaisePropertyChanged("IsPrintPrintSettings");
        }

        // IsEnabledPrintPrintSettings
        public bool IsEnabledPrintPrintSettings
        {
            // There is no setter, so a binding cannot change this flag. It moves only when
            // IsEnabledPrintPrintSettingsChangedCallback reports a new value from the link.
            get { return isEnabledPrintPrintSettings_; }
        }
        /// <summary>
        /// Called only from the static callback in this class; it raises PropertyChanged even if
        /// the value is the same as before.
        /// </summary>
        public void IsEnabledPrintPrintSettingsChanged(bool isEnabledPrintPrintSettings)
        {
            isEnabledPrintPrintSettings_ = isEnabledPrintPrintSettings;
            RaisePropertyChanged("IsEnabledPrintPrintSettings");
        }

        // IsPrintPhotoInfo
        public bool IsPrintPhotoInfo
        {
            // The enabled state for this option is kept separately in isEnabledPrintPhotoInfo_.
            // The setter does not consult that flag, so a set is accepted whatever the flag says.
            get { return isPrintPhotoInfo_; }
            set
            {
                if (!object.Equals(isPrintPhotoInfo_, value))
                {
                    IsPrintPhotoInfoChanged(value);
                    var link = (TextSettingsAreaPresentationModelLink)Link;
                    if (link != null) { link.IsPrintPhotoInfo = value; }
                }
            }
        }
        public void IsPrintPhotoInfoChanged(bool isPrintPhotoInfo)
        {
            isPrintPhotoInfo_ = isPrintPhotoInfo;
            RaisePropertyChanged("IsPrintPhotoInfo");
        }

        // IsEnabledPrintPhotoInfo
        public bool IsEnabledPrintPhotoInfo
        {
            // Read-only for bindings; fed by IsEnabledPrintPhotoInfoChangedCallback.
            get { return isEnabledPrintPhotoInfo_; }
        }
        public void IsEnabledPrintPhotoInfoChanged(bool isEnabledPrintPhotoInfo)
        {
            isEnabledPrintPhotoInfo_ = isEnabledPrintPhotoInfo;
            RaisePropertyChanged("IsEnabledPrintPhotoInfo");
        }

        // TextSettingsAreaVisibility
        public System.Windows.Visibility TextSettingsAreaVisibility
        {
            get { return textSettingsAreaVisibility_; }
            set
            {
                // Visibility is an enum, so the comparison is by value. For example, setting
                // Hidden while the field is Collapsed counts as a change and is forwarded to the
                // link.
                if (!object.Equals(textSettingsAreaVisibility_, value))
                {
                    TextSettingsAreaVisibilityChanged(value);
                    var link = (TextSettingsAreaPresentationModelLink)Link;
                    if (link != null) { link.TextSettingsAreaVisibility = value; }
                }
            }
        }
        /// <summary>
        /// Raises PropertyChanged with the literal property name. Renaming the property without
        /// changing this string would leave bindings without notification.
        /// </summary>
        public void TextSettingsAreaVisibilityChanged(System.Windows.Visibility textSettingsAreaVisibility)
        {
            textSettingsAreaVisibility_ = textSettingsAreaVisibility;
            RaisePropertyChanged("TextSettingsAreaVisibility");
        }

        // IsPrintHeaderSettings
        public bool IsPrintHeaderSettings
        {
            get { return isPrintHeaderSettings_; }
            set
            {
                // The header and footer print flags are independent fields; setting one never
                // touches the other.
                if (!object.Equals(isPrintHeaderSettings_, value))
                {
                    IsPrintHeaderSettingsChanged(value);
                    var link = (TextSettingsAreaPresentationModelLink)Link;
                    if (link != null) { link.IsPrintHeaderSettings = value; }
                }
            }
        }
        /// <summary>
        /// Stores the value and raises PropertyChanged without comparing it to the current one.
        /// </summary>
        public void IsPrintHeaderSettingsChanged(bool isPrintHeaderSettings)
        {
            isPrintHeaderSettings_ = isPrintHeaderSettings;
            RaisePropertyChanged("IsPrintHeaderSettings");
        }

        // IsPrintFooterSettings
        public bool IsPrintFooterSettings
        {
            get { return isPrintFooterSettings_; }
            set
            {
                // Equal values stop here, exactly as in the header variant above.
                if (!object.Equals(isPrintFooterSettings_, value))
                {
                    IsPrintFooterSettingsChanged(value);
                    var link = (TextSettingsAreaPresentationModelLink)Link;
                    if (link != null) { link.IsPrintFooterSettings = value; }
                }
            }
        }
        public void IsPrintFooterSettingsChanged(bool isPrintFooterSettings)
        {
            isPrintFooterSettings_ = isPrintFooterSettings;
            RaisePropertyChanged("IsPrintFooterSettings");
        }

        // IsEnabledPrintHeaderSettings
        public bool IsEnabledPrintHeaderSettings
        {
            // Read-only for bindings. Only IsEnabledPrintHeaderSettingsChangedCallback updates it.
            get { return isEnabledPrintHeaderSettings_; }
        }
        public void IsEnabledPrintHeaderSettingsChanged(bool isEnabledPrintHeaderSettings)
        {
            isEnabledPrintHeaderSettings_ = isEnabledPrintHeaderSettings;
            RaisePropertyChanged("IsEnabledPrintHeaderSettings");
        }

        // IsEnabledPrintFooterSettings
        public bool IsEnabledPrintFooterSettings
        {
            // Read-only counterpart for the footer, updated by
            // IsEnabledPrintFooterSettingsChangedCallback.
            get { return isEnabledPrintFooterSettings_; }
        }
        public void IsEnabledPrintFooterSettingsChanged(bool isEnabledPrintFooterSettings)
        {
            isEnabledPrintFooterSettings_ = isEnabledPrintFooterSettings;
            RaisePropertyChanged("IsEnabledPrintFooterSettings");
        }

        // HeaderText
        public string HeaderText
        {
            get { return headerText_; }
            set
            {
                // string overrides Equals with an ordinal value comparison. An equal text in a
                // different instance is ignored, and null replacing null is no change, but null
                // replacing "" is a change and is forwarded.
                if (!object.Equals(headerText_, value))
                {
                    // No length check against HeaderTextMaxLength is made here; the text is stored
                    // and forwarded whatever its length.
                    HeaderTextChanged(value);
                    var link = (TextSettingsAreaPresentationModelLink)Link;
                    if (link != null) { link.HeaderText = value; }
                }
            }
        }
        public void HeaderTextChanged(string headerText)
        {
            headerText_ = headerText;
            RaisePropertyChanged("HeaderText");
        }

        // FooterText
        public string FooterText
        {
            get { return footerText_; }
            set
            {
                // Same ordinal string comparison as HeaderText; FooterTextMaxLength is likewise
                // not applied here.
                if (!object.Equals(footerText_, value))
                {
                    FooterTextChanged(value);
                    var link = (TextSettingsAreaPresentationModelLink)Link;
                    if (link != null) { link.FooterText = value; }
                }
            }
        }
        /// <summary>
        /// Reached from the setter and from FooterTextChangedCallback; in both cases only the field
        /// and the event are touched.
        /// </summary>
        public void FooterTextChanged(string footerText)
        {
            footerText_ = footerText;
            RaisePropertyChanged("FooterText");
        }

        // HeaderPrintSettingsVisibility
        public System.Windows.Visibility HeaderPrintSettingsVisibility
        {
            get { return headerPrintSettingsVisibility_; }
            set
            {
                // Enum value comparison, so only a real change of Visibility reaches the link.
                if (!object.Equals(headerPrintSettingsVisibility_, value))
                {
                    HeaderPrintSettingsVisibilityChanged(value);
                    var link = (TextSettingsAreaPresentationModelLink)Link;
                    if (link != null) { link.HeaderPrintSettingsVisibility = value; }
                }
            }
        }
        public void HeaderPrintSettingsVisibilityChanged(System.Windows.Visibility headerPrintSettingsVisibility)
        {
            headerPrintSettingsVisibility_ = headerPrintSettingsVisibility;
            RaisePropertyChanged("HeaderPrintSettingsVisibility");
        }

        // FooterSettingsVisibility
        public System.Windows.Visibility FooterSettingsVisibility
        {
            get { return footerSettingsVisibility_; }
            set
            {
                // Visibility for the footer group is held apart from HeaderPrintSettingsVisibility
                // and is set independently.
                if (!object.Equals(footerSettingsVisibility_, value))
                {
                    FooterSettingsVisibilityChanged(value);
                    var link = (TextSettingsAreaPresentationModelLink)Link;
                    if (link != null) { link.FooterSettingsVisibility = value; }
                }
            }
        }
        public void FooterSettingsVisibilityChanged(System.Windows.Visibility footerSettingsVisibility)
        {
            footerSettingsVisibility_ = footerSettingsVisibility;
            RaisePropertyChanged("FooterSettingsVisibility");
        }

        // HeaderTextMaxLength
        public uint HeaderTextMaxLength
        {
            // There is no setter. The limit comes only from the link, at construction and through
            // HeaderTextMaxLengthChangedCallback.
            get { return headerTextMaxLength_; }
        }
        /// <summary>
        /// Raises PropertyChanged so that a binding using the limit picks up a new value.
        /// </summary>
        public void HeaderTextMaxLengthChanged(uint headerTextMaxLength)
        {
            headerTextMaxLength_ = headerTextMaxLength;
            RaisePropertyChanged("HeaderTextMaxLength");
        }

        // FooterTextMaxLength
        public uint FooterTextMaxLength
        {
            // Footer limit, fed only from the link like the header limit.
            get { return footerTextMaxLength_; }
        }
        public void FooterTextMaxLengthChanged(uint footerTextMaxLength)
        {
            footerTextMaxLength_ = footerTextMaxLength;
            RaisePropertyChanged("FooterTextMaxLength");
        }

        // HeaderFooterPositionItems
        public ObservableCollection<string> HeaderFooterPositionItems
        {
            // This getter returns the same collection instance the field holds. Edits through it
            // change the collection the view model exposes and raise its CollectionChanged, not
            // PropertyChanged.
            get { return headerFooterPositionItems_; }
            set
            {
                // ObservableCollection does not override Equals, so this compares references. A
                // new collection with the same strings still counts as a change. Adding or
                // removing items in the current collection never reaches this setter.
                if (!object.Equals(headerFooterPositionItems_, value))
                {
                    HeaderFooterPositionItemsChanged(value);
                    var link = (TextSettingsAreaPresentationModelLink)Link;
                    if (link != null) { link.HeaderFooterPositionItems = value; }
                }
            }
        }
        /// <summary>
        /// Only the reference is swapped and PropertyChanged raised. Nothing here copies or
        /// inspects the items.
        /// </summary>
        public void HeaderFooterPositionItemsChanged(ObservableCollection<string> headerFooterPositioinItems)
        {
            headerFooterPositionItems_ = headerFooterPositioinItems;
            RaisePropertyChanged("HeaderFooterPositionItems");
        }

        // CurrentHeaderFooterPositionIndex
        public int CurrentHeaderFooterPositionIndex
        {
            get { return currentHeaderFooterPositionIndex_; }
            set
            {
                // The index is not checked against HeaderFooterPositionItems.Count. For example,
                // -1, or 5 with three items, is stored and forwarded unchanged.
                if (!object.Equals(currentHeaderFooterPositionIndex_, value))
                {
                    CurrentHeaderFooterPositionIndexChanged(value);
                    var link = (TextSettingsAreaPresentationModelLink)Link;
                    if (link != null) { link.CurrentHeaderFooterPositionIndex = value; }
                }
            }
        }
        /// <summary>
        /// Reached from both directions. A link callback reporting the same index still raises
        /// PropertyChanged.
        /// </summary>
        public void CurrentHeaderFooterPositionIndexChanged(int currentHeaderFooterPositionIndex)
        {
            currentHeaderFooterPositionIndex_ = currentHeaderFooterPositionIndex;
            RaisePropertyChanged("CurrentHeaderFooterPositionIndex");
        }

        // IsEnabledHeaderFooterPositionSettings
        public bool IsEnabledHeaderFooterPositionSettings
        {
            // Read-only for bindings. It changes only via
            // IsEnabledHeaderFooterPositionSettingsChangedCallback.
            get { return isEnabledHeaderFooterPositionSettings_; }
        }
        public void IsEnabledHeaderFooterPositionSettingsChanged(bool isEnabledHeaderFooterPositionSettings)
        {
            isEnabledHeaderFooterPositionSettings_ = isEnabledHeaderFooterPositionSettings;
            RaisePropertyChanged("IsEnabledHeaderFooterPositionSettings");
        }

        // HeaderFooterPositionSettingsVisibility
        public System.Windows.Visibility HeaderFooterPositionSettingsVisibility
        {
            get { return headerFooterPositionSettingsVisibility_; }
            set
            {
                // Enum comparison by value, as for the other Visibility properties.
                if (!object.Equals(headerFooterPositionSettingsVisibility_, value))
                {
                    HeaderFooterPositionSettingsVisibilityChanged(value);
                    var link = (TextSettingsAreaPresentationModelLink)Link;
                    if (link != null) { link.HeaderFooterPositionSettingsVisibility = value; }
                }
            }
        }
        public void HeaderFooterPositionSettingsVisibilityChanged(System.Windows.Visibility headerFooterPositionSettingsVisibility)
        {
            headerFooterPositionSettingsVisibility_ = headerFooterPositionSettingsVisibility;
            RaisePropertyChanged("HeaderFooterPositionSettingsVisibility");
        }

        // IsAlignPhotoInfoWithHFPosition
        public bool IsAlignPhotoInfoWithHFPosition
        {
            get { return isAlignPhotoInfoWithHFPosition_; }
            set
            {
                // Setting this does not depend on IsEnabledAlignPhotoInfoWithHFPosition; the
                // enabled flag is not read here.
                if (!object.Equals(isAlignPhotoInfoWithHFPosition_, value))
                {
                    IsAlignPhotoInfoWithHFPositionChanged(value);
                    var link = (TextSettingsAreaPresentationModelLink)Link;
                    if (link != null) { link.IsAlignPhotoInfoWithHFPosition = value; }
                }
            }
        }
        public void IsAlignPhotoInfoWithHFPositionChanged(bool isAlignPhotoInfoWithHFPosition)
        {
            isAlignPhotoInfoWithHFPosition_ = isAlignPhotoInfoWithHFPosition;
            RaisePropertyChanged("IsAlignPhotoInfoWithHFPosition");
        }

        // IsEnabledAlignPhotoInfoWithHFPosition
        public bool IsEnabledAlignPhotoInfoWithHFPosition
        {
            // Read-only for bindings; updated by
            // IsEnabledAlignPhotoInfoWithHFPositionChangedCallback.
            get { return isEnabledAlignPhotoInfoWithHFPosition_; }
        }
        public void IsEnabledAlignPhotoInfoWithHFPositionChanged(bool isEnabledAlignPhotoInfoWithHFPosition)
        {
            isEnabledAlignPhotoInfoWithHFPosition_ = isEnabledAlignPhotoInfoWithHFPosition;
            RaisePropertyChanged("IsEnabledAlignPhotoInfoWithHFPosition");
        }

        // AlignPhotoInfoWithHFPositionSettingsVisibility
        public System.Windows.Visibility AlignPhotoInfoWithHFPositionSettingsVisibility
        {
            get { return alignPhotoInfoWithHFPositionSettingsVisibility_; }
            set
            {
                // Last of the Visibility properties, with the same by-value comparison and
                // forward-after-notify order.
                if (!object.Equals(alignPhotoInfoWithHFPositionSettingsVisibility_, value))
                {
                    AlignPhotoInfoWithHFPositionSettingsVisibilityChanged(value);
                    var link = (TextSettingsAreaPresentationModelLink)Link;
                    if (link != null) { link.AlignPhotoInfoWithHFPositionSettingsVisibility = value; }
                }
            }
        }
        public void AlignPhotoInfoWithHFPositionSettingsVisibilityChanged(System.Windows.Visibility alignPhotoInfoWithHFPositionSettingsVisibility)
        {
            alignPhotoInfoWithHFPositionSettingsVisibility_ = alignPhotoInfoWithHFPositionSettingsVisibility;
            RaisePropertyChanged("AlignPhotoInfoWithHFPositionSettingsVisibility");
        }


        /// <summary>
        /// Managed references are dropped only when disposing is true. FreeCallbackData runs on
        /// both paths, whatever disposing is.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // isDisposed_ makes the cleanup in this class run once. base.Dispose below is still
            // called on every call.
            if (!isDisposed_)
            {
                if (disposing)
                {
                    // Both references are dropped so that this instance no longer holds the link.
                    // From then on, every setter skips its link write.
                    selfPointer_ = null;
                    Link = null;
                }
                // Pairs with the AllocCallbackData call in Initialize and runs whether or not
                // disposing is true.
                FreeCallbackData();
                isDisposed_ = true;
            }
            // Called outside the guard, so repeated Dispose calls still reach the base class each
            // time.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Finds the view model registered on a link through its callback data, or returns null for
        /// a null link. The cast is direct, so callback data that resolves to another view model
        /// type throws InvalidCastException instead of yielding null.
        /// </summary>
        public static TextSettingsAreaViewModel ViewModelFrom(TextSettingsAreaPresentationModelLink link)
        {
            if (link == null) return null;
            return (TextSettingsAreaViewModel)ViewModelFrom(link.CallbackData);
        }

        /// <summary>
        /// Maps links to view models in input order and never returns null. A null link, or one
        /// that resolves to no view model, is skipped. For example, three links with one unresolved
        /// give two view models.
        /// </summary>
        public static ObservableCollection<TextSettingsAreaViewModel> ViewModelsFrom(ObservableCollection<TextSettingsAreaPresentationModelLink> links)
        {
            // null or empty check
            if (links == null || links.Count == 0) { return new ObservableCollection<TextSettingsAreaViewModel>(); }

            // create TextSettingsAreaViewModels from TextSettingsAreaPresentationModelLinks
            var viewModels = new ObservableCollection<TextSettingsAreaViewModel>();
            foreach (var link in links)
            {
                // A null result here comes from a null link or from a lookup that found nothing.
                var viewModelLink = ViewModelFrom(link);
                // Skipping nulls means the indexes of the result need not line up with the input
                // indexes.
                if (viewModelLink != null) { viewModels.Add(viewModelLink); }
            }
            return viewModels;
        }

        /// <summary>
        /// Not a mirror of ViewModelsFrom on empty input: null or empty gives null here, while
        /// ViewModelsFrom gives an empty collection.
        /// </summary>
        public static ObservableCollection<TextSettingsAreaPresentationModelLink> LinksFrom(ObservableCollection<TextSettingsAreaViewModel> viewModels)
        {
            // special case - return null when there are no view models
            if (viewModels == null || viewModels.Count == 0) { return null; }

            // create links from view models
            var links = new ObservableCollection<TextSettingsAreaPresentationModelLink>();
            foreach (var viewModel in viewModels)
            {
                // Nothing is filtered. A disposed view model has a null Link, and a cast of null
                // succeeds, so it adds a null entry. A null element in the input throws
                // NullReferenceException when Link is read.
                links.Add((TextSettingsAreaPresentationModelLink)viewModel.Link);
            }
            return links;
        }

        /// <summary>
        /// Registers the static handlers with the link type: two lifecycle callbacks, then
        /// twenty-three value callbacks, one per bound property. Each handler is static and locates
        /// its instance from the data pointer it receives, so one registration serves every
        /// instance.
        /// </summary>
        public static void InstallDelegates()
        {
            // Construction and destruction are registered first; they create and dispose the
            // instances that the value callbacks later look up.
            TextSettingsAreaPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            TextSettingsAreaPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
            // Every value callback below has the same shape. It resolves the view model from data
            // and then passes the link's current value to the matching ...Changed method.
            TextSettingsAreaPresentationModelLink.InstallIsExpandedChangedDelegate(IsExpandedChangedCallback);
            TextSettingsAreaPresentationModelLink.InstallIsPrintPrintSettingsChangedDelegate(IsPrintPrintSettingsChangedCallback);
            TextSettingsAreaPresentationModelLink.InstallIsEnabledPrintPrintSettingsChangedDelegate(IsEnabledPrintPrintSettingsChangedCallback);
            TextSettingsAreaPresentationModelLink.InstallIsPrintPhotoInfoChangedDelegate(IsPrintPhotoInfoChangedCallback);
            TextSettingsAreaPresentationModelLink.InstallIsEnabledPrintPhotoInfoChangedDelegate(IsEnabledPrintPhotoInfoChangedCallback);
            TextSettingsAreaPresentationModelLink.InstallTextSettingsAreaVisibilityChangedDelegate(TextSettingsAreaVisibilityChangedCallback);
            TextSettingsAreaPresentationModelLink.InstallIsPrintHeaderSettingsChangedDelegate(IsPrintHeaderSettingsChangedCallback);
            TextSettingsAreaPresentationModelLink.InstallIsPrintFooterSettingsChangedDelegate(IsPrintFooterSettingsChangedCallback);
            TextSettingsAreaPresentationModelLink.InstallIsEnabledPrintHeaderSettingsChangedDelegate(IsEnabledPrintHeaderSettingsChangedCallback);
            TextSettingsAreaPresentationModelLink.InstallIsEnabledPrintFooterSettingsChangedDelegate(IsEnabledPrintFooterSettingsChangedCallback);
            TextSettingsAreaPresentationModelLink.InstallHeaderTextChangedDelegate(HeaderTextChangedCallback);
            TextSettingsAreaPresentationModelLink.InstallFooterTextChangedDelegate(FooterTextChangedCallback);
            TextSettingsAreaPresentationModelLink.InstallHeaderPrintSettingsVisibilityChangedDelegate(HeaderPrintSettingsVisibilityChangedCallback);
            TextSettingsAreaPresentationModelLink.InstallFooterSettingsVisibilityChangedDelegate(FooterSettingsVisibilityChangedCallback);
            TextSettingsAreaPresentationModelLink.InstallHeaderTextMaxLengthChangedDelegate(HeaderTextMaxLengthChangedCallback);
            TextSettingsAreaPresentationModelLink.InstallFooterTextMaxLengthChangedDelegate(FooterTextMaxLengthChangedCallback);
            TextSettingsAreaPresentationModelLink.InstallHeaderFooterPositionItemsChangedDelegate(HeaderFooterPositionItemsChangedCallback);
            TextSettingsAreaPresentationModelLink.InstallCurrentHeaderFooterPositionIndexChangedDelegate(CurrentHeaderFooterPositionIndexChangedCallback);
            TextSettingsAreaPresentationModelLink.InstallIsEnabledHeaderFooterPositionSettingsChangedDelegate(IsEnabledHeaderFooterPositionSettingsChangedCallback);
            TextSettingsAreaPresentationModelLink.InstallHeaderFooterPositionSettingsVisibilityChangedDelegate(HeaderFooterPositionSettingsVisibilityChangedCallback);
            TextSettingsAreaPresentationModelLink.InstallIsAlignPhotoInfoWithHFPositionChangedDelegate(IsAlignPhotoInfoWithHFPositionChangedCallback);
            TextSettingsAreaPresentationModelLink.InstallIsEnabledAlignPhotoInfoWithHFPositionChangedDelegate(IsEnabledAlignPhotoInfoWithHFPositionChangedCallback);
            TextSettingsAreaPresentationModelLink.InstallAlignPhotoInfoWithHFPositionSettingsVisibilityChangedDelegate(AlignPhotoInfoWithHFPositionSettingsVisibilityChangedCallback);
        }

        /// <summary>
        /// Creates the view model when the link reports construction. The instance is not kept in a
        /// local beyond this method. AcceptsGarbageCollection is turned off here and turned back on
        /// by DestructingCallback just before disposal.
        /// </summary>
        private static void ConstructedCallback(System.IntPtr data)
        {
            // The data pointer is passed as the presentation model, so the new link wraps it.
            var viewModel = new TextSettingsAreaViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }

        /// <summary>
        /// Counterpart of ConstructedCallback. If no view model is found for data, nothing happens.
        /// </summary>
        private static void DestructingCallback(System.IntPtr data)
        {
            var viewModel = (TextSettingsAreaViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // Collection is re-enabled before Dispose, the reverse of the order used in
                // ConstructedCallback.
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        /// <summary>
        /// The callback receives only the data pointer, so the new value is read back from
        /// viewModel.Link rather than passed in.
        /// </summary>
        private static void IsExpandedChangedCallback(System.IntPtr data)
        {
            var viewModel = (TextSettingsAreaViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // Goes through IsExpandedChanged, not the setter, so the value is not written back
                // to the link it came from.
                viewModel.IsExpandedChanged(((TextSettingsAreaPresentationModelLink)viewModel.Link).IsExpanded);
            }
        }

        private static void IsPrintPrintSettingsChangedCallback(System.IntPtr data)
        {
            var viewModel = (TextSettingsAreaViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // Same pattern: it reads the link and calls the ...Changed method, so bindings are
                // notified even if the value did not change.
                viewModel.IsPrintPrintSettingsChanged(((TextSettingsAreaPresentationModelLink)viewModel.Link).IsPrintPrintSettings);
            }
        }

        private static void IsEnabledPrintPrintSettingsChangedCallback(System.IntPtr data)
        {
            var viewModel = (TextSettingsAreaViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // This is the only path by which IsEnabledPrintPrintSettings changes after
                // construction.
                viewModel.IsEnabledPrintPrintSettingsChanged(((TextSettingsAreaPresentationModelLink)viewModel.Link).IsEnabledPrintPrintSettings);
            }
        }

        private static void IsPrintPhotoInfoChangedCallback(System.IntPtr data)
        {
            var viewModel = (TextSettingsAreaViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // Updates the print-photo-info flag from the link without any comparison.
                viewModel.IsPrintPhotoInfoChanged(((TextSettingsAreaPresentationModelLink)viewModel.Link).IsPrintPhotoInfo);
            }
        }

        private static void IsEnabledPrintPhotoInfoChangedCallback(System.IntPtr data)
        {
            var viewModel = (TextSettingsAreaViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // This is the only path that updates IsEnabledPrintPhotoInfo after construction.
                viewModel.IsEnabledPrintPhotoInfoChanged(((TextSettingsAreaPresentationModelLink)viewModel.Link).IsEnabledPrintPhotoInfo);
            }
        }

        private static void TextSettingsAreaVisibilityChangedCallback(System.IntPtr data)
        {
            var viewModel = (TextSettingsAreaViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // Pushes the area's Visibility from the link into the bound property.
                viewModel.TextSettingsAreaVisibilityChanged(((TextSettingsAreaPresentationModelLink)viewModel.Link).TextSettingsAreaVisibility);
            }
        }

        private static void IsPrintHeaderSettingsChangedCallback(System.IntPtr data)
        {
            var viewModel = (TextSettingsAreaViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // Reads the header flag from the link and notifies bindings.
                viewModel.IsPrintHeaderSettingsChanged(((TextSettingsAreaPresentationModelLink)viewModel.Link).IsPrintHeaderSettings);
            }
        }

        private static void IsPrintFooterSettingsChangedCallback(System.IntPtr data)
        {
            var viewModel = (TextSettingsAreaViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // Reads the footer flag from the link and notifies bindings.
                viewModel.IsPrintFooterSettingsChanged(((TextSettingsAreaPresentationModelLink)viewModel.Link).IsPrintFooterSettings);
            }
        }

        private static void IsEnabledPrintHeaderSettingsChangedCallback(System.IntPtr data)
        {
            var viewModel = (TextSettingsAreaViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // Feeds the read-only header enabled flag.
                viewModel.IsEnabledPrintHeaderSettingsChanged(((TextSettingsAreaPresentationModelLink)viewModel.Link).IsEnabledPrintHeaderSettings);
            }
        }

        private static void IsEnabledPrintFooterSettingsChangedCallback(System.IntPtr data)
        {
            var viewModel = (TextSettingsAreaViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // Feeds the read-only footer enabled flag.
                viewModel.IsEnabledPrintFooterSettingsChanged(((TextSettingsAreaPresentationModelLink)viewModel.Link).IsEnabledPrintFooterSettings);
            }
        }

        private static void HeaderTextChangedCallback(System.IntPtr data)
        {
            var viewModel = (TextSettingsAreaViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // The text is taken from the link as is; a null there becomes a null HeaderText.
                viewModel.HeaderTextChanged(((TextSettingsAreaPresentationModelLink)viewModel.Link).HeaderText);
            }
        }

        private static void FooterTextChangedCallback(System.IntPtr data)
        {
            var viewModel = (TextSettingsAreaViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // Footer text follows the same path as the header text.
                viewModel.FooterTextChanged(((TextSettingsAreaPresentationModelLink)viewModel.Link).FooterText);
            }
        }

        private static void HeaderPrintSettingsVisibilityChangedCallback(System.IntPtr data)
        {
            var viewModel = (TextSettingsAreaViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // Updates the header group Visibility from the link.
                viewModel.HeaderPrintSettingsVisibilityChanged(((TextSettingsAreaPresentationModelLink)viewModel.Link).HeaderPrintSettingsVisibility);
            }
        }

        private static void FooterSettingsVisibilityChangedCallback(System.IntPtr data)
        {
            var viewModel = (TextSettingsAreaViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // Updates the footer group Visibility from the link.
                viewModel.FooterSettingsVisibilityChanged(((TextSettingsAreaPresentationModelLink)viewModel.Link).FooterSettingsVisibility);
            }
        }

        private static void HeaderTextMaxLengthChangedCallback(System.IntPtr data)
        {
            var viewModel = (TextSettingsAreaViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // This is the only path by which the header limit changes after construction.
                viewModel.HeaderTextMaxLengthChanged(((TextSettingsAreaPresentationModelLink)viewModel.Link).HeaderTextMaxLength);
            }
        }

        private static void FooterTextMaxLengthChangedCallback(System.IntPtr data)
        {
            var viewModel = (TextSettingsAreaViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // This is the only path by which the footer limit changes after construction.
                viewModel.FooterTextMaxLengthChanged(((TextSettingsAreaPresentationModelLink)viewModel.Link).FooterTextMaxLength);
            }
        }

        private static void HeaderFooterPositionItemsChangedCallback(System.IntPtr data)
        {
            var viewModel = (TextSettingsAreaViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // Replaces the whole collection reference with whatever the link getter returns
                // now.
                viewModel.HeaderFooterPositionItemsChanged(((TextSettingsAreaPresentationModelLink)viewModel.Link).HeaderFooterPositionItems);
            }
        }

        private static void CurrentHeaderFooterPositionIndexChangedCallback(System.IntPtr data)
        {
            var viewModel = (TextSettingsAreaViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // The index is read from the link without a range check, like every other path for
                // this value.
                viewModel.CurrentHeaderFooterPositionIndexChanged(((TextSettingsAreaPresentationModelLink)viewModel.Link).CurrentHeaderFooterPositionIndex);
            }
        }

        private static void IsEnabledHeaderFooterPositionSettingsChangedCallback(System.IntPtr data)
        {
            var viewModel = (TextSettingsAreaViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // Feeds the read-only enabled flag for the position settings.
                viewModel.IsEnabledHeaderFooterPositionSettingsChanged(((TextSettingsAreaPresentationModelLink)viewModel.Link).IsEnabledHeaderFooterPositionSettings);
            }
        }

        private static void HeaderFooterPositionSettingsVisibilityChangedCallback(System.IntPtr data)
        {
            var viewModel = (TextSettingsAreaViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // Updates the Visibility of the position settings from the link.
                viewModel.HeaderFooterPositionSettingsVisibilityChanged(((TextSettingsAreaPresentationModelLink)viewModel.Link).HeaderFooterPositionSettingsVisibility);
            }
        }

        private static void IsAlignPhotoInfoWithHFPositionChangedCallback(System.IntPtr data)
        {
            var viewModel = (TextSettingsAreaViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // Updates the align flag from the link and notifies bindings.
                viewModel.IsAlignPhotoInfoWithHFPositionChanged(((TextSettingsAreaPresentationModelLink)viewModel.Link).IsAlignPhotoInfoWithHFPosition);
            }
        }

        private static void IsEnabledAlignPhotoInfoWithHFPositionChangedCallback(System.IntPtr data)
        {
            var viewModel = (TextSettingsAreaViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // Feeds the read-only enabled flag for the align option.
                viewModel.IsEnabledAlignPhotoInfoWithHFPositionChanged(((TextSettingsAreaPresentationModelLink)viewModel.Link).IsEnabledAlignPhotoInfoWithHFPosition);
            }
        }

        private static void AlignPhotoInfoWithHFPositionSettingsVisibilityChangedCallback(System.IntPtr data)
        {
            var viewModel = (TextSettingsAreaViewModel)ViewModelFrom(data);
            if (viewModel != null)
            {
                // Last value callback. Like the others, it does nothing if the view model cannot
                // be resolved.
                viewModel.AlignPhotoInfoWithHFPositionSettingsVisibilityChanged(((TextSettingsAreaPresentationModelLink)viewModel.Link).AlignPhotoInfoWithHFPositionSettingsVisibility);
            }
        }


        /// <summary>
        /// Guards Dispose so that this class's cleanup, including FreeCallbackData, runs at most
        /// once per instance.
        /// </summary>
        private bool isDisposed_ = false;

        /// <summary>
        /// Backing fields for the bound properties. Each is overwritten from the link in Initialize
        /// before the constructor returns.
        /// </summary>
        private bool isExpanded_;
        private bool isPrintPrintSettings_;
        private bool isEnabledPrintPrintSettings_;
        private bool isPrintPhotoInfo_;
        private bool isEnabledPrintPhotoInfo_;
        /// <summary>
        /// Collapsed holds only until Initialize copies the link's value.
        /// </summary>
        private Visibility textSettingsAreaVisibility_ = Visibility.Collapsed;
        private bool isPrintHeaderSettings_;
        private bool isPrintFooterSettings_;
        private bool isEnabledPrintHeaderSettings_;
        private bool isEnabledPrintFooterSettings_;
        /// <summary>
        /// Header and footer text may be null; the string comparison in the setters treats null as
        /// a distinct value from "".
        /// </summary>
        private string headerText_;
        private string footerText_;
        private Visibility headerPrintSettingsVisibility_ = Visibility.Collapsed;
        private Visibility footerSettingsVisibility_ = Visibility.Collapsed;
        /// <summary>
        /// The limits are uint, matching the link getters assigned to them in Initialize.
        /// </summary>
        private uint headerTextMaxLength_;
        private uint footerTextMaxLength_;
        /// <summary>
        /// Remains null if the link returns null. The setter then treats any non-null collection as
        /// a change.
        /// </summary>
        private ObservableCollection<string> headerFooterPositionItems_;
        /// <summary>
        /// Any int is accepted, including negative values.
        /// </summary>
        private int currentHeaderFooterPositionIndex_;
        private bool isEnabledHeaderFooterPositionSettings_;
        private System.Windows.Visibility headerFooterPositionSettingsVisibility_ = Visibility.Collapsed;
        private bool isAlignPhotoInfoWithHFPosition_;
        private bool isEnabledAlignPhotoInfoWithHFPosition_;
        /// <summary>
        /// Last Visibility field; like the others, its Collapsed default is replaced in Initialize.
        /// </summary>
        private System.Windows.Visibility alignPhotoInfoWithHFPositionSettingsVisibility_ = Visibility.Collapsed;
    }
}
