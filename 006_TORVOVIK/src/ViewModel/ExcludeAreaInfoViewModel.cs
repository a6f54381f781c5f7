/*
 * Builds WPF geometries from the exclusion rectangles of the base wrapper. Each GetGeometry
 * overload makes an outer rectangle and subtracts the union of ExcludeRects from it, and returns
 * null when there is nothing to exclude. CreateGeometory chains the rectangles into nested
 * CombinedGeometry nodes to form that union.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace TORVOVIK.ViewModel
{
    public class ExcludeAreaInfoViewModel : ExcludeAreaInfoViewModelBase, IDisposable
    {
        private bool isDisposed_;

        public ExcludeAreaInfoViewModel(IntPtr presentationModel)
            : base(presentationModel)
        { }

        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                isDisposed_ = true;
            }

            base.Dispose(disposing);
        }

        public Geometry GetGeometry(RectDoubleViewModel outer, bool isFreeze)
        {
            if (ExcludeRects == null || ExcludeRects.Count == 0 || outer == null) return null;

            // The outer rectangle is placed at the origin, and the exclusions are shifted by
            // outer.Left and outer.Top, so the result is in the outer rectangle's local space.
            // Outer (10, 20, 100, 50) with exclusion (30, 40, 10, 10) gives a 100 by 50 rectangle
            // with a hole at (20, 20).
            var outerRect = new Rect(0, 0, outer.Width, outer.Height);
            var outerGeometry = new RectangleGeometry(outerRect);
            var excludeRects = CreateGeometory(ExcludeRects, outer.Left, outer.Top);

            var combinedCeometry = new CombinedGeometry(
                GeometryCombineMode.Exclude,
                outerGeometry,
                excludeRects);

            if (isFreeze)
            {
                combinedCeometry.TryFreeze();
            }

            return combinedCeometry;
        }

        public Geometry GetGeometry(PointDoubleViewModel startPoint, PointDoubleViewModel endPoint, double thickness, bool isFreeze)
        {
            if (ExcludeRects == null || ExcludeRects.Count == 0 || startPoint == null || endPoint == null) return null;

            // The box starts thickness above and left of startPoint, and a zero extent on an axis
            // becomes thickness * 2. Start (10, 10), end (10, 60) and thickness 2 give (8, 8, 4,
            // 50). The exclusions are not offset, so they share the points' coordinate space.
            var outerRect = new Rect(
                startPoint.X - thickness,
                startPoint.Y - thickness,
                Math.Abs(endPoint.X - startPoint.X) == 0 ? thickness * 2 : Math.Abs(endPoint.X - startPoint.X),
                Math.Abs(endPoint.Y - startPoint.Y) == 0 ? thickness * 2 : Math.Abs(endPoint.Y - startPoint.Y));
            var outerGeometry = new RectangleGeometry(outerRect);
            var excludeRects = CreateGeometory(ExcludeRects);

            var combinedCeometry = new CombinedGeometry(
                GeometryCombineMode.Exclude,
                outerGeometry,
                excludeRects);

            if (isFreeze)
            {
                combinedCeometry.TryFreeze();
            }

            return combinedCeometry;
        }

        private static Geometry CreateGeometory(IList<RectDoubleViewModel> rects, double offsetX = 0, double offsetY = 0)
        {
            // Both callers reach here only with at least one rectangle. Three rectangles become
            // root(r0, c1(r1, c2(r2))) under each node's default Union mode, and the break leaves
            // the last node's Geometry2 unset instead of adding an empty node.
            var root = new CombinedGeometry();
            var cursor = root;
            for (int index = 0; index < rects.Count; index++)
            {
                var rect = rects[index].ToRect();

                cursor.Geometry1 = new RectangleGeometry(new Rect(
                    rect.Left - offsetX,
                    rect.Top - offsetY,
                    rect.Width, rect.Height));

                if (rects.Count == index + 1)
                {
                    break;
                }

                cursor.Geometry2 = new CombinedGeometry();
                cursor = cursor.Geometry2 as CombinedGeometry;
            }
            return root;
        }
    }
}
