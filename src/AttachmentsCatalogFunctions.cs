using System;

using Welririx.Core.Attachments;
using Welririx.Core.AccessControl;

namespace Welririx.Core.Attachments
{
	/// <summary>
	/// Results are cached per instance after the first call, so later changes to providers,
	/// catalogs or rights are not picked up by that instance.
	/// </summary>
	public class AttachmentsCatalogFunctions
	{
		#region Private Members
		
		private bool _bInquireButtonInfoLoaded;
		private bool _bInquireButtonVisible;
		private bool _bInquireButtonEnabled;

		private int _iEDMSProviderCount;
		private int _iCatalogsUsingEDMSProvidersCount;

		private string _sInquireButtonToolTip;
		
		private IAccessUser m_UserInfo;

		#endregion

		public AttachmentsCatalogFunctions()
		{
		}

		public AttachmentsCatalogFunctions(IAccessUser UserInfo)
		{
			_bInquireButtonInfoLoaded = false;
			_bInquireButtonVisible = false;
			_bInquireButtonEnabled = false;
			_iEDMSProviderCount = 0;
			_iCatalogsUsingEDMSProvidersCount = 0;
			_sInquireButtonToolTip = "";

			m_UserInfo = UserInfo;
		}

		public Result GetInfoForAttachmentControlInquireButton(IAccessUser UserInfo, out int iEDMSProviderCount, 
			out int iCatalogWithEDMSCount, out string sInquireButtonToolTipMsg, 
			out bool bInquireButtonVisible, out bool bInquireButtonEnabled)
		{
			Result result = Result.Success;

			string lastProviderName = null;
			bool catalogsExist = false;

			iEDMSProviderCount = 0;
			iCatalogWithEDMSCount = 0;

			m_UserInfo = UserInfo;
			// Once loaded, the cached values are returned even if a different UserInfo is passed
			// in.
			if (_bInquireButtonInfoLoaded)
			{
				iEDMSProviderCount = _iEDMSProviderCount;
				iCatalogWithEDMSCount = _iCatalogsUsingEDMSProvidersCount;
				sInquireButtonToolTipMsg = _sInquireButtonToolTip;
				bInquireButtonVisible = _bInquireButtonVisible;
				bInquireButtonEnabled = _bInquireButtonEnabled;
			}
			else
			{
				bInquireButtonVisible = false;
				bInquireButtonEnabled = false;
				sInquireButtonToolTipMsg = "";

				// Get the list of all the EDMS providers in the system.
				foreach (Welririx.Core.ConfigurationNew.Derived.DocumentProviders.DocumentProviderElement prov in ServerApplication.DocumentProviders.Config.List.DocumentProviders)
				{
					if (prov.Type == "EDMS")
					{
						iEDMSProviderCount = iEDMSProviderCount + 1;
					}
				}
				// With no EDMS providers the button is hidden and catalogs are never loaded, so
				// iCatalogWithEDMSCount stays 0.
				if (iEDMSProviderCount == 0)
				{
					sInquireButtonToolTipMsg = "No EDMS Providers exist in this system.";
					bInquireButtonVisible = false;
				}
				else
				{
					bInquireButtonVisible = true;

					// Get the list of attachment catalog objects.

					AttachmentsCatalogCollection AttachmentCatalogs = (AttachmentsCatalogCollection)ServerApplication.NewComponent("Welririx.Core.Attachments.AttachmentsCatalogCollection", UserInfo);
					// A failed load is returned and nothing is cached; no catalogs at all is no failure.
					Result loadResult = AttachmentCatalogs.Load();
					if (!loadResult.IsSuccess)
					{
						return loadResult;
					}

					// Figure out which ones are EDMS providers and how many catalogs actually use those providers.
					foreach (AttachmentsCatalog AttachmentCatalog in AttachmentCatalogs)
					{
						if (AttachmentCatalog.Provider != null && AttachmentCatalog.Provider != "" && AttachmentCatalog.Provider != "Fileserver Provider")
						{
							catalogsExist = true;
							bool haveAccess = UserInfo.HaveAccRight("Resource/Attachments Catalog/" + AttachmentCatalog.CatalogID + "/View Attachment", "Resource/Attachments Catalog/" + AttachmentCatalog.CatalogID + "/View Attachment");
							if (haveAccess)
							{
								// This counts the first viewable catalog and every later one whose
								// provider differs from that first one, not distinct providers.
								// Providers A, B, B in that order give 3, A, B, A give 2 and A, A
								// gives 1. Only the first provider is remembered.
								if (lastProviderName == null)
								{
									iCatalogWithEDMSCount = iCatalogWithEDMSCount + 1;
									lastProviderName = AttachmentCatalog.Provider;
								}
								else if (lastProviderName != AttachmentCatalog.Provider)
								{
									iCatalogWithEDMSCount = iCatalogWithEDMSCount + 1;
								}
							}
						}
					}

					// Decide whether the button is disabled or enabled.
					if (iCatalogWithEDMSCount == 0)
					{
						bInquireButtonEnabled = false;
						if (catalogsExist)
						{
							sInquireButtonToolTipMsg = "No access to Catalogs that use an EDMS Provider.";
						}
						else
						{
							sInquireButtonToolTipMsg = "No Catalogs exist that use an EDMS Provider.";
						}
					}
					else
					{
						bInquireButtonEnabled = true;
						if (iCatalogWithEDMSCount == 1)
						{
							// When the count is 1, lastProviderName is the single provider that
							// was counted.
							sInquireButtonToolTipMsg = "Search for documents in " + lastProviderName + ".";
						}
						else
						{
							sInquireButtonToolTipMsg = "Search for documents in multiple EDMS systems.";
						}
					}
				}
				_iEDMSProviderCount = iEDMSProviderCount;
				_iCatalogsUsingEDMSProvidersCount = iCatalogWithEDMSCount;
				_sInquireButtonToolTip = sInquireButtonToolTipMsg;
				_bInquireButtonVisible = bInquireButtonVisible;
				_bInquireButtonEnabled = bInquireButtonEnabled;
				_bInquireButtonInfoLoaded = true;
			}
			return result;
		}
	}
}
