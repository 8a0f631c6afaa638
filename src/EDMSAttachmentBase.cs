using System; 
using System.CodeDom.Compiler;
using System.Runtime.Serialization;

using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Core.Attributes;

namespace Welririx.Core.Attachments
{
    [GeneratedCode("Component Generator Rev 8.4.0.0", "8.4.0.0")]
    public abstract class EDMSAttachmentBase : AttachmentLink, IEDMSAttachmentBase
    {
        protected static SchemaTable m_SchemaTable;
        private EDMSAttachmentBaseData _eDMSAttachmentBaseData = new EDMSAttachmentBaseData();
        /// <summary>Generic class constructor.</summary>
        public EDMSAttachmentBase()
            :base()
        {
            m_sTableName = "ATTCHMTEDMS"; 
            KeyColumns.Add(new DBRef(m_sTableName, "EDMSATTCHMTKEY"));
            ParentLinkages.Add(new DBParentLinkage("ATTCHMTKEY", "ATTCHMTKEY", "ATTCHMT"));
            SetDefaultValues();
        }

        /// <summary>Deserialization constructor.</summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The structure that contains contextual information about the source or destination.</param>
        public EDMSAttachmentBase(SerializationInfo info, StreamingContext context)
            :base(info, context)
        {
            m_sTableName = "ATTCHMTEDMS";
            KeyColumns.Add(new DBRef(m_sTableName, "EDMSATTCHMTKEY"));
            ParentLinkages.Add(new DBParentLinkage("ATTCHMTKEY", "ATTCHMTKEY", "ATTCHMT"));
            SetDefaultValues();
        }
        #region Component Properties
        public virtual IAttachment Attachment
        {
            get
            {
                if (CanAutoLoad("ATTCHMTKEY")) LoadByKey();

                Result oResult = null;
                IComponent oComp = null;

                // if nothing is loaded we need to set the key in association
                if ((_eDMSAttachmentBaseData.ATTCHMTKEY == NullDefault.IntDefault))
                {
                    _eDMSAttachmentBaseData.ATTCHMTKEY = 1;
                    _eDMSAttachmentBaseData.SetNotNull("ATTCHMTKEY");
                }

                oResult = GetChild("Welririx.Core.Attachments.Attachment", "Attachment", ref oComp, true);
                if (oResult[0].Code == RESULT_ACCESSKEYMISSING)
                {
                    ((IAttachment)oComp).AttachmentKey = _eDMSAttachmentBaseData.ATTCHMTKEY;
                }
                else if (oComp != null) 
                { 
                    _eDMSAttachmentBaseData.ATTCHMTKEY = ((IAttachment)oComp).AttachmentKey;
                    InternalOnPropertyChanged("ATTCHMTKEY", _eDMSAttachmentBaseData.ATTCHMTKEY);
                }

                return (IAttachment)oComp;
            }

            set
            {
                if (CanAutoLoad("ATTCHMTKEY")) LoadByKey();
                bool bHasChanged = false;

                if ((value == null) && (_eDMSAttachmentBaseData.ATTCHMTKEY != NullDefault.IntDefault) ||
                   ((value != null) && _eDMSAttachmentBaseData.ATTCHMTKEY != value.AttachmentKey))
                {
                    _eDMSAttachmentBaseData.SetDirty("ATTCHMTKEY");
                    bHasChanged = true;
                }
                if (value == null || 
                   (value.AttachmentKey == 0))
                {
                    RemoveChild("Welririx.Core.Attachments.Attachment", "Attachment");
                    _eDMSAttachmentBaseData.ATTCHMTKEY = 1;
                }
                else
                {
                    SetChild("Welririx.Core.Attachments.Attachment", "Attachment", value);
                    _eDMSAttachmentBaseData.ATTCHMTKEY = value.AttachmentKey;
                }
                    
                _eDMSAttachmentBaseData.SetNotNull("ATTCHMTKEY");            

                if (bHasChanged)
                {
                    InternalOnPropertyChanged("ATTCHMTKEY", _eDMSAttachmentBaseData.ATTCHMTKEY);
                }
            }
        }

        public virtual System.String BusinessObjectMoniker
        {
            get
            {
                if (CanAutoLoad("BOMONIKER")) LoadByKey();

                return _eDMSAttachmentBaseData.BOMONIKER;
            }

            set
            {
                if (CanAutoLoad("BOMONIKER")) LoadByKey();
                bool bHasChanged = false;

                if (_eDMSAttachmentBaseData.BOMONIKER != value)
                {
                    _eDMSAttachmentBaseData.SetDirty("BOMONIKER");
                    bHasChanged = true;
                }

                if (Component.IsEmptyValue(value))
                {
                    _eDMSAttachmentBaseData.SetNull("BOMONIKER");
                    _eDMSAttachmentBaseData.BOMONIKER = NullDefault.StringDefault;
                }
                else
                {
                    _eDMSAttachmentBaseData.SetNotNull("BOMONIKER");
                    _eDMSAttachmentBaseData.BOMONIKER = value;
                }

                if (bHasChanged)
                {
                    InternalOnPropertyChanged("BOMONIKER", _eDMSAttachmentBaseData.BOMONIKER);
                }
            }
        }

