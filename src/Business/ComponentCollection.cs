using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Welririx.Core.Data;

namespace Welririx.Core.Business
{
	/// <summary>
	/// A list of components of one kind (<c>ChildMoniker</c>), selected by the values set on the
	/// collection's own data store. It loads itself when first enumerated.
	/// </summary>
	[Serializable]
	public abstract class ComponentCollection : Component, IEnumerable
	{
		private readonly List<IComponent> m_Items = new List<IComponent>();

		#region Constructors

		protected ComponentCollection()
		{
		}

		protected ComponentCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		#endregion

		protected abstract string ChildMoniker { get; }

		/// <summary>A collection loads as a whole, when it is enumerated, never column by column.</summary>
		protected override bool CanAutoLoad(string column)
		{
			return false;
		}

		public override Result LoadByKey()
		{
			return Load();
		}

		public override Result Load()
		{
			return Load(null, null, true);
		}

		/// <summary>
		/// Selects the rows whose columns equal every non-null column of this collection's data store
		/// and every entry of <paramref name="where"/>, leaving out the null record when asked.
		/// Every column is read, so <paramref name="select"/> adds nothing.
		/// </summary>
		public virtual Result Load(DBOperativeCollection select, DBOperativeCollection where, bool noNullRec)
		{
			IComponentData data = UnderlyingDataStore;
			List<string> columns = new List<string>(data.Columns).FindAll(column => !data.IsNull(column));
			List<object> values = columns.ConvertAll(column => data.GetValue(column));
			if (where != null)
			{
				columns.AddRange(where.Keys);
				values.AddRange(where.Values);
			}
			List<string> conditions = new List<string>();
			for (int index = 0; index < columns.Count; index++)
			{
				conditions.Add(columns[index] + " = @p" + index);
			}
			if (noNullRec)
			{
				conditions.Add(KeyColumns[0].ColumnName + " <> 1");
			}
			string sql = "SELECT * FROM " + m_sTableName + (conditions.Count == 0 ? "" : " WHERE " + string.Join(" AND ", conditions));
			m_Items.Clear();
			Database.Read(sql + " ORDER BY " + KeyColumns[0].ColumnName, values.ToArray(), reader =>
			{
				Component item = (Component)ServerApplication.NewComponent(ChildMoniker, this, UserInfo);
				item.ReadRecord(reader);
				m_Items.Add(item);
			});
			IsLoaded = true;
			return m_Items.Count == 0 ? Result.NoDataFound : Result.Success;
		}

		public IEnumerator GetEnumerator()
		{
			if (!IsLoaded)
			{
				Load();
			}
			return m_Items.ToArray().GetEnumerator();
		}

		/// <summary>A child that a collection creates is a new item of it.</summary>
		protected override Result GetChild(string moniker, string name, ref IComponent child, bool create)
		{
			Result result = base.GetChild(moniker, name, ref child, create);
			if (result[0].Code == RESULT_ACCESSKEYMISSING)
			{
				if (!IsLoaded)
				{
					Load();
				}
				m_Items.Add(child);
			}
			return result;
		}
	}
}
