/*
 * Contract that pairs a table's column setup with a row filler, so each implementation chooses its
 * columns and how a model fills them.
 */
using System;
using System.Data;
using System.Windows.Controls;

using RenviNix.Utils.Data;
using HealthyHitsujiWpf.Model.Dao.Xml;
using HealthyHitsujiWpf.Model.DataBase;
using HealthyHitsujiWpf.Model.Content;

namespace HealthyHitsujiWpf.Model.OutPutFileSetterModel
{
	public interface _IOutPutCsvFileSetterModel
	{
		Action<DataTable> buildColumnSelectionDelegate();
		Action<DataRow,_IContentModel> buildFieldSelectionDelegate();
	}
}
