/*
 * Mirrors a native preview floating menu object as a bindable view model, reaching it through a
 * PreviewFloatingMenuPresentationModelLink that wraps the native pointer. Construction wraps the
 * pointer, stores callback data on the link and copies every current value into backing fields.
 * Property setters update the field, raise PropertyChanged and then write the value, or the child
 * view model's own link, back to the link. The static callbacks registered by InstallDelegates go
 * the other way: they read the new value from the link and call only the matching Changed method.
 * Commands forward to link methods and do nothing once Dispose has cleared Link.
 */
using GALNENIA.ViewModel;
using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Input;
using System.Windows.Controls;
using System.Xaml;
using System.Collections.ObjectModel;


namespace TORVOVIK.ViewModel
{
    /// <summary>
    ///   Class PreviewFloatingMenuViewModelBase.
    ///   Base class of PreviewFloatingMenuViewModel.
    /// </summary>
    public abstract class PreviewFloatingMenuViewModelBase : ViewViewModel
    {
        /// <summary>
        ///   Constructor.
        /// </summary>
        /// <param name="presentationModel">
        ///   Cursor to PSPLUI.PreviewFloatingMenu.PresentationModel instance in unmanaged memory area.
        /// </param>
        public PreviewFloatingMenuViewModelBase(IntPtr presentationModel)
        {
            // The pointer is wrapped once, here. After this, every other member of the class talks
            // to the link and never to the raw pointer.
            GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink link =
                new GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink(presentationModel);
            // Initialize is private and non-virtual, so a derived class cannot change how the
            // fields are set up. It also finishes before the body of any derived constructor runs.
            Initialize(link);
        }

        /// <summary>
        ///   Initializes this instance.
        /// </summary>
        /// <param name="link">PreviewFloatingMenuPresentationModelLink instance.</param>
        private void Initialize(GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink link)
        {
            // Link must be set first because every setter, Execute method and callback casts Link
            // back to PreviewFloatingMenuPresentationModelLink. The instance assigned here is of
            // exactly that type, so those casts succeed for the life of the object.
            Link = link;
            // The callback data allocated for this instance is stored on the link. ViewModelFrom
            // passes link.CallbackData to ObjectViewModel.ViewModelFrom, and the static callbacks
            // pass their data argument to the same method, so this is how a link is mapped back to
            // this view model. FreeCallbackData in Dispose releases it.
            link.CallbackData = AllocCallbackData(this, link);

            // Fields are filled directly rather than through the property setters. Construction
            // therefore raises no PropertyChanged and writes nothing back to the link.
            // Object-valued members are turned from child links into view models through each
            // child type's own ViewModelFrom.
            displayAreaRect_ = RectDoubleViewModelBase.ViewModelFrom(link.DisplayAreaRect);
            dstRect_ = RectDoubleViewModelBase.ViewModelFrom(link.DstRect);
            // The paper size list is converted as a whole collection. If the native side later
            // replaces it, PaperSizeItemsChangedCallback runs the same conversion again and swaps
            // in the whole result.
            paperSizeItems_ = PaperSizeDataViewModelBase.ViewModelsFrom(link.PaperSizeItems);
            selectedPaperSize_ = PaperSizeDataViewModelBase.ViewModelFrom(link.SelectedPaperSize);
            // Plain int and bool values are copied as they are. Later native changes arrive
            // through the matching static callbacks; the link is not read again by the getters.
            turnDirection_ = link.TurnDirection;
            isInscribe_ = link.IsInscribe;
            // The three window view models are resolved from child links in the same way as the
            // rectangles. A derived class can observe later changes to them through the virtual
            // Changed methods.
            paperSizeSettingWindow_ = TORVOVIK.ViewModel.Windows.PaperSizeSettingWindowViewModelBase.ViewModelFrom(link.PaperSizeSettingWindow);
            isVisible_ = link.IsVisible;
            canSetImageSlotSize_ = link.CanSetImageSlotSize;
            canSwitchInscribe_ = link.CanSwitchInscribe;
            canTrim_ = link.CanTrim;
            canRotate_ = link.CanRotate;
            trimSettingWindow_ = TORVOVIK.ViewModel.Windows.TrimSettingWindowViewModelBase.ViewModelFrom(link.TrimSettingWindow);
            gwImageEditWindow_ = TORVOVIK.ViewModel.Windows.GWImageEditWindowViewModelBase.ViewModelFrom(link.GwImageEditWindow);
            // The three visibility values are set only here and in their Changed methods, because
            // their properties have no setter and the view cannot push them back to the link.
            // AddImageSlotVisibility is held as an int, while the other two are Visibility values.
            addImageSlotVisibility_ = link.AddImageSlotVisibility;
            slotSizeSettingVisibility_ = link.SlotSizeSettingVisibility;
            switchInscribeVisibility_ = link.SwitchInscribeVisibility;
        }

        #region DisposablePattern

        /// <summary>
        ///   Flag indicates whether this instance has been disposed or not.
        /// </summary>
        private bool isDisposed_ = false;

