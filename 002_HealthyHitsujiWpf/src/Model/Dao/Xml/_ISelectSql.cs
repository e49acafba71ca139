/*
 * Contract for loading an HDataSet from the file at a given path.
 */
using System.Text;
using System.Xml;
using RenviNix.Utils.Data;

namespace HealthyHitsujiWpf.Model.Dao.Xml
{
	interface _ISelectSql
	{
		HDataSet getData(StringBuilder filePath);
	}
}
