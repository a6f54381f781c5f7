/*
 * Exposes a native image-ID model's integer Id to the view. Static Install methods register
 * constructed, destructing and id-changed callbacks with native code.
 */
using System;
using System.Runtime.InteropServices;
using galnenia.view_model;

namespace GALNENIA.ViewModel
{
    public class ImageIDPresentationModelLink : ObjectPresentationModelLink
    {
        public ImageIDPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        { }

        /// <summary>
        /// Stores the delegate before converting it, so the static field keeps alive the delegate
        /// whose pointer native code receives. Calling again replaces it.
        /// </summary>
        public static void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive__core_image_id_core_image_id__install_constructed_callback(actualDelegate.ToPointer());
            }
        }

        public static void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive__core_image_id_core_image_id__install_destructing_callback(actualDelegate.ToPointer());
            }
        }

        public static void InstallIdChangedDelegate(CallbackDelegate @delegate)
        {
            idChangedDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive__core_image_id_core_image_id__install_id_changed_callback(actualDelegate.ToPointer());
            }
        }

        /// <summary>
        /// These are shared by all instances, giving one delegate per callback kind for the type.
        /// </summary>
        static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate idChangedDelegate_;

        /// <summary>
        /// Calls ModelAs on every access instead of caching the model.
        /// </summary>
        private ImageIDPresentationModel ImageIDModel
        {
            get { return ModelAs<ImageIDPresentationModel>(); }
        }

        /// <summary>
        /// Reads the int straight from the model each time. With no setter, the Id can't be changed
        /// through the link.
        /// </summary>
        public int Id
        {
            get { return ImageIDModel.Id; }
        }
    }
}
