/*
 * The entry view's logic only builds its XAML content, and its data comes from the DataContext
 * that Window1 assigns.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using System.Windows.Markup;


namespace HealthyHitsujiWpf.View
{
	/// <summary>
	/// \class EntryView
	/// \date 2011/1/6
	/// \brief オブジェクト「EntryView」
	/// </summary>
	public partial class EntryView : UserControl, _IView
    {
        public EntryView()
        {
            // Creates the XAML-declared elements, so it must run before any named element is used.
            InitializeComponent();
        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
