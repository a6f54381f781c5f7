using System.Collections.Generic;
using System.Linq;

namespace galnenia.view_model
{
    /// <summary>
    /// Removes registered printers: the window lists copies of them, the chosen ones (IsTarget)
    /// leave the list, and Ok keeps only those left in the main window's list.
    /// </summary>
    public partial class PrinterRemoveWindowPresentationModel
    {
        private bool canDelete_;
        private List<PrinterInfoPresentationModel> printers_ = new List<PrinterInfoPresentationModel>();

        /// <summary>Lists copies of the registered printers.</summary>
        public PrinterRemoveWindowPresentationModel(IEnumerable<PrinterInfoPresentationModel> registered)
        {
            printers_ = registered.Select(p => Construct(p.Copy())).ToList();
        }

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

        /// <summary>Removes the chosen printers, keeps in the main window only those left, and closes the window.</summary>
        public void Ok()
        {
            RemoveItems();
            MainWindowPresentationModel.Of(this).KeepPrinters(printers_.Select(p => p.PortName).ToList());
            Cancel();
        }

        /// <summary>Removes the chosen printers from the window's list.</summary>
        public void RemoveItems()
        {
            var removed = printers_.Where(p => p.IsTarget).ToList();
            Printers = printers_.Except(removed).ToList();
            foreach (var printer in removed)
            {
                printer.Destruct();
            }
            UpdateCanDelete();
        }

        /// <summary>A printer can be removed when one is chosen.</summary>
        public void UpdateCanDelete()
        {
            CanDelete = printers_.Any(p => p.IsTarget);
        }
    }
}
