/*
 * A dark button variant that maps text, font size and enabled state onto the button element named
 * in its XAML markup.
 */
using System.Windows.Controls;

namespace GalraDor.UI.VariantControl.ButtonDark
{
    public partial class ButtonDarkJalsaVel : UserControl, IButtonDark
    {
        private string text;

        public ButtonDarkJalsaVel()
        {
            // Builds the XAML content, including the named button. The properties below use that
            // button, so they fail if called before this runs.
            InitializeComponent();
        }

        public string Text
        {
            get => text;
            set
            {
                text = value;
                button.Content = text;
            }
        }

        public double CustomFontSize
        {
            get => button.FontSize;
            set => button.FontSize = value;
        }

        /// <summary>
        /// Hides the base property and sets both the inner button and this control, so they stay in
        /// step. Reading returns the inner button's value.
        /// </summary>
        public new bool IsEnabled
        {
            get => button.IsEnabled;
            set
            {
                button.IsEnabled = value;
                base.IsEnabled = value;
            }
        }
    }
}
