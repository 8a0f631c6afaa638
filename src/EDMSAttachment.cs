using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Reflection;

using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Core.AccessControl;

using Welririx.Core.ConfigurationNew.Derived.DocumentProviders;
using Welririx.Core.DocumentManagement;

namespace Welririx.Core.Attachments
{
	/// <summary>
	/// Represents an Attachment
	/// </summary>
	[Serializable()]	
	public class EDMSAttachment : EDMSAttachmentBase, IEDMSAttachment
	{
        #region Savepoint Constants

        // Unique save point names within this class
        private const string AddSavePoint		= "A_1063_9375";
        private const string	UpdateSavePoint	= "U_1063_9375";
        private const string	DeleteSavePoint	= "D_1063_9375";

        #endregion

        #region Constants

        /// <summary>
        /// Provider that writes files into file system
        /// </summary>
        private const string _PROVIDER_TYPE_FILE = "Fileserver Provider";

        #endregion

        #region Constructors


        /// <summary>
        /// Constructor for EDMSAttachment. 
        /// </summary>
        public EDMSAttachment()
        { }


        /// <summary>
        /// Deserialization constructor for EDMSAttachment.
        /// </summary>
        public EDMSAttachment(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }


        #endregion

        #region Methods

        public override Result Add()
        {
            Result oResult = Result.Success;

            oResult = BeginTransaction(AddSavePoint);

            if (oResult.IsSuccess)
            {
                try
                {
                    // NOTE: The following hack is being used because of the following reason:
                    // Since the Add method in this class is different from the Add methods of other providers, the business logic is required to get parent BusinessObject
                    // Therefore, the HarvesterAttachment object which is being sent to this class needs to have a valid BusinessObject but other providers dont need a valid BusinessObject
                    if (Attachment.BusinessObject.PrimaryKey.GetType() == typeof(int) && (int)Attachment.BusinessObject.PrimaryKey <= 1)
                    {
                        // The key is copied onto the old business object before the object itself
                        // is replaced, so the old object is left holding the grandparent's key.
                        Attachment.BusinessObject.PrimaryKey = this.Parent.Parent.PrimaryKey;
                        Attachment.BusinessObject = this.Parent.Parent;
                    }

                    // The CatalogID and BusinessObjectMoniker Are NPs in the EDMSAttachment object, but not in the HarvesterAttachment
                    // So even if our EDMSAttachment object will validate, we have to populate the NP's
                    this.CatalogID = this.Attachment.Catalog.CatalogID;
                    // This runs after the swap above, so the moniker records the type of the
                    // grandparent whenever the swap happened.
                    this.BusinessObjectMoniker = this.Attachment.BusinessObject.GetType().FullName;


                    // Issue 80129:
                    // All attachments are initially stored in the temp location on the application server.
                    // Once these documents are passed on to the EDMSAttachment object
                    // they have to be moved to the file location which the EDMS API will use. This location is going to be mostly publicly accessible.
                    // The FileSpecification represent the location where the EDMS API and the application will be able to get this document
                    FileSpecification = this.Attachment.EDMSFilename;
                    oResult = AddInternal();

                    if (oResult.IsSuccess)
                    {
                        // Any non-success result, including provider or container errors, rolls
                        // back the save point; the upload itself cannot be undone by this
                        // rollback.
                        oResult = AddDocumentToEDMS(Attachment);

                        if (oResult.IsSuccess)
                        {
                            oResult = CommitTransaction(AddSavePoint);
                        }
                        else
                        {
                            oResult += RollBackTransaction(AddSavePoint);
                        }
                    }
                    else
                    {
                        oResult += RollBackTransaction(AddSavePoint);
                    }

                }
                catch (Exception ex)
                {
                    oResult += RollBackTransaction(AddSavePoint);

                    // Error 2031 is appended after the rollback result, so the caller gets both
                    // the rollback outcome and the original exception.
                    oResult += new Result(2031L, ResultSeverity.Error, ex);
                }
            }

            return oResult;

        }