        public virtual System.Int32 BusinessObjectPrimaryKey
        {
            get
            {
                if (CanAutoLoad("BOKEY")) LoadByKey();

                return _eDMSAttachmentBaseData.BOKEY;
            }

            set
            {
                if (CanAutoLoad("BOKEY")) LoadByKey();
                bool bHasChanged = false;

                if (_eDMSAttachmentBaseData.BOKEY != value)
                {
                    _eDMSAttachmentBaseData.SetDirty("BOKEY");
                    bHasChanged = true;
                }

                if (Component.IsEmptyValue(value))
                {
                    _eDMSAttachmentBaseData.SetNull("BOKEY");
                    _eDMSAttachmentBaseData.BOKEY = NullDefault.IntDefault;
                }
                else
                {
                    _eDMSAttachmentBaseData.SetNotNull("BOKEY");
                    _eDMSAttachmentBaseData.BOKEY = value;
                }

                if (bHasChanged)
                {
                    InternalOnPropertyChanged("BOKEY", _eDMSAttachmentBaseData.BOKEY);
                }
            }
        }

        public virtual System.String CatalogID
        {
            get
            {
                if (CanAutoLoad("CATID")) LoadByKey();

                return _eDMSAttachmentBaseData.CATID;
            }

            set
            {
                if (CanAutoLoad("CATID")) LoadByKey();
                bool bHasChanged = false;

                if (_eDMSAttachmentBaseData.CATID != value)
                {
                    _eDMSAttachmentBaseData.SetDirty("CATID");
                    bHasChanged = true;
                }

                if (Component.IsEmptyValue(value))
                {
                    _eDMSAttachmentBaseData.SetNull("CATID");
                    _eDMSAttachmentBaseData.CATID = NullDefault.StringDefault;
                }
                else
                {
                    _eDMSAttachmentBaseData.SetNotNull("CATID");
                    _eDMSAttachmentBaseData.CATID = value;
                }

                if (bHasChanged)
                {
                    InternalOnPropertyChanged("CATID", _eDMSAttachmentBaseData.CATID);
                }
            }
        }

        public virtual System.Int32 EDMSAttachmentKey
        {
            get
            {
                return _eDMSAttachmentBaseData.EDMSATTCHMTKEY;
            }

            set
            {
                bool bHasChanged = false;
                bool bKeyChanged = false;

                if (_eDMSAttachmentBaseData.EDMSATTCHMTKEY != value)
                {
                    _eDMSAttachmentBaseData.SetDirty("EDMSATTCHMTKEY");
                    bKeyChanged = true;
                    IsValid = false;
                    IsLoaded = false;
                    bHasChanged = true;
                }

                if (Component.IsEmptyValue(value))
                {
                    _eDMSAttachmentBaseData.SetNull("EDMSATTCHMTKEY");
                    _eDMSAttachmentBaseData.EDMSATTCHMTKEY = NullDefault.IntDefault;
                }
                else
                {
                    _eDMSAttachmentBaseData.SetNotNull("EDMSATTCHMTKEY");
                    _eDMSAttachmentBaseData.EDMSATTCHMTKEY = value;
                }

                if (bHasChanged)
                {
                    NotifyParent(); 
                }
                if (bKeyChanged)
                {
                    InternalOnPropertyChanged("EDMSATTCHMTKEY", _eDMSAttachmentBaseData.EDMSATTCHMTKEY);
                }
            }
        }

        public virtual System.String FileSpecification
        {
            get
            {
                if (CanAutoLoad("FILESPEC")) LoadByKey();

                return _eDMSAttachmentBaseData.FILESPEC;
            }

            set
            {
                if (CanAutoLoad("FILESPEC")) LoadByKey();
                bool bHasChanged = false;

                if (_eDMSAttachmentBaseData.FILESPEC != value)
                {
                    _eDMSAttachmentBaseData.SetDirty("FILESPEC");
                    bHasChanged = true;
                }

                if (Component.IsEmptyValue(value))
                {
                    _eDMSAttachmentBaseData.SetNull("FILESPEC");
                    _eDMSAttachmentBaseData.FILESPEC = NullDefault.StringDefault;
                }
                else
                {
                    _eDMSAttachmentBaseData.SetNotNull("FILESPEC");
                    _eDMSAttachmentBaseData.FILESPEC = value;
                }

                if (bHasChanged)
                {
                    InternalOnPropertyChanged("FILESPEC", _eDMSAttachmentBaseData.FILESPEC);
                }
            }
        }

