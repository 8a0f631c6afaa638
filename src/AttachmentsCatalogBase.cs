using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Attributes;
namespace Welririx.Core.Attachments
{
	/// <summary>
	/// A catalog provider for attachments.  It specifies the path to a physical location and a logical name to reference that location.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
	public abstract class AttachmentsCatalogBase : Welririx.Core.Business.Component, Welririx.Core.Attachments.IAttachmentsCatalogBase
	{
		protected static Welririx.Core.Data.SchemaTable m_SchemaTable;
		private static System.Object m_SchemaTableSync = new System.Object();
#pragma warning disable 1591
		[System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
		public class AttachmentsCatalogBaseData : Welririx.Core.Business.ComponentData<AttachmentsCatalogBase.AttachmentsCatalogBaseData>
		{
			public System.String ADDBY;
			public System.DateTime ADDDTTM;
			public System.Int32 ATTCHMTCATKEY;
			public System.String CATDESC;
			public System.String CATID;
			public System.String CATPATH;
			public System.String DSKVOLLABL;
			public System.String ENSUREUNIQUEFILENAMEFLAG;
			public System.String MODBY;
			public System.DateTime MODDTTM;
			public System.String PHYSPATH;
			public System.String PROVIDER;
			public System.String THUMBPATH;
			public System.String USEASATTACHMENT;

			public AttachmentsCatalogBaseData() : base(14)
			{
			}

			public override int GetColumnIndex(string name)
			{
				int index = -1;
				switch(name.ToUpper())
				{
					case "ADDBY":
						index = 0;
						break;
					case "ADDDTTM":
						index = 1;
						break;
					case "ATTCHMTCATKEY":
						index = 2;
						break;
					case "CATDESC":
						index = 3;
						break;
					case "CATID":
						index = 4;
						break;
					case "CATPATH":
						index = 5;
						break;
					case "DSKVOLLABL":
						index = 6;
						break;
					case "ENSUREUNIQUEFILENAMEFLAG":
						index = 7;
						break;
					case "MODBY":
						index = 8;
						break;
					case "MODDTTM":
						index = 9;
						break;
					case "PHYSPATH":
						index = 10;
						break;
					case "PROVIDER":
						index = 11;
						break;
					case "THUMBPATH":
						index = 12;
						break;
					case "USEASATTACHMENT":
						index = 13;
						break;
				}
				return index;
			}

			protected override void Copy(AttachmentsCatalogBase.AttachmentsCatalogBaseData from, AttachmentsCatalogBase.AttachmentsCatalogBaseData to) {
				to.ADDBY = from.ADDBY;
				to.ADDDTTM = from.ADDDTTM;
				to.ATTCHMTCATKEY = from.ATTCHMTCATKEY;
				to.CATDESC = from.CATDESC;
				to.CATID = from.CATID;
				to.CATPATH = from.CATPATH;
				to.DSKVOLLABL = from.DSKVOLLABL;
				to.ENSUREUNIQUEFILENAMEFLAG = from.ENSUREUNIQUEFILENAMEFLAG;
				to.MODBY = from.MODBY;
				to.MODDTTM = from.MODDTTM;
				to.PHYSPATH = from.PHYSPATH;
				to.PROVIDER = from.PROVIDER;
				to.THUMBPATH = from.THUMBPATH;
				to.USEASATTACHMENT = from.USEASATTACHMENT;
			}
		}
#pragma warning restore 1591

		private AttachmentsCatalogBase.AttachmentsCatalogBaseData _attachmentsCatalogBaseData = new AttachmentsCatalogBase.AttachmentsCatalogBaseData();

		public AttachmentsCatalogBase()
		{
			this.m_sTableName = "ATTCHMTCAT";
			this.KeyColumns.Add(new DBRef(this.m_sTableName, "ATTCHMTCATKEY"));
			this.IDColumns.Add(new DBRef(this.m_sTableName, "CATID"));
			this.SetDefaultValues();
		}

		public AttachmentsCatalogBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			this.m_sTableName = "ATTCHMTCAT";
			this.KeyColumns.Add(new DBRef(this.m_sTableName, "ATTCHMTCATKEY"));
			this.IDColumns.Add(new DBRef(this.m_sTableName, "CATID"));
			this.SetDefaultValues();
		}

		/// <summary>
		/// The database-generated primary key for this attachment catalog.
		/// </summary>
		public virtual int AttachmentsCatalogKey
		{
			get
			{
				return this._attachmentsCatalogBaseData.ATTCHMTCATKEY;
			}
			set
			{
				bool sendOnChildChanged = false;
				bool sendPropertyChangedEvent = false;

				if (this._attachmentsCatalogBaseData.ATTCHMTCATKEY != value)
				{
					this._attachmentsCatalogBaseData.SetDirty("ATTCHMTCATKEY");
					sendPropertyChangedEvent = true;
					this.IsValid = false;
					this.IsLoaded = false;
					sendOnChildChanged = true;
				}

				if (IsEmptyValue(value))
				{
					this._attachmentsCatalogBaseData.SetNull("ATTCHMTCATKEY");
						this._attachmentsCatalogBaseData.ATTCHMTCATKEY =
							NullDefault.IntDefault;
				}
				else
				{
					this._attachmentsCatalogBaseData.SetNotNull("ATTCHMTCATKEY");
					this._attachmentsCatalogBaseData.ATTCHMTCATKEY = value;
				}

				if (sendOnChildChanged)
				{
					this.NotifyParent();
				}

				if (sendPropertyChangedEvent)
				{
					this.InternalOnPropertyChanged("ATTCHMTCATKEY", this._attachmentsCatalogBaseData.ATTCHMTCATKEY);
				}
			}
		}

		/// <summary>
		/// The child Attachment collection that contains any Attachment records associated with this parent.
		/// </summary>
		/// References the child DataObjectCollection type <see cref="Welririx.Core.Attachments.AttachmentCollection"/>.
		public virtual IAttachmentCollection ATTCHMT
		{
			get
			{
				IComponent childComponent;
				Result result = this.GetChild("Welririx.Core.Attachments.AttachmentCollection", "ATTCHMT", out childComponent);

				if (result[0].Code == RESULT_ACCESSKEYMISSING)
					((IAttachmentCollection)childComponent).Catalog = this._attachmentsCatalogBaseData.ATTCHMTCATKEY;
				return (IAttachmentCollection)childComponent;
			}
		}

