using System;
using System.Collections.Specialized;
using System.Runtime.Serialization;
using Welririx.Core;

namespace Welririx.Core.Attachments
{
	[Serializable]
	public class AttachmentsCatalogCollection : AttachmentsCatalogCollectionBase, IAttachmentsCatalogCollection
	{
        #region Attributes

		/// <summary>
		/// List of all EDMS providers.
		/// </summary>
		private static StringCollection _EDMSproviderList;

		/// <summary>
		/// List of EDMS catalogs.
		/// </summary>
		private static StringCollection _EDMSCatalogList;

		/// <summary>
		/// List of EDMS catalog providers.
		/// </summary>
		private static StringCollection _EDMSCatalogProviderList;

		/// <summary>
		/// Guards the three lists above: they are built, read and cleared under this lock.
		/// </summary>
		private static readonly object _EDMSCacheLock = new object();

        #endregion Attributes

		#region Constructors
		public AttachmentsCatalogCollection() : base()
		{
		}

		/// <summary>
		/// Used by serialization
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public AttachmentsCatalogCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		#endregion Constructors

		#region Methods


		// Public Methods

		// Gets a string collection containing the names of the EDMS catalogs (those that use an EDMS document provider) defined in our system.
		public StringCollection GetEDMSCatalogNames()
		{
			lock (_EDMSCacheLock)
			{
				if ( _EDMSproviderList == null )
				{
					_EDMSproviderList = new StringCollection();

					lock (_EDMSproviderList)
					{
						// We need to get the EDMS document provider names from the system.
						foreach (Welririx.Core.ConfigurationNew.Derived.DocumentProviders.DocumentProviderElement prov in ServerApplication.DocumentProviders.Config.List.DocumentProviders)
						{
							if (prov.Type == "EDMS")
							{
								_EDMSproviderList.Add(prov.Name);
							}
						}
					}

					_EDMSCatalogList = new StringCollection();
					_EDMSCatalogProviderList = new StringCollection();
					lock (_EDMSCatalogList)
					{
						lock (_EDMSCatalogProviderList)
						{
							// Then we need to check the catalogs and see which ones use the EDMS provider.
							if ( _EDMSproviderList != null && _EDMSproviderList.Count > 0 )
							{
								Result result = Result.Success;
								AttachmentsCatalogCollection catalogs = (AttachmentsCatalogCollection)ServerApplication.NewComponent("Welririx.Core.Attachments.AttachmentsCatalogCollection", this.UserInfo);
								if (catalogs != null)
								{
									result = catalogs.Load();
									if (result.IsSuccess)
									{
										foreach (AttachmentsCatalog catalog in catalogs)
										{
											// Only a catalog whose provider is one of the EDMS providers is listed.
											if(_EDMSproviderList.Contains(catalog.Provider))
											{
												_EDMSCatalogList.Add(catalog.CatalogID);
												_EDMSCatalogProviderList.Add(catalog.Provider);
											}
										}
									}
								}
							}
						}
					}
				}

				return _EDMSCatalogList;
			}
		}

		// Gets a string collection containing the names of the EDMS document providers defined in our system.
		public StringCollection GetEDMSProviderNames()
		{
			lock (_EDMSCacheLock)
			{
				// If we don't have the list of EDMS providers, get it.
				if ( _EDMSproviderList == null )
				{
					// This builds all three lists, not only the provider list.
					GetEDMSCatalogNames();
				}
				return _EDMSproviderList;
			}
		}

		// Gets a string collection containing the names of the EDMS document providers defined in our system that the user can actually view.
		public StringCollection GetUserViewableEDMSProviderNames()
		{
			StringCollection retProviderList = new StringCollection();
			lock (_EDMSCacheLock)
			{
				if (GetEDMSCatalogNames().Count > 0)
				{
					// The loop is bounded by the catalog count and reads both parallel lists by the
					// same index.
					for(int i = 0; i < GetEDMSCatalogNames().Count; i++)
					{
						bool foundItem = false;
						foreach(string s in retProviderList)
						{
							if( s == _EDMSCatalogProviderList[i])
							{
								foundItem = true;
								break;
							}
						}

						// Each provider is added at most once. It is checked through the first catalog
						// found for it, then against later catalogs of the same provider while it is
						// still missing.
						if(!foundItem)
						{
							string catName = _EDMSCatalogList[i];
							bool haveAccess = UserInfo.HaveAccRight("Resource/Attachments Catalog/" + catName + "/View Attachment", "Resource/Attachments Catalog/" + catName + "/View Attachment");
							if (haveAccess)
							{
								retProviderList.Add(_EDMSCatalogProviderList[i]);
							}
						}
					}
				}
			}
			return retProviderList;
		}

		// Clear the cache of EDMS information.
		public void ClearEDMSCatalogCache()
		{
			if ( _EDMSproviderList != null )
			{
				lock (_EDMSCacheLock)
				{
					_EDMSproviderList = null;
				}
			}
			if ( _EDMSCatalogList != null )
			{
				lock (_EDMSCacheLock)
				{
					_EDMSCatalogList = null;
				}
			}
			if ( _EDMSCatalogProviderList != null )
			{
				lock (_EDMSCacheLock)
				{
					_EDMSCatalogProviderList = null;
				}
			}
		}

		#endregion Methods
	}
}
