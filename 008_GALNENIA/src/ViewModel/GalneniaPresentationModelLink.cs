/*
 * Managed link classes that mirror native presentation models. Instance members forward property
 * reads, writes and commands to Module1 exports, and static Install methods hand managed callbacks
 * to native code as function pointers. ApplicationPresentationModelLink is split into two partial
 * blocks here, with its methods first and its fields after. The other classes take an IntPtr model
 * in their constructor and pass it to the ObjectPresentationModelLink base. Each Install method
 * stores the delegate in a static field before converting it and passing the pointer to the
 * matching native routine, so each slot keeps only the most recently installed delegate
 * referenced.
 */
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
        /// <summary>
        /// Every instance member reads the first 8 bytes at sharedPresentationModel_ as a long and
        /// passes that value, so the pointer must be non-null and valid before any of them is
        /// called.
        /// </summary>
        unsafe public void CheckTaskState()
        {
            Module1.ApplicationPresentationModelLink_CheckTaskState(*(long*)sharedPresentationModel_);
        }

        unsafe public void CancelImageTask()
        {
            Module1.ApplicationPresentationModelLink_CancelImageTask(*(long*)sharedPresentationModel_);
        }

        unsafe public void OpenMainWindow()
        {
            Module1.ApplicationPresentationModelLink_OpenMainWindow(*(long*)sharedPresentationModel_);
        }

        unsafe public void CloseMainWindow()
        {
            Module1.ApplicationPresentationModelLink_CloseMainWindow(*(long*)sharedPresentationModel_);
        }

        /// <summary>
        /// Passed through as a plain int, with no range check on this side.
        /// </summary>
        unsafe public int ShowWindowType
        {
            get
            {
                return Module1.ApplicationPresentationModelLink_GetShowWindowType(*(long*)sharedPresentationModel_);
            }
            set
            {
                Module1.ApplicationPresentationModelLink_SetShowWindowType(*(long*)sharedPresentationModel_, value);
            }
        }

        /// <summary>
        /// U1 marshals the bool as one byte in both directions.
        /// </summary>
        unsafe public bool TaskState
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.ApplicationPresentationModelLink_GetTaskState(*(long*)sharedPresentationModel_);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.ApplicationPresentationModelLink_SetTaskState(*(long*)sharedPresentationModel_, value);
            }
        }

        /// <summary>
        /// The static field keeps the delegate reachable. Native code holds only the raw pointer,
        /// which does not keep the delegate alive, and calling that pointer after collection would
        /// fail.
        /// </summary>
        static public unsafe void InstallEnvironmentChangedDelegate(CallbackDelegate @delegate)
        {
            environmentChangedDelegate_ = @delegate;
            // A null delegate makes GetFunctionPointerForDelegate throw ArgumentNullException
            // after the field has already been set to null.
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ApplicationPresentationModelLink_InstallEnvironmentChangedDelegate(functionPointer.ToPointer());
        }
        /// <summary>
        /// Same store-then-install steps. Installing again replaces the stored delegate, so the
        /// previous one is no longer held by this class.
        /// </summary>
        static public unsafe void InstallMainWindowChangedDelegate(CallbackDelegate @delegate)
        {
            mainWindowChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ApplicationPresentationModelLink_InstallMainWindowChangedDelegate(functionPointer.ToPointer());
        }
        static public unsafe void InstallShowWindowTypeChangedDelegate(CallbackDelegate @delegate)
        {
            showWindowTypeChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ApplicationPresentationModelLink_InstallShowWindowTypeChangedDelegate(functionPointer.ToPointer());
        }
        static public unsafe void InstallConfirmWindowHandlerChangedDelegate(CallbackDelegate @delegate)
        {
            confirmWindowHandlerChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ApplicationPresentationModelLink_InstallConfirmWindowHandlerChangedDelegate(functionPointer.ToPointer());
        }
        static public unsafe void InstallTaskStateChangedDelegate(CallbackDelegate @delegate)
        {
            taskStateChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ApplicationPresentationModelLink_InstallTaskStateChangedDelegate(functionPointer.ToPointer());
        }

        /// <summary>
        /// Both branches call base.Dispose in a finally block, so base cleanup still runs if
        /// releasing the model throws, and the exception then propagates.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // With disposing true, the model is released through ReleaseModel.
                    ReleaseModel();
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
                    // With disposing false, ReleaseModelWithoutCallbacks is used instead of
                    // ReleaseModel.
                    ReleaseModelWithoutCallbacks();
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
        /// One static slot per native callback. These slots are shared by all instances, so
        /// installation applies per class and not per object.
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

        /// <summary>
        /// The IntPtr model is only handed to the base class, and this class adds no instance
        /// state.
        /// </summary>
        public AffineTransformPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }

        /// <summary>
        /// Each of the nine Install methods here writes its own field, so installing one callback
        /// leaves the others untouched.
        /// </summary>
        static public unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.AffineTransformPresentationModelLink_InstallConstructedDelegate(functionPointer.ToPointer());
        }
        static public unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.AffineTransformPresentationModelLink_InstallDestructingDelegate(functionPointer.ToPointer());
        }
        static public unsafe void InstallM11ChangedDelegate(CallbackDelegate @delegate)
        {
            m11ChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.AffineTransformPresentationModelLink_InstallM11ChangedDelegate(functionPointer.ToPointer());
        }
        static public unsafe void InstallM12ChangedDelegate(CallbackDelegate @delegate)
        {
            m12ChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.AffineTransformPresentationModelLink_InstallM12ChangedDelegate(functionPointer.ToPointer());
        }
        static public unsafe void InstallM21ChangedDelegate(CallbackDelegate @delegate)
        {
            m21ChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.AffineTransformPresentationModelLink_InstallM21ChangedDelegate(functionPointer.ToPointer());
        }
        static public unsafe void InstallM22ChangedDelegate(CallbackDelegate @delegate)
        {
            m22ChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.AffineTransformPresentationModelLink_InstallM22ChangedDelegate(functionPointer.ToPointer());
        }
        static public unsafe void InstallOffsetXChangedDelegate(CallbackDelegate @delegate)
        {
            offsetXChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.AffineTransformPresentationModelLink_InstallOffsetXChangedDelegate(functionPointer.ToPointer());
        }
        static public unsafe void InstallOffsetYChangedDelegate(CallbackDelegate @delegate)
        {
            offsetYChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.AffineTransformPresentationModelLink_InstallOffsetYChangedDelegate(functionPointer.ToPointer());
        }
        static public unsafe void InstallRotateChangedDelegate(CallbackDelegate @delegate)
        {
            rotateChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.AffineTransformPresentationModelLink_InstallRotateChangedDelegate(functionPointer.ToPointer());
        }
    }
    public partial class ApplicationPresentationModelLink : ObjectPresentationModelLink
    {
        /// <summary>
        /// These static fields keep alive the callbacks installed by the Install methods in the
        /// first part of this class.
        /// </summary>
        static ObjectPresentationModelLink.CallbackDelegate environmentChangedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate mainWindowChangedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate showWindowTypeChangedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate confirmWindowHandlerChangedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate taskStateChangedDelegate_;
        /// <summary>
        /// The instance members read the first 8 bytes of this block on every call, so a change to
        /// that value takes effect on the next call.
        /// </summary>
        private unsafe Block16_008* sharedPresentationModel_;
    }
    public partial class ConfirmWindowHandlerPresentationModelLink : ObjectPresentationModelLink
    {
        /// <summary>
        /// Three callback slots shared by every ConfirmWindowHandlerPresentationModelLink instance.
        /// </summary>
        static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate confirmWindowChangedDelegate_;

        public ConfirmWindowHandlerPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }

        /// <summary>
        /// Same store, convert and pass steps as the other Install methods, aimed at the
        /// ConfirmWindowHandler native routines.
        /// </summary>
        static public unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ConfirmWindowHandlerPresentationModelLink_InstallConstructedDelegate(functionPointer.ToPointer());
        }
        static public unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ConfirmWindowHandlerPresentationModelLink_InstallDestructingDelegate(functionPointer.ToPointer());
        }
        static public unsafe void InstallConfirmWindowChangedDelegate(CallbackDelegate @delegate)
        {
            confirmWindowChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ConfirmWindowHandlerPresentationModelLink_InstallConfirmWindowChangedDelegate(functionPointer.ToPointer());
        }
    }
    public partial class EnvironmentPresentationModelLink : ObjectPresentationModelLink
    {
        /// <summary>
        /// Five callback slots shared by every EnvironmentPresentationModelLink instance.
        /// </summary>
        static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate currentLanguageTypeChangedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate currentLanguageIDChangedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate currentUnitTypeChangedDelegate_;

        public EnvironmentPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }

        /// <summary>
        /// Assigning the field before calling native code keeps the delegate alive for as long as
        /// native code may call it.
        /// </summary>
        static public unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.EnvironmentPresentationModelLink_InstallConstructedDelegate(functionPointer.ToPointer());
        }
        static public unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.EnvironmentPresentationModelLink_InstallDestructingDelegate(functionPointer.ToPointer());
        }
        static public unsafe void InstallCurrentLanguageTypeChangedDelegate(CallbackDelegate @delegate)
        {
            currentLanguageTypeChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.EnvironmentPresentationModelLink_InstallCurrentLanguageTypeChangedDelegate(functionPointer.ToPointer());
        }
        static public unsafe void InstallCurrentLanguageIDChangedDelegate(CallbackDelegate @delegate)
        {
            currentLanguageIDChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.EnvironmentPresentationModelLink_InstallCurrentLanguageIDChangedDelegate(functionPointer.ToPointer());
        }
        /// <summary>
        /// A later call replaces only currentUnitTypeChangedDelegate_, and the native side receives
        /// the new pointer.
        /// </summary>
        static public unsafe void InstallCurrentUnitTypeChangedDelegate(CallbackDelegate @delegate)
        {
            currentUnitTypeChangedDelegate_ = @delegate;
            var functionPointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.EnvironmentPresentationModelLink_InstallCurrentUnitTypeChangedDelegate(functionPointer.ToPointer());
        }
    }
}
