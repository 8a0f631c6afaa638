using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Core.AccessControl;
using Welririx.Core.Attributes;

namespace Welririx.Core.Attachments
{
	/// <summary>
	/// Base collection for EDMSAttachment
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
	public class EDMSAttachmentCollectionBase : AttachmentLinkCollection, IEDMSAttachmentCollectionBase
	{
        #region Internal Data Store

        private EDMSAttachmentBase.EDMSAttachmentBaseData _eDMSAttachmentBaseData = new EDMSAttachmentBase.EDMSAttachmentBaseData();

        #endregion
		
		#region Constructors
		/// <summary>
		/// Constructor for EDMSAttachmentCollectionBase
		/// </summary>
		public EDMSAttachmentCollectionBase() 
		{
			m_sTableName = "ATTCHMTEDMS";

            KeyColumns.Add(new DBRef(m_sTableName, "EDMSATTCHMTKEY"));
            ParentLinkages.Add(new DBParentLinkage("ATTCHMTKEY", "ATTCHMTKEY", "ATTCHMT"));

			this.SetDefaultValues();
		}

        /// <summary>
        /// Deserialization constructor for EDMSAttachmentCollectionBase.
        /// </summary>
        public EDMSAttachmentCollectionBase(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
			m_sTableName = "ATTCHMTEDMS";

            KeyColumns.Add(new DBRef(m_sTableName, "EDMSATTCHMTKEY"));
            ParentLinkages.Add(new DBParentLinkage("ATTCHMTKEY", "ATTCHMTKEY", "ATTCHMT"));

			this.SetDefaultValues();
		}
		#endregion

		#region Moniker Properties

        /// <summary>
		/// Enforces strong typing on the type of object contained in a collection
		/// </summary>
        protected override string ChildMoniker
        { 
          get { return "Welririx.Core.Attachments.EDMSAttachment"; }
        }

		#endregion


		#region View-based Properties

		/// <summary>
		/// Provides strongly typed access to the ATTCHMTKEY property
		/// </summary>
		public virtual int Attachment
		{
            get 
            { 
                if (CanAutoLoad("ATTCHMTKEY"))
                {
                    LoadByKey();
                }
                
                return (_eDMSAttachmentBaseData.ATTCHMTKEY);
            }

			set 
			{
                if (CanAutoLoad("ATTCHMTKEY"))
                {
                    LoadByKey();
                }
           
				bool boolNotify = false;
				
				if(_eDMSAttachmentBaseData.ATTCHMTKEY != value)
				{
					_eDMSAttachmentBaseData.SetDirty("ATTCHMTKEY");
					boolNotify = true;
				}
				
				if (IsEmptyValue(value))
				{
                    _eDMSAttachmentBaseData.SetNull("ATTCHMTKEY");
                    _eDMSAttachmentBaseData.ATTCHMTKEY = NullDefault.IntDefault;
				}
				else
				{
                    _eDMSAttachmentBaseData.SetNotNull("ATTCHMTKEY");
                    _eDMSAttachmentBaseData.ATTCHMTKEY = value;
				}
				
				if (boolNotify)
				{
					InternalOnPropertyChanged("ATTCHMTKEY", _eDMSAttachmentBaseData.ATTCHMTKEY);
				}
			}
		}

		/// <summary>
		/// Provides strongly typed access to the EDMSATTCHMTKEY property
		/// </summary>
		public virtual int EDMSAttachmentKey
		{
            get { return (_eDMSAttachmentBaseData.EDMSATTCHMTKEY); }

			set 
			{
           
				bool boolNotifyProperty = false;
				bool boolNotifyChange = false;
				
				if(_eDMSAttachmentBaseData.EDMSATTCHMTKEY != value)
				{
					_eDMSAttachmentBaseData.SetDirty("EDMSATTCHMTKEY");
					boolNotifyProperty = true;
					//Item has been changed. When our SaveComplex method is get called we will
					//care about validating. We only care about validating the Key value however.
					//If the key is positive we need to reset the semaphore do that if it IS valid we can
					//say the key is NOT.

					IsValid = false;
					IsLoaded = false;
					boolNotifyChange = true;
				}
				
				if (IsEmptyValue(value))
				{
                    _eDMSAttachmentBaseData.SetNull("EDMSATTCHMTKEY");
                    _eDMSAttachmentBaseData.EDMSATTCHMTKEY = NullDefault.IntDefault;
				}
				else
				{
                    _eDMSAttachmentBaseData.SetNotNull("EDMSATTCHMTKEY");
                    _eDMSAttachmentBaseData.EDMSATTCHMTKEY = value;
				}
				
				if (boolNotifyChange)
				{
					NotifyParent();
				}
				
				if (boolNotifyProperty)
				{
					InternalOnPropertyChanged("EDMSATTCHMTKEY", _eDMSAttachmentBaseData.EDMSATTCHMTKEY);
				}
			}
		}
		#endregion


