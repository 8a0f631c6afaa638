using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using Welririx.Core;
using Welririx.Core.Attachments;
using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Data;

namespace Welririx.Core.Attachments
{
    [GeneratedCode("Example Vendor - Public Sector Suite Rev 8.4.0.0", "8.4.0.0")]
    public abstract class AttachmentBase : Component, IAttachmentBase
	{
		protected static SchemaTable m_SchemaTable;
		private static object m_SchemaTableSync = new Object();
        private AttachmentBaseData _attachmentBaseData = new AttachmentBaseData();

        public AttachmentBase()
		{
			m_sTableName = "ATTCHMT";
			KeyColumns.Add(new DBRef(m_sTableName,"ATTCHMTKEY"));
			IDColumns.Add(new DBRef(m_sTableName,"ATTCHMTID"));
			IDColumns.Add(new DBRef(m_sTableName,"ATTCHMTNAME"));
			IDColumns.Add(new DBRef(m_sTableName,"ATTCHMTCATKEY"));
			ParentLinkages.Add(new DBParentLinkage("ATTCHMTCATKEY", "ATTCHMTCATKEY", "ATTCHMTCAT"));
			SetDefaultValues();
		}
		public AttachmentBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			m_sTableName = "ATTCHMT";
			KeyColumns.Add(new DBRef(m_sTableName,"ATTCHMTKEY"));
			IDColumns.Add(new DBRef(m_sTableName,"ATTCHMTID"));
			IDColumns.Add(new DBRef(m_sTableName,"ATTCHMTNAME"));
			IDColumns.Add(new DBRef(m_sTableName,"ATTCHMTCATKEY"));
			ParentLinkages.Add(new DBParentLinkage("ATTCHMTCATKEY", "ATTCHMTCATKEY", "ATTCHMTCAT"));
			SetDefaultValues();
		}

