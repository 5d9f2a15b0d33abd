/*
 * These xUnit tests build the catalog from the assembly holding EntryPoint and check it against
 * the five names in Contracts. They cover the stub identifier and the three factory fields set by
 * construction, and the assembly and catalog-type metadata. They also check that one part is found
 * per contract through the index, and they check imports, disposal, creation policy and export
 * metadata of the part definitions. xUnit makes a new instance for each test, so the catalog field
 * initializer runs and sets the factory fields before any test body calls PartDefinitions0
 * directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.ComponentModel.Composition.ReflectionModel;
using System.Linq;
using Xunit;

public class CatalogTests
{
	private static readonly string[] Contracts =
	{
		"NationalInstruments.FeatureToggles.IFeatureTogglesProvider",
		"NationalInstruments.PefSupervisor.EngineCallbackManager",
		"NationalInstruments.PefSupervisor.IPefEngine",
		"NationalInstruments.Core.IEventSourceProvider",
		"NationalInstruments.Skyline.MessageBus.Interfaces.ILvConversion"
	};

	private readonly CachedAssemblyCatalog catalog = new CachedAssemblyCatalog(typeof(EntryPoint).Assembly);

	[Fact]
	public void CatalogIdentityResolvesTheCachingStub()
	{
		// This repeats the identifier check the constructor makes by reflection. The NotNull
		// asserts pass because the catalog field, initialized before this body, stored the three
		// delegates.
		Assert.Equal(EntryPoint.GetRootStub(), CachingStub0.GetCatalogIdentifier());
		Assert.NotNull(CachingStub0.ExportDefinitionFactory);
		Assert.NotNull(CachingStub0.ImportDefinitionFactory);
		Assert.NotNull(CachingStub0.PartDefinitionFactory);
	}

	[Fact]
	public void CatalogMetadataDescribesTheAssembly()
	{
		IDictionary<string, object> assembly = (IDictionary<string, object>)catalog.Metadata["Assembly"];
		Assert.EndsWith("NationalInstruments.PefSupervisor.DLL", (string)assembly["Location"]);
		// The expected value is a long, so a boxed int with the same digits would not be equal.
		Assert.Equal(637_429_537_954_902_274L, assembly["TimeStamp"]);
		Assert.Equal("NationalInstruments.PefSupervisor, Version=8.0.0.0, Culture=neutral, PublicKeyToken=null", assembly["FullName"]);
		Assert.Equal(typeof(CachedAssemblyCatalog), catalog.Metadata["System.ComponentModel.Composition.Caching.CatalogType"]);
	}

	[Fact]
	public void CatalogIndexResolvesEachContractToItsPart()
	{
		foreach (string contract in Contracts)
		{
			// Assert.Single needs exactly one tuple: the index must list one factory for the name,
			// and that part must carry one matching export.
			Tuple<ComposablePartDefinition, ExportDefinition> export = Assert.Single(catalog.GetExports(Import(contract)));
			Assert.Equal(contract, Assert.Single(export.Item1.ExportDefinitions).ContractName);
		}
		// A name absent from the index takes the TryGetValue branch of GetExports and yields an
		// empty sequence.
		Assert.Empty(catalog.GetExports(Import("NationalInstruments.Unknown")));
	}

	[Fact]
	public void PartDefinitionsCarryImportsDisposalAndPolicy()
	{
		Assert.Empty(PartDefinitions0.FeatureTogglesProviderPart().ImportDefinitions);
		Assert.Empty(PartDefinitions0.EventSourceProviderPart().ImportDefinitions);
		Assert.Empty(PartDefinitions0.LvConversionPart().ImportDefinitions);
		// The flag comes from the part's IsDisposalRequired metadata entry, and
		// CreatePartDefinition treats a missing entry as false.
		Assert.True(ReflectionModelServices.IsDisposalRequired(PartDefinitions0.PefEnginePart()));
		Assert.False(ReflectionModelServices.IsDisposalRequired(PartDefinitions0.EngineCallbackManagerPart()));
		IDictionary<string, object> metadata = PartDefinitions0.EventSourceProviderPart().Metadata;
		// Part metadata is read lazily from the Metadata entry, and the policy must be stored as
		// the CreationPolicy enum, not as a string.
		Assert.Equal(CreationPolicy.Shared, metadata["System.ComponentModel.Composition.CreationPolicy"]);
		Assert.Equal("", metadata["RootContainer"]);
	}

	[Fact]
	public void ExportDefinitionsKeepContractsAndFeatureToggles()
	{
		// Parts come from GetEnumerator, which takes distinct factory pointers across all index
		// entries, so a part listed under several contracts is built once.
		List<ExportDefinition> exports = catalog.Parts.AsEnumerable().Select(part => Assert.Single(part.ExportDefinitions)).ToList();
		// Both sides are sorted because parts arrive in index order, not in the order of
		// Contracts.
		Assert.Equal(Contracts.OrderBy(contract => contract), exports.Select(export => export.ContractName).OrderBy(contract => contract));
		Assert.All(exports, export => Assert.Equal(export.ContractName, export.Metadata["ExportTypeIdentity"]));
		IDictionary<string, object> toggles = exports.Single(export => export.ContractName == Contracts[0]).Metadata;
		foreach (string key in new[] { "FeatureCategory", "FeatureName", "LearnMoreLink", "FeatureTogglePreferenceName", "RequiredFeatureToggles", "EnabledAtReadiness", "UserVisibleAtReadiness" })
		{
			// Reading through Array lets string and int arrays share one length check.
			Assert.Equal(3, ((Array)toggles[key]).Length);
		}
		Assert.Equal("Enable Engine Debug Mode", ((string[])toggles["FeatureName"])[0]);
		Assert.Equal("PefSupervisor.FeatureToggle.EngineDebugMode", ((string[])toggles["FeatureTogglePreferenceName"])[0]);
		Assert.Equal(-1, ((int[])toggles["EnabledAtReadiness"])[0]);
		Assert.Equal(2, ((int[])toggles["UserVisibleAtReadiness"])[0]);
		Assert.Equal(CreationPolicy.Shared, exports.Single(export => export.ContractName == Contracts[3]).Metadata["System.ComponentModel.Composition.CreationPolicy"]);
	}

	[Fact]
	public void ImportDefinitionsNameTheCompositionHost()
	{
		foreach (ComposablePartDefinition part in new[] { PartDefinitions0.EngineCallbackManagerPart(), PartDefinitions0.PefEnginePart() })
		{
			// The cast relies on the reflection model producing contract-based imports.
			ContractBasedImportDefinition import = (ContractBasedImportDefinition)Assert.Single(part.ImportDefinitions);
			Assert.Equal("NationalInstruments.Composition.ICompositionHost", import.ContractName);
			Assert.Equal("NationalInstruments.Composition.ICompositionHost", import.RequiredTypeIdentity);
		}
	}

	private static ImportDefinition Import(string contract)
	{
		// With no required type identity or metadata, matching in GetExports turns on the contract
		// name alone.
		return new ContractBasedImportDefinition(contract, null, null, ImportCardinality.ZeroOrMore, false, false, CreationPolicy.Any);
	}
}
