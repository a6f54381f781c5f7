/*
 * Holds the register window's state: the typed name, whether the register button is enabled, the
 * length limit of a name, and the OK result. Ok hands over to Register, and Cancel asks the main
 * window that opened this window to close it.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class FavoriteRegisterWindowPresentationModel
    {
        private bool isOK_;
        private bool isRegisterEnabled_;
        /// <summary>
        /// The Favorites part's constructor sets this to FavoriteEntry.MaxLengthOfName, which is
        /// 32.
        /// </summary>
        private byte maxLengthOfName_;
        private string name_;

        public bool IsOK
        {
            get { return isOK_; }
            set { Set(ref isOK_, value, isOKChangedCallback_); }
        }

        public bool IsRegisterEnabled
        {
            get { return isRegisterEnabled_; }
            set { Set(ref isRegisterEnabled_, value, isRegisterEnabledChangedCallback_); }
        }

        public byte MaxLengthOfName
        {
            get { return maxLengthOfName_; }
            set { Set(ref maxLengthOfName_, value, maxLengthOfNameChangedCallback_); }
        }

        public string Name
        {
            get { return name_; }
            set
            {
                Set(ref name_, value, nameChangedCallback_);
                // Any non-empty text, blanks included, enables the button; the owner's
                // RegisterFavorite then decides, and a refusal shows its warning while the window
                // stays open.
                IsRegisterEnabled = !string.IsNullOrEmpty(value);
            }
        }

        public void Ok()
        {
            Register();
        }

        public void Cancel()
        {
            // The main window, which opened it, closes it.
            (Parent as MainWindowPresentationModel)?.CloseFavoriteRegisterWindow();
        }
    }
}
