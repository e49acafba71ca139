/*
 * Month-data list view whose only logic is loading its XAML, and its data arrives through the
 * DataContext set by Window1.
 */
using System.Windows;
using System.Windows.Controls;

namespace HealthyHitsujiWpf.View
{
	/// <summary>
	/// Interaction logic for MonthDataListBoxView.xaml
	/// </summary>
    public partial class MonthDataListBoxView : UserControl, _IView
	{
		public MonthDataListBoxView()
		{
			this.InitializeComponent();
		}

        private void listBox1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }
	}
}
