/*
 * Loads the selected month into a new MonthContentsModel stored in the subject's models, then
 * notifies its observers, which read that model from the same collection. A SelectedDateModel must
 * already be in models under its key. When a data file exists for the selected year and month, the
 * month is loaded from it, and otherwise defaults are built. The data directory is created first
 * if it is missing.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using RenviNix.Utils.Date;
using HealthyHitsujiWpf.Model.Content;
using HealthyHitsujiWpf.Model.DataBase;

namespace HealthyHitsujiWpf.ObserverPattern.Subject {
    public class GetSelectedMonthDataSubject : _AHitsujiSubject {
        public override void doMyRole() {
            try {
                this.models.Add( "MonthContentsModel",new MonthContentsModel() );

                SelectedDateModel select = ( SelectedDateModel )this.models[ "SelectedDateModel" ];
                int selectedYear         = select.SelectedDate.Year;
                int selectedMonth        = select.SelectedDate.Month;
                //既存のファイル情報を取得
                if( !Directory.Exists( MonthDataBaseFile.getDirectoryPath_AsMonthData().ToString() ) ){
                    Directory.CreateDirectory( MonthDataBaseFile.getDirectoryPath_AsMonthData().ToString() );
                    Thread.Sleep( 200 );
                }
                StringBuilder sb = MonthDataBaseFile.buildDataBaseFilePath( selectedYear, selectedMonth );
                if ( !File.Exists( sb.ToString() ) ) {
                    MonthContentsModel model = this.models[ "MonthContentsModel" ] as MonthContentsModel;
                    model.getDefaultMonthData( select.SelectedDate.Year, select.SelectedDate.Month, select.SelectedDate.Day );
                }else {
                    MonthContentsModel model = this.models[ "MonthContentsModel" ] as MonthContentsModel; 
                    model.getMonthData( sb, select.SelectedDate.Year, select.SelectedDate.Month, select.SelectedDate.Day );
                }
                // Notification happens only after the month model is filled, so observers such as
                // the XML and CSV writers see the loaded data.
                this.notify( this );
            }catch( Exception e ) {
                throw e;
            }
        }
    }
}
