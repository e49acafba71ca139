/*
 * Supplies the CSV export with a pair of delegates for the am, noon, pm, other and burn calorie
 * fields: one adds their columns, and the other copies a day's values into a row built on those
 * columns.
 */
using System.Data;
using HealthyHitsujiWpf.Model.Content;
using HealthyHitsujiWpf.Model.DataBase;

namespace HealthyHitsujiWpf.Model.OutPutFileSetterModel {
    public class CalorieDataSetterModel : _IOutPutCsvFileSetterModel {
        public System.Action<DataTable> buildColumnSelectionDelegate() {
            return delegate( DataTable table )  {
                table.Columns.Add( new DataColumn( MonthDataBaseColumnModel.am_ ) );
                table.Columns.Add( new DataColumn( MonthDataBaseColumnModel.noon_ ) );
                table.Columns.Add( new DataColumn( MonthDataBaseColumnModel.pm_ ) );
                table.Columns.Add( new DataColumn( MonthDataBaseColumnModel.other_ ) );
                table.Columns.Add( new DataColumn( MonthDataBaseColumnModel.burn_ ) );
            };
        }

        public System.Action<DataRow, _IContentModel> buildFieldSelectionDelegate() {
            return delegate( DataRow row, _IContentModel model )  {
                // Throws InvalidCastException unless the model is a DateContentsModel, and every
                // column set here must first have been added by the column delegate.
                DateContentsModel dateModel = ( DateContentsModel )model;
                row[MonthDataBaseColumnModel.am_]    = dateModel.calAm;
                row[MonthDataBaseColumnModel.noon_]  = dateModel.calNoon;
                row[MonthDataBaseColumnModel.pm_]    = dateModel.calPm;
                row[MonthDataBaseColumnModel.other_] = dateModel.calOther;
                row[MonthDataBaseColumnModel.burn_]  = dateModel.calBurn;
            };
        }
    }
}
