/*
 * Lets native code notify managed code about the life cycle of a presentation model and about
 * changes to its text data, z-index, destination rectangle, font name, font size, font family
 * flag, bold, italic, color, alignment and rotation. Each of the 13 install methods pairs with one
 * static delegate field, stores the delegate there, converts it to an unmanaged function pointer
 * and passes it to its own UIControlBase setter. No install method reads another's field, so they
 * can be called in any order and any subset can be installed. Instances only hold the native
 * handle given to the base constructor.
 */
using System;
using GALNENIA;
using CEEComponent;
using FENLEMEX.TransactionManager;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel
{
	/// <summary>
	/// Archttecture = Presentation Model Component
	/// </summary>
	/// <remarks>
	/// PatternTextDraw Presentation Model
	/// </remarks>
	public class PatternTextDrawPresentationModelLink : ObjectPresentationModelLink
	{

        //****************************************
        //**********ObjectPresentationModelLink
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        /// <summary>
        /// These eleven fields each hold the handler for one property change; like the two above,
        /// they are static, so one handler per property serves all instances.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate textDataChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate zIndexChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate dstRectChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate fontNameChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate fontSizeChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isFontFamilyChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isBoldChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isItalicChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate colorChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate alignmentChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate rotateChangedDelegate_;

        //*************************

        public PatternTextDrawPresentationModelLink(nint presentationModel) : base(presentationModel)
        {
        }

        //********install
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // The delegate is kept in the field before its pointer goes out, because the pointer
            // on its own does not keep the delegate from being garbage collected.
            constructedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.PatternTextDrawPresentationModel_SetConstructedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // Installing again overwrites this field, so only the latest destructing delegate
            // stays referenced from here.
            destructingDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.PatternTextDrawPresentationModel_SetDestructingCallback(ptr.ToPointer());
        }

        public static unsafe void InstallTextDataChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // Passing null makes GetFunctionPointerForDelegate throw, but only after this field
            // has already been set to null.
            textDataChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.PatternTextDrawPresentationModel_SetTextDataChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallZIndexChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            zIndexChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            // The setter receives a raw void*, which is why this method and its siblings are
            // declared unsafe.
            UIControlBase.PatternTextDrawPresentationModel_SetZIndexChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallDstRectChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            dstRectChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            // Each setter is specific to one property, so the destination rectangle handler is
            // independent of the z-index one installed above.
            UIControlBase.PatternTextDrawPresentationModel_SetDstRectChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallFontNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            fontNameChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.PatternTextDrawPresentationModel_SetFontNameChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallFontSizeChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            fontSizeChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.PatternTextDrawPresentationModel_SetFontSizeChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallIsFontFamilyChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isFontFamilyChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            // The font family flag has its own field and setter, separate from the font name;
            // installing one does not install the other.
            UIControlBase.PatternTextDrawPresentationModel_SetIsFontFamilyChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallIsBoldChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isBoldChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            // Bold and italic are registered separately, so a handler needing both style flags
            // must be passed to both install methods.
            UIControlBase.PatternTextDrawPresentationModel_SetIsBoldChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallIsItalicChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isItalicChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.PatternTextDrawPresentationModel_SetIsItalicChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallColorChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            colorChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            // Nothing here checks whether a delegate is already installed; a repeat call simply
            // replaces the stored delegate and calls the setter again.
            UIControlBase.PatternTextDrawPresentationModel_SetColorChangedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallAlignmentChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            alignmentChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.PatternTextDrawPresentationModel_SetAlignmentChangedCallback(ptr.ToPointer());
        }
        public static unsafe void InstallRotateChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            rotateChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            // Rotation is the last of the thirteen registrations; a new property would need its
            // own static field and install method following this same store, convert and pass
            // pattern.
            UIControlBase.PatternTextDrawPresentationModel_SetRotateChangedCallback(ptr.ToPointer());
        }
        //******************************
    }
}
