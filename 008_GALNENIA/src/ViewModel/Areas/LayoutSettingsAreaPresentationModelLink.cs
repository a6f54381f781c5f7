/*
 * Exposes a layout-settings presentation model to view-side code through a link object. Every
 * instance property and method reads, writes or calls the same-named member of the model returned
 * by ModelAs, so the link keeps no layout values of its own. Object-valued members are converted
 * on the way out with LinkOf and on the way in with ModelOf, and list-valued members are rebuilt
 * element by element in each direction. The static Install methods are a separate path for
 * callbacks: each stores a delegate in its own static field, then hands an unmanaged function
 * pointer for it to a matching Module1 entry point. Because the fields are static, one delegate
 * per callback slot is held for the whole class, not per instance.
 */
using GALNENIA.ViewModel.Windows;
using System.Collections.ObjectModel;
using System.Linq;
using galnenia.view_model;
namespace GALNENIA.ViewModel.Areas {
    /// <summary>
    /// Apart from the static callback slots, this class declares no fields; the only per-instance
    /// input is the handle passed through the constructor to ViewPresentationModelLink.
    /// </summary>
    public class LayoutSettingsAreaPresentationModelLink : ViewPresentationModelLink {
        /// <summary>
        /// Each static delegate field keeps the last delegate passed to its Install method
        /// reachable from managed code. Marshal.GetFunctionPointerForDelegate does not keep the
        /// delegate alive by itself, so without such a reference the garbage collector could
        /// reclaim it while unmanaged code still holds the pointer, and a later callback through
        /// that pointer would land in freed code.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isExpandedChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentLayoutTypeInfoChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate registeredLayoutTypeItemsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate layoutRegisterWindowChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate indexLayoutSettingsWindowChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate registrationMarksWindowChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate marginAlignmentsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentMarginAlignmentChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isPortrateChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isLandscapeChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isApplyingAllPagesChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isApplyingAllImagesChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate imagePositionTypesChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentImagePositionTypeChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentImageRectLeft_100mmChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentImageRectTop_100mmChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentImageRectWidth_100mmChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentImageRectHeight_100mmChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentImageMarginLeft_100mmChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentImageMarginTop_100mmChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentImageMarginRight_100mmChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentImageMarginBottom_100mmChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate numberOfDecimalsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate incrementConstantChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentIsAspectRatioFixedChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isBlackBlankAreaChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isUsingRegistrationMarksChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate minImageMargin_Length100mmChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate maxImageMargin_Length100mmChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate minImageRect_Length100mmChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate maxImageRect_Length100mmChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate imagePositionSettingTextChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate imageSizeSettingTextChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate marginLimitTopTextChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate marginLimitBottomTextChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate marginLimitLeftTextChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate marginLimitRightTextChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate rectLimitTopTextChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate rectLimitLeftTextChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate rectLimitHeightTextChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate rectLimitWidthTextChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate centerAlignmentsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentCenterAlignmentChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isMoveSlotEnabledChangedDelegate_;
        /// <summary>
        /// These fields belong to the class, not to an instance: installing a callback once covers
        /// every link of this type, and installing again overwrites the previous reference.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate visibilitiesChangedDelegate_;
        /// <summary>
        /// The constructor does no check of its own on the handle, so IntPtr.Zero is passed to the
        /// base unchanged.
        /// </summary>
        public LayoutSettingsAreaPresentationModelLink(System.IntPtr presentationModel) : 
                base(presentationModel) {
        }
        /// <summary>
        /// The order of steps matters: the delegate is rooted in the static field before its
        /// pointer is made and passed on, so it is already reachable by the time the callee can
        /// store or invoke that pointer. With a null delegate the field is set to null, then
        /// GetFunctionPointerForDelegate throws ArgumentNullException and the Module1 call is never
        /// reached. The unsafe modifier is needed because ToPointer yields a raw void pointer.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.constructedDelegate_ = @delegate;
            // For a given delegate instance the runtime hands back a callable stub that stays
            // valid only while that instance is alive, which the assignment just above secures.
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            // Module1 receives only the raw pointer, never the delegate object, so the static
            // field is the managed reference that keeps the target alive.
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallConstructedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// Same three steps as InstallConstructedDelegate, feeding the destructing entry point.
        /// Calling it a second time replaces destructingDelegate_, after which this class keeps
        /// only the newest delegate reachable.
        /// </summary>
        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.destructingDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallDestructingDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// Callback slot paired by name with the IsExpanded property below; that property itself
        /// only forwards to the model and contains no notification code.
        /// </summary>
        public static unsafe void InstallIsExpandedChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.isExpandedChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallIsExpandedChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// Slot paired with CurrentLayoutTypeInfo; like every Install method here, it takes effect
        /// for the class as a whole and not for the instance a view happens to hold.
        /// </summary>
        public static unsafe void InstallCurrentLayoutTypeInfoChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.currentLayoutTypeInfoChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallCurrentLayoutTypeInfoChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// Slot paired with the RegisteredLayoutTypeItems list. Because that property returns a new
        /// collection on every read, a view holding an older copy only sees a changed list by
        /// reading the property again.
        /// </summary>
        public static unsafe void InstallRegisteredLayoutTypeItemsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.registeredLayoutTypeItemsChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallRegisteredLayoutTypeItemsChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallLayoutRegisterWindowChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.layoutRegisterWindowChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallLayoutRegisterWindowChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallIndexLayoutSettingsWindowChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.indexLayoutSettingsWindowChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallIndexLayoutSettingsWindowChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallRegistrationMarksWindowChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.registrationMarksWindowChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallRegistrationMarksWindowChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallMarginAlignmentsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.marginAlignmentsChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallMarginAlignmentsChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallCurrentMarginAlignmentChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.currentMarginAlignmentChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallCurrentMarginAlignmentChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// The portrait and landscape slots are installed independently; installing one does not
        /// install the other.
        /// </summary>
        public static unsafe void InstallIsPortrateChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.isPortrateChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallIsPortrateChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallIsLandscapeChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.isLandscapeChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallIsLandscapeChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallIsApplyingAllPagesChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.isApplyingAllPagesChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallIsApplyingAllPagesChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallIsApplyingAllImagesChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.isApplyingAllImagesChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallIsApplyingAllImagesChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallImagePositionTypesChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.imagePositionTypesChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallImagePositionTypesChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallCurrentImagePositionTypeChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.currentImagePositionTypeChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallCurrentImagePositionTypeChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// First of four rect slots (left, top, width, height), each with its own field and its own
        /// Module1 entry, so each must be installed separately to be covered.
        /// </summary>
        public static unsafe void InstallCurrentImageRectLeft_100mmChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.currentImageRectLeft_100mmChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallCurrentImageRectLeft_100mmChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallCurrentImageRectTop_100mmChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.currentImageRectTop_100mmChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallCurrentImageRectTop_100mmChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallCurrentImageRectWidth_100mmChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.currentImageRectWidth_100mmChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallCurrentImageRectWidth_100mmChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallCurrentImageRectHeight_100mmChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.currentImageRectHeight_100mmChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallCurrentImageRectHeight_100mmChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// First of four margin slots (left, top, right, bottom); as with the rect slots, each side
        /// has a separate field and entry point.
        /// </summary>
        public static unsafe void InstallCurrentImageMarginLeft_100mmChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.currentImageMarginLeft_100mmChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallCurrentImageMarginLeft_100mmChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallCurrentImageMarginTop_100mmChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.currentImageMarginTop_100mmChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallCurrentImageMarginTop_100mmChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallCurrentImageMarginRight_100mmChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.currentImageMarginRight_100mmChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallCurrentImageMarginRight_100mmChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallCurrentImageMarginBottom_100mmChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.currentImageMarginBottom_100mmChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallCurrentImageMarginBottom_100mmChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// Slot paired with NumberOfDecimals, which this class only reads; the link cannot change
        /// that value itself.
        /// </summary>
        public static unsafe void InstallNumberOfDecimalsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.numberOfDecimalsChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallNumberOfDecimalsChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallIncrementConstantChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.incrementConstantChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallIncrementConstantChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallCurrentIsAspectRatioFixedChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.currentIsAspectRatioFixedChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallCurrentIsAspectRatioFixedChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallIsBlackBlankAreaChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.isBlackBlankAreaChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallIsBlackBlankAreaChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallIsUsingRegistrationMarksChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.isUsingRegistrationMarksChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallIsUsingRegistrationMarksChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// The four min/max bound slots are separate from the current-value slots above, so
        /// installing one group does not cover the other.
        /// </summary>
        public static unsafe void InstallMinImageMargin_Length100mmChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.minImageMargin_Length100mmChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallMinImageMargin_Length100mmChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallMaxImageMargin_Length100mmChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.maxImageMargin_Length100mmChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallMaxImageMargin_Length100mmChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallMinImageRect_Length100mmChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.minImageRect_Length100mmChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallMinImageRect_Length100mmChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallMaxImageRect_Length100mmChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.maxImageRect_Length100mmChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallMaxImageRect_Length100mmChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallImagePositionSettingTextChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.imagePositionSettingTextChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallImagePositionSettingTextChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallImageSizeSettingTextChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.imageSizeSettingTextChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallImageSizeSettingTextChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// The text slots pair with the get-only Text properties below, which have no setters on
        /// this link.
        /// </summary>
        public static unsafe void InstallMarginLimitTopTextChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.marginLimitTopTextChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallMarginLimitTopTextChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallMarginLimitBottomTextChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.marginLimitBottomTextChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallMarginLimitBottomTextChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallMarginLimitLeftTextChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.marginLimitLeftTextChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallMarginLimitLeftTextChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallMarginLimitRightTextChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.marginLimitRightTextChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallMarginLimitRightTextChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallRectLimitTopTextChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.rectLimitTopTextChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallRectLimitTopTextChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallRectLimitLeftTextChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.rectLimitLeftTextChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallRectLimitLeftTextChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallRectLimitHeightTextChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.rectLimitHeightTextChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallRectLimitHeightTextChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallRectLimitWidthTextChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.rectLimitWidthTextChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallRectLimitWidthTextChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallCenterAlignmentsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.centerAlignmentsChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallCenterAlignmentsChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallCurrentCenterAlignmentChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.currentCenterAlignmentChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallCurrentCenterAlignmentChangedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallIsMoveSlotEnabledChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.isMoveSlotEnabledChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallIsMoveSlotEnabledChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// Last of the Install methods; like the rest it only stores and registers, and nothing in
        /// this class reads the stored field back.
        /// </summary>
        public static unsafe void InstallVisibilitiesChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate) {
            LayoutSettingsAreaPresentationModelLink.visibilitiesChangedDelegate_ = @delegate;
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            GALNENIA.ViewModel.Areas.Module1.LayoutSettingsAreaPresentationModelLink_InstallVisibilitiesChangedDelegate(ptr.ToPointer());
        }

