using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace galnenia.view_model
{
    /// <summary>
    /// The tone curve's editing. Anchors are (input, output) from 0 to 255 in input order; the
    /// view shows them in <see cref="MovableDisplayArea"/> (input to the right, output upwards).
    /// A press off the anchors adds one there, a drag moves the chosen one between its
    /// neighbours, a release outside the area removes it; the arrow keys move the chosen anchor
    /// and Delete removes it. The curve's view writes the anchors into the points of the colour
    /// panel that shows the curve, and <see cref="AnchorsEditing"/> tells the panels when.
    /// </summary>
    public partial class ToneCurvePresentationModel
    {
        /// <summary>The values of <see cref="Cursor"/> that the view knows.</summary>
        public const int CursorDefault = 0;
        public const int CursorArrow = 1;
        public const int CursorCross = 2;
        public const int CursorMove = 3;

        /// <summary>How near (in the view's units) a press must be to take an anchor.</summary>
        private const double AnchorRadius = 5;

        private bool dragging_;

        /// <summary>
        /// Fired with true before and while a curve's anchors are edited (a press, a drag, a key)
        /// and with false when the edit ends, after the view has written the anchors.
        /// </summary>
        public static event Action<bool> AnchorsEditing;

        private static void NotifyEditing(bool going)
        {
            var editing = AnchorsEditing;
            if (editing != null)
            {
                editing(going);
            }
        }

        private Rect Area
        {
            get
            {
                var area = movableDisplayArea_;
                return area == null || area.Width <= 0 || area.Height <= 0 ? Rect.Empty : new Rect(area.Left, area.Top, area.Width, area.Height);
            }
        }

        private bool HasSelectedAnchor
        {
            get { return selectedAnchorIndex_ >= 0 && selectedAnchorIndex_ < anchors_.Count; }
        }

        private Point ToDisplay(Point anchor)
        {
            var area = Area;
            return new Point(area.Left + anchor.X * area.Width / 255, area.Top + (255 - anchor.Y) * area.Height / 255);
        }

        /// <summary>The tone values at a place of the view, each kept within 0 … 255.</summary>
        private Point ToTone(Point position)
        {
            var area = Area;
            double x = Math.Round((position.X - area.Left) * 255 / area.Width);
            double y = Math.Round(255 - (position.Y - area.Top) * 255 / area.Height);
            return new Point(Math.Max(0, Math.Min(255, x)), Math.Max(0, Math.Min(255, y)));
        }

        /// <summary>Places the anchors and the curve in the view, and the chosen anchor's values.</summary>
        private void ShowCurve()
        {
            if (Area.IsEmpty || anchors_.Count == 0)
            {
                DisplayAnchors = new List<Point>();
                DisplayCurve = new List<Point>();
            }
            else
            {
                DisplayAnchors = anchors_.Select(ToDisplay).ToList();
                var table = ColorSettings.CurveTable(anchors_.Select(a => new System.Drawing.Point((int)a.X, (int)a.Y)));
                DisplayCurve = table.Select((output, input) => ToDisplay(new Point(input, output))).ToList();
            }
            ShowInputOutput();
        }

        private void ShowInputOutput()
        {
            if (HasSelectedAnchor)
            {
                Input = (int)anchors_[selectedAnchorIndex_].X;
                Output = (int)anchors_[selectedAnchorIndex_].Y;
            }
        }

        /// <summary>The anchor nearest to a place of the view within <see cref="AnchorRadius"/>, or -1.</summary>
        private int AnchorAt(Point position)
        {
            if (Area.IsEmpty)
            {
                return -1;
            }
            int nearest = -1;
            double nearestDistance = AnchorRadius;
            for (int index = 0; index < anchors_.Count; index++)
            {
                double distance = (ToDisplay(anchors_[index]) - position).Length;
                if (distance <= nearestDistance)
                {
                    nearest = index;
                    nearestDistance = distance;
                }
            }
            return nearest;
        }

        private int CursorAt(Point position)
        {
            return AnchorAt(position) >= 0 ? CursorMove : Area.Contains(position) ? CursorCross : CursorArrow;
        }

        private void SetAnchors(List<Point> anchors, int selected)
        {
            Anchors = anchors;
            SelectedAnchorIndex = selected;
        }

        /// <summary>The tone values kept within 0 … 255 and between the inputs of the anchor's neighbours.</summary>
        private Point Constrain(int index, Point tone)
        {
            double min = index > 0 ? anchors_[index - 1].X + 1 : 0;
            double max = index < anchors_.Count - 1 ? anchors_[index + 1].X - 1 : 255;
            return new Point(Math.Max(min, Math.Min(max, Math.Round(tone.X))), Math.Max(0, Math.Min(255, Math.Round(tone.Y))));
        }

        private void MoveAnchor(int index, Point tone)
        {
            var anchors = new List<Point>(anchors_);
            anchors[index] = Constrain(index, tone);
            if (anchors[index] != anchors_[index])
            {
                SetAnchors(anchors, index);
            }
        }

        /// <summary>Removes an anchor; a curve keeps two at least.</summary>
        private void RemoveAnchor(int index)
        {
            if (anchors_.Count <= 2)
            {
                return;
            }
            var anchors = new List<Point>(anchors_);
            anchors.RemoveAt(index);
            SetAnchors(anchors, Math.Min(index, anchors.Count - 1));
        }

        private void LeaveArea()
        {
            if (!dragging_)
            {
                Cursor = CursorDefault;
            }
        }

        private void PressAt(Point position)
        {
            int index = AnchorAt(position);
            if (index < 0)
            {
                var tone = ToTone(position);
                if (!Area.Contains(position) || anchors_.Any(a => a.X == tone.X))
                {
                    return;
                }
                NotifyEditing(true);
                var anchors = new List<Point>(anchors_);
                index = anchors.FindIndex(a => a.X > tone.X);
                index = index < 0 ? anchors.Count : index;
                anchors.Insert(index, tone);
                SetAnchors(anchors, index);
            }
            else
            {
                NotifyEditing(true);
                SelectedAnchorIndex = index;
            }
            dragging_ = true;
            Cursor = CursorMove;
            NotifyEditing(true);
        }

        private void DragTo(Point position)
        {
            if (!dragging_)
            {
                Cursor = CursorAt(position);
                return;
            }
            if (HasSelectedAnchor)
            {
                MoveAnchor(selectedAnchorIndex_, ToTone(position));
            }
            NotifyEditing(true);
        }

        private void ReleaseAt(Point position)
        {
            if (!dragging_)
            {
                return;
            }
            dragging_ = false;
            var area = Area;
            area.Inflate(AnchorRadius * 2, AnchorRadius * 2);
            if (!area.Contains(position) && HasSelectedAnchor)
            {
                RemoveAnchor(selectedAnchorIndex_);
            }
            NotifyEditing(false);
            Cursor = CursorAt(position);
        }

        /// <summary>The arrow keys move the chosen anchor one step, Delete (or Backspace) removes it; other keys are left to the view.</summary>
        private void MoveByKey(Key key)
        {
            var steps = new Dictionary<Key, Vector> { { Key.Left, new Vector(-1, 0) }, { Key.Right, new Vector(1, 0) }, { Key.Up, new Vector(0, 1) }, { Key.Down, new Vector(0, -1) } };
            bool remove = key == Key.Delete || key == Key.Back;
            EventHandled = HasSelectedAnchor && (remove || steps.ContainsKey(key));
            if (!eventHandled_)
            {
                return;
            }
            NotifyEditing(true);
            if (remove)
            {
                RemoveAnchor(selectedAnchorIndex_);
            }
            else
            {
                MoveAnchor(selectedAnchorIndex_, anchors_[selectedAnchorIndex_] + steps[key]);
            }
            NotifyEditing(false);
        }

        /// <summary>Keeps the typed input and output within range and in order, and moves the chosen anchor to them.</summary>
        private void MoveToInputAndOutput()
        {
            if (!HasSelectedAnchor)
            {
                return;
            }
            var tone = Constrain(selectedAnchorIndex_, new Point(input_, output_));
            Input = (int)tone.X;
            Output = (int)tone.Y;
            NotifyEditing(true);
            MoveAnchor(selectedAnchorIndex_, tone);
            NotifyEditing(false);
        }
    }
}
