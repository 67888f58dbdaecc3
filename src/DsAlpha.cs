/*
 * Builds a DataSet with one table, s1, of nine typed columns keyed on gorio1; QuizForm fills it by
 * column name and the tests look rows up with Rows.Find.
 */
namespace kanji
{
using System;
using System.Data;

public class DsAlpha : DataSet
{
	public DsAlpha ()
	{
		DataTable s1 = this.Tables.Add("s1");
		s1.Columns.Add("gorio1", typeof(int));
		s1.Columns.Add("gorio2", typeof(string));
		s1.Columns.Add("gorio3", typeof(string));
		s1.Columns.Add("gorio4", typeof(int));
		s1.Columns.Add("gorio5", typeof(int));
		s1.Columns.Add("gorio6", typeof(int));
		s1.Columns.Add("gorio7", typeof(int));
		s1.Columns.Add("gorio8", typeof(DateTime));
		s1.Columns.Add("gorio9", typeof(double));
		s1.PrimaryKey = new DataColumn[] { s1.Columns["gorio1"] };
	}

}
}
