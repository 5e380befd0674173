using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Shows text as a row of seven or fourteen segment digits.
	/// </summary>
	[TemplatePart(Name = RootElementName, Type = typeof(Panel))]
	public class XamSegmentedDisplay : System.Windows.Controls.Control, INotifyPropertyChanged
	{
		#region Constants
		private const string RootElementName = "RootElement";
		#endregion //Constants

		#region Constructor
		public XamSegmentedDisplay()
		{
			this.DefaultStyleKey = typeof(XamSegmentedDisplay);

			try
			{
				Infragistics.TrialHelper.SetWatermark(this);
			}
			catch
			{
			}
		}
		#endregion //Constructor

		#region Public Properties

		#region Text

		/// <summary>
		/// Identifies the Text dependency property
		/// </summary>
		public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text",
			typeof(string), typeof(XamSegmentedDisplay), new PropertyMetadata(null, OnDigitsPropertyChanged));

		/// <summary>
		/// Gets or sets the text shown, one digit per character; '.' and ':' light the point or colon after the digit before them.
		/// </summary>
		public string Text
		{
			get
			{
				return (string)this.GetValue(XamSegmentedDisplay.TextProperty);
			}
			set
			{
				this.SetValue(XamSegmentedDisplay.TextProperty, value);
			}
		}

		#endregion //Text

		#region SegmentMode

		/// <summary>
		/// Identifies the SegmentMode dependency property
		/// </summary>
		public static readonly DependencyProperty SegmentModeProperty = DependencyProperty.Register("SegmentMode",
			typeof(SegmentMode), typeof(XamSegmentedDisplay), new PropertyMetadata(SegmentMode.SevenSegment, OnDigitsPropertyChanged));

		/// <summary>
		/// Gets or sets whether seven or fourteen segment digits are shown.
		/// </summary>
		public SegmentMode SegmentMode
		{
			get
			{
				return (SegmentMode)this.GetValue(XamSegmentedDisplay.SegmentModeProperty);
			}
			set
			{
				this.SetValue(XamSegmentedDisplay.SegmentModeProperty, value);
			}
		}

		#endregion //SegmentMode

		#region TextForeground

		/// <summary>
		/// Identifies the TextForeground dependency property
		/// </summary>
		public static readonly DependencyProperty TextForegroundProperty = DependencyProperty.Register("TextForeground",
			typeof(Brush), typeof(XamSegmentedDisplay), new PropertyMetadata(null, OnDigitsPropertyChanged));

		/// <summary>
		/// Gets or sets the brush of the lit segments.
		/// </summary>
		public Brush TextForeground
		{
			get
			{
				return (Brush)this.GetValue(XamSegmentedDisplay.TextForegroundProperty);
			}
			set
			{
				this.SetValue(XamSegmentedDisplay.TextForegroundProperty, value);
			}
		}

		#endregion //TextForeground

		#region TextForegroundUnlit

		/// <summary>
		/// Identifies the TextForegroundUnlit dependency property
		/// </summary>
		public static readonly DependencyProperty TextForegroundUnlitProperty = DependencyProperty.Register("TextForegroundUnlit",
			typeof(Brush), typeof(XamSegmentedDisplay), new PropertyMetadata(null, OnDigitsPropertyChanged));

		/// <summary>
		/// Gets or sets the brush of the unlit segments.
		/// </summary>
		public Brush TextForegroundUnlit
		{
			get
			{
				return (Brush)this.GetValue(XamSegmentedDisplay.TextForegroundUnlitProperty);
			}
			set
			{
				this.SetValue(XamSegmentedDisplay.TextForegroundUnlitProperty, value);
			}
		}

		#endregion //TextForegroundUnlit

		private static void OnDigitsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			XamSegmentedDisplay instance = (XamSegmentedDisplay)d;
			instance.BuildDigits();
			instance.OnPropertyChanged(e.Property.Name);
		}

		#endregion //Public Properties

		#region RootElement
		internal Panel RootElement
		{
			get;
			set;
		}
		#endregion //RootElement

		#region INotifyPropertyChanged
		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		private void OnPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion //INotifyPropertyChanged

		#region Overrides
		/// <summary>
		/// Called when the control template is applied.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			this.RootElement = this.GetTemplateChild(RootElementName) as Panel;
			this.BuildDigits();
		}

		/// <summary>
		/// Creates a peer for XamSegmentedDisplay UI Automation.
		/// </summary>
		protected override System.Windows.Automation.Peers.AutomationPeer OnCreateAutomationPeer()
		{
			return new Infragistics.Controls.Charts.AutomationPeers.SegmentedDisplayAutomationPeer(this);
		}
		#endregion // Overrides

		#region BuildDigits
		/// <summary>
		/// Rebuilds the digits from Text: a '.' or ':' goes to the digit before it, unless that one
		/// has it already or there is none, then it gets a blank digit of its own.
		/// </summary>
		private void BuildDigits()
		{
			if (this.RootElement == null)
			{
				return;
			}

			List<SegmentedDigit> digits = new List<SegmentedDigit>();
			foreach (char c in this.Text ?? string.Empty)
			{
				SegmentedDigit last = digits.Count > 0 ? digits[digits.Count - 1] : null;
				if (c == '.' && (last == null || last.TrailingDecimal))
				{
					last = this.CreateDigit(' ');
					digits.Add(last);
				}
				else if (c == ':' && (last == null || last.TrailingColon))
				{
					last = this.CreateDigit(' ');
					digits.Add(last);
				}

				if (c == '.')
				{
					last.TrailingDecimal = true;
				}
				else if (c == ':')
				{
					last.TrailingColon = true;
				}
				else
				{
					digits.Add(this.CreateDigit(c));
				}
			}

			this.RootElement.Children.Clear();
			foreach (SegmentedDigit digit in digits)
			{
				this.RootElement.Children.Add(digit);
			}
		}

		private SegmentedDigit CreateDigit(char value)
		{
			SegmentedDigit digit;
			if (this.SegmentMode == SegmentMode.FourteenSegment)
			{
				digit = new FourteenSegmentDigit();
			}
			else
			{
				digit = new SevenSegmentDigit();
			}

			digit.Value = value;
			digit.TextForeground = this.TextForeground;
			digit.TextForegroundUnlit = this.TextForegroundUnlit;
			return digit;
		}
		#endregion //BuildDigits
	} //XamSegmentedDisplay
}