		/// <summary>
		/// A unique identifier assigned by the user to the catalog provider.
		/// </summary>
		public virtual System.String CatalogID
		{
			get
			{
				if (this.CanAutoLoad("CATID"))
				{
					this.LoadByKey();
				}
				return this._attachmentsCatalogBaseData.CATID;
			}
			set
			{
				if (this.CanAutoLoad("CATID"))
				{
					this.LoadByKey();
				}
				bool sendPropertyChangedEvent = false;

				if (this._attachmentsCatalogBaseData.CATID != value)
				{
					this._attachmentsCatalogBaseData.SetDirty("CATID");
					sendPropertyChangedEvent = true;
					this.IsValid = false;

					if(IsEmptyValue(value))
					{
						this.AttachmentsCatalogKey = NullDefault.IntDefault;
					}
				}

				if (IsEmptyValue(value))
				{
					this._attachmentsCatalogBaseData.SetNull("CATID");
					this._attachmentsCatalogBaseData.CATID = NullDefault.StringDefault;
				}
				else
				{
					this._attachmentsCatalogBaseData.SetNotNull("CATID");
					this._attachmentsCatalogBaseData.CATID = value;
				}


				if (sendPropertyChangedEvent)
				{
					this.InternalOnPropertyChanged("CATID", this._attachmentsCatalogBaseData.CATID);
				}
			}
		}

		/// <summary>
		/// A description of the catalog provider.
		/// </summary>
		public virtual System.String Description
		{
			get
			{
				if (this.CanAutoLoad("CATDESC"))
				{
					this.LoadByKey();
				}
				return this._attachmentsCatalogBaseData.CATDESC;
			}
			set
			{
				if (this.CanAutoLoad("CATDESC"))
				{
					this.LoadByKey();
				}
				bool sendPropertyChangedEvent = false;

				if (this._attachmentsCatalogBaseData.CATDESC != value)
				{
					this._attachmentsCatalogBaseData.SetDirty("CATDESC");
					sendPropertyChangedEvent = true;
				}

				if (IsEmptyValue(value))
				{
					this._attachmentsCatalogBaseData.SetNull("CATDESC");
					this._attachmentsCatalogBaseData.CATDESC = NullDefault.StringDefault;
				}
				else
				{
					this._attachmentsCatalogBaseData.SetNotNull("CATDESC");
					this._attachmentsCatalogBaseData.CATDESC = value;
				}


				if (sendPropertyChangedEvent)
				{
					this.InternalOnPropertyChanged("CATDESC", this._attachmentsCatalogBaseData.CATDESC);
				}
			}
		}

		/// <summary>
		/// An identifier, up to 11 characters, left blank if a diskette or CD is not used to distribute attachments.
		/// </summary>
		public virtual System.String DiskVolumeLabel
		{
			get
			{
				if (this.CanAutoLoad("DSKVOLLABL"))
				{
					this.LoadByKey();
				}
				return this._attachmentsCatalogBaseData.DSKVOLLABL;
			}
			set
			{
				if (this.CanAutoLoad("DSKVOLLABL"))
				{
					this.LoadByKey();
				}
				bool sendPropertyChangedEvent = false;

				if (this._attachmentsCatalogBaseData.DSKVOLLABL != value)
				{
					this._attachmentsCatalogBaseData.SetDirty("DSKVOLLABL");
					sendPropertyChangedEvent = true;
				}

				if (IsEmptyValue(value))
				{
					this._attachmentsCatalogBaseData.SetNull("DSKVOLLABL");
					this._attachmentsCatalogBaseData.DSKVOLLABL = NullDefault.StringDefault;
				}
				else
				{
					this._attachmentsCatalogBaseData.SetNotNull("DSKVOLLABL");
					this._attachmentsCatalogBaseData.DSKVOLLABL = value;
				}


				if (sendPropertyChangedEvent)
				{
					this.InternalOnPropertyChanged("DSKVOLLABL", this._attachmentsCatalogBaseData.DSKVOLLABL);
				}
			}
		}

		/// <summary>
		/// Indicates whether file names should be checked for uniqueness before an attachment is saved in this location. Default Value: N.
		/// </summary>
		public virtual System.Boolean IsEnsureUniqueFileName
		{
			get
			{
				if (this.CanAutoLoad("ENSUREUNIQUEFILENAMEFLAG"))
				{
					this.LoadByKey();
				}
				return this._attachmentsCatalogBaseData.ENSUREUNIQUEFILENAMEFLAG == "Y";
			}
			set
			{
				if (this.CanAutoLoad("ENSUREUNIQUEFILENAMEFLAG"))
				{
					this.LoadByKey();
				}
				bool sendPropertyChangedEvent = false;

					string yesNoValue = value ? "Y" : "N";
					
				if (this._attachmentsCatalogBaseData.ENSUREUNIQUEFILENAMEFLAG != yesNoValue)
				{
					this._attachmentsCatalogBaseData.SetDirty("ENSUREUNIQUEFILENAMEFLAG");
					sendPropertyChangedEvent = true;
				}

				if (IsEmptyValue(value))
				{
					this._attachmentsCatalogBaseData.SetNull("ENSUREUNIQUEFILENAMEFLAG");
					this._attachmentsCatalogBaseData.ENSUREUNIQUEFILENAMEFLAG = "N";
				}
				else
				{
					this._attachmentsCatalogBaseData.SetNotNull("ENSUREUNIQUEFILENAMEFLAG");
					this._attachmentsCatalogBaseData.ENSUREUNIQUEFILENAMEFLAG = yesNoValue;
				}


				if (sendPropertyChangedEvent)
				{
					this.InternalOnPropertyChanged("ENSUREUNIQUEFILENAMEFLAG", this._attachmentsCatalogBaseData.ENSUREUNIQUEFILENAMEFLAG);
				}
			}
		}

