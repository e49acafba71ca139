/*
 * Writes the selected month back to its XML data file when the month-data subject notifies it. It
 * reads the selected date, the day being edited and the loaded month from the subject's models,
 * and it rebuilds a fresh month table row by row. On the selected day, the edited day's contents
 * replace the stored ones. The file path comes from the selected year and month, so each write
 * replaces the whole month file.
 */
using System;
using System.Data;
using RenviNix.ObserverPattern.Observer;
using RenviNix.ObserverPattern.Subject;
using RenviNix.Utils.Data;
using RenviNix.Utils.Date;
using HealthyHitsujiWpf.Model.Content;
using HealthyHitsujiWpf.Model.DataBase;
using HealthyHitsujiWpf.ObserverPattern.Subject;

namespace HealthyHitsujiWpf.ObserverPattern.Observer {
    // 月間のデータを書き込みます
    public class CreateXmlFileObserver : _IObserver {
        public void doMyRole( _ASubject subj ) {
            try {
                // The as-cast leaves subject null for any other subject type, so the next line
                // throws, and the catch below reports the exception and rethrows it.
                _AHitsujiSubject subject       = subj as GetSelectedMonthDataSubject;
                SelectedDateModel select       = ( SelectedDateModel )subject.models[ "SelectedDateModel" ];
                DateContentsModel editedDay    = ( DateContentsModel )subject.models[ "DateContentsModel" ];
                MonthContentsModel monthResult = ( MonthContentsModel )subject.models[ "MonthContentsModel" ];

                HDataSet writeDataSet = new HDataSet();
                MonthDataBaseColumnModel.buildDataBaseColumn( writeDataSet );
                int year  = select.SelectedDate.Year;
                int month = select.SelectedDate.Month;
                // Days run from 1 to monthResult.Count. With the 15th selected in a 30-day month,
                // row 15 takes editedDay and the other 29 rows take the stored contents.
                for( int i=1;i <= monthResult.Count;i++ ) {
                    DateContentsModel currentDateContents = monthResult.getField( i );
                    if( i == select.SelectedDate.Day ) {
                        currentDateContents = editedDay;
                    }else {
                        currentDateContents = monthResult.getField( i );
                    }
                        
                    // A new row is made for each day from the table built by buildDataBaseColumn,
                    // and the day column holds the day number as text.
                    DataTable dataTable      = writeDataSet.Tables[ MonthDataBaseColumnModel.dataTableName_ ];
                    DataRow   dataRow        = dataTable.NewRow();
                    dataRow[MonthDataBaseColumnModel.day_]           = i.ToString();
                    dataRow[MonthDataBaseColumnModel.am_]           = currentDateContents.calAm;
                    dataRow[MonthDataBaseColumnModel.noon_]         = currentDateContents.calNoon;
                    dataRow[MonthDataBaseColumnModel.pm_]           = currentDateContents.calPm;
                    dataRow[MonthDataBaseColumnModel.other_]        = currentDateContents.calOther;
                    dataRow[MonthDataBaseColumnModel.balGrain_]     = currentDateContents.balanceGrain;
                    dataRow[MonthDataBaseColumnModel.balMeat_]      = currentDateContents.balanceMeat;
                    dataRow[MonthDataBaseColumnModel.balSeafood_]   = currentDateContents.balanceSeafood;
                    dataRow[MonthDataBaseColumnModel.balVegetable_] = currentDateContents.balanceVegetable;
                    dataRow[MonthDataBaseColumnModel.balFruit_]     = currentDateContents.balanceFruit;
                    dataRow[MonthDataBaseColumnModel.balDairy_]     = currentDateContents.balanceDairy;
                    dataRow[MonthDataBaseColumnModel.burn_]         = currentDateContents.calBurn;
                    dataRow[MonthDataBaseColumnModel.walk_]         = currentDateContents.walkCount;
                    dataRow[MonthDataBaseColumnModel.cm_]           = currentDateContents.heightCm;
                    dataRow[MonthDataBaseColumnModel.kg_]           = currentDateContents.weightKg;
                    dataRow[MonthDataBaseColumnModel.memo_]         = currentDateContents.memo;
                    dataTable.Rows.Add( dataRow );
                }
                // WriteXml creates or overwrites the file at the path for this year and month.
                writeDataSet.WriteXml( MonthDataBaseFile.buildDataBaseFilePath( year, month ).ToString() );
                writeDataSet.Clear();
                writeDataSet = null;
            }catch( Exception e ) {
                System.Console.Write( e.ToString() );
                throw;
            }
        }
    }
}
