/*
 * Wraps an image-drawing view model for WPF binding with seven read-only properties and registers
 * nine callbacks that apply to the whole process. Every getter goes through the ImageDrawModel
 * property, which calls ModelAs on each access. Each Install method stores its delegate
 * statically, converts it to a function pointer and places that pointer in the matching static
 * IntPtr field of ImageDrawPresentationModel, where one pointer serves all instances.
 */
using System.Windows.Media.Imaging;
namespace GALNENIA.ViewModel
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;
    using System.Security;
    using System.Windows;
    using galnenia.view_model;

    public unsafe class ImageDrawPresentationModelLink : ObjectPresentationModelLink
    {
        /// <summary>
        /// Forwards the model pointer to the base constructor unchanged. Every field in this class
        /// is static, so instances carry no extra state.
        /// </summary>
        public ImageDrawPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }

        /// <summary>
        /// Follows the same order as every Install method in this class: keep the delegate, get its
        /// pointer, then hand the pointer to the model. Keeping the delegate must come first so
        /// that it is rooted before the pointer exists.
        /// </summary>
        public static void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                constructedDelegate_ = @delegate;
                // GetFunctionPointerForDelegate creates a pointer that the model can call, but it
                // does not stop the delegate from being collected. The static field set just above
                // is what does that.
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_ImageDrawPresentationModel_install_constructed_delegate_(Ptr);
            }
        }
        public static void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                destructingDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_ImageDrawPresentationModel_install_destructing_delegate_(Ptr);
            }
        }
        public static void InstallImageDataChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                imageDataChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_ImageDrawPresentationModel_install_imageDataChanged_delegate_(Ptr);
            }
        }
        /// <summary>
        /// Pairs with dstRectChangedCallback_. This model names its rectangle DstRect without a
        /// unit suffix, so the field names differ from the icon model's dstRect_gunit ones.
        /// </summary>
        public static void InstallDstRectChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                dstRectChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_ImageDrawPresentationModel_install_dstRectChanged_delegate_(Ptr);
            }
        }
        public static void InstallAlphaChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                alphaChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_ImageDrawPresentationModel_install_alphaChanged_delegate_(Ptr);
            }
        }
        /// <summary>
        /// Registers the rotate callback. Like the other eight, it can be installed in any order,
        /// because each writes a different static field.
        /// </summary>
        public static void InstallRotateChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                rotateChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_ImageDrawPresentationModel_install_rotateChanged_delegate_(Ptr);
            }
        }
        public static void InstallZIndexChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                zIndexChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_ImageDrawPresentationModel_install_zIndexChanged_delegate_(Ptr);
            }
        }
        public static void InstallIsInscribedChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                isInscribedChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_ImageDrawPresentationModel_install_isInscribedChanged_delegate_(Ptr);
            }
        }
        /// <summary>
        /// Registers the request status callback. The value behind it is exposed below only as a
        /// plain int, with no enum mapping in this class.
        /// </summary>
        public static void InstallRequestStatusChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                requestStatusChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_ImageDrawPresentationModel_install_requestStatusChanged_delegate_(Ptr);
            }
        }

        /// <summary>
        /// Writes the pointer into the model's static constructedCallback_ field. A second install
        /// replaces the stored pointer, and the delegate it came from stays alive only while
        /// constructedDelegate_ still refers to it.
        /// </summary>
        private static unsafe void galnenia_view_model_ImageDrawPresentationModel_install_constructed_delegate_(void* A_0)
        {
            galnenia.view_model.ImageDrawPresentationModel.constructedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_ImageDrawPresentationModel_install_destructing_delegate_(void* A_0)
        {
            galnenia.view_model.ImageDrawPresentationModel.destructingCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_ImageDrawPresentationModel_install_imageDataChanged_delegate_(void* A_0)
        {
            galnenia.view_model.ImageDrawPresentationModel.imageDataChangedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_ImageDrawPresentationModel_install_dstRectChanged_delegate_(void* A_0)
        {
            galnenia.view_model.ImageDrawPresentationModel.dstRectChangedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_ImageDrawPresentationModel_install_alphaChanged_delegate_(void* A_0)
        {
            galnenia.view_model.ImageDrawPresentationModel.alphaChangedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_ImageDrawPresentationModel_install_rotateChanged_delegate_(void* A_0)
        {
            galnenia.view_model.ImageDrawPresentationModel.rotateChangedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_ImageDrawPresentationModel_install_zIndexChanged_delegate_(void* A_0)
        {
            galnenia.view_model.ImageDrawPresentationModel.zIndexChangedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_ImageDrawPresentationModel_install_isInscribedChanged_delegate_(void* A_0)
        {
            galnenia.view_model.ImageDrawPresentationModel.isInscribedChangedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_ImageDrawPresentationModel_install_requestStatusChanged_delegate_(void* A_0)
        {
            galnenia.view_model.ImageDrawPresentationModel.requestStatusChangedCallback_ = (IntPtr)A_0;
        }

        /// <summary>
        /// Nine static fields, one per Install method. Each keeps its delegate rooted while the
        /// model's matching IntPtr field may call it.
        /// </summary>
        private static CallbackDelegate constructedDelegate_;
        private static CallbackDelegate destructingDelegate_;
        private static CallbackDelegate imageDataChangedDelegate_;
        private static CallbackDelegate dstRectChangedDelegate_;
        private static CallbackDelegate alphaChangedDelegate_;
        private static CallbackDelegate rotateChangedDelegate_;
        private static CallbackDelegate zIndexChangedDelegate_;
        private static CallbackDelegate isInscribedChangedDelegate_;
        private static CallbackDelegate requestStatusChangedDelegate_;

        /// <summary>
        /// Typed access to the wrapped model, resolved through ModelAs on each use, so none of the
        /// getters below cache a model reference.
        /// </summary>
        private ImageDrawPresentationModel ImageDrawModel
        {
            get { return ModelAs<ImageDrawPresentationModel>(); }
        }

        public int Alpha
        {
            get { return ImageDrawModel.Alpha; }
        }

        /// <summary>
        /// Returns a RectPresentationModelLink made by LinkOf from the model's DstRect, unlike the
        /// icon link, whose rectangle property returns a RectDoublePresentationModelLink.
        /// </summary>
        public RectPresentationModelLink DstRect
        {
            get { return LinkOf<RectPresentationModelLink>(ImageDrawModel.DstRect); }
        }

        /// <summary>
        /// Converts the model's ImageData to a WPF BitmapSource on each read through
        /// BitmapSourceOf.
        /// </summary>
        public BitmapSource ImageData
        {
            get { return BitmapSourceOf(ImageDrawModel.ImageData); }
        }

        /// <summary>
        /// The model's bool is returned unchanged. Like every property here it has no setter, so
        /// changes come only from the model.
        /// </summary>
        public bool IsInscribed
        {
            get { return ImageDrawModel.IsInscribed; }
        }

        /// <summary>
        /// Passed through as the model's int with no mapping or range check in this class.
        /// </summary>
        public int RequestStatus
        {
            get { return ImageDrawModel.RequestStatus; }
        }

        /// <summary>
        /// Returned unchanged from the model as an int. Any unit or range is decided by the model,
        /// not here.
        /// </summary>
        public int Rotate
        {
            get { return ImageDrawModel.Rotate; }
        }

        public int ZIndex
        {
            get { return ImageDrawModel.ZIndex; }
        }
    }
}