        public override Result Update()
        {
            Result oResult = Result.Success;

            oResult = BeginTransaction(UpdateSavePoint);

            if (oResult.IsSuccess)
            {
                try
                {
                    oResult = UpdateInternal();

                    if (oResult.IsSuccess)
                    {
                        oResult = CommitTransaction(UpdateSavePoint);
                    }
                    else
                    {
                        oResult += RollBackTransaction(UpdateSavePoint);
                    }

                }
                catch (Exception ex)
                {
                    oResult += RollBackTransaction(UpdateSavePoint);

                    // Error 2032 marks an exception thrown during Update, after the save point has
                    // been rolled back.
                    oResult += new Result(2032L, ResultSeverity.Error, ex);
                }
            }

            return oResult;

        }

        public override Result Delete()
        {
            Result oResult = Result.Success;

            oResult = BeginTransaction(DeleteSavePoint);

            if (oResult.IsSuccess)
            {
                try
                {
                    oResult = DeleteInternal();

                    if (oResult.IsSuccess)
                    {
                        oResult = CommitTransaction(DeleteSavePoint);
                    }
                    else
                    {
                        oResult += RollBackTransaction(DeleteSavePoint);
                    }
                }
                catch (Exception ex)
                {
                    oResult += RollBackTransaction(DeleteSavePoint);

                    // Error 2033 marks an exception thrown during Delete, after the save point has
                    // been rolled back.
                    oResult += new Result(2033L, ResultSeverity.Error, ex);
                }
            }

            return oResult;

        }

