using System;
using System.Collections.Generic;

namespace Welririx.Core.Data
{
	[Flags]
	public enum TableType
	{
		Master = 1,
		TableSingle = 2,
		UserAttribute = 4,
		Demographics = 8
	}

	/// <summary>
	/// The description of one table: its columns, primary key and unique constraint.
	/// </summary>
	public class SchemaTable
	{
		public string Name { get; set; }
		public string Owner { get; set; }
		public string CommonID { get; set; }
		public string ProductFamily { get; set; }
		public string Moniker { get; set; }
		public bool HasNullRec { get; set; }
		public TableType TableType { get; set; }
		public Dictionary<string, SchemaColumn> Columns { get; } = new Dictionary<string, SchemaColumn>();
		public List<string> UniqueConstraintColl { get; } = new List<string>();
		public List<string> PrimaryKeyColl { get; } = new List<string>();

		/// <summary>The schema of a table that the framework itself keeps: its name, moniker and key column, whose key generator is ZEQ_ and the table's name.</summary>
		internal static SchemaTable Keyed(string name, string moniker, string keyColumn)
		{
			SchemaTable table = new SchemaTable();
			table.Name = name;
			table.Moniker = moniker;
			SchemaColumn key = new SchemaColumn();
			key.Name = keyColumn;
			key.DataType = "I";
			key.Key = "PRIMARY";
			key.RefTable = "ZEQ_" + name;
			table.Columns.Add(keyColumn, key);
			table.PrimaryKeyColl.Add(keyColumn);
			return table;
		}
	}

	/// <summary>
	/// The description of one column. <c>RefTable</c> of a primary key column names its key generator.
	/// </summary>
	public class SchemaColumn
	{
		public string Name { get; set; }
		public string CommonID { get; set; }
		public string DataType { get; set; }
		public string DefaultValue { get; set; }
		public string Key { get; set; }
		public string RefTable { get; set; }
		public string FKey { get; set; }
		public string FKeyAsCommonID { get; set; }
		public string FKeyColName { get; set; }
		public SchemaTable ParentObject { get; set; }
		public int Length { get; set; }
		public int UseSearchOrder { get; set; }
		public int ShowSearchOrder { get; set; }
		public bool HasCheckConstraint { get; set; }
	}
}
