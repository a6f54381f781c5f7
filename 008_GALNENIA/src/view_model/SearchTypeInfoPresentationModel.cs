/*
 * Holds a single name with its change callback slot, plus Constructed and Destructing slots, which
 * the three GlobalMethods installers fill from native pointers.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.SearchTypeInfoPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class SearchTypeInfoPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr nameChangedCallback_;

        /// <summary>
        /// Null until Name is first set.
        /// </summary>
        private string name_;

        public string Name
        {
            get { return name_; }
            set { Set(ref name_, value, nameChangedCallback_); }
        }

        /// <summary>
        /// Returns the slot as it is at the call, so it reflects the latest install.
        /// </summary>
        protected override IntPtr ConstructedSlot
        {
            get { return constructedCallback_; }
        }

        protected override IntPtr DestructingSlot
        {
            get { return destructingCallback_; }
        }
    }
}

namespace GALNENIA.ViewModel
{
    internal static partial class GlobalMethods
    {
        /// <summary>
        /// Although it carries the link's name, this one fills the Constructed slot; _0 fills
        /// Destructing and _1 the Name change slot.
        /// </summary>
        internal static unsafe void SearchTypeInfoPresentationModelLink(void* callback)
        {
            galnenia.view_model.SearchTypeInfoPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void SearchTypeInfoPresentationModelLink_0(void* callback)
        {
            galnenia.view_model.SearchTypeInfoPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void SearchTypeInfoPresentationModelLink_1(void* callback)
        {
            // A later call replaces the pointer for every instance.
            galnenia.view_model.SearchTypeInfoPresentationModel.nameChangedCallback_ = (IntPtr)callback;
        }
    }
}
