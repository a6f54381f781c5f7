/*
 * Builds a FrameworkElement's tooltip content at the moment the tooltip is about to open, using a
 * ToolTipType and an IToolTipContext. The context decides whether anything is shown at all. If it
 * agrees, a new content object is created on each opening and assigned as the tooltip.
 */
using TORVOVIK.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace TORVOVIK.View.Interactions.Behaviors
{
    /// <summary>
    /// 显示工具提示交互行为
    /// </summary>
    public class ShowToolTipBehavior : Behavior<FrameworkElement>
    {
        /// <summary>
        /// 提示框类型
        /// </summary>
        public ToolTipType ToolTipType { get; set; }
        /// <summary>
        /// 工具提示框的内容上下文
        /// </summary>
        public IToolTipContext ToolTipContext
        {
            get
            {
                return GetValue(ToolTipContextProperty) as IToolTipContext;
            }
            set
            {
                SetValue(ToolTipContextProperty, value);
            }
        }

        public static readonly DependencyProperty ToolTipContextProperty = DependencyProperty.Register("ToolTipContext", typeof(IToolTipContext),
                                                                                                        typeof(ShowToolTipBehavior), new PropertyMetadata(null));

        protected override void OnAttached()
        {
            base.OnAttached();
            // A non-null placeholder is needed because WPF raises ToolTipOpening only when ToolTip
            // is set. The placeholder is replaced with real content before display.
            AssociatedObject.ToolTip = string.Empty;
            AssociatedObject.ToolTipOpening += OnTargetToolTipOpening;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            AssociatedObject.ToolTipOpening -= OnTargetToolTipOpening;
        }

        private void OnTargetToolTipOpening(object sender, ToolTipEventArgs e)
        {
            // A null context, or one whose JudgeIsShowToolTip does not return true, cancels the
            // opening by marking the event handled.
            if (ToolTipContext?.JudgeIsShowToolTip() != true)
            {
                e.Handled = true;
                return;
            }
            SetToolTipContent();
        }

        private void SetToolTipContent()
        {
            AssociatedObject.ToolTip = CreateToolTipContent();
        }

        /// <summary>
        /// Only InformationDisplay produces content: an InformationDisplayUserControl whose
        /// DataContext is the context's ToolTipContent. Any other type returns null, and that null
        /// is assigned as the tooltip.
        /// </summary>
        private object CreateToolTipContent()
        {
            object result = null;
            switch (ToolTipType)
            {
                case ToolTipType.InformationDisplay:
                {
                    result = new View.UserControls.InformationDisplayUserControl { DataContext = ToolTipContext?.ToolTipContent };
                }
                break;
                default:
                {
                    ;
                }
                break;
            }
            return result;
        }
    }
}
