/*
 * Registers managed callbacks with native code for a pattern-image drawing model. Eight Install
 * methods each save the caller's delegate in a static field and pass its function pointer to the
 * matching native installer. The static fields keep every delegate reachable for as long as native
 * code may call through its pointer. Besides the constructed and destructing events, the callbacks
 * cover changes to image data, destination and source rectangles, alpha, rotation and z-order. No
 * property accessors are defined here.
 */
using System;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel
{
    public class PatternImageDrawPresentationModelLink : ObjectPresentationModelLink
    {
        public PatternImageDrawPresentationModelLink(nint presentationModel) : base(presentationModel) { }

        /// <summary>
        /// Each field is shared by all instances and is overwritten only by its own Install method.
        /// </summary>
        private static CallbackDelegate? constructedDelegate_ = null;
        private static CallbackDelegate? destructingDelegate_ = null;
        private static CallbackDelegate? imageDataChangedDelegate_ = null;
        private static CallbackDelegate? dstRectChangedDelegate_ = null;
        private static CallbackDelegate? srcRectChangedDelegate_ = null;
        private static CallbackDelegate? alphaChangedDelegate_ = null;
        private static CallbackDelegate? rotateChangedDelegate_ = null;
        private static CallbackDelegate? zIndexChangedDelegate_ = null;

        /// <summary>
        /// Store, convert, register: the delegate is saved first so it cannot be collected before
        /// or after native code receives its pointer.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.PatternImageDrawPresentationModelLink_InstallConstructedDelegate(ptr.ToPointer());
        }
        public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.PatternImageDrawPresentationModelLink_InstallDestructingDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// Signals changes to the image data; it is independent of the geometry and appearance
        /// callbacks below.
        /// </summary>
        public static unsafe void InstallImageDataChangedDelegate(CallbackDelegate @delegate)
        {
            imageDataChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.PatternImageDrawPresentationModelLink_InstallImageDataChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// The destination and source rectangles each get their own callback, so a change to one
        /// can be handled without the other.
        /// </summary>
        public static unsafe void InstallDstRectChangedDelegate(CallbackDelegate @delegate)
        {
            dstRectChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.PatternImageDrawPresentationModelLink_InstallDstRectChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// The source-rectangle counterpart of the destination callback above, installed through
        /// its own native entry.
        /// </summary>
        public static unsafe void InstallSrcRectChangedDelegate(CallbackDelegate @delegate)
        {
            srcRectChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.PatternImageDrawPresentationModelLink_InstallSrcRectChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// The alpha-change callback replaces any earlier one each time it is installed.
        /// </summary>
        public static unsafe void InstallAlphaChangedDelegate(CallbackDelegate @delegate)
        {
            alphaChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.PatternImageDrawPresentationModelLink_InstallAlphaChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// Rotation changes arrive through this slot, separate from the rectangle callbacks.
        /// </summary>
        public static unsafe void InstallRotateChangedDelegate(CallbackDelegate @delegate)
        {
            rotateChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.PatternImageDrawPresentationModelLink_InstallRotateChangedDelegate(ptr.ToPointer());
        }
        /// <summary>
        /// The last of the eight installs, covering z-order changes; like the others, it passes its
        /// pointer as void* to the native installer.
        /// </summary>
        public static unsafe void InstallZIndexChangedDelegate(CallbackDelegate @delegate)
        {
            zIndexChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate);
            NativeMethods.PatternImageDrawPresentationModelLink_InstallZIndexChangedDelegate(ptr.ToPointer());
        }
    }
}
