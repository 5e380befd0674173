using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Phone.Controls;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using System.Windows;
using Infragistics;

namespace Infragistics.Controls.Interactions
{
	public partial class XamMessageBox
	{
		#region Properties
		#region Public Properties

		#region CurrentMessageBox

		/// <summary>
		/// Returns the <see cref="XamMessageBox"/> handling the request.
		/// </summary>
		/// <value>The handling message box.</value>
		internal static XamMessageBox CurrentMessageBox
		{
			get
			{
				XamMessageBox messageBox = null;
				// Null when no box is open.
				if (_window != null)
				{
					messageBox = (XamMessageBox)_window.Content;
				}

				return messageBox;
			}
		}

		#endregion //CurrentMessageBox

		#endregion //Public Properties
		#endregion //Properties

		#region Methods
		#region Public/Internal Methods

		#region GetButton

		/// <summary>
		/// Returns the button at the specified index.
		/// </summary>
		/// <param name="index">0-based index of the button to find</param>
		/// <returns>A button in the message box to receive user input.</returns>
		internal Button GetButton(int index)
		{
            Button returnButton = null;
            // Matches descendants named "commandButton", so the template must name its command
            // buttons that way.
            List<Button> buttons = Infragistics.XamVisualTreeHelper.FindAllVisualDescendantsByName<Button>(this, "commandButton");
            // An index at or past Count returns null. A negative index reaches the List indexer,
            // which throws ArgumentOutOfRangeException.
            if (index < buttons.Count)
            {
                returnButton = buttons[index];
            }
            return returnButton;
		}

        #endregion //GetButton

        #region GetShowAgainCheckBox

        internal CheckBox GetShowAgainCheckBox()
        {
            // Matched by type alone, so this returns whatever CheckBox the helper finds first in
            // the template.
            return Infragistics.XamVisualTreeHelper.FindVisualDescendant<CheckBox>(this);
        }

        #endregion //GetShowAgainCheckBox

		#endregion //Public/Internal Methods
		#endregion //Methods
	}
}
