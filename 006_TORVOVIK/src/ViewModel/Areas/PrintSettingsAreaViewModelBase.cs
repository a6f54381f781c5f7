/*
 * Mirrors the state of a print settings presentation model as bindable view-model properties and
 * commands, reaching it through a PrintSettingsAreaPresentationModelLink built from a native
 * pointer. Data moves both ways. Most setters compare the value, store it and raise
 * PropertyChanged through the matching XxxChanged method, then write it to the link. The static
 * callbacks registered by InstallDelegates run when the presentation model reports a change; they
 * reread the value from the link and call only XxxChanged, so nothing is echoed back. Construction
 * stores Link, allocates callback data and copies the link's state. Commands forward to link
 * methods. Dispose drops references, disposes the commands and frees the callback data; afterwards
 * Link is null, and setters and commands no longer reach the presentation model.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using TORVOVIK.View.Interactions;
using TORVOVIK.View.Interactions.Commands;
using TORVOVIK.ViewModel.Windows;
using GALNENIA.ViewModel;
using GALNENIA.ViewModel.Areas;
using GALNENIA.ViewModel.Windows;

namespace TORVOVIK.ViewModel.Areas {

/// <summary>
/// This class is a portion of class "PrintSettingsAreaViewModel" and
/// is a base class for the portion of "ViewModel" layer to connect "View" layer and
/// "PM (Presentation Model)" layer.
/// This source cannot be edited.
/// </summary>
public abstract class PrintSettingsAreaViewModelBase : ViewViewModel {
	/// <summary>
	/// Set once Dispose has run its release steps. A second Dispose call skips them but still
	/// passes through to base.Dispose.
	/// </summary>
	private bool isDisposed_;

	// Definition of property "IsExpanded"
	private bool isExpanded_;
	/// <summary>
	/// This is the setter pattern most properties below share. If the value differs,
	/// IsExpandedChanged stores it and raises PropertyChanged, and only then is the value written
	/// through the link. object.Equals boxes both bools and compares them, so setting true twice in
	/// a row gives one notification and one link write.
	/// </summary>
	public bool IsExpanded {
		get { return isExpanded_;
}
		set {
			if (!object.Equals(isExpanded_, value)) {
				IsExpandedChanged(value);
				// IsExpandedChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				// Link is null once Dispose has run. A binding that writes after disposal then
				// changes only this object's field and raises its notification; the presentation
				// model is not told.
				if (link != null) {
					link.IsExpanded = value;
				}
			}
		}
	}

	/// <summary>
	/// Updates the field and notifies bindings without touching the link. IsExpandedChangedCallback
	/// uses this path, so a value that came from the presentation model is not written back to it.
	/// There is no comparison here, so every call raises PropertyChanged, even with an unchanged
	/// value.
	/// </summary>
	public void IsExpandedChanged(bool isExpanded) {
		isExpanded_ = isExpanded;
		RaisePropertyChanged("IsExpanded");
	}

	// Definition of property "MediaTypeItems"
	private ObservableCollection<MediaTypeDataViewModel> mediaTypeItems_;
	/// <summary>
	/// Holds view-model wrappers, while the presentation model holds links, so each direction
	/// converts. Initialize and the callback use MediaTypeDataViewModel.ViewModelsFrom, and this
	/// setter uses LinksFrom. ObservableCollection does not override Equals, so the comparison is
	/// by reference. A new collection with the same items counts as a change, while Add on the
	/// current collection never reaches this setter.
	/// </summary>
	public ObservableCollection<MediaTypeDataViewModel> MediaTypeItems {
		get { return mediaTypeItems_;
}
		set {
			if (!object.Equals(mediaTypeItems_, value)) {
				MediaTypeItemsChanged(value);
				// MediaTypeItemsChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					// The converted collection replaces the link's list in one assignment. This
					// class does not subscribe to CollectionChanged, so later edits to the same
					// ObservableCollection are not forwarded by it.
					link.MediaTypeItems = MediaTypeDataViewModel.LinksFrom(value);
				}
			}
		}
	}

	public void MediaTypeItemsChanged(ObservableCollection<MediaTypeDataViewModel> mediaTypeItems) {
		mediaTypeItems_ = mediaTypeItems;
		RaisePropertyChanged("MediaTypeItems");
	}

	// Definition of property "CurrentMediaType"
	private MediaTypeDataViewModel currentMediaType_;
	/// <summary>
	/// Selected media type, held as a view-model here and as a MediaTypeDataPresentationModelLink
	/// on the presentation model side.
	/// </summary>
	public MediaTypeDataViewModel CurrentMediaType {
		get { return currentMediaType_;
}
		set {
			if (!object.Equals(currentMediaType_, value)) {
				CurrentMediaTypeChanged(value);
				// CurrentMediaTypeChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					// value?.Link lets a cleared selection pass as a null link instead of
					// throwing. A non-null value's Link is cast explicitly to the media type link
					// type.
					link.CurrentMediaType = (GALNENIA.ViewModel.MediaTypeDataPresentationModelLink)value?.Link;
				}
			}
		}
	}

	/// <summary>
	/// Also the entry point for CurrentMediaTypeChangedCallback, which first maps the link's
	/// current selection back to a view-model with MediaTypeDataViewModel.ViewModelFrom.
	/// </summary>
	public void CurrentMediaTypeChanged(MediaTypeDataViewModel currentMediaType) {
		currentMediaType_ = currentMediaType;
		RaisePropertyChanged("CurrentMediaType");
	}

	// Definition of property "PaperSizeItems"
	private ObservableCollection<PaperSizeDataViewModel> paperSizeItems_;
	/// <summary>
	/// Same collection round trip as MediaTypeItems. Here both conversions go through static
	/// members on PaperSizeDataViewModelBase rather than on the item type PaperSizeDataViewModel.
	/// </summary>
	public ObservableCollection<PaperSizeDataViewModel> PaperSizeItems {
		get { return paperSizeItems_;
}
		set {
			if (!object.Equals(paperSizeItems_, value)) {
				PaperSizeItemsChanged(value);
				// PaperSizeItemsChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.PaperSizeItems = PaperSizeDataViewModelBase.LinksFrom(value);
				}
			}
		}
	}

	public void PaperSizeItemsChanged(ObservableCollection<PaperSizeDataViewModel> paperSizeItems) {
		paperSizeItems_ = paperSizeItems;
		RaisePropertyChanged("PaperSizeItems");
	}

	// Definition of property "CurrentPaperSize"
	private PaperSizeDataViewModel currentPaperSize_;
	/// <summary>
	/// Paper size selection held as an object, not an index. Reads use
	/// PaperSizeDataViewModelBase.ViewModelFrom; writes send value?.Link cast to
	/// PaperSizeDataPresentationModelLink.
	/// </summary>
	public PaperSizeDataViewModel CurrentPaperSize {
		get { return currentPaperSize_;
}
		set {
			if (!object.Equals(currentPaperSize_, value)) {
				CurrentPaperSizeChanged(value);
				// CurrentPaperSizeChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.CurrentPaperSize = (GALNENIA.ViewModel.PaperSizeDataPresentationModelLink)value?.Link;
				}
			}
		}
	}

	public void CurrentPaperSizeChanged(PaperSizeDataViewModel currentPaperSize) {
		currentPaperSize_ = currentPaperSize;
		RaisePropertyChanged("CurrentPaperSize");
	}

	// Definition of property "IsPaperSizeEnabled"
	private bool isPaperSizeEnabled_;
	/// <summary>
	/// Has no setter, so bindings can only read it. The value changes only through
	/// IsPaperSizeEnabledChanged, which IsPaperSizeEnabledChangedCallback calls when the
	/// presentation model reports a change.
	/// </summary>
	public bool IsPaperSizeEnabled {
		get { return isPaperSizeEnabled_;
}
	}

	/// <summary>
	/// Public, so other code may also call it. Doing so updates the field and bindings but does not
	/// inform the presentation model, because only setters write to the link.
	/// </summary>
	public void IsPaperSizeEnabledChanged(bool isPaperSizeEnabled) {
		isPaperSizeEnabled_ = isPaperSizeEnabled;
		RaisePropertyChanged("IsPaperSizeEnabled");
	}

	// Definition of property "PaperSizeSettingWindow"
	private PaperSizeSettingWindowViewModel paperSizeSettingWindow_;
	/// <summary>
	/// View-model of a child window. Initialize and the callback obtain it through
	/// PaperSizeSettingWindowViewModelBase.ViewModelFrom, and the setter hands back the window's
	/// PaperSizeSettingWindowPresentationModelLink, or null.
	/// </summary>
	public PaperSizeSettingWindowViewModel PaperSizeSettingWindow {
		get { return paperSizeSettingWindow_;
}
		set {
			if (!object.Equals(paperSizeSettingWindow_, value)) {
				PaperSizeSettingWindowChanged(value);
				// PaperSizeSettingWindowChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.PaperSizeSettingWindow = (GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink)value?.Link;
				}
			}
		}
	}

	/// <summary>
	/// Virtual, unlike the scalar Changed methods, so a derived class can react when the window
	/// object is swapped. The setter and PaperSizeSettingWindowChangedCallback both call it. An
	/// override therefore runs on either path, and it must still store the field and raise the
	/// notification, or the getter returns a stale window.
	/// </summary>
	public virtual void PaperSizeSettingWindowChanged(PaperSizeSettingWindowViewModel paperSizeSettingWindow) {
		paperSizeSettingWindow_ = paperSizeSettingWindow;
		RaisePropertyChanged("PaperSizeSettingWindow");
	}

	// Definition of property "IsBorderlessPrint"
	private bool isBorderlessPrint_;
	/// <summary>
	/// This class keeps no relation between this flag and IsBorderlessPrintEnabled,
	/// IsGWBorderlessPrintEnabled or IsBorderlessPrintVisibility. Any dependency among them is left
	/// to the presentation model, which reports each through its own callback.
	/// </summary>
	public bool IsBorderlessPrint {
		get { return isBorderlessPrint_;
}
		set {
			if (!object.Equals(isBorderlessPrint_, value)) {
				IsBorderlessPrintChanged(value);
				// IsBorderlessPrintChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.IsBorderlessPrint = value;
				}
			}
		}
	}

	public void IsBorderlessPrintChanged(bool isBorderlessPrint) {
		isBorderlessPrint_ = isBorderlessPrint;
		RaisePropertyChanged("IsBorderlessPrint");
	}

	// Definition of property "IsBorderlessPrintEnabled"
	private bool isBorderlessPrintEnabled_;
	/// <summary>
	/// Unlike IsPaperSizeEnabled, this enable flag has a setter. The view side can change it, and
	/// the new value is forwarded to the link.
	/// </summary>
	public bool IsBorderlessPrintEnabled {
		get { return isBorderlessPrintEnabled_;
}
		set {
			if (!object.Equals(isBorderlessPrintEnabled_, value)) {
				IsBorderlessPrintEnabledChanged(value);
				// IsBorderlessPrintEnabledChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.IsBorderlessPrintEnabled = value;
				}
			}
		}
	}

	public void IsBorderlessPrintEnabledChanged(bool isBorderlessPrintEnabled) {
		isBorderlessPrintEnabled_ = isBorderlessPrintEnabled;
		RaisePropertyChanged("IsBorderlessPrintEnabled");
	}

	// Definition of property "IsGWBorderlessPrintEnabled"
	private bool isGWBorderlessPrintEnabled_;
	/// <summary>
	/// A flag separate from IsBorderlessPrintEnabled, with its own field, callback and link
	/// property. Setting one never changes the other here.
	/// </summary>
	public bool IsGWBorderlessPrintEnabled {
		get { return isGWBorderlessPrintEnabled_;
}
		set {
			if (!object.Equals(isGWBorderlessPrintEnabled_, value)) {
				IsGWBorderlessPrintEnabledChanged(value);
				// IsGWBorderlessPrintEnabledChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.IsGWBorderlessPrintEnabled = value;
				}
			}
		}
	}

	public void IsGWBorderlessPrintEnabledChanged(bool isGWBorderlessPrintEnabled) {
		isGWBorderlessPrintEnabled_ = isGWBorderlessPrintEnabled;
		RaisePropertyChanged("IsGWBorderlessPrintEnabled");
	}

	// Definition of property "InputBins"
	private ObservableCollection<InputBinViewModel> inputBins_;
	/// <summary>
	/// List of input bins. The selection is tracked as an int position in CurrentInputBinIndex, not
	/// as an object like CurrentMediaType and CurrentPaperSize.
	/// </summary>
	public ObservableCollection<InputBinViewModel> InputBins {
		get { return inputBins_;
}
		set {
			if (!object.Equals(inputBins_, value)) {
				InputBinsChanged(value);
				// InputBinsChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.InputBins = InputBinViewModel.LinksFrom(value);
				}
			}
		}
	}

	public void InputBinsChanged(ObservableCollection<InputBinViewModel> inputBins) {
		inputBins_ = inputBins;
		RaisePropertyChanged("InputBins");
	}

	// Definition of property "CurrentInputBinIndex"
	private int currentInputBinIndex_;
	/// <summary>
	/// The position is passed to the link unchanged, with no range check against InputBins.
	/// Example: with the field at 2, setting 2 does nothing. Setting 3 stores 3, raises
	/// PropertyChanged("CurrentInputBinIndex"), then sets link.CurrentInputBinIndex to 3.
	/// </summary>
	public int CurrentInputBinIndex {
		get { return currentInputBinIndex_;
}
		set {
			if (!object.Equals(currentInputBinIndex_, value)) {
				CurrentInputBinIndexChanged(value);
				// CurrentInputBinIndexChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.CurrentInputBinIndex = value;
				}
			}
		}
	}

	public void CurrentInputBinIndexChanged(int currentInputBinIndex) {
		currentInputBinIndex_ = currentInputBinIndex;
		RaisePropertyChanged("CurrentInputBinIndex");
	}

	// Definition of property "IsRollPaperOptionEnabled"
	private bool isRollPaperOptionEnabled_;
	/// <summary>
	/// Stored and forwarded independently. The roll paper commands below do not read it, because
	/// each RelayCommand here is built with only an execute delegate.
	/// </summary>
	public bool IsRollPaperOptionEnabled {
		get { return isRollPaperOptionEnabled_;
}
		set {
			if (!object.Equals(isRollPaperOptionEnabled_, value)) {
				IsRollPaperOptionEnabledChanged(value);
				// IsRollPaperOptionEnabledChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.IsRollPaperOptionEnabled = value;
				}
			}
		}
	}

	public void IsRollPaperOptionEnabledChanged(bool isRollPaperOptionEnabled) {
		isRollPaperOptionEnabled_ = isRollPaperOptionEnabled;
		RaisePropertyChanged("IsRollPaperOptionEnabled");
	}

	// Definition of property "RollPaperOptionVisibility"
	private Visibility rollPaperOptionVisibility_ = Visibility.Collapsed;
	/// <summary>
	/// The Visibility.Collapsed initializer is replaced by link.RollPaperOptionVisibility when the
	/// constructor runs Initialize.
	/// </summary>
	public Visibility RollPaperOptionVisibility {
		get { return rollPaperOptionVisibility_;
}
		set {
			if (!object.Equals(rollPaperOptionVisibility_, value)) {
				RollPaperOptionVisibilityChanged(value);
				// RollPaperOptionVisibilityChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.RollPaperOptionVisibility = value;
				}
			}
		}
	}

	public void RollPaperOptionVisibilityChanged(Visibility rollPaperOptionVisibility) {
		rollPaperOptionVisibility_ = rollPaperOptionVisibility;
		RaisePropertyChanged("RollPaperOptionVisibility");
	}

	// Definition of property "RollPaperOptionWindow"
	private RollPaperOptionWindowViewModel rollPaperOptionWindow_;
	/// <summary>
	/// Child window view-model obtained through RollPaperOptionWindowViewModelBase.ViewModelFrom.
	/// The setter writes the RollPaperOptionWindowPresentationModelLink behind it, or null when
	/// cleared.
	/// </summary>
	public RollPaperOptionWindowViewModel RollPaperOptionWindow {
		get { return rollPaperOptionWindow_;
}
		set {
			if (!object.Equals(rollPaperOptionWindow_, value)) {
				RollPaperOptionWindowChanged(value);
				// RollPaperOptionWindowChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.RollPaperOptionWindow = (GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink)value?.Link;
				}
			}
		}
	}

	/// <summary>
	/// Virtual like the other window Changed methods. An override sees both the setter path and the
	/// callback path.
	/// </summary>
	public virtual void RollPaperOptionWindowChanged(RollPaperOptionWindowViewModel rollPaperOptionWindow) {
		rollPaperOptionWindow_ = rollPaperOptionWindow;
		RaisePropertyChanged("RollPaperOptionWindow");
	}

	// Definition of property "IsSupportPrintQuality"
	private Visibility isSupportPrintQuality_ = Visibility.Collapsed;
	/// <summary>
	/// Despite the Is prefix it holds a Visibility, not a bool, so views can bind it straight to a
	/// Visibility property. The Collapsed default is replaced from the link during construction.
	/// </summary>
	public Visibility IsSupportPrintQuality {
		get { return isSupportPrintQuality_;
}
		set {
			if (!object.Equals(isSupportPrintQuality_, value)) {
				IsSupportPrintQualityChanged(value);
				// IsSupportPrintQualityChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.IsSupportPrintQuality = value;
				}
			}
		}
	}

	public void IsSupportPrintQualityChanged(Visibility isSupportPrintQuality) {
		isSupportPrintQuality_ = isSupportPrintQuality;
		RaisePropertyChanged("IsSupportPrintQuality");
	}

	// Definition of property "IsPrintQualityEnabled"
	private bool isPrintQualityEnabled_;
	/// <summary>
	/// Bool counterpart to the IsSupportPrintQuality visibility. The two are stored, notified and
	/// forwarded independently.
	/// </summary>
	public bool IsPrintQualityEnabled {
		get { return isPrintQualityEnabled_;
}
		set {
			if (!object.Equals(isPrintQualityEnabled_, value)) {
				IsPrintQualityEnabledChanged(value);
				// IsPrintQualityEnabledChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.IsPrintQualityEnabled = value;
				}
			}
		}
	}

	public void IsPrintQualityEnabledChanged(bool isPrintQualityEnabled) {
		isPrintQualityEnabled_ = isPrintQualityEnabled;
		RaisePropertyChanged("IsPrintQualityEnabled");
	}

	// Definition of property "PrintQualityItems"
	private ObservableCollection<DisplayPrintQualityInfoViewModel> printQualityItems_;
	/// <summary>
	/// Items are DisplayPrintQualityInfoViewModel wrappers, converted with that type's
	/// ViewModelsFrom and LinksFrom. The selection lives separately in CurrentPrintQualityIndex.
	/// </summary>
	public ObservableCollection<DisplayPrintQualityInfoViewModel> PrintQualityItems {
		get { return printQualityItems_;
}
		set {
			if (!object.Equals(printQualityItems_, value)) {
				PrintQualityItemsChanged(value);
				// PrintQualityItemsChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.PrintQualityItems = DisplayPrintQualityInfoViewModel.LinksFrom(value);
				}
			}
		}
	}

	public void PrintQualityItemsChanged(ObservableCollection<DisplayPrintQualityInfoViewModel> printQualityItems) {
		printQualityItems_ = printQualityItems;
		RaisePropertyChanged("PrintQualityItems");
	}

	// Definition of property "CurrentPrintQualityIndex"
	private int currentPrintQualityIndex_;
	/// <summary>
	/// Index into PrintQualityItems. object.Equals on boxed ints treats 0 and 0 as equal, so the
	/// repeat skips both the notification and the link write. Replacing PrintQualityItems does not
	/// reset this index here.
	/// </summary>
	public int CurrentPrintQualityIndex {
		get { return currentPrintQualityIndex_;
}
		set {
			if (!object.Equals(currentPrintQualityIndex_, value)) {
				CurrentPrintQualityIndexChanged(value);
				// CurrentPrintQualityIndexChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.CurrentPrintQualityIndex = value;
				}
			}
		}
	}

	public void CurrentPrintQualityIndexChanged(int currentPrintQualityIndex) {
		currentPrintQualityIndex_ = currentPrintQualityIndex;
		RaisePropertyChanged("CurrentPrintQualityIndex");
	}

	// Definition of property "CustomPrintQualityWindow"
	private CustomPrintQualityWindowViewModel customPrintQualityWindow_;
	/// <summary>
	/// OpenCustomPrintQualityWindowCommand only calls the link. This property changes only through
	/// its setter or when the presentation model reports a new window through
	/// CustomPrintQualityWindowChangedCallback.
	/// </summary>
	public CustomPrintQualityWindowViewModel CustomPrintQualityWindow {
		get { return customPrintQualityWindow_;
}
		set {
			if (!object.Equals(customPrintQualityWindow_, value)) {
				CustomPrintQualityWindowChanged(value);
				// CustomPrintQualityWindowChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.CustomPrintQualityWindow = (GALNENIA.ViewModel.Windows.CustomPrintQualityWindowPresentationModelLink)value?.Link;
				}
			}
		}
	}

	public virtual void CustomPrintQualityWindowChanged(CustomPrintQualityWindowViewModel customPrintQualityWindow) {
		customPrintQualityWindow_ = customPrintQualityWindow;
		RaisePropertyChanged("CustomPrintQualityWindow");
	}

	// Definition of property "IsClearCoatEnabled"
	private bool isClearCoatEnabled_;
	/// <summary>
	/// First of four clear-coat members: enable flag, visibility, list and index. Each has its own
	/// field, callback and link property, and this class does not keep them consistent with one
	/// another.
	/// </summary>
	public bool IsClearCoatEnabled {
		get { return isClearCoatEnabled_;
}
		set {
			if (!object.Equals(isClearCoatEnabled_, value)) {
				IsClearCoatEnabledChanged(value);
				// IsClearCoatEnabledChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.IsClearCoatEnabled = value;
				}
			}
		}
	}

	public void IsClearCoatEnabledChanged(bool isClearCoatEnabled) {
		isClearCoatEnabled_ = isClearCoatEnabled;
		RaisePropertyChanged("IsClearCoatEnabled");
	}

	// Definition of property "ClearCoatVisibility"
	private Visibility clearCoatVisibility_ = Visibility.Collapsed;
	/// <summary>
	/// Visibility with a Collapsed default that Initialize overwrites. It is forwarded to the link
	/// only when it differs from the stored value.
	/// </summary>
	public Visibility ClearCoatVisibility {
		get { return clearCoatVisibility_;
}
		set {
			if (!object.Equals(clearCoatVisibility_, value)) {
				ClearCoatVisibilityChanged(value);
				// ClearCoatVisibilityChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.ClearCoatVisibility = value;
				}
			}
		}
	}

	public void ClearCoatVisibilityChanged(Visibility clearCoatVisibility) {
		clearCoatVisibility_ = clearCoatVisibility;
		RaisePropertyChanged("ClearCoatVisibility");
	}

	// Definition of property "ClearCoats"
	private ObservableCollection<ClearCoatInfoViewModel> clearCoats_;
	/// <summary>
	/// Converted with ClearCoatInfoViewModel.ViewModelsFrom on the way in and LinksFrom on the way
	/// out. The chosen entry is identified by CurrentClearCoatIndex.
	/// </summary>
	public ObservableCollection<ClearCoatInfoViewModel> ClearCoats {
		get { return clearCoats_;
}
		set {
			if (!object.Equals(clearCoats_, value)) {
				ClearCoatsChanged(value);
				// ClearCoatsChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.ClearCoats = ClearCoatInfoViewModel.LinksFrom(value);
				}
			}
		}
	}

	public void ClearCoatsChanged(ObservableCollection<ClearCoatInfoViewModel> clearCoats) {
		clearCoats_ = clearCoats;
		RaisePropertyChanged("ClearCoats");
	}

	// Definition of property "CurrentClearCoatIndex"
	private int currentClearCoatIndex_;
	/// <summary>
	/// Position in ClearCoats passed through as an int. It stays as it is when ClearCoats is
	/// replaced.
	/// </summary>
	public int CurrentClearCoatIndex {
		get { return currentClearCoatIndex_;
}
		set {
			if (!object.Equals(currentClearCoatIndex_, value)) {
				CurrentClearCoatIndexChanged(value);
				// CurrentClearCoatIndexChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.CurrentClearCoatIndex = value;
				}
			}
		}
	}

	public void CurrentClearCoatIndexChanged(int currentClearCoatIndex) {
		currentClearCoatIndex_ = currentClearCoatIndex;
		RaisePropertyChanged("CurrentClearCoatIndex");
	}

	// Definition of property "IsCRPEnabled"
	private bool isCRPEnabled_;
	/// <summary>
	/// Enable flag of the CRP group. CrpVisibility, CrpSettingVisibility, UsingCRPState,
	/// IsCRPSettingEnabled and CrpSettingWindow are separate members with their own callbacks.
	/// </summary>
	public bool IsCRPEnabled {
		get { return isCRPEnabled_;
}
		set {
			if (!object.Equals(isCRPEnabled_, value)) {
				IsCRPEnabledChanged(value);
				// IsCRPEnabledChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.IsCRPEnabled = value;
				}
			}
		}
	}

	public void IsCRPEnabledChanged(bool isCRPEnabled) {
		isCRPEnabled_ = isCRPEnabled;
		RaisePropertyChanged("IsCRPEnabled");
	}

	// Definition of property "CRPVisibility"
	private Visibility crpVisibility_ = Visibility.Collapsed;
	/// <summary>
	/// The property is spelled Crp while the field comment uses CRP. The string passed to
	/// RaisePropertyChanged must match the property name CrpVisibility exactly, or bindings miss
	/// the update.
	/// </summary>
	public Visibility CrpVisibility {
		get { return crpVisibility_;
}
		set {
			if (!object.Equals(crpVisibility_, value)) {
				CrpVisibilityChanged(value);
				// CrpVisibilityChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.CrpVisibility = value;
				}
			}
		}
	}

	public void CrpVisibilityChanged(Visibility crpVisibility) {
		crpVisibility_ = crpVisibility;
		RaisePropertyChanged("CrpVisibility");
	}

	// Definition of property "CRPSettingVisibility"
	private Visibility crpSettingVisibility_ = Visibility.Collapsed;
	/// <summary>
	/// Second Visibility in the CRP group, independent of CrpVisibility. Hiding one does not change
	/// the other here.
	/// </summary>
	public Visibility CrpSettingVisibility {
		get { return crpSettingVisibility_;
}
		set {
			if (!object.Equals(crpSettingVisibility_, value)) {
				CrpSettingVisibilityChanged(value);
				// CrpSettingVisibilityChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.CrpSettingVisibility = value;
				}
			}
		}
	}

	public void CrpSettingVisibilityChanged(Visibility crpSettingVisibility) {
		crpSettingVisibility_ = crpSettingVisibility;
		RaisePropertyChanged("CrpSettingVisibility");
	}

	// Definition of property "UsingCRPState"
	private int usingCRPState_;
	/// <summary>
	/// Int state forwarded unchanged. This class gives its values no meaning and does no
	/// validation, so any int reaches the link.
	/// </summary>
	public int UsingCRPState {
		get { return usingCRPState_;
}
		set {
			if (!object.Equals(usingCRPState_, value)) {
				UsingCRPStateChanged(value);
				// UsingCRPStateChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.UsingCRPState = value;
				}
			}
		}
	}

	public void UsingCRPStateChanged(int usingCRPState) {
		usingCRPState_ = usingCRPState;
		RaisePropertyChanged("UsingCRPState");
	}


    //DRP Start
    public void UpdateCRPSettings(bool param)
    {
        // Has no property behind it. It changes nothing in this view-model; it only passes the
        // flag to link.UpdateCRPSettings, and does nothing once Dispose has set Link to null.
        GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
        if (link != null)
        {
            link.UpdateCRPSettings(param);
        }
    }

    // Definition of property "IsDRPEnabled"
    private bool isDRPEnabled_;
    /// <summary>
    /// The DRP group follows the CRP pattern, with an enable flag, a visibility, an int state and
    /// an Update method. It has no setting window or setting-enabled flag here.
    /// </summary>
    public bool IsDRPEnabled
    {
        get { return isDRPEnabled_; }
        set
        {
            if (!object.Equals(isDRPEnabled_, value))
            {
                IsDRPEnabledChanged(value);
                // IsDRPEnabledChanged() calls RaisePropertyChanged().

                // Bind model properties
                GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
                if (link != null)
                {
                    link.IsDRPEnabled = value;
                }
            }
        }
    }

    /// <summary>
    /// Raises the notification on every call, like the other Changed methods, even when the value
    /// is unchanged.
    /// </summary>
    public void IsDRPEnabledChanged(bool isDRPEnabled)
    {
        isDRPEnabled_ = isDRPEnabled;
        RaisePropertyChanged("IsDRPEnabled");
    }

    // Definition of property "DRPVisibility"
    private Visibility drpVisibility_ = Visibility.Hidden;
    /// <summary>
    /// Defaults to Visibility.Hidden rather than Collapsed. Either way, Initialize replaces it with
    /// link.DrpVisibility during construction.
    /// </summary>
    public Visibility DrpVisibility
    {
        get { return drpVisibility_; }
        set
        {
            if (!object.Equals(drpVisibility_, value))
            {
                DrpVisibilityChanged(value);
                // DrpVisibilityChanged() calls RaisePropertyChanged().

                // Bind model properties
                GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
                if (link != null)
                {
                    link.DrpVisibility = value;
                }
            }
        }
    }

    public void DrpVisibilityChanged(Visibility drpVisibility)
    {
        drpVisibility_ = drpVisibility;
        RaisePropertyChanged("DrpVisibility");
    }


	// Definition of property "UsingDRPState"
	private int usingDRPState_;
    /// <summary>
    /// Passes any int through to link.UsingDRPState without range checks, the same way
    /// UsingCRPState does.
    /// </summary>
    public int UsingDRPState
    {
        get { return usingDRPState_; }
        set
        {
            if (!object.Equals(usingDRPState_, value))
            {
                UsingDRPStateChanged(value);
                // UsingDRPStateChanged() calls RaisePropertyChanged().

                // Bind model properties
                GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
                if (link != null)
                {
                    link.UsingDRPState = value;
                }
            }
        }
    }

    public void UsingDRPStateChanged(int usingDRPState)
    {
        usingDRPState_ = usingDRPState;
        RaisePropertyChanged("UsingDRPState");
    }
    //DRP End

    // Definition of property "CRPSettingWindow"
    private CRPSettingWindowViewModel crpSettingWindow_;
	/// <summary>
	/// Window view-model for CRP settings. OpenCrpSettingWindowCommand asks the link to open a
	/// window; this property follows whatever window object the presentation model reports.
	/// </summary>
	public CRPSettingWindowViewModel CrpSettingWindow {
		get { return crpSettingWindow_;
}
		set {
			if (!object.Equals(crpSettingWindow_, value)) {
				CrpSettingWindowChanged(value);
				// CrpSettingWindowChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.CrpSettingWindow = (GALNENIA.ViewModel.Windows.CRPSettingWindowPresentationModelLink)value?.Link;
				}
			}
		}
	}

	public virtual void CrpSettingWindowChanged(CRPSettingWindowViewModel crpSettingWindow) {
		crpSettingWindow_ = crpSettingWindow;
		RaisePropertyChanged("CrpSettingWindow");
	}

	// Definition of property "IsRotate90AngleEnabled"
	private bool isRotate90AngleEnabled_;
	/// <summary>
	/// No setter, so it changes only through IsRotate90AngleEnabledChanged, normally from the
	/// presentation model's callback.
	/// </summary>
	public bool IsRotate90AngleEnabled {
		get { return isRotate90AngleEnabled_;
}
	}

	public void IsRotate90AngleEnabledChanged(bool isRotate90AngleEnabled) {
		isRotate90AngleEnabled_ = isRotate90AngleEnabled;
		RaisePropertyChanged("IsRotate90AngleEnabled");
	}

	// Definition of property "Rotate90AngleVisibility"
	private Visibility rotate90AngleVisibility_ = Visibility.Collapsed;
	/// <summary>
	/// Read-only Visibility, updated only through Rotate90AngleVisibilityChanged. Its Collapsed
	/// default is replaced during construction.
	/// </summary>
	public Visibility Rotate90AngleVisibility {
		get { return rotate90AngleVisibility_;
}
	}

	public void Rotate90AngleVisibilityChanged(Visibility rotate90AngleVisibility) {
		rotate90AngleVisibility_ = rotate90AngleVisibility;
		RaisePropertyChanged("Rotate90AngleVisibility");
	}

	// Definition of property "IsRotate90Angle"
	private bool isRotate90Angle_;
	/// <summary>
	/// Settable counterpart of the read-only IsRotate90AngleEnabled. This class does not refuse a
	/// write when that flag is false, so the link receives it either way.
	/// </summary>
	public bool IsRotate90Angle {
		get { return isRotate90Angle_;
}
		set {
			if (!object.Equals(isRotate90Angle_, value)) {
				IsRotate90AngleChanged(value);
				// IsRotate90AngleChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.IsRotate90Angle = value;
				}
			}
		}
	}

	public void IsRotate90AngleChanged(bool isRotate90Angle) {
		isRotate90Angle_ = isRotate90Angle;
		RaisePropertyChanged("IsRotate90Angle");
	}

	// Definition of property "IsFitRoll"
	private bool isFitRoll_;
	/// <summary>
	/// Bool forwarded to link.IsFitRoll. Its companions IsFitRollEnabled and FitRollVisibility are
	/// read-only here.
	/// </summary>
	public bool IsFitRoll {
		get { return isFitRoll_;
}
		set {
			if (!object.Equals(isFitRoll_, value)) {
				IsFitRollChanged(value);
				// IsFitRollChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.IsFitRoll = value;
				}
			}
		}
	}

	public void IsFitRollChanged(bool isFitRoll) {
		isFitRoll_ = isFitRoll;
		RaisePropertyChanged("IsFitRoll");
	}

	// Definition of property "IsCRPSettingEnabled"
	private bool isCRPSettingEnabled_;
	/// <summary>
	/// Writable CRP setting flag. It is independent of IsCRPEnabled in this class.
	/// </summary>
	public bool IsCRPSettingEnabled {
		get { return isCRPSettingEnabled_;
}
		set {
			if (!object.Equals(isCRPSettingEnabled_, value)) {
				IsCRPSettingEnabledChanged(value);
				// IsCRPSettingEnabledChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.IsCRPSettingEnabled = value;
				}
			}
		}
	}

	public void IsCRPSettingEnabledChanged(bool isCRPSettingEnabled) {
		isCRPSettingEnabled_ = isCRPSettingEnabled;
		RaisePropertyChanged("IsCRPSettingEnabled");
	}

	// Definition of property "FitRollVisibility"
	private Visibility fitRollVisibility_ = Visibility.Collapsed;
	/// <summary>
	/// Read-only Visibility with no setter. Bindings see changes only when FitRollVisibilityChanged
	/// is called.
	/// </summary>
	public Visibility FitRollVisibility {
		get { return fitRollVisibility_;
}
	}

	public void FitRollVisibilityChanged(Visibility fitRollVisibility) {
		fitRollVisibility_ = fitRollVisibility;
		RaisePropertyChanged("FitRollVisibility");
	}

	// Definition of property "IsFitRollEnabled"
	private bool isFitRollEnabled_;
	/// <summary>
	/// Read-only enable flag for fit roll. A view can read it, but only the Changed method, driven
	/// by the callback, alters it.
	/// </summary>
	public bool IsFitRollEnabled {
		get { return isFitRollEnabled_;
}
	}

	public void IsFitRollEnabledChanged(bool isFitRollEnabled) {
		isFitRollEnabled_ = isFitRollEnabled;
		RaisePropertyChanged("IsFitRollEnabled");
	}

	// Definition of property "LayoutPaperRectSize_100mm"
	private SizeViewModel layoutPaperRectSize_100mm_;
	/// <summary>
	/// SizeViewModel that wraps a SizePresentationModelLink. The full name, suffix included, must
	/// stay identical in the property, the notification string and the link member.
	/// </summary>
	public SizeViewModel LayoutPaperRectSize_100mm {
		get { return layoutPaperRectSize_100mm_;
}
		set {
			if (!object.Equals(layoutPaperRectSize_100mm_, value)) {
				LayoutPaperRectSize_100mmChanged(value);
				// LayoutPaperRectSize_100mmChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.LayoutPaperRectSize_100mm = (GALNENIA.ViewModel.SizePresentationModelLink)value?.Link;
				}
			}
		}
	}

	/// <summary>
	/// Replaces the whole SizeViewModel reference. Edits inside the existing SizeViewModel do not
	/// raise this property's notification.
	/// </summary>
	public void LayoutPaperRectSize_100mmChanged(SizeViewModel layoutPaperRectSize_100mm) {
		layoutPaperRectSize_100mm_ = layoutPaperRectSize_100mm;
		RaisePropertyChanged("LayoutPaperRectSize_100mm");
	}

	// Definition of property "SelectMediaTypeWindow"
	private SelectMediaTypeWindowViewModel selectMediaTypeWindow_;
	/// <summary>
	/// Child window view-model resolved with SelectMediaTypeWindowViewModelBase.ViewModelFrom. It
	/// is paired with OpenSelectMediaTypeWindowCommand, which only calls the link.
	/// </summary>
	public SelectMediaTypeWindowViewModel SelectMediaTypeWindow {
		get { return selectMediaTypeWindow_;
}
		set {
			if (!object.Equals(selectMediaTypeWindow_, value)) {
				SelectMediaTypeWindowChanged(value);
				// SelectMediaTypeWindowChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.SelectMediaTypeWindow = (GALNENIA.ViewModel.Windows.SelectMediaTypeWindowPresentationModelLink)value?.Link;
				}
			}
		}
	}

	public virtual void SelectMediaTypeWindowChanged(SelectMediaTypeWindowViewModel selectMediaTypeWindow) {
		selectMediaTypeWindow_ = selectMediaTypeWindow;
		RaisePropertyChanged("SelectMediaTypeWindow");
	}

	// Definition of property "ProgressWindow"
	private ProgressWindowViewModel progressWindow_;
	/// <summary>
	/// Progress window view-model. OpenProgressWindowCommand asks the link to open it, and the
	/// object here follows the presentation model through the callback.
	/// </summary>
	public ProgressWindowViewModel ProgressWindow {
		get { return progressWindow_;
}
		set {
			if (!object.Equals(progressWindow_, value)) {
				ProgressWindowChanged(value);
				// ProgressWindowChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.ProgressWindow = (GALNENIA.ViewModel.Windows.ProgressWindowPresentationModelLink)value?.Link;
				}
			}
		}
	}

	public virtual void ProgressWindowChanged(ProgressWindowViewModel progressWindow) {
		progressWindow_ = progressWindow;
		RaisePropertyChanged("ProgressWindow");
	}

	// Definition of property "RollPaperSizeVisibility"
	private Visibility rollPaperSizeVisibility_ = Visibility.Hidden;
	/// <summary>
	/// Read-only Visibility whose initializer is Hidden. The link's value replaces it during
	/// construction.
	/// </summary>
	public Visibility RollPaperSizeVisibility {
		get { return rollPaperSizeVisibility_;
}
	}

	public void RollPaperSizeVisibilityChanged(Visibility rollPaperSizeVisibility) {
		rollPaperSizeVisibility_ = rollPaperSizeVisibility;
		RaisePropertyChanged("RollPaperSizeVisibility");
	}

	// Definition of property "CurrentRollPaperSizeLabel"
	private string currentRollPaperSizeLabel_;
	/// <summary>
	/// Label string taken from the link as is, null included. It has no setter, so views display it
	/// but cannot change it.
	/// </summary>
	public string CurrentRollPaperSizeLabel {
		get { return currentRollPaperSizeLabel_;
}
	}

	public void CurrentRollPaperSizeLabelChanged(string currentRollPaperSizeLabel) {
		currentRollPaperSizeLabel_ = currentRollPaperSizeLabel;
		RaisePropertyChanged("CurrentRollPaperSizeLabel");
	}

	// Definition of property "CurrentRollPaperIndex"
	private int currentRollPaperIndex_;
	/// <summary>
	/// Index the view can set, forwarded to link.CurrentRollPaperIndex. Nothing here checks it
	/// against RollPaperOptions.
	/// </summary>
	public int CurrentRollPaperIndex {
		get { return currentRollPaperIndex_;
}
		set {
			if (!object.Equals(currentRollPaperIndex_, value)) {
				CurrentRollPaperIndexChanged(value);
				// CurrentRollPaperIndexChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.CurrentRollPaperIndex = value;
				}
			}
		}
	}

	public void CurrentRollPaperIndexChanged(int currentRollPaperIndex) {
		currentRollPaperIndex_ = currentRollPaperIndex;
		RaisePropertyChanged("CurrentRollPaperIndex");
	}

	// Definition of property "IsPaperSizeVisibility"
	private Visibility isPaperSizeVisibility_ = Visibility.Collapsed;
	/// <summary>
	/// Holds a Visibility despite the Is prefix. It is writable and forwarded to the link.
	/// </summary>
	public Visibility IsPaperSizeVisibility {
		get { return isPaperSizeVisibility_;
}
		set {
			if (!object.Equals(isPaperSizeVisibility_, value)) {
				IsPaperSizeVisibilityChanged(value);
				// IsPaperSizeVisibilityChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.IsPaperSizeVisibility = value;
				}
			}
		}
	}

	public void IsPaperSizeVisibilityChanged(Visibility isPaperSizeVisibility) {
		isPaperSizeVisibility_ = isPaperSizeVisibility;
		RaisePropertyChanged("IsPaperSizeVisibility");
	}

	// Definition of property "IsRollPaperWidthVisibility"
	private Visibility isRollPaperWidthVisibility_ = Visibility.Collapsed;
	/// <summary>
	/// Writable Visibility, forwarded to link.IsRollPaperWidthVisibility when it differs from the
	/// stored value.
	/// </summary>
	public Visibility IsRollPaperWidthVisibility {
		get { return isRollPaperWidthVisibility_;
}
		set {
			if (!object.Equals(isRollPaperWidthVisibility_, value)) {
				IsRollPaperWidthVisibilityChanged(value);
				// IsRollPaperWidthVisibilityChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.IsRollPaperWidthVisibility = value;
				}
			}
		}
	}

	public void IsRollPaperWidthVisibilityChanged(Visibility isRollPaperWidthVisibility) {
		isRollPaperWidthVisibility_ = isRollPaperWidthVisibility;
		RaisePropertyChanged("IsRollPaperWidthVisibility");
	}

	// Definition of property "RollPaperOptions"
	private ObservableCollection<string> rollPaperOptions_;
	/// <summary>
	/// Read-only list of strings. Unlike the other collections there is no view-model conversion:
	/// the field holds the collection link.RollPaperOptions returned, without copying it.
	/// </summary>
	public ObservableCollection<string> RollPaperOptions {
		get { return rollPaperOptions_;
}
	}

	public void RollPaperOptionsChanged(ObservableCollection<string> rollPaperOptions) {
		rollPaperOptions_ = rollPaperOptions;
		RaisePropertyChanged("RollPaperOptions");
	}

	// Definition of property "IsBorderlessPrintVisibility"
	private Visibility isBorderlessPrintVisibility_ = Visibility.Collapsed;
	/// <summary>
	/// Writable Visibility, stored and forwarded independently of the bool IsBorderlessPrint and
	/// its enable flags.
	/// </summary>
	public Visibility IsBorderlessPrintVisibility {
		get { return isBorderlessPrintVisibility_;
}
		set {
			if (!object.Equals(isBorderlessPrintVisibility_, value)) {
				IsBorderlessPrintVisibilityChanged(value);
				// IsBorderlessPrintVisibilityChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.IsBorderlessPrintVisibility = value;
				}
			}
		}
	}

	public void IsBorderlessPrintVisibilityChanged(Visibility isBorderlessPrintVisibility) {
		isBorderlessPrintVisibility_ = isBorderlessPrintVisibility;
		RaisePropertyChanged("IsBorderlessPrintVisibility");
	}

	// Definition of property "CurrentPrintPurposeIndex"
	private int currentPrintPurposeIndex_;
	/// <summary>
	/// Index into PrintPurposes, forwarded to the link. Its setter reaches the presentation model,
	/// unlike those of the two print purpose members after PrintPurposes.
	/// </summary>
	public int CurrentPrintPurposeIndex {
		get { return currentPrintPurposeIndex_;
}
		set {
			if (!object.Equals(currentPrintPurposeIndex_, value)) {
				CurrentPrintPurposeIndexChanged(value);
				// CurrentPrintPurposeIndexChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.CurrentPrintPurposeIndex = value;
				}
			}
		}
	}

	public void CurrentPrintPurposeIndexChanged(int currentPrintPurposeIndex) {
		currentPrintPurposeIndex_ = currentPrintPurposeIndex;
		RaisePropertyChanged("CurrentPrintPurposeIndex");
	}

	// Definition of property "PrintPurposes"
	private ObservableCollection<PrintPurposeSettingViewModel> printPurposes_;
	/// <summary>
	/// Collection converted with PrintPurposeSettingViewModel.ViewModelsFrom and LinksFrom. It is
	/// compared by reference like the other ObservableCollection properties.
	/// </summary>
	public ObservableCollection<PrintPurposeSettingViewModel> PrintPurposes {
		get { return printPurposes_;
}
		set {
			if (!object.Equals(printPurposes_, value)) {
				PrintPurposesChanged(value);
				// PrintPurposesChanged() calls RaisePropertyChanged().

				// Bind model properties
				GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
				if (link != null) {
					link.PrintPurposes = PrintPurposeSettingViewModel.LinksFrom(value);
				}
			}
		}
	}

	public void PrintPurposesChanged(ObservableCollection<PrintPurposeSettingViewModel> printPurposes) {
		printPurposes_ = printPurposes;
		RaisePropertyChanged("PrintPurposes");
	}

	// Definition of property "PrintPurposeVisibility"
	private Visibility printPurposeVisibility_ = Visibility.Collapsed;
	/// <summary>
	/// Unlike most setters here, this one does not write to the link. A change made from the view
	/// stays in this object until PrintPurposeVisibilityChangedCallback overwrites it with the
	/// presentation model's value.
	/// </summary>
	public Visibility PrintPurposeVisibility {
		get { return printPurposeVisibility_;
}
		set {
			if (!object.Equals(printPurposeVisibility_, value)) {
				PrintPurposeVisibilityChanged(value);
				// PrintPurposeVisibilityChanged() calls RaisePropertyChanged().
			}
		}
	}

	public void PrintPurposeVisibilityChanged(Visibility printPurposeVisibility) {
		printPurposeVisibility_ = printPurposeVisibility;
		RaisePropertyChanged("PrintPurposeVisibility");
	}

	// Definition of property "IsPrintPurposeEnabled"
	private bool isPrintPurposeEnabled_;
	/// <summary>
	/// Also updates only this view-model. The presentation model can still change it through
	/// IsPrintPurposeEnabledChangedCallback, but values set here do not flow back.
	/// </summary>
	public bool IsPrintPurposeEnabled {
		get { return isPrintPurposeEnabled_;
}
		set {
			if (!object.Equals(isPrintPurposeEnabled_, value)) {
				IsPrintPurposeEnabledChanged(value);
				// IsPrintPurposeEnabledChanged() calls RaisePropertyChanged().
			}
		}
	}

	public void IsPrintPurposeEnabledChanged(bool isPrintPurposeEnabled) {
		isPrintPurposeEnabled_ = isPrintPurposeEnabled;
		RaisePropertyChanged("IsPrintPurposeEnabled");
	}

	// Definition of command "ShowPaperSizeSettingWindowCommand"
	private RelayCommand showPaperSizeSettingWindowCommand_;
	/// <summary>
	/// Created on first read and cached in the field, so every binding gets the same RelayCommand
	/// instance. Only an execute delegate is supplied.
	/// </summary>
	public RelayCommand ShowPaperSizeSettingWindowCommand {
		get { return
			showPaperSizeSettingWindowCommand_ ??
			(showPaperSizeSettingWindowCommand_ = new RelayCommand(ShowPaperSizeSettingWindowExecute));
		}
	}

	/// <summary>
	/// The command parameter is ignored because the link method takes no arguments. Whatever the
	/// presentation model uses cannot come from this call.
	/// </summary>
	protected void ShowPaperSizeSettingWindowExecute(Object param) {
		// Call the presentation model to exec this command
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
		if (link != null) {
			link.ShowPaperSizeSettingWindow();
		}
	}

	// Definition of command "ShowRollPaperOptionCommand"
	private RelayCommand showRollPaperOptionCommand_;
	/// <summary>
	/// Lazily created like the other commands. Dispose disposes it and clears the field, so a read
	/// after disposal builds a new one.
	/// </summary>
	public RelayCommand ShowRollPaperOptionCommand {
		get { return
			showRollPaperOptionCommand_ ??
			(showRollPaperOptionCommand_ = new RelayCommand(ShowRollPaperOptionExecute));
		}
	}

	/// <summary>
	/// Forwards to link.ShowRollPaperOption only while Link is set; after Dispose the call does
	/// nothing.
	/// </summary>
	protected void ShowRollPaperOptionExecute(Object param) {
		// Call the presentation model to exec this command
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
		if (link != null) {
			link.ShowRollPaperOption();
		}
	}

	// Definition of command "SelectedMediaTypeCommand"
	private RelayCommand selectedMediaTypeCommand_;
	/// <summary>
	/// Setters write to the link before returning. So if the view fires this after changing
	/// CurrentMediaType, the link already holds the new selection when SelectedMediaType runs.
	/// </summary>
	public RelayCommand SelectedMediaTypeCommand {
		get { return
			selectedMediaTypeCommand_ ??
			(selectedMediaTypeCommand_ = new RelayCommand(SelectedMediaTypeExecute));
		}
	}

	/// <summary>
	/// Passes nothing to the link; the parameter from the view is discarded.
	/// </summary>
	protected void SelectedMediaTypeExecute(Object param) {
		// Call the presentation model to exec this command
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
		if (link != null) {
			link.SelectedMediaType();
		}
	}

	// Definition of command "SelectedPaperSizeCommand"
	private RelayCommand selectedPaperSizeCommand_;
	/// <summary>
	/// Cached RelayCommand for the paper size selection. It follows the same lazy pattern as the
	/// others.
	/// </summary>
	public RelayCommand SelectedPaperSizeCommand {
		get { return
			selectedPaperSizeCommand_ ??
			(selectedPaperSizeCommand_ = new RelayCommand(SelectedPaperSizeExecute));
		}
	}

	/// <summary>
	/// Calls link.SelectedPaperSize without arguments. The current paper size reaches the link only
	/// through the CurrentPaperSize setter.
	/// </summary>
	protected void SelectedPaperSizeExecute(Object param) {
		// Call the presentation model to exec this command
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
		if (link != null) {
			link.SelectedPaperSize();
		}
	}

	// Definition of command "SelectedInputBinCommand"
	private RelayCommand selectedInputBinCommand_;
	/// <summary>
	/// Cached command for the input bin selection.
	/// </summary>
	public RelayCommand SelectedInputBinCommand {
		get { return
			selectedInputBinCommand_ ??
			(selectedInputBinCommand_ = new RelayCommand(SelectedInputBinExecute));
		}
	}

	/// <summary>
	/// The selected bin is not passed. The link sees CurrentInputBinIndex only through earlier
	/// setter writes.
	/// </summary>
	protected void SelectedInputBinExecute(Object param) {
		// Call the presentation model to exec this command
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
		if (link != null) {
			link.SelectedInputBin();
		}
	}

	// Definition of command "SelectedPrintQualityCommand"
	private RelayCommand selectedPrintQualityCommand_;
	/// <summary>
	/// Cached command for the print quality selection.
	/// </summary>
	public RelayCommand SelectedPrintQualityCommand {
		get { return
			selectedPrintQualityCommand_ ??
			(selectedPrintQualityCommand_ = new RelayCommand(SelectedPrintQualityExecute));
		}
	}

	/// <summary>
	/// Calls link.SelectedPrintQuality, which gets no argument; CurrentPrintQualityIndex is sent
	/// separately by its setter.
	/// </summary>
	protected void SelectedPrintQualityExecute(Object param) {
		// Call the presentation model to exec this command
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
		if (link != null) {
			link.SelectedPrintQuality();
		}
	}

	// Definition of command "SelectMediaTypeByInputBinCommand"
	private RelayCommand selectMediaTypeByInputBinCommand_;
	/// <summary>
	/// Cached command whose execute method calls link.SelectMediaTypeByInputBin.
	/// </summary>
	public RelayCommand SelectMediaTypeByInputBinCommand {
		get { return
			selectMediaTypeByInputBinCommand_ ??
			(selectMediaTypeByInputBinCommand_ = new RelayCommand(SelectMediaTypeByInputBinExecute));
		}
	}

	/// <summary>
	/// Like the other commands, it passes nothing. The link has only what earlier setters or its
	/// own state provide.
	/// </summary>
	protected void SelectMediaTypeByInputBinExecute(Object param) {
		// Call the presentation model to exec this command
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
		if (link != null) {
			link.SelectMediaTypeByInputBin();
		}
	}

    /// <summary>
    /// DRP counterpart of UpdateCRPSettings. It changes no field here and only forwards the flag,
    /// and does nothing after Dispose has cleared Link.
    /// </summary>
    public void UpdateDRPSettings(bool param)
    {
        GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
        if (link != null)
        {
            link.UpdateDRPSettings(param);
        }
    }

    // Definition of command "OpenPaperSizeSettingWindowCommand"
    private RelayCommand openPaperSizeSettingWindowCommand_;
	/// <summary>
	/// Separate from ShowPaperSizeSettingWindowCommand and calls a different link method. This
	/// class treats the two the same apart from the method they invoke.
	/// </summary>
	public RelayCommand OpenPaperSizeSettingWindowCommand {
		get { return
			openPaperSizeSettingWindowCommand_ ??
			(openPaperSizeSettingWindowCommand_ = new RelayCommand(OpenPaperSizeSettingWindowExecute));
		}
	}

	/// <summary>
	/// Calls link.OpenPaperSizeSettingWindow. The PaperSizeSettingWindow property is not changed
	/// here.
	/// </summary>
	protected void OpenPaperSizeSettingWindowExecute(Object param) {
		// Call the presentation model to exec this command
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
		if (link != null) {
			link.OpenPaperSizeSettingWindow();
		}
	}

	// Definition of command "OpenRollPaperOptionWindowCommand"
	private RelayCommand openRollPaperOptionWindowCommand_;
	/// <summary>
	/// Cached command for opening the roll paper option window.
	/// </summary>
	public RelayCommand OpenRollPaperOptionWindowCommand {
		get { return
			openRollPaperOptionWindowCommand_ ??
			(openRollPaperOptionWindowCommand_ = new RelayCommand(OpenRollPaperOptionWindowExecute));
		}
	}

	/// <summary>
	/// Only asks the link. RollPaperOptionWindow updates later, if at all, through its callback.
	/// </summary>
	protected void OpenRollPaperOptionWindowExecute(Object param) {
		// Call the presentation model to exec this command
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
		if (link != null) {
			link.OpenRollPaperOptionWindow();
		}
	}

	// Definition of command "OpenCustomPrintQualityWindowCommand"
	private RelayCommand openCustomPrintQualityWindowCommand_;
	/// <summary>
	/// Cached command for opening the custom print quality window.
	/// </summary>
	public RelayCommand OpenCustomPrintQualityWindowCommand {
		get { return
			openCustomPrintQualityWindowCommand_ ??
			(openCustomPrintQualityWindowCommand_ = new RelayCommand(OpenCustomPrintQualityWindowExecute));
		}
	}

	/// <summary>
	/// Forwards to link.OpenCustomPrintQualityWindow and changes no view-model state.
	/// </summary>
	protected void OpenCustomPrintQualityWindowExecute(Object param) {
		// Call the presentation model to exec this command
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
		if (link != null) {
			link.OpenCustomPrintQualityWindow();
		}
	}

	// Definition of command "OpenCrpSettingWindowCommand"
	private RelayCommand openCrpSettingWindowCommand_;
	/// <summary>
	/// Cached command for opening the CRP setting window.
	/// </summary>
	public RelayCommand OpenCrpSettingWindowCommand {
		get { return
			openCrpSettingWindowCommand_ ??
			(openCrpSettingWindowCommand_ = new RelayCommand(OpenCrpSettingWindowExecute));
		}
	}

	/// <summary>
	/// Calls link.OpenCrpSettingWindow. CrpSettingWindow is not assigned here.
	/// </summary>
	protected void OpenCrpSettingWindowExecute(Object param) {
		// Call the presentation model to exec this command
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
		if (link != null) {
			link.OpenCrpSettingWindow();
		}
	}

	// Definition of command "OpenSelectMediaTypeWindowCommand"
	private RelayCommand openSelectMediaTypeWindowCommand_;
	/// <summary>
	/// Cached command for opening the media type selection window.
	/// </summary>
	public RelayCommand OpenSelectMediaTypeWindowCommand {
		get { return
			openSelectMediaTypeWindowCommand_ ??
			(openSelectMediaTypeWindowCommand_ = new RelayCommand(OpenSelectMediaTypeWindowExecute));
		}
	}

	/// <summary>
	/// Forwards to link.OpenSelectMediaTypeWindow only while Link is non-null.
	/// </summary>
	protected void OpenSelectMediaTypeWindowExecute(Object param) {
		// Call the presentation model to exec this command
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
		if (link != null) {
			link.OpenSelectMediaTypeWindow();
		}
	}

	// Definition of command "OpenProgressWindowCommand"
	private RelayCommand openProgressWindowCommand_;
	/// <summary>
	/// Cached command for opening the progress window.
	/// </summary>
	public RelayCommand OpenProgressWindowCommand {
		get { return
			openProgressWindowCommand_ ??
			(openProgressWindowCommand_ = new RelayCommand(OpenProgressWindowExecute));
		}
	}

	/// <summary>
	/// Forwards to link.OpenProgressWindow. Like every Execute here, it ignores param.
	/// </summary>
	protected void OpenProgressWindowExecute(Object param) {
		// Call the presentation model to exec this command
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link = (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)Link;
		if (link != null) {
			link.OpenProgressWindow();
		}
	}


	/// <summary>
	/// The only constructor. It wraps the native presentation model pointer in a new link and
	/// copies the link's state; the pointer is not checked here. ConstructedCallback passes the
	/// IntPtr it receives to the derived PrintSettingsAreaViewModel constructor.
	/// </summary>
	public PrintSettingsAreaViewModelBase(System.IntPtr presentationModel)
		{
			// Generate a link class instance between ViewModel and
			// PM (Presentation Model). The first argument <presentationModel> is the
			// pointer to the PM in the lower layer.
			GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link =
			new GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink(presentationModel);

			// Initialize the link class
			Initialize(link);
		}

	/// <summary>
	/// Link and CallbackData are set first. ViewModelFrom(link) finds the instance through
	/// link.CallbackData, so from then on this link resolves back to this object. Fields are
	/// assigned directly rather than through setters, so construction raises no PropertyChanged and
	/// writes nothing back to the link. Nested objects and lists are resolved through each type's
	/// ViewModelFrom or ViewModelsFrom.
	/// </summary>
	private void Initialize(GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link)
		{
			// Store the link class instance
			Link = link;

			// ViewModel has a callback data
			// which is used to identfy the linked ViewModel on callback.
			// Allocate a callback data for this ViewModel.
			link.CallbackData = AllocCallbackData(this, link);

				// Property "IsExpanded"
				isExpanded_ = link.IsExpanded;

				// Property "MediaTypeItems"
				mediaTypeItems_ = MediaTypeDataViewModel.ViewModelsFrom(link.MediaTypeItems);

				// Property "CurrentMediaType"
				currentMediaType_ = MediaTypeDataViewModel.ViewModelFrom(link.CurrentMediaType);

				// Property "PaperSizeItems"
				paperSizeItems_ = PaperSizeDataViewModelBase.ViewModelsFrom(link.PaperSizeItems);

				// Property "CurrentPaperSize"
				currentPaperSize_ = PaperSizeDataViewModelBase.ViewModelFrom(link.CurrentPaperSize);

				// Property "IsPaperSizeEnabled"
				isPaperSizeEnabled_ = link.IsPaperSizeEnabled;

				// Property "PaperSizeSettingWindow"
				paperSizeSettingWindow_ = PaperSizeSettingWindowViewModelBase.ViewModelFrom(link.PaperSizeSettingWindow);

				// Property "IsBorderlessPrint"
				isBorderlessPrint_ = link.IsBorderlessPrint;

				// Property "IsBorderlessPrintEnabled"
				isBorderlessPrintEnabled_ = link.IsBorderlessPrintEnabled;

				// Property "IsGWBorderlessPrintEnabled"
				isGWBorderlessPrintEnabled_ = link.IsGWBorderlessPrintEnabled;

				// Property "InputBins"
				inputBins_ = InputBinViewModel.ViewModelsFrom(link.InputBins);

				// Property "CurrentInputBinIndex"
				currentInputBinIndex_ = link.CurrentInputBinIndex;

				// Property "IsRollPaperOptionEnabled"
				isRollPaperOptionEnabled_ = link.IsRollPaperOptionEnabled;

				// Property "RollPaperOptionVisibility"
				rollPaperOptionVisibility_ = link.RollPaperOptionVisibility;

				// Property "RollPaperOptionWindow"
				rollPaperOptionWindow_ = RollPaperOptionWindowViewModelBase.ViewModelFrom(link.RollPaperOptionWindow);

				// Property "IsSupportPrintQuality"
				isSupportPrintQuality_ = link.IsSupportPrintQuality;

				// Property "IsPrintQualityEnabled"
				isPrintQualityEnabled_ = link.IsPrintQualityEnabled;

				// Property "PrintQualityItems"
				printQualityItems_ = DisplayPrintQualityInfoViewModel.ViewModelsFrom(link.PrintQualityItems);

				// Property "CurrentPrintQualityIndex"
				currentPrintQualityIndex_ = link.CurrentPrintQualityIndex;

				// Property "CustomPrintQualityWindow"
				customPrintQualityWindow_ = CustomPrintQualityWindowViewModelBase.ViewModelFrom(link.CustomPrintQualityWindow);

				// Property "IsClearCoatEnabled"
				isClearCoatEnabled_ = link.IsClearCoatEnabled;

				// Property "ClearCoatVisibility"
				clearCoatVisibility_ = link.ClearCoatVisibility;

				// Property "ClearCoats"
				clearCoats_ = ClearCoatInfoViewModel.ViewModelsFrom(link.ClearCoats);

				// Property "CurrentClearCoatIndex"
				currentClearCoatIndex_ = link.CurrentClearCoatIndex;

				// Property "IsCRPEnabled"
				isCRPEnabled_ = link.IsCRPEnabled;

				// Property "CrpVisibility"
				crpVisibility_ = link.CrpVisibility;

				// Property "CrpSettingVisibility"
				crpSettingVisibility_ = link.CrpSettingVisibility;

				// Property "UsingCRPState"
				usingCRPState_ = link.UsingCRPState;

                //DRP Start
                // Property "IsDRPEnabled"
                isDRPEnabled_ = link.IsDRPEnabled;

                // Property "DrpVisibility"
                drpVisibility_ = link.DrpVisibility;

                // Property "UsingDRPState"
                usingDRPState_ = link.UsingDRPState;
                //DRP End

                // Property "CRPSettingWindow"
                crpSettingWindow_ = CRPSettingWindowViewModelBase.ViewModelFrom(link.CrpSettingWindow);

				// Property "IsRotate90AngleEnabled"
				isRotate90AngleEnabled_ = link.IsRotate90AngleEnabled;

				// Property "Rotate90AngleVisibility"
				rotate90AngleVisibility_ = link.Rotate90AngleVisibility;

				// Property "IsRotate90Angle"
				isRotate90Angle_ = link.IsRotate90Angle;

				// Property "IsFitRoll"
				isFitRoll_ = link.IsFitRoll;

				// Property "IsCRPSettingEnabled"
				isCRPSettingEnabled_ = link.IsCRPSettingEnabled;

				// Property "FitRollVisibility"
				fitRollVisibility_ = link.FitRollVisibility;

				// Property "IsFitRollEnabled"
				isFitRollEnabled_ = link.IsFitRollEnabled;

				// Property "LayoutPaperRectSize_100mm"
				layoutPaperRectSize_100mm_ = SizeViewModel.ViewModelFrom(link.LayoutPaperRectSize_100mm);

				// Property "SelectMediaTypeWindow"
				selectMediaTypeWindow_ = SelectMediaTypeWindowViewModelBase.ViewModelFrom(link.SelectMediaTypeWindow);

				// Property "ProgressWindow"
				progressWindow_ = ProgressWindowViewModelBase.ViewModelFrom(link.ProgressWindow);

				// Property "RollPaperSizeVisibility"
				rollPaperSizeVisibility_ = link.RollPaperSizeVisibility;

				// Property "CurrentRollPaperSizeLabel"
				currentRollPaperSizeLabel_ = link.CurrentRollPaperSizeLabel;

				// Property "CurrentRollPaperIndex"
				currentRollPaperIndex_ = link.CurrentRollPaperIndex;

				// Property "IsPaperSizeVisibility"
				isPaperSizeVisibility_ = link.IsPaperSizeVisibility;

				// Property "IsRollPaperWidthVisibility"
				isRollPaperWidthVisibility_ = link.IsRollPaperWidthVisibility;

				// Property "RollPaperOptions"
				rollPaperOptions_ = link.RollPaperOptions;

				// Property "IsBorderlessPrintVisibility"
				isBorderlessPrintVisibility_ = link.IsBorderlessPrintVisibility;

				// Property "CurrentPrintPurposeIndex"
				currentPrintPurposeIndex_ = link.CurrentPrintPurposeIndex;

				// Property "PrintPurposes"
				printPurposes_ = PrintPurposeSettingViewModel.ViewModelsFrom(link.PrintPurposes);

				// Property "PrintPurposeVisibility"
				printPurposeVisibility_ = link.PrintPurposeVisibility;

				// Property "IsPrintPurposeEnabled"
				isPrintPurposeEnabled_ = link.IsPrintPurposeEnabled;
	}


	// Explanation of this method is in ObjectViewModel class.
	protected override void Dispose(bool disposing)
	{
		// Guard so the release steps run once. A repeated call skips straight to base.Dispose.
		if (!isDisposed_) {
			// References are cleared and commands disposed only when disposing is true.
			// FreeCallbackData below runs whether or not disposing is true.
			if (disposing) {
				// The following steps are standard to release this ViewModel.
				// Even if you release an object derived from this class, perform
				// these steps.

				// Free each ViewModel linked to properties.
				mediaTypeItems_ = null;
				// Only the fields holding view-models or collections of them are set to null,
				// which drops this object's references without disposing those objects. Value-type
				// fields, the label string and rollPaperOptions_ keep their last values, so their
				// getters still answer after disposal.
				currentMediaType_ = null;
				paperSizeItems_ = null;
				currentPaperSize_ = null;
				paperSizeSettingWindow_ = null;
				inputBins_ = null;
				rollPaperOptionWindow_ = null;
				printQualityItems_ = null;
				customPrintQualityWindow_ = null;
				clearCoats_ = null;
				crpSettingWindow_ = null;
				layoutPaperRectSize_100mm_ = null;
				selectMediaTypeWindow_ = null;
				progressWindow_ = null;
				printPurposes_ = null;

				// Clear each ViewModel relating to command properties.
				if (showPaperSizeSettingWindowCommand_ != null) {
					// A command that was never read is still null and is skipped. Reading a
					// command property after disposal creates a fresh RelayCommand whose execute
					// method finds Link null and does nothing.
					showPaperSizeSettingWindowCommand_.Dispose();
					showPaperSizeSettingWindowCommand_ = null;
				}

				if (showRollPaperOptionCommand_ != null) {
					showRollPaperOptionCommand_.Dispose();
					showRollPaperOptionCommand_ = null;
				}

				if (selectedMediaTypeCommand_ != null) {
					selectedMediaTypeCommand_.Dispose();
					selectedMediaTypeCommand_ = null;
				}

				if (selectedPaperSizeCommand_ != null) {
					selectedPaperSizeCommand_.Dispose();
					selectedPaperSizeCommand_ = null;
				}

				if (selectedInputBinCommand_ != null) {
					selectedInputBinCommand_.Dispose();
					selectedInputBinCommand_ = null;
				}

				if (selectedPrintQualityCommand_ != null) {
					selectedPrintQualityCommand_.Dispose();
					selectedPrintQualityCommand_ = null;
				}

				if (selectMediaTypeByInputBinCommand_ != null) {
					selectMediaTypeByInputBinCommand_.Dispose();
					selectMediaTypeByInputBinCommand_ = null;
				}

				if (openPaperSizeSettingWindowCommand_ != null) {
					openPaperSizeSettingWindowCommand_.Dispose();
					openPaperSizeSettingWindowCommand_ = null;
				}

				if (openRollPaperOptionWindowCommand_ != null) {
					openRollPaperOptionWindowCommand_.Dispose();
					openRollPaperOptionWindowCommand_ = null;
				}

				if (openCustomPrintQualityWindowCommand_ != null) {
					openCustomPrintQualityWindowCommand_.Dispose();
					openCustomPrintQualityWindowCommand_ = null;
				}

				if (openCrpSettingWindowCommand_ != null) {
					openCrpSettingWindowCommand_.Dispose();
					openCrpSettingWindowCommand_ = null;
				}

				if (openSelectMediaTypeWindowCommand_ != null) {
					openSelectMediaTypeWindowCommand_.Dispose();
					openSelectMediaTypeWindowCommand_ = null;
				}

				if (openProgressWindowCommand_ != null) {
					openProgressWindowCommand_.Dispose();
					openProgressWindowCommand_ = null;
				}

				// Cleared together with Link. From here on, the null checks in every setter,
				// command and Update method stop any call reaching the presentation model.
				selfPointer_ = null;
				Link = null;
			}

			// Clean up a callback data.
			FreeCallbackData();

			// Marked only after FreeCallbackData, so the AllocCallbackData call made in Initialize
			// is released once per instance.
			isDisposed_ = true;
		}
		// Outside the guard, so base.Dispose is reached on every call, including repeated ones.
		base.Dispose(disposing);
	}

	// Explanation of this method is in ObjectViewModel class.
    public static new PrintSettingsAreaViewModel ViewModelFrom(GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link)
    {
        // Returns null for a null link. Otherwise it goes through the link's CallbackData to the
        // instance registered in Initialize and casts it to PrintSettingsAreaViewModel. The new
        // modifier hides the inherited static of the same name.
        if (link == null)
        {
            return null;
        }
        return (PrintSettingsAreaViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
    }

	// Explanation of this method is in ObjectViewModel class.
    public static new ObservableCollection<PrintSettingsAreaViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink> links)
    {
        // Never returns null. Null or empty input gives a new empty collection that callers can
        // bind or iterate without a check.
        if (links == null || links.Count == 0)
        {
            return new ObservableCollection<PrintSettingsAreaViewModel>();
        }
        ObservableCollection<PrintSettingsAreaViewModel> viewModels =
            new ObservableCollection<PrintSettingsAreaViewModel>();
        foreach (GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink link in links)
        {
            PrintSettingsAreaViewModel viewModel = ViewModelFrom(link);
            // Links with no resolvable view-model are dropped, so the result can be shorter than
            // the input. Three links of which one has none give two view-models, and positions no
            // longer match the link list.
            if (viewModel != null)
            {
                viewModels.Add(viewModel);
            }
        }
        return viewModels;
    }

	// Explanation of this method is in ObjectViewModel class.
    public static ObservableCollection<GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink> LinksFrom(ObservableCollection<PrintSettingsAreaViewModel> viewModels)
    {
        // Uses the opposite convention to ViewModelsFrom: null or an empty collection returns
        // null, not an empty collection.
        if (viewModels == null || viewModels.Count == 0)
        {
            return null;
        }
        ObservableCollection<GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink> links =
            new ObservableCollection<GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink>();
        foreach (PrintSettingsAreaViewModel viewModel in viewModels)
        {
            // One link per view-model in the same order, so the output count equals the input
            // count.
            links.Add((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link);
        }
        return links;
    }

	// Setup callback that is called for callback from presentation model.
	public static new void InstallDelegates() {
		// Event "Constructed" happens when the model is created.
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallConstructedDelegate(ConstructedCallback);

		// Event "Destructing" happens just before releasing the model.
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallDestructingDelegate(DestructingCallback);

		// Relating to property "IsExpanded".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallIsExpandedChangedDelegate(IsExpandedChangedCallback);

		// Relating to property "MediaTypeItems".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallMediaTypeItemsChangedDelegate(MediaTypeItemsChangedCallback);

		// Relating to property "CurrentMediaType".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallCurrentMediaTypeChangedDelegate(CurrentMediaTypeChangedCallback);

		// Relating to property "PaperSizeItems".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallPaperSizeItemsChangedDelegate(PaperSizeItemsChangedCallback);

		// Relating to property "CurrentPaperSize".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallCurrentPaperSizeChangedDelegate(CurrentPaperSizeChangedCallback);

		// Relating to property "IsPaperSizeEnabled".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallIsPaperSizeEnabledChangedDelegate(IsPaperSizeEnabledChangedCallback);

		// Relating to property "PaperSizeSettingWindow".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallPaperSizeSettingWindowChangedDelegate(PaperSizeSettingWindowChangedCallback);

		// Relating to property "IsBorderlessPrint".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallIsBorderlessPrintChangedDelegate(IsBorderlessPrintChangedCallback);

		// Relating to property "IsBorderlessPrintEnabled".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallIsBorderlessPrintEnabledChangedDelegate(IsBorderlessPrintEnabledChangedCallback);

		// Relating to property "IsGWBorderlessPrintEnabled".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallIsGWBorderlessPrintEnabledChangedDelegate(IsGWBorderlessPrintEnabledChangedCallback);

		// Relating to property "InputBins".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallInputBinsChangedDelegate(InputBinsChangedCallback);

		// Relating to property "CurrentInputBinIndex".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallCurrentInputBinIndexChangedDelegate(CurrentInputBinIndexChangedCallback);

		// Relating to property "IsRollPaperOptionEnabled".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallIsRollPaperOptionEnabledChangedDelegate(IsRollPaperOptionEnabledChangedCallback);

		// Relating to property "RollPaperOptionVisibility".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallRollPaperOptionVisibilityChangedDelegate(RollPaperOptionVisibilityChangedCallback);

		// Relating to property "RollPaperOptionWindow".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallRollPaperOptionWindowChangedDelegate(RollPaperOptionWindowChangedCallback);

		// Relating to property "IsSupportPrintQuality".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallIsSupportPrintQualityChangedDelegate(IsSupportPrintQualityChangedCallback);

		// Relating to property "IsPrintQualityEnabled".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallIsPrintQualityEnabledChangedDelegate(IsPrintQualityEnabledChangedCallback);

		// Relating to property "PrintQualityItems".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallPrintQualityItemsChangedDelegate(PrintQualityItemsChangedCallback);

		// Relating to property "CurrentPrintQualityIndex".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallCurrentPrintQualityIndexChangedDelegate(CurrentPrintQualityIndexChangedCallback);

		// Relating to property "CustomPrintQualityWindow".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallCustomPrintQualityWindowChangedDelegate(CustomPrintQualityWindowChangedCallback);

		// Relating to property "IsClearCoatEnabled".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallIsClearCoatEnabledChangedDelegate(IsClearCoatEnabledChangedCallback);

		// Relating to property "ClearCoatVisibility".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallClearCoatVisibilityChangedDelegate(ClearCoatVisibilityChangedCallback);

		// Relating to property "ClearCoats".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallClearCoatsChangedDelegate(ClearCoatsChangedCallback);

		// Relating to property "CurrentClearCoatIndex".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallCurrentClearCoatIndexChangedDelegate(CurrentClearCoatIndexChangedCallback);

		// Relating to property "IsCRPEnabled".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallIsCRPEnabledChangedDelegate(IsCRPEnabledChangedCallback);

		// Relating to property "CrpVisibility".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallCrpVisibilityChangedDelegate(CrpVisibilityChangedCallback);

		// Relating to property "CrpSettingVisibility".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallCrpSettingVisibilityChangedDelegate(CrpSettingVisibilityChangedCallback);

		// Relating to property "UsingCRPState".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallUsingCRPStateChangedDelegate(UsingCRPStateChangedCallback);

        //DRP Start
        // Relating to property "IsDRPEnabled".
        GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
        InstallIsDRPEnabledChangedDelegate(IsDRPEnabledChangedCallback);

        // Relating to property "DrpVisibility".
        GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
        InstallDrpVisibilityChangedDelegate(DrpVisibilityChangedCallback);

        // Relating to property "UsingDRPState".
        GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
        InstallUsingDRPStateChangedDelegate(UsingDRPStateChangedCallback);
        //DRP End

        // Relating to property "CRPSettingWindow".
        GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallCrpSettingWindowChangedDelegate(CrpSettingWindowChangedCallback);

		// Relating to property "IsRotate90AngleEnabled".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallIsRotate90AngleEnabledChangedDelegate(IsRotate90AngleEnabledChangedCallback);

		// Relating to property "Rotate90AngleVisibility".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallRotate90AngleVisibilityChangedDelegate(Rotate90AngleVisibilityChangedCallback);

		// Relating to property "IsRotate90Angle".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallIsRotate90AngleChangedDelegate(IsRotate90AngleChangedCallback);

		// Relating to property "IsFitRoll".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallIsFitRollChangedDelegate(IsFitRollChangedCallback);

		// Relating to property "IsCRPSettingEnabled".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallIsCRPSettingEnabledChangedDelegate(IsCRPSettingEnabledChangedCallback);

		// Relating to property "FitRollVisibility".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallFitRollVisibilityChangedDelegate(FitRollVisibilityChangedCallback);

		// Relating to property "IsFitRollEnabled".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallIsFitRollEnabledChangedDelegate(IsFitRollEnabledChangedCallback);

		// Relating to property "LayoutPaperRectSize_100mm".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallLayoutPaperRectSize_100mmChangedDelegate(LayoutPaperRectSize_100mmChangedCallback);

		// Relating to property "SelectMediaTypeWindow".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallSelectMediaTypeWindowChangedDelegate(SelectMediaTypeWindowChangedCallback);

		// Relating to property "ProgressWindow".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallProgressWindowChangedDelegate(ProgressWindowChangedCallback);

		// Relating to property "RollPaperSizeVisibility".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallRollPaperSizeVisibilityChangedDelegate(RollPaperSizeVisibilityChangedCallback);

		// Relating to property "CurrentRollPaperSizeLabel".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallCurrentRollPaperSizeLabelChangedDelegate(CurrentRollPaperSizeLabelChangedCallback);

		// Relating to property "CurrentRollPaperIndex".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallCurrentRollPaperIndexChangedDelegate(CurrentRollPaperIndexChangedCallback);

		// Relating to property "IsPaperSizeVisibility".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallIsPaperSizeVisibilityChangedDelegate(IsPaperSizeVisibilityChangedCallback);

		// Relating to property "IsRollPaperWidthVisibility".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallIsRollPaperWidthVisibilityChangedDelegate(IsRollPaperWidthVisibilityChangedCallback);

		// Relating to property "RollPaperOptions".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallRollPaperOptionsChangedDelegate(RollPaperOptionsChangedCallback);

		// Relating to property "IsBorderlessPrintVisibility".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallIsBorderlessPrintVisibilityChangedDelegate(IsBorderlessPrintVisibilityChangedCallback);

		// Relating to property "CurrentPrintPurposeIndex".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallCurrentPrintPurposeIndexChangedDelegate(CurrentPrintPurposeIndexChangedCallback);

		// Relating to property "PrintPurposes".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallPrintPurposesChangedDelegate(PrintPurposesChangedCallback);

		// Relating to property "PrintPurposeVisibility".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallPrintPurposeVisibilityChangedDelegate(PrintPurposeVisibilityChangedCallback);

		// Relating to property "IsPrintPurposeEnabled".
		GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink.
		InstallIsPrintPurposeEnabledChangedDelegate(IsPrintPurposeEnabledChangedCallback);
	}

	// The following methods are called by presentation model on event.

	// Event "Constructed" happens when the model is created.
	private static void ConstructedCallback(IntPtr data)
		{
			// Runs when the presentation model reports its creation, once InstallDelegates has
			// registered it. data is handed to the constructor, which builds the link and copies
			// state. No reference is kept here; later callbacks look the object up again with
			// ViewModelFrom(data).
			PrintSettingsAreaViewModel viewModel = new PrintSettingsAreaViewModel(data);
			// Set to false right after construction and back to true in DestructingCallback just
			// before Dispose, so the flag is false for as long as the presentation model lives.
			viewModel.AcceptsGarbageCollection = false;
		}

	// Event "Destructing" happens just before releasing the model.
	private static void DestructingCallback(IntPtr data)
		{
			// This call resolves to the inherited overload that takes the IntPtr data, not this
			// class's overload that takes a link. The null check that follows shows it may yield
			// null.
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			// With no view-model found, nothing is done, so a Destructing event with nothing
			// registered does not throw.
			if (viewModel != null) {
				viewModel.AcceptsGarbageCollection = true;
				// Dispose runs here, with the flag restored first. It nulls Link and frees the
				// callback data, so later use of this object no longer reaches the presentation
				// model.
				viewModel.Dispose();
			}
		}

	/// <summary>
	/// Every property callback below has this shape. It resolves the instance from data, returns
	/// quietly if there is none, reads the new value from that instance's own link and passes it to
	/// the Changed method. Reading through viewModel.Link gives the value as it stands when the
	/// callback runs.
	/// </summary>
	private static void IsExpandedChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Calls IsExpandedChanged, not the IsExpanded setter. The value is neither
				// compared nor written back to the link, and PropertyChanged fires even if the
				// field already held it.
				viewModel.IsExpandedChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).IsExpanded);
			}
		}

	private static void MediaTypeItemsChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// A new view-model collection is built from the link's list and replaces the
				// field. A bound view therefore receives a different collection instance rather
				// than item-level change events.
				viewModel.MediaTypeItemsChanged(
					MediaTypeDataViewModel.ViewModelsFrom(((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).MediaTypeItems));
			}
		}

	private static void CurrentMediaTypeChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// The link's current selection is mapped back to a view-model with
				// MediaTypeDataViewModel.ViewModelFrom before it is stored.
				viewModel.CurrentMediaTypeChanged(
					MediaTypeDataViewModel.ViewModelFrom(((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).CurrentMediaType));
			}
		}

	private static void PaperSizeItemsChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Rebuilds the paper size list through PaperSizeDataViewModelBase.ViewModelsFrom,
				// the same conversion Initialize uses.
				viewModel.PaperSizeItemsChanged(
					PaperSizeDataViewModelBase.ViewModelsFrom(((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).PaperSizeItems));
			}
		}

	private static void CurrentPaperSizeChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// The selected paper size is resolved through
				// PaperSizeDataViewModelBase.ViewModelFrom, so it refers to a view-model, not to
				// the raw link.
				viewModel.CurrentPaperSizeChanged(
					PaperSizeDataViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).CurrentPaperSize));
			}
		}

	private static void IsPaperSizeEnabledChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// The only path by which the presentation model changes IsPaperSizeEnabled, since
				// that property has no setter.
				viewModel.IsPaperSizeEnabledChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).IsPaperSizeEnabled);
			}
		}

	private static void PaperSizeSettingWindowChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Goes through the virtual PaperSizeSettingWindowChanged, so derived overrides
				// also see windows the presentation model swaps in.
				viewModel.PaperSizeSettingWindowChanged(
					PaperSizeSettingWindowViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).PaperSizeSettingWindow));
			}
		}

	private static void IsBorderlessPrintChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Reads IsBorderlessPrint from the link and stores it without comparison, so
				// bindings are notified each time this callback fires.
				viewModel.IsBorderlessPrintChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).IsBorderlessPrint);
			}
		}

	private static void IsBorderlessPrintEnabledChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Updates only the enable flag. IsBorderlessPrint itself is untouched unless its
				// own callback runs.
				viewModel.IsBorderlessPrintEnabledChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).IsBorderlessPrintEnabled);
			}
		}

	private static void IsGWBorderlessPrintEnabledChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Separate callback for the second borderless flag. It does not affect
				// IsBorderlessPrintEnabled.
				viewModel.IsGWBorderlessPrintEnabledChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).IsGWBorderlessPrintEnabled);
			}
		}

	private static void InputBinsChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Replacing InputBins does not touch CurrentInputBinIndex. The two callbacks are
				// independent, and this class imposes no order between them.
				viewModel.InputBinsChanged(
					InputBinViewModel.ViewModelsFrom(((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).InputBins));
			}
		}

	private static void CurrentInputBinIndexChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Takes the index from the link as an int without bounds checking.
				viewModel.CurrentInputBinIndexChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).CurrentInputBinIndex);
			}
		}

	private static void IsRollPaperOptionEnabledChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Bool read from the link and passed to IsRollPaperOptionEnabledChanged.
				viewModel.IsRollPaperOptionEnabledChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).IsRollPaperOptionEnabled);
			}
		}

	private static void RollPaperOptionVisibilityChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Visibility value passed straight from the link to the Changed method.
				viewModel.RollPaperOptionVisibilityChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).RollPaperOptionVisibility);
			}
		}

	private static void RollPaperOptionWindowChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Goes through the virtual RollPaperOptionWindowChanged, so an override sees
				// window changes from the presentation model as well as from the setter.
				viewModel.RollPaperOptionWindowChanged(
					RollPaperOptionWindowViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).RollPaperOptionWindow));
			}
		}

	private static void IsSupportPrintQualityChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Carries a Visibility value straight from the link; no bool conversion is
				// involved despite the Is prefix.
				viewModel.IsSupportPrintQualityChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).IsSupportPrintQuality);
			}
		}

	private static void IsPrintQualityEnabledChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Updates only the enable flag. PrintQualityItems and the index are left as they
				// are.
				viewModel.IsPrintQualityEnabledChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).IsPrintQualityEnabled);
			}
		}

	private static void PrintQualityItemsChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Builds a fresh DisplayPrintQualityInfoViewModel collection from the link's list
				// and replaces the field.
				viewModel.PrintQualityItemsChanged(
					DisplayPrintQualityInfoViewModel.ViewModelsFrom(((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).PrintQualityItems));
			}
		}

	private static void CurrentPrintQualityIndexChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// The new index arrives separately from PrintQualityItems; this class does no
				// range check on it.
				viewModel.CurrentPrintQualityIndexChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).CurrentPrintQualityIndex);
			}
		}

	private static void CustomPrintQualityWindowChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Resolved with CustomPrintQualityWindowViewModelBase.ViewModelFrom and passed to
				// the virtual Changed method.
				viewModel.CustomPrintQualityWindowChanged(
					CustomPrintQualityWindowViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).CustomPrintQualityWindow));
			}
		}

	private static void IsClearCoatEnabledChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Bool read from the link. The other clear-coat members stay as they are.
				viewModel.IsClearCoatEnabledChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).IsClearCoatEnabled);
			}
		}

	private static void ClearCoatVisibilityChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Visibility passed through unchanged from the link.
				viewModel.ClearCoatVisibilityChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).ClearCoatVisibility);
			}
		}

	private static void ClearCoatsChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// A fresh ClearCoatInfoViewModel collection replaces the field, so bound views get
				// a new instance.
				viewModel.ClearCoatsChanged(
					ClearCoatInfoViewModel.ViewModelsFrom(((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).ClearCoats));
			}
		}

	private static void CurrentClearCoatIndexChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Index into ClearCoats taken from the link without a bounds check.
				viewModel.CurrentClearCoatIndexChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).CurrentClearCoatIndex);
			}
		}

	private static void IsCRPEnabledChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Updates only IsCRPEnabled. The other CRP members change only through their own
				// callbacks.
				viewModel.IsCRPEnabledChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).IsCRPEnabled);
			}
		}

	private static void CrpVisibilityChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Reads CrpVisibility from the link; the notification string inside
				// CrpVisibilityChanged must match this property name.
				viewModel.CrpVisibilityChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).CrpVisibility);
			}
		}

	private static void CrpSettingVisibilityChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Visibility for the CRP setting area, read from the link and stored.
				viewModel.CrpSettingVisibilityChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).CrpSettingVisibility);
			}
		}

	private static void UsingCRPStateChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// The int arrives unchanged; whatever states the presentation model defines pass
				// straight through.
				viewModel.UsingCRPStateChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).UsingCRPState);
			}
		}

        //DRP Start
        private static void IsDRPEnabledChangedCallback(IntPtr data)
        {
            PrintSettingsAreaViewModelBase viewModel =
            (PrintSettingsAreaViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
            {
                // The DRP callbacks mirror the CRP ones: each reads its value from the link and
                // calls the matching Changed method.
                viewModel.IsDRPEnabledChanged(
                    ((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).IsDRPEnabled);
            }
        }

        private static void DrpVisibilityChangedCallback(IntPtr data)
        {
            PrintSettingsAreaViewModelBase viewModel =
            (PrintSettingsAreaViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
            {
                // Visibility read from the link. It overwrites the Hidden default left from the
                // field initializer if construction has not already done so.
                viewModel.DrpVisibilityChanged(
                    ((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).DrpVisibility);
            }
        }

        private static void UsingDRPStateChangedCallback(IntPtr data)
        {
            PrintSettingsAreaViewModelBase viewModel =
            (PrintSettingsAreaViewModelBase)ViewModelFrom(data);
            if (viewModel != null)
            {
                // Int state passed through from the link without validation.
                viewModel.UsingDRPStateChanged(
                    ((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).UsingDRPState);
            }
        }
        //DRP End

        private static void CrpSettingWindowChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Resolved through CRPSettingWindowViewModelBase.ViewModelFrom and passed to the
				// virtual CrpSettingWindowChanged.
				viewModel.CrpSettingWindowChanged(
					CRPSettingWindowViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).CrpSettingWindow));
			}
		}

	private static void IsRotate90AngleEnabledChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Read-only IsRotate90AngleEnabled changes only here or by a direct call to its
				// Changed method.
				viewModel.IsRotate90AngleEnabledChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).IsRotate90AngleEnabled);
			}
		}

	private static void Rotate90AngleVisibilityChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Visibility for the rotate option. The property has no setter, so this callback
				// drives it.
				viewModel.Rotate90AngleVisibilityChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).Rotate90AngleVisibility);
			}
		}

	private static void IsRotate90AngleChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// IsRotate90Angle has a setter, but the callback bypasses it, so the
				// compare-and-forward logic runs only for changes that start in the view.
				viewModel.IsRotate90AngleChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).IsRotate90Angle);
			}
		}

	private static void IsFitRollChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Bool read from the link; the setter's equality check is skipped on this path.
				viewModel.IsFitRollChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).IsFitRoll);
			}
		}

	private static void IsCRPSettingEnabledChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Updates IsCRPSettingEnabled without affecting IsCRPEnabled.
				viewModel.IsCRPSettingEnabledChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).IsCRPSettingEnabled);
			}
		}

	private static void FitRollVisibilityChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// The read-only FitRollVisibility changes only through this callback or a direct
				// Changed call.
				viewModel.FitRollVisibilityChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).FitRollVisibility);
			}
		}

	private static void IsFitRollEnabledChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// The only callback that updates the read-only IsFitRollEnabled.
				viewModel.IsFitRollEnabledChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).IsFitRollEnabled);
			}
		}

	private static void LayoutPaperRectSize_100mmChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Resolves the link's size object through SizeViewModel.ViewModelFrom and replaces
				// the whole reference.
				viewModel.LayoutPaperRectSize_100mmChanged(
					SizeViewModel.ViewModelFrom(((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).LayoutPaperRectSize_100mm));
			}
		}

	private static void SelectMediaTypeWindowChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Resolved through SelectMediaTypeWindowViewModelBase.ViewModelFrom and passed to
				// a virtual Changed method.
				viewModel.SelectMediaTypeWindowChanged(
					SelectMediaTypeWindowViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).SelectMediaTypeWindow));
			}
		}

	private static void ProgressWindowChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Resolves the progress window through ProgressWindowViewModelBase.ViewModelFrom.
				// Overrides of ProgressWindowChanged see this path too.
				viewModel.ProgressWindowChanged(
					ProgressWindowViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).ProgressWindow));
			}
		}

	private static void RollPaperSizeVisibilityChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// The read-only RollPaperSizeVisibility updates only through this callback.
				viewModel.RollPaperSizeVisibilityChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).RollPaperSizeVisibility);
			}
		}

	private static void CurrentRollPaperSizeLabelChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// String passed as is, including null. The label has no setter, so this is its
				// only update path besides a direct Changed call.
				viewModel.CurrentRollPaperSizeLabelChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).CurrentRollPaperSizeLabel);
			}
		}

	private static void CurrentRollPaperIndexChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Index read from the link and stored without checking RollPaperOptions.
				viewModel.CurrentRollPaperIndexChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).CurrentRollPaperIndex);
			}
		}

	private static void IsPaperSizeVisibilityChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Visibility passed through unchanged.
				viewModel.IsPaperSizeVisibilityChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).IsPaperSizeVisibility);
			}
		}

	private static void IsRollPaperWidthVisibilityChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Visibility for the roll paper width, read from the link and stored.
				viewModel.IsRollPaperWidthVisibilityChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).IsRollPaperWidthVisibility);
			}
		}

	private static void RollPaperOptionsChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// The list is taken from the link without conversion, unlike the view-model
				// collections handled above.
				viewModel.RollPaperOptionsChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).RollPaperOptions);
			}
		}

	private static void IsBorderlessPrintVisibilityChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Visibility for borderless print, independent of the bool flags.
				viewModel.IsBorderlessPrintVisibilityChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).IsBorderlessPrintVisibility);
			}
		}

	private static void CurrentPrintPurposeIndexChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Index into PrintPurposes taken from the link as an int.
				viewModel.CurrentPrintPurposeIndexChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).CurrentPrintPurposeIndex);
			}
		}

	private static void PrintPurposesChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Builds a fresh PrintPurposeSettingViewModel collection from the link's list.
				viewModel.PrintPurposesChanged(
					PrintPurposeSettingViewModel.ViewModelsFrom(((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).PrintPurposes));
			}
		}

	private static void PrintPurposeVisibilityChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// The presentation model can still change PrintPurposeVisibility through this
				// callback, even though the property's setter never writes back to it.
				viewModel.PrintPurposeVisibilityChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).PrintPurposeVisibility);
			}
		}

	private static void IsPrintPurposeEnabledChangedCallback(IntPtr data)
		{
			PrintSettingsAreaViewModelBase viewModel =
			(PrintSettingsAreaViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// Like the visibility above, the presentation model drives this value here while
				// view-side changes stay local.
				viewModel.IsPrintPurposeEnabledChanged(
					((GALNENIA.ViewModel.Areas.PrintSettingsAreaPresentationModelLink)viewModel.Link).IsPrintPurposeEnabled);
			}
		}
}
} // namespace TORVOVIK.ViewModel.Areas
