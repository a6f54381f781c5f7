/*
 * Connects a managed toolbar-area link object to its native presentation model and gives native
 * code managed callbacks to invoke. LinkFrom maps a native presentation-model pointer back to the
 * managed link paired with it, using the model's AnyObject value and ReferencesHandle.GetSecond.
 * Every Install method follows one pattern: store the delegate in a static field, turn it into an
 * unmanaged function pointer, and pass that pointer to the matching native install function. The
 * static fields are the shared state, because they keep each delegate reachable for the garbage
 * collector and the unmanaged pointer alone does not. The install calls do not depend on each
 * other and can come in any order.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using GALNENIA.Common;
using galnenia.view_model;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace GALNENIA.ViewModel.Areas
{
    /// <summary>
    /// Callback registration here is static and takes no instance, so there is one delegate per
    /// event for the whole process rather than one per link object.
    /// </summary>
    public class ToolBarAreaPresentationModelLink : ViewPresentationModelLink
    {
        /// <summary>
        /// Only forwards the native pointer to ViewPresentationModelLink and keeps no state of its
        /// own.
        /// </summary>
        public ToolBarAreaPresentationModelLink( IntPtr presentationModel )
            : base( presentationModel )
        {
        }

        /// <summary>
        /// Finds the managed link for a native toolbar model by reading the model's AnyObject value
        /// and asking ReferencesHandle.GetSecond for the object paired with it.
        /// </summary>
        public static ToolBarAreaPresentationModelLink LinkFrom(System.IntPtr presentationModel)
        {
            // The pointer is the model's GCHandle; its callback data leads back to the link.
            return LinkOf<ToolBarAreaPresentationModelLink>(presentationModel);
        }

        /// <summary>
        /// Registers the delegate for the constructed event, and every Install method below repeats
        /// the same three steps for its own event and field.
        /// </summary>
        public unsafe static void InstallConstructedDelegate( CallbackDelegate @delegate )
        {
            // The field is set before the pointer is made, so the delegate is rooted by the time
            // native code can call it. Without a live managed reference the garbage collector
            // could reclaim the delegate and leave native code holding a dangling pointer. A
            // second install overwrites the field, which drops this class's reference to the
            // earlier delegate. With a null argument the field is cleared first, and the next line
            // then throws ArgumentNullException.
            constructedDelegate_ = @delegate;
            // GetFunctionPointerForDelegate produces an unmanaged entry point that stays valid
            // only while the delegate is alive, which is why the field above must hold it.
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            // ToPointer turns the IntPtr into the void* that the native install function takes.
            galnenia.view_model.ToolBarAreaPresentationModelLink.InstallConstructedDelegate( tmp0.ToPointer() );
        }

        /// <summary>
        /// The destructing event uses the same three steps and keeps its delegate in a separate
        /// field.
        /// </summary>
        public unsafe static void InstallDestructingDelegate( CallbackDelegate @delegate )
        {
            destructingDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ToolBarAreaPresentationModelLink.InstallDestructingDelegate( tmp0.ToPointer() );
        }

        /// <summary>
        /// Page add enable changes. Like every method in this class, this one overwrites any
        /// delegate installed earlier for the same event.
        /// </summary>
        public unsafe static void InstallIsPageAddEnableChangedDelegate( CallbackDelegate @delegate )
        {
            isPageAddEnableChangedDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ToolBarAreaPresentationModelLink.InstallIsPageAddEnableChangedDelegate( tmp0.ToPointer() );
        }

        /// <summary>
        /// Page delete enable changes are registered apart from page add, so each can be installed
        /// without the other.
        /// </summary>
        public unsafe static void InstallIsPageDeleteEnableChangedDelegate( CallbackDelegate @delegate )
        {
            isPageDeleteEnableChangedDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ToolBarAreaPresentationModelLink.InstallIsPageDeleteEnableChangedDelegate( tmp0.ToPointer() );
        }

        /// <summary>
        /// The auto-arrange slot has separate enable and visibility callbacks, and each one is
        /// installed and held on its own.
        /// </summary>
        public unsafe static void InstallIsAutoArrangeSlotEnableChangedDelegate( CallbackDelegate @delegate )
        {
            isAutoArrangeSlotEnableChangedDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ToolBarAreaPresentationModelLink.InstallIsAutoArrangeSlotEnableChangedDelegate( tmp0.ToPointer() );
        }

        public unsafe static void InstallIsAutoArrangeSlotVisibilityChangedDelegate( CallbackDelegate @delegate )
        {
            isAutoArrangeSlotVisibilityChangedDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ToolBarAreaPresentationModelLink.InstallIsAutoArrangeSlotVisibilityChangedDelegate( tmp0.ToPointer() );
        }

        /// <summary>
        /// Zoom-out and zoom-in enable states are registered separately, so installing one leaves
        /// the other's field unchanged.
        /// </summary>
        public unsafe static void InstallIsZoomOutEnableChangedDelegate( CallbackDelegate @delegate )
        {
            isZoomOutEnableChangedDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ToolBarAreaPresentationModelLink.InstallIsZoomOutEnableChangedDelegate( tmp0.ToPointer() );
        }

        public unsafe static void InstallIsZoomInEnableChangedDelegate( CallbackDelegate @delegate )
        {
            isZoomInEnableChangedDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ToolBarAreaPresentationModelLink.InstallIsZoomInEnableChangedDelegate( tmp0.ToPointer() );
        }

        /// <summary>
        /// Changes to the zoom preset item list. The current preset ID callback below is a separate
        /// registration and needs its own install call.
        /// </summary>
        public unsafe static void InstallZoomPresetItemsChangedDelegate( CallbackDelegate @delegate )
        {
            zoomPresetItemsChangedDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ToolBarAreaPresentationModelLink.InstallZoomPresetItemsChangedDelegate( tmp0.ToPointer() );
        }

        public unsafe static void InstallCurrentZoomPresetIDChangedDelegate( CallbackDelegate @delegate )
        {
            currentZoomPresetIDChangedDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ToolBarAreaPresentationModelLink.InstallCurrentZoomPresetIDChangedDelegate( tmp0.ToPointer() );
        }

        /// <summary>
        /// Fit enable changes. This registration does not rely on any of the zoom callbacks having
        /// been installed first.
        /// </summary>
        public unsafe static void InstallIsFitEnableChangedDelegate( CallbackDelegate @delegate )
        {
            isFitEnableChangedDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ToolBarAreaPresentationModelLink.InstallIsFitEnableChangedDelegate( tmp0.ToPointer() );
        }

        /// <summary>
        /// The stand and lied image name callbacks, the two tooltip callbacks, and the current ID
        /// and enable callbacks for page direction each map to their own native install function
        /// and field. None of them installs another.
        /// </summary>
        public unsafe static void InstallPageDirectionStandImageNameChangedDelegate( CallbackDelegate @delegate )
        {
            pageDirectionStandImageNameChangedDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ToolBarAreaPresentationModelLink.InstallPageDirectionStandImageNameChangedDelegate( tmp0.ToPointer() );
        }

        public unsafe static void InstallPageDirectionLiedImageNameChangedDelegate( CallbackDelegate @delegate )
        {
            pageDirectionLiedImageNameChangedDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ToolBarAreaPresentationModelLink.InstallPageDirectionLiedImageNameChangedDelegate( tmp0.ToPointer() );
        }

        public unsafe static void InstallPageDirectionStandToolTipChangedDelegate( CallbackDelegate @delegate )
        {
            pageDirectionStandToolTipChangedDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ToolBarAreaPresentationModelLink.InstallPageDirectionStandToolTipChangedDelegate( tmp0.ToPointer() );
        }

        public unsafe static void InstallPageDirectionLiedToolTipChangedDelegate( CallbackDelegate @delegate )
        {
            pageDirectionLiedToolTipChangedDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ToolBarAreaPresentationModelLink.InstallPageDirectionLiedToolTipChangedDelegate( tmp0.ToPointer() );
        }

        public unsafe static void InstallCurrentPageDirectionIDChangedDelegate( CallbackDelegate @delegate )
        {
            currentPageDirectionIDChangedDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ToolBarAreaPresentationModelLink.InstallCurrentPageDirectionIDChangedDelegate( tmp0.ToPointer() );
        }

        public unsafe static void InstallIsPageDirectionEnableChangedDelegate( CallbackDelegate @delegate )
        {
            isPageDirectionEnableChangedDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ToolBarAreaPresentationModelLink.InstallIsPageDirectionEnableChangedDelegate( tmp0.ToPointer() );
        }

        /// <summary>
        /// Preview type ID, visibility and enable changes follow the same pattern and use three
        /// separate fields.
        /// </summary>
        public unsafe static void InstallCurrentPreviewTypeIDChangedDelegate( CallbackDelegate @delegate )
        {
            currentPreviewTypeIDChangedDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ToolBarAreaPresentationModelLink.InstallCurrentPreviewTypeIDChangedDelegate( tmp0.ToPointer() );
        }

        public unsafe static void InstallIsPreviewTypeVisibilityChangedDelegate( CallbackDelegate @delegate )
        {
            isPreviewTypeVisibilityChangedDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ToolBarAreaPresentationModelLink.InstallIsPreviewTypeVisibilityChangedDelegate( tmp0.ToPointer() );
        }

        public unsafe static void InstallIsPreviewTypeEnableChangedDelegate( CallbackDelegate @delegate )
        {
            isPreviewTypeEnableChangedDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ToolBarAreaPresentationModelLink.InstallIsPreviewTypeEnableChangedDelegate( tmp0.ToPointer() );
        }

        /// <summary>
        /// Enable changes for previous page and next page are kept as two independent delegates.
        /// </summary>
        public unsafe static void InstallIsGotoPreviousPageEnableChangedDelegate( CallbackDelegate @delegate )
        {
            isGotoPreviousPageEnableChangedDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ToolBarAreaPresentationModelLink.InstallIsGotoPreviousPageEnableChangedDelegate( tmp0.ToPointer() );
        }

        public unsafe static void InstallIsGotoNextPageEnableChangedDelegate( CallbackDelegate @delegate )
        {
            isGotoNextPageEnableChangedDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ToolBarAreaPresentationModelLink.InstallIsGotoNextPageEnableChangedDelegate( tmp0.ToPointer() );
        }

        /// <summary>
        /// Soft proofing state and its enable state are two distinct callbacks, and installing one
        /// leaves the other's field untouched.
        /// </summary>
        public unsafe static void InstallIsSoftProofingChangedDelegate( CallbackDelegate @delegate )
        {
            isSoftProofingChangedDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ToolBarAreaPresentationModelLink.InstallIsSoftProofingChangedDelegate( tmp0.ToPointer() );
        }

        public unsafe static void InstallIsEnableSoftProofingChangedDelegate( CallbackDelegate @delegate )
        {
            isEnableSoftProofingChangedDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ToolBarAreaPresentationModelLink.InstallIsEnableSoftProofingChangedDelegate( tmp0.ToPointer() );
        }

        /// <summary>
        /// The current page number and the total page count each have their own callback,
        /// registered separately.
        /// </summary>
        public unsafe static void InstallCurrentPageNumChangedDelegate( CallbackDelegate @delegate )
        {
            currentPageNumChangedDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ToolBarAreaPresentationModelLink.InstallCurrentPageNumChangedDelegate( tmp0.ToPointer() );
        }

        public unsafe static void InstallTotalPageCountChangedDelegate( CallbackDelegate @delegate )
        {
            totalPageCountChangedDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ToolBarAreaPresentationModelLink.InstallTotalPageCountChangedDelegate( tmp0.ToPointer() );
        }

        /// <summary>
        /// Nesting visibility changes use the same store, convert and install steps.
        /// </summary>
        public unsafe static void InstallNestingVisibilityChangedDelegate( CallbackDelegate @delegate )
        {
            nestingVisibilityChangedDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ToolBarAreaPresentationModelLink.InstallNestingVisibilityChangedDelegate( tmp0.ToPointer() );
        }

        /// <summary>
        /// The displayed preview scale string uses the same store, convert and install steps.
        /// </summary>
        public unsafe static void InstallDisplayPreviewScaleStringChangedDelegate( CallbackDelegate @delegate )
        {
            displayPreviewScaleStringChangedDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ToolBarAreaPresentationModelLink.InstallDisplayPreviewScaleStringChangedDelegate( tmp0.ToPointer() );
        }

        /// <summary>
        /// A single callback covers add/delete visibility together, separate from the add and
        /// delete enable callbacks above.
        /// </summary>
        public unsafe static void InstallIsPageAddDeleteVisibilityChangedDelegate( CallbackDelegate @delegate )
        {
            isPageAddDeleteVisibilityChangedDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ToolBarAreaPresentationModelLink.InstallIsPageAddDeleteVisibilityChangedDelegate( tmp0.ToPointer() );
        }

        #region instances
            /// <summary>
            /// Each static field roots one installed delegate for the rest of the process. Only the
            /// matching Install method writes to it.
            /// </summary>
            private static CallbackDelegate constructedDelegate_;
            private static CallbackDelegate destructingDelegate_;
            private static CallbackDelegate isPageAddEnableChangedDelegate_;
            private static CallbackDelegate isPageDeleteEnableChangedDelegate_;
            private static CallbackDelegate isAutoArrangeSlotEnableChangedDelegate_;
            private static CallbackDelegate isAutoArrangeSlotVisibilityChangedDelegate_;
            private static CallbackDelegate isZoomOutEnableChangedDelegate_;
            private static CallbackDelegate isZoomInEnableChangedDelegate_;
            private static CallbackDelegate zoomPresetItemsChangedDelegate_;
            private static CallbackDelegate currentZoomPresetIDChangedDelegate_;
            private static CallbackDelegate isFitEnableChangedDelegate_;
            private static CallbackDelegate pageDirectionStandImageNameChangedDelegate_;
            private static CallbackDelegate pageDirectionLiedImageNameChangedDelegate_;
            private static CallbackDelegate pageDirectionStandToolTipChangedDelegate_;
            private static CallbackDelegate pageDirectionLiedToolTipChangedDelegate_;
            private static CallbackDelegate currentPageDirectionIDChangedDelegate_;
            private static CallbackDelegate isPageDirectionEnableChangedDelegate_;
            private static CallbackDelegate currentPreviewTypeIDChangedDelegate_;
            private static CallbackDelegate isPreviewTypeVisibilityChangedDelegate_;
            private static CallbackDelegate isPreviewTypeEnableChangedDelegate_;
            private static CallbackDelegate isGotoPreviousPageEnableChangedDelegate_;
            private static CallbackDelegate isGotoNextPageEnableChangedDelegate_;
            private static CallbackDelegate isSoftProofingChangedDelegate_;
            private static CallbackDelegate isEnableSoftProofingChangedDelegate_;
            private static CallbackDelegate currentPageNumChangedDelegate_;
            private static CallbackDelegate totalPageCountChangedDelegate_;
            private static CallbackDelegate nestingVisibilityChangedDelegate_;
            private static CallbackDelegate displayPreviewScaleStringChangedDelegate_;
            private static CallbackDelegate isPageAddDeleteVisibilityChangedDelegate_;
        #endregion

        private ToolBarAreaPresentationModel ToolBarAreaModel
        {
            get { return ModelAs<ToolBarAreaPresentationModel>(); }
        }

        public uint CurrentPageNum
        {
            get { return ToolBarAreaModel.CurrentPageNum; }
        }

        public uint TotalPageCount
        {
            get { return ToolBarAreaModel.TotalPageCount; }
        }

        public bool IsGotoPreviousPageEnable
        {
            get { return ToolBarAreaModel.IsGotoPreviousPageEnable; }
        }

        public bool IsGotoNextPageEnable
        {
            get { return ToolBarAreaModel.IsGotoNextPageEnable; }
        }

        public bool IsPageAddEnable
        {
            get { return ToolBarAreaModel.IsPageAddEnable; }
        }

        public bool IsPageDeleteEnable
        {
            get { return ToolBarAreaModel.IsPageDeleteEnable; }
        }

        public Visibility IsPageAddDeleteVisibility
        {
            get { return (Visibility)ToolBarAreaModel.IsPageAddDeleteVisibility; }
        }

        public bool IsPageDirectionEnable
        {
            get { return ToolBarAreaModel.IsPageDirectionEnable; }
        }

        public int CurrentPageDirectionID
        {
            get { return ToolBarAreaModel.CurrentPageDirectionID; }
            set { ToolBarAreaModel.CurrentPageDirectionID = value; }
        }

        public string PageDirectionStandImageName
        {
            get { return ToolBarAreaModel.PageDirectionStandImageName; }
        }

        public string PageDirectionStandToolTip
        {
            get { return ToolBarAreaModel.PageDirectionStandToolTip; }
        }

        public string PageDirectionLiedImageName
        {
            get { return ToolBarAreaModel.PageDirectionLiedImageName; }
        }

        public string PageDirectionLiedToolTip
        {
            get { return ToolBarAreaModel.PageDirectionLiedToolTip; }
        }

        public bool IsAutoArrangeSlotEnable
        {
            get { return ToolBarAreaModel.IsAutoArrangeSlotEnable; }
        }

        public Visibility IsAutoArrangeSlotVisibility
        {
            get { return (Visibility)ToolBarAreaModel.IsAutoArrangeSlotVisibility; }
        }

        public bool IsPreviewTypeEnable
        {
            get { return ToolBarAreaModel.IsPreviewTypeEnable; }
        }

        public Visibility IsPreviewTypeVisibility
        {
            get { return (Visibility)ToolBarAreaModel.IsPreviewTypeVisibility; }
            set { ToolBarAreaModel.IsPreviewTypeVisibility = (int)value; }
        }

        public int CurrentPreviewTypeID
        {
            get { return ToolBarAreaModel.CurrentPreviewTypeID; }
            set { ToolBarAreaModel.CurrentPreviewTypeID = value; }
        }

        public bool IsSoftProofing
        {
            get { return ToolBarAreaModel.IsSoftProofing; }
            set { ToolBarAreaModel.IsSoftProofing = value; }
        }

        public bool IsEnableSoftProofing
        {
            get { return ToolBarAreaModel.IsEnableSoftProofing; }
            set { ToolBarAreaModel.IsEnableSoftProofing = value; }
        }

        public Visibility NestingVisibility
        {
            get { return (Visibility)ToolBarAreaModel.NestingVisibility; }
            set { ToolBarAreaModel.NestingVisibility = (int)value; }
        }

        public ObservableCollection<string> ZoomPresetItems
        {
            get { return new ObservableCollection<string>(ToolBarAreaModel.ZoomPresetItems); }
            set { ToolBarAreaModel.ZoomPresetItems = value == null ? new List<string>() : new List<string>(value); }
        }

        public int CurrentZoomPresetID
        {
            get { return ToolBarAreaModel.CurrentZoomPresetID; }
            set { ToolBarAreaModel.CurrentZoomPresetID = value; }
        }

        public string DisplayPreviewScaleString
        {
            get { return ToolBarAreaModel.DisplayPreviewScaleString; }
            set { ToolBarAreaModel.DisplayPreviewScaleString = value; }
        }

        public bool IsZoomInEnable
        {
            get { return ToolBarAreaModel.IsZoomInEnable; }
            set { ToolBarAreaModel.IsZoomInEnable = value; }
        }

        public bool IsZoomOutEnable
        {
            get { return ToolBarAreaModel.IsZoomOutEnable; }
            set { ToolBarAreaModel.IsZoomOutEnable = value; }
        }

        public bool IsFitEnable
        {
            get { return ToolBarAreaModel.IsFitEnable; }
            set { ToolBarAreaModel.IsFitEnable = value; }
        }

        public void PageAdd()
        {
            ToolBarAreaModel.PageAdd();
        }

        public void PageDelete()
        {
            ToolBarAreaModel.PageDelete();
        }

        public void GotoPreviousPage()
        {
            ToolBarAreaModel.GotoPreviousPage();
        }

        public void GotoNextPage()
        {
            ToolBarAreaModel.GotoNextPage();
        }

        public void AutoArrangeSlots()
        {
            ToolBarAreaModel.AutoArrangeSlots();
        }

        public void ZoomIn()
        {
            ToolBarAreaModel.ZoomIn();
        }

        public void ZoomOut()
        {
            ToolBarAreaModel.ZoomOut();
        }

        public void PreviewFit()
        {
            ToolBarAreaModel.PreviewFit();
        }
    }
}
