using System.Collections.Generic;

namespace Welririx.Core.Data
{
	/// <summary>A column of a table.</summary>
	public class DBRef
	{
		public DBRef(string tableName, string columnName)
		{
			TableName = tableName;
			ColumnName = columnName;
		}

		public string TableName { get; private set; }
		public string ColumnName { get; private set; }
	}

	/// <summary>The column of a child table that holds the key of its parent table's record.</summary>
	public class DBParentLinkage
	{
		public DBParentLinkage(string foreignKeyColumn, string parentColumn, string parentTable)
		{
			ForeignKeyColumn = foreignKeyColumn;
			ParentColumn = parentColumn;
			ParentTable = parentTable;
		}

		public string ForeignKeyColumn { get; private set; }
		public string ParentColumn { get; private set; }
		public string ParentTable { get; private set; }
	}

	/// <summary>Column names and the values they must equal, added to a collection's selection.</summary>
	public class DBOperativeCollection : Dictionary<string, object>
	{
	}

	/// <summary>Foreign-key relations by name.</summary>
	public class RelationPool : Dictionary<string, CRelation>
	{
	}

	/// <summary>A foreign-key relation from one table's column to another's.</summary>
	public class CRelation
	{
		public string Name { get; set; }
		public string FromProdFamAndTable { get; set; }
		public string FromKey { get; set; }
		public string ToProdFamAndTable { get; set; }
		public string ToKey { get; set; }
		public string CommonID { get; set; }
	}
}