		/// <summary>
		/// The path to the location where the file resides physically.
		/// </summary>
		public virtual System.String PhysicalPath
		{
			get
			{
				if (this.CanAutoLoad("PHYSPATH"))
				{
					this.LoadByKey();
				}
				return this._attachmentsCatalogBaseData.PHYSPATH;
			}
			set
			{
				if (this.CanAutoLoad("PHYSPATH"))
				{
					this.LoadByKey();
				}
				bool sendPropertyChangedEvent = false;

				if (this._attachmentsCatalogBaseData.PHYSPATH != value)
				{
					this._attachmentsCatalogBaseData.SetDirty("PHYSPATH");
					sendPropertyChangedEvent = true;
				}

				if (IsEmptyValue(value))
				{
					this._attachmentsCatalogBaseData.SetNull("PHYSPATH");
					this._attachmentsCatalogBaseData.PHYSPATH = NullDefault.StringDefault;
				}
				else
				{
					this._attachmentsCatalogBaseData.SetNotNull("PHYSPATH");
					this._attachmentsCatalogBaseData.PHYSPATH = value;
				}


				if (sendPropertyChangedEvent)
				{
					this.InternalOnPropertyChanged("PHYSPATH", this._attachmentsCatalogBaseData.PHYSPATH);
				}
			}
		}

		/// <summary>
		/// The CLR name of the attachment provider responsible for handling attachment processing of all records using this catalog ID.
		/// </summary>
		public virtual System.String Provider
		{
			get
			{
				if (this.CanAutoLoad("PROVIDER"))
				{
					this.LoadByKey();
				}
				return this._attachmentsCatalogBaseData.PROVIDER;
			}
			set
			{
				if (this.CanAutoLoad("PROVIDER"))
				{
					this.LoadByKey();
				}
				bool sendPropertyChangedEvent = false;

				if (this._attachmentsCatalogBaseData.PROVIDER != value)
				{
					this._attachmentsCatalogBaseData.SetDirty("PROVIDER");
					sendPropertyChangedEvent = true;
				}

				if (IsEmptyValue(value))
				{
					this._attachmentsCatalogBaseData.SetNull("PROVIDER");
					this._attachmentsCatalogBaseData.PROVIDER = NullDefault.StringDefault;
				}
				else
				{
					this._attachmentsCatalogBaseData.SetNotNull("PROVIDER");
					this._attachmentsCatalogBaseData.PROVIDER = value;
				}


				if (sendPropertyChangedEvent)
				{
					this.InternalOnPropertyChanged("PROVIDER", this._attachmentsCatalogBaseData.PROVIDER);
				}
			}
		}

		/// <summary>
		/// The path and/or filename for any miniature image to be associated with this catalog.
		/// </summary>
		public virtual System.String ThumbnailPath
		{
			get
			{
				if (this.CanAutoLoad("THUMBPATH"))
				{
					this.LoadByKey();
				}
				return this._attachmentsCatalogBaseData.THUMBPATH;
			}
			set
			{
				if (this.CanAutoLoad("THUMBPATH"))
				{
					this.LoadByKey();
				}
				bool sendPropertyChangedEvent = false;

				if (this._attachmentsCatalogBaseData.THUMBPATH != value)
				{
					this._attachmentsCatalogBaseData.SetDirty("THUMBPATH");
					sendPropertyChangedEvent = true;
				}

				if (IsEmptyValue(value))
				{
					this._attachmentsCatalogBaseData.SetNull("THUMBPATH");
					this._attachmentsCatalogBaseData.THUMBPATH = NullDefault.StringDefault;
				}
				else
				{
					this._attachmentsCatalogBaseData.SetNotNull("THUMBPATH");
					this._attachmentsCatalogBaseData.THUMBPATH = value;
				}


				if (sendPropertyChangedEvent)
				{
					this.InternalOnPropertyChanged("THUMBPATH", this._attachmentsCatalogBaseData.THUMBPATH);
				}
			}
		}

		/// <summary>
		/// If supplied, this field (up to 300 characters wide) gives the web path under which the documents of this catalog can be browsed.
		/// </summary>
		public virtual System.String URIPath
		{
			get
			{
				if (this.CanAutoLoad("CATPATH"))
				{
					this.LoadByKey();
				}
				return this._attachmentsCatalogBaseData.CATPATH;
			}
			set
			{
				if (this.CanAutoLoad("CATPATH"))
				{
					this.LoadByKey();
				}
				bool sendPropertyChangedEvent = false;

				if (this._attachmentsCatalogBaseData.CATPATH != value)
				{
					this._attachmentsCatalogBaseData.SetDirty("CATPATH");
					sendPropertyChangedEvent = true;
				}

				if (IsEmptyValue(value))
				{
					this._attachmentsCatalogBaseData.SetNull("CATPATH");
					this._attachmentsCatalogBaseData.CATPATH = NullDefault.StringDefault;
				}
				else
				{
					this._attachmentsCatalogBaseData.SetNotNull("CATPATH");
					this._attachmentsCatalogBaseData.CATPATH = value;
				}


				if (sendPropertyChangedEvent)
				{
					this.InternalOnPropertyChanged("CATPATH", this._attachmentsCatalogBaseData.CATPATH);
				}
			}
		}

		/// <summary>
		/// Indicates whether files entered will be treated as attachments. Default Value: N.
		/// </summary>
		public virtual System.Boolean UseAsAttachment
		{
			get
			{
				if (this.CanAutoLoad("USEASATTACHMENT"))
				{
					this.LoadByKey();
				}
				return this._attachmentsCatalogBaseData.USEASATTACHMENT == "Y";
			}
			set
			{
				if (this.CanAutoLoad("USEASATTACHMENT"))
				{
					this.LoadByKey();
				}
				bool sendPropertyChangedEvent = false;

					string yesNoValue = value ? "Y" : "N";
					
				if (this._attachmentsCatalogBaseData.USEASATTACHMENT != yesNoValue)
				{
					this._attachmentsCatalogBaseData.SetDirty("USEASATTACHMENT");
					sendPropertyChangedEvent = true;
				}

				if (IsEmptyValue(value))
				{
					this._attachmentsCatalogBaseData.SetNull("USEASATTACHMENT");
					this._attachmentsCatalogBaseData.USEASATTACHMENT = "N";
				}
				else
				{
					this._attachmentsCatalogBaseData.SetNotNull("USEASATTACHMENT");
					this._attachmentsCatalogBaseData.USEASATTACHMENT = yesNoValue;
				}


				if (sendPropertyChangedEvent)
				{
					this.InternalOnPropertyChanged("USEASATTACHMENT", this._attachmentsCatalogBaseData.USEASATTACHMENT);
				}
			}
		}

