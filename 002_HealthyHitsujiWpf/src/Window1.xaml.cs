/*
 * Main window. On load it builds the root view model and the calendar, entry, output and
 * month-list view models, and attaches each child to the root. It then looks each child up by name
 * to set it as the DataContext of its matching view, and selects today on the calendar. Any
 * exception during this setup is written to the console rather than raised.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using HealthyHitsujiWpf.Model.View;
using HealthyHitsujiWpf.Model;

namespace HealthyHitsujiWpf
{
	/// <summary>
	/// Interaction logic for Window1.xaml
	/// </summary>
    public partial class Window1 : Window
    {
        #region ウインドウのコンストラクタ和破棄処理
        public Window1()
        {
            InitializeComponent();           
        }
        #endregion

        public _AViewModel RootVM { get; set; }
        #region イベントハンドラ
        /// <summary>
        /// ウインドウの初期化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                this.RootVM = new RootViewModel();

                CalendarViewModel CalVM = new CalendarViewModel();
                EntryViewModel EnVM = new EntryViewModel();
                OutPutViewModel OutVM = new OutPutViewModel();
                MonthDataListBoxViewModel ListVM = new MonthDataListBoxViewModel();

                // Registration has to come before the name lookups below, because those lookups
                // read what these calls attach.
                CalVM.addMyselfAsViewModelMember(this.RootVM);
                EnVM.addMyselfAsViewModelMember(this.RootVM);
                OutVM.addMyselfAsViewModelMember(this.RootVM);
                ListVM.addMyselfAsViewModelMember(this.RootVM);

                RootVM.BaseUiWindow = this;

                // The lookup names must match those registered in the RootViewModel constructor.
                this.CalenderV.DataContext = RootVM.getViewModelMember("CalendarViewModel");
                this.EntryV.DataContext = RootVM.getViewModelMember("EntryViewModel");
                this.OutputV.DataContext = RootVM.getViewModelMember("OutPutViewModel");
                this.MonthDataListBoxV.DataContext = RootVM.getViewModelMember("MonthDataListBoxViewModel");

                (this.CalenderV.DataContext as CalendarViewModel).SelectedDateData.SelectedDate = DateTime.Today;
            }
            catch (Exception ex)
            {
                // Setup stops at the failing step, so views after that point keep no DataContext
                // while the window stays open.
                Console.Write(ex.ToString());
            }
           
        }
        #endregion
    }
}
