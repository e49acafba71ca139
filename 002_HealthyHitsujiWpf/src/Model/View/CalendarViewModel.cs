/*
 * Calendar view model that reacts to a date selection by running a subject's work on a named
 * thread, with two observers tied to sibling view models. At construction it gets a date model
 * from the factory with a command already attached, then gives that model this class's can-run
 * test and action. The action looks up the observers' targets by name through the parent view
 * model before the thread starts.
 */
using System;
using HealthyHitsujiWpf.Model.Content;
using HealthyHitsujiWpf.Command;
using RenviNix.Utils.Thread;
using HealthyHitsujiWpf.ObserverPattern.Subject;
using HealthyHitsujiWpf.ObserverPattern.Observer;



namespace HealthyHitsujiWpf.Model.View{
	
	
	public class CalendarViewModel : _AViewModel
	{
		
		
		private SelectedDateModel calendarDate_;
        
        
		public CalendarViewModel ()
		{
			SelectedDateData = UiModelFactry.createSelectedDateModel ();
			// Gives the date model the test and the action that this view model provides.
			SelectedDateData.canExeDelegate_ = canChangeSelectedDate;
			SelectedDateData.exeDelegate_ = OnSelectedDateChanged;
		}
		
		
        
        // get/set
		//----------------------------------------------------------------
        
        public SelectedDateModel SelectedDateData 
        {
        	get{ return calendarDate_;}
        	set{ calendarDate_ = value;}
        }
        
        //----------------------------------------------------------------
        
        
        // logics
		//----------------------------------------------------------------
		 
        public bool canChangeSelectedDate ()
        {
			// A selection change is never blocked.
			return true;
        }
        
        public void OnSelectedDateChanged(){
        	try{
		        using ( PrepareThreadUtil threadPrepareUtil = new PrepareThreadUtil() ){
					ObserverPattern.Subject.GetSelectedMonthDataSubject getSelectedMonthDataSubject = new GetSelectedMonthDataSubject();
					ReflectUiEntryObserver reflectUiObserver_Entry = new ReflectUiEntryObserver();
					ReflectUiMonthDataListBoxObserver reflectUiObserver_MonthData = new ReflectUiMonthDataListBoxObserver();
					reflectUiObserver_Entry.setRefViewModel( parentVM_.getViewModelMember("EntryViewModel") );
					reflectUiObserver_MonthData.setRefViewModel( parentVM_.getViewModelMember("MonthDataListBoxViewModel") );
						// Keyed by the runtime type name of the selected-date model.
						getSelectedMonthDataSubject.models.Add( SelectedDateData.GetType().Name, SelectedDateData );
						getSelectedMonthDataSubject.addObserver ( reflectUiObserver_Entry ); 
						getSelectedMonthDataSubject.addObserver ( reflectUiObserver_MonthData );
					// Gives the thread a name and uses the subject's role method as its body; the
					// thread starts inside the using block, before the helper is disposed.
					threadPrepareUtil.prepare ("Thread-SelectDateInfo", getSelectedMonthDataSubject.doMyRole );
					threadPrepareUtil.threadStart();
				}
			}catch( Exception e ){
				// Any failure during wiring or start-up is only written to the console and is not
				// rethrown.
				Console.Write(e.ToString());
			}
        }
		
		//----------------------------------------------------------------
	}
}
