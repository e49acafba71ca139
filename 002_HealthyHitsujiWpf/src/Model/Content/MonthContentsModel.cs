/*
 * Builds a month of per-day records as a list of DateContentsModel items, either from an XML file
 * or as zero-filled defaults, and looks one up by day. getMonthData reads the file through
 * SelectMonthDataXmlDao, turns each row of its DATA table into one item and appends it. It reads
 * every column, including numbers and flags, as a string. getDefaultMonthData instead appends one
 * blank item per day. Both methods only append, so the list must be empty before either is called,
 * or entries for a day are duplicated. getField then finds an item by the text of its DateId.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using RenviNix.Utils.Data;
using RenviNix.Utils.Date;
using HealthyHitsujiWpf.Command;
using HealthyHitsujiWpf.Model.Dao.Xml;
using HealthyHitsujiWpf.Model.DataBase;

namespace HealthyHitsujiWpf.Model.Content
{
    /// <summary>
    /// The list holds the day items directly, and getField treats every element as a
    /// DateContentsModel, so adding any other _IContentModel type makes its loop throw
    /// InvalidCastException.
    /// </summary>
    public class MonthContentsModel : List<_IContentModel>, _IContentModel
    {
        public DateContentsModel getField(int dayIndex)
        {
            // Starts with a fresh factory model, so a day with no entry gives an empty model
            // rather than null.
            DateContentsModel model = UiModelFactry.createDateContentsModel();
            try
            {
                foreach (DateContentsModel it in this)
                {
                    // The match is on text: dayIndex 5 matches a DateId of "5" but not "05", so
                    // DateId must hold the day number without leading zeros.
                    if (it.DateId.Equals(dayIndex.ToString()))
                    {
                        model = it;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return model;
        }

        /// <summary>
        /// D∙Ł«Ś©ó╝¨«ßü[«┐«─«╝«╣é¬╔ŌÄ”éŻéŲüAö½÷ÉÅoŚ═é╣éŖé┴╗vé╔Å╣ŹĀé╣éŖéŲüA¼┤é²é╣éŖÅoŚ═éĘéķüBół
        /// </summary>
        public void getMonthData(StringBuilder dataBaseFilePath, int year, int month, int day)
        {
            try
            {
                // XML/é¬█Æé▌╣×éŌé¬éŲüAm█}ōmºmv┬Ā/é▀ŗš╗sé╦PģręUé┘é®é²éĄé─║Ń┬ķé¬╔Ų
                HDataSet ds = new SelectMonthDataXmlDao().getData(dataBaseFilePath);
                // The table is found by the name DATA; if the file has no such table, the indexer
                // yields null and reading its rows throws.
                DataTable refTable = ds.Tables[MonthDataBaseColumnModel.dataTableName_];
                foreach (DataRow it in refTable.Rows)//É¶éĄüAeéŪü[é┐ŚDé╔ź▌ź═║Ń┬ķé╣éķüBół
                {
                    DateContentsModel addModel = UiModelFactry.createDateContentsModelAsMonthDataMember(); 
                    addModel.Year = year;//ö~é═é▐é┐é½­Ģ¼éÓé╣┬ĪéŲüA½ŻÆl█}ōmé╣éķ
                    addModel.Month = month;//ö~é═é▐é┐é½­Ģ¼éÓé╣┬ĪéŲüA½ŻÆl█}ōmé╣éķ
                    // DAY must hold a plain integer, or int.Parse throws FormatException.
                    addModel.Day = int.Parse(it.Field<string>(MonthDataBaseColumnModel.day_));
                    // Throws ArgumentOutOfRangeException when the day does not exist in that
                    // month, such as DAY 31 with month 4. The slashes in the format are the
                    // current culture's date separator.
                    addModel.SelectedDateLabel = new DateTime(addModel.Year, addModel.Month, addModel.Day).ToString("yyyy/MM/dd");
                    addModel.DateId = it.Field<string>(MonthDataBaseColumnModel.day_);
                    addModel.calAm = it.Field<string>(MonthDataBaseColumnModel.am_);
                    addModel.calNoon = it.Field<string>(MonthDataBaseColumnModel.noon_);
                    addModel.calPm = it.Field<string>(MonthDataBaseColumnModel.pm_);
                    addModel.calOther = it.Field<string>(MonthDataBaseColumnModel.other_);
                    addModel.calBurn = it.Field<string>(MonthDataBaseColumnModel.burn_);
                    // Each balance flag must read True or False in any letter case; other text
                    // throws FormatException, and an empty cell comes back as null and throws
                    // ArgumentNullException.
                    addModel.balanceGrain = Boolean.Parse(it.Field<string>(MonthDataBaseColumnModel.balGrain_));
                    addModel.balanceMeat = Boolean.Parse(it.Field<string>(MonthDataBaseColumnModel.balMeat_));
                    addModel.balanceSeafood = Boolean.Parse(it.Field<string>(MonthDataBaseColumnModel.balSeafood_));
                    addModel.balanceVegetable = Boolean.Parse(it.Field<string>(MonthDataBaseColumnModel.balVegetable_));
                    addModel.balanceFruit = Boolean.Parse(it.Field<string>(MonthDataBaseColumnModel.balFruit_));
                    addModel.balanceDairy = Boolean.Parse(it.Field<string>(MonthDataBaseColumnModel.balDairy_));
                    // Walk count, height and weight stay as unparsed text.
                    addModel.walkCount = it.Field<string>(MonthDataBaseColumnModel.walk_);
                    addModel.heightCm = it.Field<string>(MonthDataBaseColumnModel.cm_);
                    addModel.weightKg = it.Field<string>(MonthDataBaseColumnModel.kg_);
                    addModel.memo = it.Field<string>(MonthDataBaseColumnModel.memo_);
                    Add(addModel);
                }

                //DISPOSE
                refTable.Rows.Clear();
                // The items hold copied values, so the loaded rows and table are cleared from the
                // data set once copying is done.
                refTable.Clear();
                refTable = null;
                ds.Tables.Remove(MonthDataBaseColumnModel.dataTableName_);
                ds.Tables.Clear();
                ds.Clear();
                ds = null;
            }
            catch (Exception e)
            {
                // Logged and rethrown; rows read before the failing one stay in the list.
                Console.Write(e.ToString());
                throw e;
            }
            finally
            {
            }
        }

        /// <summary>
        /// ō·ŗ├é╠ź─ü[ź½Ź«é╔▓ųé│é╣éķüBöŚ
        /// </summary>
        public void getDefaultMonthData(int year, int month, int day)
        {
            try
            {
                // Runs from day 1 up to the count getDateCount returns; a count larger than the
                // month's real length makes the DateTime constructor throw partway through.
                for (int i = 1; i <= HDateCountUtil.getDateCount(year, month); i++)
                {
                    DateContentsModel addModel = UiModelFactry.createDateContentsModelAsMonthDataMember();
                    addModel.Year = year;//ö~é═é▐é┐é½­Ģ¼éÓé╣┬ĪéŲüA½ŻÆl█}ōmé╣éķ
                    addModel.Month = month;//ö~é═é▐é┐é½­Ģ¼éÓé╣┬ĪéŲüA½ŻÆl█}ōmé╣éķ
                    addModel.Day = i;//ö~é═é▐é┐é½­Ģ¼éÓé╣┬ĪéŲüA½ŻÆl█}ōmé╣éķ
                    addModel.SelectedDateLabel = new DateTime(addModel.Year, addModel.Month, addModel.Day).ToString("yyyy/MM/dd");
                    // Unpadded, the same form getField compares against.
                    addModel.DateId = i.ToString();
                    // Defaults are strings in the same form getMonthData reads from the file.
                    addModel.calAm = "0";
                    addModel.calNoon = "0";
                    addModel.calPm = "0";
                    addModel.calOther = "0";
                    addModel.calBurn = "0";
                    addModel.balanceGrain = false;
                    addModel.balanceMeat = false;
                    addModel.balanceSeafood = false;
                    addModel.balanceVegetable = false;
                    addModel.balanceFruit = false;
                    addModel.balanceDairy = false;
                    addModel.walkCount = "0";
                    addModel.heightCm = "0.0";
                    addModel.weightKg = "0.0";
                    addModel.memo = "";
                    Add(addModel);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
