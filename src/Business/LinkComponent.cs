using System;
using System.Runtime.Serialization;

namespace Welririx.Core.Business
{
	/// <summary>
	/// A record that links another record to the one it hangs from. Its primary key, as other objects
	/// see it, is the key of that record: the column of its first parent linkage.
	/// </summary>
	[Serializable]
	public abstract class LinkComponent : Component
	{
		protected LinkComponent()
		{
		}

		protected LinkComponent(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public override object PrimaryKey
		{
			get { return GetDataValue(ParentLinkages[0].ForeignKeyColumn); }
			set { SetDataValue(ParentLinkages[0].ForeignKeyColumn, value); }
		}

		/// <summary>Reads the link from the database (again, when <paramref name="reload"/> is set); NoDataFound when it is not stored.</summary>
		public Result Inquire(bool reload)
		{
			return reload || !IsLoaded ? LoadByKey() : Result.Success;
		}
	}

	/// <summary>
	/// The links that hang from one record; its primary key is that record's key.
	/// </summary>
	[Serializable]
	public abstract class LinkComponentCollection : ComponentCollection
	{
		protected LinkComponentCollection()
		{
		}

		protected LinkComponentCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public override object PrimaryKey
		{
			get { return GetDataValue(ParentLinkages[0].ForeignKeyColumn); }
			set { SetDataValue(ParentLinkages[0].ForeignKeyColumn, value); }
		}
	}
}
