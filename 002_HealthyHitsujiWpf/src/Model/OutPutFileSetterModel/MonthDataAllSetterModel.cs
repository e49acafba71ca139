/*
 * Supplies the CSV export with delegates covering every stored day field except the day number,
 * which the caller adds itself. The column delegate lays out the table, and the field delegate
 * fills one row per day from a DateContentsModel. The column order here fixes the output order:
 * four calorie fields, six balance flags, then burn, walk, height, weight and memo. Both delegates
 * must name the same set of columns, because writing a row value to a column that was never added
 * fails.
 */
using System.Data;
using HealthyHitsujiWpf.Model.Content;
using HealthyHitsujiWpf.Model.DataBase;

namespace HealthyHitsujiWpf.Model.OutPutFileSetterModel {
    public class MonthDataAllSetterModel : _IOutPutCsvFileSetterModel{
        public System.Action<DataTable> buildColumnSelectionDelegate() {
            // The calorie and balance groups match those of CalorieDataSetterModel and
            // BalanceDataSetterModel, except that burn comes after the balance columns here.
            return delegate( DataTable table )  {
                table.Columns.Add( new DataColumn( MonthDataBaseColumnModel.am_ ) );
                table.Columns.Add( new DataColumn( MonthDataBaseColumnModel.noon_ ) );
                table.Columns.Add( new DataColumn( MonthDataBaseColumnModel.pm_ ) );
                table.Columns.Add( new DataColumn( MonthDataBaseColumnModel.other_ ) );
                
                table.Columns.Add( new DataColumn( MonthDataBaseColumnModel.balGrain_ ) );
                table.Columns.Add( new DataColumn( MonthDataBaseColumnModel.balMeat_ ) );
                table.Columns.Add( new DataColumn( MonthDataBaseColumnModel.balSeafood_ ) );
                table.Columns.Add( new DataColumn( MonthDataBaseColumnModel.balVegetable_ ) );
                table.Columns.Add( new DataColumn( MonthDataBaseColumnModel.balFruit_ ) );
                table.Columns.Add( new DataColumn( MonthDataBaseColumnModel.balDairy_ ) );
                
                table.Columns.Add( new DataColumn( MonthDataBaseColumnModel.burn_ ) );
                table.Columns.Add( new DataColumn( MonthDataBaseColumnModel.walk_ ) );
                table.Columns.Add( new DataColumn( MonthDataBaseColumnModel.cm_ ) );
                table.Columns.Add( new DataColumn( MonthDataBaseColumnModel.kg_ ) );
                table.Columns.Add( new DataColumn( MonthDataBaseColumnModel.memo_ ) );
            };
        }

        public System.Action<DataRow, _IContentModel> buildFieldSelectionDelegate() {
            return delegate( DataRow row, _IContentModel model )  {
                // The cast throws InvalidCastException for any other content model.
                DateContentsModel dateModel = ( DateContentsModel )model;
                // Assignment order does not affect the output, since each value goes to its column
                // by name.
                row[MonthDataBaseColumnModel.am_]           = dateModel.calAm;
                row[MonthDataBaseColumnModel.noon_]         = dateModel.calNoon;
                row[MonthDataBaseColumnModel.pm_]           = dateModel.calPm;
                row[MonthDataBaseColumnModel.other_]        = dateModel.calOther;
                row[MonthDataBaseColumnModel.balGrain_]     = dateModel.balanceGrain;
                row[MonthDataBaseColumnModel.balMeat_]      = dateModel.balanceMeat;
                row[MonthDataBaseColumnModel.balSeafood_]   = dateModel.balanceSeafood;
                row[MonthDataBaseColumnModel.balVegetable_] = dateModel.balanceVegetable;
                row[MonthDataBaseColumnModel.balFruit_]     = dateModel.balanceFruit;
                row[MonthDataBaseColumnModel.balDairy_]     = dateModel.balanceDairy;
                row[MonthDataBaseColumnModel.burn_]         = dateModel.calBurn;
                row[MonthDataBaseColumnModel.walk_]         = dateModel.walkCount;
                row[MonthDataBaseColumnModel.cm_]           = dateModel.heightCm;
                row[MonthDataBaseColumnModel.kg_]           = dateModel.weightKg;
                row[MonthDataBaseColumnModel.memo_]         = dateModel.memo;
            };
        }
    }
}