        public override System.String SystemLicense
        {
            get
            {
                return "";
            }
        }
        #endregion
        /// <summary>Gets the underlying data storage class used by the base component.</summary>
        /// <value>The current data in a IComponentData format.</value>
        [ClientVisibility(ClientVisibility.VisibilityLevel.VisibilityInternal)]
        public override IComponentData UnderlyingDataStore
        {
            get
            {
                return _eDMSAttachmentBaseData;
            }
        }
        #region Check members
        protected override Result CheckAllRequired()
        {
            Result oResult = Result.Success;
            Result oChildResult = Result.Success;

            oResult = base.CheckAllRequired();

            // Attachment child object check
            if (this.Attachment != null)
            {
                oChildResult = this.Attachment.CheckRequiredIDs();
                
            }

            // Child association
            if (this.Attachment == null || this.Attachment.IsNullRec || IsNull("ATTCHMTKEY") || !oChildResult.IsSuccess)
            {
                oResult = oResult.Add(oChildResult);
                oResult = oResult.Add(new Result(EDMSAttachmentErrors.NOAttachment, ResultSeverity.Error, 
                    LoadLocalString("Component_ErrorRequired", "Attachment", "EDMSAttachment")));
            }

            // Check Key fields
            if (this.IsNull("EDMSATTCHMTKEY") && this.ComponentStatus != ComponentProcessStatus.New)
            {
                oResult = oResult.Add(new Result(EDMSAttachmentErrors.NOEDMSAttachmentKey, ResultSeverity.Error, 
                    LoadLocalString("Component_ErrorRequired", "EDMSAttachmentKey", "EDMSAttachment")));
            }

            return oResult;
        }

        #endregion
        #region Check Children methods
        protected override Result CheckChildrenInDatabase()
        {
            Result oResult = Result.Success;
            Result oChildResult = Result.Success;

            oResult = base.CheckChildrenInDatabase();

            // Attachment child component
            if (this.Attachment != null)
            {
                oChildResult = this.Attachment.CheckInDatabase();
                if (!oChildResult.IsSuccess)
                {
                    oResult = oResult.Add(new Result(EDMSAttachmentErrors.INVALIDAttachment, ResultSeverity.Error, 
                        LoadLocalString("Component_ErrorInvalidRecord", "Attachment")));
                    oResult = oResult.Add(oChildResult);
                }
                else if (this.IsDirty("ATTCHMTKEY") && !this.Attachment.IsEffective 
                        && this.Attachment.IsLoaded)
                {
                    oResult = oResult.Add(new Result(2029L, ResultSeverity.Error, 
                        LoadLocalString("Component_ErrorNotEffective", "Attachment")));
                }
                else
                {
                    this.Attachment = this.Attachment;
                }
            }

            return oResult;
        }

        #endregion

        /// <summary>Returns the value of the property data requested.</summary>
        /// <param name="name">The string name of the property data requested.</param>
        /// <returns>An object containing the value requested.</returns>
        /// <remarks>Use this accessor only when you are unable to use the direct accessor, 
        /// because these access strings are subject to change.</remarks>
        public override object GetDataValue(string name)
        {
            object val = null;

            switch (name.ToUpper())
            {
                case "ADDBY":
                    if (CanAutoLoad(name)) LoadByKey();

                    val = _eDMSAttachmentBaseData.ADDBY;
                    break;
                case "ADDDTTM":
                    if (CanAutoLoad(name)) LoadByKey();

                    val = _eDMSAttachmentBaseData.ADDDTTM;
                    break;
                case "ATTCHMTKEY":
                    if (CanAutoLoad(name)) LoadByKey();

                    val = _eDMSAttachmentBaseData.ATTCHMTKEY;
                    break;
                case "BOKEY":
                    if (CanAutoLoad(name)) LoadByKey();

                    val = _eDMSAttachmentBaseData.BOKEY;
                    break;
                case "BOMONIKER":
                    if (CanAutoLoad(name)) LoadByKey();

                    val = _eDMSAttachmentBaseData.BOMONIKER;
                    break;
                case "CATID":
                    if (CanAutoLoad(name)) LoadByKey();

                    val = _eDMSAttachmentBaseData.CATID;
                    break;
                case "EDMSATTCHMTKEY":
                    val = _eDMSAttachmentBaseData.EDMSATTCHMTKEY;
                    break;
                case "FILESPEC":
                    if (CanAutoLoad(name)) LoadByKey();

                    val = _eDMSAttachmentBaseData.FILESPEC;
                    break;
                case "MODBY":
                    if (CanAutoLoad(name)) LoadByKey();

                    val = _eDMSAttachmentBaseData.MODBY;
                    break;
                case "MODDTTM":
                    if (CanAutoLoad(name)) LoadByKey();

                    val = _eDMSAttachmentBaseData.MODDTTM;
                    break;
                default:
                    val = base.GetDataValue(name);
                    break;
            }
            return val;
        }

