/*
 * Connects managed code to the native color-management settings area model. The static Install
 * methods give native code a function pointer for each callback (construction, destruction, and
 * one per changing value) and keep the delegate alive in a static field. The instance properties
 * read and write the typed model, fetched through ModelAs on every access. Collections are copied
 * into new ObservableCollections when read and turned back into lists when written, and each
 * element is mapped between model and link with LinkOf and ModelOf. The action methods at the end
 * only forward to the model.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using GALNENIA.ViewModel.Windows;
using System.Runtime.InteropServices;
using NativePresentationModel = System.IntPtr;
using galnenia.view_model;

namespace GALNENIA.ViewModel.Areas
{
    /// <summary>
    /// Links the native color-management settings area model to managed code. The callbacks are
    /// class-wide, not per instance.
    /// </summary>
    public class ColorManagementSettingsAreaPresentationModelLink : ViewPresentationModelLink
    {
        /// <summary>
        /// The base class keeps the native pointer. This class adds no state of its own per
        /// instance: all of its stored fields are static.
        /// </summary>
        public ColorManagementSettingsAreaPresentationModelLink(NativePresentationModel presentationModel) : base(presentationModel)
        {
        }

        /// <summary>
        /// Each field is the only managed root for its callback. The native side holds only a raw
        /// pointer, which does not stop garbage collection.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        /// <summary>
        /// Each field is written only by its own Install method below, and a later call replaces
        /// the delegate kept there.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate colorModesChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate correctionSettingWindowChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentColorModeChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentMatchingMethodIndexChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentProfileIndexChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentProfileNameChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isExpandedChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isHRPEnableChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isHRPSettingEnableChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isHRPSettingVisibilityChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isHRPVisibilityChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isMatchingMethodEnableChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isProfileEnableChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isUsingBlackPointCompensationChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isUsingBlackPointCompensationEnableChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate matchingMethodItemsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate matchingMethodsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate profilesChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate usingHRPStateIDChangedDelegate_;

        /// <summary>
        /// The assignment must come first: once the pointer is published, native code may call it
        /// at any time, so the delegate has to be rooted already.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            // The function pointer calls into this delegate only while the delegate is alive, and
            // the static field assigned just before keeps it alive.
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            // ToPointer turns the IntPtr into the raw void* that the native setter takes, which is
            // why these methods are unsafe.
            NativeModule.ColorManagementSettingsAreaPresentationModelLink__set_ConstructedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // Rooted before the native setter is called, in the same order as
            // InstallConstructedDelegate.
            destructingDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            // Publishing a new pointer replaces the one set before, both here and in
            // destructingDelegate_.
            NativeModule.ColorManagementSettingsAreaPresentationModelLink__set_DestructingDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallColorModesChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // Same steps as the methods above: store the delegate, get its pointer, then hand the
            // pointer to the matching native setter.
            colorModesChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.ColorManagementSettingsAreaPresentationModelLink__set_ColorModesChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallCorrectionSettingWindowChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // The field is written before the native setter is called, so the delegate is already
            // rooted when native code can first call it.
            correctionSettingWindowChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.ColorManagementSettingsAreaPresentationModelLink__set_CorrectionSettingWindowChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallCurrentColorModeChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // Same order again: the delegate is rooted, then its pointer is published.
            currentColorModeChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.ColorManagementSettingsAreaPresentationModelLink__set_CurrentColorModeChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallCurrentMatchingMethodIndexChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // Stores the delegate before passing its function pointer to native code.
            currentMatchingMethodIndexChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.ColorManagementSettingsAreaPresentationModelLink__set_CurrentMatchingMethodIndexChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallCurrentProfileIndexChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // Stores the delegate before passing its function pointer to native code.
            currentProfileIndexChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.ColorManagementSettingsAreaPresentationModelLink__set_CurrentProfileIndexChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallCurrentProfileNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // Same order: root first, then publish the pointer.
            currentProfileNameChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.ColorManagementSettingsAreaPresentationModelLink__set_CurrentProfileNameChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallIsExpandedChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // Same order: root first, then publish the pointer.
            isExpandedChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.ColorManagementSettingsAreaPresentationModelLink__set_IsExpandedChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallIsHRPEnableChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // Same order: root first, then publish the pointer.
            isHRPEnableChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.ColorManagementSettingsAreaPresentationModelLink__set_IsHRPEnableChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallIsHRPSettingEnableChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // Same order: root first, then publish the pointer.
            isHRPSettingEnableChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.ColorManagementSettingsAreaPresentationModelLink__set_IsHRPSettingEnableChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallIsHRPSettingVisibilityChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // Same order: root first, then publish the pointer.
            isHRPSettingVisibilityChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.ColorManagementSettingsAreaPresentationModelLink__set_IsHRPSettingVisibilityChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallIsHRPVisibilityChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // Same order: root first, then publish the pointer.
            isHRPVisibilityChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.ColorManagementSettingsAreaPresentationModelLink__set_IsHRPVisibilityChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallIsMatchingMethodEnableChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // Same order: root first, then publish the pointer.
            isMatchingMethodEnableChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.ColorManagementSettingsAreaPresentationModelLink__set_IsMatchingMethodEnableChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallIsProfileEnableChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // Same order: root first, then publish the pointer.
            isProfileEnableChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.ColorManagementSettingsAreaPresentationModelLink__set_IsProfileEnableChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallIsUsingBlackPointCompensationChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // Same order: root first, then publish the pointer.
            isUsingBlackPointCompensationChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.ColorManagementSettingsAreaPresentationModelLink__set_IsUsingBlackPointCompensationChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallIsUsingBlackPointCompensationEnableChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // Same order: root first, then publish the pointer.
            isUsingBlackPointCompensationEnableChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.ColorManagementSettingsAreaPresentationModelLink__set_IsUsingBlackPointCompensationEnableChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallMatchingMethodItemsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // Same order: root first, then publish the pointer.
            matchingMethodItemsChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.ColorManagementSettingsAreaPresentationModelLink__set_MatchingMethodItemsChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallMatchingMethodsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // Same order: root first, then publish the pointer.
            matchingMethodsChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.ColorManagementSettingsAreaPresentationModelLink__set_MatchingMethodsChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallProfilesChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // Same order: root first, then publish the pointer.
            profilesChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.ColorManagementSettingsAreaPresentationModelLink__set_ProfilesChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallUsingHRPStateIDChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // The last of the Install methods. Like all the others, it is static, so it applies to
            // every instance of this link at once.
            usingHRPStateIDChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.ColorManagementSettingsAreaPresentationModelLink__set_UsingHRPStateIDChangedDelegate(delegatePointer.ToPointer());
        }

        /// <summary>
        /// Fetched again through ModelAs on every property access and call, rather than stored in a
        /// field.
        /// </summary>
        private ColorManagementSettingsAreaPresentationModel ColorManagementSettingsAreaModel
        {
            get { return ModelAs<ColorManagementSettingsAreaPresentationModel>(); }
        }

        public bool IsExpanded
        {
            get { return ColorManagementSettingsAreaModel.IsExpanded; }
            set { ColorManagementSettingsAreaModel.IsExpanded = value; }
        }

        public ObservableCollection<ColorModePresentationModelLink> ColorModes
        {
            // Each read builds a new collection with one link per model from LinkOf. Adding to or
            // removing from the returned collection leaves the model unchanged; to change the
            // list, assign the whole collection back.
            get { return new ObservableCollection<ColorModePresentationModelLink>(ColorManagementSettingsAreaModel.ColorModes.Select(LinkOf<ColorModePresentationModelLink>)); }
            // Assigning null stores an empty list, so the model's list is never set to null from
            // here. Otherwise the whole list is replaced by the models that ModelOf finds for the
            // given links.
            set { ColorManagementSettingsAreaModel.ColorModes = value == null ? new List<ColorModePresentationModel>() : value.Select(ModelOf<ColorModePresentationModel>).ToList(); }
        }

        public ColorModePresentationModelLink CurrentColorMode
        {
            // A current mode with no model maps through LinkOf, and assigning null passes null to
            // ModelOf.
            get { return LinkOf<ColorModePresentationModelLink>(ColorManagementSettingsAreaModel.CurrentColorMode); }
            set { ColorManagementSettingsAreaModel.CurrentColorMode = ModelOf<ColorModePresentationModel>(value); }
        }

        public ObservableCollection<ProfileDataPresentationModelLink> Profiles
        {
            // Like ColorModes: a new copy on every read, and a whole-list replacement on write,
            // with null stored as an empty list.
            get { return new ObservableCollection<ProfileDataPresentationModelLink>(ColorManagementSettingsAreaModel.Profiles.Select(LinkOf<ProfileDataPresentationModelLink>)); }
            set { ColorManagementSettingsAreaModel.Profiles = value == null ? new List<ProfileDataPresentationModel>() : value.Select(ModelOf<ProfileDataPresentationModel>).ToList(); }
        }

        public int CurrentProfileIndex
        {
            get { return ColorManagementSettingsAreaModel.CurrentProfileIndex; }
            // Written as given: the link does not check that the index falls inside Profiles.
            set { ColorManagementSettingsAreaModel.CurrentProfileIndex = value; }
        }

        public string CurrentProfileName
        {
            get { return ColorManagementSettingsAreaModel.CurrentProfileName; }
            set { ColorManagementSettingsAreaModel.CurrentProfileName = value; }
        }

        public bool IsProfileEnable
        {
            get { return ColorManagementSettingsAreaModel.IsProfileEnable; }
            set { ColorManagementSettingsAreaModel.IsProfileEnable = value; }
        }

        public ObservableCollection<int> MatchingMethods
        {
            // A copy of the model's integers. Editing the returned collection does not reach the
            // model.
            get { return new ObservableCollection<int>(ColorManagementSettingsAreaModel.MatchingMethods); }
            // Null becomes an empty list. This list and MatchingMethodItems are set separately,
            // and the link does not keep their lengths equal.
            set { ColorManagementSettingsAreaModel.MatchingMethods = value == null ? new List<int>() : value.ToList(); }
        }

        public ObservableCollection<string> MatchingMethodItems
        {
            get { return new ObservableCollection<string>(ColorManagementSettingsAreaModel.MatchingMethodItems); }
            // Like MatchingMethods: a copy on read, and null stored as an empty list on write.
            set { ColorManagementSettingsAreaModel.MatchingMethodItems = value == null ? new List<string>() : value.ToList(); }
        }

        public int CurrentMatchingMethodIndex
        {
            get { return ColorManagementSettingsAreaModel.CurrentMatchingMethodIndex; }
            // Not checked against the length of either matching-method list.
            set { ColorManagementSettingsAreaModel.CurrentMatchingMethodIndex = value; }
        }

        public bool IsMatchingMethodEnable
        {
            get { return ColorManagementSettingsAreaModel.IsMatchingMethodEnable; }
            set { ColorManagementSettingsAreaModel.IsMatchingMethodEnable = value; }
        }

        public bool IsUsingBlackPointCompensation
        {
            get { return ColorManagementSettingsAreaModel.IsUsingBlackPointCompensation; }
            set { ColorManagementSettingsAreaModel.IsUsingBlackPointCompensation = value; }
        }

        public bool IsUsingBlackPointCompensationEnable
        {
            get { return ColorManagementSettingsAreaModel.IsUsingBlackPointCompensationEnable; }
            set { ColorManagementSettingsAreaModel.IsUsingBlackPointCompensationEnable = value; }
        }

        public int UsingHRPStateID
        {
            get { return ColorManagementSettingsAreaModel.UsingHRPStateID; }
            set { ColorManagementSettingsAreaModel.UsingHRPStateID = value; }
        }

        public bool IsHRPEnable
        {
            get { return ColorManagementSettingsAreaModel.IsHRPEnable; }
            set { ColorManagementSettingsAreaModel.IsHRPEnable = value; }
        }

        public Visibility IsHRPVisibility
        {
            // The model holds an int, which is cast to the WPF Visibility enum (Visible 0, Hidden
            // 1, Collapsed 2). The cast does not check the value, so any other number gives an
            // undefined enum value.
            get { return (Visibility)ColorManagementSettingsAreaModel.IsHRPVisibility; }
            // Writes the enum's numeric value back as the int that the model stores.
            set { ColorManagementSettingsAreaModel.IsHRPVisibility = (int)value; }
        }

        public CorrectionSettingWindowPresentationModelLink CorrectionSettingWindow
        {
            // The window is exchanged as a link: LinkOf maps the model on read, and ModelOf maps
            // the link back on write.
            get { return LinkOf<CorrectionSettingWindowPresentationModelLink>(ColorManagementSettingsAreaModel.CorrectionSettingWindow); }
            set { ColorManagementSettingsAreaModel.CorrectionSettingWindow = ModelOf<CorrectionSettingWindowPresentationModel>(value); }
        }

        public bool IsHRPSettingEnable
        {
            get { return ColorManagementSettingsAreaModel.IsHRPSettingEnable; }
            set { ColorManagementSettingsAreaModel.IsHRPSettingEnable = value; }
        }

        public Visibility IsHRPSettingVisibility
        {
            get { return (Visibility)ColorManagementSettingsAreaModel.IsHRPSettingVisibility; }
            // Same int-to-Visibility conversion as IsHRPVisibility, with the same unchecked cast.
            set { ColorManagementSettingsAreaModel.IsHRPSettingVisibility = (int)value; }
        }

        public void ColorModeSelectionChanged()
        {
            // Forwards to the model. Any change it makes is read back through the properties
            // above, not returned here.
            ColorManagementSettingsAreaModel.ColorModeSelectionChanged();
        }

        public void ShowHighlightCorrectionDialog()
        {
            // Forwards to the model and returns nothing.
            ColorManagementSettingsAreaModel.ShowHighlightCorrectionDialog();
        }

        public void ChangedCheck()
        {
            // Forwards to the model and returns nothing, so its outcome can only be read back
            // through the properties.
            ColorManagementSettingsAreaModel.ChangedCheck();
        }

        public void OpenCorrectionSettingWindow()
        {
            // Forwards to the model. Once the model has a window, it can be reached through
            // CorrectionSettingWindow.
            ColorManagementSettingsAreaModel.OpenCorrectionSettingWindow();
        }
    }
}
