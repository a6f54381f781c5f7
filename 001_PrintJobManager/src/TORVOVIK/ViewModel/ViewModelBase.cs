/*
 * Common base for view models; it adds nothing to change notification and disposal.
 */
using TORVOVIK.Model;
using TORVOVIK.View.Interactions.Commands;


namespace TORVOVIK.ViewModel
{
	public abstract class ViewModelBase : NotifyPropertyChangedObject
	{
		#region Ctors

		protected ViewModelBase() : base() { }
		#endregion
	}
}
