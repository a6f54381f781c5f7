/*
 * Mirrors one native entry of a media-type selection list as six bindable values: tray name, media
 * type name, enabled flag, roll paper name, and the roll paper entry's visibility and enabled
 * state. Unlike the other link-backed view models here, it has no separate base class, so
 * construction, the native callbacks and Dispose all live in this type. The constructor wraps a
 * pointer in a SelectMediaTypeWindowItemPresentationModelLink, attaches this instance as callback
 * data and copies all six values. Setters update the field, raise a notice and write the link;
 * native changes arrive through callbacks from InstallDelegates that call only the ...Changed
 * methods.
 */
using TORVOVIK.View.Interactions.Commands;
using GALNENIA.ViewModel;
using System;
using System.Windows;

namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// SelectMediaTypeWindowItemバインディングするためのViewModel
    /// </summary>
    public class SelectMediaTypeWindowItemViewModel : TORVOVIK.ViewModel.ObjectViewModel
    {
        /// <summary>
        /// Makes Dispose's clearing and FreeCallbackData run at most once; base.Dispose still runs
        /// on every call.
        /// </summary>
        private bool isDisposed_;

        /// <summary>
        /// The three text fields hold whatever strings the link returns, null included; nothing
        /// here trims or checks them.
        /// </summary>
        private string inputBinName_;

        private string mediaTypeName_;

        private bool isEnabled_;

        private string rollPaperName_;

        /// <summary>
        /// The Collapsed initializer runs before the constructor body, and Initialize then
        /// overwrites it with the link's value, so bindings never see this default.
        /// </summary>
        private Visibility isVisibleRollPaperName_ = Visibility.Collapsed;

        /// <summary>
        /// A separate enabled state for the roll paper part of the entry, independent of
        /// isEnabled_.
        /// </summary>
        private bool isEnabledRollPaperName_;

        /// <summary>
        /// 給紙トレイ名
		/// </summary>
        public string InputBinName
        {
            get
            {
                return inputBinName_;
            }
            set
            {
                // Strings compare by content, so assigning "Tray 1" over an equal "Tray 1" is
                // ignored, while changing null to an empty string counts as a change and is
                // pushed.
                if (!object.Equals(inputBinName_, value))
                {
                    // The cache and notice come first, so the UI updates even when Link is null
                    // and the write below is skipped.
                    InputBinNameChanged(value);

                    SelectMediaTypeWindowItemPresentationModelLink link = Link as SelectMediaTypeWindowItemPresentationModelLink;
                    if (link != null)
                        link.InputBinName = value;
                }
            }
        }

        /// <summary>
        /// <see cref="InputBinName"/>の変更時に実行されます。
		/// </summary>
        public void InputBinNameChanged(string inputBinName)
        {
            // Has no equality check, so InputBinNameChangedCallback raises the notice even when
            // the native value is unchanged.
            inputBinName_ = inputBinName;
            RaisePropertyChanged("InputBinName");
        }

        /// <summary>
        /// メディアタイプ名
		/// </summary>
        public string MediaTypeName
        {
            get
            {
                return mediaTypeName_;
            }
            set
            {
                // Same content comparison as InputBinName: an equal string neither notifies nor
                // reaches the link.
                if (!object.Equals(mediaTypeName_, value))
                {
                    MediaTypeNameChanged(value);

                    SelectMediaTypeWindowItemPresentationModelLink link = Link as SelectMediaTypeWindowItemPresentationModelLink;
                    if (link != null)
                        link.MediaTypeName = value;
                }
            }
        }

        /// <summary>
        /// <see cref="MediaTypeName"/>の変更時に実行されます。
		/// </summary>
        public void MediaTypeNameChanged(string mediaTypeName)
        {
            // Shared by the setter and MediaTypeNameChangedCallback; only the setter writes the
            // link.
            mediaTypeName_ = mediaTypeName;
            RaisePropertyChanged("MediaTypeName");
        }

        /// <summary>
        /// 有効/無効状態
		/// </summary>
        public bool IsEnabled
        {
            get
            {
                return isEnabled_;
            }
            set
            {
                // Boxed bools compare by value, so only a real flip from true to false or back is
                // pushed.
                if (!object.Equals(isEnabled_, value))
                {
                    IsEnabledChanged(value);

                    SelectMediaTypeWindowItemPresentationModelLink link = Link as SelectMediaTypeWindowItemPresentationModelLink;
                    if (link != null)
                        link.IsEnabled = value;
                }
            }
        }

        /// <summary>
        /// <see cref="IsEnabled"/>の変更時に実行されます。
		/// </summary>
        public void IsEnabledChanged(bool isEnabled)
        {
            // Raises the notice under the name "IsEnabled" for both UI and native changes.
            isEnabled_ = isEnabled;
            RaisePropertyChanged("IsEnabled");
        }

        /// <summary>
        /// ロール紙名
		/// </summary>
        public string RollPaperName
        {
            get
            {
                return rollPaperName_;
            }
            set
            {
                // Same content comparison as the other text properties; a new value is cached,
                // announced and then written to the link.
                if (!object.Equals(rollPaperName_, value))
                {
                    RollPaperNameChanged(value);

                    SelectMediaTypeWindowItemPresentationModelLink link = Link as SelectMediaTypeWindowItemPresentationModelLink;
                    if (link != null)
                        link.RollPaperName = value;
                }
            }
        }

        /// <summary>
        /// <see cref="RollPaperName"/>の変更時に実行されます。
		/// </summary>
        public void RollPaperNameChanged(string rollPaperName)
        {
            // Shared by the setter and RollPaperNameChangedCallback; neither path here checks the
            // text.
            rollPaperName_ = rollPaperName;
            RaisePropertyChanged("RollPaperName");
        }

        /// <summary>
        /// ロール紙アイテム表示/非表示状態
		/// </summary>
        public Visibility IsVisibleRollPaperName
        {
            get
            {
                return isVisibleRollPaperName_;
            }
            set
            {
                // Visibility is an enum, so the comparison is by value: Visible to Hidden counts
                // as a change, while Collapsed to Collapsed is ignored.
                if (!object.Equals(isVisibleRollPaperName_, value))
                {
                    IsVisibleRollPaperNameChanged(value);

                    SelectMediaTypeWindowItemPresentationModelLink link = Link as SelectMediaTypeWindowItemPresentationModelLink;
                    // The Visibility value is handed to the link as is, with no conversion to a
                    // bool.
                    if (link != null)
                        link.IsVisibleRollPaperName = value;
                }
            }
        }

        /// <summary>
        /// <see cref="IsVisibleRollPaperName"/>の変更時に実行されます。
		/// </summary>
        public void IsVisibleRollPaperNameChanged(Visibility isVisibleRollPaperName)
        {
            // Called both by the setter and by IsVisibleRollPaperNameChangedCallback, which passes
            // the link's current value.
            isVisibleRollPaperName_ = isVisibleRollPaperName;
            RaisePropertyChanged("IsVisibleRollPaperName");
        }

        /// <summary>
        /// ロール紙アイテム有効/無効状態
		/// </summary>
        public bool IsEnabledRollPaperName
        {
            get
            {
                return isEnabledRollPaperName_;
            }
            set
            {
                // Only an actual change of the roll paper enabled state is cached, announced and
                // written to the link.
                if (!object.Equals(isEnabledRollPaperName_, value))
                {
                    IsEnabledRollPaperNameChanged(value);

                    SelectMediaTypeWindowItemPresentationModelLink link = Link as SelectMediaTypeWindowItemPresentationModelLink;
                    if (link != null)
                        link.IsEnabledRollPaperName = value;
                }
            }
        }

        /// <summary>
        /// <see cref="IsEnabledRollPaperName"/>の変更時に実行されます。
		/// </summary>
        public void IsEnabledRollPaperNameChanged(bool isEnabledRollPaperName)
        {
            // Shared by the setter and the native callback; the notice name matches the property
            // name exactly.
            isEnabledRollPaperName_ = isEnabledRollPaperName;
            RaisePropertyChanged("IsEnabledRollPaperName");
        }

        /// <summary>
        /// プレゼンテーションモデルへのポインタから、<see cref="SelectMediaTypeWindowItemViewModel"/>型のインスタンスを初期化します。
        /// </summary>
        public SelectMediaTypeWindowItemViewModel(System.IntPtr presentationModel)
        {
            // All six fields keep their initial values until Initialize reads them from this link.
            SelectMediaTypeWindowItemPresentationModelLink link = new SelectMediaTypeWindowItemPresentationModelLink(presentationModel);
            Initialize(link);
        }

        /// <summary>
        /// チャネルデータおよび各プロパティの初期値を設定します。
        /// </summary>
        private void Initialize(SelectMediaTypeWindowItemPresentationModelLink link)
        {
            // Link is set before AllocCallbackData so that the callback data is attached to the
            // current link; ViewModelFrom(link) later reads link.CallbackData to find this
            // instance.
            Link = link;
            Link.CallbackData = AllocCallbackData(this, link);

            // The fields are assigned directly, not through the setters, so construction raises no
            // notices and writes nothing back.
            inputBinName_ = link.InputBinName;
            mediaTypeName_ = link.MediaTypeName;
            isEnabled_ = link.IsEnabled;
            rollPaperName_ = link.RollPaperName;
            // Replaces the Collapsed default with the link's current visibility.
            isVisibleRollPaperName_ = link.IsVisibleRollPaperName;
            isEnabledRollPaperName_ = link.IsEnabledRollPaperName;
        }

        /// <summary>
        /// リソースの開放を行います。
        /// </summary>
        /// <param name="disposing">リソースの開放を行う場合はtrue、それ以外の場合はfalse。</param>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                if (disposing)
                {
                    // The references are cleared only when disposing is true; FreeCallbackData
                    // below runs on both paths.
                    selfPointer_ = null;
                    Link = null;
                }

                FreeCallbackData();
                isDisposed_ = true;
            }
            // base.Dispose runs even on repeated calls, after isDisposed_ has been set.
            base.Dispose(disposing);
        }

        /// <summary>
        /// <see cref="SelectMediaTypeWindowItemPresentationModelLink"/>から<see cref="SelectMediaTypeWindowItemViewModel"/>
        /// のインスタンスを取得します。コールバックデータが存在しない場合は、nullが返されます。
        /// </summary>
        public static SelectMediaTypeWindowItemViewModel ViewModelFrom(SelectMediaTypeWindowItemPresentationModelLink link)
        {
            // A null link gives null; otherwise the as cast gives null when the callback data does
            // not resolve to this type.
            if (link == null)
                return null;

            return ViewModelFrom(link.CallbackData) as SelectMediaTypeWindowItemViewModel;
        }

        /// <summary>
        /// <see cref="SelectMediaTypeWindowItemPresentationModelLink"/>コレクションから<see cref="SelectMediaTypeWindowItemViewModel"/>コレクションを取得します。
        /// </summary>
        public static System.Collections.ObjectModel.ObservableCollection<SelectMediaTypeWindowItemViewModel> ViewModelsFrom(System.Collections.ObjectModel.ObservableCollection<SelectMediaTypeWindowItemPresentationModelLink> links)
        {
            // Null or empty input gives a new empty collection, never null.
            if (links == null || links.Count == 0)
                return new System.Collections.ObjectModel.ObservableCollection<SelectMediaTypeWindowItemViewModel>();

            System.Collections.ObjectModel.ObservableCollection<SelectMediaTypeWindowItemViewModel> retVal = new System.Collections.ObjectModel.ObservableCollection<SelectMediaTypeWindowItemViewModel>();
            foreach (SelectMediaTypeWindowItemPresentationModelLink link in links)
            {
                // Unmatched links are skipped, so four links with one unmatched give three items.
                SelectMediaTypeWindowItemViewModel newItem = ViewModelFrom(link);
                if (newItem != null)
                    retVal.Add(newItem);
            }
            return retVal;
        }

        /// <summary>
        /// <see cref="SelectMediaTypeWindowItemViewModel"/>コレクションから<see cref="SelectMediaTypeWindowItemPresentationModelLink"/>コレクションを取得します。
        /// </summary>
        public static System.Collections.ObjectModel.ObservableCollection<SelectMediaTypeWindowItemPresentationModelLink> LinksFrom(System.Collections.ObjectModel.ObservableCollection<SelectMediaTypeWindowItemViewModel> viewModels)
        {
            // Unlike ViewModelsFrom, null or empty input returns null here.
            if (viewModels == null || viewModels.Count == 0)
                return null;

            System.Collections.ObjectModel.ObservableCollection<SelectMediaTypeWindowItemPresentationModelLink> retVal = new System.Collections.ObjectModel.ObservableCollection<SelectMediaTypeWindowItemPresentationModelLink>();
            // A view model whose Link has another type contributes a null entry, so the output
            // always has the input's count.
            foreach (SelectMediaTypeWindowItemViewModel vm in viewModels)
                retVal.Add(vm.Link as SelectMediaTypeWindowItemPresentationModelLink);
            return retVal;
        }

        /// <summary>
        /// <see cref="SelectMediaTypeWindowItemPresentationModelLink"/>が関連づけられているライブラリにDelegateを設定する。
        /// </summary>
        public static void InstallDelegates()
        {
            // Registers eight handlers: construction, destruction and one for each of the six
            // properties.
            SelectMediaTypeWindowItemPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            SelectMediaTypeWindowItemPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
            SelectMediaTypeWindowItemPresentationModelLink.InstallInputBinNameChangedDelegate(InputBinNameChangedCallback);
            SelectMediaTypeWindowItemPresentationModelLink.InstallMediaTypeNameChangedDelegate(MediaTypeNameChangedCallback);
            SelectMediaTypeWindowItemPresentationModelLink.InstallIsEnabledChangedDelegate(IsEnabledChangedCallback);
            SelectMediaTypeWindowItemPresentationModelLink.InstallRollPaperNameChangedDelegate(RollPaperNameChangedCallback);
            SelectMediaTypeWindowItemPresentationModelLink.InstallIsVisibleRollPaperNameChangedDelegate(IsVisibleRollPaperNameChangedCallback);
            SelectMediaTypeWindowItemPresentationModelLink.InstallIsEnabledRollPaperNameChangedDelegate(IsEnabledRollPaperNameChangedCallback);
        }

        private static void ConstructedCallback(System.IntPtr data)
        {
            // The instance is found later through the callback data set in Initialize.
            // AcceptsGarbageCollection stays false until DestructingCallback sets it back to true.
            SelectMediaTypeWindowItemViewModel vm = new SelectMediaTypeWindowItemViewModel(data);
            vm.AcceptsGarbageCollection = false;
        }

        private static void DestructingCallback(System.IntPtr data)
        {
            // Because there is no separate base class, the lookup casts straight to this class;
            // any other type, or no match at all, leaves the pointer ignored.
            SelectMediaTypeWindowItemViewModel vm = ViewModelFrom(data) as SelectMediaTypeWindowItemViewModel;
            if (vm != null)
            {
                // Sets AcceptsGarbageCollection back to true, undoing ConstructedCallback, before
                // disposing the instance.
                vm.AcceptsGarbageCollection = true;
                vm.Dispose();
            }
        }

        private static void InputBinNameChangedCallback(System.IntPtr data)
        {
            SelectMediaTypeWindowItemViewModel vm = ViewModelFrom(data) as SelectMediaTypeWindowItemViewModel;
            // Reads the link's current tray name and calls InputBinNameChanged, not the setter, so
            // nothing is written back to the link.
            if (vm != null)
                vm.InputBinNameChanged((vm.Link as SelectMediaTypeWindowItemPresentationModelLink).InputBinName);
        }

        private static void MediaTypeNameChangedCallback(System.IntPtr data)
        {
            SelectMediaTypeWindowItemViewModel vm = ViewModelFrom(data) as SelectMediaTypeWindowItemViewModel;
            // Same non-echoing path as InputBinNameChangedCallback, for the media type name.
            if (vm != null)
                vm.MediaTypeNameChanged((vm.Link as SelectMediaTypeWindowItemPresentationModelLink).MediaTypeName);
        }

        private static void IsEnabledChangedCallback(System.IntPtr data)
        {
            SelectMediaTypeWindowItemViewModel vm = ViewModelFrom(data) as SelectMediaTypeWindowItemViewModel;
            // Same non-echoing path, for the enabled flag.
            if (vm != null)
                vm.IsEnabledChanged((vm.Link as SelectMediaTypeWindowItemPresentationModelLink).IsEnabled);
        }

        private static void RollPaperNameChangedCallback(System.IntPtr data)
        {
            SelectMediaTypeWindowItemViewModel vm = ViewModelFrom(data) as SelectMediaTypeWindowItemViewModel;
            // Same non-echoing path, for the roll paper name.
            if (vm != null)
                vm.RollPaperNameChanged((vm.Link as SelectMediaTypeWindowItemPresentationModelLink).RollPaperName);
        }

        private static void IsVisibleRollPaperNameChangedCallback(System.IntPtr data)
        {
            SelectMediaTypeWindowItemViewModel vm = ViewModelFrom(data) as SelectMediaTypeWindowItemViewModel;
            // Same non-echoing path; the link's Visibility value is passed on unchanged.
            if (vm != null)
                vm.IsVisibleRollPaperNameChanged((vm.Link as SelectMediaTypeWindowItemPresentationModelLink).IsVisibleRollPaperName);
        }

        private static void IsEnabledRollPaperNameChangedCallback(System.IntPtr data)
        {
            SelectMediaTypeWindowItemViewModel vm = ViewModelFrom(data) as SelectMediaTypeWindowItemViewModel;
            // Same non-echoing path, for the roll paper enabled state.
            if (vm != null)
                vm.IsEnabledRollPaperNameChanged((vm.Link as SelectMediaTypeWindowItemPresentationModelLink).IsEnabledRollPaperName);
        }
    }
}
