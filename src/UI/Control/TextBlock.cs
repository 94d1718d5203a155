/*
 * TextBlock that starts with the application font from GetFont and white text; both can still be
 * set afterwards.
 */
using System.Windows.Media;
using static GalraDor.UI.ResourceManager;

namespace GalraDor.UI.Control
{
    public class TextBlock : System.Windows.Controls.TextBlock
    {
        public TextBlock() : base()
        {
            FontFamily = GetFont();
            Foreground = new SolidColorBrush(Colors.White);
        }
    }
}
