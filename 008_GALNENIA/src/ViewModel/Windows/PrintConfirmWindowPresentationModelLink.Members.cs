/*
 * Exposes a print confirmation dialog's model to the view; every property and command forwards
 * straight to the model that ModelAs returns, and the link keeps no state of its own.
 */
using System.Collections.ObjectModel;

using galnenia.view_model;

namespace GALNENIA.ViewModel.Windows
{
    /// <summary>The properties and commands of the link: each reads, writes or calls its model (<see cref="PrintConfirmWindowPresentationModel"/>).</summary>
    public partial class PrintConfirmWindowPresentationModelLink
    {
        private PrintConfirmWindowPresentationModel PrintConfirmWindowModel
        {
            // ModelAs is called again on every access, and the result is never cached.
            get { return ModelAs<PrintConfirmWindowPresentationModel>(); }
        }

        public string CrpWarningMessage
        {
            get { return PrintConfirmWindowModel.CrpWarningMessage; }
        }

        public bool IsNotShowPrintConfirmWindow
        {
            get { return PrintConfirmWindowModel.IsNotShowPrintConfirmWindow; }
            set { PrintConfirmWindowModel.IsNotShowPrintConfirmWindow = value; }
        }

        /// <summary>
        /// Each read builds a new collection copied from the model's items, so adding to or
        /// removing from the returned collection never reaches the model.
        /// </summary>
        public ObservableCollection<string> PrintInfoItems
        {
            get { return new ObservableCollection<string>(PrintConfirmWindowModel.PrintInfoItems); }
        }

        public string RollPaperWarningMessage
        {
            get { return PrintConfirmWindowModel.RollPaperWarningMessage; }
        }

        public void Cancel()
        {
            PrintConfirmWindowModel.Cancel();
        }

        public void Ok()
        {
            PrintConfirmWindowModel.Ok();
        }
    }
}
