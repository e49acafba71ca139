/*
 * Extends DataSet to load a delimited text file into a new DataTable and write a table back out.
 * readCsv splits every line on the separator, finds the widest line, and adds a table named after
 * the current table count. It then builds that many columns named by index and one row per line,
 * padding short lines with DBNull. writeCsv joins each row's values with the separator, optionally
 * preceded by a line of column names.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace RenviNix.Utils.Data
{
    public class HDataSet : DataSet
    {
        /// <summary>
        /// csv読み込んで、DataSetで保持する。
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="separator">区切り文字</param>
        /// <param name="encoding">エンコード</param>
        public void readCsv(string filePath, char separator, string encoding)
        {
            try
            {
                // Starts at 1 so an empty file still yields a table with one column and no rows.
                int maxColumnNum = 1;
                List<string[]> datas = new List<string[]>();
                var lines = File.ReadAllLines(filePath, Encoding.GetEncoding(encoding));
                foreach (string line in lines)
                {
                    // The split does no quote handling, so a separator inside quotes also splits
                    // the field.
                    var fields = line.Split(separator);
                    if (maxColumnNum < fields.Length)
                    {
                        maxColumnNum = fields.Length;
                    }
                    datas.Add(fields);
                }
                // On a fresh DataSet the first file becomes table "0" and the second "1"; callers
                // pass this name to writeCsv.
                string tableName = Tables.Count.ToString();
                Tables.Add(new DataTable(tableName));
                this.buildColumn(tableName, maxColumnNum);
                this.buildFields(datas, tableName, maxColumnNum);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// DataTableのカラムを作る。
        /// </summary>
        /// <param name="targetTableName">DataTable名</param>
        /// <param name="columnMaxSize">カラムサイズ</param>
        protected void buildColumn(string targetTableName, int columnMaxSize)
        {
            try
            {
                for (int col_ind = 0; col_ind < columnMaxSize; col_ind++)
                {
                    // Column names are zero-based indexes; a widest line of 3 fields gives columns
                    // "0", "1" and "2".
                    Tables[targetTableName].Columns.Add(new DataColumn(col_ind.ToString()));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// DataTableの行を作る。
        /// </summary>
        protected void buildFields(List<string[]> records, string targetTableName, int columnMaxSize)
        {
            try
            {
                foreach (string[] record in records)
                {
                    DataRow newRow = Tables[targetTableName].NewRow();
                    for (int index = 0; index < columnMaxSize; index++)
                    {
                        // With 3 columns, the line "a,b" fills "a", "b" and DBNull.
                        newRow[index] = index < record.Length ? (object)record[index] : DBNull.Value;
                    }
                    Tables[targetTableName].Rows.Add(newRow);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// CSVに書き込む。
        /// </summary>
        public void writeCsv(string filePath, string tableNameHavingData, char separator, bool columnsWrite)
        {
            try
            {
                var dt = Tables[tableNameHavingData];
                List<string> results = new List<string>();
                if (columnsWrite)
                {
                    // The header holds the index names from buildColumn, not a header line of the
                    // source file, which readCsv stored as an ordinary row.
                    results.Add(string.Join(separator.ToString(), dt.Columns.Cast<DataColumn>().Select(column => column.ColumnName)));
                }
                foreach (DataRow row in Tables[tableNameHavingData].Rows)
                {
                    // DBNull converts to an empty string here; the separator stands between fields.
                    results.Add(string.Join(separator.ToString(), row.ItemArray));
                }
                // WriteAllLines writes UTF-8 without a byte-order mark whatever encoding readCsv
                // used, and overwrites an existing file.
                File.WriteAllLines(filePath, results.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
