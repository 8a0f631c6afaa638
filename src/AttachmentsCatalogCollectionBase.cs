using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Data;

namespace Welririx.Core.Attachments
{
	[System.CodeDom.Compiler.GeneratedCode("Component Generator Rev 8.4.0.0", "8.4.0.0")]
	public class AttachmentsCatalogCollectionBase : Welririx.Core.Business.ComponentCollection, IAttachmentsCatalogCollectionBase
	{
		#region Attributes

		private AttachmentsCatalogBase.AttachmentsCatalogBaseData _attachmentsCatalogBaseData  = new AttachmentsCatalogBase.AttachmentsCatalogBaseData();
		#endregion Attributes

		#region Constructors

		/// <summary>
		/// Default constructor
		/// </summary>
        public AttachmentsCatalogCollectionBase() : base()
		{

			m_sTableName = "ATTCHMTCAT";
            KeyColumns.Add(new DBRef(m_sTableName, "ATTCHMTCATKEY"));
            IDColumns.Add(new DBRef(m_sTableName, "CATID"));
            SetDefaultValues();
        }

		/// <summary>
		/// Used by serialization
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public AttachmentsCatalogCollectionBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			
			m_sTableName = "ATTCHMTCAT";
            KeyColumns.Add(new DBRef(m_sTableName, "ATTCHMTCATKEY"));
            IDColumns.Add(new DBRef(m_sTableName, "CATID"));
            SetDefaultValues();
        }
       
		#endregion Constructors


		#region Methods

        /// <summary>
        /// Gets the component moniker of the children
        /// </summary>
		protected override string ChildMoniker
		{
			get
			{
				return "Welririx.Core.Attachments.AttachmentsCatalog";
			}
		}
        #endregion Methods

		#region Data Attribute Access

        /// <summary>
        /// Attachments Catalog Key
        /// </summary>
        /// <returns></returns>
        public virtual int AttachmentsCatalogKey
        {
            get
            {
                return _attachmentsCatalogBaseData.ATTCHMTCATKEY;
            }
            set
            {
                bool bValueChanged = false;
                bool bSendPropertyChanged = false;
                if(_attachmentsCatalogBaseData.ATTCHMTCATKEY != value)
                {
                    _attachmentsCatalogBaseData.SetDirty("ATTCHMTCATKEY");
                    bSendPropertyChanged = true;
                    IsValid = false;
                    IsLoaded = false;
                    bValueChanged = true;
                }

                if (Welririx.Core.Business.Component.IsEmptyValue(value) == true)
                {
                    _attachmentsCatalogBaseData.SetNull("ATTCHMTCATKEY");
                    _attachmentsCatalogBaseData.ATTCHMTCATKEY = Welririx.Core.Business.NullDefault.IntDefault;
                }
                else
                {
                    _attachmentsCatalogBaseData.SetNotNull("ATTCHMTCATKEY");
                    _attachmentsCatalogBaseData.ATTCHMTCATKEY = value;
                }
                if (bValueChanged) NotifyParent();
                if (bSendPropertyChanged) InternalOnPropertyChanged("ATTCHMTCATKEY", _attachmentsCatalogBaseData.ATTCHMTCATKEY);
            }
        }
        #endregion Field Attributes

        #region Component Attributes
		#region Package Protection

        public override string SystemLicense
		{
			get 
			{
				return "";
			}
		}
		#endregion Package Protection

		#region Other

		/// <summary>
		/// Component's underlying data object
		/// </summary>
		[ClientVisibility(ClientVisibility.VisibilityLevel.Package)]
		public override Welririx.Core.Business.IComponentData UnderlyingDataStore
		{
			get
			{
				return _attachmentsCatalogBaseData;
			}
		}

