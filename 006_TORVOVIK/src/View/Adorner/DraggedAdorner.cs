/*
 * Draws a translucent snapshot of a dragged element on an adorner layer, offset so that the point
 * where the element was grabbed stays under the pointer. The constructor fills a rectangle with a
 * VisualBrush of the element. Setting Left or Top stores the position minus that grab offset and
 * asks the layer to update, and the layer then calls GetDesiredTransform, which adds the stored
 * translation.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;

namespace TORVOVIK.View.Adorner
{
    public class DraggedAdorner : System.Windows.Documents.Adorner
    {
        protected UIElement child = null;
        protected double xCenter = 0;
        protected double yCenter = 0;
        private double left;
        private double top;
        
        public DraggedAdorner(UIElement owner) : base(owner)
        {
        }


        public DraggedAdorner(UIElement owner, UIElement adornerElement, double opacity, Point dragPositon) : base(owner)
        {
            VisualBrush brush = new VisualBrush(adornerElement);

            brush.Opacity = opacity;

            // Sizing the rectangle to the element's rendered bounds lets the brush fill it at the
            // element's own size.
            Rect r = VisualTreeHelper.GetDescendantBounds(adornerElement);

            Rectangle rect = new Rectangle
            {
                Width = r.Width,
                Height = r.Height
            };

            xCenter = dragPositon.X;
            yCenter = dragPositon.Y;

            rect.Fill = brush;

            child = rect;
        }


        public double Left
        {
            get { return left; }
            set
            {
                // For example, grabbed at X 30 with the pointer at 100, the left edge sits at 70.
                left = value - xCenter;
                UpdatePosition();
            }
        }

        public double Top
        {
            get { return top; }
            set
            {
                top = value - yCenter;
                UpdatePosition();
            }
        }


        private void UpdatePosition()
        {
            if (this.Parent is AdornerLayer adornerLayer)
            {
                adornerLayer.Update(this.AdornedElement);
            }
        }

        protected override Visual GetVisualChild(int index)
        {
            return child;
        }

        protected override int VisualChildrenCount
        {
            get
            {
                // There is one child: the rectangle set in the constructor.
                return 1;
            }
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            child.Measure(availableSize);
            return child.DesiredSize;
        }

        protected override Size ArrangeOverride(System.Windows.Size finalSize)
        {
            // The child is arranged at the origin with its desired size, and its placement comes
            // from GetDesiredTransform.
            child.Arrange(new System.Windows.Rect(child.DesiredSize));
            return finalSize;
        }

        /// <summary>
        /// オーナのデザインサーフェスにおいてこの adorner がレンダリングされる座標に返却する。
        /// </summary>
        /// <param name="transform"></param>
        /// <returns></returns>
        public override GeneralTransform GetDesiredTransform(GeneralTransform transform)
        {
            GeneralTransformGroup result = new GeneralTransformGroup();
            result.Children.Add(base.GetDesiredTransform(transform));
            result.Children.Add(new TranslateTransform(left, top));

            return result;
        }
    }
}
