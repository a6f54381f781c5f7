/*
 * Stores the native callback pointers for the item-content model in static slots that every
 * instance shares, and the NativeMethods installers below fill them. The Content and Item setters
 * pass their slots to Set, and ConstructedSlot and DestructingSlot hand the base class the other
 * two.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.ItemContentPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class ItemContentPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr contentChangedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr itemChangedCallback_;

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
    internal static partial class NativeMethods
    {
        /// <summary>
        /// Each installer converts the raw pointer to IntPtr and overwrites one slot, so the last
        /// install applies to all instances. A slot that is never installed stays IntPtr.Zero.
        /// </summary>
        internal static unsafe void uint_uint_LinkPrimitive_galnenia_print_mainrpint_item_content_setting_install_constructed_callback(void* callback)
        {
            galnenia.view_model.ItemContentPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void uint_uint_LinkPrimitive_galnenia_print_mainrpint_item_content_setting_install_content_changed_callback(void* callback)
        {
            galnenia.view_model.ItemContentPresentationModel.contentChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void uint_uint_LinkPrimitive_galnenia_print_mainrpint_item_content_setting_install_destructing_callback(void* callback)
        {
            galnenia.view_model.ItemContentPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void uint_uint_LinkPrimitive_galnenia_print_mainrpint_item_content_setting_install_item_changed_callback(void* callback)
        {
            galnenia.view_model.ItemContentPresentationModel.itemChangedCallback_ = (IntPtr)callback;
        }
    }
}
