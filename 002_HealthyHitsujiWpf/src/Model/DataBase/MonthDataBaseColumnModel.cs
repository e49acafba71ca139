/*
 * Names the data set, the table and the sixteen columns of a month's record file, and builds that
 * empty schema. MonthContentsModel reads rows by these same names, so changing a value here
 * changes which XML elements are read.
 */
using System.Data;

namespace HealthyHitsujiWpf.Model.DataBase
{
    public class MonthDataBaseColumnModel : _IDataBaseModel
    {
        public static readonly string dataSetName_ = "MONTH";
        public static readonly string dataTableName_ = "DATA";

        public static readonly string day_ = "DAY";
        public static readonly string am_ = "AM";
        public static readonly string noon_ = "NOON";
        public static readonly string pm_ = "PM";
        public static readonly string other_ = "OTHER";
        public static readonly string balGrain_ = "GRAIN";
        public static readonly string balMeat_ = "MEAT";
        public static readonly string balSeafood_ = "SEAFOOD";
        public static readonly string balVegetable_ = "VEGETABLE";
        public static readonly string balFruit_ = "FRUIT";
        public static readonly string balDairy_ = "DAIRY";
        public static readonly string burn_ = "BURN";
        public static readonly string walk_ = "WALK";
        public static readonly string cm_ = "CM";
        public static readonly string kg_ = "KG";
        public static readonly string memo_ = "MEMO";

        /// <summary>
        /// Renames the given data set to MONTH and adds one DATA table; calling it twice on the
        /// same data set throws DuplicateNameException because the table name is already taken.
        /// </summary>
        public static void buildDataBaseColumn(DataSet targetDataSet)
        {
            DataTable table = new DataTable();
            targetDataSet.DataSetName = dataSetName_;
            table.TableName = dataTableName_;

            // Columns created from a name alone are string-typed, which is why readers fetch every
            // field as text.
            table.Columns.Add(new DataColumn(day_));
            table.Columns.Add(new DataColumn(am_));
            table.Columns.Add(new DataColumn(noon_));
            table.Columns.Add(new DataColumn(pm_));
            table.Columns.Add(new DataColumn(other_));

            // The six balance columns hold True or False as text.
            table.Columns.Add(new DataColumn(balGrain_));
            table.Columns.Add(new DataColumn(balMeat_));
            table.Columns.Add(new DataColumn(balSeafood_));
            table.Columns.Add(new DataColumn(balVegetable_));
            table.Columns.Add(new DataColumn(balFruit_));
            table.Columns.Add(new DataColumn(balDairy_));

            table.Columns.Add(new DataColumn(burn_));
            table.Columns.Add(new DataColumn(walk_));

            table.Columns.Add(new DataColumn(cm_));
            table.Columns.Add(new DataColumn(kg_));

            table.Columns.Add(new DataColumn(memo_));

            targetDataSet.Tables.Add(table);
        }
    }
}
