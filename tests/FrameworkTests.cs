/*
 * These tests cover two shared pieces. One is how Result values combine: warnings and deferred
 * entries do not fail a result, and the code comes from the first real entry. The other is that a
 * relative provider assemblyLocation is resolved against the folder of the configuration file.
 */
using System.IO;
using Welririx.Core;
using Welririx.Core.Attachments;
using Welririx.Core.ConfigurationNew.Derived.DocumentProviders;
using Welririx.Stubs;
using Xunit;

namespace Welririx.Core.Attachments.Tests
{
	public class FrameworkTests
	{
		[Fact]
		public void ResultsFailOnlyOnErrorsAndKeepTheirFirstRealEntry()
		{
			// Result.Success adds no entry, so the count is 2 and the code comes from the warning,
			// 5.
			Result result = Result.Success + new Result(5, ResultSeverity.Warning, "w") + new Result(6, ResultSeverity.Deferred, "d");
			Assert.True(result.IsSuccess);
			Assert.Equal(5, result.Code);
			Assert.Equal(2, result.Count);
			// A Critical entry fails the result even with code 0.
			Assert.False((result + new Result(0, ResultSeverity.Critical, "c")).IsSuccess);
			Assert.False(result.Add(new Result(7, ResultSeverity.Error, "e")).IsSuccess);
			// Add returns the combined result and leaves this result successful.
			Assert.True(result.IsSuccess);
			Assert.True((Result.Success + Result.NoDataFound).IsNoDataFound);
		}

		[Fact]
		public void ARelativeProviderAssemblyIsFoundBesideTheConfiguration()
		{
			string folder = TestHost.Start();
			Directory.CreateDirectory(Path.Combine(folder, "providers"));
			File.Copy(typeof(FolderEDMSProvider).Assembly.Location, Path.Combine(folder, "providers", "Welririx.Stubs.dll"));
			// This file replaces the config.xml that Start wrote. Its single provider names the
			// copied assembly by a path relative to that file.
			File.WriteAllText(Path.Combine(folder, "config.xml"), "<configuration><database file=\"test.db\" /><documentProviders>"
				+ "<provider name=\"DocuVault\" type=\"EDMS\" assemblyLocation=\"providers/Welririx.Stubs.dll\" providerFullClassName=\"Welririx.Stubs.FolderEDMSProvider\" />"
				+ "</documentProviders></configuration>");
			ServerApplication.Configure(Path.Combine(folder, "config.xml"));
			DocumentProviderElement provider = Assert.Single(ServerApplication.DocumentProviders.Config.List.DocumentProviders);
			// Configure rewrites the relative location as a full path under the configuration
			// folder, and the provider can then be loaded from there.
			Assert.Equal(Path.Combine(folder, "providers", "Welririx.Stubs.dll"), provider.AssemblyLocation);
			Assert.NotNull(EDMSAttachment.GetEDMSProvider(provider));
		}
	}
}