        /// <summary>
        /// Resolves the model on every access by calling ModelAs again instead of caching it. Every
        /// forwarding member below goes through here, so the cast type
        /// LayoutSettingsAreaPresentationModel appears in one place in this class.
        /// </summary>
        private LayoutSettingsAreaPresentationModel LayoutSettingsAreaModel
        {
            get { return ModelAs<LayoutSettingsAreaPresentationModel>(); }
        }

        /// <summary>
        /// The getter builds a fresh ObservableCollection on each read by wrapping every model item
        /// with LinkOf, in the model's enumeration order. Adding to or removing from the returned
        /// collection therefore leaves the model's list untouched; to change the list, assign a
        /// whole collection.
        /// </summary>
        public ObservableCollection<CenterAlignmentPresentationModelLink> CenterAlignments
        {
            get { return new ObservableCollection<CenterAlignmentPresentationModelLink>(LayoutSettingsAreaModel.CenterAlignments.Select(LinkOf<CenterAlignmentPresentationModelLink>)); }
            // The setter maps each link back through ModelOf in order and stores a new List,
            // replacing the model's list. A null value makes Select throw ArgumentNullException
            // before the model is touched. Example: assigning a collection of two links stores a
            // two-item list with the same two models in the same order.
            set { LayoutSettingsAreaModel.CenterAlignments = value.Select(ModelOf<CenterAlignmentPresentationModel>).ToList(); }
        }

