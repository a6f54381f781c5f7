/*
 * Links a native favorite-entry model to the view. Name, comment and the separator flag can be
 * read and written, the image file name and the enabled flag can only be read, and the print time
 * comes out as a nested DateTimePresentationModelLink. Eight static Install methods register
 * managed callbacks with native code. Each first stores its delegate in its own static field so
 * the function pointer stays valid, then passes that pointer to the matching native install
 * function. The Install methods share no state with one another or with instances.
 */
using System;
using System.Runtime.InteropServices;
using NativeLayouts;
using galnenia.view_model;

namespace GALNENIA.ViewModel
{
    public class FavoriteInfoPresentationModelLink : ObjectPresentationModelLink
    {
        public FavoriteInfoPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        { }

        /// <summary>
        /// A second call overwrites constructedDelegate_ and registers the new pointer. The earlier
        /// delegate is then held only if the caller still references it.
        /// </summary>
        public static void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_fav_framework_favorite_information_install_constructed_callback(actualDelegate.ToPointer());
            }
        }

        public static void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_fav_framework_favorite_information_install_destructing_callback(actualDelegate.ToPointer());
            }
        }

        public static void InstallNameChangedDelegate(CallbackDelegate @delegate)
        {
            nameChangedDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_fav_framework_favorite_information_install_name_changed_callback(actualDelegate.ToPointer());
            }
        }

        public static void InstallImageFileNameChangedDelegate(CallbackDelegate @delegate)
        {
            imageFileNameChangedDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_fav_framework_favorite_information_install_image_file_name_changed_callback(actualDelegate.ToPointer());
            }
        }

        /// <summary>
        /// This callback is registered separately from the nested DateTimePresentationModelLink's
        /// own date-time callback.
        /// </summary>
        public static void InstallPrintTimeChangedDelegate(CallbackDelegate @delegate)
        {
            printTimeChangedDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_fav_framework_favorite_information_install_print_time_changed_callback(actualDelegate.ToPointer());
            }
        }

        public static void InstallCommentChangedDelegate(CallbackDelegate @delegate)
        {
            commentChangedDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_fav_framework_favorite_information_install_comment_changed_callback(actualDelegate.ToPointer());
            }
        }

        public static void InstallIsSeparatorChangedDelegate(CallbackDelegate @delegate)
        {
            isSeparatorChangedDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_fav_framework_favorite_information_install_is_separator_changed_callback(actualDelegate.ToPointer());
            }
        }

        public static void InstallIsEnabledChangedDelegate(CallbackDelegate @delegate)
        {
            isEnabledChangedDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_fav_framework_favorite_information_install_is_enabled_changed_callback(actualDelegate.ToPointer());
            }
        }

        /// <summary>
        /// There is one static field per Install method, eight in all. They are the references that
        /// keep the registered delegates alive.
        /// </summary>
        static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate nameChangedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate imageFileNameChangedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate printTimeChangedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate commentChangedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate isSeparatorChangedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate isEnabledChangedDelegate_;

        /// <summary>
        /// Calls ModelAs on each access. Every property below reads or writes the model through it,
        /// with no local copy.
        /// </summary>
        private FavoriteInfoPresentationModel FavoriteInfoModel
        {
            get { return ModelAs<FavoriteInfoPresentationModel>(); }
        }

        public string Comment
        {
            get { return FavoriteInfoModel.Comment; }
            // Writes go straight to the native model. This class raises no change notification
            // itself.
            set { FavoriteInfoModel.Comment = value; }
        }

        public string ImageFileName
        {
            // There is no setter, so the file name can't be changed through this link.
            get { return FavoriteInfoModel.ImageFileName; }
        }

        public bool IsEnabled
        {
            // Read-only like ImageFileName: the view can read the flag but not set it here.
            get { return FavoriteInfoModel.IsEnabled; }
        }

        public bool IsSeparator
        {
            get { return FavoriteInfoModel.IsSeparator; }
            // Settable, unlike IsEnabled; the bool passes to the model as it is.
            set { FavoriteInfoModel.IsSeparator = value; }
        }

        public string Name
        {
            get { return FavoriteInfoModel.Name; }
            // Null or empty names go to the model unchanged; no check is made here.
            set { FavoriteInfoModel.Name = value; }
        }

        public DateTimePresentationModelLink PrintTime
        {
            // Wraps the model's nested time object through the base's LinkOf on each read, which
            // gives bindings its DateTime string.
            get { return LinkOf<DateTimePresentationModelLink>(FavoriteInfoModel.PrintTime); }
        }
    }
}
