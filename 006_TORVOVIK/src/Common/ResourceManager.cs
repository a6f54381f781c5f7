/*
 * Looks up localized UI strings for the current UI culture and hands its two lookup functions to
 * ResourceManagerPresentationModelLink for the view-model layer. Initialize has effect only on its
 * first call, or the first call after Terminate clears the flag. Until then both lookups return
 * the key unchanged.
 */
using System;
using System.Globalization;
using System.Threading;
using SYBELIX.Properties;
using GALNENIA.ViewModel;

namespace TORVOVIK.Common
{
    public static class ResourceManager
    {
        #region .Initialize
        public static void Initialize(string languageID)
        {
            if (isInitialized_) return;
            isInitialized_ = true;
            // Resource lookups that pass no culture use this thread's CurrentUICulture, so this
            // setting decides which language GetString returns on this thread.
            Thread.CurrentThread.CurrentUICulture = CultureInfo.CreateSpecificCulture(languageID);
            ResourceManagerPresentationModelLink.Initialize(
                GetString
              , GetString
            );
        }

        #endregion

        #region .GetString
        /// <summary>
        /// Before Initialize, or for an unknown key, the key itself is returned. A key that the UI
        /// strings lack is looked up among the names of the print settings (TELLARIO).
        /// </summary>
        public static string GetString(string key)
        {
            if(!isInitialized_) return key;
            var resources = SYBELIX.Properties.Resources.ResourceManager;
            var str = resources.GetString(key) ?? TELLARIO.Properties.Resources.ResourceManager.GetString(key);

            return str == null ? key : str;
        }
        /// <summary>
        /// Looks only in the SYBELIX resources. For example "Page {0} of {1}" with "3" and "5"
        /// gives "Page 3 of 5", while a placeholder beyond the given arguments makes String.Format
        /// throw and the key is returned instead.
        /// </summary>
        public static string GetString(string key, String[] parameters)
        {
            if (!isInitialized_) return key;
            var resources = SYBELIX.Properties.Resources.ResourceManager;
            var str = resources.GetString(key);
            if(str == null) return key;
            try
            {
                return String.Format(str, parameters);
            }
            catch
            {
                return key;
            }
        }
        #endregion

        #region .Terminate
        public static void Terminate()
        {
            ResourceManagerPresentationModelLink.Terminate();
            isInitialized_ = false;
        }
        #endregion

        #region private member
        private static bool isInitialized_;

        #endregion
    }
}
