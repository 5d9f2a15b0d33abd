/*
 * Builds the export list for each cached part, one export definition per part. Each method packs
 * the contract name, the export metadata and an Accessors number into a dictionary for
 * CachingStub0.CreateExportDefinition. Each method is reached through a function pointer passed by
 * the matching PartDefinitions0 method, and it runs only when the host invokes that export
 * builder. The Accessors number of each export equals the PartType of its part, e.g. 33554472 in
 * both EngineCallbackManagerExports and EngineCallbackManagerPart.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Primitives;
using System.Diagnostics;

internal static class ExportsDefinitions0
{
	/// <summary>
	/// The metadata lists three toggles. The seven array-valued entries each hold three items, and
	/// the preference names sit in the same positions as their categories and names, so adding a
	/// toggle means extending every array to the same length. LearnMoreLink holds three nulls, and
	/// every RequiredFeatureToggles entry is empty.
	/// </summary>
	internal static IEnumerable<ExportDefinition> FeatureTogglesProviderExports(ComposablePartDefinition partDefinition)
	{
		return new ExportDefinition[1]
		{
			CachingStub0.CreateExportDefinition(partDefinition, StandardDictionaryGeneratorStub.Create3("ContractName", "NationalInstruments.FeatureToggles.IFeatureTogglesProvider", "Metadata", StandardDictionaryGeneratorStub.Create9("Weight", 0.0, "FeatureCategory", new string[3] { "Pef System Manager", "SystemLink", "SystemLink" }, "FeatureName", new string[3] { "Enable Engine Debug Mode", "프로젝트>>설정에서 SystemLink 서버 옵션을 활성화합니다.", "프로젝트>>설정에서 SystemLink 클라우드 옵션을 활성화합니다." }, "LearnMoreLink", new string[3], "FeatureTogglePreferenceName", new string[3] { "PefSupervisor.FeatureToggle.EngineDebugMode", "PefSupervisor.FeatureToggle.PublishToSystemLinkServer", "PefSupervisor.FeatureToggle.PublishToSystemLinkCloud" }, "RequiredFeatureToggles", new IEnumerable<string>[3]
			{
				new string[0],
				new string[0],
				new string[0]
			}, "EnabledAtReadiness", new int[3] { -1, -1, -1 }, "UserVisibleAtReadiness", new int[3] { 2, 0, 0 }, "ExportTypeIdentity", "NationalInstruments.FeatureToggles.IFeatureTogglesProvider"), "Accessors", 33554441))
		};
	}

	/// <summary>
	/// A plain export whose metadata holds only ExportTypeIdentity, equal to the contract name.
	/// PefEngineExports and LvConversionExports follow the same shape.
	/// </summary>
	internal static IEnumerable<ExportDefinition> EngineCallbackManagerExports(ComposablePartDefinition partDefinition)
	{
		return new ExportDefinition[1]
		{
			CachingStub0.CreateExportDefinition(partDefinition, StandardDictionaryGeneratorStub.Create3("ContractName", "NationalInstruments.PefSupervisor.EngineCallbackManager", "Metadata", StandardDictionaryGeneratorStub.Create1("ExportTypeIdentity", "NationalInstruments.PefSupervisor.EngineCallbackManager"), "Accessors", 33554472))
		};
	}

	internal static IEnumerable<ExportDefinition> PefEngineExports(ComposablePartDefinition partDefinition)
	{
		return new ExportDefinition[1]
		{
			CachingStub0.CreateExportDefinition(partDefinition, StandardDictionaryGeneratorStub.Create3("ContractName", "NationalInstruments.PefSupervisor.IPefEngine", "Metadata", StandardDictionaryGeneratorStub.Create1("ExportTypeIdentity", "NationalInstruments.PefSupervisor.IPefEngine"), "Accessors", 33554477))
		};
	}

	/// <summary>
	/// Unlike the other exports, this metadata also carries CreationPolicy.Shared, the same policy
	/// that EventSourceProviderPart puts in the part's own metadata.
	/// </summary>
	internal static IEnumerable<ExportDefinition> EventSourceProviderExports(ComposablePartDefinition partDefinition)
	{
		return new ExportDefinition[1]
		{
			CachingStub0.CreateExportDefinition(partDefinition, StandardDictionaryGeneratorStub.Create3("ContractName", "NationalInstruments.Core.IEventSourceProvider", "Metadata", StandardDictionaryGeneratorStub.Create2("ExportTypeIdentity", "NationalInstruments.Core.IEventSourceProvider", "System.ComponentModel.Composition.CreationPolicy", CreationPolicy.Shared), "Accessors", 33554482))
		};
	}

	internal static IEnumerable<ExportDefinition> LvConversionExports(ComposablePartDefinition partDefinition)
	{
		return new ExportDefinition[1]
		{
			CachingStub0.CreateExportDefinition(partDefinition, StandardDictionaryGeneratorStub.Create3("ContractName", "NationalInstruments.Skyline.MessageBus.Interfaces.ILvConversion", "Metadata", StandardDictionaryGeneratorStub.Create1("ExportTypeIdentity", "NationalInstruments.Skyline.MessageBus.Interfaces.ILvConversion"), "Accessors", 33554510))
		};
	}
}