        #region Schema and Mapping Information
        /// <summary>Gets a collection of all the FK relationships in this component/table.</summary>
        /// <param name="oFKRelationships">[Out] A collection of Relation objects.</param>
        /// <returns>A Result object indicating success or failure.</returns>
        public static Result GetFKRelationships(ref RelationPool oFKRelationships)
        {
            Result oResult = Result.Success;

            
            if (!(oFKRelationships.ContainsKey("FK_ATTCHMTEDMS_ATTCHMTKEY1")))
            {
                CRelation oFKRelationship = new CRelation();
                oFKRelationship.Name = "FK_ATTCHMTEDMS_ATTCHMTKEY";
                oFKRelationship.FromProdFamAndTable = "Core.Attachments.ATTCHMTEDMS";
                oFKRelationship.FromKey = "ATTCHMTKEY";
                oFKRelationship.ToProdFamAndTable = "Core.Attachments.ATTCHMT";
                oFKRelationship.ToKey = "ATTCHMTKEY";
                oFKRelationship.CommonID = "EDMSAttachments";
                oFKRelationships.Add("FK_ATTCHMTEDMS_ATTCHMTKEY1", oFKRelationship);
            }
            return oResult;
        }

        /// <summary>Gets the schema information for the table behind this component.</summary>
        /// <param name="oTable">[Out] The schema information.</param>
        /// <returns>A Result indicating success or failure.</returns>
        /// <remarks>The schema information include columns, keys and indicies.</remarks>
        public static Result GetSchemaTable(out SchemaTable oTable)
        {
            Result oResult = Result.Success;

            /* Check if SchemaTable is loaded, if not load it */
            if (m_SchemaTable == null)
            {

                lock (m_SchemaTableSync)
                {

                    if (m_SchemaTable == null) /* Double-Checked Locking to improve performance */
                    {
                        oTable = new SchemaTable();
                        oTable.Name = "ATTCHMTEDMS";
                        oTable.Owner = "Core_Attachments";
                        oTable.CommonID = "EDMSAttachment";
                        oTable.ProductFamily = "Core.Attachments";
                        oTable.HasNullRec = false;
                        oTable.Moniker = "Welririx.Core.Attachments.EDMSAttachment";
                        oTable.TableType = TableType.UserAttribute | TableType.Demographics;
                        
                        SchemaColumn oSchCol = null;
                        /* ADDBY */
                        oSchCol = new SchemaColumn();
                        oSchCol.Name = "ADDBY";
                        oSchCol.CommonID = "AddedBy";
                        oSchCol.DataType = "V";
                        oSchCol.ParentObject = oTable;
                        oSchCol.Length = 30;
                        oSchCol.UseSearchOrder = 0;
                        oSchCol.ShowSearchOrder = 0;
                        oSchCol.DefaultValue = "";
                        oSchCol.HasCheckConstraint = false;
                        oTable.Columns.Add("ADDBY", oSchCol);

                        /* ADDDTTM */
                        oSchCol = new SchemaColumn();
                        oSchCol.Name = "ADDDTTM";
                        oSchCol.CommonID = "AddedDateTime";
                        oSchCol.DataType = "T";
                        oSchCol.ParentObject = oTable;
                        oSchCol.Length = 0;
                        oSchCol.UseSearchOrder = 0;
                        oSchCol.ShowSearchOrder = 0;
                        oSchCol.DefaultValue = "GETDATE()";
                        oSchCol.HasCheckConstraint = false;
                        oTable.Columns.Add("ADDDTTM", oSchCol);

                        /* ATTCHMTKEY */
                        oSchCol = new SchemaColumn();
                        oSchCol.Name = "ATTCHMTKEY";
                        oSchCol.CommonID = "Attachment";
                        oSchCol.DataType = "I";
                        oSchCol.ParentObject = oTable;
                        oSchCol.Length = 0;
                        oSchCol.UseSearchOrder = 0;
                        oSchCol.ShowSearchOrder = 0;
                        oSchCol.DefaultValue = "1";
                        oSchCol.HasCheckConstraint = false;
                        oSchCol.FKey = "Core.Attachments.ATTCHMT";
                        oSchCol.FKeyAsCommonID = "Core.Attachments.Attachment";
                        oSchCol.FKeyColName = "ATTCHMTKEY";
                        oTable.Columns.Add("ATTCHMTKEY", oSchCol);

                        /* BOMONIKER */
                        oSchCol = new SchemaColumn();
                        oSchCol.Name = "BOMONIKER";
                        oSchCol.CommonID = "BusinessObjectMoniker";
                        oSchCol.DataType = "V";
                        oSchCol.ParentObject = oTable;
                        oSchCol.Length = 200;
                        oSchCol.UseSearchOrder = 0;
                        oSchCol.ShowSearchOrder = 0;
                        oSchCol.DefaultValue = "";
                        oSchCol.HasCheckConstraint = false;
                        oTable.Columns.Add("BOMONIKER", oSchCol);

                        /* BOKEY */
                        oSchCol = new SchemaColumn();
                        oSchCol.Name = "BOKEY";
                        oSchCol.CommonID = "BusinessObjectPrimaryKey";
                        oSchCol.DataType = "I";
                        oSchCol.ParentObject = oTable;
                        oSchCol.Length = 0;
                        oSchCol.UseSearchOrder = 0;
                        oSchCol.ShowSearchOrder = 0;
                        oSchCol.DefaultValue = "";
                        oSchCol.HasCheckConstraint = false;
                        oTable.Columns.Add("BOKEY", oSchCol);

                        /* CATID */
                        oSchCol = new SchemaColumn();
                        oSchCol.Name = "CATID";
                        oSchCol.CommonID = "CatalogID";
                        oSchCol.DataType = "V";
                        oSchCol.ParentObject = oTable;
                        oSchCol.Length = 10;
                        oSchCol.UseSearchOrder = 0;
                        oSchCol.ShowSearchOrder = 0;
                        oSchCol.DefaultValue = "";
                        oSchCol.HasCheckConstraint = false;
                        oTable.Columns.Add("CATID", oSchCol);

                        /* EDMSATTCHMTKEY */
                        oSchCol = new SchemaColumn();
                        oSchCol.Name = "EDMSATTCHMTKEY";
                        oSchCol.CommonID = "EDMSAttachmentKey";
                        oSchCol.DataType = "I";
                        oSchCol.ParentObject = oTable;
                        oSchCol.Length = 0;
                        oSchCol.UseSearchOrder = 0;
                        oSchCol.ShowSearchOrder = 0;
                        oSchCol.DefaultValue = "";
                        oSchCol.HasCheckConstraint = false;
                        oSchCol.Key = "PRIMARY";
                        oSchCol.RefTable = "ZEQ_ATTCHMTEDMS";                        oTable.PrimaryKeyColl.Add("EDMSATTCHMTKEY");
                        oTable.Columns.Add("EDMSATTCHMTKEY", oSchCol);

                        /* FILESPEC */
                        oSchCol = new SchemaColumn();
                        oSchCol.Name = "FILESPEC";
                        oSchCol.CommonID = "FileSpecification";
                        oSchCol.DataType = "V";
                        oSchCol.ParentObject = oTable;
                        oSchCol.Length = 300;
                        oSchCol.UseSearchOrder = 0;
                        oSchCol.ShowSearchOrder = 0;
                        oSchCol.DefaultValue = "";
                        oSchCol.HasCheckConstraint = false;
                        oTable.Columns.Add("FILESPEC", oSchCol);

                        /* MODBY */
                        oSchCol = new SchemaColumn();
                        oSchCol.Name = "MODBY";
                        oSchCol.CommonID = "LastModifiedBy";
                        oSchCol.DataType = "V";
                        oSchCol.ParentObject = oTable;
                        oSchCol.Length = 30;
                        oSchCol.UseSearchOrder = 0;
                        oSchCol.ShowSearchOrder = 0;
                        oSchCol.DefaultValue = "";
                        oSchCol.HasCheckConstraint = false;
                        oTable.Columns.Add("MODBY", oSchCol);

                        /* MODDTTM */
                        oSchCol = new SchemaColumn();
                        oSchCol.Name = "MODDTTM";
                        oSchCol.CommonID = "LastModifiedDateTime";
                        oSchCol.DataType = "T";
                        oSchCol.ParentObject = oTable;
                        oSchCol.Length = 0;
                        oSchCol.UseSearchOrder = 0;
                        oSchCol.ShowSearchOrder = 0;
                        oSchCol.DefaultValue = "";
                        oSchCol.HasCheckConstraint = false;
                        oTable.Columns.Add("MODDTTM", oSchCol);

                        m_SchemaTable = oTable; /* Set Schema Table Information */
                    }
                }
            }
            oTable = m_SchemaTable; /* Always from Schema Table Information */
            return oResult;
        }

