/*
 * Connects presentation-model link classes to callbacks that run when a linked model is
 * constructed or destructed or when one of its properties changes, such as rectangles, points,
 * strokes, fonts, alpha, rotation or z-order. Each class passes the IntPtr handle from its
 * constructor to its base link class. For each event, the matching static Install…Delegate method
 * stores the delegate in a static field, gets an unmanaged-callable function pointer from it with
 * Marshal.GetFunctionPointerForDelegate, and passes that pointer to the class's Install…Callback
 * function. The static fields keep the delegates reachable, because a marshaled function pointer
 * does not stop the garbage collector from reclaiming its delegate.
 * RectDoublePresentationModelLink also keeps its own copy of CallbackData, and it stores its
 * make-all-properties delegate without registering it.
 */
using System;
using System.Windows;

namespace GALNENIA.ViewModel
{
    #region PreviewImageDrawPresentationModel
    public partial class PreviewImageDrawPresentationModelLink : ObjectPresentationModelLink
    {
        #region Constructorss
        /// <summary>
        /// Passes the presentation-model handle to the base link class and does nothing else; each
        /// callback for this type is installed through the static methods below, not per instance.
        /// </summary>
        public PreviewImageDrawPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }
        #endregion
        #region Callback Supports
        /// <summary>
        /// These static fields make up the callback state for this class: one delegate slot per
        /// event, shared by every instance. Each field is what keeps its delegate alive while the
        /// registered function pointer can still be called.
        /// </summary>
        private static CallbackDelegate constructedDelegate_;
        /// <summary>
        /// Holds the destructing callback. Reinstalling overwrites this slot, so the old delegate
        /// can be collected once nothing else refers to it.
        /// </summary>
        private static CallbackDelegate destructingDelegate_;
        /// <summary>
        /// Changes to image data, destination and source rectangles, alpha and rotation each get
        /// their own slot so that each can be registered separately.
        /// </summary>
        private static CallbackDelegate imageDataChangedDelegate_;
        private static CallbackDelegate dstRectChangedDelegate_;
        private static CallbackDelegate srcRectChangedDelegate_;
        private static CallbackDelegate alphaChangedDelegate_;
        private static CallbackDelegate rotateChangedDelegate_;
        /// <summary>
        /// The z-index, inscribed-flag, request-status and draw-filter slots follow the same
        /// pattern: one delegate per event, replaced wholesale on each install.
        /// </summary>
        private static CallbackDelegate zIndexChangedDelegate_;
        private static CallbackDelegate isInscribedChangedDelegate_;
        private static CallbackDelegate requestStatusChangedDelegate_;
        private static CallbackDelegate drawFilterChangedDelegate_;
        /// <summary>
        /// The information-display-items and is-progressing slots complete the set for this class.
        /// There are thirteen slots in all, and each is written only by its own Install method.
        /// </summary>
        private static CallbackDelegate informationDisplayItemsChangedDelegate_;
        private static CallbackDelegate isProgressingChangedDelegate_;
        /// <summary>
        /// Every Install method follows the same three steps: root the delegate in its static
        /// field, convert it to a function pointer, then register that pointer. Call these before
        /// any callback is expected. Calling one again replaces the earlier registration.
        /// </summary>
        public static void InstallConstructedDelegate(CallbackDelegate delegate_)
        {
            // The store happens before the pointer is created and registered, so the delegate is
            // already rooted when the pointer is handed over. Dropping this line would leave only
            // the pointer, and the delegate could be collected while the pointer is still
            // registered.
            constructedDelegate_ = delegate_;
            // GetFunctionPointerForDelegate throws ArgumentNullException for a null delegate. In
            // that case the field has already been cleared to null and the registration call below
            // is never reached.
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            // Hands the pointer to the constructed-callback installer. From here on, the stored
            // delegate runs whenever that pointer is called.
            PreviewImageDrawPresentationModelLink_InstallConstructedCallback(functionPointer);
        }
        public static void InstallDestructingDelegate(CallbackDelegate delegate_)
        {
            // Rooted for the same reason as the constructed callback. This one is meant to be
            // called before the model is torn down, so it must stay alive until then.
            destructingDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewImageDrawPresentationModelLink_InstallDestructingCallback(functionPointer);
        }
        /// <summary>
        /// Same store, marshal and register sequence, here for changes to the image data.
        /// </summary>
        public static void InstallImageDataChangedDelegate(CallbackDelegate delegate_)
        {
            imageDataChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewImageDrawPresentationModelLink_InstallImageDataChangedCallback(functionPointer);
        }
        /// <summary>
        /// Destination-rectangle changes are registered through their own installer, separate from
        /// source-rectangle changes.
        /// </summary>
        public static void InstallDstRectChangedDelegate(CallbackDelegate delegate_)
        {
            dstRectChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewImageDrawPresentationModelLink_InstallDstRectChangedCallback(functionPointer);
        }
        /// <summary>
        /// Source-rectangle changes use a separate slot and a separate registration call, so
        /// installing one rectangle callback does not affect the other.
        /// </summary>
        public static void InstallSrcRectChangedDelegate(CallbackDelegate delegate_)
        {
            srcRectChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewImageDrawPresentationModelLink_InstallSrcRectChangedCallback(functionPointer);
        }
        /// <summary>
        /// Registers the alpha-change callback. A null argument throws at the marshal step after
        /// the slot has been cleared.
        /// </summary>
        public static void InstallAlphaChangedDelegate(CallbackDelegate delegate_)
        {
            alphaChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewImageDrawPresentationModelLink_InstallAlphaChangedCallback(functionPointer);
        }
        /// <summary>
        /// Registers the rotate-change callback in the same way.
        /// </summary>
        public static void InstallRotateChangedDelegate(CallbackDelegate delegate_)
        {
            rotateChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewImageDrawPresentationModelLink_InstallRotateChangedCallback(functionPointer);
        }
        /// <summary>
        /// Registers the z-index callback. The other draw link classes have their own separate
        /// z-index slots, so installing here does not affect them.
        /// </summary>
        public static void InstallZIndexChangedDelegate(CallbackDelegate delegate_)
        {
            zIndexChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewImageDrawPresentationModelLink_InstallZIndexChangedCallback(functionPointer);
        }
        /// <summary>
        /// Registers the callback for changes to the inscribed flag.
        /// </summary>
        public static void InstallIsInscribedChangedDelegate(CallbackDelegate delegate_)
        {
            isInscribedChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewImageDrawPresentationModelLink_InstallIsInscribedChangedCallback(functionPointer);
        }
        /// <summary>
        /// Registers the callback for changes to the request status.
        /// </summary>
        public static void InstallRequestStatusChangedDelegate(CallbackDelegate delegate_)
        {
            requestStatusChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewImageDrawPresentationModelLink_InstallRequestStatusChangedCallback(functionPointer);
        }
        /// <summary>
        /// Registers the callback for changes to the draw filter.
        /// </summary>
        public static void InstallDrawFilterChangedDelegate(CallbackDelegate delegate_)
        {
            drawFilterChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewImageDrawPresentationModelLink_InstallDrawFilterChangedCallback(functionPointer);
        }
        /// <summary>
        /// Registers the callback for changes to the information display items. The rectangle draw
        /// link class installs its own separate version of this.
        /// </summary>
        public static void InstallInformationDisplayItemsChangedDelegate(CallbackDelegate delegate_)
        {
            informationDisplayItemsChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewImageDrawPresentationModelLink_InstallInformationDisplayItemsChangedCallback(functionPointer);
        }
        /// <summary>
        /// The last installer for this class. It follows the same order as the rest: root the
        /// delegate, marshal it, then register.
        /// </summary>
        public static void InstallIsProgressingChangedDelegate(CallbackDelegate delegate_)
        {
            isProgressingChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewImageDrawPresentationModelLink_InstallIsProgressingChangedCallback(functionPointer);
        }
        #endregion
    }
    #endregion
}
namespace GALNENIA.ViewModel.Areas
{
    #region PreviewInformationAreaPresentationModel
    public partial class PreviewInformationAreaPresentationModelLink : ViewPresentationModelLink
    {
        #region Constructorss
        /// <summary>
        /// This link derives from ViewPresentationModelLink instead of ObjectPresentationModelLink,
        /// and forwards the handle to it without adding any logic.
        /// </summary>
        public PreviewInformationAreaPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }
        #endregion
        #region Callback Supports
        /// <summary>
        /// Four static slots: constructed, destructing, and one each for the right and left content
        /// items. As in the other classes, every instance shares them.
        /// </summary>
        private static CallbackDelegate constructedDelegate_;
        private static CallbackDelegate destructingDelegate_;
        private static CallbackDelegate rightContentItemChangedDelegate_;
        private static CallbackDelegate leftContentItemChangedDelegate_;
        /// <summary>
        /// Installs the constructed callback for the information area. The static field assignment
        /// roots the delegate before its pointer is registered.
        /// </summary>
        public static void InstallConstructedDelegate(CallbackDelegate delegate_)
        {
            constructedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewInformationAreaPresentationModelLink_InstallConstructedCallback(functionPointer);
        }
        /// <summary>
        /// Installs the destructing callback for the information area. Reinstalling replaces the
        /// previous delegate in the shared slot.
        /// </summary>
        public static void InstallDestructingDelegate(CallbackDelegate delegate_)
        {
            destructingDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewInformationAreaPresentationModelLink_InstallDestructingCallback(functionPointer);
        }
        /// <summary>
        /// The right and left content-item callbacks are installed independently. Either can be
        /// replaced without touching the other.
        /// </summary>
        public static void InstallRightContentItemChangedDelegate(CallbackDelegate delegate_)
        {
            rightContentItemChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewInformationAreaPresentationModelLink_InstallRightContentItemChangedCallback(functionPointer);
        }
        /// <summary>
        /// Registers the left content-item callback with the same store, marshal and register
        /// sequence.
        /// </summary>
        public static void InstallLeftContentItemChangedDelegate(CallbackDelegate delegate_)
        {
            leftContentItemChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewInformationAreaPresentationModelLink_InstallLeftContentItemChangedCallback(functionPointer);
        }
        #endregion
    }
    #endregion
}
namespace GALNENIA.ViewModel
{
    #region PreviewLineDrawPresentationModel
    public partial class PreviewLineDrawPresentationModelLink : ObjectPresentationModelLink
    {
        #region Constructorss
        /// <summary>
        /// Forwards the handle to ObjectPresentationModelLink. The line link's callbacks cover its
        /// two endpoints, the stroke and the z-order.
        /// </summary>
        public PreviewLineDrawPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }
        #endregion
        #region Callback Supports
        /// <summary>
        /// Seven static slots. The start and end points are separate events, so moving one endpoint
        /// can be handled apart from the other.
        /// </summary>
        private static CallbackDelegate constructedDelegate_;
        private static CallbackDelegate destructingDelegate_;
        private static CallbackDelegate startPointChangedDelegate_;
        private static CallbackDelegate endPointChangedDelegate_;
        private static CallbackDelegate strokeChangedDelegate_;
        private static CallbackDelegate strokeThicknessChangedDelegate_;
        private static CallbackDelegate zIndexChangedDelegate_;
        /// <summary>
        /// Installs the constructed callback for the line link. The field write comes first so that
        /// the delegate is reachable before registration.
        /// </summary>
        public static void InstallConstructedDelegate(CallbackDelegate delegate_)
        {
            constructedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewLineDrawPresentationModelLink_InstallConstructedCallback(functionPointer);
        }
        /// <summary>
        /// Installs the destructing callback. If this delegate were not rooted, it could be
        /// collected while the pointer is still registered.
        /// </summary>
        public static void InstallDestructingDelegate(CallbackDelegate delegate_)
        {
            destructingDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewLineDrawPresentationModelLink_InstallDestructingCallback(functionPointer);
        }
        /// <summary>
        /// Registers the start-point change callback.
        /// </summary>
        public static void InstallStartPointChangedDelegate(CallbackDelegate delegate_)
        {
            startPointChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewLineDrawPresentationModelLink_InstallStartPointChangedCallback(functionPointer);
        }
        /// <summary>
        /// Registers the end-point change callback. It has its own slot, distinct from the start
        /// point's.
        /// </summary>
        public static void InstallEndPointChangedDelegate(CallbackDelegate delegate_)
        {
            endPointChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewLineDrawPresentationModelLink_InstallEndPointChangedCallback(functionPointer);
        }
        /// <summary>
        /// Stroke changes and stroke-thickness changes are registered separately.
        /// </summary>
        public static void InstallStrokeChangedDelegate(CallbackDelegate delegate_)
        {
            strokeChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewLineDrawPresentationModelLink_InstallStrokeChangedCallback(functionPointer);
        }
        /// <summary>
        /// Registers the stroke-thickness change callback.
        /// </summary>
        public static void InstallStrokeThicknessChangedDelegate(CallbackDelegate delegate_)
        {
            strokeThicknessChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewLineDrawPresentationModelLink_InstallStrokeThicknessChangedCallback(functionPointer);
        }
        /// <summary>
        /// Registers the z-index callback for lines. This slot is independent of the z-index slots
        /// in the image, rectangle, text and progress-image classes.
        /// </summary>
        public static void InstallZIndexChangedDelegate(CallbackDelegate delegate_)
        {
            zIndexChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewLineDrawPresentationModelLink_InstallZIndexChangedCallback(functionPointer);
        }
        #endregion
    }
    #endregion

    #region PreviewRectDrawPresentationModel
    public partial class PreviewRectDrawPresentationModelLink : ObjectPresentationModelLink
    {
        #region Constructorss
        /// <summary>
        /// Forwards the handle to the base link class without extra work.
        /// </summary>
        public PreviewRectDrawPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }
        #endregion
        #region Callback Supports
        /// <summary>
        /// Nine static slots for rectangles, covering geometry, stroke, fill, z-order, clip area
        /// and information display items, in addition to construction and destruction.
        /// </summary>
        private static CallbackDelegate constructedDelegate_;
        private static CallbackDelegate destructingDelegate_;
        private static CallbackDelegate dstRectChangedDelegate_;
        private static CallbackDelegate strokeChangedDelegate_;
        private static CallbackDelegate strokeThicknessChangedDelegate_;
        private static CallbackDelegate fillChangedDelegate_;
        private static CallbackDelegate zIndexChangedDelegate_;
        private static CallbackDelegate clipAreaChangedDelegate_;
        private static CallbackDelegate informationDisplayItemsChangedDelegate_;
        /// <summary>
        /// Installs the constructed callback for rectangles, following the standard order.
        /// </summary>
        public static void InstallConstructedDelegate(CallbackDelegate delegate_)
        {
            constructedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewRectDrawPresentationModelLink_InstallConstructedCallback(functionPointer);
        }
        /// <summary>
        /// Installs the destructing callback for rectangles.
        /// </summary>
        public static void InstallDestructingDelegate(CallbackDelegate delegate_)
        {
            destructingDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewRectDrawPresentationModelLink_InstallDestructingCallback(functionPointer);
        }
        /// <summary>
        /// Registers the destination-rectangle change callback for rectangle draws. It is separate
        /// from the image link's destination-rectangle slot even though the two fields share a
        /// name.
        /// </summary>
        public static void InstallDstRectChangedDelegate(CallbackDelegate delegate_)
        {
            dstRectChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewRectDrawPresentationModelLink_InstallDstRectChangedCallback(functionPointer);
        }
        /// <summary>
        /// Registers the stroke change callback.
        /// </summary>
        public static void InstallStrokeChangedDelegate(CallbackDelegate delegate_)
        {
            strokeChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewRectDrawPresentationModelLink_InstallStrokeChangedCallback(functionPointer);
        }
        /// <summary>
        /// Registers the stroke-thickness change callback.
        /// </summary>
        public static void InstallStrokeThicknessChangedDelegate(CallbackDelegate delegate_)
        {
            strokeThicknessChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewRectDrawPresentationModelLink_InstallStrokeThicknessChangedCallback(functionPointer);
        }
        /// <summary>
        /// Registers the fill change callback. Only the rectangle link has a fill event among these
        /// classes.
        /// </summary>
        public static void InstallFillChangedDelegate(CallbackDelegate delegate_)
        {
            fillChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewRectDrawPresentationModelLink_InstallFillChangedCallback(functionPointer);
        }
        /// <summary>
        /// Registers the z-index change callback.
        /// </summary>
        public static void InstallZIndexChangedDelegate(CallbackDelegate delegate_)
        {
            zIndexChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewRectDrawPresentationModelLink_InstallZIndexChangedCallback(functionPointer);
        }
        /// <summary>
        /// Registers the clip-area change callback. Only the rectangle link has this event among
        /// these classes.
        /// </summary>
        public static void InstallClipAreaChangedDelegate(CallbackDelegate delegate_)
        {
            clipAreaChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewRectDrawPresentationModelLink_InstallClipAreaChangedCallback(functionPointer);
        }
        /// <summary>
        /// Registers the information-display-items callback for rectangles. A null argument clears
        /// this slot and then throws before registration.
        /// </summary>
        public static void InstallInformationDisplayItemsChangedDelegate(CallbackDelegate delegate_)
        {
            informationDisplayItemsChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewRectDrawPresentationModelLink_InstallInformationDisplayItemsChangedCallback(functionPointer);
        }
        #endregion
    }
    #endregion

    #region PreviewTextDrawPresentationModel
    public partial class PreviewTextDrawPresentationModelLink : ObjectPresentationModelLink
    {
        #region Constructorss
        /// <summary>
        /// Forwards the handle to the base link class. The text link has the most callbacks here:
        /// fourteen slots.
        /// </summary>
        public PreviewTextDrawPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }
        #endregion
        #region Callback Supports
        /// <summary>
        /// The static slots cover text content, z-order, placement, font properties, colour,
        /// alignment, rotation and maximum line count, in addition to construction and destruction.
        /// </summary>
        private static CallbackDelegate constructedDelegate_;
        private static CallbackDelegate destructingDelegate_;
        private static CallbackDelegate textDataChangedDelegate_;
        private static CallbackDelegate zIndexChangedDelegate_;
        private static CallbackDelegate dstRectChangedDelegate_;
        private static CallbackDelegate fontNameChangedDelegate_;
        private static CallbackDelegate fontSizeChangedDelegate_;
        private static CallbackDelegate isFontFamilyChangedDelegate_;
        private static CallbackDelegate isBoldChangedDelegate_;
        private static CallbackDelegate isItalicChangedDelegate_;
        private static CallbackDelegate colorChangedDelegate_;
        private static CallbackDelegate alignmentChangedDelegate_;
        private static CallbackDelegate rotateChangedDelegate_;
        private static CallbackDelegate maxLineCountChangedDelegate_;
        /// <summary>
        /// Installs the constructed callback for text, in the usual order.
        /// </summary>
        public static void InstallConstructedDelegate(CallbackDelegate delegate_)
        {
            constructedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewTextDrawPresentationModelLink_InstallConstructedCallback(functionPointer);
        }
        /// <summary>
        /// Installs the destructing callback for text.
        /// </summary>
        public static void InstallDestructingDelegate(CallbackDelegate delegate_)
        {
            destructingDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewTextDrawPresentationModelLink_InstallDestructingCallback(functionPointer);
        }
        /// <summary>
        /// Registers the callback for changes to the text data.
        /// </summary>
        public static void InstallTextDataChangedDelegate(CallbackDelegate delegate_)
        {
            textDataChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewTextDrawPresentationModelLink_InstallTextDataChangedCallback(functionPointer);
        }
        /// <summary>
        /// Registers the z-index change callback for text.
        /// </summary>
        public static void InstallZIndexChangedDelegate(CallbackDelegate delegate_)
        {
            zIndexChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewTextDrawPresentationModelLink_InstallZIndexChangedCallback(functionPointer);
        }
        /// <summary>
        /// Registers the destination-rectangle change callback for text.
        /// </summary>
        public static void InstallDstRectChangedDelegate(CallbackDelegate delegate_)
        {
            dstRectChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewTextDrawPresentationModelLink_InstallDstRectChangedCallback(functionPointer);
        }
        /// <summary>
        /// Font name and font size are registered separately, so a size-only change can be observed
        /// without a name change.
        /// </summary>
        public static void InstallFontNameChangedDelegate(CallbackDelegate delegate_)
        {
            fontNameChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewTextDrawPresentationModelLink_InstallFontNameChangedCallback(functionPointer);
        }
        /// <summary>
        /// Registers the font-size change callback.
        /// </summary>
        public static void InstallFontSizeChangedDelegate(CallbackDelegate delegate_)
        {
            fontSizeChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewTextDrawPresentationModelLink_InstallFontSizeChangedCallback(functionPointer);
        }
        /// <summary>
        /// Registers the font-family flag change callback.
        /// </summary>
        public static void InstallIsFontFamilyChangedDelegate(CallbackDelegate delegate_)
        {
            isFontFamilyChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewTextDrawPresentationModelLink_InstallIsFontFamilyChangedCallback(functionPointer);
        }
        /// <summary>
        /// The bold and italic flags each have their own slot and registration.
        /// </summary>
        public static void InstallIsBoldChangedDelegate(CallbackDelegate delegate_)
        {
            isBoldChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewTextDrawPresentationModelLink_InstallIsBoldChangedCallback(functionPointer);
        }
        /// <summary>
        /// Registers the italic-flag change callback.
        /// </summary>
        public static void InstallIsItalicChangedDelegate(CallbackDelegate delegate_)
        {
            isItalicChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewTextDrawPresentationModelLink_InstallIsItalicChangedCallback(functionPointer);
        }
        /// <summary>
        /// Registers the colour change callback.
        /// </summary>
        public static void InstallColorChangedDelegate(CallbackDelegate delegate_)
        {
            colorChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewTextDrawPresentationModelLink_InstallColorChangedCallback(functionPointer);
        }
        /// <summary>
        /// Registers the alignment change callback.
        /// </summary>
        public static void InstallAlignmentChangedDelegate(CallbackDelegate delegate_)
        {
            alignmentChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewTextDrawPresentationModelLink_InstallAlignmentChangedCallback(functionPointer);
        }
        /// <summary>
        /// Registers the rotate change callback for text. This slot is separate from the image
        /// link's rotate slot.
        /// </summary>
        public static void InstallRotateChangedDelegate(CallbackDelegate delegate_)
        {
            rotateChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewTextDrawPresentationModelLink_InstallRotateChangedCallback(functionPointer);
        }
        /// <summary>
        /// The last text installer, for changes to the maximum line count. It uses the same root,
        /// marshal and register steps.
        /// </summary>
        public static void InstallMaxLineCountChangedDelegate(CallbackDelegate delegate_)
        {
            maxLineCountChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            PreviewTextDrawPresentationModelLink_InstallMaxLineCountChangedCallback(functionPointer);
        }
        #endregion
    }
    #endregion

    #region ProgressImageDrawPresentationModel
    public partial class ProgressImageDrawPresentationModelLink : ObjectPresentationModelLink
    {
        #region Constructorss
        /// <summary>
        /// Forwards the handle to the base link class. This link places its image by a centre point
        /// instead of a destination rectangle.
        /// </summary>
        public ProgressImageDrawPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }
        #endregion
        #region Callback Supports
        /// <summary>
        /// Six static slots, including the centre point, the resource key and the is-playing flag.
        /// </summary>
        private static CallbackDelegate constructedDelegate_;
        private static CallbackDelegate destructingDelegate_;
        private static CallbackDelegate dstCenterPointChangedDelegate_;
        private static CallbackDelegate resourceKeyChangedDelegate_;
        private static CallbackDelegate isPlayingChangedDelegate_;
        private static CallbackDelegate zIndexChangedDelegate_;
        /// <summary>
        /// Installs the constructed callback for the progress image.
        /// </summary>
        public static void InstallConstructedDelegate(CallbackDelegate delegate_)
        {
            constructedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            ProgressImageDrawPresentationModelLink_InstallConstructedCallback(functionPointer);
        }
        /// <summary>
        /// Installs the destructing callback for the progress image.
        /// </summary>
        public static void InstallDestructingDelegate(CallbackDelegate delegate_)
        {
            destructingDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            ProgressImageDrawPresentationModelLink_InstallDestructingCallback(functionPointer);
        }
        /// <summary>
        /// Registers the callback for changes to the destination centre point.
        /// </summary>
        public static void InstallDstCenterPointChangedDelegate(CallbackDelegate delegate_)
        {
            dstCenterPointChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            ProgressImageDrawPresentationModelLink_InstallDstCenterPointChangedCallback(functionPointer);
        }
        /// <summary>
        /// Registers the callback for changes to the resource key.
        /// </summary>
        public static void InstallResourceKeyChangedDelegate(CallbackDelegate delegate_)
        {
            resourceKeyChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            ProgressImageDrawPresentationModelLink_InstallResourceKeyChangedCallback(functionPointer);
        }
        /// <summary>
        /// Registers the callback for changes to the is-playing flag.
        /// </summary>
        public static void InstallIsPlayingChangedDelegate(CallbackDelegate delegate_)
        {
            isPlayingChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            ProgressImageDrawPresentationModelLink_InstallIsPlayingChangedCallback(functionPointer);
        }
        /// <summary>
        /// Registers the z-index change callback for the progress image.
        /// </summary>
        public static void InstallZIndexChangedDelegate(CallbackDelegate delegate_)
        {
            zIndexChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            ProgressImageDrawPresentationModelLink_InstallZIndexChangedCallback(functionPointer);
        }
        #endregion
    }
    #endregion

    #region RectDoublePresentationModel
    public partial class RectDoublePresentationModelLink : ObjectPresentationModelLink
    {
        #region Constructorss
        /// <summary>
        /// Wraps an existing presentation-model handle.
        /// </summary>
        public RectDoublePresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }
        /// <summary>
        /// Creates a link with no presentation-model handle by passing IntPtr.Zero to the base. Of
        /// the classes here, only this one offers a parameterless constructor.
        /// </summary>
        public RectDoublePresentationModelLink() : base(IntPtr.Zero)
        {
        }
        #endregion
        #region Callback Supports
        /// <summary>
        /// Per-instance copy of the callback data, kept alongside the value the base class holds.
        /// </summary>
        private IntPtr callbackData_;
        /// <summary>
        /// The getter returns only the local copy. The setter writes the local copy first and then
        /// the base, so the two agree after any assignment made through this property. For example,
        /// after CallbackData is set to h, the getter returns h.
        /// </summary>
        public override IntPtr CallbackData
        {
            get
            {
                return callbackData_;
            }
            set
            {
                this.callbackData_ = value;
                base.CallbackData = value;
            }
        }
        /// <summary>
        /// Seven static slots. Six are registered through install calls, while the
        /// make-all-properties slot is only stored.
        /// </summary>
        private static CallbackDelegate constructedDelegate_;
        private static CallbackDelegate destructingDelegate_;
        private static CallbackDelegate makeAllPropertiesDelegate_;
        private static CallbackDelegate leftChangedDelegate_;
        private static CallbackDelegate topChangedDelegate_;
        private static CallbackDelegate widthChangedDelegate_;
        private static CallbackDelegate heightChangedDelegate_;
        /// <summary>
        /// Installs the constructed callback for the rectangle-of-doubles model.
        /// </summary>
        public static void InstallConstructedDelegate(CallbackDelegate delegate_)
        {
            constructedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            RectDoublePresentationModelLink_InstallConstructedCallback(functionPointer);
        }
        /// <summary>
        /// Installs the destructing callback for the rectangle-of-doubles model.
        /// </summary>
        public static void InstallDestructingDelegate(CallbackDelegate delegate_)
        {
            destructingDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            RectDoublePresentationModelLink_InstallDestructingCallback(functionPointer);
        }
        /// <summary>
        /// Only stores the delegate. No function pointer is created and nothing is registered, so a
        /// null argument does not throw here. Because the field is private, only code in this class
        /// can invoke the stored delegate.
        /// </summary>
        public static void InstallMakeAllPropertiesDelegate(CallbackDelegate delegate_)
        {
            makeAllPropertiesDelegate_ = delegate_;
        }
        /// <summary>
        /// Left, top, width and height each have their own change callback, so each edge or size
        /// component is reported separately.
        /// </summary>
        public static void InstallLeftChangedDelegate(CallbackDelegate delegate_)
        {
            leftChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            RectDoublePresentationModelLink_InstallLeftChangedCallback(functionPointer);
        }
        /// <summary>
        /// Registers the top change callback.
        /// </summary>
        public static void InstallTopChangedDelegate(CallbackDelegate delegate_)
        {
            topChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            RectDoublePresentationModelLink_InstallTopChangedCallback(functionPointer);
        }
        /// <summary>
        /// Registers the width change callback.
        /// </summary>
        public static void InstallWidthChangedDelegate(CallbackDelegate delegate_)
        {
            widthChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            RectDoublePresentationModelLink_InstallWidthChangedCallback(functionPointer);
        }
        /// <summary>
        /// The last installer, for height changes. It follows the same root, marshal and register
        /// order as the rest.
        /// </summary>
        public static void InstallHeightChangedDelegate(CallbackDelegate delegate_)
        {
            heightChangedDelegate_ = delegate_;
            IntPtr functionPointer = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(delegate_);
            RectDoublePresentationModelLink_InstallHeightChangedCallback(functionPointer);
        }
        #endregion
    }
    #endregion
}
