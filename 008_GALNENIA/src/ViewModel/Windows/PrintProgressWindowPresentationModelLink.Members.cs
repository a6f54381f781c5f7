/*
 * Exposes a print progress window's model to the view: copy count, page counters, a progress value
 * and two visibility flags, plus a command to stop printing, each forwarding to the model.
 */
using System.Windows;

using galnenia.view_model;

namespace GALNENIA.ViewModel.Windows
{
    /// <summary>The properties and commands of the link: each reads, writes or calls its model (<see cref="PrintProgressWindowPresentationModel"/>).</summary>
    public partial class PrintProgressWindowPresentationModelLink
    {
        private PrintProgressWindowPresentationModel PrintProgressWindowModel
        {
            get { return ModelAs<PrintProgressWindowPresentationModel>(); }
        }

        public uint CopiesNumber
        {
            get { return PrintProgressWindowModel.CopiesNumber; }
        }

        public Visibility CopiesVisibility
        {
            // The model's value is cast straight to WPF's Visibility, so its numbers must match
            // that enum (0 Visible, 1 Hidden, 2 Collapsed); the CRP message flag below follows the
            // same rule.
            get { return (Visibility)PrintProgressWindowModel.CopiesVisibility; }
        }

        public Visibility CrpMessageVisibility
        {
            get { return (Visibility)PrintProgressWindowModel.CrpMessageVisibility; }
        }

        public int CurrentPageNumber
        {
            get { return PrintProgressWindowModel.CurrentPageNumber; }
            // The current page is an int while MaxPageNumber is a uint, and each passes to the
            // model in its own type.
            set { PrintProgressWindowModel.CurrentPageNumber = value; }
        }

        public byte CurrentPrintProgressValue
        {
            get { return PrintProgressWindowModel.CurrentPrintProgressValue; }
            set { PrintProgressWindowModel.CurrentPrintProgressValue = value; }
        }

        public uint MaxPageNumber
        {
            get { return PrintProgressWindowModel.MaxPageNumber; }
            set { PrintProgressWindowModel.MaxPageNumber = value; }
        }

        public void StopPrint()
        {
            PrintProgressWindowModel.StopPrint();
        }
    }
}