		#region Override Methods

		/// <summary>
		/// License required by this component
		/// </summary>
		public override string SystemLicense
		{
			get { return ""; }
		}

		/// <summary>
		/// Provides reference to the underlying data store for the component
		/// </summary>
		[ClientVisibility(ClientVisibility.VisibilityLevel.AttributeOnly)]
		public override IComponentData UnderlyingDataStore
		{
			get { return _eDMSAttachmentBaseData; }
		}

		/// <summary>
        /// Allows access to the public properties on this object through its object interface
		/// </summary>
		/// <param name="name">Name of the property</param>
		/// <returns>Value of the requested property</returns>
		public override object GetDataValue(string name)
		{
			object oReturn = null;
			
			switch (name.ToUpper())
			{
		        case "ATTCHMTKEY":
                    if (CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                
	                    oReturn = _eDMSAttachmentBaseData.ATTCHMTKEY;
	                    break;

		        case "EDMSATTCHMTKEY":
	                    oReturn = _eDMSAttachmentBaseData.EDMSATTCHMTKEY;
	                    break;

                default:
                    oReturn = base.GetDataValue(name);
                    break;
 			}			
			return oReturn;
		}
		
		/// <summary>
		/// Return a SchemaTable for this business object
		/// </summary>
		/// <param name="oTable">Custom Schema Table captured during the method call</param>
		/// <returns>Welririx.Core.Result object containing any errors which occurred</returns>
		public static Result GetSchemaTable(out SchemaTable oTable)
		{
			return EDMSAttachmentBase.GetSchemaTable(out oTable);
		}
		
		/// <summary>
		/// Return a SchemaTable for this business object. 
		/// </summary>
		/// <param name="oTable">The SchemaTable capture. Null if there was an error</param>
		/// <returns>Welririx.Core.Result value indicating whether the method was successful</returns>
		protected override Result GetTheSchemaTable(out SchemaTable oTable)
		{
			oTable = null;
			
			return EDMSAttachmentBase.GetSchemaTable(out oTable);
		}

		/// <summary>
        /// Allows access to the public properties on this object through its object interface
		/// </summary>
		/// <param name="name">Name of the property</param>
		/// <param name="value">New value of the property</param>
		/// <returns>Boolean value indicating whether the set was successful</returns>
		public override Result SetDataValue(string name, object value)
		{
            Result oResult = Result.Success;
			
			switch (name.ToUpper())
			{
		        case "ATTCHMTKEY":
                    if (CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                
	                    if (value is int)
	                    {
	                        if ((int)value != _eDMSAttachmentBaseData.ATTCHMTKEY)
	                        {
	                            _eDMSAttachmentBaseData.SetDirty("ATTCHMTKEY");
	                            _eDMSAttachmentBaseData.ATTCHMTKEY = (int)value;
	                            InternalOnPropertyChanged("ATTCHMTKEY", _eDMSAttachmentBaseData.ATTCHMTKEY);
	                        }
	
	                        if (IsEmptyValue(value))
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
	                        oResult = new Result(RESULT_INVALIDVALUE, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
	                    }
	                    break;

		        case "EDMSATTCHMTKEY":
	                    if (value is int)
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
	
	                        if (IsEmptyValue(value))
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
	                        oResult = new Result(RESULT_INVALIDVALUE, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
	                    }
	                    break;

                default:
                    oResult = base.SetDataValue(name, value);
                    break;
			}
		
			return oResult;	
		}

        /// <summary>
        /// Resets the data values to defaults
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

		#endregion

	}

}