		public virtual string AttachmentID
		{
			get
			{
				if (CanAutoLoad("ATTCHMTID"))
				{
					LoadByKey();
				}
				return _attachmentBaseData.ATTCHMTID;
			}
			set
			{
				if (CanAutoLoad("ATTCHMTID"))
				{
					LoadByKey();
				}
				bool propertyChanged = false;
				if (_attachmentBaseData.ATTCHMTID != value)
				{
					_attachmentBaseData.SetDirty("ATTCHMTID");
					propertyChanged = true;

					IsValid=false;
					if (IsEmptyValue(value))
					{
						AttachmentKey = NullDefault.IntDefault;
					}
					//no child components that need resetting
				}
				if(IsEmptyValue(value)) 
				{
					_attachmentBaseData.SetNull("ATTCHMTID");
					_attachmentBaseData.ATTCHMTID = NullDefault.StringDefault;
				}
				else 
				{
					_attachmentBaseData.SetNotNull("ATTCHMTID");
					_attachmentBaseData.ATTCHMTID = value;
				}
				if (propertyChanged)
				{
					InternalOnPropertyChanged("ATTCHMTID",_attachmentBaseData.ATTCHMTID);
				}
			}
		}
		public virtual int AttachmentKey
		{
			get
			{
				
				return _attachmentBaseData.ATTCHMTKEY;
			}
			set
			{
				
				bool propertyChanged = false;
				bool keyChanged = false;
				if (_attachmentBaseData.ATTCHMTKEY != value)
				{
					_attachmentBaseData.SetDirty("ATTCHMTKEY");
					keyChanged = true;

					IsValid=false;
					IsLoaded=false;
					propertyChanged=true;
					//no child components that need resetting
				}
				if(IsEmptyValue(value)) 
				{
					_attachmentBaseData.SetNull("ATTCHMTKEY");
					_attachmentBaseData.ATTCHMTKEY = NullDefault.IntDefault;
				}
				else 
				{
					_attachmentBaseData.SetNotNull("ATTCHMTKEY");
					_attachmentBaseData.ATTCHMTKEY = value;
				}
				if (propertyChanged)
				{
					NotifyParent();
				}
				if (keyChanged)
				{
					InternalOnPropertyChanged("ATTCHMTKEY",_attachmentBaseData.ATTCHMTKEY);
				}
			}
		}
		public virtual string AttachmentName
		{
			get
			{
				if (CanAutoLoad("ATTCHMTNAME"))
				{
					LoadByKey();
				}
				return _attachmentBaseData.ATTCHMTNAME;
			}
			set
			{
				if (CanAutoLoad("ATTCHMTNAME"))
				{
					LoadByKey();
				}
				bool propertyChanged = false;
				if (_attachmentBaseData.ATTCHMTNAME != value)
				{
					_attachmentBaseData.SetDirty("ATTCHMTNAME");
					propertyChanged = true;

					IsValid=false;
					if (IsEmptyValue(value))
					{
						AttachmentKey = NullDefault.IntDefault;
					}
					//no child components that need resetting
				}
				if(IsEmptyValue(value)) 
				{
					_attachmentBaseData.SetNull("ATTCHMTNAME");
					_attachmentBaseData.ATTCHMTNAME = NullDefault.StringDefault;
				}
				else 
				{
					_attachmentBaseData.SetNotNull("ATTCHMTNAME");
					_attachmentBaseData.ATTCHMTNAME = value;
				}
				if (propertyChanged)
				{
					InternalOnPropertyChanged("ATTCHMTNAME",_attachmentBaseData.ATTCHMTNAME);
				}
			}
		}
		public virtual IAttachmentsCatalog Catalog
		{
			get
			{
				//get the child component

				if (CanAutoLoad("ATTCHMTCATKEY"))
				{
					LoadByKey();
				}
				Result result=null;
				IComponent childComponent = null;

				if (_attachmentBaseData.ATTCHMTCATKEY == NullDefault.IntDefault)
				{
					_attachmentBaseData.ATTCHMTCATKEY = 1;

					//AllowNull is True for extended name properties
					//at least one must be supplied -- even the null record (unknown)
					_attachmentBaseData.SetNotNull("ATTCHMTCATKEY");	
				}

				result = GetChild("Welririx.Core.Attachments.AttachmentsCatalog", "Catalog", ref childComponent, true);
				if (result[0].Code == RESULT_ACCESSKEYMISSING)
				{
					((IAttachmentsCatalogBase)childComponent).AttachmentsCatalogKey = _attachmentBaseData.ATTCHMTCATKEY;
				}
				else if (childComponent != null)
				{
					//Load the key values from the child object

					_attachmentBaseData.ATTCHMTCATKEY = ((IAttachmentsCatalogBase)childComponent).AttachmentsCatalogKey;

					InternalOnPropertyChanged("ATTCHMTCATKEY",_attachmentBaseData.ATTCHMTCATKEY);
				}

				return (IAttachmentsCatalog)childComponent;
			}
			set
			{
				//Access the key values to perform lazy load (auto-load)
				if (CanAutoLoad("ATTCHMTCATKEY"))
				{
					LoadByKey();
				}

				bool propertyChanged = false;
				if ((value == null && _attachmentBaseData.ATTCHMTCATKEY != NullDefault.IntDefault) || (value != null && _attachmentBaseData.ATTCHMTCATKEY != value.AttachmentsCatalogKey))
				{
					_attachmentBaseData.SetDirty("ATTCHMTCATKEY");

					propertyChanged=true;
					IsValid=false;
					if (IsEmptyValue(value))
					{
						AttachmentKey = NullDefault.IntDefault;
					}
				}

				if ((value == null) || (value.AttachmentsCatalogKey == 0))
				{
					RemoveChild("Welririx.Core.Attachments.AttachmentsCatalog","Catalog");
					_attachmentBaseData.ATTCHMTCATKEY = 1;
				}
				else
				{
					SetChild("Welririx.Core.Attachments.AttachmentsCatalog","Catalog", value);
					_attachmentBaseData.ATTCHMTCATKEY = value.AttachmentsCatalogKey;
				}

				//AllowNull is True for extended name properties
				//at least one must be supplied -- even the null record (unknown)
				_attachmentBaseData.SetNotNull("ATTCHMTCATKEY");	

				if (propertyChanged)
					InternalOnPropertyChanged("ATTCHMTCATKEY",_attachmentBaseData.ATTCHMTCATKEY);
			}
		}
		public virtual string Description
		{
			get
			{
				if (CanAutoLoad("ATTCHMTDESC"))
				{
					LoadByKey();
				}
				return _attachmentBaseData.ATTCHMTDESC;
			}
			set
			{
				if (CanAutoLoad("ATTCHMTDESC"))
				{
					LoadByKey();
				}
				bool propertyChanged = false;
				if (_attachmentBaseData.ATTCHMTDESC != value)
				{
					_attachmentBaseData.SetDirty("ATTCHMTDESC");
					propertyChanged = true;
					//no child components that need resetting
				}
				if(IsEmptyValue(value)) 
				{
					_attachmentBaseData.SetNull("ATTCHMTDESC");
					_attachmentBaseData.ATTCHMTDESC = NullDefault.StringDefault;
				}
				else 
				{
					_attachmentBaseData.SetNotNull("ATTCHMTDESC");
					_attachmentBaseData.ATTCHMTDESC = value;
				}
				if (propertyChanged)
				{
					InternalOnPropertyChanged("ATTCHMTDESC",_attachmentBaseData.ATTCHMTDESC);
				}
			}
		}
		public virtual IEDMSAttachmentCollection EDMSAttachments
		{
			get 
			{  
				//get the child collection component component
	
				IComponent childComponent;
				Result result = GetChild("Welririx.Core.Attachments.EDMSAttachmentCollection", "EDMSAttachments", out childComponent);
				if ( result[0].Code == RESULT_ACCESSKEYMISSING )
				{
					//Add a reference from this parent to the child collection keys

					((IEDMSAttachmentCollectionBase)childComponent).Attachment = _attachmentBaseData.ATTCHMTKEY;
				}

				return (IEDMSAttachmentCollection)childComponent;
			}
		}
		public virtual Welririx.Incident.IIncidentAttachmentCollection IncidentAttachments
		{
			get 
			{  
				//get the child collection component component
	
				IComponent childComponent;
				Result result = GetChild("Welririx.Incident.IncidentAttachmentCollection", "IncidentAttachments", out childComponent);
				if ( result[0].Code == RESULT_ACCESSKEYMISSING )
				{
					//Add a reference from this parent to the child collection keys

					((Welririx.Incident.IIncidentAttachmentCollectionBase)childComponent).IncidentAttachmentKey = _attachmentBaseData.ATTCHMTKEY;
				}

				return (Welririx.Incident.IIncidentAttachmentCollection)childComponent;
			}
		}
		public virtual string ThumbFile
		{
			get
			{
				if (CanAutoLoad("THUMBFILE"))
				{
					LoadByKey();
				}
				return _attachmentBaseData.THUMBFILE;
			}
			set
			{
				if (CanAutoLoad("THUMBFILE"))
				{
					LoadByKey();
				}
				bool propertyChanged = false;
				if (_attachmentBaseData.THUMBFILE != value)
				{
					_attachmentBaseData.SetDirty("THUMBFILE");
					propertyChanged = true;
					//no child components that need resetting
				}
				if(IsEmptyValue(value)) 
				{
					_attachmentBaseData.SetNull("THUMBFILE");
					_attachmentBaseData.THUMBFILE = NullDefault.StringDefault;
				}
				else 
				{
					_attachmentBaseData.SetNotNull("THUMBFILE");
					_attachmentBaseData.THUMBFILE = value;
				}
				if (propertyChanged)
				{
					InternalOnPropertyChanged("THUMBFILE",_attachmentBaseData.THUMBFILE);
				}
			}
		}

