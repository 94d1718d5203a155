/*
 * Wraps an inner button so that text, font size and enabled state set on this control reach it.
 */
using GalraDor.Util;
using System;
using System.Windows;
using System.Windows.Controls;

namespace GalraDor.UI.VariantControl.Button
{
	/// <summary>
	/// Interaction logic for ButtonJalsaVel.xaml
	/// </summary>
	public partial class ButtonJalsaVel : UserControl, IButton
	{

		private string text;

		public ButtonJalsaVel()
		{
			InitializeComponent();
		}

		public string Text
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
				button.Content = text;
			}
		}
		public double CustomFontSize{
			get{
				return button.FontSize;
			}
			set{
				button.FontSize = value;
			}
		}
		
		public new Boolean IsEnabled
		{
			get
			{
				return button.IsEnabled;
			}
			set{
				button.IsEnabled = value;
				// Both the inner button and the wrapper are set, so they stay in step.
				base.IsEnabled = value;
			}
		}
	}
}
