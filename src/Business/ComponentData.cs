using System;
using System.Collections.Generic;
using System.Reflection;

namespace Welririx.Core.Business
{
	/// <summary>
	/// Where a component is in its own processing.
	/// </summary>
	public enum ComponentProcessStatus
	{
		None,
		New,
		Creating,
		Adding
	}

	/// <summary>
	/// The values that stand for "no value" in a data store.
	/// </summary>
	public static class NullDefault
	{
		public static readonly int IntDefault = 0;
		public static readonly string StringDefault = "";
		public static readonly DateTime DateTimeDefault = DateTime.MinValue;
	}

	/// <summary>
	/// The column values of a component, one public field a column, with a null flag and a dirty flag each.
	/// </summary>
	public interface IComponentData
	{
		string[] Columns { get; }
		int GetColumnIndex(string name);
		Type GetColumnType(string name);
		object GetValue(string name);
		void SetValue(string name, object value);
		bool IsNull(string name);
		bool IsDirty(string name);
		void SetNull(string name);
		void SetNotNull(string name);
		void SetDirty(string name);
		void ClearDirty();
	}

	[Serializable]
	public abstract class ComponentData<T> : IComponentData where T : ComponentData<T>
	{
		private readonly FieldInfo[] m_Fields;
		private readonly bool[] m_Null;
		private readonly bool[] m_Dirty;

		protected ComponentData(int columnCount)
		{
			List<FieldInfo> fields = new List<FieldInfo>(GetType().GetFields(BindingFlags.Public | BindingFlags.Instance));
			fields.Sort((first, second) => first.MetadataToken.CompareTo(second.MetadataToken));
			m_Fields = fields.ToArray();
			m_Null = new bool[columnCount];
			m_Dirty = new bool[columnCount];
			for (int index = 0; index < columnCount; index++)
			{
				m_Null[index] = true;
			}
		}

		public string[] Columns
		{
			get { return Array.ConvertAll(m_Fields, column => column.Name); }
		}

		/// <summary>The index of a column: its place among the store's fields, or -1.</summary>
		public virtual int GetColumnIndex(string name)
		{
			return Array.FindIndex(m_Fields, field => field.Name == name.ToUpper());
		}

		public Type GetColumnType(string name)
		{
			FieldInfo field = Field(name);
			return field == null ? null : field.FieldType;
		}

		public object GetValue(string name)
		{
			return Field(name).GetValue(this);
		}

		/// <summary>Stores a value, converted to the column's type; null or DBNull stores the null default.</summary>
		public void SetValue(string name, object value)
		{
			FieldInfo field = Field(name);
			if (value == null || value is DBNull)
			{
				value = field.FieldType == typeof(int) ? NullDefault.IntDefault
					: field.FieldType == typeof(DateTime) ? (object)NullDefault.DateTimeDefault : NullDefault.StringDefault;
			}
			else if (field.FieldType == typeof(DateTime) && value is string)
			{
				value = DateTime.Parse((string)value, System.Globalization.CultureInfo.InvariantCulture);
			}
			field.SetValue(this, Convert.ChangeType(value, field.FieldType, System.Globalization.CultureInfo.InvariantCulture));
		}

		public bool IsNull(string name)
		{
			int index = GetColumnIndex(name);
			return index < 0 || m_Null[index];
		}

		public bool IsDirty(string name)
		{
			int index = GetColumnIndex(name);
			return index >= 0 && m_Dirty[index];
		}

		public void SetNull(string name)
		{
			m_Null[GetColumnIndex(name)] = true;
		}

		public void SetNotNull(string name)
		{
			m_Null[GetColumnIndex(name)] = false;
		}

		public void SetDirty(string name)
		{
			m_Dirty[GetColumnIndex(name)] = true;
		}

		public void ClearDirty()
		{
			Array.Clear(m_Dirty, 0, m_Dirty.Length);
		}

		/// <summary>Copies the column values of one store to another.</summary>
		protected virtual void Copy(T from, T to)
		{
			foreach (FieldInfo field in m_Fields)
			{
				field.SetValue(to, field.GetValue(from));
			}
		}

		private FieldInfo Field(string name)
		{
			return Array.Find(m_Fields, field => field.Name == name.ToUpper());
		}
	}
}
