using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Microsoft.Data.Sqlite;
using Welririx.Core.AccessControl;
using Welririx.Core.Data;

namespace Welririx.Core.Business
{
	/// <summary>
	/// A business object: one row of one table, held in its data store (<c>UnderlyingDataStore</c>).
	/// It reads and writes that row by its key column, loads itself when a property of a keyed,
	/// not yet loaded object is used, and keeps its child objects by name.
	/// </summary>
	[Serializable]
	public abstract class Component : IComponent, INotifyPropertyChanged
	{
		#region Result codes

		protected const long RESULT_ACCESSKEYMISSING = 30;
		private const long RESULT_REQUIREDIDMISSING = 28010;
		protected const long RESULT_INVALIDVALUE = 28011;
		private const long RESULT_NOTINDATABASE = 28012;

		#endregion

		protected string m_sTableName;
		private readonly List<DBRef> m_KeyColumns = new List<DBRef>();
		private readonly List<DBRef> m_IDColumns = new List<DBRef>();
		private readonly List<DBParentLinkage> m_ParentLinkages = new List<DBParentLinkage>();
		private readonly Dictionary<string, IComponent> m_Children = new Dictionary<string, IComponent>();

		public event PropertyChangedEventHandler PropertyChanged;

		#region Constructors

		protected Component()
		{
		}

		protected Component(SerializationInfo info, StreamingContext context)
		{
		}

		#endregion

		#region Properties

		protected List<DBRef> KeyColumns
		{
			get { return m_KeyColumns; }
		}

		protected List<DBRef> IDColumns
		{
			get { return m_IDColumns; }
		}

		protected List<DBParentLinkage> ParentLinkages
		{
			get { return m_ParentLinkages; }
		}

		public abstract string SystemLicense { get; }

		public abstract IComponentData UnderlyingDataStore { get; }

		public IAccessUser UserInfo { get; internal set; }

		public IComponent Parent { get; internal set; }

		public string MonikerName
		{
			get { return GetType().FullName; }
		}

		public virtual object PrimaryKey
		{
			get { return GetDataValue(KeyColumn); }
			set { SetDataValue(KeyColumn, value); }
		}

		public bool IsLoaded { get; protected set; }

		protected bool IsValid { get; set; }

		protected bool IsValidating { get; private set; }

		protected ComponentProcessStatus ComponentStatus { get; private set; }

		/// <summary>True for the null record, key 1, that stands for "none".</summary>
		public bool IsNullRec
		{
			get { return 1.Equals(KeyData); }
		}

		/// <summary>No table of this module carries effective dates, so every record is in effect.</summary>
		public bool IsEffective
		{
			get { return true; }
		}

		private string KeyColumn
		{
			get { return m_KeyColumns[0].ColumnName; }
		}

		private object KeyData
		{
			get { return UnderlyingDataStore.GetValue(KeyColumn); }
		}

		#endregion

		#region Data values

		public static bool IsEmptyValue(object value)
		{
			return value == null || value is DBNull || "".Equals(value) || 0.Equals(value) || DateTime.MinValue.Equals(value);
		}

		protected bool IsNull(string column)
		{
			return UnderlyingDataStore.IsNull(column);
		}

		protected bool IsDirty(string column)
		{
			return UnderlyingDataStore.IsDirty(column);
		}

		/// <summary>Reads any column of the data store.</summary>
		public virtual object GetDataValue(string name)
		{
			if (UnderlyingDataStore.GetColumnIndex(name) < 0)
			{
				return null;
			}
			if (CanAutoLoad(name))
			{
				LoadByKey();
			}
			return UnderlyingDataStore.GetValue(name);
		}

		/// <summary>Sets any column of the data store to a value of the column's type.</summary>
		public virtual Result SetDataValue(string name, object value)
		{
			IComponentData data = UnderlyingDataStore;
			Type type = data.GetColumnType(name);
			if (type == null || !type.IsInstanceOfType(value))
			{
				return new Result(RESULT_INVALIDVALUE, ResultSeverity.Error,
					LoadLocalString("Component_ErrorInvalidValue", name, type == null ? "" : type.FullName, Convert.ToString(value)));
			}
			bool isKey = name.ToUpper() == KeyColumn;
			if (!isKey && CanAutoLoad(name))
			{
				LoadByKey();
			}
			if (!value.Equals(data.GetValue(name)))
			{
				data.SetDirty(name);
				IsValid = false;
				data.SetValue(name, value);
				if (isKey)
				{
					IsLoaded = false;
					NotifyParent();
				}
				InternalOnPropertyChanged(name, value);
			}
			if (IsEmptyValue(value))
			{
				data.SetNull(name);
			}
			else
			{
				data.SetNotNull(name);
			}
			return Result.Success;
		}

