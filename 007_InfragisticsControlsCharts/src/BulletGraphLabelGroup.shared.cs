using System;
using Infragistics.Controls.Charts;
using System.Windows.Controls;
using System.Windows;
using Infragistics.Controls.Gauges;
using System.Windows.Data;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Represents a LabelGroup for a BulletGraph.
	/// </summary>
	public class BulletGraphLabelGroup : GaugeLabelGroupBase
	{
		/// <summary>
		/// Created in OnApplyTemplate. While it is null, Draw does nothing.
		/// </summary>
		private LabelPanel _labelPanel;

		/// <summary>
		/// Creates a new instance of the BulletGraphLabelGroup class.
		/// </summary>
		public BulletGraphLabelGroup()
		{
			this.DefaultStyleKey = typeof(BulletGraphLabelGroup);
		}

		#region StringFormat Property
		/// <summary>
		/// Identifies the <see cref="StringFormat"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty StringFormatProperty = DependencyProperty.Register("StringFormat", 
		typeof(string), typeof(BulletGraphLabelGroup), new PropertyMetadata(null, OnStringFormatChanged));

		/// <summary>
		/// Gets or sets the StringFormat to use for the labels.
		/// </summary>
		/// <seealso cref="StringFormatProperty"/>
		public string StringFormat
		{
			get
			{
				return (string)this.GetValue(StringFormatProperty);
			}
			set
			{
				this.SetValue(StringFormatProperty, value);
			}
		}
		private static void OnStringFormatChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((BulletGraphLabelGroup)d).OnStringFormatChanged((string)e.OldValue, (string)e.NewValue);
		}
		/// <summary>
		/// A redraw is needed because each label captures the format as a converter parameter when
		/// the label is built.
		/// </summary>
		private void OnStringFormatChanged(string oldValue, string newValue)
		{
			this.Draw();
		}
		#endregion // StringFormat

		internal LabelPanel LabelPanel
		{
			get
			{
				return _labelPanel;
			}
			set
			{
				_labelPanel = value;
			}
		}

		/// <summary>
		/// Invoked when the template has been applied to the control.
		/// </summary>
		/// 
		///<remarks>
		/// <para class="body">A framework calls the <b>OnApplyTemplate</b> whenever 
		/// the value of the <see cref="Control.Template"/> property changes. </para>
		/// <para class="body">An implementation of the <b>OnApplyTemplate</b>
		/// method should be provided as part of each control's class. In its
		/// implementation, the <b>OnApplyTemplate</b> method does whatever is needed 
		/// to set up the control. For example, a control could retrieve
		/// references to template parts or subscribe to events. </para>
		///</remarks> 
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			// base.OnApplyTemplate must run first so that RootElement is set. A template without a
			// RootElement ContentPresenter makes the next line throw.
			this.LabelPanel = new LabelPanel();
            this.RootElement.Content = this.LabelPanel;
			this.Draw();
		}

		/// <summary>
		/// Called to know when the current value of the LabelStyle property has changed.
		/// </summary>
		/// <param name="oldValue">Value of the LabelStyle property before the change.</param>
		/// <param name="newValue">Value of the LabelStyle property after the change.</param>
		protected override void OnLabelStyleChanged(Style oldValue, Style newValue)
		{
		}

		/// <summary>
		/// Rebuilds every label from scratch. With IntervalStart 0, ScaleEnd 100 and an interval of
		/// 25, it gives labels at 0, 25, 50, 75 and 100, so the end is included.
		/// </summary>
		internal override void Draw()
		{
			QuantitativeScale scale = this.Scale as QuantitativeScale;
			
			if (scale == null || this.LabelPanel == null)
			{
				return;
			}

			// Draw runs on every change, so old labels must be removed first or they would pile
			// up.
			this.LabelPanel.Children.Clear();
			this.LabelPanel.Scale = scale;

			// An Interval of zero or less falls back to the scale's own interval.
			double interval = this.Interval > 0 ? this.Interval : scale.ActualInterval;
			double step = scale.IntervalStart;
			while (step <= scale.ScaleEnd)
			{
				Label label = new Label();
				label.Value = step;

				// Style and Foreground are bound, so later changes reach existing labels without a
				// redraw. That is why OnLabelStyleChanged does not redraw here.
				label.SetBinding(FrameworkElement.StyleProperty, new Binding("LabelStyle") { Source = this });
				label.SetBinding(Label.TextProperty, new Binding() { Converter = new StringFormatConverter(), Source = step, ConverterParameter = this.StringFormat });				
				label.SetBinding(Control.ForegroundProperty, new Binding("Foreground") { Source = this });

				this.LabelPanel.Children.Add(label);
				step += interval;
			}
		}
	}
}
