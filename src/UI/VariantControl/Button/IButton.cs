/*
 * Members a button variant exposes: label text, font size and enabled state.
 */
using System.Windows.Controls;

namespace GalraDor.UI.VariantControl.Button
{
    interface IButton
    {
        string Text { get; set; }
        double CustomFontSize { get; set; }
        bool IsEnabled { get; set; }
    }
}
