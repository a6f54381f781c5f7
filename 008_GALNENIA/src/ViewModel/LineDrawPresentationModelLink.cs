/*
 * Wraps a line-drawing view model for WPF binding, with read-only endpoints, stroke colour,
 * thickness and z-order, and registers seven callbacks that apply to the whole process. The
 * endpoints come back as PointPresentationModelLink objects through LinkOf, unlike the
 * double-coordinate line link, which uses PointDoublePresentationModelLink. Each Install method
 * roots its delegate statically and stores the delegate's function pointer in a static IntPtr
 * field on LineDrawPresentationModel.
 */
namespace GALNENIA.ViewModel
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;
    using System.Security;
    using System.Windows;
    using galnenia.view_model;

    public unsafe class LineDrawPresentationModelLink : ObjectPresentationModelLink
    {
        /// <summary>
        /// Passes the model pointer on to the base constructor and adds no instance fields.
        /// </summary>
        public LineDrawPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }

        /// <summary>
        /// Keeps the delegate in constructedDelegate_, takes its function pointer, then stores that
        /// pointer on the model. Calling it again replaces both the delegate and the pointer.
        /// </summary>
        public static void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                constructedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_LineDrawPresentationModel_install_constructed_delegate_(Ptr);
            }
        }
        public static void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                destructingDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_LineDrawPresentationModel_install_destructing_delegate_(Ptr);
            }
        }
        /// <summary>
        /// Registers the start point callback. The end point has its own Install method and model
        /// field.
        /// </summary>
        public static void InstallStartPoint_100mmChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                startPoint_100mmChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_LineDrawPresentationModel_install_startPoint_100mmChanged_delegate_(Ptr);
            }
        }
        public static void InstallEndPoint_100mmChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                endPoint_100mmChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_LineDrawPresentationModel_install_endPoint_100mmChanged_delegate_(Ptr);
            }
        }
        /// <summary>
        /// Registers the stroke callback separately from stroke thickness, so either can be
        /// installed without the other.
        /// </summary>
        public static void InstallStrokeChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                strokeChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_LineDrawPresentationModel_install_strokeChanged_delegate_(Ptr);
            }
        }
        public static void InstallStrokeThicknessChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                strokeThicknessChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_LineDrawPresentationModel_install_strokeThicknessChanged_delegate_(Ptr);
            }
        }
        public static void InstallZIndexChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                zIndexChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_LineDrawPresentationModel_install_zIndexChanged_delegate_(Ptr);
            }
        }

        /// <summary>
        /// Stores the pointer as IntPtr in the model's static field. Every
        /// LineDrawPresentationModel instance shares it.
        /// </summary>
        private static unsafe void galnenia_view_model_LineDrawPresentationModel_install_constructed_delegate_(void* A_0)
        {
            galnenia.view_model.LineDrawPresentationModel.constructedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_LineDrawPresentationModel_install_destructing_delegate_(void* A_0)
        {
            galnenia.view_model.LineDrawPresentationModel.destructingCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_LineDrawPresentationModel_install_startPoint_100mmChanged_delegate_(void* A_0)
        {
            galnenia.view_model.LineDrawPresentationModel.startPoint_100mmChangedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_LineDrawPresentationModel_install_endPoint_100mmChanged_delegate_(void* A_0)
        {
            galnenia.view_model.LineDrawPresentationModel.endPoint_100mmChangedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_LineDrawPresentationModel_install_strokeChanged_delegate_(void* A_0)
        {
            galnenia.view_model.LineDrawPresentationModel.strokeChangedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_LineDrawPresentationModel_install_strokeThicknessChanged_delegate_(void* A_0)
        {
            galnenia.view_model.LineDrawPresentationModel.strokeThicknessChangedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_LineDrawPresentationModel_install_zIndexChanged_delegate_(void* A_0)
        {
            galnenia.view_model.LineDrawPresentationModel.zIndexChangedCallback_ = (IntPtr)A_0;
        }

        /// <summary>
        /// Seven static delegate fields, one per Install method, that keep each marshaled delegate
        /// alive while its pointer may be called.
        /// </summary>
        private static CallbackDelegate constructedDelegate_;
        private static CallbackDelegate destructingDelegate_;
        private static CallbackDelegate startPoint_100mmChangedDelegate_;
        private static CallbackDelegate endPoint_100mmChangedDelegate_;
        private static CallbackDelegate strokeChangedDelegate_;
        private static CallbackDelegate strokeThicknessChangedDelegate_;
        private static CallbackDelegate zIndexChangedDelegate_;

        /// <summary>
        /// Typed view of the wrapped model, fetched through ModelAs every time a property below is
        /// read.
        /// </summary>
        private LineDrawPresentationModel LineDrawModel
        {
            get { return ModelAs<LineDrawPresentationModel>(); }
        }

        /// <summary>
        /// Returns a PointPresentationModelLink made by LinkOf for the model's EndPoint_100mm.
        /// StartPoint_100mm below does the same for the other end.
        /// </summary>
        public PointPresentationModelLink EndPoint_100mm
        {
            get { return LinkOf<PointPresentationModelLink>(LineDrawModel.EndPoint_100mm); }
        }

        public PointPresentationModelLink StartPoint_100mm
        {
            get { return LinkOf<PointPresentationModelLink>(LineDrawModel.StartPoint_100mm); }
        }

        /// <summary>
        /// The model's Stroke wrapped by LinkOf as an RgbaColorPresentationModelLink.
        /// </summary>
        public RgbaColorPresentationModelLink Stroke
        {
            get { return LinkOf<RgbaColorPresentationModelLink>(LineDrawModel.Stroke); }
        }

        /// <summary>
        /// The uint from the model, returned unchanged, so it is never negative.
        /// </summary>
        public uint StrokeThickness
        {
            get { return LineDrawModel.StrokeThickness; }
        }

        public int ZIndex
        {
            get { return LineDrawModel.ZIndex; }
        }
    }
}