        /// <summary>
        /// Generic accessor
        /// </summary>
        /// <param name="name">Attribute name</param>
        /// <returns>Attribute value</returns>
        public override object GetDataValue(String name)
        {
            object value = null;
			string sName = name.ToUpper();
            switch (sName)
            {
                case "ATTCHMTCATKEY":
                    value = _attachmentsCatalogBaseData.ATTCHMTCATKEY;
                    break;
                default:
                    value = base.GetDataValue(name);
                    break;
            }
            return value;
        }
		/// <summary>
		/// Returns a schemaless DataTable representing the attributes of this component
		/// Used from client-side components
		/// </summary>
		/// <param name="oTable">Schemaless DataTable object</param>
		/// <returns>Result.Success if operation was successful</returns>
        public static Result GetSchemaTable(out SchemaTable oTable)
        {
            return AttachmentsCatalogBase.GetSchemaTable(out oTable);
        }

        protected override Result GetTheSchemaTable(out SchemaTable oTable)
        {
            oTable = null;
         
            return AttachmentsCatalogBase.GetSchemaTable(out oTable);
        }
        /// <summary>
        /// Generic setter 
        /// </summary>
        /// <param name="name">Attribute name</param>
        /// <param name="value">Attribute value</param>
        /// <returns></returns>
        public override Result SetDataValue(String name, Object value)
        {
            Result result = Result.Success;
			string sName = name.ToUpper();
            switch (sName)
            {
                case "ATTCHMTCATKEY":
                    if (value is int)
                    {
                        if ((int)value != _attachmentsCatalogBaseData.ATTCHMTCATKEY)
                        {
                            _attachmentsCatalogBaseData.SetDirty("ATTCHMTCATKEY");
                            IsValid = false;
                            IsLoaded = false;
                            _attachmentsCatalogBaseData.ATTCHMTCATKEY = (int)value;
                            NotifyParent();
                            InternalOnPropertyChanged("ATTCHMTCATKEY", _attachmentsCatalogBaseData.ATTCHMTCATKEY);
                        }
                        if (Welririx.Core.Business.Component.IsEmptyValue(value) == true)
                        {
                            _attachmentsCatalogBaseData.SetNull("ATTCHMTCATKEY");
                        }
                        else
                        {
                            _attachmentsCatalogBaseData.SetNotNull("ATTCHMTCATKEY");
                        }
                    }
                    else
                    {
                        result = new Result(RESULT_INVALIDVALUE, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new String[3] { name, "System.Int32", Convert.ToString(value) }));
                    }
                    break;
                default:
                    result = base.SetDataValue(name, value);
                    break;
            }
            return result;
        }
 

        /// <summary>
        /// Sets the default values for this objects data columns
        /// </summary>
        public override void SetDefaultValues()
        {
            _attachmentsCatalogBaseData.ADDBY = Welririx.Core.Business.NullDefault.StringDefault;
            _attachmentsCatalogBaseData.ADDDTTM = Welririx.Core.Business.NullDefault.DateTimeDefault;
            _attachmentsCatalogBaseData.ATTCHMTCATKEY = Welririx.Core.Business.NullDefault.IntDefault;
            _attachmentsCatalogBaseData.CATDESC = Welririx.Core.Business.NullDefault.StringDefault;
            _attachmentsCatalogBaseData.CATID = Welririx.Core.Business.NullDefault.StringDefault;
            _attachmentsCatalogBaseData.CATPATH = Welririx.Core.Business.NullDefault.StringDefault;
            _attachmentsCatalogBaseData.DSKVOLLABL = Welririx.Core.Business.NullDefault.StringDefault;
            _attachmentsCatalogBaseData.ENSUREUNIQUEFILENAMEFLAG = "N";
            _attachmentsCatalogBaseData.MODBY = Welririx.Core.Business.NullDefault.StringDefault;
            _attachmentsCatalogBaseData.MODDTTM = Welririx.Core.Business.NullDefault.DateTimeDefault;
            _attachmentsCatalogBaseData.PHYSPATH = Welririx.Core.Business.NullDefault.StringDefault;
            _attachmentsCatalogBaseData.PROVIDER = Welririx.Core.Business.NullDefault.StringDefault;
            _attachmentsCatalogBaseData.THUMBPATH = Welririx.Core.Business.NullDefault.StringDefault;
            _attachmentsCatalogBaseData.USEASATTACHMENT = "N";
        
			//Set default values on all collections
			base.SetDefaultValues();
        }
        #endregion Data Attributes
        #endregion Component Attributes
	}
}
