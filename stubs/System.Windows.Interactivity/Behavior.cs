// Stand-in for System.Windows.Interactivity (not served by the package registry): only the members
// that the editor's behaviors call.
using System.Windows.Media.Animation;

namespace System.Windows.Interactivity
{
    /// <summary>
    /// A piece of behaviour attached to one object; OnAttached runs after AssociatedObject is set,
    /// OnDetaching before it is cleared.
    /// </summary>
    public abstract class Behavior : Animatable
    {
        private DependencyObject associatedObject_;

        protected DependencyObject AssociatedObject
        {
            get { return associatedObject_; }
        }

        public void Attach(DependencyObject dependencyObject)
        {
            if (ReferenceEquals(dependencyObject, associatedObject_))
            {
                return;
            }

            if (associatedObject_ != null)
            {
                throw new InvalidOperationException("The behavior is already attached to another object.");
            }

            associatedObject_ = dependencyObject;
            OnAssociatedObjectChanged();
            OnAttached();
        }

        public void Detach()
        {
            OnDetaching();
            associatedObject_ = null;
            OnAssociatedObjectChanged();
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }

        internal virtual void OnAssociatedObjectChanged()
        {
        }

        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)Activator.CreateInstance(GetType());
        }
    }
}
