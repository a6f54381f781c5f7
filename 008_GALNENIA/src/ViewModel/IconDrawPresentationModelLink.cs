/*
 * Wraps an icon-drawing view model for WPF binding, with read-only alpha, z-order, destination
 * rectangle and image properties, and registers six callbacks that apply to the whole process.
 * Each getter fetches the typed model through ModelAs on every read, so values reflect the model
 * at that moment. Each Install method keeps its delegate in a static field, converts it to a
 * function pointer and writes that pointer into a static IntPtr field on
 * IconDrawPresentationModel.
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

    public unsafe class IconDrawPresentationModelLink : ObjectPresentationModelLink
    {
        /// <summary>
        /// The model pointer goes unchanged to the ObjectPresentationModelLink constructor. This
        /// class declares only static fields, so it adds no state of its own to each instance.
        /// </summary>
        public IconDrawPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }

        /// <summary>
        /// Covers construction as well as property changes. Like every Install method here, a later
        /// call overwrites both the kept delegate and the pointer on the model, so the model holds
        /// only the most recent pointer.
        /// </summary>
        public static void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                // Held in a static field because the function pointer obtained next does not keep
                // the delegate alive by itself.
                constructedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_IconDrawPresentationModel_install_constructed_delegate_(Ptr);
            }
        }
        /// <summary>
        /// Registers the destructing callback separately from the constructed one, so a caller can
        /// install either without the other.
        /// </summary>
        public static void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                destructingDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_IconDrawPresentationModel_install_destructing_delegate_(Ptr);
            }
        }
        public static void InstallImageDataChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                imageDataChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_IconDrawPresentationModel_install_imageDataChanged_delegate_(Ptr);
            }
        }
        public static void InstallDstRect_gunitChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                dstRect_gunitChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_IconDrawPresentationModel_install_dstRect_gunitChanged_delegate_(Ptr);
            }
        }
        public static void InstallAlphaChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                alphaChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_IconDrawPresentationModel_install_alphaChanged_delegate_(Ptr);
            }
        }
        public static void InstallZIndexChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                zIndexChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_IconDrawPresentationModel_install_zIndexChanged_delegate_(Ptr);
            }
        }

        /// <summary>
        /// Casts the raw pointer back to IntPtr and stores it in the model's static field, which is
        /// shared by all IconDrawPresentationModel instances.
        /// </summary>
        private static unsafe void galnenia_view_model_IconDrawPresentationModel_install_constructed_delegate_(void* A_0)
        {
            galnenia.view_model.IconDrawPresentationModel.constructedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_IconDrawPresentationModel_install_destructing_delegate_(void* A_0)
        {
            galnenia.view_model.IconDrawPresentationModel.destructingCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_IconDrawPresentationModel_install_imageDataChanged_delegate_(void* A_0)
        {
            galnenia.view_model.IconDrawPresentationModel.imageDataChangedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_IconDrawPresentationModel_install_dstRect_gunitChanged_delegate_(void* A_0)
        {
            galnenia.view_model.IconDrawPresentationModel.dstRect_gunitChangedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_IconDrawPresentationModel_install_alphaChanged_delegate_(void* A_0)
        {
            galnenia.view_model.IconDrawPresentationModel.alphaChangedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_IconDrawPresentationModel_install_zIndexChanged_delegate_(void* A_0)
        {
            galnenia.view_model.IconDrawPresentationModel.zIndexChangedCallback_ = (IntPtr)A_0;
        }

        /// <summary>
        /// Static references that keep each installed delegate reachable by the garbage collector.
        /// Only the Install methods write them.
        /// </summary>
        private static CallbackDelegate constructedDelegate_;
        private static CallbackDelegate destructingDelegate_;
        private static CallbackDelegate imageDataChangedDelegate_;
        private static CallbackDelegate dstRect_gunitChangedDelegate_;
        private static CallbackDelegate alphaChangedDelegate_;
        private static CallbackDelegate zIndexChangedDelegate_;

        /// <summary>
        /// Private typed view of the wrapped model. The public getters go through it so that the
        /// cast to IconDrawPresentationModel is written in one place.
        /// </summary>
        private IconDrawPresentationModel IconDrawModel
        {
            get { return ModelAs<IconDrawPresentationModel>(); }
        }

        public int Alpha
        {
            get { return IconDrawModel.Alpha; }
        }

        /// <summary>
        /// Returns a RectDoublePresentationModelLink made by LinkOf from the model's DstRect_gunit,
        /// not the raw model value, so a binding works against another link object.
        /// </summary>
        public RectDoublePresentationModelLink DstRect_gunit
        {
            get { return LinkOf<RectDoublePresentationModelLink>(IconDrawModel.DstRect_gunit); }
        }

        /// <summary>
        /// Converts the model's ImageData to a WPF BitmapSource through BitmapSourceOf on each
        /// read. There is no setter, so the image can change only on the model side.
        /// </summary>
        public BitmapSource ImageData
        {
            get { return BitmapSourceOf(IconDrawModel.ImageData); }
        }

        /// <summary>
        /// Passes the model's ZIndex through unchanged. Alpha and ZIndex are plain ints with no
        /// conversion in this class.
        /// </summary>
        public int ZIndex
        {
            get { return IconDrawModel.ZIndex; }
        }
    }
}
