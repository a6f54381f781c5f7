/*
 * Stores the native callback pointers for the privacy policy window's model in static slots, with
 * one installer per slot. The Text and Title setters pass their slots to Set. The constructor in
 * the Policy partial assigns text_ and title_ directly, so their initial strings are set without
 * these slots being handed to Set.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.PrivacyPolicyWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PrivacyPolicyWindowPresentationModel : WindowPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        /// <summary>
        /// Only the public Text setter uses this; neither Ok nor Cancel changes the text after
        /// construction.
        /// </summary>
        internal static IntPtr textChangedCallback_;
        internal static IntPtr titleChangedCallback_;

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

namespace galnenia.view_model
{
    internal static partial class PrivacyPolicyWindowPresentationModelBase_t
    {
        /// <summary>
        /// The slot is static, so an install made once applies to every instance.
        /// </summary>
        internal static unsafe void set_constructed_delegate(void* callback)
        {
            galnenia.view_model.PrivacyPolicyWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_destructing_delegate(void* callback)
        {
            galnenia.view_model.PrivacyPolicyWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_text_changed_delegate(void* callback)
        {
            galnenia.view_model.PrivacyPolicyWindowPresentationModel.textChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void set_title_changed_delegate(void* callback)
        {
            galnenia.view_model.PrivacyPolicyWindowPresentationModel.titleChangedCallback_ = (IntPtr)callback;
        }
    }
}
