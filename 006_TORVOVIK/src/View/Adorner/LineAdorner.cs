using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace TORVOVIK.View.Adorner
{
    /// <summary>
    /// Draws a single guide line over its owner; it ignores hit tests so it never takes mouse input
    /// from the layout beneath.
    /// </summary>
    public class LineAdorner : System.Windows.Documents.Adorner
    {
        private double left;
        private double top;
        private double startPointX;
        private double startPointY;
        private double thickness;
        public double Left
        {
            get { return left; }
            set
            {
                left = value;
                UpdatePosition();
            }
        }

        public double Top
        {
            get { return top; }
            set
            {
                top = value;
                UpdatePosition();
            }
        }

        /// <summary>
        /// Setting the start point or thickness does not refresh the layer; the change appears only
        /// on the next render.
        /// </summary>
        public double StartPointX
        {
            get { return startPointX; }
            set
            {
                startPointX = value;
            }
        }

        public double StartPointY
        {
            get { return startPointY; }
            set
            {
                startPointY = value;
            }
        }

        public double Thickness
        {
            get { return thickness; }
            set
            {
                thickness = value;
            }
        }


        private Brush BackgroundBrush { get; set; }

        /// <summary>
        /// Width and Height are the line's extents to the right and down from the start point, not a
        /// bounding box; as the element's own Width and Height they cannot be negative. A zero
        /// height gives a horizontal line.
        /// </summary>
        public LineAdorner(UIElement owner, double left, double top, double width, double height, double startPointX, double startPointY, double opacity, Brush brush, double thickness) : base(owner)
        {
            this.Left = left;
            this.Top = top;
            this.Width = width;
            this.Height = height;
            this.StartPointX = startPointX;
            this.StartPointY = startPointY;
            // The opacity argument is not applied; the adorner's opacity is always set to 1.0
            // here.
            this.Opacity = 1.0;
            this.BackgroundBrush = brush;
            this.thickness = thickness;
            this.IsHitTestVisible = false;
        }

        protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            // A copy takes the opacity, so a shared or frozen brush is left as it is.
            Brush brush = BackgroundBrush.Clone();
            brush.Opacity = this.Opacity;
            Pen pen = new Pen(brush, this.thickness);
            
            //線分
            drawingContext.DrawLine(pen, new Point(this.startPointX, this.startPointY), new Point(this.startPointX + Width, this.startPointY + Height));

        }

        private void UpdatePosition()
        {
            if (this.Parent is AdornerLayer adornerLayer)
            {
                adornerLayer.Update(this.AdornedElement);
            }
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
            // Left and Top shift the whole drawing within the adorned element, on top of the start
            // point used in OnRender.
            result.Children.Add(new TranslateTransform(Left, Top));

            return result;
        }
    }
}
