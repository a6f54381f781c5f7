/*
 * Keeps the tone curve model's state and passes each change to the view. Every property setter
 * calls Set with its field, the new value and that property's static callback slot, and the
 * installers in the link class below write those slots. Anchors and MovableDisplayArea redraw the
 * shown anchors and curve through ShowCurve, and SelectedAnchorIndex refreshes Input and Output,
 * but only when Set returns true. The mouse, key and input-correction entry points go straight to
 * the editing methods of the class's other part, and those methods change the curve only by
 * assigning new lists and indices to these properties.
 */
using System;
using System.Windows.Input;
using System.Windows;
using System.Collections.Generic;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.ToneCurvePresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class ToneCurvePresentationModel : ObjectPresentationModel
    {
        /// <summary>
        /// The slots are static, so one installed pointer serves every tone curve instance.
        /// </summary>
        internal static IntPtr anchorsChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr cursorChangedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr displayAnchorsChangedCallback_;
        internal static IntPtr displayCurveChangedCallback_;
        internal static IntPtr eventHandledChangedCallback_;
        internal static IntPtr inputChangedCallback_;
        internal static IntPtr movableDisplayAreaChangedCallback_;
        internal static IntPtr outputChangedCallback_;
        internal static IntPtr selectedAnchorIndexChangedCallback_;

        /// <summary>
        /// Anchors in ascending input order. The editing code copies this list, edits the copy and
        /// assigns it to Anchors, so Set, its callback and ShowCurve all run; changing the list in
        /// place would reach none of them.
        /// </summary>
        private List<Point> anchors_ = new List<Point>();
        private List<Point> displayAnchors_ = new List<Point>();
        private List<Point> displayCurve_ = new List<Point>();
        /// <summary>
        /// Area treats a null area, or one with no width or height, as empty; then nothing is drawn
        /// and no press hits an anchor.
        /// </summary>
        private RectDoublePresentationModel movableDisplayArea_;
        /// <summary>
        /// Starts at 0. Readers go through HasSelectedAnchor, which accepts only 0 to Anchors.Count
        /// - 1, so an index left over from a longer list is skipped rather than used.
        /// </summary>
        private int selectedAnchorIndex_;
        /// <summary>
        /// Copied from the chosen anchor by ShowInputOutput; a value the view writes here moves
        /// nothing until CorrectInputAndOutputValues runs.
        /// </summary>
        private int input_;
        private int output_;
        private bool eventHandled_;
        private int cursor_;

        public List<Point> Anchors
        {
            get { return anchors_; }
            // SetAnchors assigns this before SelectedAnchorIndex. Removing the last of four
            // anchors leaves three with the index still 3, so ShowCurve's ShowInputOutput skips
            // it; the index then becomes min(3, 2) = 2, and that anchor's values are shown.
            set { if (Set(ref anchors_, value, anchorsChangedCallback_)) ShowCurve(); }
        }

        public List<Point> DisplayAnchors
        {
            get { return displayAnchors_; }
            set { Set(ref displayAnchors_, value, displayAnchorsChangedCallback_); }
        }

        public List<Point> DisplayCurve
        {
            get { return displayCurve_; }
            set { Set(ref displayCurve_, value, displayCurveChangedCallback_); }
        }

        public RectDoublePresentationModel MovableDisplayArea
        {
            get { return movableDisplayArea_; }
            set { if (Set(ref movableDisplayArea_, value, movableDisplayAreaChangedCallback_)) ShowCurve(); }
        }

        public int SelectedAnchorIndex
        {
            get { return selectedAnchorIndex_; }
            // Choosing another anchor shows its values; setting the same index changes nothing.
            set { if (Set(ref selectedAnchorIndex_, value, selectedAnchorIndexChangedCallback_)) ShowInputOutput(); }
        }

        public int Input
        {
            get { return input_; }
            set { Set(ref input_, value, inputChangedCallback_); }
        }

        public int Output
        {
            get { return output_; }
            set { Set(ref output_, value, outputChangedCallback_); }
        }

        public bool EventHandled
        {
            get { return eventHandled_; }
            // KeyDown sets this true only when an anchor is chosen and the key is an arrow, Delete
            // or Backspace.
            set { Set(ref eventHandled_, value, eventHandledChangedCallback_); }
        }

        public int Cursor
        {
            get { return cursor_; }
            set { Set(ref cursor_, value, cursorChangedCallback_); }
        }

        /// <summary>The curve owns the area its anchors move in, announced through its Constructed callback.</summary>
        public ToneCurvePresentationModel()
        {
            movableDisplayArea_ = Construct(new RectDoublePresentationModel());
        }

        public void MouseEnter(GALNENIA.Utility.WinMouseEventData mouseEventData)
        {
            Cursor = CursorAt(mouseEventData.Position);
        }

        public void MouseLeave(GALNENIA.Utility.WinMouseEventData mouseEventData)
        {
            LeaveArea();
        }

        public void MouseLeftButtonDown(GALNENIA.Utility.WinMouseEventData mouseEventData)
        {
            // A press inside the area but off the anchors adds one there, unless an anchor already
            // has that input. A press that adds or hits an anchor starts a drag. A press outside
            // both does nothing.
            PressAt(mouseEventData.Position);
        }

        public void MouseLeftButtonUp(GALNENIA.Utility.WinMouseEventData mouseEventData)
        {
            // Releasing a drag more than 10 view units (twice AnchorRadius) outside the area
            // removes the chosen anchor, unless only two remain.
            ReleaseAt(mouseEventData.Position);
        }

        public void MouseMove(GALNENIA.Utility.WinMouseEventData mouseEventData)
        {
            DragTo(mouseEventData.Position);
        }

        public void KeyDown(Key key)
        {
            MoveByKey(key);
        }

        public void CorrectInputAndOutputValues()
        {
            // With anchors (0,0), (128,100), (255,255), the middle one chosen, and 300 and -5
            // typed, Constrain allows inputs 1 to 254 and outputs 0 to 255. Input and Output
            // become 254 and 0, and the anchor moves to (254, 0).
            MoveToInputAndOutput();
        }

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
    partial class ToneCurvePresentationModelLink
    {
        private static unsafe void ToneCurvePresentationModelLink_InstallAnchorsChangedDelegate(void* callback)
        {
            // Each installer overwrites its slot for all instances.
            galnenia.view_model.ToneCurvePresentationModel.anchorsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ToneCurvePresentationModelLink_InstallCursorChangedDelegate(void* callback)
        {
            galnenia.view_model.ToneCurvePresentationModel.cursorChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ToneCurvePresentationModelLink_InstallDisplayAnchorsChangedDelegate(void* callback)
        {
            galnenia.view_model.ToneCurvePresentationModel.displayAnchorsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ToneCurvePresentationModelLink_InstallDisplayCurveChangedDelegate(void* callback)
        {
            galnenia.view_model.ToneCurvePresentationModel.displayCurveChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ToneCurvePresentationModelLink_InstallEventHandledChangedDelegate(void* callback)
        {
            galnenia.view_model.ToneCurvePresentationModel.eventHandledChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ToneCurvePresentationModelLink_InstallInputChangedDelegate(void* callback)
        {
            galnenia.view_model.ToneCurvePresentationModel.inputChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ToneCurvePresentationModelLink_InstallMovableDisplayAreaChangedDelegate(void* callback)
        {
            galnenia.view_model.ToneCurvePresentationModel.movableDisplayAreaChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ToneCurvePresentationModelLink_InstallOutputChangedDelegate(void* callback)
        {
            galnenia.view_model.ToneCurvePresentationModel.outputChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void ToneCurvePresentationModelLink_InstallSelectedAnchorIndexChangedDelegate(void* callback)
        {
            galnenia.view_model.ToneCurvePresentationModel.selectedAnchorIndexChangedCallback_ = (IntPtr)callback;
        }
    }
}
