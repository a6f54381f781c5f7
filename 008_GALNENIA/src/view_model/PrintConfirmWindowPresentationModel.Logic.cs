/*
 * Keeps the print confirm window's two warning messages, its do-not-show flag and its list of
 * print information lines, each passed to Set with its own callback. Cancel and OK are sent on to
 * the main window that is the model's parent, and both do nothing when the parent is not a
 * MainWindowPresentationModel.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class PrintConfirmWindowPresentationModel
    {
        private string crpWarningMessage_;
        private bool isNotShowPrintConfirmWindow_;
        /// <summary>
        /// Starts as an empty list rather than null, so PrintInfoItems returns no null until a
        /// caller sets one.
        /// </summary>
        private List<string> printInfoItems_ = new List<string>();
        private string rollPaperWarningMessage_;

        public string CrpWarningMessage
        {
            get { return crpWarningMessage_; }
            set { Set(ref crpWarningMessage_, value, crpWarningMessageChangedCallback_); }
        }

        public bool IsNotShowPrintConfirmWindow
        {
            get { return isNotShowPrintConfirmWindow_; }
            set { Set(ref isNotShowPrintConfirmWindow_, value, isNotShowPrintConfirmWindowChangedCallback_); }
        }

        public List<string> PrintInfoItems
        {
            get { return printInfoItems_; }
            set { Set(ref printInfoItems_, value, printInfoItemsChangedCallback_); }
        }

        public string RollPaperWarningMessage
        {
            get { return rollPaperWarningMessage_; }
            set { Set(ref rollPaperWarningMessage_, value, rollPaperWarningMessageChangedCallback_); }
        }

        /// <summary>Closes the window through the main window that opened it.</summary>
        public void Cancel()
        {
            // The as-cast yields null both for a missing parent and for a parent of another type;
            // either way the close is skipped silently.
            var parent = Parent as MainWindowPresentationModel;
            if (parent != null)
            {
                parent.ClosePrintConfirmWindow();
            }
        }

        /// <summary>Confirms the print: the main window keeps whether to show the window again, closes it and prints.</summary>
        public void Ok()
        {
            var parent = Parent as MainWindowPresentationModel;
            if (parent != null)
            {
                // The flag is read as it stands at the moment of OK, so a checkbox change must
                // reach IsNotShowPrintConfirmWindow before this call.
                parent.PrintConfirmed(isNotShowPrintConfirmWindow_);
            }
        }
    }
}
