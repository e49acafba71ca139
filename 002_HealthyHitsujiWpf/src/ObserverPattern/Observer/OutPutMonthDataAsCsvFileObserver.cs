/*
 * Exports the loaded month to a CSV file that the user picks in a save dialog. The output table
 * always starts with a day column. Which other columns follow, and how each row is filled, come
 * from the two delegates. A caller must set them as a matching pair from one setter model before
 * doMyRole runs. Each day from 1 to the month's count becomes one row, and the data set is then
 * written as comma-separated text.
 */
using System;
using System.Text;
using System.Data;
using System.IO;
using RenviNix.ObserverPattern.Observer;
using RenviNix.ObserverPattern.Subject;
using RenviNix.Utils.Data;
using HealthyHitsujiWpf.Model.Content;
using HealthyHitsujiWpf.Model.DataBase;
using HealthyHitsujiWpf.ObserverPattern.Subject;

namespace HealthyHitsujiWpf.ObserverPattern.Observer {
    public class OutPutMonthDataAsCsvFileObserver : _IObserver {
        /// <summary>
        /// Adds the exported columns to the table, and it must add every column that
        /// targetFieldSelectionDelegate_ writes.
        /// </summary>
        private Action<DataTable> targetColumnSelectionDelegate_;
        private Action<DataRow, _IContentModel> targetFieldSelectionDelegate_;
        private StringBuilder filePath_;
        public Action<DataTable> targetColumnSelectionDelegate { get { return this.targetColumnSelectionDelegate_; }
                                                                 set { this.targetColumnSelectionDelegate_ = value; } }
        public Action<DataRow, _IContentModel> targetFieldSelectionDelegate { get { return this.targetFieldSelectionDelegate_; }
                                                                              set { this.targetFieldSelectionDelegate_ = value; } }
        public void doMyRole( _ASubject subj ) {
            // The directory is restored on both the accepted and the cancelled path of the dialog.
            string currentDir = Directory.GetCurrentDirectory();

            Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
            saveFileDialog.InitialDirectory = Environment.GetFolderPath( Environment.SpecialFolder.Personal );
            saveFileDialog.Filter = "CSVファイル(*.csv)|*.csv";
            saveFileDialog.Title = "CSVデータ出力先を指定してください。";
            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.FileName = "";
            // ShowDialog returns false on cancel, and in that case nothing is read or written.
            if( saveFileDialog.ShowDialog().Value == true ) {
                string fullCsvPath = saveFileDialog.FileName;
                GetSelectedMonthDataSubject subject = ( GetSelectedMonthDataSubject )subj;
                SelectedDateModel selectedDateModel = ( SelectedDateModel )subject.models[ "SelectedDateModel" ];
                MonthContentsModel monthContentsModel = ( MonthContentsModel )subject.models[ "MonthContentsModel" ];
                
                HDataSet writeDataSet = new HDataSet();
                // The table gets the month table's name so that writeCsv, which is passed that
                // same name, finds it.
                DataTable writeTable = new DataTable();
                writeDataSet.DataSetName = MonthDataBaseColumnModel.dataSetName_;
                writeTable.TableName = MonthDataBaseColumnModel.dataTableName_;
                writeDataSet.Tables.Add( writeTable );

                // The day column is added before the delegate's columns, so it is the first column
                // of each line.
                writeTable.Columns.Add( new DataColumn( MonthDataBaseColumnModel.day_ ) );
                this.targetColumnSelectionDelegate_.Invoke( writeTable );

                for( int i=1;i<=monthContentsModel.Count;i++ ) {
                    DateContentsModel dateContents = monthContentsModel.getField( i );
                    DataRow writeRow = writeTable.NewRow();
                    writeRow[ MonthDataBaseColumnModel.day_ ] = i.ToString();
                    // Fills the remaining fields of the row from that day's contents, and the row
                    // is added to the table only after it is complete.
                    this.targetFieldSelectionDelegate_.Invoke( writeRow, dateContents );
                    writeTable.Rows.Add( writeRow );
                }
                writeDataSet.writeCsv( fullCsvPath, MonthDataBaseColumnModel.dataTableName_, ',', false );
                writeDataSet.Clear();
                writeTable = null;
                writeDataSet = null;
            }
            
            // カレントディレクトリを戻す(SaveFileやOpenFileはDirectoryを勝手にいじるので)
            Directory.SetCurrentDirectory( currentDir );
        }
        public void setOutPutFilePath( StringBuilder filePath ) {
            this.filePath_ = filePath;
        }
    }
}