		/// <summary>Marks every column null and unchanged; the subclasses first set their fields' defaults.</summary>
		public virtual void SetDefaultValues()
		{
			foreach (string column in UnderlyingDataStore.Columns)
			{
				UnderlyingDataStore.SetNull(column);
			}
			UnderlyingDataStore.ClearDirty();
		}

		protected void InternalOnPropertyChanged(string column, object value)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(column));
			}
		}

		/// <summary>Tells the parent that this child's key changed, so the parent is no longer validated.</summary>
		protected void NotifyParent()
		{
			Component parent = Parent as Component;
			if (parent != null)
			{
				parent.IsValid = false;
			}
		}

		protected string LoadLocalString(string id, params object[] args)
		{
			return ServerApplication.Strings.LoadLocalString(id, null, args);
		}

		#endregion

		#region Schema

		protected abstract Result GetTheSchemaTable(out SchemaTable oTable);

		/// <summary>No component of this module extends another component's table, so there are no columns to add.</summary>
		protected Result AppendParentClassColumnsToSchema(ref SchemaTable oTable)
		{
			return Result.Success;
		}

		#endregion

		#region Loading

		protected virtual bool CanAutoLoad(string column)
		{
			return !IsLoaded && ComponentStatus == ComponentProcessStatus.None && !IsEmptyValue(KeyData);
		}

		public virtual Result LoadByKey()
		{
			bool found = false;
			if (!IsEmptyValue(KeyData))
			{
				Database.Read("SELECT * FROM " + m_sTableName + " WHERE " + KeyColumn + " = @p0", new object[] { KeyData }, reader =>
				{
					ReadRecord(reader);
					found = true;
				});
			}
			if (!found)
			{
				return Result.NoDataFound;
			}
			m_Children.Clear();
			return Result.Success;
		}

		public virtual Result Load()
		{
			return LoadByKey();
		}

		/// <summary>Takes the values of the current row of a reader into the data store.</summary>
		internal void ReadRecord(SqliteDataReader reader)
		{
			IComponentData data = UnderlyingDataStore;
			for (int index = 0; index < reader.FieldCount; index++)
			{
				string column = reader.GetName(index);
				if (data.GetColumnIndex(column) < 0)
				{
					continue;
				}
				data.SetValue(column, reader.GetValue(index));
				if (reader.IsDBNull(index))
				{
					data.SetNull(column);
				}
				else
				{
					data.SetNotNull(column);
				}
			}
			data.ClearDirty();
			IsLoaded = true;
			IsValid = true;
		}

		#endregion

		#region Children

		/// <summary>
		/// Gives the child of that name. A child not yet held is created when <paramref name="create"/> is set;
		/// the result's first code is then 30, for the caller to give the child its key.
		/// </summary>
		protected virtual Result GetChild(string moniker, string name, ref IComponent child, bool create)
		{
			if (m_Children.TryGetValue(name, out child))
			{
				return Result.Success;
			}
			if (!create)
			{
				return Result.Success;
			}
			child = (IComponent)ServerApplication.NewComponent(moniker, this, UserInfo);
			m_Children[name] = child;
			return new Result(RESULT_ACCESSKEYMISSING, ResultSeverity.Warning, "The key of " + name + " is to be given.");
		}

		protected Result GetChild(string moniker, string name, out IComponent child)
		{
			child = null;
			return GetChild(moniker, name, ref child, true);
		}

		protected void SetChild(string moniker, string name, IComponent child)
		{
			m_Children[name] = child;
		}

		protected void RemoveChild(string moniker, string name)
		{
			m_Children.Remove(name);
		}

		#endregion

		#region Checks

		protected virtual Result CheckAllRequired()
		{
			return Result.Success;
		}

		protected virtual Result CheckChildrenInDatabase()
		{
			return Result.Success;
		}

		/// <summary>A record is identified by its key, or else by all of its ID columns.</summary>
		public Result CheckRequiredIDs()
		{
			Result result = Result.Success;
			if (IsEmptyValue(KeyData))
			{
				foreach (DBRef column in m_IDColumns)
				{
					if (IsNull(column.ColumnName))
					{
						result = result.Add(new Result(RESULT_REQUIREDIDMISSING, ResultSeverity.Error,
							LoadLocalString("Component_ErrorRequired", column.ColumnName, GetType().Name)));
					}
				}
			}
			return result;
		}

		public Result CheckInDatabase()
		{
			object count = Database.Scalar("SELECT COUNT(*) FROM " + m_sTableName + " WHERE " + KeyColumn + " = @p0", KeyData);
			if (Convert.ToInt64(count) > 0)
			{
				return Result.Success;
			}
			return new Result(RESULT_NOTINDATABASE, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidRecord", GetType().Name));
		}

		private Result Validate()
		{
			IsValidating = true;
			try
			{
				Result result = CheckAllRequired();
				if (result.IsSuccess)
				{
					result = result.Add(CheckChildrenInDatabase());
				}
				IsValid = result.IsSuccess;
				return result;
			}
			finally
			{
				IsValidating = false;
			}
		}

		#endregion

		#region Storing

		public virtual Result Add()
		{
			return AddInternal();
		}

		public virtual Result Update()
		{
			return UpdateInternal();
		}

		public virtual Result Delete()
		{
			return DeleteInternal();
		}

		/// <summary>
		/// Gives the record a new key from its key generator, checks it, and inserts its non-null columns.
		/// On failure the key is taken back and nothing is stored.
		/// </summary>
		protected Result AddInternal()
		{
			IComponentData data = UnderlyingDataStore;
			SchemaTable table;
			Result result = GetTheSchemaTable(out table);
			if (!result.IsSuccess)
			{
				return result;
			}
			ComponentStatus = ComponentProcessStatus.Adding;
			try
			{
				SetKey(Database.NextKey(table.Columns[KeyColumn].RefTable));
				result = Validate();
				if (result.IsSuccess)
				{
					List<string> columns = new List<string>(data.Columns).FindAll(column => !data.IsNull(column));
					int rowCount;
					result = result.Add(Database.Execute("INSERT INTO " + m_sTableName + " (" + string.Join(", ", columns) + ") VALUES ("
						+ string.Join(", ", columns.ConvertAll(column => "@p" + columns.IndexOf(column))) + ")",
						out rowCount, columns.ConvertAll(column => data.GetValue(column)).ToArray()));
				}
				if (!result.IsSuccess)
				{
					SetKey(NullDefault.IntDefault);
					return result;
				}
				data.ClearDirty();
				IsLoaded = true;
				return result;
			}
			finally
			{
				ComponentStatus = ComponentProcessStatus.None;
			}
		}

		/// <summary>Checks the record and writes its changed columns.</summary>
		protected Result UpdateInternal()
		{
			IComponentData data = UnderlyingDataStore;
			Result result = Validate();
			List<string> columns = new List<string>(data.Columns).FindAll(column => data.IsDirty(column) && column != KeyColumn);
			if (!result.IsSuccess || columns.Count == 0)
			{
				return result;
			}
			List<object> values = columns.ConvertAll(column => data.IsNull(column) ? null : data.GetValue(column));
			values.Add(KeyData);
			int rowCount;
			result = result.Add(Database.Execute("UPDATE " + m_sTableName + " SET "
				+ string.Join(", ", columns.ConvertAll(column => column + " = @p" + columns.IndexOf(column)))
				+ " WHERE " + KeyColumn + " = @p" + columns.Count, out rowCount, values.ToArray()));
			if (result.IsSuccess)
			{
				data.ClearDirty();
				if (rowCount == 0)
				{
					result = result.Add(Result.NoDataFound);
				}
			}
			return result;
		}

		protected Result DeleteInternal()
		{
			int rowCount;
			Result result = Database.Execute("DELETE FROM " + m_sTableName + " WHERE " + KeyColumn + " = @p0", out rowCount, KeyData);
			if (result.IsSuccess && rowCount == 0)
			{
				result = result.Add(Result.NoDataFound);
			}
			return result;
		}

		private void SetKey(int key)
		{
			UnderlyingDataStore.SetValue(KeyColumn, key);
			if (IsEmptyValue(key))
			{
				UnderlyingDataStore.SetNull(KeyColumn);
			}
			else
			{
				UnderlyingDataStore.SetNotNull(KeyColumn);
			}
		}

		#endregion

		#region Transactions

		/// <summary>Opens a savepoint of that name; savepoints nest.</summary>
		public Result BeginTransaction(string savePoint)
		{
			int rowCount;
			return Database.Execute("SAVEPOINT " + Database.Quote(savePoint), out rowCount);
		}

		public Result CommitTransaction(string savePoint)
		{
			int rowCount;
			return Database.Execute("RELEASE " + Database.Quote(savePoint), out rowCount);
		}

		public Result RollBackTransaction(string savePoint)
		{
			int rowCount;
			return Database.Execute("ROLLBACK TO " + Database.Quote(savePoint) + "; RELEASE " + Database.Quote(savePoint), out rowCount);
		}

		#endregion
	}
}