        /// <summary>Gets the table related to the child collection based on the FK commonID.</summary>
        /// <param name="sFKCommonID">name of the child collection.</param>
        /// <returns>A string containing the tablename.</returns>
        public static string GetTableNameOfChildCollection(string sFKCommonID)
        {
            string sRetVal = null;
            return sRetVal;
        }

        protected override Result GetTheSchemaTable(out SchemaTable oTable)
        {
            Result oResult = Core.Result.Success;
            oTable = null;
            oResult = GetSchemaTable(out oTable);

            // Call local to method to added ParentColumn to schema.
            // Changes are then applied to the oTable.
            if (oResult.IsSuccess)
            {
                oResult = this.AppendParentClassColumnsToSchema(ref oTable);
            }

            return oResult;
        }

        #endregion
        /// <summary>Sets the value of the property requested.</summary>
        /// <remarks>Use this accessor only when you are unable to use the direct accessor, because these access strings are subject to change.</remarks>
        /// <param name="name">The name of the column being set.</param>
        /// <param name="value">The value requested.</param>
        /// <returns>A Result object indicating success or failure.</returns>
        public override Result SetDataValue(string name, object value)
        {
            Result oResult = Result.Success;
            switch (name.ToUpper())
            {
                case "ADDBY":
                    if (CanAutoLoad(name)) LoadByKey();

                    if (value is string)
                    {
                        if ((string)value != _eDMSAttachmentBaseData.ADDBY)
                        {
                            _eDMSAttachmentBaseData.SetDirty("ADDBY");
                            _eDMSAttachmentBaseData.ADDBY = (string)value;
                            InternalOnPropertyChanged("ADDBY", _eDMSAttachmentBaseData.ADDBY);
                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _eDMSAttachmentBaseData.SetNull("ADDBY");
                        }
                        else
                        {
                            _eDMSAttachmentBaseData.SetNotNull("ADDBY");
                        }
                    }
                    else
                    {
                        oResult = new Result(RESULT_INVALIDVALUE, ResultSeverity.Error, 
                            LoadLocalString("Component_ErrorInvalidValue", name, "System.String", 
                            Convert.ToString(value)));
                    }
                    break;
                case "ADDDTTM":
                    if (CanAutoLoad(name)) LoadByKey();

                    if (value is DateTime)
                    {
                        if ((DateTime)value != _eDMSAttachmentBaseData.ADDDTTM)
                        {
                            _eDMSAttachmentBaseData.SetDirty("ADDDTTM");
                            _eDMSAttachmentBaseData.ADDDTTM = (DateTime)value;
                            InternalOnPropertyChanged("ADDDTTM", _eDMSAttachmentBaseData.ADDDTTM);
                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _eDMSAttachmentBaseData.SetNull("ADDDTTM");
                        }
                        else
                        {
                            _eDMSAttachmentBaseData.SetNotNull("ADDDTTM");
                        }
                    }
                    else
                    {
                        oResult = new Result(RESULT_INVALIDVALUE, ResultSeverity.Error, 
                            LoadLocalString("Component_ErrorInvalidValue", name, "System.DateTime", 
                            Convert.ToString(value)));
                    }
                    break;
                case "ATTCHMTKEY":
                    if (CanAutoLoad(name)) LoadByKey();

                    if (value is Int32)
                    {
                        if ((int)value != _eDMSAttachmentBaseData.ATTCHMTKEY)
                        {
                            _eDMSAttachmentBaseData.SetDirty("ATTCHMTKEY");
                            _eDMSAttachmentBaseData.ATTCHMTKEY = (int)value;
                            InternalOnPropertyChanged("ATTCHMTKEY", _eDMSAttachmentBaseData.ATTCHMTKEY);
                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _eDMSAttachmentBaseData.SetNull("ATTCHMTKEY");
                        }
                        else
                        {
                            _eDMSAttachmentBaseData.SetNotNull("ATTCHMTKEY");
                        }
                    }
                    else
                    {
                        oResult = new Result(RESULT_INVALIDVALUE, ResultSeverity.Error, 
                            LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", 
                            Convert.ToString(value)));
                    }
                    break;
                case "BOKEY":
                    if (CanAutoLoad(name)) LoadByKey();

                    if (value is Int32)
                    {
                        if ((int)value != _eDMSAttachmentBaseData.BOKEY)
                        {
                            _eDMSAttachmentBaseData.SetDirty("BOKEY");
                            _eDMSAttachmentBaseData.BOKEY = (int)value;
                            InternalOnPropertyChanged("BOKEY", _eDMSAttachmentBaseData.BOKEY);
                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _eDMSAttachmentBaseData.SetNull("BOKEY");
                        }
                        else
                        {
                            _eDMSAttachmentBaseData.SetNotNull("BOKEY");
                        }
                    }
                    else
                    {
                        oResult = new Result(RESULT_INVALIDVALUE, ResultSeverity.Error, 
                            LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", 
                            Convert.ToString(value)));
                    }
                    break;
                case "BOMONIKER":
                    if (CanAutoLoad(name)) LoadByKey();