        /// <summary>
        ///   Releases the unmanaged resources used by this instance and, optionally, releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        ///   true to release both managed and unmanaged resources; false to release only unmanaged resources.
        /// </param>
        /// <filterpriority>2</filterpriority>
        protected override void Dispose(bool disposing)
        {
            // The first call does all of the release work and sets the flag. Later calls skip
            // straight to base.Dispose, so nothing in this class is released twice.
            if (!isDisposed_)
            {
                // Managed references are touched only when disposing is true. On the finalizer
                // path (disposing false) only FreeCallbackData runs, because other managed objects
                // may already have been finalized.
                if (disposing)
                {
                    // Property managed fields:

                    // DisplayAreaRect: [Gen]PointerToViewModelProperty: [GenCpp]base:ObjectOnlyByteCode
                    displayAreaRect_ = null;
                    // DstRect: [Gen]PointerToViewModelProperty: [GenCpp]base:ObjectOnlyByteCode
                    dstRect_ = null;

                    // PaperSizeItems: [Gen]ViewModelSetProperty: [GenCpp]base:ObjectOnlyByteCode
                    paperSizeItems_ = null;

                    // SelectedPaperSize: [Gen]PointerToViewModelProperty: [GenCpp]base:ObjectOnlyByteCode
                    selectedPaperSize_ = null;

                    // PaperSizeSettingWindow: [Gen]PointerToViewModelProperty: [GenCpp]base:ObjectOnlyByteCode
                    paperSizeSettingWindow_ = null;

                    // TrimSettingWindow: [Gen]PointerToViewModelProperty: [GenCpp]base:ObjectOnlyByteCode
                    trimSettingWindow_ = null;

                    // GwImageEditWindow: [Gen]PointerToViewModelProperty: [GenCpp]base:ObjectOnlyByteCode
                    gwImageEditWindow_ = null;

                    // Command fields:
                    // SetImageSlotSizeCommand: [Gen]CommandDefinition: [GenCpp]base:ObjectOnlyByteCode
                    if (setImageSlotSizeCommand_ != null)
                    {
                        // Each command is disposed and its field cleared. The command getters
                        // recreate a command whenever the field is null, so reading a command
                        // property after Dispose builds a fresh one. Its Execute method then finds
                        // Link null and does nothing.
                        setImageSlotSizeCommand_.Dispose();
                        setImageSlotSizeCommand_ = null;
                    }
                    // SetImageSlotContentCommand: [Gen]CommandDefinition: [GenCpp]base:ObjectOnlyByteCode
                    if (setImageSlotContentCommand_ != null)
                    {
                        setImageSlotContentCommand_.Dispose();
                        setImageSlotContentCommand_ = null;
                    }
                    // TrimCommand: [Gen]CommandDefinition: [GenCpp]base:ObjectOnlyByteCode
                    if (trimCommand_ != null)
                    {
                        // A command whose getter was never read is still null here and is skipped.
                        // The null checks are what allow Dispose to run without ever having
                        // created the commands.
                        trimCommand_.Dispose();
                        trimCommand_ = null;
                    }
                    // RotateCommand: [Gen]CommandDefinition: [GenCpp]base:ObjectOnlyByteCode
                    if (rotateCommand_ != null)
                    {
                        rotateCommand_.Dispose();
                        rotateCommand_ = null;
                    }
                    // OpenPaperSizeSettingWindowCommand: [Gen]CommandDefinition: [GenCpp]base:ObjectOnlyByteCode
                    if (openPaperSizeSettingWindowCommand_ != null)
                    {
                        openPaperSizeSettingWindowCommand_.Dispose();
                        openPaperSizeSettingWindowCommand_ = null;
                    }
                    // OpenTrimSettingWindowCommand: [Gen]CommandDefinition: [GenCpp]base:ObjectOnlyByteCode
                    if (openTrimSettingWindowCommand_ != null)
                    {
                        openTrimSettingWindowCommand_.Dispose();
                        openTrimSettingWindowCommand_ = null;
                    }
                    // OpenGwImageEditWindowCommand: [Gen]CommandDefinition: [GenCpp]base:ObjectOnlyByteCode
                    if (openGwImageEditWindowCommand_ != null)
                    {
                        openGwImageEditWindowCommand_.Dispose();
                        openGwImageEditWindowCommand_ = null;
                    }

                    // Release root pointer of pointer hold model:
                    selfPointer_ = null;
                    // Clearing Link makes every property setter skip its write-back and every
                    // Execute method return without acting, because each one checks the cast link
                    // for null first.
                    Link = null;
                }

                // Property unmanaged fields:
                FreeCallbackData();

                // The flag is set only after FreeCallbackData has run, so a repeated Dispose call
                // never reaches FreeCallbackData a second time.
                isDisposed_ = true;
            }

            // base.Dispose is called on every call, including calls made after this class has
            // already been disposed.
            base.Dispose(disposing);
        }

        #endregion // DisposablePattern


        #region BindingProperty

        #region DisplayAreaRect

        /// <summary>
        ///   Backing field of DisplayAreaRect property.
        /// </summary>
        private RectDoubleViewModel displayAreaRect_ = null;

        /// <summary>
        /// Two-way bridge to the native display area rectangle. The setter compares with
        /// object.Equals, so assigning the view model already held does nothing. Otherwise it
        /// stores the value and notifies through DisplayAreaRectChanged, then hands the view
        /// model's own Link to the native side. Assigning null sends a null child link.
        /// </summary>
        public RectDoubleViewModel DisplayAreaRect
        {
            set
            {
                if (!object.Equals(displayAreaRect_, value))
                {
                    // The field and notification come before the link write. Bindings therefore
                    // see the new rectangle even after Dispose, when Link is null and nothing
                    // reaches the native side.
                    DisplayAreaRectChanged(value);
                    GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink link =
                        (GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)Link;
                    if (link != null)
                    {
                        // The cast expects value.Link to be a RectDoublePresentationModelLink. A
                        // view model holding any other link type makes this cast throw
                        // InvalidCastException.
                        link.DisplayAreaRect =
                            (GALNENIA.ViewModel.RectDoublePresentationModelLink)(value != null ? value.Link : null);
                    }
                }
            }

            get
            {
                return displayAreaRect_;
            }
        }

        /// <summary>
        ///   This is a call back delegate method for when DisplayAreaRect property changed.
        /// </summary>
        /// <param name="displayAreaRect">Property value.</param>
        public void DisplayAreaRectChanged(RectDoubleViewModel displayAreaRect)
        {
            // DisplayAreaRectChanged is called both by the setter and by
            // DisplayAreaRectChangedCallback. It only updates the field and notifies, and never
            // writes to the link, so a change reported by the native side is not echoed back to
            // it.
            displayAreaRect_ = displayAreaRect;
            RaisePropertyChanged("DisplayAreaRect");
        }
        #endregion // DisplayAreaRect

        #region DstRect

        /// <summary>
        ///   Backing field of DstRect property.
        /// </summary>
        private RectDoubleViewModel dstRect_ = null;

        /// <summary>
        /// Bridges the native destination rectangle along the same path as DisplayAreaRect. For
        /// example, assigning a new RectDoubleViewModel B while dstRect_ holds A stores B, raises
        /// PropertyChanged for DstRect and sets link.DstRect to B.Link. Assigning B again changes
        /// nothing.
        /// </summary>
        public RectDoubleViewModel DstRect
        {
            set
            {
                if (!object.Equals(dstRect_, value))
                {
                    // Even if Link is null after Dispose, the local field and notification are
                    // still updated, so the view model and the native object can differ from that
                    // point on.
                    DstRectChanged(value);
                    GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink link =
                        (GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)Link;
                    if (link != null)
                    {
                        link.DstRect =
                            (GALNENIA.ViewModel.RectDoublePresentationModelLink)(value != null ? value.Link : null);
                    }
                }
            }

            get
            {
                return dstRect_;
            }
        }

        /// <summary>
        ///   This is a call back delegate method for when DstRect property changed.
        /// </summary>
        /// <param name="dstRect">Property value.</param>
        public void DstRectChanged(RectDoubleViewModel dstRect)
        {
            // Reached from the DstRect setter and from DstRectChangedCallback. Neither path writes
            // to the link from here.
            dstRect_ = dstRect;
            RaisePropertyChanged("DstRect");
        }
        #endregion // DstRect

        #region PaperSizeItems

        /// <summary>
        ///   Backing field of PaperSizeItems property.
        /// </summary>
        private ObservableCollection<PaperSizeDataViewModel> paperSizeItems_ = null;

        /// <summary>
        /// The collection is compared by reference, because ObservableCollection does not override
        /// Equals. Adding or removing items in the current collection neither runs this setter nor
        /// reaches the link; only assigning a different collection instance does.
        /// </summary>
        public ObservableCollection<PaperSizeDataViewModel> PaperSizeItems
        {
            set
            {
                if (!object.Equals(paperSizeItems_, value))
                {
                    PaperSizeItemsChanged(value);
                    GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink link =
                        (GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)Link;
                    if (link != null)
                    {
                        // PaperSizeDataViewModelBase.LinksFrom turns the view models into a
                        // collection of their links, which replaces the native list in one
                        // assignment.
                        link.PaperSizeItems = PaperSizeDataViewModelBase.LinksFrom(value);
                    }
                }
            }

            get
            {
                return paperSizeItems_;
            }
        }

