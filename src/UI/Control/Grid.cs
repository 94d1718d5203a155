/*
 * Grid whose write-only Color property sets Background to the brush ResourceManager.GetColor
 * returns.
 */
using static GalraDor.UI.ResourceManager;

namespace GalraDor.UI.Control
{
    public class Grid : System.Windows.Controls.Grid
    {
        public AppColor Color
        {
            set
            {
                Background = ResourceManager.GetColor(value);
            }
        }
    }
}
