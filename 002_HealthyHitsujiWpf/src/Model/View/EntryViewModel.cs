/*
 * This partial RootViewModel piece exposes a shared command and stores the base window.
 * EntryViewModel owns the entry DateContentsModel and wires its delegates to two methods: a
 * parse-based input check and a save routine. The save routine wraps the model's date in a
 * SelectedDateModel. It puts both models into a GetSelectedMonthDataSubject, attaches a
 * CreateXmlFileObserver and runs the subject. On success it moves the CalendarViewModel's selected
 * date to the saved day.
 */
using System;
using System.Windows;

//Model層--------------------
using HealthyHitsujiWpf.Model.Content;
using HitsujiClockLibrary;
//Observer-------------------------
using HealthyHitsujiWpf.ObserverPattern.Observer;
//Subject--------------------------
using RenviNix.ObserverPattern.Subject;
using HealthyHitsujiWpf.ObserverPattern.Subject;
using RenviNix.ObserverPattern.Observer;
using HealthyHitsujiWpf.Model.DataBase;

namespace HealthyHitsujiWpf.Model.View
{
    public partial class RootViewModel : _AViewModel
    {

        /// <summary>
        /// The backing field is static, so every RootViewModel instance reads and writes the same
        /// command object.
        /// </summary>
        private static Command.EventTemplateCommand updateDateDataCommand_;
        public Command.EventTemplateCommand UpdateDateDataCommand
        {
            get { return updateDateDataCommand_; }
            set { updateDateDataCommand_ =value; }
        }


        public void setBaseUiWindow(Window window)
        {
            BaseUiWindow = window;
        }

    }//End of Class RootViewModel

    public class EntryViewModel : _AViewModel
    {

        public String id_ = null;

        private DateContentsModel dateContentsInfo_;
        public DateContentsModel DateContentsInfo { get => dateContentsInfo_; set => dateContentsInfo_ = value; }

        public EntryViewModel()
        {
            DateContentsInfo = UiModelFactry.createDateContentsModel();

            // Both delegates read DateContentsInfo directly, so they always act on the model
            // created above.
            DateContentsInfo.canExeDelegate_ = checkNessesaryPropertyValues;
            DateContentsInfo.exeDelegate_ = updateMonthDataXmlFile;
        }
    
        //ＤＢ更新処理呼出しメソッド
        public void updateMonthDataXmlFile()
        {
            _AHitsujiSubject subj = new GetSelectedMonthDataSubject();
            _IObserver mainObs = new CreateXmlFileObserver();
            var selectedDate = UiModelFactry.createSelectedDateModel ();
            try
            {
                // Throws ArgumentOutOfRangeException for an impossible date (for example, month 2
                // with day 30). The catch then logs and shows it, and nothing is saved.
                selectedDate.SelectedDate = new System.DateTime(DateContentsInfo.Year,
                                                                DateContentsInfo.Month,
                                                                DateContentsInfo.Day);
                // Keys are runtime type names, and observers look models up by these strings
                // (ReflectUiEntryObserver reads "SelectedDateModel"). Renaming a model class
                // breaks that lookup.
                subj.models.Add(selectedDate.GetType().Name,selectedDate);
                subj.models.Add( DateContentsInfo.GetType().Name,  DateContentsInfo);
                subj.addObserver(mainObs);
                // If doMyRole throws, notifyDataBaseUpdated is skipped and the error message box
                // is shown instead.
                subj.doMyRole();

                notifyDataBaseUpdated();
            } 
            catch(Exception ex)
            {
                Console.Write(ex.ToString());
                MessageBox.Show("データを保存できませんでした。" + Environment.NewLine + ex.Message);
            }
            finally
            {
                selectedDate = null ;
                mainObs = null;
                // Empties the subject's model collection whether the save succeeded or failed.
                subj.models.Clear();
                subj = null;
            }
            return;
        }

        /// <summary>
        /// Returns true only when all six calorie and step fields parse as int and both height and
        /// weight parse as double. Null or empty text fails. For example, calAm "500" with weightKg
        /// "60.5" passes, but calAm "500kcal" fails. The parsed numbers are thrown away.
        /// </summary>
        public bool checkNessesaryPropertyValues()
        {
            int intResult = 0;
            double doubleResult = 0;

            if ( int.TryParse(DateContentsInfo.calAm, out intResult) &&
            int.TryParse(DateContentsInfo.calNoon, out intResult) &&
            int.TryParse(DateContentsInfo.calPm, out intResult) &&
            int.TryParse(DateContentsInfo.calOther, out intResult) &&
            int.TryParse(DateContentsInfo.calBurn, out intResult) &&
            int.TryParse(DateContentsInfo.walkCount, out intResult) &&
            double.TryParse(DateContentsInfo.heightCm, out doubleResult) &&
            double.TryParse(DateContentsInfo.weightKg, out doubleResult))
                return true;
            else
                return false;


        }

        /// <summary>
        /// Failures here, such as a null parentVM_, a failed cast or an impossible date, are only
        /// logged. The save that called this method still stands.
        /// </summary>
        protected void notifyDataBaseUpdated()
        {
            try
            {
                var calendarModel = (CalendarViewModel)parentVM_.getViewModelMember (typeof(CalendarViewModel).Name);
                calendarModel.SelectedDateData.SelectedDate = new System.DateTime( DateContentsInfo.Year,
                                                                                    DateContentsInfo.Month , 
                                                                                    DateContentsInfo.Day);
            }
            catch (Exception ex )
            {
                Console.Write(ex.ToString());
            }

        }

    }//End of Class Entry
}//End of Namespace HealthyHitsujiWpf.Model.View
