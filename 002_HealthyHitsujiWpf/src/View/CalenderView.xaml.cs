/*
 * Calendar view control whose only logic is to enlarge its calendar once the control has loaded.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace HealthyHitsujiWpf.View
{
	/// <summary>
	/// \class CalenderView
	/// \date 2011/1/6
	/// </summary>
    public partial class CalenderView : System.Windows.Controls.UserControl, _IView
    {
        public CalenderView()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Stretches the calendar 1.2 times wide and 1.3 times tall, and layout sizes the
            // control to the enlarged calendar.
            this.calendar1.LayoutTransform = new ScaleTransform(1.2, 1.3);
        }
    }
}
