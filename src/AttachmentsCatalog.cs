/*
 * Persists an attachments catalog record and keeps two things in step with it: a static cache of
 * EDMS catalog lists held by AttachmentsCatalogCollection, and an access group named after the
 * catalog's CatalogID. Each public Add, Update and Delete runs its work inside a named transaction
 * on this component, clears the cache on success, then commits, or rolls back after a failed step
 * or an exception. The three-argument Add and Update and the one-argument Delete also create,
 * rename or remove the access group; the parameterless overrides touch only the record and the
 * cache. The Obsolete methods just forward to these.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Runtime.Serialization;

using Welririx.Core;
using Welririx.Core.AccessControl;
using Welririx.Core.Business;
using Welririx.Core.Attributes;
using Welririx.Core.Data;

namespace Welririx.Core.Attachments
{
	[Serializable]
	public class AttachmentsCatalog : AttachmentsCatalogBase, IAttachmentsCatalog
	{

		/// <summary>
		/// Both keys are passed to AddAttachmentCatalogAccessGroup: this one as the source group
		/// whose entries are copied into each new catalog group, the next as the parent under which
		/// that group is created.
		/// </summary>
		private const int m_AttachmentCatAccessGroupKey = 12500;
		private const int m_AttachmentCatParentGroupKey = 1453;

		/// <summary>
		/// Held only on this instance; nothing else in this class reads or writes it besides the
		/// ExtraInfo property.
		/// </summary>
		private string m_ExtraInfo;

		public string ExtraInfo
		{
			get
			{
				return m_ExtraInfo;
			}
			set
			{
				m_ExtraInfo = value;
			}
		}

		
		#region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public AttachmentsCatalog() : base()
        {
        }


		/// <summary>
		/// Used by serialization
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public AttachmentsCatalog(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

        #endregion Constructors

        #region Methods


        // Public Methods

        [Obsolete("This method has been deprecated, use the Update method")]
        public Result UpdateCatalog()
        {
            // Forwards to the parameterless Update override, which skips the access group rename
            // that Update(cat, metadata, args) performs.
            return Update();
        }

        [Obsolete("This method has been deprecated, use the Add method")]
        public Result AddCatalog(IAttachmentsCatalog cat, Dictionary<string, string> metadata, string[] args)
        {
            return Add(cat, metadata, args);
        }

        public Result Add(IAttachmentsCatalog cat, Dictionary<string, string> metadata, string[] args)
        {
            // Builds the record from this component's own data, then its access group. Each step
            // runs only while oResult succeeds, so the first failure skips the remaining steps and
            // ends in a rollback.
            Result oResult = Result.Success;
            //Transaction for CatalogGroup
            try
            {
                BeginTransaction("AddCatalog");
                oResult = AddInternal();

                if (oResult.IsSuccess)
                {
                    AttachmentsCatalogCollection catalogs = new AttachmentsCatalogCollection();
                    // Nulling the static lists makes the next GetEDMSCatalogNames call rebuild
                    // them from a fresh Load, so a new catalog on an EDMS provider appears. This
                    // happens before the commit, so it also happens when a later step fails and
                    // the transaction is rolled back.
                    catalogs.ClearEDMSCatalogCache();
                }

                if (oResult.IsSuccess)
                {
                    // Creates a group named after CatalogID under parent key 1453, seeded with
                    // copies of the entries of group 12500; if the parent key loads no data, no
                    // group is created.
                    oResult += AddAttachmentCatalogAccessGroup(m_AttachmentCatParentGroupKey, m_AttachmentCatAccessGroupKey, this.CatalogID);
                }
                if (oResult.IsSuccess)
                {
                    oResult += CommitTransaction("AddCatalog");
                }
                else
                {
                    oResult += RollBackTransaction("AddCatalog");
                    return oResult;
                }
            }
            catch (Exception e)
            {
                // An exception discards any result gathered so far, replaces it with code -1001,
                // and then appends the rollback result.
                oResult = new Result(-1001, ResultSeverity.Error, e);
                oResult += RollBackTransaction("AddCatalog");
                return oResult;
            }
            return oResult;
        }

        [Obsolete("This method has been deprecated, use the Update method")]
        public Result UpdateCatalog(IAttachmentsCatalog cat, Dictionary<string, string> metadata, string[] args)
        {
            return Update(cat, metadata, args);
        }

        public Result Update(IAttachmentsCatalog cat, Dictionary<string, string> metadata, string[] args)
        {
            Result oResult = Result.Success;
            try
            {
                BeginTransaction("UpdateCatalog");

                if (oResult.IsSuccess)
                {
                    // The access group step runs before UpdateInternal because it reloads the
                    // stored row by AttachmentsCatalogKey to read the CatalogID that names the
                    // existing access item, and must read it before this component's values are
                    // written.
                    oResult += UpdateAttachmentCatalogAccessGroup();
                }
                if (oResult.IsSuccess)
                {
                    oResult += UpdateInternal();
                }

                if (oResult.IsSuccess)
                {
                    AttachmentsCatalogCollection catalogs = new AttachmentsCatalogCollection();
                    catalogs.ClearEDMSCatalogCache();
                }

                if (oResult.IsSuccess)
                {
                    oResult += CommitTransaction("UpdateCatalog");
                }
                else
                {
                    oResult += RollBackTransaction("UpdateCatalog");
                    return oResult;
                }
            }
            catch (Exception e)
            {
                oResult = new Result(-1001, ResultSeverity.Error, e);
                oResult += RollBackTransaction("UpdateCatalog");
                return oResult;
            }
            return oResult;
        }

        [Obsolete("This method has been deprecated, use the Add method")]
        public Result DeleteCatalog(IAttachmentsCatalog cat)
        {
            return Delete(cat);
        }
        
        public Result Delete(IAttachmentsCatalog cat)
        {
            Result result = Result.Success;
            IAttachmentCollection attachments;
            try
            {
                BeginTransaction("DeleteCatalog");
                // Attachments are deleted before the catalog row; once one delete fails, the loop
                // keeps iterating but skips the rest, and the transaction is rolled back.
                attachments = cat.ATTCHMT;

                foreach (IAttachment att in attachments)
                {
                    if (result.IsSuccess)
                    {
                        result += att.Delete();
                    }
                }

                if (result.IsSuccess)
                {
                    result += DeleteInternal();
                }

                if (result.IsSuccess)
                {
                    AttachmentsCatalogCollection catalogs = new AttachmentsCatalogCollection();
                    catalogs.ClearEDMSCatalogCache();
                }

                if (result.IsSuccess)
                {
                    // The catalog's access group is found by its resource path, for example
                    // CatalogID "DOCS" gives "Resource/Attachments Catalog/DOCS"; GetGroupId
                    // reports failure through the ref result, which then gates the group delete.
                    String sAccPath = "Resource/Attachments Catalog/" + cat.CatalogID;
                    int nGroupKey = UserInfo.GetGroupId(sAccPath, ref result);
                    if (result.IsSuccess)
                    {
                        IAccessGroup accGroup = (IAccessGroup)ServerApplication.NewComponent("Welririx.Core.AccessControl.AccessGroup", UserInfo);
                        result = accGroup.DeleteAccessGrp(nGroupKey);
                    }
                }

                if (result.IsSuccess)
                {
                    result += CommitTransaction("DeleteCatalog");
                    return result;
                }
                else
                {
                    result += RollBackTransaction("DeleteCatalog");
                    return result;
                }
            }
            catch (Exception e)
            {
                result = new Result(-1001, ResultSeverity.Error, e);
                result += RollBackTransaction("DeleteCatalog");
                return result;
            }
           
        }


        // Private Methods

        private Result AddAttachmentCatalogAccessGroup(int nParentGroupKey, int nSourceGroupKey, String sGroupName)
        {
            // Creates a new access group under nParentGroupKey named sGroupName, records
            // nSourceGroupKey as its source, and then copies the source group's entries into it
            // through CopyGroups, using the key the new group received from addAccessGrp. If the
            // component cannot be created, Success is returned with nothing done. Exceptions are
            // returned as a Deferred result instead of being thrown.
            Result result = Result.Success;
            try {
                IAccessGroup accGroup = (IAccessGroup)ServerApplication.NewComponent("Welririx.Core.AccessControl.AccessGroup", UserInfo);
                if (accGroup != null)
                {
                    int nId = 0;
                    accGroup.AccessGroupParent.AccessGroupKey = nParentGroupKey;
                    result += accGroup.AccessGroupParent.LoadByKey();
                    // The group is added only when the parent group loads and exists.
                    if (result.IsSuccess && !result.IsNoDataFound)
                    {
                        accGroup.AccessGroupName = sGroupName;
                        accGroup.SourceGroupKey = nSourceGroupKey;
                        accGroup.Display = true;
                        result += accGroup.addAccessGrp(ref nId);
                        if (result.IsSuccess)
                        {
                            IAccessGroupCollection accGroupCollection = (IAccessGroupCollection)ServerApplication.NewComponent("Welririx.Core.AccessControl.AccessGroupCollection", UserInfo);
                            if (accGroupCollection != null)
                            {
                                int copiedRowCount = 0;
                                result += accGroupCollection.CopyGroups(nSourceGroupKey, accGroup.AccessGroupKey, ref copiedRowCount);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                result = new Result(AttachmentsCatalogErrors.NOAttachmentsCatalogKey, ResultSeverity.Deferred, e);
            }
            return result;
        }

        private Result UpdateAttachmentCatalogAccessGroup(int nAccessId, string sNewName)
        {
            // Renames an existing access item and its access group to sNewName. This runs inside a
            // separate transaction on the item component, named "UpdateAccessItem". The group is
            // renamed only after the item update succeeds. On an exception, the item's transaction
            // is rolled back and a Deferred result is returned.
            Result result = Result.Success;
            IAccessItem accItem = null;
            try {
             accItem = (IAccessItem)ServerApplication.NewComponent("Welririx.Core.AccessControl.AccessItem", UserInfo);

          if (accItem != null)
          {
              accItem.AccessId = nAccessId;
              ((IComponent)accItem).LoadByKey();
              accItem.AccessGroup.LoadByKey();

              ((IComponent)accItem).BeginTransaction("UpdateAccessItem");
              accItem.AccessName = sNewName;
              result += ((IComponent)accItem).Update();

              if (result.IsSuccess)
              {
                  accItem.AccessGroup.AccessGroupName = sNewName;
                  result += accItem.AccessGroup.Update();
              }

              if (result.IsSuccess)
              {
                  // The commit result replaces the accumulated result rather than being appended.
                  result = ((IComponent)accItem).CommitTransaction("UpdateAccessItem");
              }
              else
              {
                  result += ((IComponent)accItem).RollBackTransaction("UpdateAccessItem");
              }
          }
            }
            catch (Exception e)
            {
	            if (accItem != null)
	            {
	                ((IComponent)accItem).RollBackTransaction("UpdateAccessItem");
	            }
	            result = new Result(AttachmentsCatalogErrors.NOAttachmentsCatalogKey, ResultSeverity.Deferred, e);
            }
            return result;
        }

        private Result UpdateAttachmentCatalogAccessGroup()
        {
            // Finds the catalog's access item by a path that repeats the stored CatalogID twice.
            // Example: stored ID "DOCS" being changed to "SPECS" looks up "Resource/Attachments
            // Catalog/DOCS/DOCS"; with an id above zero, the item and group are renamed to
            // "SPECS". If the lookup reports RESULT_PATHNOTFOUND, a new group is created instead,
            // as in Add. Any other lookup outcome leaves access control unchanged and is not
            // merged into the result.
            Result result = Result.Success;
            try {
            Result lookupResult = Result.Success;
            int accessId = 0;
            IAttachmentsCatalog storedCatalog = (IAttachmentsCatalog)ServerApplication.NewComponent("Welririx.Core.Attachments.AttachmentsCatalog", UserInfo);

            if (storedCatalog != null)
            {
                storedCatalog.AttachmentsCatalogKey = this.AttachmentsCatalogKey;
                result += storedCatalog.LoadByKey();
                accessId = UserInfo.GetAccessId("Resource/Attachments Catalog/" + storedCatalog.CatalogID +"/" + storedCatalog.CatalogID, ref lookupResult);
            }

            if (lookupResult.IsSuccess && accessId > 0)
            {
                result += UpdateAttachmentCatalogAccessGroup(accessId, this.CatalogID);
            }
            else if (lookupResult.Code == AccessGroup.RESULT_PATHNOTFOUND)
            {
                result += AddAttachmentCatalogAccessGroup(m_AttachmentCatParentGroupKey, m_AttachmentCatAccessGroupKey, this.CatalogID);
            }
            }
            catch (Exception e)
            {
	            result = new Result(AttachmentsCatalogErrors.NOAttachmentsCatalogKey, ResultSeverity.Deferred, e);
            }
            return result;
        }

        // Public Methods

        public override Result Add()
        {
            // Unlike Add(cat, metadata, args), the begin result is checked first: if it fails, it
            // is returned and nothing is written. No access group is created here.
            Result returnResult = Result.Success;
            returnResult = BeginTransaction("A_1063_1355");
            if (returnResult.IsSuccess)
            {
                try
                {
                    returnResult = AddInternal();

                    // Evict any cached EDMS catalog data.
                    if (returnResult.IsSuccess)
                    {
                        AttachmentsCatalogCollection catalogs = new AttachmentsCatalogCollection();
                        catalogs.ClearEDMSCatalogCache();
                    }

                    if (returnResult.IsSuccess)
                        returnResult = CommitTransaction("A_1063_1355");
                    else
                        returnResult += RollBackTransaction("A_1063_1355");
                }

                catch (Exception e)
                {
                    // On an exception, the rollback result and an error with code 2031 are both
                    // appended to whatever result was already held.
                    returnResult += RollBackTransaction("A_1063_1355");
                    returnResult += new Result(2031, ResultSeverity.Error, e);
                }
            }
            return returnResult;
        }

        public override Result Update()
        {
            Result returnResult = Result.Success;
            // Same pattern as Add(), with error code 2032; no access group rename happens here.
            returnResult = BeginTransaction("UpdateCatalog");
            if (returnResult.IsSuccess)
            {
                try
                {
                    returnResult = UpdateInternal();

                    // Evict any cached EDMS catalog data.
                    if (returnResult.IsSuccess)
                    {
                        AttachmentsCatalogCollection catalogs = new AttachmentsCatalogCollection();
                        catalogs.ClearEDMSCatalogCache();
                    }

                    // Here the commit result is appended, while Add() and Delete() replace the
                    // accumulated result with it.
                    if (returnResult.IsSuccess)
                        returnResult += CommitTransaction("UpdateCatalog");
                    else
                        returnResult += RollBackTransaction("UpdateCatalog");
                }

                catch (Exception e)
                {
                    returnResult += RollBackTransaction("UpdateCatalog");
                    returnResult += new Result(2032, ResultSeverity.Error, e);
                }
            }
            return returnResult;
        }

        public override Result Delete()
        {
            Result returnResult = Result.Success;
            // Same pattern as Add(), with error code 2033. It deletes no attachments and no access
            // group itself, unlike Delete(cat).
            returnResult = BeginTransaction("D_1063_1355");
            if (returnResult.IsSuccess)
            {
                try
                {
                    returnResult = DeleteInternal();

                    // Evict any cached EDMS catalog data.
                    if (returnResult.IsSuccess)
                    {
                        AttachmentsCatalogCollection catalogs = new AttachmentsCatalogCollection();
                        catalogs.ClearEDMSCatalogCache();
                    }

                    if (returnResult.IsSuccess)
                        returnResult = CommitTransaction("D_1063_1355");
                    else
                        returnResult += RollBackTransaction("D_1063_1355");
                }

                catch (Exception e)
                {
                    returnResult += RollBackTransaction("D_1063_1355");
                    returnResult += new Result(2033, ResultSeverity.Error, e);
                }
            }
            return returnResult;
        }

        #endregion Methods
    }
}
