using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class PrinterRemoveWindowPresentationModel
    {
        private bool canDelete_;
        private List<PrinterInfoPresentationModel> printers_ = new List<PrinterInfoPresentationModel>();

        public bool CanDelete
        {
            get { return canDelete_; }
            set { Set(ref canDelete_, value, canDeleteChangedCallback_); }
        }

        public List<PrinterInfoPresentationModel> Printers
        {
            get { return printers_; }
            set { Set(ref printers_, value, printersChangedCallback_); }
        }

        /// <summary>Closes the window through the main window that opened it.</summary>
        public void Cancel()
        {
            var parent = Parent as MainWindowPresentationModel;
            if (parent != null)
            {
                parent.ClosePrinterRemoveWindow();
            }
        }

        /// <summary>Removes the chosen printers and closes the window (printers: a later issue).</summary>
        public void Ok()
        {
            throw new NotImplementedException();
        }

        /// <summary>Removes the chosen printers from the list (printers: a later issue).</summary>
        public void RemoveItems()
        {
            throw new NotImplementedException();
        }

        /// <summary>Sets CanDelete from the chosen printers (printers: a later issue).</summary>
        public void UpdateCanDelete()
        {
            throw new NotImplementedException();
        }
    }
}
