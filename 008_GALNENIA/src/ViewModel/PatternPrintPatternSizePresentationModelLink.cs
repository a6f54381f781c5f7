/*
 * Connects native notifications for construction, destruction and name changes of a presentation
 * model to managed delegates. The three install methods share one sequence: save the delegate in a
 * static field, turn it into a function pointer, and pass that pointer as void* to a UIControlBase
 * setter. Static storage means a single delegate per event for all instances, with a later install
 * overwriting the earlier one. The constructor does nothing beyond handing the native handle to
 * the base class.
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
	/// PatternPrintPatternSize Presentation Model
	/// </remarks>
	public class PatternPrintPatternSizePresentationModelLink : ObjectPresentationModelLink
	{
        //**********ObjectPresentationModelLink
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate nameChangedDelegate_;
        //****************************************

        public PatternPrintPatternSizePresentationModelLink(nint presentationModel) : base(presentationModel)
        {
        }

        //********install
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            // ToPointer yields the void* handed to the setter, which is why each install method is
            // declared unsafe.
            UIControlBase.PatternPrintPatternSizePresentationModel_SetConstructedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.PatternPrintPatternSizePresentationModel_SetDestructingCallback(ptr.ToPointer());
        }
        public static unsafe void InstallNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            nameChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.PatternPrintPatternSizePresentationModel_SetNameChangedCallback(ptr.ToPointer());
        }
        //******************************
    }
}
