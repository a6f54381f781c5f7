/*
 * Declares the callback slots of one favorite entry: comment, image file name, enabled state,
 * separator flag, name, print time, constructed and destructing. Its overrides return the shared
 * constructed and destructing slots, and the eight installers in NativeMethods fill all eight
 * slots, which every instance shares. The name, comment, image file name and print time slots
 * share their names with those of AddFavoriteSettingWindowPresentationModel, whose slots are
 * separate fields.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.FavoriteInfoPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class FavoriteInfoPresentationModel : ObjectPresentationModel
    {
        /// <summary>
        /// Internal and static, so one pointer serves every favorite entry; each is IntPtr.Zero
        /// until its installer runs.
        /// </summary>
        internal static IntPtr commentChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr imageFileNameChangedCallback_;
        internal static IntPtr isEnabledChangedCallback_;
        internal static IntPtr isSeparatorChangedCallback_;
        internal static IntPtr nameChangedCallback_;
        internal static IntPtr printTimeChangedCallback_;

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
        /// Each installer stores the pointer as an IntPtr, replacing any earlier one for every
        /// entry. This one fills the comment slot.
        /// </summary>
        internal static unsafe void uint_uint_LinkPrimitive_fav_framework_favorite_information_install_comment_changed_callback(void* callback)
        {
            galnenia.view_model.FavoriteInfoPresentationModel.commentChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void uint_uint_LinkPrimitive_fav_framework_favorite_information_install_constructed_callback(void* callback)
        {
            galnenia.view_model.FavoriteInfoPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void uint_uint_LinkPrimitive_fav_framework_favorite_information_install_destructing_callback(void* callback)
        {
            galnenia.view_model.FavoriteInfoPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void uint_uint_LinkPrimitive_fav_framework_favorite_information_install_image_file_name_changed_callback(void* callback)
        {
            galnenia.view_model.FavoriteInfoPresentationModel.imageFileNameChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the enabled-state slot.
        /// </summary>
        internal static unsafe void uint_uint_LinkPrimitive_fav_framework_favorite_information_install_is_enabled_changed_callback(void* callback)
        {
            galnenia.view_model.FavoriteInfoPresentationModel.isEnabledChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the separator-flag slot.
        /// </summary>
        internal static unsafe void uint_uint_LinkPrimitive_fav_framework_favorite_information_install_is_separator_changed_callback(void* callback)
        {
            galnenia.view_model.FavoriteInfoPresentationModel.isSeparatorChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void uint_uint_LinkPrimitive_fav_framework_favorite_information_install_name_changed_callback(void* callback)
        {
            galnenia.view_model.FavoriteInfoPresentationModel.nameChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the print-time slot; the print-time slot of
        /// AddFavoriteSettingWindowPresentationModel is a separate field.
        /// </summary>
        internal static unsafe void uint_uint_LinkPrimitive_fav_framework_favorite_information_install_print_time_changed_callback(void* callback)
        {
            galnenia.view_model.FavoriteInfoPresentationModel.printTimeChangedCallback_ = (IntPtr)callback;
        }
    }
}
