/*
 * Extension that freezes a WPF Freezable only when it can be frozen and reports whether it ended
 * up frozen.
 */
namespace TORVOVIK.ViewModel
{
    internal static class FreezableExtention
    {
        #region TryFreeze
        /// <summary>
        /// Freeze試行.
        /// </summary>
        /// <param name="value">Freezable</param>
        /// <returns>bool</returns>
        internal static bool TryFreeze(this System.Windows.Freezable value)
        {
            // For a null value ?. yields null, which is not true, so null and unfreezable objects
            // both return false untouched.
            if (value?.CanFreeze != true)
            {
                return false;
            }

            value.Freeze();
            return value.IsFrozen;
        }
        #endregion
    }
}
