/*
 * Hosts a ButtonJalsaVel instance as this control's child and forwards text, font size and enabled
 * state to it, so callers use only the outer control.
 */
using GalraDor.UI.VariantControl.Button;
using System.Windows.Controls;

namespace GalraDor.UI.Control
{
    public class Button : UserControl, IButton
    {
        private readonly IButton button;

        public Button()
        {
            button = new ButtonJalsaVel();
            AddChild(button);
        }

        public string Text
        {
            get => button.Text;
            set => button.Text = value;
        }

        public double CustomFontSize
        {
            get => button.CustomFontSize;
            set => button.CustomFontSize = value;
        }

        /// <summary>
        /// Hides the base property. Setting it updates both this control and the inner one, while
        /// reading returns the inner control's value.
        /// </summary>
        public new bool IsEnabled
        {
            get => button.IsEnabled;
            set 
            {
                base.IsEnabled = value;
                button.IsEnabled = value;
            }
        }
    }
}
