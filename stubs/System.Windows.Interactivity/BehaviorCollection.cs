// Stand-in for System.Windows.Interactivity (not served by the package registry): only the members
// that the editor's behaviors call.
using System.Collections.Specialized;

namespace System.Windows.Interactivity
{
    /// <summary>
    /// The behaviors of one object: a behavior added is attached to the owner, one removed is
    /// detached.
    /// </summary>
    public sealed class BehaviorCollection : FreezableCollection<Behavior>
    {
        private readonly DependencyObject owner_;

        internal BehaviorCollection(DependencyObject owner)
        {
            owner_ = owner;
            ((INotifyCollectionChanged)this).CollectionChanged += OnCollectionChanged;
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (Behavior behavior in e.OldItems)
                {
                    behavior.Detach();
                }
            }

            if (e.NewItems != null)
            {
                foreach (Behavior behavior in e.NewItems)
                {
                    behavior.Attach(owner_);
                }
            }
        }

        protected override Freezable CreateInstanceCore()
        {
            return new BehaviorCollection(owner_);
        }
    }
}
