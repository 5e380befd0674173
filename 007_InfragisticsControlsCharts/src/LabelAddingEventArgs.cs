using System;
using System.Collections.Generic;
namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Provides access to the text and context of a <see cref="Label"/> just as it is being added.
	/// </summary>
	/// <remarks>
	/// <para class="body">
	/// Developers can modify the Text of the label within this event. The context contains the data
	/// values associated with the label being displayed.
	/// </para>
	/// </remarks>
	public class LabelAddingEventArgs : EventArgs
	{
		#region Class Scoped Declarations
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="LabelAddingEventArgs"/> class.
		/// </summary>
		/// <param name="text">The original text.</param>
		/// <param name="context">A <b>Dictionary</b> that contains the values for the label.</param>
		public LabelAddingEventArgs(String text, Dictionary<String, object> context)
		{
			// Text starts as the formatted value and may be replaced by LabelAdding handlers
			// before the label is shown.
			this.Text = text;
			// The dictionary is held by reference, not copied. The label group reuses one
			// dictionary for every label it draws, so keep it only for the duration of the event.
			this.Context = context;
		} // LabelAddingEventArgs
		#endregion // Constructor
		#endregion // Class Scoped Declarations
		#region Properties
		#region Public Properties
		#region Text
		private string _Text;
		/// <summary>
		/// Gets or sets the text of the <see cref="Label"/> as it is added to the display.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The new value of this property will be used for the text of the <b>Label</b>.
		/// </para>
		/// </remarks>
		/// <value>
		/// A <b>String</b> that specifies the text to display on the <b>Label</b>.
		/// </value>
		public virtual string Text
		{
			get
			{
				return this._Text;
			}
			set
			{
				this._Text = value;
			}
		} // Text
		#endregion Text
		#region Context
		private Dictionary<String, object> _Context;
		/// <summary>
		/// Gets or sets the name/value pairs of a <see cref="Label"/>, which include major tick value, minor tick start
		/// value, and minor tick end values.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This is useful for inspecting the data that is being charted as it will enable you to write logic that 
        /// will update the <see cref="LabelAddingEventArgs.Text"/> property.
		/// </para>
		/// </remarks>
		/// <value>
		/// A <b>Dictionary(String/Object)</b> that holds the values associated with the label.
		/// </value>
		public virtual Dictionary<String, object> Context
		{
			get
			{
				return this._Context;
			}
			// The setter is private, so the dictionary cannot be swapped out after construction,
			// though its entries can still be changed.
			private set
			{
				this._Context = value;
			}
		} // Context
		#endregion Context
		#endregion Public Properties
		#endregion Properties
	} // LabelAddingEventArgs
} // Infragistics.Controls.Charts
