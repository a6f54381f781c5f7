/*
 * Holds one native callback pointer per kind of event, shared by every instance of the model. Each
 * static setter takes a raw pointer and stores it in its slot, replacing any earlier one. The
 * constructed and destructing slots reach the base class through two overrides. The other six are
 * given to Set by the matching property setters. A slot whose setter has not run stays
 * IntPtr.Zero.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.LayoutRegisterWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class LayoutRegisterWindowPresentationModel : WindowPresentationModel
    {
        /// <summary>
        /// Static fields: one installation serves every window of this kind, including ones already
        /// open.
        /// </summary>
        internal static IntPtr constructedCallback_;
        internal static IntPtr deleteLayoutIndexChangedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr editingRegisterLayoutItemsChangedCallback_;
        internal static IntPtr isDeleteEnableChangedCallback_;
        internal static IntPtr isRegisterEnabledChangedCallback_;
        internal static IntPtr maxLengthOfNameChangedCallback_;
        internal static IntPtr registerlayoutNameChangedCallback_;

        /// <summary>
        /// Returns the slot's current value rather than one taken at construction, so a later
        /// setter call takes effect.
        /// </summary>
        protected override IntPtr ConstructedSlot
        {
            get { return constructedCallback_; }
        }

        protected override IntPtr DestructingSlot
        {
            get { return destructingCallback_; }
        }

        /// <summary>
        /// The pointer is stored as given, with no check; unsafe is needed only for the void*
        /// parameter.
        /// </summary>
        internal static unsafe void galnenia_LayoutRegisterWindowPresentationModel_set_ConstructedDelegate(void* callback)
        {
            constructedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Each remaining setter fills one slot, which the property setter of the same name passes
        /// to Set.
        /// </summary>
        internal static unsafe void galnenia_LayoutRegisterWindowPresentationModel_set_DeleteLayoutIndexChangedDelegate(void* callback)
        {
            deleteLayoutIndexChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void galnenia_LayoutRegisterWindowPresentationModel_set_DestructingDelegate(void* callback)
        {
            destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void galnenia_LayoutRegisterWindowPresentationModel_set_EditingRegisterLayoutItemsChangedDelegate(void* callback)
        {
            editingRegisterLayoutItemsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void galnenia_LayoutRegisterWindowPresentationModel_set_IsDeleteEnableChangedDelegate(void* callback)
        {
            isDeleteEnableChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void galnenia_LayoutRegisterWindowPresentationModel_set_IsRegisterEnabledChangedDelegate(void* callback)
        {
            isRegisterEnabledChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void galnenia_LayoutRegisterWindowPresentationModel_set_MaxLengthOfNameChangedDelegate(void* callback)
        {
            maxLengthOfNameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void galnenia_LayoutRegisterWindowPresentationModel_set_RegisterlayoutNameChangedDelegate(void* callback)
        {
            registerlayoutNameChangedCallback_ = (IntPtr)callback;
        }
    }
}
