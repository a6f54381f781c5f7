/*
 * Mirrors the state of a native color settings presentation model as bindable WPF properties, and
 * sends user edits and commands back to it through a link object. Construction wraps the native
 * pointer in a link, registers this instance as the link's callback data and copies every value
 * into backing fields. After that, two paths keep both sides in step. A public setter updates its
 * field, raises PropertyChanged and writes the link. A static change callback resolves the
 * instance from its pointer, reads the link and calls the matching Changed method, which updates
 * only the field and the notification. Native notifications reach these callbacks only after
 * InstallDelegates has registered them.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using GALNENIA.ViewModel;
using GALNENIA.ViewModel.UserControls;

namespace TORVOVIK.ViewModel.UserControls {
  #region ColorSettingsPanelUserControlViewModel
  //  日本語：ViewModelクラス
  public class ColorSettingsPanelUserControlViewModel : ViewViewModel {
    #region Constructors
    /// <summary>
    /// Wraps the native pointer in a new link and passes it to Initialize, which binds it to this
    /// instance and loads the starting values. The fields hold their declared defaults only until
    /// that call returns.
    /// </summary>
    public ColorSettingsPanelUserControlViewModel(IntPtr presentationModel) {
      var link = new ColorSettingsPanelUserControlPresentationModelLink(presentationModel);
      Initialize(link);
    }
    #endregion

    #region Dispose
    /// <summary>
    /// Set at the end of the first pass, so repeated Dispose calls release references and callback
    /// data only once.
    /// </summary>
    private bool isDisposed_ = false;
    /// <summary>
    /// When disposing is true, this drops references to child view models and collections, disposes
    /// every command created so far and detaches the link. FreeCallbackData runs whether or not
    /// disposing is true. Collection and child properties read after disposal return null, because
    /// their fields are not rebuilt.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (!isDisposed_) {
        if (disposing) {
          // マネージ状態を破棄します (マネージ オブジェクト)。
          patternPrintWindow_ = null;
          monochromeContrasties_ = null;
          currentMonochromeContrasty_ = null;
          monochromeTones_ = null;
          currentMonochromeTone_ = null;
          toneCurveChannels_ = null;
          currentToneCurveChannel_ = null;
          toneCurvePoints_ = null;

          // Commands are created lazily by their getters, so any of them may still be null here if
          // its property was never read.
          if (resetCorrectionCommand_ != null) {
            resetCorrectionCommand_.Dispose();
            resetCorrectionCommand_ = null;
          }
          if (resetToneCurvesCommand_ != null) {
            resetToneCurvesCommand_.Dispose();
            resetToneCurvesCommand_ = null;
          }
          if (loadToneCurvesCommand_ != null) {
            loadToneCurvesCommand_.Dispose();
            loadToneCurvesCommand_ = null;
          }
          if (saveToneCurvesCommand_ != null) {
            saveToneCurvesCommand_.Dispose();
            saveToneCurvesCommand_ = null;
          }
          if (startChangeColorParameterContinuousCommand_ != null) {
            startChangeColorParameterContinuousCommand_.Dispose();
            startChangeColorParameterContinuousCommand_ = null;
          }
          if (endChangeColorParameterContinuousCommand_ != null) {
            endChangeColorParameterContinuousCommand_.Dispose();
            endChangeColorParameterContinuousCommand_ = null;
          }
          if (openPatternPrintWindowCommand_ != null) {
            openPatternPrintWindowCommand_.Dispose();
            openPatternPrintWindowCommand_ = null;
          }

          selfPointer_ = null;
          //   デリゲートにコードを登録していない場合は、以下のコードは必要ありません。
          //   今回はPresentationModelに所有権を渡したので、
          //   デストラクタの処理で行います。
          Link = null;
        }

        // 親クラスの解放メソッドを呼び出します。
        FreeCallbackData();
        isDisposed_ = true;
      }

      // Sits outside the guard, so the base class receives every Dispose call, repeats included.
      base.Dispose(disposing);
    }
    #endregion

    #region Functions
    /// <summary>
    /// Maps a link back to its view model. A null link gives null; otherwise the link's
    /// CallbackData, set in Initialize from AllocCallbackData, is resolved through the base pointer
    /// lookup.
    /// </summary>
    public static ColorSettingsPanelUserControlViewModel
        ViewModelFrom(ColorSettingsPanelUserControlPresentationModelLink link) {
      if (link == null) return null;
      var data = ((GALNENIA.ViewModel.ObjectPresentationModelLink)link).CallbackData;
      return (ColorSettingsPanelUserControlViewModel)ViewModelFrom(data);
    }

    /// <summary>
    /// Converts links to view models in order and skips any link that has no registered view model,
    /// so the result can be shorter than the input. For example, three links where only the second
    /// is unregistered give two view models. Null or empty input gives a new empty collection,
    /// never null.
    /// </summary>
    public static ObservableCollection<ColorSettingsPanelUserControlViewModel>
        ViewModelsFrom(ObservableCollection<ColorSettingsPanelUserControlPresentationModelLink> links) {
      if (links == null || links.Count == 0) return new ObservableCollection<ColorSettingsPanelUserControlViewModel>();

      var viewModels = new ObservableCollection<ColorSettingsPanelUserControlViewModel>();
      foreach (var link in links) {
        var viewModel = ViewModelFrom(link);
        if (viewModel != null) viewModels.Add(viewModel);
      }
      return viewModels;
    }

    /// <summary>
    /// Collects each view model's Link in input order, one entry per item, so three view models
    /// give three links. Unlike ViewModelsFrom, null or empty input returns null rather than an
    /// empty collection, so callers must handle a null result.
    /// </summary>
    public static ObservableCollection<ColorSettingsPanelUserControlPresentationModelLink>
        LinksFrom(ObservableCollection<ColorSettingsPanelUserControlViewModel> viewModels) {
      if (viewModels == null || viewModels.Count == 0) return null;

      var links = new ObservableCollection<ColorSettingsPanelUserControlPresentationModelLink>();
      foreach (var viewModel in viewModels) {
        links.Add((ColorSettingsPanelUserControlPresentationModelLink)viewModel.Link);
      }
      return links;
    }
    #endregion

    #region Initialization
    /// <summary>
    /// Registers one static handler for construction, one for destruction and one change handler
    /// per mirrored property. The handlers are static because the native side supplies only a
    /// pointer, and each handler resolves its own instance from it. Notifications raised before
    /// this runs are not delivered to these handlers.
    /// </summary>
    public static void InstallDelegates() {
      ColorSettingsPanelUserControlPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
      ColorSettingsPanelUserControlPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
      ColorSettingsPanelUserControlPresentationModelLink.InstallPatternPrintWindowChangedDelegate(PatternPrintWindowChangedCallback);
      ColorSettingsPanelUserControlPresentationModelLink.InstallIsExpandedChangedDelegate(IsExpandedChangedCallback);
      ColorSettingsPanelUserControlPresentationModelLink.InstallColorBalanceCChangedDelegate(ColorBalanceCChangedCallback);
      ColorSettingsPanelUserControlPresentationModelLink.InstallColorBalanceYChangedDelegate(ColorBalanceYChangedCallback);
      ColorSettingsPanelUserControlPresentationModelLink.InstallColorBalanceMChangedDelegate(ColorBalanceMChangedCallback);
      ColorSettingsPanelUserControlPresentationModelLink.InstallBrightnessChangedDelegate(BrightnessChangedCallback);
      ColorSettingsPanelUserControlPresentationModelLink.InstallContrastChangedDelegate(ContrastChangedCallback);
      ColorSettingsPanelUserControlPresentationModelLink.InstallMonochromeContrastiesChangedDelegate(MonochromeContrastiesChangedCallback);
      ColorSettingsPanelUserControlPresentationModelLink.InstallCurrentMonochromeContrastyChangedDelegate(CurrentMonochromeContrastyChangedCallback);
      ColorSettingsPanelUserControlPresentationModelLink.InstallMonochromeTonesChangedDelegate(MonochromeTonesChangedCallback);
      ColorSettingsPanelUserControlPresentationModelLink.InstallCurrentMonochromeToneChangedDelegate(CurrentMonochromeToneChangedCallback);
      ColorSettingsPanelUserControlPresentationModelLink.InstallMonochromePointChangedDelegate(MonochromePointChangedCallback);
      ColorSettingsPanelUserControlPresentationModelLink.InstallHighlightChangedDelegate(HighlightChangedCallback);
      ColorSettingsPanelUserControlPresentationModelLink.InstallShadowChangedDelegate(ShadowChangedCallback);
      ColorSettingsPanelUserControlPresentationModelLink.InstallApplyDarkerToneChangedDelegate(ApplyDarkerToneChangedCallback);
      ColorSettingsPanelUserControlPresentationModelLink.InstallDarkerToneValueChangedDelegate(DarkerToneValueChangedCallback);
      ColorSettingsPanelUserControlPresentationModelLink.InstallIsDarkerToneValueEnabledChangedDelegate(IsDarkerToneValueEnabledChangedCallback);
      ColorSettingsPanelUserControlPresentationModelLink.InstallToneCurveChannelsChangedDelegate(ToneCurveChannelsChangedCallback);
      ColorSettingsPanelUserControlPresentationModelLink.InstallCurrentToneCurveChannelChangedDelegate(CurrentToneCurveChannelChangedCallback);
      ColorSettingsPanelUserControlPresentationModelLink.InstallToneCurvePointsChangedDelegate(ToneCurvePointsChangedCallback);
      ColorSettingsPanelUserControlPresentationModelLink.InstallSelectedToneCurvePointIndexChangedDelegate(SelectedToneCurvePointIndexChangedCallback);
      ColorSettingsPanelUserControlPresentationModelLink.InstallColorVisibilityChangedDelegate(ColorVisibilityChangedCallback);
      ColorSettingsPanelUserControlPresentationModelLink.InstallMonochromeVisibilityChangedDelegate(MonochromeVisibilityChangedCallback);
      ColorSettingsPanelUserControlPresentationModelLink.InstallMainWindowColorSettingVisibilityChangedDelegate(MainWindowColorSettingVisibilityChangedCallback);
      ColorSettingsPanelUserControlPresentationModelLink.InstallCanMonochromeToneChangedDelegate(CanMonochromeToneChangedCallback);
      ColorSettingsPanelUserControlPresentationModelLink.InstallPatternPrintEnabledChangedDelegate(PatternPrintEnabledChangedCallback);
    }

    /// <summary>
    /// Creates the view model for a newly built native presentation model. The instance is not
    /// stored in a local field; later callbacks find it again through the callback data that
    /// Initialize allocates. AcceptsGarbageCollection stays false until DestructingCallback sets it
    /// back.
    /// </summary>
    private static void ConstructedCallback(IntPtr data) {
      var viewModel = new ColorSettingsPanelUserControlViewModel(data);
      viewModel.AcceptsGarbageCollection = false;
    }

    /// <summary>
    /// Runs when the native presentation model is torn down. It reverses the
    /// AcceptsGarbageCollection setting made at construction and disposes the view model, which
    /// also frees its callback data. A pointer that maps to no view model is ignored.
    /// </summary>
    private static void DestructingCallback(IntPtr data) {
      var viewModel = (ColorSettingsPanelUserControlViewModel)ViewModelFrom(data);
      if (viewModel != null) {
        viewModel.AcceptsGarbageCollection = true;
        viewModel.Dispose();
      }
    }

    /// <summary>
    /// The link is bound and its callback data registered before any value is read, so change
    /// callbacks raised from then on can resolve this instance. Values then go straight into the
    /// backing fields and bypass the setters, so construction neither writes back to the link nor
    /// raises PropertyChanged.
    /// </summary>
    private void Initialize(ColorSettingsPanelUserControlPresentationModelLink link) {
      Link = link;
      // AllocCallbackData receives both this instance and the link. Its result is stored on the
      // link, and the static ViewModelFrom(link) reads that same value back.
      link.CallbackData = AllocCallbackData(this, link);

      // Child objects are converted from link form with each child type's own ViewModelFrom or
      // ViewModelsFrom helper, the same helpers the change callbacks use, so starting values and
      // later values take the same form.
      patternPrintWindow_ = Windows.PatternPrintWindowViewModelBase.ViewModelFrom(link.PatternPrintWindow);
      isExpanded_ = link.IsExpanded;
      colorBalanceC_ = link.ColorBalanceC;
      colorBalanceY_ = link.ColorBalanceY;
      colorBalanceM_ = link.ColorBalanceM;
      brightness_ = link.Brightness;
      contrast_ = link.Contrast;
      monochromeContrasties_ = MonochromeContrastyDataViewModel.ViewModelsFrom(link.MonochromeContrasties);
      currentMonochromeContrasty_ = MonochromeContrastyDataViewModel.ViewModelFrom(link.CurrentMonochromeContrasty);
      monochromeTones_ = MonochroToneDataViewModel.ViewModelsFrom(link.MonochromeTones);
      currentMonochromeTone_ = MonochroToneDataViewModel.ViewModelFrom(link.CurrentMonochromeTone);
      monochromePoint_ = link.MonochromePoint;
      highlight_ = link.Highlight;
      shadow_ = link.Shadow;
      applyDarkerTone_ = link.ApplyDarkerTone;
      darkerToneValue_ = link.DarkerToneValue;
      isDarkerToneValueEnabled_ = link.IsDarkerToneValueEnabled;
      toneCurveChannels_ = ToneCurveChannelViewModel.ViewModelsFrom(link.ToneCurveChannels);
      currentToneCurveChannel_ = ToneCurveChannelViewModel.ViewModelFrom(link.CurrentToneCurveChannel);
      // Tone curve points are copied into a collection owned by this view model. Later updates
      // refill this same instance instead of replacing it, so the CollectionChanged subscription
      // on the next line stays attached until the field is nulled in Dispose.
      toneCurvePoints_ = new ObservableCollection<PointViewModel>(PointViewModel.ViewModelsFrom(link.ToneCurvePoints));
      toneCurvePoints_.CollectionChanged += RecieveCollectionChanged;
      selectedToneCurvePointIndex_ = link.SelectedToneCurvePointIndex;
      colorVisibility_ = link.ColorVisibility;
      monochromeVisibility_ = link.MonochromeVisibility;
      mainWindowColorSettingVisibility_ = link.MainWindowColorSettingVisibility;
      canMonochromeTone_ = link.CanMonochromeTone;
      patternPrintEnabled_ = link.PatternPrintEnabled;
    }
    #endregion

    #region Functions for ViewModel
    /// <summary>
    /// Holds the collection that ToneCurvePointsChanged is currently refilling; change events from
    /// it are ignored so the refill is not echoed back to the link. It is null when no refill is
    /// under way.
    /// </summary>
    private Object currentOperatingCollection_ = null;
    /// <summary>
    /// Sends the whole tone curve point list to the link whenever the held collection is edited
    /// from outside. For example, adding a fourth point sends all four links, not just the new one.
    /// Events raised during ToneCurvePointsChanged are skipped by the first check, and collections
    /// other than the tone curve points are not handled.
    /// </summary>
    private void RecieveCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
      if (sender == currentOperatingCollection_) return;

      if (sender == toneCurvePoints_) {
        var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
        if (link != null) link.ToneCurvePoints = PointViewModel.LinksFrom(toneCurvePoints_);
      }
    }
    #endregion

    #region Callbacks from Link
    /// <summary>
    /// Every change callback below follows the same steps: resolve the instance from the pointer,
    /// drop the notification if none is registered, read the new value from the link, convert link
    /// objects to view models, and pass the result to the Changed method so the value is not
    /// written back to the link.
    /// </summary>
    private static void PatternPrintWindowChangedCallback(IntPtr data) {
      var viewModel = (ColorSettingsPanelUserControlViewModel)ViewModelFrom(data);
      if (viewModel != null)
        viewModel.PatternPrintWindowChanged(Windows.PatternPrintWindowViewModelBase.ViewModelFrom(
            ((GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink)(viewModel.Link)).PatternPrintWindow));
    }

    /// <summary>
    /// Plain values such as this flag are passed through from the link unchanged.
    /// </summary>
    private static void IsExpandedChangedCallback(IntPtr data) {
      var viewModel = (ColorSettingsPanelUserControlViewModel)ViewModelFrom(data);
      if (viewModel != null)
        viewModel.IsExpandedChanged(((GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink)(viewModel.Link)).IsExpanded);
    }

    /// <summary>
    /// The three color balance callbacks are independent. Each reads only its own channel from the
    /// link, so a change to one channel notifies only that property.
    /// </summary>
    private static void ColorBalanceCChangedCallback(IntPtr data) {
      var viewModel = (ColorSettingsPanelUserControlViewModel)ViewModelFrom(data);
      if (viewModel != null)
        viewModel.ColorBalanceCChanged(((GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink)(viewModel.Link)).ColorBalanceC);
    }

    private static void ColorBalanceYChangedCallback(IntPtr data) {
      var viewModel = (ColorSettingsPanelUserControlViewModel)ViewModelFrom(data);
      if (viewModel != null)
        viewModel.ColorBalanceYChanged(((GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink)(viewModel.Link)).ColorBalanceY);
    }

    private static void ColorBalanceMChangedCallback(IntPtr data) {
      var viewModel = (ColorSettingsPanelUserControlViewModel)ViewModelFrom(data);
      if (viewModel != null)
        viewModel.ColorBalanceMChanged(((GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink)(viewModel.Link)).ColorBalanceM);
    }

    /// <summary>
    /// Brightness arrives as the link's int, with no scaling or range check applied on this side.
    /// </summary>
    private static void BrightnessChangedCallback(IntPtr data) {
      var viewModel = (ColorSettingsPanelUserControlViewModel)ViewModelFrom(data);
      if (viewModel != null)
        viewModel.BrightnessChanged(((GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink)(viewModel.Link)).Brightness);
    }

    private static void ContrastChangedCallback(IntPtr data) {
      var viewModel = (ColorSettingsPanelUserControlViewModel)ViewModelFrom(data);
      if (viewModel != null)
        viewModel.ContrastChanged(((GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink)(viewModel.Link)).Contrast);
    }

    /// <summary>
    /// A new view model collection is built on every notification, so MonochromeContrasties
    /// receives a different instance, and bindings see a replaced collection rather than item-level
    /// changes.
    /// </summary>
    private static void MonochromeContrastiesChangedCallback(IntPtr data) {
      var viewModel = (ColorSettingsPanelUserControlViewModel)ViewModelFrom(data);
      if (viewModel != null)
        viewModel.MonochromeContrastiesChanged(MonochromeContrastyDataViewModel.ViewModelsFrom(
            ((GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink)(viewModel.Link)).MonochromeContrasties));
    }

    /// <summary>
    /// The current item is resolved through the item type's own ViewModelFrom, so the property
    /// holds a view model, not the raw link.
    /// </summary>
    private static void CurrentMonochromeContrastyChangedCallback(IntPtr data) {
      var viewModel = (ColorSettingsPanelUserControlViewModel)ViewModelFrom(data);
      if (viewModel != null)
        viewModel.CurrentMonochromeContrastyChanged(MonochromeContrastyDataViewModel.ViewModelFrom(
            ((GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink)(viewModel.Link)).CurrentMonochromeContrasty));
    }

    /// <summary>
    /// Like the contrast list, the tone list is rebuilt as a new collection on each notification.
    /// </summary>
    private static void MonochromeTonesChangedCallback(IntPtr data) {
      var viewModel = (ColorSettingsPanelUserControlViewModel)ViewModelFrom(data);
      if (viewModel != null)
        viewModel.MonochromeTonesChanged(MonochroToneDataViewModel.ViewModelsFrom(
            ((GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink)(viewModel.Link)).MonochromeTones));
    }

    /// <summary>
    /// Only the property is updated here; ReactionCurrentMonochromeToneChanged is a separate public
    /// method and is not called by this callback.
    /// </summary>
    private static void CurrentMonochromeToneChangedCallback(IntPtr data) {
      var viewModel = (ColorSettingsPanelUserControlViewModel)ViewModelFrom(data);
      if (viewModel != null)
        viewModel.CurrentMonochromeToneChanged(MonochroToneDataViewModel.ViewModelFrom(
            ((GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink)(viewModel.Link)).CurrentMonochromeTone));
    }

    /// <summary>
    /// The Point value from the link replaces the stored one whole, so both coordinates change
    /// together.
    /// </summary>
    private static void MonochromePointChangedCallback(IntPtr data) {
      var viewModel = (ColorSettingsPanelUserControlViewModel)ViewModelFrom(data);
      if (viewModel != null)
        viewModel.MonochromePointChanged(((GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink)(viewModel.Link)).MonochromePoint);
    }

    private static void HighlightChangedCallback(IntPtr data) {
      var viewModel = (ColorSettingsPanelUserControlViewModel)ViewModelFrom(data);
      if (viewModel != null)
        viewModel.HighlightChanged(((GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink)(viewModel.Link)).Highlight);
    }

    private static void ShadowChangedCallback(IntPtr data) {
      var viewModel = (ColorSettingsPanelUserControlViewModel)ViewModelFrom(data);
      if (viewModel != null)
        viewModel.ShadowChanged(((GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink)(viewModel.Link)).Shadow);
    }

    /// <summary>
    /// The darker-tone flag, its value and its enabled state each have their own callback, so they
    /// can arrive in any order relative to each other.
    /// </summary>
    private static void ApplyDarkerToneChangedCallback(IntPtr data) {
      var viewModel = (ColorSettingsPanelUserControlViewModel)ViewModelFrom(data);
      if (viewModel != null)
        viewModel.ApplyDarkerToneChanged(((GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink)(viewModel.Link)).ApplyDarkerTone);
    }

    private static void DarkerToneValueChangedCallback(IntPtr data) {
      var viewModel = (ColorSettingsPanelUserControlViewModel)ViewModelFrom(data);
      if (viewModel != null)
        viewModel.DarkerToneValueChanged(((GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink)(viewModel.Link)).DarkerToneValue);
    }

    private static void IsDarkerToneValueEnabledChangedCallback(IntPtr data) {
      var viewModel = (ColorSettingsPanelUserControlViewModel)ViewModelFrom(data);
      if (viewModel != null)
        viewModel.IsDarkerToneValueEnabledChanged(((GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink)(viewModel.Link)).IsDarkerToneValueEnabled);
    }

    /// <summary>
    /// The channel list is replaced by a new collection each time, so CurrentToneCurveChannel is
    /// refreshed only by its own callback, not by this one.
    /// </summary>
    private static void ToneCurveChannelsChangedCallback(IntPtr data) {
      var viewModel = (ColorSettingsPanelUserControlViewModel)ViewModelFrom(data);
      if (viewModel != null)
        viewModel.ToneCurveChannelsChanged(ToneCurveChannelViewModel.ViewModelsFrom(
            ((GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink)(viewModel.Link)).ToneCurveChannels));
    }

    /// <summary>
    /// The current channel is converted through ToneCurveChannelViewModel.ViewModelFrom, the same
    /// helper Initialize uses.
    /// </summary>
    private static void CurrentToneCurveChannelChangedCallback(IntPtr data) {
      var viewModel = (ColorSettingsPanelUserControlViewModel)ViewModelFrom(data);
      if (viewModel != null)
        viewModel.CurrentToneCurveChannelChanged(ToneCurveChannelViewModel.ViewModelFrom(
            ((GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink)(viewModel.Link)).CurrentToneCurveChannel));
    }

    /// <summary>
    /// Unlike the other collection callbacks, ToneCurvePointsChanged copies these points into the
    /// existing collection instead of replacing it, which keeps the CollectionChanged subscription
    /// made in Initialize.
    /// </summary>
    private static void ToneCurvePointsChangedCallback(IntPtr data) {
      var viewModel = (ColorSettingsPanelUserControlViewModel)ViewModelFrom(data);
      if (viewModel != null)
        viewModel.ToneCurvePointsChanged(PointViewModel.ViewModelsFrom(
            ((GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink)(viewModel.Link)).ToneCurvePoints));
    }

    /// <summary>
    /// The index is passed on as received; it is not checked here against the current number of
    /// tone curve points.
    /// </summary>
    private static void SelectedToneCurvePointIndexChangedCallback(IntPtr data) {
      var viewModel = (ColorSettingsPanelUserControlViewModel)ViewModelFrom(data);
      if (viewModel != null)
        viewModel.SelectedToneCurvePointIndexChanged(((GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink)(viewModel.Link)).SelectedToneCurvePointIndex);
    }

    /// <summary>
    /// The three visibility callbacks carry WPF Visibility values straight from the link, without
    /// converting them.
    /// </summary>
    private static void ColorVisibilityChangedCallback(IntPtr data) {
      var viewModel = (ColorSettingsPanelUserControlViewModel)ViewModelFrom(data);
      if (viewModel != null)
        viewModel.ColorVisibilityChanged(((GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink)(viewModel.Link)).ColorVisibility);
    }

    private static void MonochromeVisibilityChangedCallback(IntPtr data) {
      var viewModel = (ColorSettingsPanelUserControlViewModel)ViewModelFrom(data);
      if (viewModel != null)
        viewModel.MonochromeVisibilityChanged(((GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink)(viewModel.Link)).MonochromeVisibility);
    }

    private static void MainWindowColorSettingVisibilityChangedCallback(IntPtr data) {
      var viewModel = (ColorSettingsPanelUserControlViewModel)ViewModelFrom(data);
      if (viewModel != null)
        viewModel.MainWindowColorSettingVisibilityChanged(((GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink)(viewModel.Link)).MainWindowColorSettingVisibility);
    }

    /// <summary>
    /// This flag comes only from the link; nothing in this view model derives it from the
    /// monochrome tone list.
    /// </summary>
    private static void CanMonochromeToneChangedCallback(IntPtr data) {
      var viewModel = (ColorSettingsPanelUserControlViewModel)ViewModelFrom(data);
      if (viewModel != null)
        viewModel.CanMonochromeToneChanged(((GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink)(viewModel.Link)).CanMonochromeTone);
    }

    /// <summary>
    /// The value is loaded here and in Initialize from the link's PatternPrintEnabled.
    /// </summary>
    private static void PatternPrintEnabledChangedCallback(IntPtr data) {
      var viewModel = (ColorSettingsPanelUserControlViewModel)ViewModelFrom(data);
      if (viewModel != null)
        viewModel.PatternPrintEnabledChanged(((GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink)(viewModel.Link)).PatternPrintEnabled);
    }
    #endregion

    #region ViewModel Properties
    private Windows.PatternPrintWindowViewModel patternPrintWindow_ = null;
    public Windows.PatternPrintWindowViewModel PatternPrintWindow {
      get { return patternPrintWindow_; }
      // Every setter in this region uses the same order. It returns early when the value equals
      // the current one. Otherwise the Changed method updates the field and raises
      // PropertyChanged, and then the value is written to the link if one is attached. For a child
      // object, the child's own link is sent, or null when the value is null.
      set {
        if (!object.Equals(patternPrintWindow_, value)) {
          PatternPrintWindowChanged(value);
          var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
          if (link != null) link.PatternPrintWindow = (GALNENIA.ViewModel.Windows.PatternPrintWindowPresentationModelLink)value?.Link;
        }
      }
    }
    /// <summary>
    /// Public so that change callbacks can update the value without writing back to the link. Any
    /// other caller that uses it also changes only the view model side.
    /// </summary>
    public void PatternPrintWindowChanged(Windows.PatternPrintWindowViewModel patternPrintWindow) {
      patternPrintWindow_ = patternPrintWindow;
      RaisePropertyChanged(nameof(PatternPrintWindow));
    }

    private bool isExpanded_ = false;
    public bool IsExpanded {
      get { return isExpanded_; }
      set {
        // Equality goes through object.Equals, so value types are boxed and compared by value.
        // Setting true when the flag is already true does nothing, not even a notification.
        if (!object.Equals(isExpanded_, value)) {
          IsExpandedChanged(value);
          var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
          if (link != null) link.IsExpanded = value;
        }
      }
    }
    public void IsExpandedChanged(Boolean isExpanded) {
      isExpanded_ = isExpanded;
      RaisePropertyChanged(nameof(IsExpanded));
    }

    /// <summary>
    /// Zero only until Initialize copies the link value.
    /// </summary>
    private int colorBalanceC_ = 0;
    /// <summary>
    /// For example, with ColorBalanceC at 0, assigning 5 stores 5, raises PropertyChanged for
    /// ColorBalanceC and sets link.ColorBalanceC to 5. Assigning 5 a second time does nothing.
    /// </summary>
    public int ColorBalanceC {
      get { return colorBalanceC_; }
      set {
        if (!object.Equals(colorBalanceC_, value)) {
          ColorBalanceCChanged(value);
          var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
          if (link != null) link.ColorBalanceC = value;
        }
      }
    }
    public void ColorBalanceCChanged(int colorBalanceC) {
      colorBalanceC_ = colorBalanceC;
      RaisePropertyChanged(nameof(ColorBalanceC));
    }

    private int colorBalanceY_ = 0;
    public int ColorBalanceY {
      get { return colorBalanceY_; }
      set {
        if (!object.Equals(colorBalanceY_, value)) {
          ColorBalanceYChanged(value);
          var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
          if (link != null) link.ColorBalanceY = value;
        }
      }
    }
    public void ColorBalanceYChanged(int colorBalanceY) {
      colorBalanceY_ = colorBalanceY;
      RaisePropertyChanged(nameof(ColorBalanceY));
    }

    private int colorBalanceM_ = 0;
    public int ColorBalanceM {
      get { return colorBalanceM_; }
      set {
        if (!object.Equals(colorBalanceM_, value)) {
          ColorBalanceMChanged(value);
          var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
          if (link != null) link.ColorBalanceM = value;
        }
      }
    }
    public void ColorBalanceMChanged(int colorBalanceM) {
      colorBalanceM_ = colorBalanceM;
      RaisePropertyChanged(nameof(ColorBalanceM));
    }

    /// <summary>
    /// Like the other int settings, brightness is not clamped or validated on this side; any int is
    /// forwarded to the link.
    /// </summary>
    private int brightness_ = 0;
    public int Brightness {
      get { return brightness_; }
      set {
        if (!object.Equals(brightness_, value)) {
          BrightnessChanged(value);
          var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
          if (link != null) link.Brightness = value;
        }
      }
    }
    public void BrightnessChanged(int brightness) {
      brightness_ = brightness;
      RaisePropertyChanged(nameof(Brightness));
    }

    private int contrast_ = 0;
    public int Contrast {
      get { return contrast_; }
      set {
        if (!object.Equals(contrast_, value)) {
          ContrastChanged(value);
          var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
          if (link != null) link.Contrast = value;
        }
      }
    }
    public void ContrastChanged(int contrast) {
      contrast_ = contrast;
      RaisePropertyChanged(nameof(Contrast));
    }

    /// <summary>
    /// Replaced as a whole on every change, either by the setter or by its change callback.
    /// </summary>
    private ObservableCollection<MonochromeContrastyDataViewModel> monochromeContrasties_ = null;
    public ObservableCollection<MonochromeContrastyDataViewModel> MonochromeContrasties {
      get { return monochromeContrasties_; }
      set {
        // These collections compare by reference, because ObservableCollection does not override
        // Equals. Assigning the same instance does nothing even if its items were edited, while a
        // different instance with equal items is still forwarded.
        if (!object.Equals(monochromeContrasties_, value)) {
          MonochromeContrastiesChanged(value);
          var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
          // Item edits inside this collection are not observed, unlike ToneCurvePoints; only
          // assigning a new collection reaches the link.
          if (link != null) link.MonochromeContrasties = MonochromeContrastyDataViewModel.LinksFrom(value);
        }
      }
    }
    public void MonochromeContrastiesChanged(ObservableCollection<MonochromeContrastyDataViewModel> monochromeContrasties) {
      monochromeContrasties_ = monochromeContrasties;
      RaisePropertyChanged(nameof(MonochromeContrasties));
    }

    private MonochromeContrastyDataViewModel currentMonochromeContrasty_ = null;
    public MonochromeContrastyDataViewModel CurrentMonochromeContrasty {
      get { return currentMonochromeContrasty_; }
      set {
        if (!object.Equals(currentMonochromeContrasty_, value)) {
          CurrentMonochromeContrastyChanged(value);
          var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
          // A null value sends null to the link; otherwise the item's own link is passed, cast to
          // its specific link type.
          if (link != null) link.CurrentMonochromeContrasty = (GALNENIA.ViewModel.MonochromeContrastyDataPresentationModelLink)value?.Link;
        }
      }
    }
    public void CurrentMonochromeContrastyChanged(MonochromeContrastyDataViewModel currentMonochromeContrasty) {
      currentMonochromeContrasty_ = currentMonochromeContrasty;
      RaisePropertyChanged(nameof(CurrentMonochromeContrasty));
    }

    private ObservableCollection<MonochroToneDataViewModel> monochromeTones_ = null;
    public ObservableCollection<MonochroToneDataViewModel> MonochromeTones {
      get { return monochromeTones_; }
      set {
        if (!object.Equals(monochromeTones_, value)) {
          MonochromeTonesChanged(value);
          var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
          if (link != null) link.MonochromeTones = MonochroToneDataViewModel.LinksFrom(value);
        }
      }
    }
    public void MonochromeTonesChanged(ObservableCollection<MonochroToneDataViewModel> monochromeTones) {
      monochromeTones_ = monochromeTones;
      RaisePropertyChanged(nameof(MonochromeTones));
    }

    private MonochroToneDataViewModel currentMonochromeTone_ = null;
    public MonochroToneDataViewModel CurrentMonochromeTone {
      get { return currentMonochromeTone_; }
      set {
        if (!object.Equals(currentMonochromeTone_, value)) {
          CurrentMonochromeToneChanged(value);
          var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
          if (link != null) link.CurrentMonochromeTone = (GALNENIA.ViewModel.MonochroToneDataPresentationModelLink)value?.Link;
        }
      }
    }
    public void CurrentMonochromeToneChanged(MonochroToneDataViewModel currentMonochromeTone) {
      currentMonochromeTone_ = currentMonochromeTone;
      RaisePropertyChanged(nameof(CurrentMonochromeTone));
    }

    /// <summary>
    /// Starts at (0, 0) until Initialize loads the link value.
    /// </summary>
    private Point monochromePoint_ = new Point();
    public Point MonochromePoint {
      get { return monochromePoint_; }
      set {
        // Point compares by X and Y, so assigning a new Point with the same coordinates is
        // ignored.
        if (!object.Equals(monochromePoint_, value)) {
          MonochromePointChanged(value);
          var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
          if (link != null) link.MonochromePoint = value;
        }
      }
    }
    public void MonochromePointChanged(Point monochromePoint) {
      monochromePoint_ = monochromePoint;
      RaisePropertyChanged(nameof(MonochromePoint));
    }

    private int highlight_ = 0;
    public int Highlight {
      get { return highlight_; }
      set {
        if (!object.Equals(highlight_, value)) {
          HighlightChanged(value);
          var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
          if (link != null) link.Highlight = value;
        }
      }
    }
    public void HighlightChanged(int highlight) {
      highlight_ = highlight;
      RaisePropertyChanged(nameof(Highlight));
    }

    private int shadow_ = 0;
    public int Shadow {
      get { return shadow_; }
      set {
        if (!object.Equals(shadow_, value)) {
          ShadowChanged(value);
          var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
          if (link != null) link.Shadow = value;
        }
      }
    }
    public void ShadowChanged(int shadow) {
      shadow_ = shadow;
      RaisePropertyChanged(nameof(Shadow));
    }

    /// <summary>
    /// ApplyDarkerTone and IsDarkerToneValueEnabled are stored and forwarded independently; this
    /// view model does not derive one from the other.
    /// </summary>
    private bool applyDarkerTone_ = false;
    public bool ApplyDarkerTone {
      get { return applyDarkerTone_; }
      set {
        if (!object.Equals(applyDarkerTone_, value)) {
          ApplyDarkerToneChanged(value);
          var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
          if (link != null) link.ApplyDarkerTone = value;
        }
      }
    }
    public void ApplyDarkerToneChanged(bool applyDarkerTone) {
      applyDarkerTone_ = applyDarkerTone;
      RaisePropertyChanged(nameof(ApplyDarkerTone));
    }

    private int darkerToneValue_ = 0;
    public int DarkerToneValue {
      get { return darkerToneValue_; }
      set {
        if (!object.Equals(darkerToneValue_, value)) {
          DarkerToneValueChanged(value);
          var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
          if (link != null) link.DarkerToneValue = value;
        }
      }
    }
    public void DarkerToneValueChanged(int darkerToneValue) {
      darkerToneValue_ = darkerToneValue;
      RaisePropertyChanged(nameof(DarkerToneValue));
    }

    private bool isDarkerToneValueEnabled_ = false;
    public bool IsDarkerToneValueEnabled {
      get { return isDarkerToneValueEnabled_; }
      set {
        if (!object.Equals(isDarkerToneValueEnabled_, value)) {
          IsDarkerToneValueEnabledChanged(value);
          var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
          if (link != null) link.IsDarkerToneValueEnabled = value;
        }
      }
    }
    public void IsDarkerToneValueEnabledChanged(bool isDarkerToneValueEnabled) {
      isDarkerToneValueEnabled_ = isDarkerToneValueEnabled;
      RaisePropertyChanged(nameof(IsDarkerToneValueEnabled));
    }

    /// <summary>
    /// The channel list and the current channel are separate properties; replacing the list does
    /// not reset or check CurrentToneCurveChannel here.
    /// </summary>
    private ObservableCollection<ToneCurveChannelViewModel> toneCurveChannels_ = null;
    public ObservableCollection<ToneCurveChannelViewModel> ToneCurveChannels {
      get { return toneCurveChannels_; }
      set {
        if (!object.Equals(toneCurveChannels_, value)) {
          ToneCurveChannelsChanged(value);
          var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
          if (link != null) link.ToneCurveChannels = ToneCurveChannelViewModel.LinksFrom(value);
        }
      }
    }
    public void ToneCurveChannelsChanged(ObservableCollection<ToneCurveChannelViewModel> toneCurveChannels) {
      toneCurveChannels_ = toneCurveChannels;
      RaisePropertyChanged(nameof(ToneCurveChannels));
    }

    private ToneCurveChannelViewModel currentToneCurveChannel_ = null;
    public ToneCurveChannelViewModel CurrentToneCurveChannel {
      get { return currentToneCurveChannel_; }
      set {
        if (!object.Equals(currentToneCurveChannel_, value)) {
          CurrentToneCurveChannelChanged(value);
          var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
          if (link != null) link.CurrentToneCurveChannel = (GALNENIA.ViewModel.ToneCurveChannelPresentationModelLink)value?.Link;
        }
      }
    }
    public void CurrentToneCurveChannelChanged(ToneCurveChannelViewModel currentToneCurveChannel) {
      currentToneCurveChannel_ = currentToneCurveChannel;
      RaisePropertyChanged(nameof(CurrentToneCurveChannel));
    }

    private ObservableCollection<PointViewModel> toneCurvePoints_ = null;
    public ObservableCollection<PointViewModel> ToneCurvePoints {
      get { return toneCurvePoints_; }
      set {
        // A different instance is never adopted. Its items are copied into the held collection, so
        // the getter still returns the old instance afterwards, and then the new list is sent to
        // the link once. Assigning that same outside collection again repeats both steps, because
        // it still differs from the held one.
        if (!object.Equals(toneCurvePoints_, value)) {
          ToneCurvePointsChanged(value);
          var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
          if (link != null) link.ToneCurvePoints = PointViewModel.LinksFrom(value);
        }
      }
    }
    /// <summary>
    /// Refills the held collection in place with Clear and then one Add per incoming point, while
    /// the guard names this collection so RecieveCollectionChanged ignores the resulting events.
    /// Without the guard, the Clear would send an empty list to the link and each Add a partial
    /// one. The earlier guard value is restored afterwards, so nested calls keep working. A null
    /// argument leaves the collection empty.
    /// </summary>
    public void ToneCurvePointsChanged(ObservableCollection<PointViewModel> toneCurvePoints) {
      var orgCollection = currentOperatingCollection_;
      currentOperatingCollection_ = toneCurvePoints_;
      // The argument must not be the held collection itself, because it is emptied here before the
      // loop reads it. The held collection is created in Initialize and set to null only in
      // Dispose.
      toneCurvePoints_.Clear();
      if (toneCurvePoints != null) foreach (PointViewModel point in toneCurvePoints) toneCurvePoints_.Add(point);
      currentOperatingCollection_ = orgCollection;
      RaisePropertyChanged(nameof(ToneCurvePoints));
    }

    /// <summary>
    /// Starts at 0. This view model does not adjust it when ToneCurvePoints changes, so it can
    /// point past the end of a shorter list.
    /// </summary>
    private int selectedToneCurvePointIndex_ = 0;
    public int SelectedToneCurvePointIndex {
      get { return selectedToneCurvePointIndex_; }
      set {
        if (!object.Equals(selectedToneCurvePointIndex_, value)) {
          SelectedToneCurvePointIndexChanged(value);
          var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
          if (link != null) link.SelectedToneCurvePointIndex = value;
        }
      }
    }
    public void SelectedToneCurvePointIndexChanged(int selectedToneCurvePointIndex) {
      selectedToneCurvePointIndex_ = selectedToneCurvePointIndex;
      RaisePropertyChanged(nameof(SelectedToneCurvePointIndex));
    }

    /// <summary>
    /// Collapsed is only the default before Initialize; construction replaces it with the link
    /// value.
    /// </summary>
    private Visibility colorVisibility_ = Visibility.Collapsed;
    public Visibility ColorVisibility {
      get { return colorVisibility_; }
      set {
        if (!object.Equals(colorVisibility_, value)) {
          ColorVisibilityChanged(value);
          var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
          if (link != null) link.ColorVisibility = value;
        }
      }
    }
    public void ColorVisibilityChanged(Visibility colorVisibility) {
      colorVisibility_ = colorVisibility;
      RaisePropertyChanged(nameof(ColorVisibility));
    }

    private Visibility monochromeVisibility_ = Visibility.Collapsed;
    public Visibility MonochromeVisibility {
      get { return monochromeVisibility_; }
      set {
        if (!object.Equals(monochromeVisibility_, value)) {
          MonochromeVisibilityChanged(value);
          var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
          if (link != null) link.MonochromeVisibility = value;
        }
      }
    }
    public void MonochromeVisibilityChanged(Visibility monochromeVisibility) {
      monochromeVisibility_ = monochromeVisibility;
      RaisePropertyChanged(nameof(MonochromeVisibility));
    }

    /// <summary>
    /// Same pattern as the other visibility properties: the setter forwards to the link, and the
    /// callback updates the local value only.
    /// </summary>
    private Visibility mainWindowColorSettingVisibility_ = Visibility.Collapsed;
    public Visibility MainWindowColorSettingVisibility {
      get { return mainWindowColorSettingVisibility_; }
      set {
        if (!object.Equals(mainWindowColorSettingVisibility_, value)) {
          MainWindowColorSettingVisibilityChanged(value);
          var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
          if (link != null) link.MainWindowColorSettingVisibility = value;
        }
      }
    }
    public void MainWindowColorSettingVisibilityChanged(Visibility mainWindowColorSettingVisibility) {
      mainWindowColorSettingVisibility_ = mainWindowColorSettingVisibility;
      RaisePropertyChanged(nameof(MainWindowColorSettingVisibility));
    }

    private bool canMonochromeTone_ = false;
    public bool CanMonochromeTone {
      get { return canMonochromeTone_; }
      set {
        if (!object.Equals(canMonochromeTone_, value)) {
          CanMonochromeToneChanged(value);
          var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
          if (link != null) link.CanMonochromeTone = value;
        }
      }
    }
    public void CanMonochromeToneChanged(bool canMonochromeTone) {
      canMonochromeTone_ = canMonochromeTone;
      RaisePropertyChanged(nameof(CanMonochromeTone));
    }

    /// <summary>
    /// Loaded from the link in Initialize and refreshed by PatternPrintEnabledChangedCallback.
    /// </summary>
    private bool patternPrintEnabled_ = false;
    public bool PatternPrintEnabled {
      get { return patternPrintEnabled_; }
      set {
        if (!object.Equals(patternPrintEnabled_, value)) {
          PatternPrintEnabledChanged(value);
        }
      }
    }
    public void PatternPrintEnabledChanged(bool patternPrintEnabled) {
      patternPrintEnabled_ = patternPrintEnabled;
      RaisePropertyChanged(nameof(PatternPrintEnabled));
    }
    #endregion

    #region Commands
    /// <summary>
    /// Created on the first read of the command property and reused afterwards.
    /// </summary>
    private View.Interactions.Commands.RelayCommand resetCorrectionCommand_ = null;
    public View.Interactions.Commands.RelayCommand ResetCorrectionCommand {
      get {
        return resetCorrectionCommand_ ?? (resetCorrectionCommand_ = new View.Interactions.Commands.RelayCommand(
            ResetCorrectionExecute
        ));
      }
    }
    /// <summary>
    /// Ignores its parameter and forwards to the link. When no link is attached, for instance after
    /// Dispose has set it to null, the call is dropped without error.
    /// </summary>
    protected void ResetCorrectionExecute(object param) {
      var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
      if (link != null) link.ResetCorrection();
    }

    private View.Interactions.Commands.RelayCommand resetToneCurvesCommand_ = null;
    public View.Interactions.Commands.RelayCommand ResetToneCurvesCommand {
      get {
        return resetToneCurvesCommand_ ?? (resetToneCurvesCommand_ = new View.Interactions.Commands.RelayCommand(
            ResetToneCurvesExecute
        ));
      }
    }
    /// <summary>
    /// Asks the link to reset the tone curves. Any new point values reach this view model only
    /// through its change callbacks.
    /// </summary>
    protected void ResetToneCurvesExecute(object param) {
      var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
      if (link != null) link.ResetToneCurves();
    }

    private View.Interactions.Commands.RelayCommand loadToneCurvesCommand_ = null;
    public View.Interactions.Commands.RelayCommand LoadToneCurvesCommand {
      get {
        return loadToneCurvesCommand_ ?? (loadToneCurvesCommand_ = new View.Interactions.Commands.RelayCommand(
            LoadToneCurvesExecute
        ));
      }
    }
    /// <summary>
    /// Passes no file name or other data; it only triggers the link's load method.
    /// </summary>
    protected void LoadToneCurvesExecute(object param) {
      var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
      if (link != null) link.LoadToneCurves();
    }

    private View.Interactions.Commands.RelayCommand saveToneCurvesCommand_ = null;
    public View.Interactions.Commands.RelayCommand SaveToneCurvesCommand {
      get {
        return saveToneCurvesCommand_ ?? (saveToneCurvesCommand_ = new View.Interactions.Commands.RelayCommand(
            SaveToneCurvesExecute
        ));
      }
    }
    /// <summary>
    /// Like loading, saving is triggered with no arguments from this side.
    /// </summary>
    protected void SaveToneCurvesExecute(object param) {
      var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
      if (link != null) link.SaveToneCurves();
    }

    /// <summary>
    /// Not a command: a public method that callers invoke directly, forwarding to the link when one
    /// is attached.
    /// </summary>
    public void ReactionCurrentMonochromeToneChanged() {
      var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
      if (link != null) link.ReactionCurrentMonochromeToneChanged();
    }

    private View.Interactions.Commands.RelayCommand startChangeColorParameterContinuousCommand_ = null;
    public View.Interactions.Commands.RelayCommand StartChangeColorParameterContinuousCommand {
      get {
        return startChangeColorParameterContinuousCommand_ ?? (startChangeColorParameterContinuousCommand_ = new View.Interactions.Commands.RelayCommand(
            StartChangeColorParameterContinuousExecute
        ));
      }
    }
    /// <summary>
    /// Start and end are separate commands, and this view model does not track whether a continuous
    /// change is in progress, so the two calls have to be paired by whoever executes them.
    /// </summary>
    protected void StartChangeColorParameterContinuousExecute(object param) {
      var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
      if (link != null) link.StartChangeColorParameterContinuous();
    }

    private View.Interactions.Commands.RelayCommand endChangeColorParameterContinuousCommand_ = null;
    public View.Interactions.Commands.RelayCommand EndChangeColorParameterContinuousCommand {
      get {
        return endChangeColorParameterContinuousCommand_ ?? (endChangeColorParameterContinuousCommand_ = new View.Interactions.Commands.RelayCommand(
            EndChangeColorParameterContinuousExecute
        ));
      }
    }
    /// <summary>
    /// Forwards the end of a continuous change; it sends nothing if no link is attached.
    /// </summary>
    protected void EndChangeColorParameterContinuousExecute(object param) {
      var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
      if (link != null) link.EndChangeColorParameterContinuous();
    }

    private View.Interactions.Commands.RelayCommand openPatternPrintWindowCommand_ = null;
    public View.Interactions.Commands.RelayCommand OpenPatternPrintWindowCommand {
      get {
        return openPatternPrintWindowCommand_ ?? (openPatternPrintWindowCommand_ = new View.Interactions.Commands.RelayCommand(
            OpenPatternPrintWindowExecute
        ));
      }
    }
    /// <summary>
    /// Only asks the link to open the window. PatternPrintWindow is not set here; it changes only
    /// through its setter or PatternPrintWindowChangedCallback.
    /// </summary>
    protected void OpenPatternPrintWindowExecute(object param) {
      var link = (ColorSettingsPanelUserControlPresentationModelLink)Link;
      if (link != null) link.OpenPatternPrintWindow();
    }
    #endregion
  }
  #endregion
}