                    if (value is string)
                    {
                        if ((string)value != _eDMSAttachmentBaseData.BOMONIKER)
                        {
                            _eDMSAttachmentBaseData.SetDirty("BOMONIKER");
                            _eDMSAttachmentBaseData.BOMONIKER = (string)value;
                            InternalOnPropertyChanged("BOMONIKER", _eDMSAttachmentBaseData.BOMONIKER);
                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _eDMSAttachmentBaseData.SetNull("BOMONIKER");
                        }
                        else
                        {
                            _eDMSAttachmentBaseData.SetNotNull("BOMONIKER");
                        }
                    }
                    else
                    {
                        oResult = new Result(RESULT_INVALIDVALUE, ResultSeverity.Error, 
                            LoadLocalString("Component_ErrorInvalidValue", name, "System.String", 
                            Convert.ToString(value)));
                    }
                    break;
                case "CATID":
                    if (CanAutoLoad(name)) LoadByKey();

                    if (value is string)
                    {
                        if ((string)value != _eDMSAttachmentBaseData.CATID)
                        {
                            _eDMSAttachmentBaseData.SetDirty("CATID");
                            _eDMSAttachmentBaseData.CATID = (string)value;
                            InternalOnPropertyChanged("CATID", _eDMSAttachmentBaseData.CATID);
                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _eDMSAttachmentBaseData.SetNull("CATID");
                        }
                        else
                        {
                            _eDMSAttachmentBaseData.SetNotNull("CATID");
                        }
                    }
                    else
                    {
                        oResult = new Result(RESULT_INVALIDVALUE, ResultSeverity.Error, 
                            LoadLocalString("Component_ErrorInvalidValue", name, "System.String", 
                            Convert.ToString(value)));
                    }
                    break;
                case "EDMSATTCHMTKEY":
                    if (value is Int32)
                    {
                        if ((int)value != _eDMSAttachmentBaseData.EDMSATTCHMTKEY)
                        {
                            _eDMSAttachmentBaseData.SetDirty("EDMSATTCHMTKEY");
                            IsValid = false;
                            IsLoaded = false;
                            _eDMSAttachmentBaseData.EDMSATTCHMTKEY = (int)value;
                            NotifyParent();
                            InternalOnPropertyChanged("EDMSATTCHMTKEY", _eDMSAttachmentBaseData.EDMSATTCHMTKEY);
                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _eDMSAttachmentBaseData.SetNull("EDMSATTCHMTKEY");
                        }
                        else
                        {
                            _eDMSAttachmentBaseData.SetNotNull("EDMSATTCHMTKEY");
                        }
                    }
                    else
                    {
                        oResult = new Result(RESULT_INVALIDVALUE, ResultSeverity.Error, 
                            LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", 
                            Convert.ToString(value)));
                    }
                    break;
                case "FILESPEC":
                    if (CanAutoLoad(name)) LoadByKey();

