/*
 * Loads an XML file into a data set by filling the DAO object itself, which is also the HDataSet
 * it returns.
 */
using System.Text;
using HealthyHitsujiWpf.Model.Dao;
using System;
using System.IO;
using RenviNix.Utils.Data;

namespace HealthyHitsujiWpf.Model.Dao.Xml
{
    public class SelectMonthDataXmlDao : HDataSet, _ISelectSql
    {

        public HDataSet getData(StringBuilder xmlFilePath)
        {
            // The reader opens before the try, so a missing file throws before any cleanup; once
            // opened, it is closed in finally even when ReadXml fails.
            StreamReader sr = new StreamReader(xmlFilePath.ToString());
            try
            {
                ReadXml(sr);
                return this;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                sr.Close();
                sr.Dispose();
                sr = null;
            }
        }
    }
}