        public CenterAlignmentPresentationModelLink CurrentCenterAlignment
        {
            // LinkOf turns the model's current item into a link on the way out, and ModelOf turns
            // the assigned link back into a model on the way in, so the view side only ever
            // handles link types.
            get { return LinkOf<CenterAlignmentPresentationModelLink>(LayoutSettingsAreaModel.CurrentCenterAlignment); }
            set { LayoutSettingsAreaModel.CurrentCenterAlignment = ModelOf<CenterAlignmentPresentationModel>(value); }
        }

        /// <summary>
        /// Margin and rect values travel as strings in both directions and are passed through
        /// without parsing or range checks in this class. The Correct methods further down are
        /// separate calls, forwarded to model methods of matching names.
        /// </summary>
        public string CurrentImageMarginBottom_100mm
        {
            get { return LayoutSettingsAreaModel.CurrentImageMarginBottom_100mm; }
            set { LayoutSettingsAreaModel.CurrentImageMarginBottom_100mm = value; }
        }

        public string CurrentImageMarginLeft_100mm
        {
            get { return LayoutSettingsAreaModel.CurrentImageMarginLeft_100mm; }
            set { LayoutSettingsAreaModel.CurrentImageMarginLeft_100mm = value; }
        }

        public string CurrentImageMarginRight_100mm
        {
            get { return LayoutSettingsAreaModel.CurrentImageMarginRight_100mm; }
            set { LayoutSettingsAreaModel.CurrentImageMarginRight_100mm = value; }
        }