        /// <summary>
        ///   This is a call back delegate method for when PaperSizeItems property changed.
        /// </summary>
        /// <param name="paperSizeItems">Property value.</param>
        public void PaperSizeItemsChanged(ObservableCollection<PaperSizeDataViewModel> paperSizeItems)
        {
            // Replacing the whole collection raises a single PropertyChanged for PaperSizeItems.
            // Bindings must pick up the new instance from it, since no per-item change events are
            // raised.
            paperSizeItems_ = paperSizeItems;
            RaisePropertyChanged("PaperSizeItems");
        }
        #endregion // PaperSizeItems

        #region SelectedPaperSize

        /// <summary>
        ///   Backing field of SelectedPaperSize property.
        /// </summary>
        private PaperSizeDataViewModel selectedPaperSize_ = null;

        /// <summary>
        /// The selected paper size is held as a view model and sent to the native side as its
        /// PaperSizeDataPresentationModelLink. Nothing here checks that it is one of the items in
        /// PaperSizeItems.
        /// </summary>
        public PaperSizeDataViewModel SelectedPaperSize
        {
            set
            {
                if (!object.Equals(selectedPaperSize_, value))
                {
                    SelectedPaperSizeChanged(value);
                    GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink link =
                        (GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)Link;
                    if (link != null)
                    {
                        // A null selection is passed through as a null link, so clearing the
                        // selection locally also clears it on the native side while Link is set.
                        link.SelectedPaperSize =
                            (GALNENIA.ViewModel.PaperSizeDataPresentationModelLink)(value != null ? value.Link : null);
                    }
                }
            }

            get
            {
                return selectedPaperSize_;
            }
        }

        /// <summary>
        ///   This is a call back delegate method for when SelectedPaperSize property changed.
        /// </summary>
        /// <param name="selectedPaperSize">Property value.</param>
        public void SelectedPaperSizeChanged(PaperSizeDataViewModel selectedPaperSize)
        {
            // Reached from the setter and from SelectedPaperSizeChangedCallback. Both paths share
            // this one place where the field changes.
            selectedPaperSize_ = selectedPaperSize;
            RaisePropertyChanged("SelectedPaperSize");
        }
        #endregion // SelectedPaperSize

        #region TurnDirection

        /// <summary>
        ///   Backing field of TurnDirection property.
        /// </summary>
        private int turnDirection_ = 0;

        /// <summary>
        /// object.Equals boxes both ints and compares their values. With turnDirection_ at 0,
        /// assigning 1 stores 1, raises PropertyChanged for TurnDirection and sets
        /// link.TurnDirection to 1. Assigning 1 a second time does nothing at all.
        /// </summary>
        public int TurnDirection
        {
            set
            {
                if (!object.Equals(turnDirection_, value))
                {
                    TurnDirectionChanged(value);
                    GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink link =
                        (GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)Link;
                    if (link != null)
                    {
                        // The int is written to the link unchanged. No range check is made here,
                        // so any value accepted by the setter is forwarded.
                        link.TurnDirection = value;
                    }
                }
            }

            get
            {
                return turnDirection_;
            }
        }

        /// <summary>
        ///   This is a call back delegate method for when TurnDirection property changed.
        /// </summary>
        /// <param name="turnDirection">Property value.</param>
        public void TurnDirectionChanged(int turnDirection)
        {
            turnDirection_ = turnDirection;
            RaisePropertyChanged("TurnDirection");
        }
        #endregion // TurnDirection

        #region IsInscribe

        /// <summary>
        ///   Backing field of IsInscribe property.
        /// </summary>
        private bool isInscribe_ = false;

        /// <summary>
        /// Holds the inscribe flag and writes it to the native side only on an actual change.
        /// Assigning false while the field is already false neither notifies nor touches the link.
        /// </summary>
        public bool IsInscribe
        {
            set
            {
                if (!object.Equals(isInscribe_, value))
                {
                    IsInscribeChanged(value);
                    GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink link =
                        (GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)Link;
                    if (link != null)
                    {
                        // The link write runs after IsInscribeChanged, so the notification for
                        // IsInscribe has already been raised by the time the native side receives
                        // the value.
                        link.IsInscribe = value;
                    }
                }
            }

            get
            {
                return isInscribe_;
            }
        }

        /// <summary>
        ///   This is a call back delegate method for when IsInscribe property changed.
        /// </summary>
        /// <param name="isInscribe">Property value.</param>
        public void IsInscribeChanged(bool isInscribe)
        {
            isInscribe_ = isInscribe;
            RaisePropertyChanged("IsInscribe");
        }
        #endregion // IsInscribe

        #region PaperSizeSettingWindow

        /// <summary>
        ///   Backing field of PaperSizeSettingWindow property.
        /// </summary>
        private TORVOVIK.ViewModel.Windows.PaperSizeSettingWindowViewModel paperSizeSettingWindow_ = null;

        /// <summary>
        /// Bridges the paper size setting window view model. The window is sent to the native side
        /// as its PaperSizeSettingWindowPresentationModelLink, and null sends a null link.
        /// </summary>
        public TORVOVIK.ViewModel.Windows.PaperSizeSettingWindowViewModel PaperSizeSettingWindow
        {
            set
            {
                if (!object.Equals(paperSizeSettingWindow_, value))
                {
                    PaperSizeSettingWindowChanged(value);
                    GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink link =
                        (GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)Link;
                    if (link != null)
                    {
                        link.PaperSizeSettingWindow =
                            (GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink)(value != null ? value.Link : null);
                    }
                }
            }

            get
            {
                return paperSizeSettingWindow_;
            }
        }

        /// <summary>
        ///   This is a call back delegate method for when PaperSizeSettingWindow property changed.
        /// </summary>
        /// <param name="paperSizeSettingWindow">Property value.</param>
        public virtual void PaperSizeSettingWindowChanged(TORVOVIK.ViewModel.Windows.PaperSizeSettingWindowViewModel paperSizeSettingWindow)
        {
            // This method is virtual. An override that does not call it leaves
            // paperSizeSettingWindow_ unchanged and raises no notification, for local assignments
            // and native callbacks alike, since both come through here.
            paperSizeSettingWindow_ = paperSizeSettingWindow;
            RaisePropertyChanged("PaperSizeSettingWindow");
        }
        #endregion // PaperSizeSettingWindow

        #region IsVisible

        /// <summary>
        ///   Backing field of IsVisible property.
        /// </summary>
        private bool isVisible_ = false;

        /// <summary>
        /// Holds the visibility flag. The setter routes through the virtual IsVisibleChanged before
        /// writing the value to the link.
        /// </summary>
        public bool IsVisible
        {
            set
            {
                if (!object.Equals(isVisible_, value))
                {
                    IsVisibleChanged(value);
                    GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink link =
                        (GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)Link;
                    if (link != null)
                    {
                        link.IsVisible = value;
                    }
                }
            }

            get
            {
                return isVisible_;
            }
        }

