using System;
using System.Runtime.CompilerServices;
using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Threading;
using NativeLayouts;
using GALNENIA.Common;

namespace GALNENIA.ViewModel
{
    public partial class ApplicationPresentationModelLink
    {
        unsafe public void CheckTaskState()
        {
            // sharedPresentationModel_ points at storage whose first 8 bytes hold the native model
            // value. All members below dereference it, so it must be valid until Dispose.
            Module1.emg(*(long*)sharedPresentationModel_);
        }

        unsafe public void CancelImageTask()
        {
            Module1.emh(*(long*)sharedPresentationModel_);
        }

        unsafe public void OpenMainWindow()
        {
            Module1.emi(*(long*)sharedPresentationModel_);
        }

        unsafe public void CloseMainWindow()
        {
            Module1.emj(*(long*)sharedPresentationModel_);
        }

        unsafe public int ShowWindowType
        {
            get
            {
                return Module1.emc(*(long*)sharedPresentationModel_);
            }
            set
            {
                Module1.emm(*(long*)sharedPresentationModel_, value);
            }
        }

        unsafe public bool TaskState
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.eme(*(long*)sharedPresentationModel_);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.emo(*(long*)sharedPresentationModel_, value);
            }
        }

        static public unsafe void InstallEnvironmentChangedDelegate(CallbackDelegate @delegate)
        {
            // The delegate is kept in a static field so it is not garbage collected while native
            // code holds its function pointer. Installing again replaces the previous callback.
            environmentChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.emp(functionPointer.ToPointer());
        }
        static public unsafe void InstallMainWindowChangedDelegate(CallbackDelegate @delegate)
        {
            mainWindowChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.emq(functionPointer.ToPointer());
        }
        static public unsafe void InstallShowWindowTypeChangedDelegate(CallbackDelegate @delegate)
        {
            showWindowTypeChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.emr(functionPointer.ToPointer());
        }
        static public unsafe void InstallConfirmWindowHandlerChangedDelegate(CallbackDelegate @delegate)
        {
            confirmWindowHandlerChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ems(functionPointer.ToPointer());
        }
        static public unsafe void InstallTaskStateChangedDelegate(CallbackDelegate @delegate)
        {
            taskStateChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.emt(functionPointer.ToPointer());
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches call base.Dispose even if the native cleanup throws.
            if (disposing)
            {
                try
                {
                    ixq();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                try
                {
                    ixr();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
    }
    public partial class AffineTransformPresentationModelLink : ObjectPresentationModelLink
    {
        /// <summary>
        /// Each static field keeps its delegate alive for as long as native code holds the pointer
        /// to it.
        /// </summary>
        static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate m11ChangedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate m12ChangedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate m21ChangedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate m22ChangedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate offsetXChangedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate offsetYChangedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate rotateChangedDelegate_;

        public AffineTransformPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }

        static public unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            // Storing the delegate before taking its function pointer keeps it reachable while the
            // native side registers it.
            constructedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.elr(functionPointer.ToPointer());
        }
        static public unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.els(functionPointer.ToPointer());
        }
        static public unsafe void InstallM11ChangedDelegate(CallbackDelegate @delegate)
        {
            m11ChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.elt(functionPointer.ToPointer());
        }
        static public unsafe void InstallM12ChangedDelegate(CallbackDelegate @delegate)
        {
            m12ChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.elu(functionPointer.ToPointer());
        }
        static public unsafe void InstallM21ChangedDelegate(CallbackDelegate @delegate)
        {
            m21ChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.elv(functionPointer.ToPointer());
        }
        static public unsafe void InstallM22ChangedDelegate(CallbackDelegate @delegate)
        {
            m22ChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.elw(functionPointer.ToPointer());
        }
        static public unsafe void InstallOffsetXChangedDelegate(CallbackDelegate @delegate)
        {
            offsetXChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.elx(functionPointer.ToPointer());
        }
        static public unsafe void InstallOffsetYChangedDelegate(CallbackDelegate @delegate)
        {
            offsetYChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ely(functionPointer.ToPointer());
        }
        static public unsafe void InstallRotateChangedDelegate(CallbackDelegate @delegate)
        {
            rotateChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.elz(functionPointer.ToPointer());
        }
    }
    public partial class ApplicationPresentationModelLink : ObjectPresentationModelLink
    {
        static ObjectPresentationModelLink.CallbackDelegate environmentChangedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate mainWindowChangedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate showWindowTypeChangedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate confirmWindowHandlerChangedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate taskStateChangedDelegate_;
        /// <summary>
        /// This points at the shared model block; the fields above are shared by all instances.
        /// </summary>
        private unsafe Block16_008* sharedPresentationModel_;
    }
    public partial class ConfirmWindowHandlerPresentationModelLink : ObjectPresentationModelLink
    {
        static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate confirmWindowChangedDelegate_;

        public ConfirmWindowHandlerPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }

        static public unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.fqe(functionPointer.ToPointer());
        }
        static public unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.fqf(functionPointer.ToPointer());
        }
        static public unsafe void InstallConfirmWindowChangedDelegate(CallbackDelegate @delegate)
        {
            confirmWindowChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.fqg(functionPointer.ToPointer());
        }
    }
    public partial class EnvironmentPresentationModelLink : ObjectPresentationModelLink
    {
        static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate currentLanguageTypeChangedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate currentLanguageIDChangedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate currentUnitTypeChangedDelegate_;

        public EnvironmentPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }

        static public unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.fta(functionPointer.ToPointer());
        }
        static public unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ftb(functionPointer.ToPointer());
        }
        static public unsafe void InstallCurrentLanguageTypeChangedDelegate(CallbackDelegate @delegate)
        {
            currentLanguageTypeChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ftc(functionPointer.ToPointer());
        }
        static public unsafe void InstallCurrentLanguageIDChangedDelegate(CallbackDelegate @delegate)
        {
            currentLanguageIDChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ftd(functionPointer.ToPointer());
        }
        static public unsafe void InstallCurrentUnitTypeChangedDelegate(CallbackDelegate @delegate)
        {
            currentUnitTypeChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.fte(functionPointer.ToPointer());
        }
    }
}
