/*
 * Connects string lookup between managed callers and a GlobalMethods entry. Initialize keeps two
 * managed lookup delegates and wraps GetString and GetStringWithParams in pointer-based delegate
 * types. It then passes both function pointers in a single call. Terminate clears the plain lookup
 * delegate and its pointer wrapper.
 */
using System;
using System.Runtime.InteropServices;
using NativeLayouts;

namespace GALNENIA.ViewModel
{
    public partial class ResourceManagerPresentationModelLink
    {
        /// <summary>
        /// The managed pair works with strings and string arrays. The Model pair takes
        /// Block32_001*, char* and NativeCell* instead, so their instances can be turned into
        /// unmanaged function pointers.
        /// </summary>
        public delegate string GetStringDelegate(string key_name);
        public unsafe delegate Block32_001* ModelGetStringDelegate(Block32_001* p0, char* key_name);
        public delegate string GetStringWithParamsDelegate(string key_name, string[] args);
        public unsafe delegate Block32_001* ModelGetStringWithParamsDelegate(Block32_001* p0, char* key_name, NativeCell* args);

        static GetStringDelegate getStringDelegate_ = null;
        static GetStringWithParamsDelegate getStringWithParamsDelegate_ = null;

        /// <summary>
        /// These wrappers are created inside Initialize. Keeping them in static fields keeps them
        /// reachable while the pointers made from them may still be called.
        /// </summary>
        static ModelGetStringDelegate modelGetStringDelegate_ = null;
        static ModelGetStringWithParamsDelegate modelGetStringWidthParamsDelegate_ = null;

        public static unsafe void Initialize(GetStringDelegate getStringDelegate,
                                        GetStringWithParamsDelegate getStringWithParamsDelegate)
        {
            getStringDelegate_ = getStringDelegate;
            getStringWithParamsDelegate_ = getStringWithParamsDelegate;

            modelGetStringDelegate_ = new ModelGetStringDelegate(GetString);
            modelGetStringWidthParamsDelegate_ = new ModelGetStringWithParamsDelegate(GetStringWithParams);
            IntPtr funcP0;
            // funcP0 wraps the plain lookup and funcP1 the lookup with parameters. They are passed
            // to GlobalMethods in that order, so swapping them would swap the two lookups.
            funcP0 = Marshal.GetFunctionPointerForDelegate<ModelGetStringDelegate>(modelGetStringDelegate_);
            IntPtr funcP1;
            funcP1 = Marshal.GetFunctionPointerForDelegate<ModelGetStringWithParamsDelegate>(modelGetStringWidthParamsDelegate_);
            GlobalMethods.ResourceManagerPresentationModelLink(funcP0.ToPointer(), funcP1.ToPointer());
        }

        public static void Terminate()
        {
            getStringDelegate_ = null;
            modelGetStringDelegate_ = null;
        }
    }
}