        /// <summary>
        ///   This is a call back delegate method for when IsVisible property changed.
        /// </summary>
        /// <param name="isVisible">Property value.</param>
        public virtual void IsVisibleChanged(bool isVisible)
        {
            // A derived override sees every visibility change, whether it came from the setter or
            // from IsVisibleChangedCallback. The field is updated only if the override calls this
            // base method.
            isVisible_ = isVisible;
            RaisePropertyChanged("IsVisible");
        }
        #endregion // IsVisible

        #region CanSetImageSlotSize

        /// <summary>
        ///   Backing field of CanSetImageSlotSize property.
        /// </summary>
        private bool canSetImageSlotSize_ = false;

        /// <summary>
        /// Besides being bindable, this flag is also the can-execute answer of
        /// SetImageSlotSizeCommand, through CanSetImageSlotSizeExecute.
        /// </summary>
        public bool CanSetImageSlotSize
        {
            set
            {
                if (!object.Equals(canSetImageSlotSize_, value))
                {
                    CanSetImageSlotSizeChanged(value);
                    GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink link =
                        (GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)Link;
                    if (link != null)
                    {
                        link.CanSetImageSlotSize = value;
                    }
                }
            }

            get
            {
                return canSetImageSlotSize_;
            }
        }

        /// <summary>
        ///   This is a call back delegate method for when CanSetImageSlotSize property changed.
        /// </summary>
        /// <param name="canSetImageSlotSize">Property value.</param>
        public void CanSetImageSlotSizeChanged(bool canSetImageSlotSize)
        {
            canSetImageSlotSize_ = canSetImageSlotSize;
            RaisePropertyChanged("CanSetImageSlotSize");
        }
        #endregion // CanSetImageSlotSize

        #region CanSwitchInscribe

        /// <summary>
        ///   Backing field of CanSwitchInscribe property.
        /// </summary>
        private bool canSwitchInscribe_ = false;

        /// <summary>
        /// Holds the flag for switching inscribe. No command in this class reads it; it is only
        /// stored, notified and written back to the link.
        /// </summary>
        public bool CanSwitchInscribe
        {
            set
            {
                if (!object.Equals(canSwitchInscribe_, value))
                {
                    CanSwitchInscribeChanged(value);
                    GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink link =
                        (GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)Link;
                    if (link != null)
                    {
                        link.CanSwitchInscribe = value;
                    }
                }
            }

            get
            {
                return canSwitchInscribe_;
            }
        }

        /// <summary>
        ///   This is a call back delegate method for when CanSwitchInscribe property changed.
        /// </summary>
        /// <param name="canSwitchInscribe">Property value.</param>
        public void CanSwitchInscribeChanged(bool canSwitchInscribe)
        {
            canSwitchInscribe_ = canSwitchInscribe;
            RaisePropertyChanged("CanSwitchInscribe");
        }
        #endregion // CanSwitchInscribe

        #region CanTrim

        /// <summary>
        ///   Backing field of CanTrim property.
        /// </summary>
        private bool canTrim_ = false;

        /// <summary>
        /// This flag is also the answer TrimCommand gives when asked whether it can execute,
        /// through CanTrimExecute.
        /// </summary>
        public bool CanTrim
        {
            set
            {
                if (!object.Equals(canTrim_, value))
                {
                    CanTrimChanged(value);
                    GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink link =
                        (GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)Link;
                    if (link != null)
                    {
                        link.CanTrim = value;
                    }
                }
            }

            get
            {
                return canTrim_;
            }
        }

        /// <summary>
        ///   This is a call back delegate method for when CanTrim property changed.
        /// </summary>
        /// <param name="canTrim">Property value.</param>
        public void CanTrimChanged(bool canTrim)
        {
            canTrim_ = canTrim;
            RaisePropertyChanged("CanTrim");
        }
        #endregion // CanTrim

        #region CanRotate

        /// <summary>
        ///   Backing field of CanRotate property.
        /// </summary>
        private bool canRotate_ = false;

        /// <summary>
        /// RotateCommand reads this flag through CanRotateExecute. That method is virtual, so a
        /// derived class may decide on another basis.
        /// </summary>
        public bool CanRotate
        {
            set
            {
                if (!object.Equals(canRotate_, value))
                {
                    CanRotateChanged(value);
                    GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink link =
                        (GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)Link;
                    if (link != null)
                    {
                        link.CanRotate = value;
                    }
                }
            }

            get
            {
                return canRotate_;
            }
        }

        /// <summary>
        ///   This is a call back delegate method for when CanRotate property changed.
        /// </summary>
        /// <param name="canRotate">Property value.</param>
        public void CanRotateChanged(bool canRotate)
        {
            canRotate_ = canRotate;
            RaisePropertyChanged("CanRotate");
        }
        #endregion // CanRotate

        #region TrimSettingWindow

        /// <summary>
        ///   Backing field of TrimSettingWindow property.
        /// </summary>
        private TORVOVIK.ViewModel.Windows.TrimSettingWindowViewModel trimSettingWindow_ = null;

        /// <summary>
        /// Bridges the trim setting window view model, sending its
        /// TrimSettingWindowPresentationModelLink, or null, to the native side.
        /// </summary>
        public TORVOVIK.ViewModel.Windows.TrimSettingWindowViewModel TrimSettingWindow
        {
            set
            {
                if (!object.Equals(trimSettingWindow_, value))
                {
                    TrimSettingWindowChanged(value);
                    GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink link =
                        (GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)Link;
                    if (link != null)
                    {
                        link.TrimSettingWindow =
                            (GALNENIA.ViewModel.Windows.TrimSettingWindowPresentationModelLink)(value != null ? value.Link : null);
                    }
                }
            }

            get
            {
                return trimSettingWindow_;
            }
        }

        /// <summary>
        ///   This is a call back delegate method for when TrimSettingWindow property changed.
        /// </summary>
        /// <param name="trimSettingWindow">Property value.</param>
        public virtual void TrimSettingWindowChanged(TORVOVIK.ViewModel.Windows.TrimSettingWindowViewModel trimSettingWindow)
        {
            // Like the other window Changed methods, this is virtual and carries both local and
            // native changes. An override must call it for the field and the notification to
            // change.
            trimSettingWindow_ = trimSettingWindow;
            RaisePropertyChanged("TrimSettingWindow");
        }
        #endregion // TrimSettingWindow

        #region GwImageEditWindow

        /// <summary>
        ///   Backing field of GwImageEditWindow property.
        /// </summary>
        private TORVOVIK.ViewModel.Windows.GWImageEditWindowViewModel gwImageEditWindow_ = null;