        public string CurrentImageMarginTop_100mm
        {
            get { return LayoutSettingsAreaModel.CurrentImageMarginTop_100mm; }
            set { LayoutSettingsAreaModel.CurrentImageMarginTop_100mm = value; }
        }

        /// <summary>
        /// Same conversion pattern as CurrentCenterAlignment, with PositionTypePresentationModel on
        /// the model side.
        /// </summary>
        public PositionTypePresentationModelLink CurrentImagePositionType
        {
            get { return LinkOf<PositionTypePresentationModelLink>(LayoutSettingsAreaModel.CurrentImagePositionType); }
            set { LayoutSettingsAreaModel.CurrentImagePositionType = ModelOf<PositionTypePresentationModel>(value); }
        }

        public string CurrentImageRectHeight_100mm
        {
            get { return LayoutSettingsAreaModel.CurrentImageRectHeight_100mm; }
            set { LayoutSettingsAreaModel.CurrentImageRectHeight_100mm = value; }
        }

        public string CurrentImageRectLeft_100mm
        {
            get { return LayoutSettingsAreaModel.CurrentImageRectLeft_100mm; }
            set { LayoutSettingsAreaModel.CurrentImageRectLeft_100mm = value; }
        }

        public string CurrentImageRectTop_100mm
        {
            get { return LayoutSettingsAreaModel.CurrentImageRectTop_100mm; }
            set { LayoutSettingsAreaModel.CurrentImageRectTop_100mm = value; }
        }

        public string CurrentImageRectWidth_100mm
        {
            get { return LayoutSettingsAreaModel.CurrentImageRectWidth_100mm; }
            set { LayoutSettingsAreaModel.CurrentImageRectWidth_100mm = value; }
        }

