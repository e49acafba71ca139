/*
 * Supplies the CSV export with a pair of delegates for the six balance fields: one adds their
 * columns to the output table, and the other copies a day's values into a row. The column delegate
 * has to run on the table before any row is filled, since the row indexer looks columns up by
 * name.
 */
using System.Data;
using HealthyHitsujiWpf.Model.Content;
using HealthyHitsujiWpf.Model.DataBase;

namespace HealthyHitsujiWpf.Model.OutPutFileSetterModel {
    public class BalanceDataSetterModel : _IOutPutCsvFileSetterModel {
        public System.Action<DataTable> buildColumnSelectionDelegate() {
            return delegate( DataTable table )  {
                // Columns are added in this order, which is the order they take after the day
                // column that the exporting observer adds first.
                table.Columns.Add( new DataColumn( MonthDataBaseColumnModel.balGrain_ ) );
                table.Columns.Add( new DataColumn( MonthDataBaseColumnModel.balMeat_ ) );
                table.Columns.Add( new DataColumn( MonthDataBaseColumnModel.balSeafood_ ) );
                table.Columns.Add( new DataColumn( MonthDataBaseColumnModel.balVegetable_ ) );
                table.Columns.Add( new DataColumn( MonthDataBaseColumnModel.balFruit_ ) );
                table.Columns.Add( new DataColumn( MonthDataBaseColumnModel.balDairy_ ) );
            };
        }

        public System.Action<DataRow, _IContentModel> buildFieldSelectionDelegate() {
            return delegate( DataRow row, _IContentModel model )  {
                // The model must be a DateContentsModel, or the cast throws InvalidCastException.
                DateContentsModel dateModel = ( DateContentsModel )model;
                row[MonthDataBaseColumnModel.balGrain_]     = dateModel.balanceGrain;
                row[MonthDataBaseColumnModel.balMeat_]      = dateModel.balanceMeat;
                row[MonthDataBaseColumnModel.balSeafood_]   = dateModel.balanceSeafood;
                row[MonthDataBaseColumnModel.balVegetable_] = dateModel.balanceVegetable;
                row[MonthDataBaseColumnModel.balFruit_]     = dateModel.balanceFruit;
                row[MonthDataBaseColumnModel.balDairy_]     = dateModel.balanceDairy;
            };
        }
    }
}