        /// <summary>
        /// Bridges the GwImageEditWindow view model. The value passes through the virtual
        /// GwImageEditWindowChanged, then its GWImageEditWindowPresentationModelLink is written to
        /// the link.
        /// </summary>
        public TORVOVIK.ViewModel.Windows.GWImageEditWindowViewModel GwImageEditWindow
        {
            set
            {
                if (!object.Equals(gwImageEditWindow_, value))
                {
                    GwImageEditWindowChanged(value);
                    GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink link =
                        (GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)Link;
                    if (link != null)
                    {
                        link.GwImageEditWindow =
                            (GALNENIA.ViewModel.Windows.GWImageEditWindowPresentationModelLink)(value != null ? value.Link : null);
                    }
                }
            }

            get
            {
                return gwImageEditWindow_;
            }
        }

        /// <summary>
        ///   This is a call back delegate method for when GwImageEditWindow property changed.
        /// </summary>
        /// <param name="gwImageEditWindow">Property value.</param>
        public virtual void GwImageEditWindowChanged(TORVOVIK.ViewModel.Windows.GWImageEditWindowViewModel gwImageEditWindow)
        {
            // Both the setter and GwImageEditWindowChangedCallback arrive here, so this is the
            // single point where gwImageEditWindow_ is replaced.
            gwImageEditWindow_ = gwImageEditWindow;
            RaisePropertyChanged("GwImageEditWindow");
        }
        #endregion // GwImageEditWindow

        #region AddImageSlotVisibility

        /// <summary>
        ///   Backing field of AddImageSlotVisibility property.
        /// </summary>
        private int addImageSlotVisibility_ = 0;

        /// <summary>
        /// This property is read-only. Its value comes from Initialize and from
        /// AddImageSlotVisibilityChangedCallback, and is never written back to the link.
        /// </summary>
        public int AddImageSlotVisibility
        {
            get
            {
                return addImageSlotVisibility_;
            }
        }

        /// <summary>
        /// The method is public, but in this class only the native callback calls it. Calling it
        /// directly changes what the view sees and not the link, so the two stay different until
        /// the native side reports a value again.
        /// </summary>
        public void AddImageSlotVisibilityChanged(int addImageSlotVisibility)
        {
            addImageSlotVisibility_ = addImageSlotVisibility;
            RaisePropertyChanged("AddImageSlotVisibility");
        }
        #endregion // AddImageSlotVisibility

        #region SlotSizeSettingVisibility

        /// <summary>
        ///   Backing field of SlotSizeSettingVisibility property.
        /// </summary>
        private Visibility slotSizeSettingVisibility_ = Visibility.Collapsed;

        /// <summary>
        /// This property is read-only and starts as Collapsed until Initialize copies the value
        /// from the link. Changes come only through SlotSizeSettingVisibilityChanged.
        /// </summary>
        public Visibility SlotSizeSettingVisibility
        {
            get
            {
                return slotSizeSettingVisibility_;
            }
        }

        /// <summary>
        /// Sets the field and notifies the view. Nothing here goes back to the link.
        /// </summary>
        public void SlotSizeSettingVisibilityChanged(Visibility slotSizeSettingVisibility)
        {
            slotSizeSettingVisibility_ = slotSizeSettingVisibility;
            RaisePropertyChanged("SlotSizeSettingVisibility");
        }
        #endregion // SlotSizeSettingVisibility

        #region SwitchInscribeVisibility

        /// <summary>
        ///   Backing field of SwitchInscribeVisibility property.
        /// </summary>
        private Visibility switchInscribeVisibility_ = Visibility.Collapsed;

        /// <summary>
        /// This property is read-only. The Collapsed default is replaced during Initialize, and
        /// only SwitchInscribeVisibilityChanged alters it afterwards.
        /// </summary>
        public Visibility SwitchInscribeVisibility
        {
            get
            {
                return switchInscribeVisibility_;
            }
        }

        /// <summary>
        /// Reached from SwitchInscribeVisibilityChangedCallback. It stores the value and raises
        /// PropertyChanged without contacting the link.
        /// </summary>
        public void SwitchInscribeVisibilityChanged(Visibility switchInscribeVisibility)
        {
            switchInscribeVisibility_ = switchInscribeVisibility;
            RaisePropertyChanged("SwitchInscribeVisibility");
        }

        #endregion // SwitchInscribeVisibility

        #endregion // BindingProperty

        #region CommandExecutionMethod

        #region SetImageSlotSizeCommand

        /// <summary>
        ///   Backing field of SetImageSlotSizeCommand property.
        /// </summary>
        private TORVOVIK.View.Interactions.Commands.RelayCommand setImageSlotSizeCommand_ = null;

        /// <summary>
        /// The command is created on first read and cached in the field, so every later read
        /// returns the same instance until Dispose clears it. Can-execute is tied to
        /// CanSetImageSlotSize.
        /// </summary>
        public TORVOVIK.View.Interactions.Commands.RelayCommand SetImageSlotSizeCommand
        {
            get
            {
                return setImageSlotSizeCommand_
                    ?? (setImageSlotSizeCommand_ =
                        new TORVOVIK.View.Interactions.Commands.RelayCommand(
                            (param) => SetImageSlotSizeExecute(param),
                            (param) => CanSetImageSlotSizeExecute(param)));
            }
        }

        /// <summary>
        ///   This is a execution method of command that has been executed when user invoke the command.
        /// </summary>
        protected void SetImageSlotSizeExecute(object param)
        {
            GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink link =
                (GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)Link;
            if (link != null)
            {
                // If Link has been cleared by Dispose, the command does nothing. The param
                // argument is not used.
                link.SetImageSlotSize();
            }
        }

        /// <summary>
        ///   Prior to command execution, you can determine whether this command can be
        ///   executed or not.
        /// </summary>
        protected bool CanSetImageSlotSizeExecute(object param)
        {
            // Reads the cached flag, not the link. The answer follows the last value set locally
            // or reported by CanSetImageSlotSizeChangedCallback.
            return CanSetImageSlotSize;
        }
        #endregion // SetImageSlotSizeCommand

        #region SetImageSlotContentCommand

        /// <summary>
        ///   Backing field of SetImageSlotContentCommand property.
        /// </summary>
        private TORVOVIK.View.Interactions.Commands.RelayCommand setImageSlotContentCommand_ = null;

        public TORVOVIK.View.Interactions.Commands.RelayCommand SetImageSlotContentCommand
        {
            get
            {
                // This command is built with only an execute delegate. Unlike the commands backed
                // by a Can flag, nothing in this class gates it.
                return setImageSlotContentCommand_
                    ?? (setImageSlotContentCommand_ =
                        new TORVOVIK.View.Interactions.Commands.RelayCommand(
                            (param) => SetImageSlotContentExecute(param)));
            }
        }

        /// <summary>
        ///   This is a execution method of command that has been executed when user invoke the command.
        /// </summary>
        protected void SetImageSlotContentExecute(object param)
        {
            GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink link =
                (GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)Link;
            if (link != null)
            {
                // Forwards straight to the native side. The command parameter is ignored.
                link.SetImageSlotContent();
            }
        }

        #endregion // SetImageSlotContentCommand

        #region TrimCommand