        /// <summary>
        /// Plain bool pass-through; the setter writes to the model without comparing against the
        /// current value, so assigning the value already held still reaches the model's setter.
        /// </summary>
        public bool CurrentIsAspectRatioFixed
        {
            get { return LayoutSettingsAreaModel.CurrentIsAspectRatioFixed; }
            set { LayoutSettingsAreaModel.CurrentIsAspectRatioFixed = value; }
        }

        public LayoutTypeInfoPresentationModelLink CurrentLayoutTypeInfo
        {
            get { return LinkOf<LayoutTypeInfoPresentationModelLink>(LayoutSettingsAreaModel.CurrentLayoutTypeInfo); }
            set { LayoutSettingsAreaModel.CurrentLayoutTypeInfo = ModelOf<LayoutTypeInfoPresentationModel>(value); }
        }

        public MarginAlignmentPresentationModelLink CurrentMarginAlignment
        {
            get { return LinkOf<MarginAlignmentPresentationModelLink>(LayoutSettingsAreaModel.CurrentMarginAlignment); }
            set { LayoutSettingsAreaModel.CurrentMarginAlignment = ModelOf<MarginAlignmentPresentationModel>(value); }
        }

        /// <summary>
        /// Get-only, like the other Text properties, NumberOfDecimals, IncrementConstant and
        /// Visibilities; the link offers no setter for any of them, so writes to these must go
        /// through the model directly.
        /// </summary>
        public string ImagePositionSettingText
        {
            get { return LayoutSettingsAreaModel.ImagePositionSettingText; }
        }

        /// <summary>
        /// Copied in both directions like CenterAlignments; two reads return two distinct
        /// collection objects, so comparing them by reference yields false.
        /// </summary>
        public ObservableCollection<PositionTypePresentationModelLink> ImagePositionTypes
        {
            get { return new ObservableCollection<PositionTypePresentationModelLink>(LayoutSettingsAreaModel.ImagePositionTypes.Select(LinkOf<PositionTypePresentationModelLink>)); }
            set { LayoutSettingsAreaModel.ImagePositionTypes = value.Select(ModelOf<PositionTypePresentationModel>).ToList(); }
        }

        public string ImageSizeSettingText
        {
            get { return LayoutSettingsAreaModel.ImageSizeSettingText; }
        }

        /// <summary>
        /// Read-only double taken straight from the model; nothing in this class applies it to any
        /// of the string values.
        /// </summary>
        public double IncrementConstant
        {
            get { return LayoutSettingsAreaModel.IncrementConstant; }
        }

        /// <summary>
        /// Child window models are exposed as links, and assigning one hands the underlying model
        /// object to the area model through ModelOf. OpenIndexLayoutSettingsWindow further down is
        /// a separate forwarded call, so assigning this property and opening the window are
        /// distinct steps here.
        /// </summary>
        public IndexLayoutSettingsWindowPresentationModelLink IndexLayoutSettingsWindow
        {
            get { return LinkOf<IndexLayoutSettingsWindowPresentationModelLink>(LayoutSettingsAreaModel.IndexLayoutSettingsWindow); }
            set { LayoutSettingsAreaModel.IndexLayoutSettingsWindow = ModelOf<IndexLayoutSettingsWindowPresentationModel>(value); }
        }

        /// <summary>
        /// The two apply-to-all flags are independent properties in this class; neither setter
        /// touches the other.
        /// </summary>
        public bool IsApplyingAllImages
        {
            get { return LayoutSettingsAreaModel.IsApplyingAllImages; }
            set { LayoutSettingsAreaModel.IsApplyingAllImages = value; }
        }

        public bool IsApplyingAllPages
        {
            get { return LayoutSettingsAreaModel.IsApplyingAllPages; }
            set { LayoutSettingsAreaModel.IsApplyingAllPages = value; }
        }

