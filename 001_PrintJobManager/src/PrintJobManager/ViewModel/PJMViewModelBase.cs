using System.Runtime.CompilerServices;
using TORVOVIK.ViewModel;

namespace PrintJobManager.ViewModel
{
    /// <summary>
    /// Base viewmodel
    /// </summary>
    internal class PJMViewModelBase : ViewModelBase
    {
        /// <summary>
        /// Set the value of the reference 'field' and notify 'PropertyChanged'.
        ///  If the same value is specified, notification of the change will not be sent.
        /// </summary>
        /// <typeparam name="T">Type</typeparam>
        /// <param name="field">Reference</param>
        /// <param name="value">Setting value</param>
        /// <param name="propertyName">Property name of property field of calling side(This can be omitted on the caller side)</param>
        /// <returns>Return false if the same value is specified as before, true otherwise</returns>
        protected override bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = "")
        {
            // Passes straight through to the base, keeping the caller's member name as the
            // notified property name.
            return base.SetProperty(ref field, value, propertyName);
        }
    }
}
