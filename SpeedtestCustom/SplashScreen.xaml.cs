/*
 * Window that takes a solid background and a given size and centers itself on a point. The
 * parameterless constructor uses the shared control size, the center location and black.
 */
using System.Windows;
using System.Windows.Media;

namespace SpeedtestCustom
{
    /// <summary>
    /// Interaction logic for SplashScreen.xaml
    /// </summary>
    public partial class SplashScreen : Window
    {
        public SplashScreen() : 
            this(SpeedtestControl.getCenterLoc(), Colors.Black, SpeedtestControl.controlHeight, SpeedtestControl.controlWidth)
        {
        }
        public SplashScreen(Point centerLoc, Color background, double height, double width)
        {
            InitializeComponent();
            this.Background = new SolidColorBrush(background);
            this.Height = height;
            this.Width = width;
            this.Left = centerLoc.X - (this.Width / 2);
            this.Top = centerLoc.Y - (this.Height / 2);
        }
    }
}
