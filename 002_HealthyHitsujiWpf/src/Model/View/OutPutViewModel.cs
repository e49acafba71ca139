/*
 * Exports the month chosen in the CalendarViewModel as a CSV file through a DirectEventCommand.
 * The can-execute check builds the month's data-file path from the selected year and month. It
 * allows the command only when that file exists. Execution puts the selected date into a
 * GetSelectedMonthDataSubject and attaches a CSV observer whose column and field selectors come
 * from the command parameter. It then hands the subject's doMyRole to PrepareThreadUtil, which
 * runs it under a named thread.
 */
using RenviNix.ObserverPattern.Subject;
using RenviNix.Utils.Thread;
using HealthyHitsujiWpf.Command;
using System;
using HealthyHitsujiWpf.ObserverPattern.Subject;
using HealthyHitsujiWpf.ObserverPattern.Observer;
using System.IO;
using System.Windows;
using HealthyHitsujiWpf.Model.DataBase;

namespace HealthyHitsujiWpf.Model.View
{
    public class OutPutViewModel : _AViewModel
    {
        //------------------------------------------------
        // Command manage
        //------------------------------------------------

        private _ADirectCommand onClickedOutPutMonthDataAsCsvCommand_;
        public _ADirectCommand OnClickedOutPutMonthDataAsCsvCommand
        {
            get { return onClickedOutPutMonthDataAsCsvCommand_; }
            set { onClickedOutPutMonthDataAsCsvCommand_ = value; }
        }
        //------------------------------------------------
        // Constructor
        //------------------------------------------------
        public OutPutViewModel()
        {
            OnClickedOutPutMonthDataAsCsvCommand = new DirectEventCommand(canOutPutMonthDataAsCsv, executeOutPutMonthDataAsCsv);
        }

        public bool canOutPutMonthDataAsCsv(object param)
        {
           // This runs each time the command's CanExecute is queried. While the month file is
           // missing, the message box appears on every query.
           var calendarModel = (CalendarViewModel)parentVM_.getViewModelMember(typeof(CalendarViewModel).Name);
            var year = calendarModel.SelectedDateData.SelectedDate.Year;
            var month = calendarModel.SelectedDateData.SelectedDate.Month;

            // The path depends only on the year and month of the selected date. The day does not
            // change which file is checked.
            var monthDataFilePath = MonthDataBaseFile.buildDataBaseFilePath(year, month);
            
            if (File.Exists(monthDataFilePath.ToString()))
            {
                return true;
            }
            else
            {
                var error = "当月のデータが存在しないため、データファイルを出力できませんでした。";
                Console.WriteLine(error);
                MessageBox.Show(error);
                return false;
            }
        }

        //------------------------------------------------
        // Command handler
        //------------------------------------------------
        public void executeOutPutMonthDataAsCsv(object param)
        {
            try
            {
                using(var prep = new PrepareThreadUtil())
                {
                    var calendarModel = (CalendarViewModel)parentVM_.getViewModelMember(typeof(CalendarViewModel).Name);
                    var selectedDateInfo = calendarModel.SelectedDateData;
                    var subj = new GetSelectedMonthDataSubject();
                    var obs = new OutPutMonthDataAsCsvFileObserver();
                    // The command parameter must implement _IOutPutCsvFileSetterModel. Anything
                    // else throws InvalidCastException here, and the catch below only logs it.
                    var outputCsvSetter = (Model.OutPutFileSetterModel._IOutPutCsvFileSetterModel)param;
                    obs.targetColumnSelectionDelegate = outputCsvSetter.buildColumnSelectionDelegate();
                    obs.targetFieldSelectionDelegate = outputCsvSetter.buildFieldSelectionDelegate();

                    // The selected-date model is the only model added to the subject.
                    subj.models.Add(selectedDateInfo.GetType().Name, selectedDateInfo);
                    subj.addObserver(obs);
                    // doMyRole is handed over as a delegate, not called here. threadStart launches
                    // it while still inside the using block.
                    prep.prepare("Thread-OutputCsvFile", subj.doMyRole);

                    prep.threadStart();
                }
            }
            catch(Exception ex)
            {
                Console.Write(ex.ToString());
            }
        }
    }
}
