/*
 * Links a search type info model to managed code. Three static callbacks (constructed, destructing
 * and name change) are stored and handed to GlobalMethods entries as unmanaged function pointers.
 * The Name property reads and writes straight through to the typed model.
 */
using System;
using System.Runtime.InteropServices;
using galnenia.view_model;

namespace GALNENIA.ViewModel
{
    public class SearchTypeInfoPresentationModelLink : ObjectPresentationModelLink
    {
        /// <summary>
        /// The static fields keep the installed delegates reachable, so the function pointers given
        /// out stay valid. They are shared by all instances.
        /// </summary>
        static private ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate nameChangedDelegate_;

        public SearchTypeInfoPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        public static void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            constructedDelegate_ = del;
            // A null del throws ArgumentNullException here, after the field has already been
            // cleared.
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(constructedDelegate_);
            unsafe
            {
                // The unsafe block is needed because ToPointer yields a void*. The entry points
                // run unsuffixed, _0, _1 in field order.
                GlobalMethods.SearchTypeInfoPresentationModelLink(funcPtr.ToPointer());
            }
        }
        public static void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            destructingDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(destructingDelegate_);
            unsafe
            {
                GlobalMethods.SearchTypeInfoPresentationModelLink_0(funcPtr.ToPointer());
            }
        }
        public static void InstallNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            nameChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(nameChangedDelegate_);
            unsafe
            {
                GlobalMethods.SearchTypeInfoPresentationModelLink_1(funcPtr.ToPointer());
            }
        }

        /// <summary>
        /// Resolves the typed model through the base ModelAs on every access. This class caches
        /// nothing.
        /// </summary>
        private SearchTypeInfoPresentationModel SearchTypeInfoModel
        {
            get { return ModelAs<SearchTypeInfoPresentationModel>(); }
        }

        public string Name
        {
            // No value is stored in the link. Both getter and setter go to the model each time.
            get { return SearchTypeInfoModel.Name; }
            set { SearchTypeInfoModel.Name = value; }
        }
    }
}