        private Result AddDocumentToEDMS(IAttachment oAttachment)
        {
            Result oResult = Result.Success;

            // First of all check if the Catalog being used is with the File System Provider. If it is don't execute this method, as all the work is being done in HarvesterAttachment	
            IAttachmentsCatalog oCatalog = (IAttachmentsCatalog)ServerApplication.NewComponent("Welririx.Core.Attachments.AttachmentsCatalog", null, this.UserInfo);
            oCatalog.AttachmentsCatalogKey = oAttachment.Catalog.AttachmentsCatalogKey;
            oCatalog.Load();

            // File-system catalogs are rejected with a Critical result, so Add rolls back for
            // them.
            if (oCatalog.Provider != _PROVIDER_TYPE_FILE)
            {
                //EDMS Stuff!
                foreach (DocumentProviderElement oProvider in ServerApplication.DocumentProviders.Config.List.DocumentProviders)
                {
                    // Provider names are compared exactly; if no configured provider matches, the
                    // loop does nothing and the method returns Success without uploading anything.
                    if (oCatalog.Provider == oProvider.Name)
                    {
                        IEDMSProvider eDMSProvider = GetEDMSProvider(oProvider);
                        string sFilespec = oAttachment.EDMSFilename;

                        // A missing file does not stop the method here; it adds a Critical result
                        // so that the container checks and the upload below are skipped, while the
                        // container search still runs.
                        if (!File.Exists(sFilespec))
                        {
                            oResult += new Result(0L, ResultSeverity.Critical, ServerApplication.Strings.LoadLocalString("AttachmentApplet_DocumentNotFoundError", null, new string[] { sFilespec }));
                        }

                        if (oAttachment.BusinessObject != null)
                        {

                            // Metadata is built from the parent of the business object when it has
                            // one, and from the business object itself otherwise; the container
                            // search below uses the same choice.
                            SortedDictionary<string, string> oEDMSDocumentSpecification = GetEDMSMetadata(oProvider.AddFormulaKey,
                                                          oAttachment.BusinessObject.Parent != null ? oAttachment.BusinessObject.Parent : oAttachment.BusinessObject);

                            SortedDictionary<string, string> oEDMSContainerSearchCriteria = GetEDMSMetadata(oProvider.AddContainerSearchFormulaKey,
                                oAttachment.BusinessObject.Parent != null ? oAttachment.BusinessObject.Parent : oAttachment.BusinessObject);

                            //Then get the container for adding the document
                            List<Container> listContainers = eDMSProvider.SearchForContainer(oEDMSContainerSearchCriteria);

                            if (listContainers.Count == 0)
                            {
                                oResult += new Result(0L, ResultSeverity.Critical, ServerApplication.Strings.LoadLocalString("AttachmentApplet_DocumentContainerNotFoundError", null, new string[] { ToStringMetadata(oEDMSContainerSearchCriteria) }));
                            }
                            // Checking IsSuccess first keeps a missing file or an empty search
                            // from also reporting multiple containers, so at most one container
                            // error is added, and the upload below runs only when exactly one
                            // container matched.
                            if (oResult.IsSuccess == true && listContainers.Count > 1)
                            {
                                oResult += new Result(0L, ResultSeverity.Critical, ServerApplication.Strings.LoadLocalString("AttachmentApplet_DocumentMultipleContainersFoundError", null, new string[] { ToStringMetadata(oEDMSContainerSearchCriteria) }));
                            }
                            if (oResult.IsSuccess == true)
                            {
                                if (oEDMSDocumentSpecification != null)
                                {
                                    // Add throws if the formula already put a "description" key
                                    // into the dictionary; that exception is caught by Add and
                                    // turned into error 2031.
                                    oEDMSDocumentSpecification.Add("description", this.Attachment.Description);
                                }
                                eDMSProvider.AddDocument(listContainers[0],
                                            sFilespec,
                                            this.Attachment.AttachmentName,
                                            oEDMSDocumentSpecification);
                                if (File.Exists(sFilespec))
                                {
                                    // The temporary copy is removed only after AddDocument returns
                                    // without throwing; if AddDocument throws, the file stays on
                                    // disk and Add rolls back through its catch block.
                                    File.Delete(sFilespec);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                oResult += new Result(0L, ResultSeverity.Critical, "Catalog not associated to a EDMS provider");
            }



            return oResult;
        }

        public static IEDMSProvider GetEDMSProvider(DocumentProviderElement providerConfig)
        {
            // LoadFile loads the assembly at that exact path; CreateInstance returns null when the
            // class name is not found, and the cast then yields a null provider.
            Assembly dll = System.Reflection.Assembly.LoadFile(providerConfig.AssemblyLocation);
            return (IEDMSProvider)dll.CreateInstance(providerConfig.ProviderFullClassName);
        }


        /// <summary>
        /// Really opinionated null object pattern, all EDMS getMetadata should return these keys.
        /// Metadata should create these.
        /// </summary>
        public static SortedDictionary<string, string> GetEDMSMetadata(int formulaKey, IComponent businessObject)
        {
            SortedDictionary<string, string> eDMSMetadata = new SortedDictionary<string, string>();
            // With no formula configured, the dictionary always holds exactly the Moniker and
            // PrimaryKey keys; with a null business object these are "NA" and an empty string.
            if (formulaKey == 0)
            {
                if (businessObject != null)
                {
                    eDMSMetadata.Add("Moniker", businessObject.MonikerName);
                    eDMSMetadata.Add("PrimaryKey", businessObject.PrimaryKey.ToString());
                }
                else
                {
                    eDMSMetadata.Add("Moniker", "NA");
                    eDMSMetadata.Add("PrimaryKey", "");
                }
            }
            else
            {
                object unused = new object();
                // The formula receives the business object and the empty dictionary, and is
                // expected to fill the dictionary in place; the returned value in unused is
                // ignored. This branch reads businessObject.UserInfo, so it needs a non-null
                // business object, unlike the formulaKey == 0 branch.
                Result formulaResult = ServerApplication.InvokeSpecificEvent(formulaKey, businessObject.UserInfo, ref unused, new object[] { businessObject, eDMSMetadata });
                // A failed formula is raised as an exception rather than returned, so callers that
                // return Result must catch it; Add does this and reports error 2031.
                if (!formulaResult.IsSuccess)
                    throw new Exception(formulaResult.Description);
            }
            return eDMSMetadata;
        }

        private string ToStringMetadata(SortedDictionary<string, string> metadata)
        {
            StringBuilder sb = new StringBuilder();
            // SortedDictionary enumerates keys in ordinal-sorted order, so the message lists keys
            // the same way every time, e.g. "Key: Moniker Value: X" before "Key: PrimaryKey Value:
            // 5".
            foreach (KeyValuePair<string, string> keyValuePair in metadata)
            {
                sb.Append(String.Format("Key: {0} Value: {1}\r\n", keyValuePair.Key, keyValuePair.Value));
            }
            return sb.ToString();
        }

        #endregion

    }
}
