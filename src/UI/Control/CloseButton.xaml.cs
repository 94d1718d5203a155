using System.Windows.Controls;

namespace GalraDor.UI.Control
{
    /// <summary>
    /// Interaction logic for CloseButton.xaml
    /// </summary>
    public partial class CloseButton : UserControl
    {
        /// <summary>
        /// Only loads the XAML, which holds a single Border named close.
        /// </summary>
        public CloseButton()
        {
            InitializeComponent();
        }
    }
}