        public override string SystemLicense
        {
            get
            {
                return "";                            
            }
        }

		[Welririx.Core.Attributes.ClientVisibility(Welririx.Core.Attributes.ClientVisibility.VisibilityLevel.Customization)]
		public override IComponentData UnderlyingDataStore
		{
			get
			{
				return _attachmentBaseData;
			}
		}

		protected override Result CheckAllRequired()
		{
			Result result = Result.Success;
			Result componentResult = Result.Success;

			result = base.CheckAllRequired();

			if (IsNull("ATTCHMTID"))
			{
				result=result.Add(
					new Result(AttachmentErrors.NOAttachmentID, ResultSeverity.Error, 
					LoadLocalString("Component_ErrorRequired", "AttachmentID","Attachment")));
			}

			if (IsNull("ATTCHMTKEY") && ComponentStatus != ComponentProcessStatus.Adding)
			{
				result=result.Add(
					new Result(AttachmentErrors.NOAttachmentKey, ResultSeverity.Error, 
					LoadLocalString("Component_ErrorRequired", "AttachmentKey","Attachment")));
			}

			if (IsNull("ATTCHMTNAME"))
			{
				result=result.Add(
					new Result(AttachmentErrors.NOAttachmentName, ResultSeverity.Error, 
					LoadLocalString("Component_ErrorRequired", "AttachmentName","Attachment")));
			}

			if (Catalog != null)
			{
				componentResult=Catalog.CheckRequiredIDs();
			}
			if (Catalog == null || Catalog.IsNullRec || IsNull("ATTCHMTCATKEY") || !componentResult.IsSuccess)
			{
				result=result.Add(componentResult);
				result=result.Add(
					new Result(AttachmentErrors.NOCatalog, ResultSeverity.Error, 
					LoadLocalString("Component_ErrorRequired", "Catalog","Attachment")));
			}

			if (IsNull("ATTCHMTDESC"))
			{
				result=result.Add(
					new Result(AttachmentErrors.NODescription, ResultSeverity.Error, 
					LoadLocalString("Component_ErrorRequired", "Description","Attachment")));
			}

			if (IsNull("THUMBFILE"))
			{
				result=result.Add(
					new Result(AttachmentErrors.NOThumbFile, ResultSeverity.Error, 
					LoadLocalString("Component_ErrorRequired", "ThumbFile","Attachment")));
			}

			return result;
		}
    
