/*
 * Registers managed callbacks with native code for the layout settings area visibility model.
 * There is one static install method for object construction, one for destruction, and one for
 * each visibility property change. Every install method takes two steps. It first stores the
 * delegate in its own static field. It then turns the delegate into a raw function pointer with
 * Marshal.GetFunctionPointerForDelegate and hands that pointer to the matching native setter.
 * Because the fields and methods are static, one registration serves the whole class rather than
 * each instance built by the constructor.
 */
using System;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel
{
    /// <summary>標準領域の表示設定プレゼンテーションモデル</summary>
    public partial class LayoutSettingsAreaVisibilityPresentationModelLink :
        ObjectPresentationModelLink
    {
        /// <summary>
        /// Wraps an existing native presentation model handle by passing the pointer straight to
        /// ObjectPresentationModelLink. Nothing in this part of the class reads the handle, so the
        /// static install methods below work without any instance.
        /// </summary>
        public LayoutSettingsAreaVisibilityPresentationModelLink(IntPtr presentationModel) : base(presentationModel) { }

        /// <summary>
        /// Holds the construction callback so the delegate stays reachable.
        /// Marshal.GetFunctionPointerForDelegate does not by itself keep the delegate alive, and a
        /// native call through the pointer after the delegate has been collected is invalid.
        /// </summary>
        private static CallbackDelegate constructedDelegate_ = null;

        /// <summary>オブジェクトが構築されたことを知らせる</summary>
        public static void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            // The field is assigned before the pointer is made, so a null argument still
            // overwrites it. GetFunctionPointerForDelegate then throws ArgumentNullException, and
            // the native setter is never reached.
            constructedDelegate_ = @delegate;
            // The unsafe block is needed only because ToPointer turns the IntPtr into a void* for
            // the native setter.
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                LayoutSettingsAreaVisibilityPresentationModel_SetConstructedCallback(func.ToPointer());
            }
        }

        /// <summary>
        /// Plays the same keep-alive role for the destruction notice. A second install call
        /// replaces the reference, so the earlier delegate is no longer held by this field.
        /// </summary>
        private static CallbackDelegate destructingDelegate_ = null;

        /// <summary>オブジェクトが破棄されたことを知らせる</summary>
        public static void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                // Native code receives only the raw address with no managed reference attached,
                // which is why the field assignment above matters for as long as the callback can
                // fire.
                LayoutSettingsAreaVisibilityPresentationModel_SetDestructingCallback(func.ToPointer());
            }
        }

        /// <summary>
        /// Each property-change notice has its own static field and install method, so handlers for
        /// different properties can be installed or replaced independently of each other.
        /// </summary>
        private static CallbackDelegate isCenterAlignmentsEnabledChangedDelegate_ = null;

        /// <summary>中央揃えを表示 プロパティ値が変わったことを知らせる</summary>
        public static void InstallIsCenterAlignmentsEnabledChangedDelegate(CallbackDelegate @delegate)
        {
            isCenterAlignmentsEnabledChangedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                LayoutSettingsAreaVisibilityPresentationModel_SetIsCenterAlignmentsEnabledChangedCallback(func.ToPointer());
            }
        }

        private static CallbackDelegate centerAlignmentsVisibilityChangedDelegate_ = null;

        /// <summary>中央揃え表示設定 プロパティ値が変わったことを知らせる</summary>
        public static void InstallCenterAlignmentsVisibilityChangedDelegate(CallbackDelegate @delegate)
        {
            centerAlignmentsVisibilityChangedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                LayoutSettingsAreaVisibilityPresentationModel_SetCenterAlignmentsVisibilityChangedCallback(func.ToPointer());
            }
        }

        /// <summary>
        /// Follows the same store-then-register steps as the fields above. Replacing this handler
        /// leaves every other registration in the class untouched.
        /// </summary>
        private static CallbackDelegate moveImageSlotVisibilityChangedDelegate_ = null;

        /// <summary>画像フレームを移動 表示設定 プロパティ値が変わったことを知らせる</summary>
        public static void InstallMoveImageSlotVisibilityChangedDelegate(CallbackDelegate @delegate)
        {
            moveImageSlotVisibilityChangedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                LayoutSettingsAreaVisibilityPresentationModel_SetMoveImageSlotVisibilityChangedCallback(func.ToPointer());
            }
        }

        private static CallbackDelegate registerLayoutVisibilityChangedDelegate_ = null;

        /// <summary>位置調整方法設定 表示設定 プロパティ値が変わったことを知らせる</summary>
        public static void InstallRegisterLayoutVisibilityChangedDelegate(CallbackDelegate @delegate)
        {
            registerLayoutVisibilityChangedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                LayoutSettingsAreaVisibilityPresentationModel_SetRegisterLayoutVisibilityChangedCallback(func.ToPointer());
            }
        }

        private static CallbackDelegate applyingAllPagesVisibilityChangedDelegate_ = null;

        /// <summary>全ページに反映 表示設定 プロパティ値が変わったことを知らせる</summary>
        public static void InstallApplyingAllPagesVisibilityChangedDelegate(CallbackDelegate @delegate)
        {
            applyingAllPagesVisibilityChangedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                LayoutSettingsAreaVisibilityPresentationModel_SetApplyingAllPagesVisibilityChangedCallback(func.ToPointer());
            }
        }

        /// <summary>
        /// The position-and-margin visibility and the two input panel visibilities below are
        /// registered separately, even though they concern related parts of the same area.
        /// </summary>
        private static CallbackDelegate imagePositionAndMarginVisibilityChangedDelegate_ = null;

        /// <summary>画像の位置・余白 表示設定 プロパティ値が変わったことを知らせる</summary>
        public static void InstallImagePositionAndMarginVisibilityChangedDelegate(CallbackDelegate @delegate)
        {
            imagePositionAndMarginVisibilityChangedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                LayoutSettingsAreaVisibilityPresentationModel_SetImagePositionAndMarginVisibilityChangedCallback(func.ToPointer());
            }
        }

        private static CallbackDelegate positionAndSizePanelVisibilityChangedDelegate_ = null;

        /// <summary>位置・サイズを入力 表示設定 プロパティ値が変わったことを知らせる</summary>
        public static void InstallPositionAndSizePanelVisibilityChangedDelegate(CallbackDelegate @delegate)
        {
            positionAndSizePanelVisibilityChangedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                LayoutSettingsAreaVisibilityPresentationModel_SetPositionAndSizePanelVisibilityChangedCallback(func.ToPointer());
            }
        }

        private static CallbackDelegate marginPanelVisibilityChangedDelegate_ = null;

        /// <summary>余白を入力 表示設定 プロパティ値が変わったことを知らせる</summary>
        public static void InstallMarginPanelVisibilityChangedDelegate(CallbackDelegate @delegate)
        {
            marginPanelVisibilityChangedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                LayoutSettingsAreaVisibilityPresentationModel_SetMarginPanelVisibilityChangedCallback(func.ToPointer());
            }
        }

        /// <summary>
        /// The roll-paper and cut-paper frame visibility notices use separate fields and separate
        /// native setters. Installing a handler for one paper type leaves the other's registration
        /// unchanged.
        /// </summary>
        private static CallbackDelegate slotMoveAndResizeForRollPaperVisibilityChangedDelegate_ = null;

        /// <summary>ロール紙用の画像フレームの位置・サイズ変更 表示設定 プロパティ値が変わったことを知らせる</summary>
        public static void InstallSlotMoveAndResizeForRollPaperVisibilityChangedDelegate(CallbackDelegate @delegate)
        {
            slotMoveAndResizeForRollPaperVisibilityChangedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                LayoutSettingsAreaVisibilityPresentationModel_SetSlotMoveAndResizeForRollPaperVisibilityChangedCallback(func.ToPointer());
            }
        }

        private static CallbackDelegate slotMoveAndResizeForCutPaperVisibilityChangedDelegate_ = null;

        /// <summary>カット紙用の画像フレームの位置・サイズ変更 表示設定 プロパティ値が変わったことを知らせる</summary>
        public static void InstallSlotMoveAndResizeForCutPaperVisibilityChangedDelegate(CallbackDelegate @delegate)
        {
            slotMoveAndResizeForCutPaperVisibilityChangedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                LayoutSettingsAreaVisibilityPresentationModel_SetSlotMoveAndResizeForCutPaperVisibilityChangedCallback(func.ToPointer());
            }
        }

        /// <summary>
        /// The whole-frame apply and aspect-ratio visibility notices repeat the identical pattern.
        /// Each needs its own field because a single shared field would let one install drop the
        /// other's delegate from reach.
        /// </summary>
        private static CallbackDelegate applyingAllImageSlotsVisibilityChangedDelegate_ = null;

        /// <summary>画像フレーム全体に反映 表示設定 プロパティ値が変わったことを知らせる</summary>
        public static void InstallApplyingAllImageSlotsVisibilityChangedDelegate(CallbackDelegate @delegate)
        {
            applyingAllImageSlotsVisibilityChangedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                LayoutSettingsAreaVisibilityPresentationModel_SetApplyingAllImageSlotsVisibilityChangedCallback(func.ToPointer());
            }
        }

        private static CallbackDelegate aspectRatioFixedVisibilityChangedDelegate_ = null;

        /// <summary>縦横比率を固定 表示設定 プロパティ値が変わったことを知らせる</summary>
        public static void InstallAspectRatioFixedVisibilityChangedDelegate(CallbackDelegate @delegate)
        {
            aspectRatioFixedVisibilityChangedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                LayoutSettingsAreaVisibilityPresentationModel_SetAspectRatioFixedVisibilityChangedCallback(func.ToPointer());
            }
        }

        /// <summary>
        /// The registration marks and black blank area visibility notices are the last two pairs.
        /// They keep the same order: assign the field, then pass the pointer to native code.
        /// </summary>
        private static CallbackDelegate registrationMarksVisibilityChangedDelegate_ = null;

        /// <summary>作業型の位置合わせ 位置合わせ位置合わせマークの表示設定 プロパティ値が変わったことを知らせる</summary>
        public static void InstallRegistrationMarksVisibilityChangedDelegate(CallbackDelegate @delegate)
        {
            registrationMarksVisibilityChangedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                LayoutSettingsAreaVisibilityPresentationModel_SetRegistrationMarksVisibilityChangedCallback(func.ToPointer());
            }
        }

        private static CallbackDelegate blackBlankAreaVisibilityChangedDelegate_ = null;

        /// <summary>作業型の位置合わせ 黒無地の表示設定 プロパティ値が変わったことを知らせる</summary>
        public static void InstallBlackBlankAreaVisibilityChangedDelegate(CallbackDelegate @delegate)
        {
            blackBlankAreaVisibilityChangedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                // Once this setter returns, native code holds the address. The handler has to stay
                // valid for as long as native code may invoke it, which only the static field
                // above ensures.
                LayoutSettingsAreaVisibilityPresentationModel_SetBlackBlankAreaVisibilityChangedCallback(func.ToPointer());
            }
        }
    }
}
