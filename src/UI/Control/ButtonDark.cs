using System.Windows.Controls;
using GalraDor.UI.VariantControl.ButtonDark;

namespace GalraDor.UI.Control
{
    /// <summary>
    /// Wraps a ButtonDarkJalsaVel and forwards the IButtonDark members to it, so callers see one
    /// control.
    /// </summary>
    public class ButtonDark : UserControl, IButtonDark
    {
        IButtonDark button;
        public ButtonDark()
        {
            button = new ButtonDarkJalsaVel();
            AddChild(button);
        }

        public string Text { 
            get => button.Text; 
            set => button.Text = value; }
        public double CustomFontSize { 
            get => button.CustomFontSize; 
            set => button.CustomFontSize = value; }
        /// <summary>
        /// Hides UserControl.IsEnabled so the wrapper and the inner button are switched together.
        /// </summary>
        public new bool IsEnabled { 
            get => button.IsEnabled;
            set { base.IsEnabled = value; button.IsEnabled = value; } }
    }
}