        public bool IsBlackBlankArea
        {
            get { return LayoutSettingsAreaModel.IsBlackBlankArea; }
            set { LayoutSettingsAreaModel.IsBlackBlankArea = value; }
        }

        public bool IsExpanded
        {
            get { return LayoutSettingsAreaModel.IsExpanded; }
            set { LayoutSettingsAreaModel.IsExpanded = value; }
        }

        /// <summary>
        /// IsLandscape and IsPortrate are separate forwarded properties; this class does not keep
        /// them opposite to each other, so whether setting one changes the other is decided by the
        /// model.
        /// </summary>
        public bool IsLandscape
        {
            get { return LayoutSettingsAreaModel.IsLandscape; }
            set { LayoutSettingsAreaModel.IsLandscape = value; }
        }

        /// <summary>
        /// Both readable and writable from the view through this link, with no check against any
        /// other state here.
        /// </summary>
        public bool IsMoveSlotEnabled
        {
            get { return LayoutSettingsAreaModel.IsMoveSlotEnabled; }
            set { LayoutSettingsAreaModel.IsMoveSlotEnabled = value; }
        }

        /// <summary>
        /// Counterpart of IsLandscape above, forwarded the same way under the model's own member
        /// name IsPortrate.
        /// </summary>
        public bool IsPortrate
        {
            get { return LayoutSettingsAreaModel.IsPortrate; }
            set { LayoutSettingsAreaModel.IsPortrate = value; }
        }

        public bool IsUsingRegistrationMarks
        {
            get { return LayoutSettingsAreaModel.IsUsingRegistrationMarks; }
            set { LayoutSettingsAreaModel.IsUsingRegistrationMarks = value; }
        }

        /// <summary>
        /// Same link-to-model conversion as IndexLayoutSettingsWindow, paired with the
        /// OpenLayoutRegisterWindow call below.
        /// </summary>
        public LayoutRegisterWindowPresentationModelLink LayoutRegisterWindow
        {
            get { return LinkOf<LayoutRegisterWindowPresentationModelLink>(LayoutSettingsAreaModel.LayoutRegisterWindow); }
            set { LayoutSettingsAreaModel.LayoutRegisterWindow = ModelOf<LayoutRegisterWindowPresentationModel>(value); }
        }

        /// <summary>
        /// Copy-on-read list like CenterAlignments; CurrentMarginAlignment above uses the same link
        /// type for its single item.
        /// </summary>
        public ObservableCollection<MarginAlignmentPresentationModelLink> MarginAlignments
        {
            get { return new ObservableCollection<MarginAlignmentPresentationModelLink>(LayoutSettingsAreaModel.MarginAlignments.Select(LinkOf<MarginAlignmentPresentationModelLink>)); }
            set { LayoutSettingsAreaModel.MarginAlignments = value.Select(ModelOf<MarginAlignmentPresentationModel>).ToList(); }
        }

        /// <summary>
        /// The four margin limit texts are read only; the link gives the view no way to set them.
        /// </summary>
        public string MarginLimitBottomText
        {
            get { return LayoutSettingsAreaModel.MarginLimitBottomText; }
        }

        public string MarginLimitLeftText
        {
            get { return LayoutSettingsAreaModel.MarginLimitLeftText; }
        }

        public string MarginLimitRightText
        {
            get { return LayoutSettingsAreaModel.MarginLimitRightText; }
        }

        public string MarginLimitTopText
        {
            get { return LayoutSettingsAreaModel.MarginLimitTopText; }
        }

        /// <summary>
        /// Maximum and minimum bounds are separate link objects; this class passes both through
        /// without comparing them to each other or to the current string values.
        /// </summary>
        public MarginLength100mmPresentationModelLink MaxImageMargin_Length100mm
        {
            get { return LinkOf<MarginLength100mmPresentationModelLink>(LayoutSettingsAreaModel.MaxImageMargin_Length100mm); }
            set { LayoutSettingsAreaModel.MaxImageMargin_Length100mm = ModelOf<MarginLength100mmPresentationModel>(value); }
        }

