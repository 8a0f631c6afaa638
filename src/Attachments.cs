namespace Welririx.Core.Attachments
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Runtime.Serialization;
	using System.Text;
	using System.Xml.Serialization;

	using Welririx.Core;
	using Welririx.Core.Attributes;
	using Welririx.Core.Business;
	using Welririx.Core.Data;
    using System.IO;

	#region Component
	/// <summary>
	/// The Attachment component allows other components the ability to associate 
	/// an attachment with thier respective business objects.
	/// </summary>
	[Serializable]
	public class Attachment: AttachmentBase, IAttachment
	{
		private String m_Image;

	    private String _edmsFilename = null;
	    private IComponent _businessObject = null;

	    private StringBuilder _textAppending = new StringBuilder();

		#region Constructors
		/// <summary>
		/// Default constructor for <c>Attachment</c> class.
		/// </summary>
		public Attachment()
		{ }

		/// <summary>
		/// A constructor used by the .net framework when instantiating a serialized <c>Attachment</c>.
		/// </summary>
		/// <param name="info">
		/// A serialized <c>Attachment</c> instance.
		/// </param>
		/// <param name="context">
		/// A streaming context instance.
		/// </param>
		public Attachment(SerializationInfo info, StreamingContext context): base(info, context)
		{}
		#endregion Constructors

        /// <summary>
        /// Delete Attachment.
        /// </summary>
        /// <returns>
        /// <c>Result</c> documenting success or detailing problems.
        /// </returns>
        [Obsolete("This method has been deprecated, use the Delete method")]
        public Result DeleteAttachment()
        {
            return Delete();
        }

        /// <summary>
        /// Update Attachment.
        /// </summary>
        /// <returns>
        /// <c>Result</c> documenting success or detailing problems.
        /// </returns>
        [Obsolete("This method has been deprecated, use the Update method")]
        public Result UpdateAttachment(string Path,
            string FileName,
            string Description,
            Dictionary<string, string> metadataDictionary,
            string[] args)
        {
            return Update(Path, FileName, Description, metadataDictionary, args);
        }

        public Result Update(string Path,
            string FileName,
            string Description,
            Dictionary<string, string> metadataDictionary,
            string[] args)
        {
            return Update();
        }

        /// <summary>
        /// Add Attachment.
        /// </summary>
        /// <returns>
        /// <c>Result</c> documenting success or detailing problems.
        /// </returns>
        [Obsolete("This method has been deprecated, use the Add method")]
        public Result AddAttachment(string Path,
            string FileName,
            string Description,
            Dictionary<string, string> metadataDictionary,
            string[] args)
        {
            return Add(Path, FileName, Description, metadataDictionary, args);
        }

        public Result Add(string Path,
            string FileName,
            string Description,
            Dictionary<string, string> metadataDictionary,
            string[] args)
        {
            return Add();
        }

	    public Result AddAttachment(IAttachmentsCatalog catalog, IAttachment attachment, string attachmentFileLocation, Dictionary<string, string> metadataDictionary, string[] args)
	    {
	        return Add(attachmentFileLocation, attachment.AttachmentID, attachment.Description, metadataDictionary,
	            args);
	    }

        /// <summary>
        /// Delete Attachment.
        /// </summary>
        /// <returns>
        /// <c>Result</c> documenting success or detailing problems.
        /// </returns>
        [Obsolete("This method has been deprecated, use the Delete method")]
        public Result DeleteAttachment(IAttachmentsCatalog catalog, IAttachment attachment)
        {
            return Delete(catalog, attachment);
        }

        public Result Delete(IAttachmentsCatalog catalog, IAttachment attachment)
        {
            Result myResult = Result.Success;

            myResult = BeginTransaction("Delete Attachment");

            if (myResult.IsSuccess)
            {
                myResult = base.DeleteInternal();
                if (myResult.IsSuccess)
                {
                    myResult = CommitTransaction("Delete Attachment");
                }
                else
                {
                    myResult += RollBackTransaction("Delete Attachment");
                }
                if (myResult.IsSuccess)
                {
                    if (catalog.Provider != "Fileserver Provider")
                    {
                        myResult = DeleteProviderAttachment(catalog, attachment);
                    }
                  
                }
            }

            return myResult;
        }


        /// <summary>
        /// Update Attachment.
        /// </summary>
        /// <returns>
        /// <c>Result</c> documenting success or detailing problems.
        /// </returns>
        public Result UpdateAttachment(IAttachmentsCatalog catalog, IAttachment attachment, string attachmentFileLocation, Dictionary<string, string> metadataDictionary, string[] args)
        {
            return Update(attachmentFileLocation, attachment.AttachmentID, attachment.Description, metadataDictionary, args);
        }

        private Result DeleteProviderAttachment(IAttachmentsCatalog catalog, IAttachment attachment)
        {
            if (catalog.Provider == null || catalog.Provider == "EDMS")
            {
                return new Result(AttachmentsCatalogErrors.NOProvider, ResultSeverity.Error, "No Attachments Catalog Provider");
            }


            return Result.Success;
        }


        private DataSet fillDocumentMetaData(DataSet metadata, Dictionary<string, string> metadataDictionary)
        {
            DataRow dr = metadata.Tables[0].NewRow();
            foreach (DataColumn column in dr.Table.Columns)
            {
                if (metadataDictionary.ContainsKey(column.Caption))
                    dr[column.Caption] = metadataDictionary[column.Caption];
            }
            metadata.Tables[0].Rows.Add(dr);
            return metadata;
        }

	    public String Image
	    {
	        set { m_Image = value; }
	        get { return m_Image; }
	    }

	    public string EDMSFilename
	    {
	        get {return _edmsFilename;}
	        set {_edmsFilename = value;}
	    }

	    public IComponent BusinessObject
	    {
	        get {return _businessObject;}
	        set { _businessObject = value; }
	    }

        public string ThumbnailImageScript { get; set; }

		#region RuleHandlers

		public override Result Add()
		{
			Result myResult = Result.Success;

			myResult = BeginTransaction("A_1063_1356");

			if (myResult.IsSuccess)
			{
				try
				{
					myResult = base.AddInternal();

					if (myResult.IsSuccess)
					{
						myResult = CommitTransaction("A_1063_1356");
					}
					else
					{
						myResult += RollBackTransaction("A_1063_1356");
					}
				}
				catch (Exception exception)
				{
					myResult += RollBackTransaction("A_1063_1356");

					myResult += new Result(2031, ResultSeverity.Error, exception);
				}
			}

			return (myResult);
		} // Add

		public override Result Update()
		{
			Result myResult = Result.Success;

			myResult = BeginTransaction("U_1063_1356");

			if (myResult.IsSuccess)
			{
				try
				{
					myResult = base.UpdateInternal();

					if (myResult.IsSuccess)
					{
						myResult = CommitTransaction("U_1063_1356");
					}
					else
					{
						myResult += RollBackTransaction("U_1063_1356");
					}
				}
				catch (Exception exception)
				{
					myResult += RollBackTransaction("U_1063_1356");

					myResult += new Result(2032, ResultSeverity.Error, exception);
				}
			}

			return (myResult);
		} // Update

		public override Result Delete()
		{
			Result myResult = Result.Success;

			myResult = BeginTransaction("D_1063_1356");

			if (myResult.IsSuccess)
			{
				try
				{
					myResult = base.DeleteInternal();

					if (myResult.IsSuccess)
					{
						myResult = CommitTransaction("D_1063_1356");
					}
					else
					{
						myResult += RollBackTransaction("D_1063_1356");
					}
				}
				catch (Exception exception)
				{
					myResult += RollBackTransaction("D_1063_1356");

					myResult += new Result(2033, ResultSeverity.Error, exception);
				}
                if (myResult.IsSuccess)
                {
                    if (Catalog.Provider != "Fileserver Provider")
                    {
                        myResult = DeleteProviderAttachment(Catalog, this);
                    }

                }
			}

			return (myResult);
		} // Delete

        #endregion RuleHandlers

	} // Attachment
	#endregion Component

	#region ComponentCollection

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Example Vendor - Municipal Suite Rev 8.4.0.0","8.4.0.0")]
	public class AttachmentCollectionBase: ComponentCollection, IAttachmentCollectionBase
	{
		private AttachmentBase.AttachmentBaseData _attachmentBaseData = new AttachmentBase.AttachmentBaseData();

		#region Constructors
		public AttachmentCollectionBase()
		{
			m_sTableName = "ATTCHMT";

			KeyColumns.Add(new DBRef(m_sTableName, "ATTCHMTKEY"));
			IDColumns.Add(new DBRef(m_sTableName, "ATTCHMTID"));
			IDColumns.Add(new DBRef(m_sTableName, "ATTCHMTNAME"));
			IDColumns.Add(new DBRef(m_sTableName, "ATTCHMTCATKEY"));
			ParentLinkages.Add(new DBParentLinkage("ATTCHMTCATKEY", "ATTCHMTCATKEY", "ATTCHMTCAT"));

			SetDefaultValues();
		} // AttachmentCollectionBase

		/// <summary>
		/// A constructor used by the .net framework when instantiating a serialized <c>AttachmentCollectionBase</c>.
		/// </summary>
		/// <param name="info">
		/// A serialized <c>AttachmentCollectionBase</c> instance.
		/// </param>
		/// <param name="context">
		/// A streaming context instance.
		/// </param>
		public AttachmentCollectionBase(SerializationInfo info, StreamingContext context): base(info, context)
		{
			m_sTableName = "ATTCHMT";

			KeyColumns.Add(new DBRef(m_sTableName, "ATTCHMTKEY"));
			IDColumns.Add(new DBRef(m_sTableName, "ATTCHMTID"));
			IDColumns.Add(new DBRef(m_sTableName, "ATTCHMTNAME"));
			IDColumns.Add(new DBRef(m_sTableName, "ATTCHMTCATKEY"));
			ParentLinkages.Add(new DBParentLinkage("ATTCHMTCATKEY", "ATTCHMTCATKEY", "ATTCHMTCAT"));

			SetDefaultValues();
		} // AttachmentCollectionBase
		#endregion Constructors

		protected override String ChildMoniker
		{
			get { return ("Welririx.Core.Attachments.Attachment"); }
		} // ChildMoniker

		#region Get/Set Methods

		public virtual Int32 AttachmentKey
		{
			get
			{
				return (_attachmentBaseData.ATTCHMTKEY);
			}
			set
			{
				Boolean parentChanged = false;
				Boolean propertyChanged = false;

				if (_attachmentBaseData.ATTCHMTKEY != value) {
					_attachmentBaseData.SetDirty("ATTCHMTKEY");
					propertyChanged = true;
					IsValid = false;
					IsLoaded = false;
					parentChanged = true;
				}

				if (Component.IsEmptyValue(value))
				{
					_attachmentBaseData.SetNull("ATTCHMTKEY");
					_attachmentBaseData.ATTCHMTKEY = NullDefault.IntDefault;
				}
				else
				{
					_attachmentBaseData.SetNotNull("ATTCHMTKEY");
					_attachmentBaseData.ATTCHMTKEY = value;
				}
				
				if (parentChanged) {
					NotifyParent();
				}

				if (propertyChanged)
				{
					InternalOnPropertyChanged("ATTCHMTKEY", _attachmentBaseData.ATTCHMTKEY);
				}
			}
		} // AttachmentKey

		public virtual Int32 Catalog
		{
			get
			{
				if (CanAutoLoad("ATTCHMTCATKEY"))
				{
					LoadByKey();
				}

				return (_attachmentBaseData.ATTCHMTCATKEY);
			}
			set
			{
				if (CanAutoLoad("ATTCHMTCATKEY"))
				{
					LoadByKey();
				}

				Boolean propertyChanged = false;

				if (_attachmentBaseData.ATTCHMTCATKEY != value) {
					_attachmentBaseData.SetDirty("ATTCHMTCATKEY");
					propertyChanged = true;
					IsValid = false;

					if (Component.IsEmptyValue(value))
					{
						AttachmentKey = NullDefault.IntDefault;
					}
				}

				if (Component.IsEmptyValue(value))
				{
					_attachmentBaseData.SetNull("ATTCHMTCATKEY");
					_attachmentBaseData.ATTCHMTCATKEY = NullDefault.IntDefault;
				}
				else
				{
					_attachmentBaseData.SetNotNull("ATTCHMTCATKEY");
					_attachmentBaseData.ATTCHMTCATKEY = value;
				}

				if (propertyChanged)
				{
					InternalOnPropertyChanged("ATTCHMTCATKEY", _attachmentBaseData.ATTCHMTCATKEY);
				}
			}
		} // Catalog

		#endregion Get/Set Methods

		public override String SystemLicense
		{
			get
			{
				return "";
			}
		} // SystemLicense

		[ClientVisibility(ClientVisibility.VisibilityLevel.Private)]
		public override IComponentData UnderlyingDataStore
		{
			get
			{
				return (_attachmentBaseData);
			}
		} // UnderlyingDataStore

		public override object GetDataValue(string name)
		{
			object returnValue = null;

			switch (name.ToUpper())
			{
				case "ATTCHMTKEY":
					returnValue = _attachmentBaseData.ATTCHMTKEY;
					break;
				case "ATTCHMTCATKEY":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}

					returnValue = _attachmentBaseData.ATTCHMTCATKEY;
					break;
				default:
					returnValue = base.GetDataValue(name);
					break;
			} // switch

			return (returnValue);
		} // GetDataValue

		/// <summary>
		/// A method to get the data schema for this component type.
		/// </summary>
		/// <param name="oTable">
		/// <c>SchemaTable</c> containing the schema.
		/// </param>
		/// <returns>
		/// <c>Result</c> documenting success or detailing problems.
		/// </returns>
		public static Result GetSchemaTable(out SchemaTable oTable)
		{
			return AttachmentBase.GetSchemaTable(out oTable);
		} // GetSchemaTable

		protected override Result GetTheSchemaTable(out SchemaTable oTable)
		{
			oTable = null;

			return (AttachmentBase.GetSchemaTable(out oTable));
		} // GetTheSchemaTable

		public override Result SetDataValue(String name, Object value)
		{
			Result myResult = Result.Success;

			switch (name.ToUpper())
			{
				case "ATTCHMTKEY":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}

					if (value is System.Int32)
					{
						if ((Int32)value != _attachmentBaseData.ATTCHMTKEY)
						{
							_attachmentBaseData.SetDirty("ATTCHMTKEY");
							IsValid = false;

							_attachmentBaseData.ATTCHMTKEY = (Int32)value;

							InternalOnPropertyChanged("ATTCHMTKEY", _attachmentBaseData.ATTCHMTKEY);

							if (Component.IsEmptyValue(value))
							{
								SetDataValue("ATTCHMTCATKEY", NullDefault.IntDefault);
							}
						}

						if (Component.IsEmptyValue(value))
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
						myResult = new Result(RESULT_INVALIDVALUE, ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", new Object[] { name, "System.Int32", Convert.ToString(value) }));
					}

					break;
				case "ATTCHMTCATKEY":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}

					if (value is System.Int32)
					{
						if ((Int32)value != _attachmentBaseData.ATTCHMTCATKEY)
						{
							_attachmentBaseData.SetDirty("ATTCHMTCATKEY");
							IsValid = false;

							_attachmentBaseData.ATTCHMTCATKEY = (Int32)value;

							InternalOnPropertyChanged("ATTCHMTCATKEY", _attachmentBaseData.ATTCHMTCATKEY);

							if (Component.IsEmptyValue(value))
							{
								SetDataValue("ATTCHMTKEY", NullDefault.IntDefault);
							}
						}

						if (Component.IsEmptyValue(value))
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
						myResult = new Result(RESULT_INVALIDVALUE, ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", new Object[] { name, "System.Int32", Convert.ToString(value) }));
					}

					break;
				default:
					myResult = base.SetDataValue(name, value);
					break;
			} // switch

			return (myResult);
		} // SetDataValue

		/// <summary>
		/// A method to set this component's default values.
		/// </summary>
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
		} // SetDefaultValues
	} // AttachmentCollectionBase
	#endregion ComponentCollection

	#region ComponentCollection
	[Serializable]
	public class AttachmentCollection: AttachmentCollectionBase, IAttachmentCollection
	{
        public string AttachmentID
        {
            set { SetDataValue("ATTCHMTID", value);}
            get { return (string)GetDataValue("ATTCHMTID"); }
        }

		#region Constructors
		/// <summary>
		/// Default constructor for <c>AttachmentCollection</c> class.
		/// </summary>
		public AttachmentCollection()
		{ }

		/// <summary>
		/// A constructor used by the .net framework when instantiating a serialized <c>AttachmentCollection</c>.
		/// </summary>
		/// <param name="info">
		/// A serialized <c>AttachmentCollection</c> instance.
		/// </param>
		/// <param name="context">
		/// A streaming context instance.
		/// </param>
		public AttachmentCollection(SerializationInfo info, StreamingContext context): base(info, context)
		{}
		#endregion Constructors

	} // AttachmentCollection
	#endregion ComponentCollection

	#region LinkComponent
	[Serializable]
	public abstract class AttachmentLink: LinkComponent , IAttachmentLink
	{
		#region Constructors

        public AttachmentLink() {}

		public AttachmentLink(SerializationInfo info, StreamingContext context): base(info, context) {}

		#endregion Constructors

        [Obsolete("This method has been deprecated, use the Add method")]
        public Result AddAttachmentLink()
        {
            return Add();
        }

        [Obsolete("This method has been deprecated, use the Update method")]
        public Result UpdateAttachmentLink()
        {
            return Update();
        }

        [Obsolete("This method has been deprecated, use the Delete method")]
        public Result DeleteAttachmentLink()
        {
            return Delete();
        }

        public IAttachment Attachment
        {
            get
            {
                Result result = null;
                IComponent reference = null;
                if ((GetDataValue("ATTCHMTKEY") is System.DBNull) && this.IsValidating)
                {
                    result = GetChild("Welririx.Core.Attachments.Attachment", "Attachment", ref reference, false);
                }
                else
                {
                    result = GetChild("Welririx.Core.Attachments.Attachment", "Attachment", ref reference, true);
                }

                if (result[0].Code == RESULT_ACCESSKEYMISSING)
                {
                    (reference as IAttachment).PrimaryKey = (int)GetDataValue("ATTCHMTKEY");
                }
                else if (reference == null)
                {
                    SetDataValue("ATTCHMTKEY", System.DBNull.Value);
                }
                else
                {
                    SetDataValue("ATTCHMTKEY", (reference as IAttachment).PrimaryKey);
                }

                return (IAttachment)reference;
            }
            set
            {
                if (value == null)
                {
                    RemoveChild("Welririx.Core.Attachments.Attachment", "Attachment");
                    SetDataValue("ATTCHMTKEY", System.DBNull.Value);
                }
                else
                {
                    SetChild("Welririx.Core.Attachments.Attachment", "Attachment", value);
                    SetDataValue("ATTCHMTKEY", value.PrimaryKey);
                }
            }
        }

        #region RuleHandlers

		public override Result Add()
		{
			Result result = Result.Success;

            result = BeginTransaction("AddAttachmentLink");

			if (result.IsSuccess)
			{
				try
				{
                    result = this.AddInternal( );

					if (result.IsSuccess) {
                        result = CommitTransaction("AddAttachmentLink");
					}
					else
					{
                        result += RollBackTransaction("AddAttachmentLink");
					}
				}
				catch (Exception exception)
				{
                    result += RollBackTransaction("AddAttachmentLink");

					result += new Result(2031, ResultSeverity.Error, exception);
				}
			}

			return (result);
		} // Add

		public override Result Update()
		{
			Result result = Result.Success;

            result = BeginTransaction("UpdateAttachmentLink");

			if (result.IsSuccess)
			{
				try
				{
                    result = this.UpdateInternal( );

					if (result.IsSuccess)
					{
                        result = CommitTransaction("UpdateAttachmentLink");
					}
					else
					{
                        result += RollBackTransaction("UpdateAttachmentLink");
					}
				}
				catch (Exception exception)
				{
                    result += RollBackTransaction("UpdateAttachmentLink");

					result += new Result(2032, ResultSeverity.Error, exception);
				}
			}

			return (result);
		} // Update

		public override Result Delete()
		{
			Result result = Result.Success;

            result = BeginTransaction("DeleteAttachmentLink");

			if (result.IsSuccess)
			{
				try
				{
                    result = this.DeleteInternal( );

					if (result.IsSuccess)
					{
                        result = CommitTransaction("DeleteAttachmentLink");
					}
					else
					{
                        result += RollBackTransaction("DeleteAttachmentLink");
					}
				}
				catch (Exception exception)
				{
                    result += RollBackTransaction("DeleteAttachmentLink");

					result += new Result(2033, ResultSeverity.Error, exception);
				}
			}

			return (result);
		} // Delete

		#endregion RuleHandlers
	}
	#endregion LinkComponent

	#region LinkComponentCollection
	[Serializable]
	public abstract class AttachmentLinkCollection: LinkComponentCollection, IAttachmentLinkCollection
	{
		#region Constructors

        public AttachmentLinkCollection() {}

		public AttachmentLinkCollection(SerializationInfo info, StreamingContext context): base(info, context) {}

		#endregion Constructors

        #region Implementation of IAttachmentLinkCollection
        public IAttachmentLink Link
        {
            get
            {
                IComponent reference;
                Result result = GetChild(ChildMoniker, "AttachmentLink", out reference);

                if (result[0].Code == RESULT_ACCESSKEYMISSING)
                {
                    (reference as IAttachmentLink).Attachment.AttachmentKey = (int)GetDataValue("ATTCHMTKEY");
                }
                return ((IAttachmentLink)reference);
            }
        }
        #endregion Implementation of IAttachmentLinkCollection

	    public override Result Load(DBOperativeCollection select, DBOperativeCollection where, bool NoNullRec)
	    {
	        bool validKey = false;
            if (this.PrimaryKey.GetType().ToString().CompareTo("System.Int32") == 0)
            {
                if ((this.PrimaryKey != System.DBNull.Value) && ((int)this.PrimaryKey) != 1)
                {
                    validKey = true;
                }
            }
            else
            {
                if (this.PrimaryKey.ToString().CompareTo(" ") != 0)
                {
                    validKey = true;
                }
            }
            if (validKey)
            {
                return base.Load(select, where, NoNullRec);
            }
	        return Result.NoDataFound;
	    }

	    public override Result Add()
	    {
	        var result = Result.Success;
	        foreach (IAttachmentLink link in this)
            {
	            bool saveAttachment = true;
                IAttachment storedAttachment = (IAttachment)ServerApplication.NewComponent("Welririx.Core.Attachments.Attachment", null, UserInfo);
                IAttachmentsCatalog attachmentCatalog = (IAttachmentsCatalog)ServerApplication.NewComponent("Welririx.Core.Attachments.AttachmentsCatalog", null, UserInfo);
                attachmentCatalog.AttachmentsCatalogKey = link.Attachment.Catalog.AttachmentsCatalogKey;
                attachmentCatalog.Load();


                IAttachmentCollection catalogAttachments = attachmentCatalog.ATTCHMT;
                foreach (IAttachment attachmentChild in catalogAttachments)
                {
                    if (attachmentChild.AttachmentID == link.Attachment.AttachmentID)
                    {
                        storedAttachment.AttachmentKey = attachmentChild.AttachmentKey;
                        saveAttachment = false;
                        break;
                    }
                }

                if (saveAttachment)
                {
                    storedAttachment.AttachmentID = link.Attachment.AttachmentID;
                    storedAttachment.AttachmentName = link.Attachment.AttachmentName;
                    storedAttachment.Catalog = attachmentCatalog;
                    storedAttachment.ThumbFile = link.Attachment.ThumbFile;
                    storedAttachment.Description = link.Attachment.Description;
                    if (storedAttachment.Description.Length < 1)
                    {
                        storedAttachment.Description = " ";
                    }
                    result = storedAttachment.Add();
                    if (!result.IsSuccess)
                    {
                        return result;
                    }
                }

                result = link.Inquire(true);

                if (result.IsNoDataFound)
                {
                    link.PrimaryKey = base.Parent.PrimaryKey;
                    link.Attachment.AttachmentKey = storedAttachment.AttachmentKey;

                    result = link.Add();
                }
            }
            return result;
	    }
	}
	#endregion LinkComponentCollection
}
