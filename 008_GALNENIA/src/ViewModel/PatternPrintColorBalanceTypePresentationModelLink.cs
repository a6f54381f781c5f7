/*
 * Hands managed callbacks to native code so that it can report the constructed, destructing and
 * name-changed events of one kind of presentation model. Each static install method first stores
 * the delegate in a static field, then converts it with Marshal.GetFunctionPointerForDelegate and
 * passes the raw pointer to the matching UIControlBase setter. The fields belong to the class
 * rather than to instances, so one delegate per event serves every instance, and installing again
 * overwrites the stored one. The constructor only forwards the native handle to the base class.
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
	/// PatternPrintColorBalanceType Presentation Model
	/// </remarks>
	public class PatternPrintColorBalanceTypePresentationModelLink : ObjectPresentationModelLink
	{
        //**********ObjectPresentationModelLink
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate nameChangedDelegate_;
        //****************************************

        public PatternPrintColorBalanceTypePresentationModelLink(nint presentationModel) : base(presentationModel)
        {
        }

        //********install
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // The delegate is stored first because the function pointer alone does not keep it
            // from being garbage collected.
            constructedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.PatternPrintColorBalanceTypePresentationModel_SetConstructedCallback(ptr.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.PatternPrintColorBalanceTypePresentationModel_SetDestructingCallback(ptr.ToPointer());
        }
        public static unsafe void InstallNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            nameChangedDelegate_ = @delegate;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            UIControlBase.PatternPrintColorBalanceTypePresentationModel_SetNameChangedCallback(ptr.ToPointer());
        }
        //******************************
    }
}
