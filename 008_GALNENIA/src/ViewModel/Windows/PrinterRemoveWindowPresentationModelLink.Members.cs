/*
 * Exposes the printer removal window's model to the view: a list of printers, a delete-enabled
 * flag, and commands to remove items, refresh that flag, confirm or cancel, each forwarding to the
 * model from ModelAs.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using galnenia.view_model;

namespace GALNENIA.ViewModel.Windows
{
    /// <summary>The properties and commands of the link: each reads, writes or calls its model (<see cref="PrinterRemoveWindowPresentationModel"/>).</summary>
    public partial class PrinterRemoveWindowPresentationModelLink
    {
        private PrinterRemoveWindowPresentationModel PrinterRemoveWindowModel
        {
            get { return ModelAs<PrinterRemoveWindowPresentationModel>(); }
        }

        public bool CanDelete
        {
            get { return PrinterRemoveWindowModel.CanDelete; }
            set { PrinterRemoveWindowModel.CanDelete = value; }
        }

        public ObservableCollection<PrinterInfoPresentationModelLink> Printers
        {
            // Each model printer is wrapped with LinkOf into a new collection on every read. The
            // setter turns null into an empty list and otherwise unwraps each link with ModelOf
            // into a new list.
            get { return new ObservableCollection<PrinterInfoPresentationModelLink>(PrinterRemoveWindowModel.Printers.Select(LinkOf<PrinterInfoPresentationModelLink>)); }
            set { PrinterRemoveWindowModel.Printers = value == null ? new List<PrinterInfoPresentationModel>() : value.Select(ModelOf<PrinterInfoPresentationModel>).ToList(); }
        }

        public void Cancel()
        {
            PrinterRemoveWindowModel.Cancel();
        }

        public void Ok()
        {
            PrinterRemoveWindowModel.Ok();
        }

        public void RemoveItems()
        {
            PrinterRemoveWindowModel.RemoveItems();
        }

        public void UpdateCanDelete()
        {
            PrinterRemoveWindowModel.UpdateCanDelete();
        }
    }
}
