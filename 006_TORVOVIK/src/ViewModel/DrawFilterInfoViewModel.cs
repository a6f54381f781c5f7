/*
 * Adds geometry building to the draw-filter wrapper. GetGeometry turns DrawAreaRect into a
 * rectangle placed relative to a target rectangle's origin, optionally frozen. Dispose only sets
 * its own flag and always passes on to the base, where the link is released.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace TORVOVIK.ViewModel
{
    public class DrawFilterInfoViewModel : DrawFilterInfoViewModelBase, IDisposable
    {
        private bool isDisposed_;

        public DrawFilterInfoViewModel(IntPtr presentationModel)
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

        public Geometry GetGeometry(RectDoubleViewModel target, bool isFreeze)
        {
            if (DrawAreaRect == null || target == null) return null;
            return GetGeometry(DrawAreaRect.ToRect(), target.GetOrigin(), isFreeze);
        }

        private Geometry GetGeometry(Rect drawAreaRect, Point targetOrigin, bool isFreeze)
        {
            // Shifts the draw area by the target origin and keeps its size: area (100, 50, 20, 10)
            // against origin (30, 40) gives (70, 10, 20, 10).
            var translatedDrawAreaRect = new Rect(
                drawAreaRect.Left - targetOrigin.X,
                drawAreaRect.Top - targetOrigin.Y,
                drawAreaRect.Width, drawAreaRect.Height);

            var geometry = new RectangleGeometry(translatedDrawAreaRect);
            if (isFreeze && geometry.CanFreeze)
            {
                geometry.Freeze();
            }
            return geometry;
        }
    }
}
