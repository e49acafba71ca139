/*
 * Supplies a pair of delegates for primary data. One adds height and weight columns to a table.
 * The other copies those two values from a date-contents model into a row.
 */
using System;
using System.Data;
using HealthyHitsujiWpf.Model.Content;
using HealthyHitsujiWpf.Model.DataBase;

namespace HealthyHitsujiWpf.Model.OutPutFileSetterModel
{
	public class PrimaryDataSetterModel : _IOutPutCsvFileSetterModel
	{
		static private Action<DataTable> colSelectiondelegate_;
		static private Action<DataRow,_IContentModel> fieldSelectiondelegate_;
		public PrimaryDataSetterModel ()
		{
		}
		
		public Action<DataTable> buildColumnSelectionDelegate()
		{
			return delegate(DataTable table){
				    									table.Columns.Add( new DataColumn( MonthDataBaseColumnModel.cm_ ) );
                										table.Columns.Add( new DataColumn( MonthDataBaseColumnModel.kg_ ) );
			    };
		}
		
		
		public Action<DataRow,_IContentModel> buildFieldSelectionDelegate()
		{
			return delegate(DataRow row,_IContentModel model){
			
														// The cast throws if the model is not a
														// DateContentsModel. The row must belong to a table
														// that already has the columns added by the column
														// delegate.
														DateContentsModel dateModel = (DateContentsModel)model;
														row[MonthDataBaseColumnModel.cm_]				= dateModel.heightCm;
														row[MonthDataBaseColumnModel.kg_]				= dateModel.weightKg;
													};
		}
	}

}