        public MarginLength100mmPresentationModelLink MinImageMargin_Length100mm
        {
            get { return LinkOf<MarginLength100mmPresentationModelLink>(LayoutSettingsAreaModel.MinImageMargin_Length100mm); }
            set { LayoutSettingsAreaModel.MinImageMargin_Length100mm = ModelOf<MarginLength100mmPresentationModel>(value); }
        }

        /// <summary>
        /// Rect bounds use RectLength100mm types, while the margin bounds above use
        /// MarginLength100mm types; the two families are not interchangeable in ModelOf or LinkOf
        /// calls here.
        /// </summary>
        public RectLength100mmPresentationModelLink MaxImageRect_Length100mm
        {
            get { return LinkOf<RectLength100mmPresentationModelLink>(LayoutSettingsAreaModel.MaxImageRect_Length100mm); }
            set { LayoutSettingsAreaModel.MaxImageRect_Length100mm = ModelOf<RectLength100mmPresentationModel>(value); }
        }

        public RectLength100mmPresentationModelLink MinImageRect_Length100mm
        {
            get { return LinkOf<RectLength100mmPresentationModelLink>(LayoutSettingsAreaModel.MinImageRect_Length100mm); }
            set { LayoutSettingsAreaModel.MinImageRect_Length100mm = ModelOf<RectLength100mmPresentationModel>(value); }
        }

        /// <summary>
        /// Same conversion pattern as the other window properties, paired with
        /// OpenRegistrationMarksWindow below.
        /// </summary>
        public RegistrationMarksWindowPresentationModelLink RegistrationMarksWindow
        {
            get { return LinkOf<RegistrationMarksWindowPresentationModelLink>(LayoutSettingsAreaModel.RegistrationMarksWindow); }
            set { LayoutSettingsAreaModel.RegistrationMarksWindow = ModelOf<RegistrationMarksWindowPresentationModel>(value); }
        }

        /// <summary>
        /// Unsigned, so never negative; only read here and not applied to the string values above.
        /// </summary>
        public uint NumberOfDecimals
        {
            get { return LayoutSettingsAreaModel.NumberOfDecimals; }
        }

        /// <summary>
        /// The four rect limit texts mirror the margin limit texts: get-only pass-throughs to the
        /// model.
        /// </summary>
        public string RectLimitHeightText
        {
            get { return LayoutSettingsAreaModel.RectLimitHeightText; }
        }

        public string RectLimitLeftText
        {
            get { return LayoutSettingsAreaModel.RectLimitLeftText; }
        }

        public string RectLimitTopText
        {
            get { return LayoutSettingsAreaModel.RectLimitTopText; }
        }

        public string RectLimitWidthText
        {
            get { return LayoutSettingsAreaModel.RectLimitWidthText; }
        }

        /// <summary>
        /// Same copy-on-read pattern; CurrentLayoutTypeInfo above uses the same link type,
        /// LayoutTypeInfoPresentationModelLink.
        /// </summary>
        public ObservableCollection<LayoutTypeInfoPresentationModelLink> RegisteredLayoutTypeItems
        {
            get { return new ObservableCollection<LayoutTypeInfoPresentationModelLink>(LayoutSettingsAreaModel.RegisteredLayoutTypeItems.Select(LinkOf<LayoutTypeInfoPresentationModelLink>)); }
            set { LayoutSettingsAreaModel.RegisteredLayoutTypeItems = value.Select(ModelOf<LayoutTypeInfoPresentationModel>).ToList(); }
        }

        /// <summary>
        /// Get-only link wrapping a single model object; unlike the collection properties it is not
        /// copied into a new collection, and the view cannot replace it through this class.
        /// </summary>
        public LayoutSettingsAreaVisibilityPresentationModelLink Visibilities
        {
            get { return LinkOf<LayoutSettingsAreaVisibilityPresentationModelLink>(LayoutSettingsAreaModel.Visibilities); }
        }

        /// <summary>
        /// Takes no arguments, so it can only draw on state the model already holds, set through
        /// the properties above before the call.
        /// </summary>
        public void SelectLayout()
        {
            LayoutSettingsAreaModel.SelectLayout();
        }