		/// <summary>
		/// Returns the system-wide license for this data object.
		/// </summary>
		public override string SystemLicense
		{
			get
			{
				return "";
			}
		}

		#region Interface/Data Binding/Serialization Support
		/// <summary>
		/// Returns the underlying StateManager column data object.  Note that this call must necessarily break abstraction - it is intended for data binding and serialization supporting callers that need direct access to the raw information and methods provided by the internal workings of this Component.
		/// </summary>
		[ClientVisibility(ClientVisibility.VisibilityLevel.MoniContext)]
		public override IComponentData UnderlyingDataStore
		{
			get
			{
				return this._attachmentsCatalogBaseData;
			}
		}
		#endregion

		#region Other Protected Methods


		/// <summary>
		///     Evaluates the current state of the instance as known by the Component class and the required bit and returns whether or not all data required to save a record is present.
		/// </summary>
		protected override Result CheckAllRequired()
		{
			Result result = Result.Success;

			result = base.CheckAllRequired();
				   
			if(this.IsNull("ATTCHMTCATKEY") && this.ComponentStatus != ComponentProcessStatus.Creating)
				result = result.Add(new Result(AttachmentsCatalogErrors.NOAttachmentsCatalogKey, ResultSeverity.Error, this.LoadLocalString("Component_ErrorRequired","AttachmentsCatalogKey","AttachmentsCatalog")));
			if(this.IsNull("CATID"))
				result = result.Add(new Result(AttachmentsCatalogErrors.NOCatalogID, ResultSeverity.Error, this.LoadLocalString("Component_ErrorRequired","CatalogID","AttachmentsCatalog")));
			if(this.IsNull("PROVIDER"))
				result = result.Add(new Result(AttachmentsCatalogErrors.NOProvider, ResultSeverity.Error, this.LoadLocalString("Component_ErrorRequired","Provider","AttachmentsCatalog")));
					return result;
		}

		/// <summary>
		/// Checks to see if changes are persisted at database level.
		/// </summary>
		/// <returns>Returns the result status of the check operation.</returns>
		protected override Result CheckChildrenInDatabase()
		{
			Result result = Result.Success;

			result = base.CheckChildrenInDatabase();

					return result;
		}



		#endregion

		#region Business Methods


