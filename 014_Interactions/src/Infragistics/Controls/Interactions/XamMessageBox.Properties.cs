using System;
using System.Windows;
using System.Windows.Media;
using Infragistics;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Infragistics.Controls.Interactions
{
	public partial class XamMessageBox
	{
		#region Title

		/// <summary>
		/// Identifies the <see cref="Title"/> property.
		/// </summary>
		/// <value>The identifier for the <see cref="Title"/> dependency property.</value>
		public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(XamMessageBox), new PropertyMetadata(null));

		/// <summary>
		/// Returns or sets title to display for the message box.
		/// </summary>
		/// <value>The title to display</value>
		/// <remarks>
		/// The <b>Title</b> represents the text to display for the <see cref="XamMessageBox"/>. A message box is used to communicate information to the user, optionally including a prompt for user action via available commands.
		/// </remarks>
		/// <seealso cref="TitleProperty"/>
		public string Title
		{
			// Default null.
			get
			{
				return (string)this.GetValue(XamMessageBox.TitleProperty);
			}
			set
			{
				this.SetValue(XamMessageBox.TitleProperty, value);
			}
		}

		#endregion //Title

		#region Message
		/// <summary>
		/// Identifies the <see cref="Message"/> property.
		/// </summary>
		public static readonly DependencyProperty MessageProperty = DependencyProperty.Register("Message", typeof(string), typeof(XamMessageBox), new PropertyMetadata(null));

		/// <summary>
		/// Returns or sets the message to display for the message box.
		/// </summary>
		/// <value>
		/// The message to display
		/// </value>
		/// <remarks>
		/// The <b>Message</b> represents the text to display for <see cref="XamMessageBox"/>. A message box is used to communicate information to the user, optionally including a prompt for user action via available commands.
		/// </remarks>
		/// <seealso cref="MessageProperty"/>
		public string Message
		{
			// Default null.
			get
			{
				return (string)this.GetValue(XamMessageBox.MessageProperty);
			}
			set
			{
				this.SetValue(XamMessageBox.MessageProperty, value);
			}
		}
		#endregion //Message

        #region ShowAgainOption

        /// <summary>
        /// Identifies the <see cref="ShowAgainOption"/> property.
        /// </summary>
        /// <value>The identifier for the <see cref="ShowAgainOption"/> dependency property.</value>
		public static readonly DependencyProperty ShowAgainOptionProperty = DependencyProperty.Register("ShowAgainOption", typeof(bool), typeof(XamMessageBox), new PropertyMetadata(false));
        
        /// <summary>
        /// Returns or sets the state of the Show Again check box.
        /// </summary>
        /// <value>The state of the Show Again check box, <see cref="System.Boolean"/></value>
        /// <seealso cref="ShowAgainOptionProperty"/>
        public bool ShowAgainOption
        {
            // Defaults to false. While the box is shown, it is bound TwoWay to
            // XamWindow.ShowAgain, so writes here reach the window. Close passes the negated value
            // to the suppression callback: unchecked reports true.
            get
            {
                return (bool)this.GetValue(XamMessageBox.ShowAgainOptionProperty);
            }
            set
            {
                this.SetValue(XamMessageBox.ShowAgainOptionProperty, value);
            }
        }
        #endregion //ShowAgainOption

		#region ShowAgainText

		/// <summary>
		/// Identifies the <see cref="ShowAgainText"/> property.
		/// </summary>
		public static readonly DependencyProperty ShowAgainTextProperty = DependencyProperty.Register("ShowAgainText", typeof(string), typeof(XamMessageBox), new PropertyMetadata(null));

		/// <summary>
		/// Returns or sets the text indicating the text for the Show Again check box in the <see cref="XamMessageBox"/> to be displayed.
		/// </summary>
		/// <value>
		/// String indicating the text for the Show Again check box in the <see cref="XamMessageBox"/> to be displayed.
		/// </value>
		public string ShowAgainText
		{
			get
			{
				return (string)this.GetValue(XamMessageBox.ShowAgainTextProperty);
			}
			set
			{
				this.SetValue(XamMessageBox.ShowAgainTextProperty, value);
			}
		}
		#endregion //ShowAgainText

        #region ShowAgainVisibility

        /// <summary>
        /// Identifies the <see cref="ShowAgainVisibility"/> property.
        /// </summary>
        /// <value>
        /// The identifier for the <see cref="ShowAgainVisibility"/> dependency property.
        /// </value>
        public static readonly DependencyProperty ShowAgainVisibilityProperty = DependencyProperty.Register("ShowAgainVisibility", typeof(Visibility), typeof(XamMessageBox), new PropertyMetadata(Visibility.Visible));
        
        /// <summary>
        /// Returns or sets the show again visibility behavior.
        /// </summary>
        /// <value>
        /// The show again visibility behavior, <see cref="System.Windows.Visibility"/>
        /// </value>
        /// <remarks>
        /// The <b>ShowAgainVisibility</b> indicates whether to show the ShowAgain checkbox.
        /// </remarks>
        /// <seealso cref="ShowAgainVisibilityProperty"/>
        public Visibility ShowAgainVisibility
        {
            // Defaults to Visible, but Show sets Collapsed and ShowAgain sets Visible explicitly.
            get
            {
                return (Visibility)this.GetValue(XamMessageBox.ShowAgainVisibilityProperty);
            }
            set
            {
                this.SetValue(XamMessageBox.ShowAgainVisibilityProperty, value);
            }
        }
        #endregion //ShowAgainVisibility

		#region CommandsSource

		/// <summary>
		/// Identifies the <see cref="CommandsSource"/> property.
		/// </summary>
		public static readonly DependencyProperty CommandsSourceProperty = DependencyProperty.Register("CommandsSource", 
			typeof(IEnumerable<XamMessageBoxCommand>), 
			typeof(XamMessageBox), 
			new PropertyMetadata(null, CommandsSourceChanged));

		/// <summary>
		/// Returns or sets the footer commands.
		/// </summary>
		/// <value>
		/// The footer commands
		/// </value>
		/// <remarks>
		/// <b>CommandsSource</b> represents the collection of footer commands to render for the <see cref="XamMessageBox"/>.
		/// </remarks>
		/// <seealso cref="CommandsSourceProperty"/>
		public IEnumerable<XamMessageBoxCommand> CommandsSource
		{
			get
			{
				return (IEnumerable<XamMessageBoxCommand>)this.GetValue(XamMessageBox.CommandsSourceProperty);
			}
			set
			{
				this.SetValue(XamMessageBox.CommandsSourceProperty, value);
			}
		}

		private static void CommandsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// Holds e.NewValue. Each command in it gets this box as Owner, which ButtonClick needs
			// in order to close the box. A null value assigns nothing.
			IEnumerable<XamMessageBoxCommand> oldValue = e.NewValue as IEnumerable<XamMessageBoxCommand>;
			if (oldValue != null)
			{
				XamMessageBox messageBox = d as XamMessageBox;
				// Commands from an earlier value keep their Owner. A command shared between boxes
				// ends up owned by the last box it was assigned to.
				foreach (XamMessageBoxCommand command in oldValue)
				{
					command.Owner = messageBox;
				}
			}
		}
		#endregion //CommandsSource

		#region ModalBrush

		/// <summary>
		/// Identifies the <see cref="ModalBrush"/> property.
		/// </summary>
		/// <value>The identifier for the <see cref="ModalBrush"/> dependency property.</value>
		public static readonly DependencyProperty ModalBrushProperty = DependencyProperty.Register("ModalBrush", typeof(Brush), typeof(XamMessageBox), new PropertyMetadata(null));

		/// <summary>
		/// Returns or sets the brush for shading the background when a modal window is open.
		/// </summary>
		/// <value>The brush for shading the background when a modal window is open.</value>
		/// <seealso cref="ModalBrushProperty"/>
		public Brush ModalBrush
		{
			// Show binds XamWindow.ModalBrushProperty to this one-way, so a change here while the
			// box is shown updates the shade.
			get
			{
				return (Brush)this.GetValue(XamMessageBox.ModalBrushProperty);
			}
			set
			{
				this.SetValue(XamMessageBox.ModalBrushProperty, value);
			}
		}

		#endregion //ModalBrush
	}
}
