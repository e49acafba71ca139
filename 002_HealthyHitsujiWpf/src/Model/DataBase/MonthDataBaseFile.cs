/*
 * Works out where the month data files live: a fixed chain of folders under the user's personal
 * folder, with one XML file for each year and month plus a single temporary XML file in the same
 * folder. Each call returns a new StringBuilder, so a caller can append to its builder without
 * changing any other caller's path.
 */
using System;
using System.Text;

namespace HealthyHitsujiWpf.Model.DataBase
{
	public class MonthDataBaseFile : _IDataBaseModel
	{
		public static readonly string  HitsujiDirectory_  = "HITSUJIs";
		public static readonly string  AppDirectory_      = "HealthyHitsuji";
		public static readonly string    MonthDataDirectory_    = "MONTH_DATA";
		
		public static readonly string CsvFileName_AsCalorieDataOutPut = "CALORIE";
		public static readonly string CsvFileName_AsBalanceDataOutPut = "BALANCE";
		public static readonly string CsvFileName_AsPrimaryDataOutPut = "PRIMARY";
		
		public static readonly string CsvFileName_AsAllDataOutPut = "MONTH";

		
		//ReadOnly
		//--------------------------------------------------------------
		public static StringBuilder getDirectoryPath_AsMonthData()
		{
			// Every folder name is followed by a backslash, including the last one, so a file name
			// can be appended directly.
			return new StringBuilder( Environment.GetFolderPath( System.Environment.SpecialFolder.Personal ) )
											.Append( "\\" )
											.Append( HitsujiDirectory_ )
											.Append( "\\" )
											.Append( AppDirectory_ )
											.Append( "\\" )
											.Append( MonthDataDirectory_ )
											.Append( "\\" );
		}
		
		static public StringBuilder buildDataBaseFilePath( int year, int month )
		{
			// The year is zero-padded to four digits and the month to two; for example, year 5 and
			// month 9 give a path ending in 000509.xml.
			return new StringBuilder( getDirectoryPath_AsMonthData().ToString() )
											.Append( year.ToString( "0000" ) )
											.Append( month.ToString( "00" ) )
											.Append( ".xml" );
		}
		
		static public StringBuilder buildTempDataBaseFile()
		{
			// The temporary file always has the same name, TEMP.xml, in the month-data folder.
			return new StringBuilder( getDirectoryPath_AsMonthData().ToString() )
											.Append( "TEMP" )
											.Append( ".xml" );
		}
	}
}
