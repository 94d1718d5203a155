/*
 * Wraps an inner progress bar whose Value is capped at 100 and is either set at once or animated
 * toward the new value, depending on SmoothAnimation.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;

namespace GalraDor.UI.Control
{
    /// <summary>
    /// Interaction logic for ProgressBar.xaml
    /// </summary>
    public partial class ProgressBar : UserControl
    {
        private bool smoothAnimation = false;
        public ProgressBar()
        {
            InitializeComponent();
        }

        public bool SmoothAnimation { get => smoothAnimation; set => smoothAnimation = value; }

        public double Value
        { 
            get => progressBar.Value;
            set
            {
                double newValue = value;
                // Only the upper bound is enforced: 150 becomes 100, while negative values pass
                // through.
                if (newValue > 100)
                {
                    newValue = 100;
                }

                if (smoothAnimation)
                {
                    // Animates from the bar's current value over half a second instead of jumping.
                    DoubleAnimation da = new DoubleAnimation(value, TimeSpan.FromSeconds(0.5));
                    progressBar.BeginAnimation(RangeBase.ValueProperty, da);
                }
                else
                {
                    progressBar.Value = newValue;
                }
            }
        }
    }
}
