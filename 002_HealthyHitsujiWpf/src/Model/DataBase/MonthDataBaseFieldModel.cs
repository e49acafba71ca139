/*
 * Seeds the month table of a data set with one default row per day, numbered from 1 to dateCount.
 * Each row has its numeric fields set to "0", its six balance flags set to false and its memo
 * empty.
 */
using System.Data;
using HealthyHitsujiWpf.Model.Content;

namespace HealthyHitsujiWpf.Model.DataBase {
    public class MonthDataBaseFieldModel : _IDataBaseModel {
        public static void buildDefaultData( DataSet targetDataSet, int dateCount ) {
            // A dateCount of 0 or less adds no rows, and 30 adds rows for days "1" through "30".
            for( int i=1;i <= dateCount;i++ ) {
                // The data set must already contain this table and every column named below, or
                // the lookup or a column assignment fails.
                DataTable targetDataTable = targetDataSet.Tables[ MonthDataBaseColumnModel.dataTableName_ ];
                DataRow row = targetDataTable.NewRow();
                row[ MonthDataBaseColumnModel.day_ ] = i.ToString();
                row[ MonthDataBaseColumnModel.am_ ]  = "0";
                row[ MonthDataBaseColumnModel.noon_ ] = "0";
                row[ MonthDataBaseColumnModel.pm_ ] = "0";
                row[ MonthDataBaseColumnModel.other_ ]  = "0";
                row[ MonthDataBaseColumnModel.balGrain_ ] = false;
                row[ MonthDataBaseColumnModel.balMeat_ ] = false;
                row[ MonthDataBaseColumnModel.balSeafood_ ] = false;
                row[ MonthDataBaseColumnModel.balVegetable_ ] = false;
                row[ MonthDataBaseColumnModel.balFruit_ ] = false;
                row[ MonthDataBaseColumnModel.balDairy_ ]  = false;
                row[ MonthDataBaseColumnModel.burn_ ] = "0";
                row[ MonthDataBaseColumnModel.walk_ ] = "0";
                row[ MonthDataBaseColumnModel.cm_ ] = "0";
                row[ MonthDataBaseColumnModel.kg_ ]  = "0";
                row[ MonthDataBaseColumnModel.memo_ ] = "";
                targetDataTable.Rows.Add( row );
            }
        }
    }
}
