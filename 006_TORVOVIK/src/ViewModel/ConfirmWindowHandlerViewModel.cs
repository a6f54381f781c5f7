/*
 * Extends the confirm-window handler with a modal OpenWindowBehavior whose ViewModel is bound to
 * this instance's ConfirmWindow, so each ConfirmWindow change notification updates the behavior.
 * Disposal is left to the base class.
 */
using System;
using System.Runtime.CompilerServices;

using System.Windows;

using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel
{
	/// <summary>
	/// ConfirmWindowHandlerViewModelクラスです。
	/// </summary>
	public class ConfirmWindowHandlerViewModel : ConfirmWindowHandlerViewModelBase, IDisposable
	{
		#region Fields

		/// <summary>
		/// OpenWindowBehavior
		/// </summary>
		private TORVOVIK.View.Interactions.Behaviors.OpenWindowBehavior openConfirmWindowBehavior_;

		/// <summary>
		/// 破棄済みフラグ
		/// </summary>
		private bool isDisposed_;
		#endregion

		#region Constructor and Initializer

		/// <summary>
		/// ConfirmWindowHandlerViewModelクラスのコンストラクタです。
		/// </summary>
		public ConfirmWindowHandlerViewModel(System.IntPtr presentationModel)
			:base(presentationModel)
		{
            // Runs after the base constructor, so ConfirmWindow already holds the initial window
            // when the binding is set.
            this.openConfirmWindowBehavior_ = CreateOpenConfirmWindowBehavior(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (!this.isDisposed_)
			{
				this.isDisposed_ = true;
			}
			base.Dispose(disposing);
		}
		#endregion

        #region Private method

        private TORVOVIK.View.Interactions.Behaviors.OpenWindowBehavior CreateOpenConfirmWindowBehavior(ConfirmWindowHandlerViewModel viewModel)
        {
            // These settings are fixed for every instance: a modal window, a style resource key,
            // and the name of the property read for the title.
            var behavior = new TORVOVIK.View.Interactions.Behaviors.OpenWindowBehavior
            {
                IsModal = true,
                StyleKey = "NoResizeDefaultDialogStyle",
                
                TitlePropertyName = "Title"
            };

            // The binding source is this view model with path ConfirmWindow, so
            // RaisePropertyChanged("ConfirmWindow") pushes the new window into ViewModelProperty.
            var bind = new System.Windows.Data.Binding("ConfirmWindow") { Source = viewModel };
            System.Windows.Data.BindingOperations.SetBinding(behavior, TORVOVIK.View.Interactions.Behaviors.OpenWindowBehavior.ViewModelProperty, bind);

            return behavior;
        }

        #endregion
    }
}
