// Stand-in for System.Windows.Interactivity (not served by the package registry): only the members
// that the editor's behaviors call.
namespace System.Windows.Interactivity
{
    /// <summary>
    /// A behavior whose AssociatedObject is typed as T.
    /// </summary>
    public abstract class Behavior<T> : Behavior where T : DependencyObject
    {
        protected new T AssociatedObject
        {
            get { return (T)base.AssociatedObject; }
        }
    }
}
