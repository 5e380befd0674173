/*
 * Closes the shared static modal window that hosts the message box. A close not caused by the back
 * button first passes the inverse of ShowAgainOption to the suppression callback.
 */
using System.Windows.Controls;
using Microsoft.Phone.Controls;

namespace Infragistics.Controls.Interactions
{
	public partial class XamMessageBox
	{
		#region Methods
		#region Private Methods

		#region CloseModalWindow

		private static void CloseModalWindow()
		{
			if (_window != null)
			{
				_window.IsOpen = false;
				// Unhooks the back-button handler so the discarded window stops calling back.
				_window.CloseOnBackButton -= WindowCloseOnBackButton;
				_window = null;
			}
		}

		#endregion //CloseModalWindow

		#region Close

		internal void Close(bool backButton)
		{
			if (!backButton && SuppressionCallback != null)
			{
				SuppressionCallback(!this.ShowAgainOption);
			}

			CloseModalWindow();
		}

		#endregion Close

		#endregion //Private Methods
		#endregion //Methods
	}
}
