// Stand-in for System.Windows.Interactivity (not served by the package registry): only the members
// that the editor's behaviors call.
namespace System.Windows.Interactivity
{
    /// <summary>
    /// The attached Interaction.Behaviors collection; XAML adds behaviors to it and each one is
    /// attached to the object that owns the collection.
    /// </summary>
    public static class Interaction
    {
        private static readonly DependencyProperty BehaviorsProperty =
            DependencyProperty.RegisterAttached("ShadowBehaviors", typeof(BehaviorCollection), typeof(Interaction),
                new FrameworkPropertyMetadata(null));

        public static BehaviorCollection GetBehaviors(DependencyObject obj)
        {
            var behaviors = (BehaviorCollection)obj.GetValue(BehaviorsProperty);
            if (behaviors == null)
            {
                behaviors = new BehaviorCollection(obj);
                obj.SetValue(BehaviorsProperty, behaviors);
            }
            return behaviors;
        }
    }
}
