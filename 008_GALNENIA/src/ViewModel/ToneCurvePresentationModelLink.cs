/*
 * Bridges a native tone-curve editor model to managed code, and this link creates that model
 * itself. The parameterless constructor creates the native ToneCurvePresentationModel and keeps
 * its pointer, and Dispose ends it. Static Install methods root each callback delegate in a static
 * field before passing its function pointer to native code, so the callbacks are class-wide. Point
 * lists cross the boundary as copies: getters build a new ObservableCollection and setters pass a
 * new List. The mouse and key handlers forward input straight to the model.
 */
using System;
using System.Runtime.InteropServices;
using galnenia.view_model;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using GALNENIA.Utility;

namespace GALNENIA.ViewModel
{
    public partial class ToneCurvePresentationModelLink : ObjectPresentationModelLink
    {
        /// <summary>
        /// The static fields root the callbacks: native code holds only their function pointers.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate anchorsChangedDelegate_;
        /// <summary>
        /// All nine fields here are change notifications, one per property of the model exposed
        /// below. Each needs its own static root so its delegate survives garbage collection.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate cursorChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate displayAnchorsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate displayCurveChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate eventHandledChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate inputChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate movableDisplayAreaChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate outputChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate selectedAnchorIndexChangedDelegate_;

        /// <summary>A tone curve is made by its view model: the link makes its own model.</summary>
        public ToneCurvePresentationModelLink()
        {
            // The managed wrapper made by new is not stored; only its Pointer is kept. Dispose
            // later ends the native model through EndOwnedModel.
            presentationModel_ = new galnenia.view_model.ToneCurvePresentationModel().Pointer;
        }

        /// <summary>
        /// Roots the delegate in its field before its pointer reaches native code. A second call
        /// replaces the stored delegate, and the earlier one loses this root.
        /// </summary>
        public static unsafe void InstallAnchorsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            anchorsChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            ToneCurvePresentationModelLink_InstallAnchorsChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallCursorChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            cursorChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            ToneCurvePresentationModelLink_InstallCursorChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallDisplayAnchorsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            displayAnchorsChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            ToneCurvePresentationModelLink_InstallDisplayAnchorsChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallDisplayCurveChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            displayCurveChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            ToneCurvePresentationModelLink_InstallDisplayCurveChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallEventHandledChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            eventHandledChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            ToneCurvePresentationModelLink_InstallEventHandledChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallInputChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            inputChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            ToneCurvePresentationModelLink_InstallInputChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallMovableDisplayAreaChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            movableDisplayAreaChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            ToneCurvePresentationModelLink_InstallMovableDisplayAreaChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallOutputChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            outputChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            ToneCurvePresentationModelLink_InstallOutputChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallSelectedAnchorIndexChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            selectedAnchorIndexChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            ToneCurvePresentationModelLink_InstallSelectedAnchorIndexChangedDelegate(pointer.ToPointer());
        }

        /// <summary>
        /// Fetched from the base class on every access rather than cached.
        /// </summary>
        private ToneCurvePresentationModel ToneCurveModel
        {
            get { return ModelAs<ToneCurvePresentationModel>(); }
        }

        /// <summary>
        /// Both get and set copy. Editing the returned collection does not change the model, so a
        /// change has to be written back by assigning a collection. Assigning null is turned into
        /// an empty list: Anchors = null hands the model a list with zero points.
        /// </summary>
        public ObservableCollection<Point> Anchors
        {
            get { return new ObservableCollection<Point>(ToneCurveModel.Anchors); }
            set { ToneCurveModel.Anchors = value == null ? new List<Point>() : new List<Point>(value); }
        }

        /// <summary>
        /// Follows the same copy and null rules as Anchors.
        /// </summary>
        public ObservableCollection<Point> DisplayAnchors
        {
            get { return new ObservableCollection<Point>(ToneCurveModel.DisplayAnchors); }
            set { ToneCurveModel.DisplayAnchors = value == null ? new List<Point>() : new List<Point>(value); }
        }

