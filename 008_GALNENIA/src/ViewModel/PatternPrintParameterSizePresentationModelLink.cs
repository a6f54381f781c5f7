/*
 * Registers three managed callbacks, for the constructed, destructing and name-changed events,
 * with the native side of a presentation model. An install method keeps its delegate in a static
 * field, obtains an unmanaged function pointer for it and gives that pointer to a UIControlBase
 * setter. Because the fields are static, the registration is process-wide and not tied to any
 * instance, and a repeat install replaces the kept delegate. Instances carry only the native
 * handle, passed on to the base constructor.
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
	/// PatternPrintParameterSize Presentation Model
	/// </remarks>
	public class PatternPrintParameterSizePresentationModelLink : ObjectPresentationModelLink
	{
        //**********ObjectPresentationModelLink
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate nameChangedDelegate_;
        //****************************************

        public PatternPrintParameterSizePresentationModelLink(nint presentationModel) : base(presentationModel)
        {
        }

        //********install
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.PatternPrintParameterSizePresentationModel_SetConstructedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // A null argument is stored here before GetFunctionPointerForDelegate throws on it, so
            // the field ends up null.
            destructingDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.PatternPrintParameterSizePresentationModel_SetDestructingCallback(ptr.ToPointer());
        }
        public static unsafe void InstallNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            nameChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.PatternPrintParameterSizePresentationModel_SetNameChangedCallback(ptr.ToPointer());
        }
        //******************************
    }
}