        protected override Result CheckChildrenInDatabase()
        {
            Result result = Result.Success;
            Result componentResult = Result.Success;

            result = base.CheckChildrenInDatabase();

            if (Catalog != null)
            {
                componentResult = Catalog.CheckInDatabase();
                if (!componentResult.IsSuccess)
                {
                    result = result.Add(new Result(AttachmentErrors.INVALIDCatalog, ResultSeverity.Error, 
                        LoadLocalString("Component_ErrorInvalidRecord", "Catalog")));
                    result = result.Add(componentResult);
                }
                else
                {
                    if (IsDirty("ATTCHMTCATKEY") && !Catalog.IsEffective && Catalog.IsLoaded)
                    {
                        result = result.Add(new Result(2029, ResultSeverity.Error,
                            LoadLocalString("Component_ErrorNotEffective", "Catalog")));
                    }
                    else
                    {
                    Catalog = Catalog;	// Forcing a reload of the current catalog //
                    }
                }
            }

            return result;
        }
        public override object GetDataValue(string name)
        {
			object value=null;
			
			switch ( name.ToUpper() )
			{
				case "ADDBY":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					value=_attachmentBaseData.ADDBY;
					break;
				case "ADDDTTM":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					value=_attachmentBaseData.ADDDTTM;
					break;
				case "ATTCHMTCATKEY":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					value=_attachmentBaseData.ATTCHMTCATKEY;
					break;
				case "ATTCHMTDESC":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					value=_attachmentBaseData.ATTCHMTDESC;
					break;
				case "ATTCHMTID":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					value=_attachmentBaseData.ATTCHMTID;
					break;
				case "ATTCHMTKEY":				
					value=_attachmentBaseData.ATTCHMTKEY;
					break;
				case "ATTCHMTNAME":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					value=_attachmentBaseData.ATTCHMTNAME;
					break;
				case "MODBY":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					value=_attachmentBaseData.MODBY;
					break;
				case "MODDTTM":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					value=_attachmentBaseData.MODDTTM;
					break;
				case "THUMBFILE":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					value=_attachmentBaseData.THUMBFILE;
					break;
				default:
					value=base.GetDataValue(name);
					break;
			}

            return value;
        }
		public static Result GetFKRelationships(ref RelationPool oFKRelationships)
       {
	      Result result = Result.Success;
	
	      if(!oFKRelationships.ContainsKey("FK_ATTCHMT_ATTCHMTCATKEY1"))  
	      {
		      CRelation oRelation = new CRelation();
		      oRelation.Name = "FK_ATTCHMT_ATTCHMTCATKEY";
		      oRelation.FromProdFamAndTable = "Core.Attachments.ATTCHMT";
		      oRelation.FromKey = "ATTCHMTCATKEY";
		      oRelation.ToProdFamAndTable = "Core.Attachments.ATTCHMTCAT";
		      oRelation.ToKey = "ATTCHMTCATKEY";
		      oRelation.CommonID = "ATTCHMT"; 
		      oFKRelationships.Add("FK_ATTCHMT_ATTCHMTCATKEY1", oRelation);
	      }
	      return result;
       }
	   public static Result GetSchemaTable(out SchemaTable oTable)
		{
			Result result = Result.Success;
			if (m_SchemaTable == null)
			{
				lock(m_SchemaTableSync)
				{
					if (m_SchemaTable == null)
					{
						oTable = new SchemaTable();
						oTable.Name = "ATTCHMT";
						oTable.Owner = "Core_Attachments";
						oTable.CommonID = "Attachment";
						oTable.ProductFamily = "Core.Attachments";
						oTable.HasNullRec = true;
						oTable.Moniker = "Welririx.Core.Attachments.Attachment";
						oTable.TableType = TableType.Master;

						SchemaColumn oADDBY = new SchemaColumn();
						oADDBY.Name = "ADDBY";
						oADDBY.CommonID = "AddedBy";
						oADDBY.DataType = "V";
						oADDBY.ParentObject = oTable;
						oADDBY.Length = 30;
						oADDBY.UseSearchOrder = 0;
						oADDBY.ShowSearchOrder = 0;
						oADDBY.DefaultValue = "";
								oADDBY.HasCheckConstraint = false;
						oTable.Columns.Add("ADDBY",oADDBY);

						SchemaColumn oADDDTTM = new SchemaColumn();
						oADDDTTM.Name = "ADDDTTM";
						oADDDTTM.CommonID = "AddedDateTime";
						oADDDTTM.DataType = "T";
						oADDDTTM.ParentObject = oTable;
						oADDDTTM.Length = 0;
						oADDDTTM.UseSearchOrder = 0;
						oADDDTTM.ShowSearchOrder = 0;
						oADDDTTM.DefaultValue = "GETDATE()";
								oADDDTTM.HasCheckConstraint = false;
						oTable.Columns.Add("ADDDTTM",oADDDTTM);

						SchemaColumn oATTCHMTID = new SchemaColumn();
						oATTCHMTID.Name = "ATTCHMTID";
						oATTCHMTID.CommonID = "AttachmentID";
						oATTCHMTID.DataType = "V";
						oATTCHMTID.ParentObject = oTable;
						oATTCHMTID.Length = 250;
						oATTCHMTID.UseSearchOrder = 0;
						oATTCHMTID.ShowSearchOrder = 0;
						oATTCHMTID.DefaultValue = "";
								oATTCHMTID.HasCheckConstraint = false;
						oATTCHMTID.Key = "UNIQUE";
						oTable.UniqueConstraintColl.Add("AttachmentID");
						oTable.Columns.Add("ATTCHMTID", oATTCHMTID);

						SchemaColumn oATTCHMTKEY = new SchemaColumn();
						oATTCHMTKEY.Name = "ATTCHMTKEY";
						oATTCHMTKEY.CommonID = "AttachmentKey";
						oATTCHMTKEY.DataType = "I";
						oATTCHMTKEY.ParentObject = oTable;
						oATTCHMTKEY.Length = 0;
						oATTCHMTKEY.UseSearchOrder = 0;
						oATTCHMTKEY.ShowSearchOrder = 0;
						oATTCHMTKEY.DefaultValue = "";
								oATTCHMTKEY.HasCheckConstraint = false;
						oATTCHMTKEY.Key = "PRIMARY";
						oATTCHMTKEY.RefTable = "ZEQ_ATTCHMT";
						oTable.PrimaryKeyColl.Add("ATTCHMTKEY");
						oTable.Columns.Add("ATTCHMTKEY", oATTCHMTKEY);

						SchemaColumn oATTCHMTNAME = new SchemaColumn();
						oATTCHMTNAME.Name = "ATTCHMTNAME";
						oATTCHMTNAME.CommonID = "AttachmentName";
						oATTCHMTNAME.DataType = "V";
						oATTCHMTNAME.ParentObject = oTable;
						oATTCHMTNAME.Length = 100;
						oATTCHMTNAME.UseSearchOrder = 0;
						oATTCHMTNAME.ShowSearchOrder = 0;
						oATTCHMTNAME.DefaultValue = "";
								oATTCHMTNAME.HasCheckConstraint = false;
						oATTCHMTNAME.Key = "UNIQUE";
						oTable.UniqueConstraintColl.Add("AttachmentName");
						oTable.Columns.Add("ATTCHMTNAME", oATTCHMTNAME);

						SchemaColumn oATTCHMTCATKEY = new SchemaColumn();
						oATTCHMTCATKEY.Name = "ATTCHMTCATKEY";
						oATTCHMTCATKEY.CommonID = "Catalog";
						oATTCHMTCATKEY.DataType = "I";
						oATTCHMTCATKEY.ParentObject = oTable;
						oATTCHMTCATKEY.Length = 0;
						oATTCHMTCATKEY.UseSearchOrder = 0;
						oATTCHMTCATKEY.ShowSearchOrder = 0;
						oATTCHMTCATKEY.DefaultValue = "1";
								oATTCHMTCATKEY.HasCheckConstraint = false;
						oATTCHMTCATKEY.FKey = "Core.Attachments.ATTCHMTCAT";
						oATTCHMTCATKEY.FKeyAsCommonID = "Core.Attachments.AttachmentsCatalog";
						oATTCHMTCATKEY.FKeyColName = "ATTCHMTCATKEY";
						oATTCHMTCATKEY.Key = "UNIQUE";
						oTable.UniqueConstraintColl.Add("Catalog");
						oTable.Columns.Add("ATTCHMTCATKEY", oATTCHMTCATKEY);

						SchemaColumn oATTCHMTDESC = new SchemaColumn();
						oATTCHMTDESC.Name = "ATTCHMTDESC";
						oATTCHMTDESC.CommonID = "Description";
						oATTCHMTDESC.DataType = "V";
						oATTCHMTDESC.ParentObject = oTable;
						oATTCHMTDESC.Length = 300;
						oATTCHMTDESC.UseSearchOrder = 0;
						oATTCHMTDESC.ShowSearchOrder = 0;
						oATTCHMTDESC.DefaultValue = "";
								oATTCHMTDESC.HasCheckConstraint = false;
						oTable.Columns.Add("ATTCHMTDESC",oATTCHMTDESC);

						SchemaColumn oMODBY = new SchemaColumn();
						oMODBY.Name = "MODBY";
						oMODBY.CommonID = "LastModifiedBy";
						oMODBY.DataType = "V";
						oMODBY.ParentObject = oTable;
						oMODBY.Length = 30;
						oMODBY.UseSearchOrder = 0;
						oMODBY.ShowSearchOrder = 0;
						oMODBY.DefaultValue = "";
								oMODBY.HasCheckConstraint = false;
						oTable.Columns.Add("MODBY",oMODBY);

						SchemaColumn oMODDTTM = new SchemaColumn();
						oMODDTTM.Name = "MODDTTM";
						oMODDTTM.CommonID = "LastModifiedDateTime";
						oMODDTTM.DataType = "T";
						oMODDTTM.ParentObject = oTable;
						oMODDTTM.Length = 0;
						oMODDTTM.UseSearchOrder = 0;
						oMODDTTM.ShowSearchOrder = 0;
						oMODDTTM.DefaultValue = "";
								oMODDTTM.HasCheckConstraint = false;
						oTable.Columns.Add("MODDTTM",oMODDTTM);

						SchemaColumn oTHUMBFILE = new SchemaColumn();
						oTHUMBFILE.Name = "THUMBFILE";
						oTHUMBFILE.CommonID = "ThumbFile";
						oTHUMBFILE.DataType = "V";
						oTHUMBFILE.ParentObject = oTable;
						oTHUMBFILE.Length = 300;
						oTHUMBFILE.UseSearchOrder = 0;
						oTHUMBFILE.ShowSearchOrder = 0;
						oTHUMBFILE.DefaultValue = "";
								oTHUMBFILE.HasCheckConstraint = false;
						oTable.Columns.Add("THUMBFILE",oTHUMBFILE);

						m_SchemaTable = oTable;
					}
				}
			}
			oTable = m_SchemaTable;
			return result;
		}
		public static String GetTableNameOfChildCollection(string sFKCommonID)
		{
			if (sFKCommonID.CompareTo("EDMSAttachments") == 0)
			{
				return "Core.Attachments.EDMSAttachment";
			}
			if (sFKCommonID.CompareTo("IncidentAttachments") == 0)
			{
				return "Incident.IncidentAttachment";
			}
			return null;
		}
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
		public override Result SetDataValue(string name, object value)
		{
			Result result = Result.Success;
			switch (name.ToUpper())
			{
				case "ADDBY":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					if (value is string)
					{
					if ((string)value != _attachmentBaseData.ADDBY)
					{
						_attachmentBaseData.SetDirty("ADDBY");
						_attachmentBaseData.ADDBY =  (string)value;
						InternalOnPropertyChanged("ADDBY",_attachmentBaseData.ADDBY);
					}
						if (IsEmptyValue(value))
						{
							_attachmentBaseData.SetNull("ADDBY");
						}
						else
						{
							_attachmentBaseData.SetNotNull("ADDBY");
						}
					}
					else
					{
						result = new Result(
							RESULT_INVALIDVALUE, 
							ResultSeverity.Warning, 
							LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					}
					break;
				case "ADDDTTM":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					if (value is System.DateTime)
					{
					if ((DateTime)value != _attachmentBaseData.ADDDTTM)
					{
						_attachmentBaseData.SetDirty("ADDDTTM");
						_attachmentBaseData.ADDDTTM =  (System.DateTime)value;
						InternalOnPropertyChanged("ADDDTTM",_attachmentBaseData.ADDDTTM);
					}
						if (IsEmptyValue(value))
						{
							_attachmentBaseData.SetNull("ADDDTTM");
						}
						else
						{
							_attachmentBaseData.SetNotNull("ADDDTTM");
						}
					}
					else
					{
						result = new Result(
							RESULT_INVALIDVALUE, 
							ResultSeverity.Warning, 
							LoadLocalString("Component_ErrorInvalidValue", name, "System.DateTime", Convert.ToString(value)));
					}
					break;
				case "ATTCHMTCATKEY":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					if (value is Int32)
					{
					if ((int)value != _attachmentBaseData.ATTCHMTCATKEY)
					{
						_attachmentBaseData.SetDirty("ATTCHMTCATKEY");
					IsValid=false;
						_attachmentBaseData.ATTCHMTCATKEY =  (int)value;
						InternalOnPropertyChanged("ATTCHMTCATKEY",_attachmentBaseData.ATTCHMTCATKEY);
						if (IsEmptyValue(value))
						{
							SetDataValue("ATTCHMTKEY",NullDefault.IntDefault);
						}
					}
						if (IsEmptyValue(value))
						{
							_attachmentBaseData.SetNull("ATTCHMTCATKEY");
						}
						else
						{
							_attachmentBaseData.SetNotNull("ATTCHMTCATKEY");
						}
					}
					else
					{
						result = new Result(
							RESULT_INVALIDVALUE, 
							ResultSeverity.Warning, 
							LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
					}
					break;
				case "ATTCHMTDESC":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					if (value is string)
					{
					if ((string)value != _attachmentBaseData.ATTCHMTDESC)
					{
						_attachmentBaseData.SetDirty("ATTCHMTDESC");
						_attachmentBaseData.ATTCHMTDESC =  (string)value;
						InternalOnPropertyChanged("ATTCHMTDESC",_attachmentBaseData.ATTCHMTDESC);
					}
						if (IsEmptyValue(value))
						{
							_attachmentBaseData.SetNull("ATTCHMTDESC");
						}
						else
						{
							_attachmentBaseData.SetNotNull("ATTCHMTDESC");
						}
					}
					else
					{
						result = new Result(
							RESULT_INVALIDVALUE, 
							ResultSeverity.Warning, 
							LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					}
					break;
				case "ATTCHMTID":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					if (value is string)
					{
					if ((string)value != _attachmentBaseData.ATTCHMTID)
					{
						_attachmentBaseData.SetDirty("ATTCHMTID");
					IsValid=false;
						_attachmentBaseData.ATTCHMTID =  (string)value;
						InternalOnPropertyChanged("ATTCHMTID",_attachmentBaseData.ATTCHMTID);
						if (IsEmptyValue(value))
						{
							SetDataValue("ATTCHMTKEY",NullDefault.IntDefault);
						}
					}
						if (IsEmptyValue(value))
						{
							_attachmentBaseData.SetNull("ATTCHMTID");
						}
						else
						{
							_attachmentBaseData.SetNotNull("ATTCHMTID");
						}
					}
					else
					{
						result = new Result(
							RESULT_INVALIDVALUE, 
							ResultSeverity.Warning, 
							LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					}
					break;
				case "ATTCHMTKEY":
					if (value is Int32)
					{
					if ((int)value != _attachmentBaseData.ATTCHMTKEY)
					{
						_attachmentBaseData.SetDirty("ATTCHMTKEY");
					IsValid=false;
					IsLoaded=false;
						_attachmentBaseData.ATTCHMTKEY =  (int)value;
						NotifyParent();
						InternalOnPropertyChanged("ATTCHMTKEY",_attachmentBaseData.ATTCHMTKEY);
					}
						if (IsEmptyValue(value))
						{
							_attachmentBaseData.SetNull("ATTCHMTKEY");
						}
						else
						{
							_attachmentBaseData.SetNotNull("ATTCHMTKEY");
						}
					}
					else
					{
						result = new Result(
							RESULT_INVALIDVALUE, 
							ResultSeverity.Warning, 
							LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
					}
					break;
				case "ATTCHMTNAME":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					if (value is string)
					{
					if ((string)value != _attachmentBaseData.ATTCHMTNAME)
					{
						_attachmentBaseData.SetDirty("ATTCHMTNAME");
					IsValid=false;
						_attachmentBaseData.ATTCHMTNAME =  (string)value;
						InternalOnPropertyChanged("ATTCHMTNAME",_attachmentBaseData.ATTCHMTNAME);
						if (IsEmptyValue(value))
						{
							SetDataValue("ATTCHMTKEY",NullDefault.IntDefault);
						}
					}
						if (IsEmptyValue(value))
						{
							_attachmentBaseData.SetNull("ATTCHMTNAME");
						}
						else
						{
							_attachmentBaseData.SetNotNull("ATTCHMTNAME");
						}
					}
					else
					{
						result = new Result(
							RESULT_INVALIDVALUE, 
							ResultSeverity.Warning, 
							LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					}
					break;
				case "MODBY":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					if (value is string)
					{
					if ((string)value != _attachmentBaseData.MODBY)
					{
						_attachmentBaseData.SetDirty("MODBY");
						_attachmentBaseData.MODBY =  (string)value;
						InternalOnPropertyChanged("MODBY",_attachmentBaseData.MODBY);
					}
						if (IsEmptyValue(value))
						{
							_attachmentBaseData.SetNull("MODBY");
						}
						else
						{
							_attachmentBaseData.SetNotNull("MODBY");
						}
					}
					else
					{
						result = new Result(
							RESULT_INVALIDVALUE, 
							ResultSeverity.Warning, 
							LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					}
					break;
				case "MODDTTM":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					if (value is System.DateTime)
					{
					if ((DateTime)value != _attachmentBaseData.MODDTTM)
					{
						_attachmentBaseData.SetDirty("MODDTTM");
						_attachmentBaseData.MODDTTM =  (System.DateTime)value;
						InternalOnPropertyChanged("MODDTTM",_attachmentBaseData.MODDTTM);
					}
						if (IsEmptyValue(value))
						{
							_attachmentBaseData.SetNull("MODDTTM");
						}
						else
						{
							_attachmentBaseData.SetNotNull("MODDTTM");
						}
					}
					else
					{
						result = new Result(
							RESULT_INVALIDVALUE, 
							ResultSeverity.Warning, 
							LoadLocalString("Component_ErrorInvalidValue", name, "System.DateTime", Convert.ToString(value)));
					}
					break;
				case "THUMBFILE":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					if (value is string)
					{
					if ((string)value != _attachmentBaseData.THUMBFILE)
					{
						_attachmentBaseData.SetDirty("THUMBFILE");
						_attachmentBaseData.THUMBFILE =  (string)value;
						InternalOnPropertyChanged("THUMBFILE",_attachmentBaseData.THUMBFILE);
					}
						if (IsEmptyValue(value))
						{
							_attachmentBaseData.SetNull("THUMBFILE");
						}
						else
						{
							_attachmentBaseData.SetNotNull("THUMBFILE");
						}
					}
					else
					{
						result = new Result(
							RESULT_INVALIDVALUE, 
							ResultSeverity.Warning, 
							LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
					}
					break;
				default:
					result = base.SetDataValue(name, value);
					break;
			}
			return result;
		}
		public override void SetDefaultValues()
		{
			_attachmentBaseData.ADDBY = NullDefault.StringDefault;
			_attachmentBaseData.ADDDTTM = NullDefault.DateTimeDefault;
			_attachmentBaseData.ATTCHMTCATKEY = NullDefault.IntDefault;
			_attachmentBaseData.ATTCHMTDESC = NullDefault.StringDefault;
			_attachmentBaseData.ATTCHMTID = NullDefault.StringDefault;
			_attachmentBaseData.ATTCHMTKEY = NullDefault.IntDefault;
			_attachmentBaseData.ATTCHMTNAME = NullDefault.StringDefault;
			_attachmentBaseData.MODBY = NullDefault.StringDefault;
			_attachmentBaseData.MODDTTM = NullDefault.DateTimeDefault;
			_attachmentBaseData.THUMBFILE = NullDefault.StringDefault;
			base.SetDefaultValues();
		}

		[GeneratedCode("Example Vendor - Public Sector Suite Rev 8.4.0.0", "8.4.0.0")]
		public class AttachmentBaseData : ComponentData<AttachmentBaseData>
		{
			public string ADDBY;
			public DateTime ADDDTTM;
			public int ATTCHMTCATKEY;
			public string ATTCHMTDESC;
			public string ATTCHMTID;
			public int ATTCHMTKEY;
			public string ATTCHMTNAME;
			public string MODBY;
			public DateTime MODDTTM;
			public string THUMBFILE;

			public AttachmentBaseData() : base(10)
			{
			}
			public override int GetColumnIndex(string name)
			{
				int returnValue = -1;
				switch (name.ToUpper())
				{
					case "ADDBY":
						returnValue = 0;
						break;
					case "ADDDTTM":
						returnValue = 1;
						break;
					case "ATTCHMTCATKEY":
						returnValue = 2;
						break;
					case "ATTCHMTDESC":
						returnValue = 3;
						break;
					case "ATTCHMTID":
						returnValue = 4;
						break;
					case "ATTCHMTKEY":
						returnValue = 5;
						break;
					case "ATTCHMTNAME":
						returnValue = 6;
						break;
					case "MODBY":
						returnValue = 7;
						break;
					case "MODDTTM":
						returnValue = 8;
						break;
					case "THUMBFILE":
						returnValue = 9;
						break;
				}
				return returnValue;
			}
			//Copy all fields except parent class' fields.
			protected override void Copy(AttachmentBaseData from, AttachmentBaseData to)
			{
				to.ADDBY =  from.ADDBY;
				to.ADDDTTM =  from.ADDDTTM;
				to.ATTCHMTCATKEY =  from.ATTCHMTCATKEY;
				to.ATTCHMTDESC =  from.ATTCHMTDESC;
				to.ATTCHMTID =  from.ATTCHMTID;
				to.ATTCHMTKEY =  from.ATTCHMTKEY;
				to.ATTCHMTNAME =  from.ATTCHMTNAME;
				to.MODBY =  from.MODBY;
				to.MODDTTM =  from.MODDTTM;
				to.THUMBFILE =  from.THUMBFILE;
			}
		}
	}
}
