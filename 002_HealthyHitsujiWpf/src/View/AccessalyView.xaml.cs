/*
 * WPF user control implementing _IView; its construction only builds the XAML-defined layout, with
 * no code-behind logic.
 */
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Controls;
using HealthyHitsujiWpf.Model;

namespace HealthyHitsujiWpf.View
{
    /// <summary>
    /// Interaction logic for AccessalyView.xaml
    /// </summary>
    public partial class AccessalyView : UserControl , _IView
    {
        public AccessalyView()
        {
            // Loads the XAML markup; named elements stay null until this call completes.
            InitializeComponent();
        }
    }
}