        /// <summary>
        ///   Backing field of TrimCommand property.
        /// </summary>
        private TORVOVIK.View.Interactions.Commands.RelayCommand trimCommand_ = null;

        public TORVOVIK.View.Interactions.Commands.RelayCommand TrimCommand
        {
            get
            {
                // Created lazily like the other commands. Can-execute mirrors CanTrim through
                // CanTrimExecute.
                return trimCommand_
                    ?? (trimCommand_ =
                        new TORVOVIK.View.Interactions.Commands.RelayCommand(
                            (param) => TrimExecute(param),
                            (param) => CanTrimExecute(param)));
            }
        }

        /// <summary>
        ///   This is a execution method of command that has been executed when user invoke the command.
        /// </summary>
        protected void TrimExecute(object param)
        {
            GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink link =
                (GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)Link;
            if (link != null)
            {
                // Trimming itself happens on the native side. Without a link the call is skipped.
                link.Trim();
            }
        }

        /// <summary>
        ///   Prior to command execution, you can determine whether this command can be
        ///   executed or not.
        /// </summary>
        protected bool CanTrimExecute(object param)
        {
            // Returns the cached CanTrim field, whose value came from the setter, from Initialize
            // or from CanTrimChangedCallback.
            return CanTrim;
        }
        #endregion // TrimCommand

        #region RotateCommand

        /// <summary>
        ///   Backing field of RotateCommand property.
        /// </summary>
        private TORVOVIK.View.Interactions.Commands.RelayCommand rotateCommand_ = null;

        public TORVOVIK.View.Interactions.Commands.RelayCommand RotateCommand
        {
            get
            {
                // Both delegates call virtual methods, so a derived view model can change what
                // rotating does, or when it is allowed, without replacing the command.
                return rotateCommand_
                    ?? (rotateCommand_ =
                        new TORVOVIK.View.Interactions.Commands.RelayCommand(
                            (param) => RotateExecute(param),
                            (param) => CanRotateExecute(param)));
            }
        }

        /// <summary>
        ///   This is a execution method of command that has been executed when user invoke the command.
        /// </summary>
        protected virtual void RotateExecute(object param)
        {
            GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink link =
                (GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)Link;
            if (link != null)
            {
                // This is the base behavior an override of RotateExecute replaces, unless the
                // override calls it.
                link.Rotate();
            }
        }

        /// <summary>
        ///   Prior to command execution, you can determine whether this command can be
        ///   executed or not.
        /// </summary>
        protected virtual bool CanRotateExecute(object param)
        {
            // The default answer is the cached CanRotate flag.
            return CanRotate;
        }
        #endregion // RotateCommand

        #region OpenPaperSizeSettingWindowCommand

        /// <summary>
        ///   Backing field of OpenPaperSizeSettingWindowCommand property.
        /// </summary>
        private TORVOVIK.View.Interactions.Commands.RelayCommand openPaperSizeSettingWindowCommand_ = null;

        public TORVOVIK.View.Interactions.Commands.RelayCommand OpenPaperSizeSettingWindowCommand
        {
            get
            {
                // This command has no can-execute delegate, so the only guard is the null check on
                // Link inside OpenPaperSizeSettingWindowExecute.
                return openPaperSizeSettingWindowCommand_
                    ?? (openPaperSizeSettingWindowCommand_ =
                        new TORVOVIK.View.Interactions.Commands.RelayCommand(
                            (param) => OpenPaperSizeSettingWindowExecute(param)));
            }
        }

        /// <summary>
        ///   This is a execution method of command that has been executed when user invoke the command.
        /// </summary>
        protected void OpenPaperSizeSettingWindowExecute(object param)
        {
            GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink link =
                (GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)Link;
            if (link != null)
            {
                // This only asks the native side to open the window. The PaperSizeSettingWindow
                // property changes here only if the native object reports a new value through its
                // callback.
                link.OpenPaperSizeSettingWindow();
            }
        }

        #endregion // OpenPaperSizeSettingWindowCommand

        #region OpenTrimSettingWindowCommand

        /// <summary>
        ///   Backing field of OpenTrimSettingWindowCommand property.
        /// </summary>
        private TORVOVIK.View.Interactions.Commands.RelayCommand openTrimSettingWindowCommand_ = null;

        public TORVOVIK.View.Interactions.Commands.RelayCommand OpenTrimSettingWindowCommand
        {
            get
            {
                // Lazily created and cached. It is always executable as far as this class is
                // concerned.
                return openTrimSettingWindowCommand_
                    ?? (openTrimSettingWindowCommand_ =
                        new TORVOVIK.View.Interactions.Commands.RelayCommand(
                            (param) => OpenTrimSettingWindowExecute(param)));
            }
        }

        /// <summary>
        ///   This is a execution method of command that has been executed when user invoke the command.
        /// </summary>
        protected void OpenTrimSettingWindowExecute(object param)
        {
            GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink link =
                (GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)Link;
            if (link != null)
            {
                // Forwards to the native side when a link is present, and otherwise does nothing.
                link.OpenTrimSettingWindow();
            }
        }

        #endregion // OpenTrimSettingWindowCommand

        #region OpenGwImageEditWindowCommand

        /// <summary>
        ///   Backing field of OpenGwImageEditWindowCommand property.
        /// </summary>
        private TORVOVIK.View.Interactions.Commands.RelayCommand openGwImageEditWindowCommand_ = null;

        public TORVOVIK.View.Interactions.Commands.RelayCommand OpenGwImageEditWindowCommand
        {
            get
            {
                // Lazily created with no can-execute delegate, like the other two open-window
                // commands.
                return openGwImageEditWindowCommand_
                    ?? (openGwImageEditWindowCommand_ =
                        new TORVOVIK.View.Interactions.Commands.RelayCommand(
                            (param) => OpenGwImageEditWindowExecute(param)));
            }
        }

        /// <summary>
        ///   This is a execution method of command that has been executed when user invoke the command.
        /// </summary>
        protected void OpenGwImageEditWindowExecute(object param)
        {
            GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink link =
                (GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)Link;
            if (link != null)
            {
                // The edit window is opened by the native side; this method passes no data to it.
                link.OpenGwImageEditWindow();
            }
        }

        #endregion // OpenGwImageEditWindowCommand
        #endregion // CommandExecutionMethod

        #region ViewModelMethod

