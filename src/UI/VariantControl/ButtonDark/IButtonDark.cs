/*
 * Members a dark button variant exposes; ButtonDark forwards each one to its inner control.
 */
using System.Windows.Controls;

namespace GalraDor.UI.VariantControl.ButtonDark
{
    interface IButtonDark
    {
        string Text { get; set; }
        double CustomFontSize { get; set; }
        bool IsEnabled { get; set; }
    }
}
