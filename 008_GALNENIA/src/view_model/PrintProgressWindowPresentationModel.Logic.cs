/*
 * Holds the values that a print progress window shows and lets the window stop the print.
 * PrintJob.Start fills MaxPageNumber, CopiesNumber and the two visibilities. The job's worker then
 * sets CurrentPageNumber and CurrentPrintProgressValue through PrinterConnection.OnUiThread as
 * each page is rendered. StopPrint passes a stop on to the job.
 */
using System;

namespace galnenia.view_model
{
    public partial class PrintProgressWindowPresentationModel
    {
        private uint copiesNumber_;
        private int copiesVisibility_;
        private int crpMessageVisibility_;
        private int currentPageNumber_;
        /// <summary>
        /// Whole percent from PrintJob.Write: the page number times 100, divided by the page count.
        /// Page 2 of 3 gives 66, and the last page gives 100.
        /// </summary>
        private byte currentPrintProgressValue_;
        private uint maxPageNumber_;

        public uint CopiesNumber
        {
            get { return copiesNumber_; }
            set { Set(ref copiesNumber_, value, copiesNumberChangedCallback_); }
        }

        /// <summary>A WPF Visibility value: 0 Visible, 1 Hidden, 2 Collapsed.</summary>
        public int CopiesVisibility
        {
            get { return copiesVisibility_; }
            set { Set(ref copiesVisibility_, value, copiesVisibilityChangedCallback_); }
        }

        /// <summary>A WPF Visibility value: 0 Visible, 1 Hidden, 2 Collapsed.</summary>
        public int CrpMessageVisibility
        {
            get { return crpMessageVisibility_; }
            set { Set(ref crpMessageVisibility_, value, crpMessageVisibilityChangedCallback_); }
        }

        public int CurrentPageNumber
        {
            get { return currentPageNumber_; }
            set { Set(ref currentPageNumber_, value, currentPageNumberChangedCallback_); }
        }

        public byte CurrentPrintProgressValue
        {
            get { return currentPrintProgressValue_; }
            set { Set(ref currentPrintProgressValue_, value, currentPrintProgressValueChangedCallback_); }
        }

        public uint MaxPageNumber
        {
            get { return maxPageNumber_; }
            set { Set(ref maxPageNumber_, value, maxPageNumberChangedCallback_); }
        }

        /// <summary>Stops the print before it is handed to the job manager; it leaves no files.</summary>
        public void StopPrint()
        {
            // Job stays null until PrintJob.Start sets it, so a stop that comes before then is
            // ignored.
            if (Job != null)
            {
                Job.Stop();
            }
        }
    }
}