        /// <summary>
        ///   Returns ObjectViewModel instance associated to specified PreviewFloatingMenuPresentationModel link object.
        /// </summary>
        /// <param name="link">Source PreviewFloatingMenuPresentationModelLink object.</param>
        /// <returns>Destination PreviewFloatingMenuViewModel object.</returns>
        public static PreviewFloatingMenuViewModel ViewModelFrom(
            GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink link)
        {
            // A null link gives null without consulting ObjectViewModel. Otherwise the lookup key
            // is link.CallbackData, the value Initialize stored. The result is cast to
            // PreviewFloatingMenuViewModel, so a match of another type throws
            // InvalidCastException, while a null lookup result stays null.
            return link == null ? null :
                (PreviewFloatingMenuViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
        }

        /// <summary>
        ///   Returns ObjectViewModel instances associated to specified collection of
        ///   PreviewFloatingMenuPresentationModelLink object.
        /// </summary>
        /// <param name="links">Source collection of PreviewFloatingMenuPresentationModelLink object.</param>
        /// <returns>Destination collection of PreviewFloatingMenuViewModel object.</returns>
        public static ObservableCollection<PreviewFloatingMenuViewModel> ViewModelsFrom(
            ObservableCollection<GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink> links)
        {
            // Null input and empty input both yield a new empty collection, never null, so callers
            // can bind to or iterate the result directly.
            if (links == null || links.Count == 0)
            {
                return new ObservableCollection<PreviewFloatingMenuViewModel>();
            }
            else
            {
                ObservableCollection<PreviewFloatingMenuViewModel> viewModels =
                    new ObservableCollection<PreviewFloatingMenuViewModel>();
                foreach (GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink link in links)
                {
                    PreviewFloatingMenuViewModel viewModel = ViewModelFrom(link);
                    // Links whose callback data maps to no view model are dropped rather than
                    // added as null. For example, three links of which one is unmatched give a
                    // collection of two, so positions in the result need not line up with the
                    // input.
                    if (viewModel != null)
                    {
                        viewModels.Add(viewModel);
                    }
                }
                return viewModels;
            }
        }

        /// <summary>
        ///   Returns PreviewFloatingMenuPresentationModel link instance associated to specified
        ///   collection of PreviewFloatingMenuViewModel object.
        /// </summary>
        /// <param name="viewModels">Source collection of PreviewFloatingMenuViewModel object.</param>
        /// <returns>Destination collection of PreviewFloatingMenuPresentationModelLink object.</returns>
        public static ObservableCollection<GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink> LinksFrom(
            ObservableCollection<PreviewFloatingMenuViewModel> viewModels)
        {
            // Unlike ViewModelsFrom, null input and empty input both return null here rather than
            // an empty collection. Callers therefore receive null for an empty list.
            if (viewModels == null || viewModels.Count == 0)
            {
                return null;
            }
            else
            {
                ObservableCollection<GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink> links =
                    new ObservableCollection<GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink>();
                foreach (PreviewFloatingMenuViewModel viewModel in viewModels)
                {
                    // Each view model's Link is cast to PreviewFloatingMenuPresentationModelLink.
                    // A disposed view model, whose Link is null, contributes a null entry.
                    links.Add((GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)viewModel.Link);
                }
                return links;
            }
        }

        #endregion // ViewModelMethod

        #region OutwardInterface

        /// <summary>
        ///   Install delegates to module PSPLUI.PreviewFloatingMenu.
        /// </summary>
        public static void InstallDelegates()
        {
            // Registers 19 static callbacks through static Install methods on the link type, so no
            // instance is needed to call it. Each callback receives only an IntPtr and uses
            // ObjectViewModel.ViewModelFrom to find the view model it concerns.
            GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink.InstallConstructedDelegate(
                ConstructedCallback);
            // The destructing delegate is the path by which a native object's end leads to Dispose
            // of its view model.
            GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink.InstallDestructingDelegate(
                DestructingCallback);
            // The remaining seventeen registrations pair one property each with a callback that
            // refreshes that property from the link.
            GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink.InstallDisplayAreaRectChangedDelegate(
                DisplayAreaRectChangedCallback);
            GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink.InstallDstRectChangedDelegate(
                DstRectChangedCallback);
            GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink.InstallPaperSizeItemsChangedDelegate(
                PaperSizeItemsChangedCallback);
            GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink.InstallSelectedPaperSizeChangedDelegate(
                SelectedPaperSizeChangedCallback);
            GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink.InstallTurnDirectionChangedDelegate(
                TurnDirectionChangedCallback);
            GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink.InstallIsInscribeChangedDelegate(
                IsInscribeChangedCallback);
            GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink.InstallPaperSizeSettingWindowChangedDelegate(
                PaperSizeSettingWindowChangedCallback);
            GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink.InstallIsVisibleChangedDelegate(
                IsVisibleChangedCallback);
            GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink.InstallCanSetImageSlotSizeChangedDelegate(
                CanSetImageSlotSizeChangedCallback);
            GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink.InstallCanSwitchInscribeChangedDelegate(
                CanSwitchInscribeChangedCallback);
            GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink.InstallCanTrimChangedDelegate(
                CanTrimChangedCallback);
            GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink.InstallCanRotateChangedDelegate(
                CanRotateChangedCallback);
            GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink.InstallTrimSettingWindowChangedDelegate(
                TrimSettingWindowChangedCallback);
            GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink.InstallGwImageEditWindowChangedDelegate(
                GwImageEditWindowChangedCallback);
            GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink.InstallAddImageSlotVisibilityChangedDelegate(
                AddImageSlotVisibilityChangedCallback);
            GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink.InstallSlotSizeSettingVisibilityChangedDelegate(
                SlotSizeSettingVisibilityChangedCallback);
            GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink.InstallSwitchInscribeVisibilityChangedDelegate(
                SwitchInscribeVisibilityChangedCallback);
        }

        private static void ConstructedCallback(System.IntPtr data)
        {
            // ConstructedCallback keeps no reference to the new view model itself. The derived
            // constructor must chain to the only constructor here, so Initialize stores callback
            // data on the new link, and that data is how the instance is found again later.
            PreviewFloatingMenuViewModel viewModel = new PreviewFloatingMenuViewModel(data);
            // The flag is cleared at once and set back to true only in DestructingCallback, just
            // before Dispose. The two callbacks thus bracket the view model's lifetime with that
            // of the native object.
            viewModel.AcceptsGarbageCollection = false;
        }

        private static void DestructingCallback(System.IntPtr data)
        {
            PreviewFloatingMenuViewModelBase viewModel =
                (PreviewFloatingMenuViewModelBase)ObjectViewModel.ViewModelFrom(data);
            // A null lookup result, meaning no view model is registered for the data, is ignored.
            if (viewModel != null)
            {
                // The flag is restored before Dispose, which then clears Link and frees the
                // callback data.
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        private static void DisplayAreaRectChangedCallback(System.IntPtr data)
        {
            PreviewFloatingMenuViewModelBase viewModel =
                (PreviewFloatingMenuViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Reads the new child link from the native link, maps it to its view model and
                // passes it to DisplayAreaRectChanged. That method raises PropertyChanged without
                // writing back to the link.
                viewModel.DisplayAreaRectChanged(RectDoubleViewModelBase.ViewModelFrom(
                    ((GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)viewModel.Link).DisplayAreaRect));
            }
        }

        private static void DstRectChangedCallback(System.IntPtr data)
        {
            PreviewFloatingMenuViewModelBase viewModel =
                (PreviewFloatingMenuViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Same pattern for the destination rectangle: the link's current DstRect is mapped
                // through RectDoubleViewModelBase.ViewModelFrom before DstRectChanged stores it.
                viewModel.DstRectChanged(RectDoubleViewModelBase.ViewModelFrom(
                    ((GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)viewModel.Link).DstRect));
            }
        }

        private static void PaperSizeItemsChangedCallback(System.IntPtr data)
        {
            PreviewFloatingMenuViewModelBase viewModel =
                (PreviewFloatingMenuViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // The whole list is rebuilt from the link's current PaperSizeItems, and the
                // collection reference held by the view is replaced rather than edited.
                viewModel.PaperSizeItemsChanged(PaperSizeDataViewModelBase.ViewModelsFrom(
                    ((GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)viewModel.Link).PaperSizeItems));
            }
        }

        private static void SelectedPaperSizeChangedCallback(System.IntPtr data)
        {
            PreviewFloatingMenuViewModelBase viewModel =
                (PreviewFloatingMenuViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // The selected item is resolved on its own, so the view model object may differ
                // from any object contained in the current PaperSizeItems collection.
                viewModel.SelectedPaperSizeChanged(PaperSizeDataViewModelBase.ViewModelFrom(
                    ((GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)viewModel.Link).SelectedPaperSize));
            }
        }

        private static void TurnDirectionChangedCallback(System.IntPtr data)
        {
            PreviewFloatingMenuViewModelBase viewModel =
                (PreviewFloatingMenuViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // The int is copied straight across. If the link now reports 1,
                // TurnDirectionChanged stores 1 and notifies, with no write-back.
                viewModel.TurnDirectionChanged(
                    ((GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)viewModel.Link).TurnDirection);
            }
        }

        private static void IsInscribeChangedCallback(System.IntPtr data)
        {
            PreviewFloatingMenuViewModelBase viewModel =
                (PreviewFloatingMenuViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Copies the bool reported by the link into the view model through
                // IsInscribeChanged.
                viewModel.IsInscribeChanged(
                    ((GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)viewModel.Link).IsInscribe);
            }
        }

        private static void PaperSizeSettingWindowChangedCallback(System.IntPtr data)
        {
            PreviewFloatingMenuViewModelBase viewModel =
                (PreviewFloatingMenuViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Goes through the virtual PaperSizeSettingWindowChanged, so a derived override
                // also sees changes that start on the native side.
                viewModel.PaperSizeSettingWindowChanged(TORVOVIK.ViewModel.Windows.PaperSizeSettingWindowViewModelBase.ViewModelFrom(
                    ((GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)viewModel.Link).PaperSizeSettingWindow));
            }
        }

        private static void IsVisibleChangedCallback(System.IntPtr data)
        {
            PreviewFloatingMenuViewModelBase viewModel =
                (PreviewFloatingMenuViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // The virtual IsVisibleChanged receives the link's current value. Unlike the
                // setter, no equality check is made, so PropertyChanged is raised even when the
                // value is unchanged.
                viewModel.IsVisibleChanged(
                    ((GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)viewModel.Link).IsVisible);
            }
        }

        private static void CanSetImageSlotSizeChangedCallback(System.IntPtr data)
        {
            PreviewFloatingMenuViewModelBase viewModel =
                (PreviewFloatingMenuViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Updating this flag also changes the answer of SetImageSlotSizeCommand's
                // can-execute check from the next time it is asked.
                viewModel.CanSetImageSlotSizeChanged(
                    ((GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)viewModel.Link).CanSetImageSlotSize);
            }
        }

        private static void CanSwitchInscribeChangedCallback(System.IntPtr data)
        {
            PreviewFloatingMenuViewModelBase viewModel =
                (PreviewFloatingMenuViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Copies the link's CanSwitchInscribe value into the field and notifies the view.
                viewModel.CanSwitchInscribeChanged(
                    ((GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)viewModel.Link).CanSwitchInscribe);
            }
        }

        private static void CanTrimChangedCallback(System.IntPtr data)
        {
            PreviewFloatingMenuViewModelBase viewModel =
                (PreviewFloatingMenuViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // The next can-execute query on TrimCommand reflects this new value.
                viewModel.CanTrimChanged(
                    ((GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)viewModel.Link).CanTrim);
            }
        }

        private static void CanRotateChangedCallback(System.IntPtr data)
        {
            PreviewFloatingMenuViewModelBase viewModel =
                (PreviewFloatingMenuViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // The new value feeds CanRotateExecute, unless a derived override ignores it.
                viewModel.CanRotateChanged(
                    ((GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)viewModel.Link).CanRotate);
            }
        }

        private static void TrimSettingWindowChangedCallback(System.IntPtr data)
        {
            PreviewFloatingMenuViewModelBase viewModel =
                (PreviewFloatingMenuViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Resolves the link's TrimSettingWindow child through
                // TrimSettingWindowViewModelBase.ViewModelFrom and passes the result to the
                // virtual TrimSettingWindowChanged.
                viewModel.TrimSettingWindowChanged(TORVOVIK.ViewModel.Windows.TrimSettingWindowViewModelBase.ViewModelFrom(
                    ((GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)viewModel.Link).TrimSettingWindow));
            }
        }

        private static void GwImageEditWindowChangedCallback(System.IntPtr data)
        {
            PreviewFloatingMenuViewModelBase viewModel =
                (PreviewFloatingMenuViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Resolves the link's GwImageEditWindow child through
                // GWImageEditWindowViewModelBase.ViewModelFrom and passes it to the virtual
                // GwImageEditWindowChanged.
                viewModel.GwImageEditWindowChanged(TORVOVIK.ViewModel.Windows.GWImageEditWindowViewModelBase.ViewModelFrom(
                    ((GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)viewModel.Link).GwImageEditWindow));
            }
        }

        private static void AddImageSlotVisibilityChangedCallback(System.IntPtr data)
        {
            PreviewFloatingMenuViewModelBase viewModel =
                (PreviewFloatingMenuViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Apart from Initialize, this callback is the only way the AddImageSlotVisibility
                // value changes in this class.
                viewModel.AddImageSlotVisibilityChanged(
                    ((GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)viewModel.Link).AddImageSlotVisibility);
            }
        }

        private static void SlotSizeSettingVisibilityChangedCallback(System.IntPtr data)
        {
            PreviewFloatingMenuViewModelBase viewModel =
                (PreviewFloatingMenuViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // The value read from the link is stored and notified, and its read-only property
                // then reports it.
                viewModel.SlotSizeSettingVisibilityChanged(
                    ((GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)viewModel.Link).SlotSizeSettingVisibility);
            }
        }

        private static void SwitchInscribeVisibilityChangedCallback(System.IntPtr data)
        {
            PreviewFloatingMenuViewModelBase viewModel =
                (PreviewFloatingMenuViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // The last of the callbacks. Like the others, it reads from the link and calls
                // only the Changed method, never writing back.
                viewModel.SwitchInscribeVisibilityChanged(
                    ((GALNENIA.ViewModel.PreviewFloatingMenuPresentationModelLink)viewModel.Link).SwitchInscribeVisibility);
            }
        }

        #endregion // OutwardInterface

    }
}