        /// <summary>
        /// One Correct method exists per margin side and per rect field, eight in all. Each
        /// forwards to the model method of the same name and passes nothing, so it works only from
        /// state already in the model.
        /// </summary>
        public void CorrectCurrentImageMarginTop_100mm()
        {
            LayoutSettingsAreaModel.CorrectCurrentImageMarginTop_100mm();
        }

        /// <summary>
        /// Bottom-margin counterpart of the method above, forwarded the same way.
        /// </summary>
        public void CorrectCurrentImageMarginBottom_100mm()
        {
            LayoutSettingsAreaModel.CorrectCurrentImageMarginBottom_100mm();
        }

        public void CorrectCurrentImageMarginLeft_100mm()
        {
            LayoutSettingsAreaModel.CorrectCurrentImageMarginLeft_100mm();
        }

        public void CorrectCurrentImageMarginRight_100mm()
        {
            LayoutSettingsAreaModel.CorrectCurrentImageMarginRight_100mm();
        }

        /// <summary>
        /// First of the four rect Correct methods; like the margin ones, it returns nothing, so a
        /// caller that wants the result reads the matching string property afterward.
        /// </summary>
        public void CorrectCurrentImageRectLeft_100mm()
        {
            LayoutSettingsAreaModel.CorrectCurrentImageRectLeft_100mm();
        }

        public void CorrectCurrentImageRectTop_100mm()
        {
            LayoutSettingsAreaModel.CorrectCurrentImageRectTop_100mm();
        }

        public void CorrectCurrentImageRectWidth_100mm()
        {
            LayoutSettingsAreaModel.CorrectCurrentImageRectWidth_100mm();
        }

        public void CorrectCurrentImageRectHeight_100mm()
        {
            LayoutSettingsAreaModel.CorrectCurrentImageRectHeight_100mm();
        }

        /// <summary>
        /// Start and End calls are forwarded one to one. This class keeps no flag or counter
        /// between them, so it neither checks nor enforces that a Start is followed by its End; any
        /// pairing is left to the caller and the model.
        /// </summary>
        public void StartChangeCurrentImageSlotMarginContinuous()
        {
            LayoutSettingsAreaModel.StartChangeCurrentImageSlotMarginContinuous();
        }

        /// <summary>
        /// Closing call of the margin pair; calling it without a prior Start is not blocked here.
        /// </summary>
        public void EndChangeCurrentImageSlotMarginContinuous()
        {
            LayoutSettingsAreaModel.EndChangeCurrentImageSlotMarginContinuous();
        }

        /// <summary>
        /// Size counterpart of the margin pair above, with the same lack of tracking in this class.
        /// </summary>
        public void StartChangeCurrentImageSlotSizeContinuous()
        {
            LayoutSettingsAreaModel.StartChangeCurrentImageSlotSizeContinuous();
        }

        /// <summary>
        /// Closing call of the size pair, forwarded unchanged.
        /// </summary>
        public void EndChangeCurrentImageSlotSizeContinuous()
        {
            LayoutSettingsAreaModel.EndChangeCurrentImageSlotSizeContinuous();
        }

        /// <summary>
        /// Returns nothing, so a caller that needs the window link reads IndexLayoutSettingsWindow
        /// separately.
        /// </summary>
        public void OpenIndexLayoutSettingsWindow()
        {
            LayoutSettingsAreaModel.OpenIndexLayoutSettingsWindow();
        }

        /// <summary>
        /// Forwarded the same way; the related window link is read through LayoutRegisterWindow.
        /// </summary>
        public void OpenLayoutRegisterWindow()
        {
            LayoutSettingsAreaModel.OpenLayoutRegisterWindow();
        }

        /// <summary>
        /// Forwarded the same way; the related window link is read through RegistrationMarksWindow.
        /// </summary>
        public void OpenRegistrationMarksWindow()
        {
            LayoutSettingsAreaModel.OpenRegistrationMarksWindow();
        }
    }
}
