/*
 * Wraps a line-drawing view model that uses double coordinates for WPF binding, with eight
 * read-only properties, and registers ten callbacks that apply to the whole process. The point,
 * colour and exclude-area values come back as link objects made by LinkOf, while the lengths,
 * thickness and z-order come back as plain numbers. Each Install method roots its delegate in a
 * static field and writes the delegate's function pointer into a static IntPtr field of
 * LineDrawDoublePresentationModel.
 */
namespace GALNENIA.ViewModel
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;
    using System.Security;
    using System.Windows;
    using galnenia.view_model;

    public unsafe class LineDrawDoublePresentationModelLink : ObjectPresentationModelLink
    {
        /// <summary>
        /// Forwards the model pointer unchanged to ObjectPresentationModelLink. All fields here are
        /// static, so no per-instance data is added.
        /// </summary>
        public LineDrawDoublePresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }

        /// <summary>
        /// The same three steps as every Install method here. The static field must be set before
        /// the pointer is handed out, or the delegate could be collected while still referenced
        /// only by the model.
        /// </summary>
        public static void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                constructedDelegate_ = @delegate;
                // The function pointer stays valid only while constructedDelegate_ still refers to
                // this delegate. Reassigning the field to another delegate lets the old one be
                // collected.
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_LineDrawDoublePresentationModel_install_constructed_delegate_(Ptr);
            }
        }
        public static void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                destructingDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_LineDrawDoublePresentationModel_install_destructing_delegate_(Ptr);
            }
        }
        /// <summary>
        /// Start and end points have separate callbacks, so a caller may install one and leave the
        /// other unset.
        /// </summary>
        public static void InstallStartPoint_gunitChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                startPoint_gunitChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_LineDrawDoublePresentationModel_install_startPoint_gunitChanged_delegate_(Ptr);
            }
        }
        public static void InstallEndPoint_gunitChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                endPoint_gunitChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_LineDrawDoublePresentationModel_install_endPoint_gunitChanged_delegate_(Ptr);
            }
        }
        /// <summary>
        /// Dash length and dash space are installed separately, each into its own model field.
        /// </summary>
        public static void InstallDashLength_gunitChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                dashLength_gunitChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_LineDrawDoublePresentationModel_install_dashLength_gunitChanged_delegate_(Ptr);
            }
        }
        public static void InstallDashSpace_gunitChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                dashSpace_gunitChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_LineDrawDoublePresentationModel_install_dashSpace_gunitChanged_delegate_(Ptr);
            }
        }
        public static void InstallStrokeChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                strokeChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_LineDrawDoublePresentationModel_install_strokeChanged_delegate_(Ptr);
            }
        }
        public static void InstallStrokeThicknessChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                strokeThicknessChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_LineDrawDoublePresentationModel_install_strokeThicknessChanged_delegate_(Ptr);
            }
        }
        public static void InstallZIndexChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                zIndexChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_LineDrawDoublePresentationModel_install_zIndexChanged_delegate_(Ptr);
            }
        }
        /// <summary>
        /// Registers the exclude areas callback. The property it relates to returns a single
        /// ExcludeAreaInfoPresentationModelLink rather than a collection.
        /// </summary>
        public static void InstallExcludeAreas_gunitChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                excludeAreas_gunitChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_LineDrawDoublePresentationModel_install_excludeAreas_gunitChanged_delegate_(Ptr);
            }
        }

        /// <summary>
        /// Casts the raw pointer back to IntPtr for the model's static constructedCallback_,
        /// replacing whatever was stored there.
        /// </summary>
        private static unsafe void galnenia_view_model_LineDrawDoublePresentationModel_install_constructed_delegate_(void* A_0)
        {
            galnenia.view_model.LineDrawDoublePresentationModel.constructedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_LineDrawDoublePresentationModel_install_destructing_delegate_(void* A_0)
        {
            galnenia.view_model.LineDrawDoublePresentationModel.destructingCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_LineDrawDoublePresentationModel_install_startPoint_gunitChanged_delegate_(void* A_0)
        {
            galnenia.view_model.LineDrawDoublePresentationModel.startPoint_gunitChangedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_LineDrawDoublePresentationModel_install_endPoint_gunitChanged_delegate_(void* A_0)
        {
            galnenia.view_model.LineDrawDoublePresentationModel.endPoint_gunitChangedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_LineDrawDoublePresentationModel_install_dashLength_gunitChanged_delegate_(void* A_0)
        {
            galnenia.view_model.LineDrawDoublePresentationModel.dashLength_gunitChangedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_LineDrawDoublePresentationModel_install_dashSpace_gunitChanged_delegate_(void* A_0)
        {
            galnenia.view_model.LineDrawDoublePresentationModel.dashSpace_gunitChangedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_LineDrawDoublePresentationModel_install_strokeChanged_delegate_(void* A_0)
        {
            galnenia.view_model.LineDrawDoublePresentationModel.strokeChangedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_LineDrawDoublePresentationModel_install_strokeThicknessChanged_delegate_(void* A_0)
        {
            galnenia.view_model.LineDrawDoublePresentationModel.strokeThicknessChangedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_LineDrawDoublePresentationModel_install_zIndexChanged_delegate_(void* A_0)
        {
            galnenia.view_model.LineDrawDoublePresentationModel.zIndexChangedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_LineDrawDoublePresentationModel_install_excludeAreas_gunitChanged_delegate_(void* A_0)
        {
            galnenia.view_model.LineDrawDoublePresentationModel.excludeAreas_gunitChangedCallback_ = (IntPtr)A_0;
        }

        /// <summary>
        /// Ten static delegate fields matching the ten Install methods. Each one exists so its
        /// marshaled delegate is not collected.
        /// </summary>
        private static CallbackDelegate constructedDelegate_;
        private static CallbackDelegate destructingDelegate_;
        private static CallbackDelegate startPoint_gunitChangedDelegate_;
        private static CallbackDelegate endPoint_gunitChangedDelegate_;
        private static CallbackDelegate dashLength_gunitChangedDelegate_;
        private static CallbackDelegate dashSpace_gunitChangedDelegate_;
        private static CallbackDelegate strokeChangedDelegate_;
        private static CallbackDelegate strokeThicknessChangedDelegate_;
        private static CallbackDelegate zIndexChangedDelegate_;
        private static CallbackDelegate excludeAreas_gunitChangedDelegate_;

        /// <summary>
        /// Typed model access through ModelAs, evaluated fresh by each getter below.
        /// </summary>
        private LineDrawDoublePresentationModel LineDrawDoubleModel
        {
            get { return ModelAs<LineDrawDoublePresentationModel>(); }
        }

        /// <summary>
        /// Returned as the model's double without rounding. DashSpace_gunit below works the same
        /// way.
        /// </summary>
        public double DashLength_gunit
        {
            get { return LineDrawDoubleModel.DashLength_gunit; }
        }

        public double DashSpace_gunit
        {
            get { return LineDrawDoubleModel.DashSpace_gunit; }
        }

        /// <summary>
        /// Wraps the model's EndPoint_gunit through LinkOf as a PointDoublePresentationModelLink.
        /// StartPoint_gunit uses the same link type, so both ends bind the same way.
        /// </summary>
        public PointDoublePresentationModelLink EndPoint_gunit
        {
            get { return LinkOf<PointDoublePresentationModelLink>(LineDrawDoubleModel.EndPoint_gunit); }
        }

        /// <summary>
        /// LinkOf wraps the model's ExcludeAreas_gunit as one ExcludeAreaInfoPresentationModelLink,
        /// not as a list of links.
        /// </summary>
        public ExcludeAreaInfoPresentationModelLink ExcludeAreas_gunit
        {
            get { return LinkOf<ExcludeAreaInfoPresentationModelLink>(LineDrawDoubleModel.ExcludeAreas_gunit); }
        }

        public PointDoublePresentationModelLink StartPoint_gunit
        {
            get { return LinkOf<PointDoublePresentationModelLink>(LineDrawDoubleModel.StartPoint_gunit); }
        }

        /// <summary>
        /// The colour comes back as an RgbaColorPresentationModelLink made by LinkOf. This class
        /// exposes no separate channel values.
        /// </summary>
        public RgbaColorPresentationModelLink Stroke
        {
            get { return LinkOf<RgbaColorPresentationModelLink>(LineDrawDoubleModel.Stroke); }
        }

        /// <summary>
        /// Unsigned, so the thickness read here can never be negative. It is returned from the
        /// model without conversion.
        /// </summary>
        public uint StrokeThickness
        {
            get { return LineDrawDoubleModel.StrokeThickness; }
        }

        /// <summary>
        /// The model's ZIndex as an int, unchanged.
        /// </summary>
        public int ZIndex
        {
            get { return LineDrawDoubleModel.ZIndex; }
        }
    }
}