        /// <summary>
        /// Also copies in both directions. Adding a point to the returned collection does not reach
        /// the model until the collection is assigned back.
        /// </summary>
        public ObservableCollection<Point> DisplayCurve
        {
            get { return new ObservableCollection<Point>(ToneCurveModel.DisplayCurve); }
            set { ToneCurveModel.DisplayCurve = value == null ? new List<Point>() : new List<Point>(value); }
        }

        /// <summary>
        /// The getter returns the area as a link through LinkOf. The setter stores the native model
        /// behind the given link, obtained with ModelOf.
        /// </summary>
        public RectDoublePresentationModelLink MovableDisplayArea
        {
            get { return LinkOf<RectDoublePresentationModelLink>(ToneCurveModel.MovableDisplayArea); }
            set { ToneCurveModel.MovableDisplayArea = ModelOf<RectDoublePresentationModel>(value); }
        }

        /// <summary>
        /// Forwarded unchanged. This link does not check the index against the number of anchors,
        /// so -1 or an index past the end reaches the model as given.
        /// </summary>
        public int SelectedAnchorIndex
        {
            get { return ToneCurveModel.SelectedAnchorIndex; }
            set { ToneCurveModel.SelectedAnchorIndex = value; }
        }

        /// <summary>
        /// Input and Output are plain ints passed to and from the model with no range checks here.
        /// </summary>
        public int Input
        {
            get { return ToneCurveModel.Input; }
            set { ToneCurveModel.Input = value; }
        }

        public int Output
        {
            get { return ToneCurveModel.Output; }
            set { ToneCurveModel.Output = value; }
        }

        /// <summary>
        /// A flag stored in the model and read or written here without interpretation.
        /// </summary>
        public bool EventHandled
        {
            get { return ToneCurveModel.EventHandled; }
            set { ToneCurveModel.EventHandled = value; }
        }

        /// <summary>
        /// Cursor is an int held by the model. This link does not map it to a WPF cursor object.
        /// </summary>
        public int Cursor
        {
            get { return ToneCurveModel.Cursor; }
            set { ToneCurveModel.Cursor = value; }
        }

        /// <summary>
        /// Each mouse handler passes the event data straight to the native model and returns
        /// nothing. Any effect shows only through the model's state afterwards.
        /// </summary>
        public void MouseEnter(WinMouseEventData mouseEventData)
        {
            ToneCurveModel.MouseEnter(mouseEventData);
        }

        public void MouseLeave(WinMouseEventData mouseEventData)
        {
            ToneCurveModel.MouseLeave(mouseEventData);
        }

        public void MouseLeftButtonDown(WinMouseEventData mouseEventData)
        {
            ToneCurveModel.MouseLeftButtonDown(mouseEventData);
        }

        public void MouseLeftButtonUp(WinMouseEventData mouseEventData)
        {
            ToneCurveModel.MouseLeftButtonUp(mouseEventData);
        }

        public void MouseMove(WinMouseEventData mouseEventData)
        {
            ToneCurveModel.MouseMove(mouseEventData);
        }

        /// <summary>
        /// Only the Key value of the WPF event is forwarded. Handled and the other members of the
        /// event args are neither read nor set here.
        /// </summary>
        public void KeyDown(KeyEventArgs e)
        {
            ToneCurveModel.KeyDown(e.Key);
        }

        /// <summary>
        /// Runs the model's own correction step; this link adds no logic of its own.
        /// </summary>
        public void CorrectInputAndOutputValues()
        {
            ToneCurveModel.CorrectInputAndOutputValues();
        }

        /// <summary>The link made its model, so it ends it (without callbacks when finalized).</summary>
        protected override void Dispose(bool disposing)
        {
            // The native model this link created is ended first, and the base class cleans up
            // after it.
            EndOwnedModel(presentationModel_.ToInt64(), disposing);
            base.Dispose(disposing);
        }
    }
}
