/*
 * Holds an unsubscribe action and runs it when disposed, so a subscription ends with a using block
 * or a Dispose call. The action runs at most once, and only on an explicit Dispose, never from the
 * finalizer.
 */
using System;
using TORVOVIK.Model;

namespace PrintJobManager.Model
{
	internal class UnsubscribeObject : DisposableObject
	{
		#region Properties

		private Action Unsubscribe { get; set; } = null;

		#endregion


		#region Ctors


		public UnsubscribeObject( Action unsubscribe )
		{
			Unsubscribe = unsubscribe;
		}

		#endregion


		#region Implement ObjectBase abstract methods

		private bool isDisposed_ = false;
		protected override void Dispose( bool disposing )
		{
			if ( !isDisposed_ )
			{
				if ( disposing )
				{
					Unsubscribe?.Invoke();
					Unsubscribe = null;
				}

				isDisposed_ = true;
			}

			base.Dispose( disposing );
		}
		#endregion
	}
}
