/*
 * Abstract root view model that adds nothing to the notifying base class.
 */
using TORVOVIK.Model;

namespace TORVOVIK.ViewModel
{
    public abstract class ViewModelBase : NotifyPropertyChangedObject
    {
        protected ViewModelBase() : base(){ }
    }
}
