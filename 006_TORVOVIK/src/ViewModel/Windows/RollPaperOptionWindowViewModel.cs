/*
 * Concrete roll-paper option window view model: it passes the presentation-model pointer to its
 * base and adds only a once-only Dispose flag.
 */
namespace TORVOVIK.ViewModel.Windows
{
    using System;
    using System.Windows;
	using System.Windows.Controls;
	using commands = TORVOVIK.View.Interactions.Commands;	
    public class RollPaperOptionWindowViewModel :
        RollPaperOptionWindowViewModelBase, IDisposable
    {
        private bool isDisposed_;
	        
        // Constructor
        public RollPaperOptionWindowViewModel(IntPtr presentationModel) :
         base(presentationModel) {
        }
        protected override void Dispose(bool disposing) {
            // release unmanaged resources.
            if (!this.isDisposed_) { 
                // The flag marks this level as disposed, but base.Dispose still runs on every
                // call.
                this.isDisposed_ = true;
            }
            
            // call base class dispose implementation.
            base.Dispose(disposing);
        }        
    }      
}
