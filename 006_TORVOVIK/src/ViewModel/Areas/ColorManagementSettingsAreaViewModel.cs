using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace TORVOVIK.ViewModel.Areas
{
  #region Class

  /// <summary>
  /// The ViewModel class of the color-management-settings area
  /// </summary>
  public class ColorManagementSettingsAreaViewModel :
    ColorManagementSettingsAreaViewModelBase, IDisposable
  {
    #region Member variables

    /// <summary>
    /// Determines whether disposed or not
    /// </summary>
    private bool isDisposed_;

    /// <summary>
    /// Mapping between matching-method IDs and matching-method name
    /// </summary>
    private static readonly IReadOnlyDictionary<int, string> MATCHING_METHOD_NAME_MAP;

    /// <summary>
    /// Using high-resolution layer or not
    /// </summary>
    private bool? isUsingHRP_;

    #endregion

    #region Public methods

    /// <summary>
    /// Static constructor
    /// </summary>
    static ColorManagementSettingsAreaViewModel()
    {
      // Names are read once when the type is first used, so they keep the resource culture in
      // effect at that moment.
      MATCHING_METHOD_NAME_MAP = new Dictionary<int, string>
      {
        {    0, Common.ResourceManager.GetString("IDS_MAIN_COLORMANAGEMENT_PERCEPTUAL")},
        {    1, Common.ResourceManager.GetString("IDS_MAIN_COLORMANAGEMENT_RELATIVECOLORMETRIC")},
        {    2, Common.ResourceManager.GetString("IDS_MAIN_COLORMANAGEMENT_PERCEPTUAL_PHOTOGRAPH")},
        {    3, Common.ResourceManager.GetString("IDS_MAIN_COLORMANAGEMENT_SATURATION")}
      };
    }
    /// <summary>
    /// The constructor
    /// </summary>
    /// <param name="presentationModel">The reference to the corresponding PresentationModel class.</param>
    public ColorManagementSettingsAreaViewModel(nint presentationModel) : base(presentationModel)
    {
      // The check box starts from the model's HRP state; later states come through the callback.
      UsingHRPStateIDChanged(UsingHRPStateID);
    }
    /// <summary>
    /// Invoked from check-box
    /// </summary>
    public void ColorModeSelectionChanged()
    {
      ColorModeSelectionChangedExecute(null);
    }
    /// <summary>
    /// A handler invoked when 'MatchingMethods' is changed
    /// </summary>
    /// <param name="matchingMethods">The instance of 'MatchingMethods'</param>
    public override void MatchingMethodsChanged(ObservableCollection<int> matchingMethods)
    {
      base.MatchingMethodsChanged(matchingMethods);
      // An empty ID list keeps the previous MatchingMethodItems rather than clearing them.
      if (matchingMethods.Count > 0)
      {
        var matchingMethodItems = new ObservableCollection<string>();
        foreach (var matchingMethod in matchingMethods)
        {
          // IDs without a name in the map are skipped, so the item list can be shorter than the ID
          // list and positions need not line up.
          if (MATCHING_METHOD_NAME_MAP.TryGetValue(matchingMethod, out var matchingMethodName))
          {
            matchingMethodItems.Add(matchingMethodName);
          }
        }
        // Assigns a new collection instead of filling the old one, so the property itself changes.
        MatchingMethodItems = matchingMethodItems;
      }
    }

    #endregion

    #region Protected methods

    /// <summary>
    /// Cleaning method
    /// </summary>
    /// <param name="disposing">Determines whether disposing or not</param>
    protected override void Dispose(bool disposing)
    {
      // The flag is only set here; the base cleanup still runs on every call.
      if (!isDisposed_)
      {
        isDisposed_ = true;
      }
      base.Dispose(disposing);
    }

    #endregion

    #region Property

    /// <summary>
    /// The handler invoked when a 'Checked' event is raised
    /// </summary>
    public void Checked()
    {
      ChangedCheckExecute(null);
    }
    /// <summary>
    /// Property for "IsUsingHRP"
    /// </summary>
    public bool? IsUsingHRP
    {
      get => isUsingHRP_;
      // Maps false to 0, true to 1 and null (undetermined) to 2, matching the cases in
      // UsingHRPStateIDChanged.
      set
      {
        isUsingHRP_ = value;
        if (isUsingHRP_ == false)
        {
          UsingHRPStateID = 0;
        }
        else if (isUsingHRP_ == true)
        {
          UsingHRPStateID = 1;
        }
        else
        {
          UsingHRPStateID = 2;
        }
      }
    }

    /// <summary>
    /// Writes the field rather than IsUsingHRP, so the state number is not written back again. An
    /// ID outside 0 to 2 leaves the value unchanged but still raises the change notification.
    /// </summary>
    public override void UsingHRPStateIDChanged(int usingHRPStateID)
    {
      switch (usingHRPStateID)
      {
        case 0:
          isUsingHRP_ = false;
          break;
        case 1:
          isUsingHRP_ = true;
          break;
        case 2:
          isUsingHRP_ = null;
          break;
        default:
          break;
      }
      RaisePropertyChanged(nameof(IsUsingHRP));
      base.UsingHRPStateIDChanged(usingHRPStateID);
    }

    #endregion
  }

  #endregion
}
