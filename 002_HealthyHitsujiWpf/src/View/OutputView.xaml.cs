using System.Windows;
using System.Windows.Controls;
using HealthyHitsujiWpf.Model.View;

namespace HealthyHitsujiWpf.View
{
    /// <summary>
    /// Interaction logic for OutputView.xaml
    /// </summary>
    public partial class OutputView : UserControl, _IView
    {
        public OutputView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hands the clicked button's setter model to the export command, asking it only on a click.
        /// </summary>
        private void btnOutPut_Click(object sender, RoutedEventArgs e)
        {
            var command = (this.DataContext as OutPutViewModel).OnClickedOutPutMonthDataAsCsvCommand;
            var outputCsvSetter = (sender as Button).CommandParameter;
            if (command.CanExecute(outputCsvSetter))
            {
                command.Execute(outputCsvSetter);
            }
        }
    }
}