                    if (value is string)
                    {
                        if ((string)value != _eDMSAttachmentBaseData.FILESPEC)
                        {
                            _eDMSAttachmentBaseData.SetDirty("FILESPEC");
                            _eDMSAttachmentBaseData.FILESPEC = (string)value;
                            InternalOnPropertyChanged("FILESPEC", _eDMSAttachmentBaseData.FILESPEC);
                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _eDMSAttachmentBaseData.SetNull("FILESPEC");
                        }
                        else
                        {
                            _eDMSAttachmentBaseData.SetNotNull("FILESPEC");
                        }
                    }
                    else
                    {
                        oResult = new Result(RESULT_INVALIDVALUE, ResultSeverity.Error, 
                            LoadLocalString("Component_ErrorInvalidValue", name, "System.String", 
                            Convert.ToString(value)));
                    }
                    break;
                case "MODBY":
                    if (CanAutoLoad(name)) LoadByKey();

                    if (value is string)
                    {
                        if ((string)value != _eDMSAttachmentBaseData.MODBY)
                        {
                            _eDMSAttachmentBaseData.SetDirty("MODBY");
                            _eDMSAttachmentBaseData.MODBY = (string)value;
                            InternalOnPropertyChanged("MODBY", _eDMSAttachmentBaseData.MODBY);
                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _eDMSAttachmentBaseData.SetNull("MODBY");
                        }
                        else
                        {
                            _eDMSAttachmentBaseData.SetNotNull("MODBY");
                        }
                    }
                    else
                    {
                        oResult = new Result(RESULT_INVALIDVALUE, ResultSeverity.Error, 
                            LoadLocalString("Component_ErrorInvalidValue", name, "System.String", 
                            Convert.ToString(value)));
                    }
                    break;
                case "MODDTTM":
                    if (CanAutoLoad(name)) LoadByKey();

