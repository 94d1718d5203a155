/*
 * Image whose write-only ImageType property sets Source to the picture GetImage returns for that
 * value.
 */
using static GalraDor.UI.ResourceManager;

namespace GalraDor.UI.Control
{
    public class Image : System.Windows.Controls.Image
    {
        public Image() : base()
        {
            
        }

        public ResourceManager.Image ImageType
        {
            set
            {
                Source = GetImage(value); 
            }
        }

    }
}