		/// <summary>
		///	Returns the data value of the element specified by the name parameter from the underlyingDataStore. 
		/// </summary>
		/// <param name="name">
		///	Indicates the data element from which you want to retrieve a data value.
		/// </param>
		public override object GetDataValue(string name)
		{
			object result = null;
			switch(name.ToUpper()) 
			{
				case "ADDBY":
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					result = this._attachmentsCatalogBaseData.ADDBY;
					break;
				case "ADDDTTM":
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					result = this._attachmentsCatalogBaseData.ADDDTTM;
					break;
				case "ATTCHMTCATKEY":
					result = this._attachmentsCatalogBaseData.ATTCHMTCATKEY;
					break;
				case "CATDESC":
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					result = this._attachmentsCatalogBaseData.CATDESC;
					break;
				case "CATID":
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					result = this._attachmentsCatalogBaseData.CATID;
					break;
				case "CATPATH":
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					result = this._attachmentsCatalogBaseData.CATPATH;
					break;
				case "DSKVOLLABL":
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					result = this._attachmentsCatalogBaseData.DSKVOLLABL;
					break;
				case "ENSUREUNIQUEFILENAMEFLAG":
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					result = this._attachmentsCatalogBaseData.ENSUREUNIQUEFILENAMEFLAG;
					break;
				case "MODBY":
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					result = this._attachmentsCatalogBaseData.MODBY;
					break;
				case "MODDTTM":
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					result = this._attachmentsCatalogBaseData.MODDTTM;
					break;
				case "PHYSPATH":
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					result = this._attachmentsCatalogBaseData.PHYSPATH;
					break;
				case "PROVIDER":
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					result = this._attachmentsCatalogBaseData.PROVIDER;
					break;
				case "THUMBPATH":
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					result = this._attachmentsCatalogBaseData.THUMBPATH;
					break;
				case "USEASATTACHMENT":
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					result = this._attachmentsCatalogBaseData.USEASATTACHMENT;
					break;
				default:
				result = base.GetDataValue(name);
				break;
			}
			return result;
		}
		/// <summary>
		/// Gets the relationship information between this object and any other objects
		/// </summary>
		public static Result GetFKRelationships(ref RelationPool oFKRelationships)
		{
			Result result = Result.Success;

			return result;
		}
		/// <summary>
		///	Gets SchemaTable object for this class 
		/// </summary>
		public static Result GetSchemaTable(out SchemaTable oTable)
		{
			Result result = Result.Success;
			if (m_SchemaTable == null)
			{
				lock (m_SchemaTableSync)
				{
				if (m_SchemaTable == null)
				{
					//	Instantiate a table object
					oTable = new SchemaTable();

					//	Set table attributes
					oTable.Name = "ATTCHMTCAT";
					oTable.Owner = "Core_Attachments";
					oTable.CommonID = "AttachmentsCatalog";
					oTable.ProductFamily = "Core.Attachments";
					oTable.HasNullRec = true;
					oTable.Moniker = "Welririx.Core.Attachments.AttachmentsCatalog";
					oTable.TableType = TableType.TableSingle;

					//	Add table columns
					SchemaColumn col_ADDBY = new SchemaColumn();
					col_ADDBY.Name = "ADDBY";
					col_ADDBY.CommonID = "AddedBy";
					col_ADDBY.DataType = "V";
					col_ADDBY.ParentObject = oTable;
					col_ADDBY.Length = 30;
					col_ADDBY.UseSearchOrder = 0;
					col_ADDBY.ShowSearchOrder = 0;
					col_ADDBY.DefaultValue = "";
					col_ADDBY.HasCheckConstraint = false;
					oTable.Columns.Add("ADDBY", col_ADDBY);
					SchemaColumn col_ADDDTTM = new SchemaColumn();
					col_ADDDTTM.Name = "ADDDTTM";
					col_ADDDTTM.CommonID = "AddedDateTime";
					col_ADDDTTM.DataType = "T";
					col_ADDDTTM.ParentObject = oTable;
					col_ADDDTTM.Length = 0;
					col_ADDDTTM.UseSearchOrder = 0;
					col_ADDDTTM.ShowSearchOrder = 0;
					col_ADDDTTM.DefaultValue = "GETDATE()";
					col_ADDDTTM.HasCheckConstraint = false;
					oTable.Columns.Add("ADDDTTM", col_ADDDTTM);
					SchemaColumn col_ATTCHMTCATKEY = new SchemaColumn();
					col_ATTCHMTCATKEY.Name = "ATTCHMTCATKEY";
					col_ATTCHMTCATKEY.CommonID = "AttachmentsCatalogKey";
					col_ATTCHMTCATKEY.DataType = "I";
					col_ATTCHMTCATKEY.ParentObject = oTable;
					col_ATTCHMTCATKEY.Length = 0;
					col_ATTCHMTCATKEY.UseSearchOrder = 0;
					col_ATTCHMTCATKEY.ShowSearchOrder = 0;
					col_ATTCHMTCATKEY.DefaultValue = "";
					col_ATTCHMTCATKEY.HasCheckConstraint = false;
					col_ATTCHMTCATKEY.Key = "PRIMARY";
					col_ATTCHMTCATKEY.RefTable = "ZEQ_ATTCHMTCAT";
					oTable.PrimaryKeyColl.Add("ATTCHMTCATKEY");
					oTable.Columns.Add("ATTCHMTCATKEY", col_ATTCHMTCATKEY);
					SchemaColumn col_CATID = new SchemaColumn();
					col_CATID.Name = "CATID";
					col_CATID.CommonID = "CatalogID";
					col_CATID.DataType = "V";
					col_CATID.ParentObject = oTable;
					col_CATID.Length = 15;
					col_CATID.UseSearchOrder = 1;
					col_CATID.ShowSearchOrder = 1;
					col_CATID.DefaultValue = "";
					col_CATID.HasCheckConstraint = false;
					col_CATID.Key = "UNIQUE";
					oTable.UniqueConstraintColl.Add("CatalogID");
					oTable.Columns.Add("CATID", col_CATID);
					SchemaColumn col_CATDESC = new SchemaColumn();
					col_CATDESC.Name = "CATDESC";
					col_CATDESC.CommonID = "Description";
					col_CATDESC.DataType = "V";
					col_CATDESC.ParentObject = oTable;
					col_CATDESC.Length = 300;
					col_CATDESC.UseSearchOrder = 2;
					col_CATDESC.ShowSearchOrder = 2;
					col_CATDESC.DefaultValue = "";
					col_CATDESC.HasCheckConstraint = false;
					oTable.Columns.Add("CATDESC", col_CATDESC);
					SchemaColumn col_DSKVOLLABL = new SchemaColumn();
					col_DSKVOLLABL.Name = "DSKVOLLABL";
					col_DSKVOLLABL.CommonID = "DiskVolumeLabel";
					col_DSKVOLLABL.DataType = "V";
					col_DSKVOLLABL.ParentObject = oTable;
					col_DSKVOLLABL.Length = 11;
					col_DSKVOLLABL.UseSearchOrder = 0;
					col_DSKVOLLABL.ShowSearchOrder = 0;
					col_DSKVOLLABL.DefaultValue = "";
					col_DSKVOLLABL.HasCheckConstraint = false;
					oTable.Columns.Add("DSKVOLLABL", col_DSKVOLLABL);
					SchemaColumn col_ENSUREUNIQUEFILENAMEFLAG = new SchemaColumn();
					col_ENSUREUNIQUEFILENAMEFLAG.Name = "ENSUREUNIQUEFILENAMEFLAG";
					col_ENSUREUNIQUEFILENAMEFLAG.CommonID = "IsEnsureUniqueFileName";
					col_ENSUREUNIQUEFILENAMEFLAG.DataType = "V";
					col_ENSUREUNIQUEFILENAMEFLAG.ParentObject = oTable;
					col_ENSUREUNIQUEFILENAMEFLAG.Length = 1;
					col_ENSUREUNIQUEFILENAMEFLAG.UseSearchOrder = 0;
					col_ENSUREUNIQUEFILENAMEFLAG.ShowSearchOrder = 0;
					col_ENSUREUNIQUEFILENAMEFLAG.DefaultValue = "N";
					col_ENSUREUNIQUEFILENAMEFLAG.HasCheckConstraint = true;
					oTable.Columns.Add("ENSUREUNIQUEFILENAMEFLAG", col_ENSUREUNIQUEFILENAMEFLAG);
					SchemaColumn col_MODBY = new SchemaColumn();
					col_MODBY.Name = "MODBY";
					col_MODBY.CommonID = "LastModifiedBy";
					col_MODBY.DataType = "V";
					col_MODBY.ParentObject = oTable;
					col_MODBY.Length = 30;
					col_MODBY.UseSearchOrder = 0;
					col_MODBY.ShowSearchOrder = 0;
					col_MODBY.DefaultValue = "";
					col_MODBY.HasCheckConstraint = false;
					oTable.Columns.Add("MODBY", col_MODBY);
					SchemaColumn col_MODDTTM = new SchemaColumn();
					col_MODDTTM.Name = "MODDTTM";
					col_MODDTTM.CommonID = "LastModifiedDateTime";
					col_MODDTTM.DataType = "T";
					col_MODDTTM.ParentObject = oTable;
					col_MODDTTM.Length = 0;
					col_MODDTTM.UseSearchOrder = 0;
					col_MODDTTM.ShowSearchOrder = 0;
					col_MODDTTM.DefaultValue = "";
					col_MODDTTM.HasCheckConstraint = false;
					oTable.Columns.Add("MODDTTM", col_MODDTTM);
					SchemaColumn col_PHYSPATH = new SchemaColumn();
					col_PHYSPATH.Name = "PHYSPATH";
					col_PHYSPATH.CommonID = "PhysicalPath";
					col_PHYSPATH.DataType = "V";
					col_PHYSPATH.ParentObject = oTable;
					col_PHYSPATH.Length = 300;
					col_PHYSPATH.UseSearchOrder = 0;
					col_PHYSPATH.ShowSearchOrder = 0;
					col_PHYSPATH.DefaultValue = "";
					col_PHYSPATH.HasCheckConstraint = false;
					oTable.Columns.Add("PHYSPATH", col_PHYSPATH);
					SchemaColumn col_PROVIDER = new SchemaColumn();
					col_PROVIDER.Name = "PROVIDER";
					col_PROVIDER.CommonID = "Provider";
					col_PROVIDER.DataType = "V";
					col_PROVIDER.ParentObject = oTable;
					col_PROVIDER.Length = 100;
					col_PROVIDER.UseSearchOrder = 0;
					col_PROVIDER.ShowSearchOrder = 0;
					col_PROVIDER.DefaultValue = "";
					col_PROVIDER.HasCheckConstraint = false;
					oTable.Columns.Add("PROVIDER", col_PROVIDER);
					SchemaColumn col_THUMBPATH = new SchemaColumn();
					col_THUMBPATH.Name = "THUMBPATH";
					col_THUMBPATH.CommonID = "ThumbnailPath";
					col_THUMBPATH.DataType = "V";
					col_THUMBPATH.ParentObject = oTable;
					col_THUMBPATH.Length = 300;
					col_THUMBPATH.UseSearchOrder = 0;
					col_THUMBPATH.ShowSearchOrder = 0;
					col_THUMBPATH.DefaultValue = "";
					col_THUMBPATH.HasCheckConstraint = false;
					oTable.Columns.Add("THUMBPATH", col_THUMBPATH);
					SchemaColumn col_CATPATH = new SchemaColumn();
					col_CATPATH.Name = "CATPATH";
					col_CATPATH.CommonID = "URIPath";
					col_CATPATH.DataType = "V";
					col_CATPATH.ParentObject = oTable;
					col_CATPATH.Length = 300;
					col_CATPATH.UseSearchOrder = 0;
					col_CATPATH.ShowSearchOrder = 0;
					col_CATPATH.DefaultValue = "";
					col_CATPATH.HasCheckConstraint = false;
					oTable.Columns.Add("CATPATH", col_CATPATH);
					SchemaColumn col_USEASATTACHMENT = new SchemaColumn();
					col_USEASATTACHMENT.Name = "USEASATTACHMENT";
					col_USEASATTACHMENT.CommonID = "UseAsAttachment";
					col_USEASATTACHMENT.DataType = "V";
					col_USEASATTACHMENT.ParentObject = oTable;
					col_USEASATTACHMENT.Length = 1;
					col_USEASATTACHMENT.UseSearchOrder = 0;
					col_USEASATTACHMENT.ShowSearchOrder = 0;
					col_USEASATTACHMENT.DefaultValue = "N";
					col_USEASATTACHMENT.HasCheckConstraint = true;
					oTable.Columns.Add("USEASATTACHMENT", col_USEASATTACHMENT);
					m_SchemaTable = oTable;
				}
				}
			}
			oTable = m_SchemaTable;
            return result;
		}
		/// <summary>
		/// Returns the Table name upon giving the Common ID of an FK.
		/// </summary>
		public static string GetTableNameOfChildCollection(string sFKCommonID)
		{
			if (sFKCommonID.CompareTo("ATTCHMT") == 0)
				return "Core.Attachments.Attachment";
			return null;
		}
		/// <summary>
		/// Gets SchemaTable of current object instance.
		/// </summary>
		protected override Result GetTheSchemaTable(out SchemaTable oTable)
		{
			Result result = Result.Success;
			oTable = null;
			result = GetSchemaTable(out oTable);
			if (result.IsSuccess)
			{
				result = AppendParentClassColumnsToSchema(ref oTable);
			}
			return result;
		}
		/// <summary>
		///	Sets the specified element in the underlying datastore with the value supplied. 
		/// </summary>
		/// <param name="name">
		///	Indicates a specific target element in this object instances internal StateManager to set.
		/// </param>
		/// <param name="value">
		///	Indicates the value to set the specified element.
		/// </param>
		public override Result SetDataValue(string name, object value)
		{
			Result result = Result.Success;
			switch(name.ToUpper()) 
			{
				case "ADDBY":
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					if (value is System.String)
					{
						if ((System.String)value != this._attachmentsCatalogBaseData.ADDBY)
						{
							this._attachmentsCatalogBaseData.SetDirty("ADDBY");
							this._attachmentsCatalogBaseData.ADDBY = (System.String)value;
							this.InternalOnPropertyChanged("ADDBY", this._attachmentsCatalogBaseData.ADDBY);
						}
						if (IsEmptyValue(value))
						{
							this._attachmentsCatalogBaseData.SetNull("ADDBY");
						}
						else
						{
							this._attachmentsCatalogBaseData.SetNotNull("ADDBY");
						}
					}
					else
					{
						result = new Result(RESULT_INVALIDVALUE, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					}
					break;
				case "ADDDTTM":
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					if (value is System.DateTime)
					{
						if ((System.DateTime)value != this._attachmentsCatalogBaseData.ADDDTTM)
						{
							this._attachmentsCatalogBaseData.SetDirty("ADDDTTM");
							this._attachmentsCatalogBaseData.ADDDTTM = (System.DateTime)value;
							this.InternalOnPropertyChanged("ADDDTTM", this._attachmentsCatalogBaseData.ADDDTTM);
						}
						if (IsEmptyValue(value))
						{
							this._attachmentsCatalogBaseData.SetNull("ADDDTTM");
						}
						else
						{
							this._attachmentsCatalogBaseData.SetNotNull("ADDDTTM");
						}
					}
					else
					{
						result = new Result(RESULT_INVALIDVALUE, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", name, "System.DateTime", Convert.ToString(value)));
					}
					break;
				case "ATTCHMTCATKEY":
					if (value is System.Int32)
					{
						if((System.Int32)value != this._attachmentsCatalogBaseData.ATTCHMTCATKEY)
						{
							this._attachmentsCatalogBaseData.SetDirty("ATTCHMTCATKEY");
							this.IsValid = false;
							this.IsLoaded = false;
							this._attachmentsCatalogBaseData.ATTCHMTCATKEY = (System.Int32)value;
							this.NotifyParent();
							this.InternalOnPropertyChanged("ATTCHMTCATKEY", this._attachmentsCatalogBaseData.ATTCHMTCATKEY);
						}
						if (IsEmptyValue(value))
						{
							this._attachmentsCatalogBaseData.SetNull("ATTCHMTCATKEY");
						}
						else
						{
							this._attachmentsCatalogBaseData.SetNotNull("ATTCHMTCATKEY");
						}
					}
					else
					{
						result = new Result(RESULT_INVALIDVALUE, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
					}
					break;
				case "CATDESC":
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					if (value is System.String)
					{
						if ((System.String)value != this._attachmentsCatalogBaseData.CATDESC)
						{
							this._attachmentsCatalogBaseData.SetDirty("CATDESC");
							this._attachmentsCatalogBaseData.CATDESC = (System.String)value;
							this.InternalOnPropertyChanged("CATDESC", this._attachmentsCatalogBaseData.CATDESC);
						}
						if (IsEmptyValue(value))
						{
							this._attachmentsCatalogBaseData.SetNull("CATDESC");
						}
						else
						{
							this._attachmentsCatalogBaseData.SetNotNull("CATDESC");
						}
					}
					else
					{
						result = new Result(RESULT_INVALIDVALUE, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					}
					break;
				case "CATID":
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					if (value is System.String)
					{
						if ((System.String)value != this._attachmentsCatalogBaseData.CATID)
						{
							this._attachmentsCatalogBaseData.SetDirty("CATID");
							this.IsValid = false;
							this._attachmentsCatalogBaseData.CATID = (System.String)value;
							this.InternalOnPropertyChanged("CATID", this._attachmentsCatalogBaseData.CATID);
						
							if(IsEmptyValue(value))
							{
								this.SetDataValue("ATTCHMTCATKEY", NullDefault.IntDefault);
							}
						}
						if (IsEmptyValue(value))
						{
							this._attachmentsCatalogBaseData.SetNull("CATID");
						}
						else
						{
							this._attachmentsCatalogBaseData.SetNotNull("CATID");
						}
					}
					else
					{
						result = new Result(RESULT_INVALIDVALUE, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					}
					break;
				case "CATPATH":
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					if (value is System.String)
					{
						if ((System.String)value != this._attachmentsCatalogBaseData.CATPATH)
						{
							this._attachmentsCatalogBaseData.SetDirty("CATPATH");
							this._attachmentsCatalogBaseData.CATPATH = (System.String)value;
							this.InternalOnPropertyChanged("CATPATH", this._attachmentsCatalogBaseData.CATPATH);
						}
						if (IsEmptyValue(value))
						{
							this._attachmentsCatalogBaseData.SetNull("CATPATH");
						}
						else
						{
							this._attachmentsCatalogBaseData.SetNotNull("CATPATH");
						}
					}
					else
					{
						result = new Result(RESULT_INVALIDVALUE, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					}
					break;
				case "DSKVOLLABL":
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					if (value is System.String)
					{
						if ((System.String)value != this._attachmentsCatalogBaseData.DSKVOLLABL)
						{
							this._attachmentsCatalogBaseData.SetDirty("DSKVOLLABL");
							this._attachmentsCatalogBaseData.DSKVOLLABL = (System.String)value;
							this.InternalOnPropertyChanged("DSKVOLLABL", this._attachmentsCatalogBaseData.DSKVOLLABL);
						}
						if (IsEmptyValue(value))
						{
							this._attachmentsCatalogBaseData.SetNull("DSKVOLLABL");
						}
						else
						{
							this._attachmentsCatalogBaseData.SetNotNull("DSKVOLLABL");
						}
					}
					else
					{
						result = new Result(RESULT_INVALIDVALUE, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					}
					break;
				case "ENSUREUNIQUEFILENAMEFLAG":
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					if (value is System.String)
					{
						if ((System.String)value != this._attachmentsCatalogBaseData.ENSUREUNIQUEFILENAMEFLAG)
						{
							this._attachmentsCatalogBaseData.SetDirty("ENSUREUNIQUEFILENAMEFLAG");
							this._attachmentsCatalogBaseData.ENSUREUNIQUEFILENAMEFLAG = (System.String)value;
							this.InternalOnPropertyChanged("ENSUREUNIQUEFILENAMEFLAG", this._attachmentsCatalogBaseData.ENSUREUNIQUEFILENAMEFLAG);
						}
						if (IsEmptyValue(value))
						{
							this._attachmentsCatalogBaseData.SetNull("ENSUREUNIQUEFILENAMEFLAG");
						}
						else
						{
							this._attachmentsCatalogBaseData.SetNotNull("ENSUREUNIQUEFILENAMEFLAG");
						}
					}
					else
					{
						result = new Result(RESULT_INVALIDVALUE, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					}
					break;
				case "MODBY":
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					if (value is System.String)
					{
						if ((System.String)value != this._attachmentsCatalogBaseData.MODBY)
						{
							this._attachmentsCatalogBaseData.SetDirty("MODBY");
							this._attachmentsCatalogBaseData.MODBY = (System.String)value;
							this.InternalOnPropertyChanged("MODBY", this._attachmentsCatalogBaseData.MODBY);
						}
						if (IsEmptyValue(value))
						{
							this._attachmentsCatalogBaseData.SetNull("MODBY");
						}
						else
						{
							this._attachmentsCatalogBaseData.SetNotNull("MODBY");
						}
					}
					else
					{
						result = new Result(RESULT_INVALIDVALUE, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					}
					break;
				case "MODDTTM":
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					if (value is System.DateTime)
					{
						if ((System.DateTime)value != this._attachmentsCatalogBaseData.MODDTTM)
						{
							this._attachmentsCatalogBaseData.SetDirty("MODDTTM");
							this._attachmentsCatalogBaseData.MODDTTM = (System.DateTime)value;
							this.InternalOnPropertyChanged("MODDTTM", this._attachmentsCatalogBaseData.MODDTTM);
						}
						if (IsEmptyValue(value))
						{
							this._attachmentsCatalogBaseData.SetNull("MODDTTM");
						}
						else
						{
							this._attachmentsCatalogBaseData.SetNotNull("MODDTTM");
						}
					}
					else
					{
						result = new Result(RESULT_INVALIDVALUE, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", name, "System.DateTime", Convert.ToString(value)));
					}
					break;
				case "PHYSPATH":
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					if (value is System.String)
					{
						if ((System.String)value != this._attachmentsCatalogBaseData.PHYSPATH)
						{
							this._attachmentsCatalogBaseData.SetDirty("PHYSPATH");
							this._attachmentsCatalogBaseData.PHYSPATH = (System.String)value;
							this.InternalOnPropertyChanged("PHYSPATH", this._attachmentsCatalogBaseData.PHYSPATH);
						}
						if (IsEmptyValue(value))
						{
							this._attachmentsCatalogBaseData.SetNull("PHYSPATH");
						}
						else
						{
							this._attachmentsCatalogBaseData.SetNotNull("PHYSPATH");
						}
					}
					else
					{
						result = new Result(RESULT_INVALIDVALUE, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					}
					break;
				case "PROVIDER":
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					if (value is System.String)
					{
						if ((System.String)value != this._attachmentsCatalogBaseData.PROVIDER)
						{
							this._attachmentsCatalogBaseData.SetDirty("PROVIDER");
							this._attachmentsCatalogBaseData.PROVIDER = (System.String)value;
							this.InternalOnPropertyChanged("PROVIDER", this._attachmentsCatalogBaseData.PROVIDER);
						}
						if (IsEmptyValue(value))
						{
							this._attachmentsCatalogBaseData.SetNull("PROVIDER");
						}
						else
						{
							this._attachmentsCatalogBaseData.SetNotNull("PROVIDER");
						}
					}
					else
					{
						result = new Result(RESULT_INVALIDVALUE, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					}
					break;
				case "THUMBPATH":
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					if (value is System.String)
					{
						if ((System.String)value != this._attachmentsCatalogBaseData.THUMBPATH)
						{
							this._attachmentsCatalogBaseData.SetDirty("THUMBPATH");
							this._attachmentsCatalogBaseData.THUMBPATH = (System.String)value;
							this.InternalOnPropertyChanged("THUMBPATH", this._attachmentsCatalogBaseData.THUMBPATH);
						}
						if (IsEmptyValue(value))
						{
							this._attachmentsCatalogBaseData.SetNull("THUMBPATH");
						}
						else
						{
							this._attachmentsCatalogBaseData.SetNotNull("THUMBPATH");
						}
					}
					else
					{
						result = new Result(RESULT_INVALIDVALUE, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					}
					break;
				case "USEASATTACHMENT":
					if (this.CanAutoLoad(name))
					{
						this.LoadByKey();
					}
					if (value is System.String)
					{
						if ((System.String)value != this._attachmentsCatalogBaseData.USEASATTACHMENT)
						{
							this._attachmentsCatalogBaseData.SetDirty("USEASATTACHMENT");
							this._attachmentsCatalogBaseData.USEASATTACHMENT = (System.String)value;
							this.InternalOnPropertyChanged("USEASATTACHMENT", this._attachmentsCatalogBaseData.USEASATTACHMENT);
						}
						if (IsEmptyValue(value))
						{
							this._attachmentsCatalogBaseData.SetNull("USEASATTACHMENT");
						}
						else
						{
							this._attachmentsCatalogBaseData.SetNotNull("USEASATTACHMENT");
						}
					}
					else
					{
						result = new Result(RESULT_INVALIDVALUE, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					}
					break;
				default:
					result = base.SetDataValue(name, value);
				break;
			}
			return result;
		}


		/// <summary>
		///	Sets database default values for all columns of the current object, performing procedure specific defaults along the way
		/// </summary>
		public override void SetDefaultValues()
		{
			//Primary table data members
			this._attachmentsCatalogBaseData.ADDBY = NullDefault.StringDefault;
			this._attachmentsCatalogBaseData.ADDDTTM = NullDefault.DateTimeDefault;
			this._attachmentsCatalogBaseData.ATTCHMTCATKEY = NullDefault.IntDefault;
			this._attachmentsCatalogBaseData.CATDESC = NullDefault.StringDefault;
			this._attachmentsCatalogBaseData.CATID = NullDefault.StringDefault;
			this._attachmentsCatalogBaseData.CATPATH = NullDefault.StringDefault;
			this._attachmentsCatalogBaseData.DSKVOLLABL = NullDefault.StringDefault;
			this._attachmentsCatalogBaseData.ENSUREUNIQUEFILENAMEFLAG = "N";
			this._attachmentsCatalogBaseData.MODBY = NullDefault.StringDefault;
			this._attachmentsCatalogBaseData.MODDTTM = NullDefault.DateTimeDefault;
			this._attachmentsCatalogBaseData.PHYSPATH = NullDefault.StringDefault;
			this._attachmentsCatalogBaseData.PROVIDER = NullDefault.StringDefault;
			this._attachmentsCatalogBaseData.THUMBPATH = NullDefault.StringDefault;
			this._attachmentsCatalogBaseData.USEASATTACHMENT = "N";

			base.SetDefaultValues();
		}
		#endregion


	}
}