                    if (value is DateTime)
                    {
                        if ((DateTime)value != _eDMSAttachmentBaseData.MODDTTM)
                        {
                            _eDMSAttachmentBaseData.SetDirty("MODDTTM");
                            _eDMSAttachmentBaseData.MODDTTM = (DateTime)value;
                            InternalOnPropertyChanged("MODDTTM", _eDMSAttachmentBaseData.MODDTTM);
                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _eDMSAttachmentBaseData.SetNull("MODDTTM");
                        }
                        else
                        {
                            _eDMSAttachmentBaseData.SetNotNull("MODDTTM");
                        }
                    }
                    else
                    {
                        oResult = new Result(RESULT_INVALIDVALUE, ResultSeverity.Error, 
                            LoadLocalString("Component_ErrorInvalidValue", name, "System.DateTime", 
                            Convert.ToString(value)));
                    }
                    break;
                default:
                    oResult = base.SetDataValue(name, value);
                    break;
            }
            return oResult;
        }
        /// <summary>
        /// Sets the default values for the <c>EDMSAttachment</c> component.
        /// </summary>
        public override void SetDefaultValues()
        {
            _eDMSAttachmentBaseData.ADDBY = NullDefault.StringDefault;
            _eDMSAttachmentBaseData.ADDDTTM = NullDefault.DateTimeDefault;
            _eDMSAttachmentBaseData.ATTCHMTKEY = NullDefault.IntDefault;
            _eDMSAttachmentBaseData.BOKEY = NullDefault.IntDefault;
            _eDMSAttachmentBaseData.BOMONIKER = NullDefault.StringDefault;
            _eDMSAttachmentBaseData.CATID = NullDefault.StringDefault;
            _eDMSAttachmentBaseData.EDMSATTCHMTKEY = NullDefault.IntDefault;
            _eDMSAttachmentBaseData.FILESPEC = NullDefault.StringDefault;
            _eDMSAttachmentBaseData.MODBY = NullDefault.StringDefault;
            _eDMSAttachmentBaseData.MODDTTM = NullDefault.DateTimeDefault;
            
            base.SetDefaultValues();
        }

        private static object m_SchemaTableSync = new object();

        [GeneratedCode("Component Generator Rev 8.4.0.0", "8.4.0.0")]
        public class EDMSAttachmentBaseData : ComponentData<EDMSAttachmentBaseData>
        {
            public System.String ADDBY;
            public System.DateTime ADDDTTM;
            public System.Int32 ATTCHMTKEY;
            public System.Int32 BOKEY;
            public System.String BOMONIKER;
            public System.String CATID;
            public System.Int32 EDMSATTCHMTKEY;
            public System.String FILESPEC;
            public System.String MODBY;
            public System.DateTime MODDTTM;

            public EDMSAttachmentBaseData()
                : base(10)
            {}

            /// <summary>Get the column index of an attribute in this data store.
            /// The order is determined by the original table schema.</summary>
            public override int GetColumnIndex(string name)
            {
                int index = -1;
                switch (name.ToUpper())
                {
                    case "ADDBY": index = 0; break;
                    case "ADDDTTM": index = 1; break;
                    case "ATTCHMTKEY": index = 2; break;
                    case "BOKEY": index = 3; break;
                    case "BOMONIKER": index = 4; break;
                    case "CATID": index = 5; break;
                    case "EDMSATTCHMTKEY": index = 6; break;
                    case "FILESPEC": index = 7; break;
                    case "MODBY": index = 8; break;
                    case "MODDTTM": index = 9; break;
                }
                return index;
            }

            protected override void Copy(EDMSAttachmentBaseData from, EDMSAttachmentBaseData to)
            {
                to.ADDBY = from.ADDBY;
                to.ADDDTTM = from.ADDDTTM;
                to.ATTCHMTKEY = from.ATTCHMTKEY;
                to.BOKEY = from.BOKEY;
                to.BOMONIKER = from.BOMONIKER;
                to.CATID = from.CATID;
                to.EDMSATTCHMTKEY = from.EDMSATTCHMTKEY;
                to.FILESPEC = from.FILESPEC;
                to.MODBY = from.MODBY;
                to.MODDTTM = from.MODDTTM;
            }
        }
    }
}
