/*
 * Extends DropBehavior so that, after the bound DropCommand has handled a drop, a chosen element
 * receives keyboard focus.
 */
using System.Windows;
using System.Windows.Interactivity;
using TORVOVIK.ViewModel;

namespace TORVOVIK.View.Interactions.Behaviors
{
    /// <summary>
    /// 预览区域的拖放操作行为
    /// </summary>
    public class PreviewAreaDropBehavior : DropBehavior
    {
        public static readonly DependencyProperty DropAfterToFocusElementProperty = DependencyProperty.Register("DropAfterToFocusElement", typeof(UIElement),
                                                                                                                typeof(PreviewAreaDropBehavior), new PropertyMetadata(null));


        /// <summary>
        /// 执行拖放操作后需要获得焦点的元素
        /// </summary>
        public UIElement DropAfterToFocusElement
        {
            get { return (UIElement)GetValue(DropAfterToFocusElementProperty); }
            set { SetValue(DropAfterToFocusElementProperty, value); }
        }

        /// <summary>
        /// The base call comes first so the command processes the drop before focus moves. With no
        /// element set, only the command runs.
        /// </summary>
        protected override void OnDrop(object sender, DragEventArgs e, DragEventDataViewModel dragData)
        {
            base.OnDrop(sender, e, dragData);

            if (DropAfterToFocusElement != null)
            {
                DropAfterToFocusElement.Focus();
            }
        }
    }
}
