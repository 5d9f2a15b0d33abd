/*
 * Builds one ComposablePartDefinition per catalog entry. GetCatalogIndex stores these methods'
 * addresses, and callers invoke them to get a part. Each method passes part metadata and the
 * addresses of its import and export builders to CachingStub0.CreatePartDefinition, with
 * IntPtr.Zero where a part has no imports. Three parts pass zero, so only
 * EngineCallbackManagerPart and PefEnginePart get import builders.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Primitives;

public static class PartDefinitions0
{
	public static unsafe ComposablePartDefinition FeatureTogglesProviderPart()
	{
		return CachingStub0.CreatePartDefinition(StandardDictionaryGeneratorStub.Create1("PartType", 33554441), IntPtr.Zero, (nint)(delegate*<ComposablePartDefinition, IEnumerable<ExportDefinition>>)(&ExportsDefinitions0.FeatureTogglesProviderExports));
	}

	public static unsafe ComposablePartDefinition EngineCallbackManagerPart()
	{
		return CachingStub0.CreatePartDefinition(StandardDictionaryGeneratorStub.Create1("PartType", 33554472), (nint)(delegate*<ComposablePartDefinition, IEnumerable<ImportDefinition>>)(&ImportsDefinitions0.EngineCallbackManagerImports), (nint)(delegate*<ComposablePartDefinition, IEnumerable<ExportDefinition>>)(&ExportsDefinitions0.EngineCallbackManagerExports));
	}

	public static unsafe ComposablePartDefinition PefEnginePart()
	{
		// Only this part adds IsDisposalRequired, set to true, alongside its PartType.
		return CachingStub0.CreatePartDefinition(StandardDictionaryGeneratorStub.Create2("PartType", 33554477, "IsDisposalRequired", true), (nint)(delegate*<ComposablePartDefinition, IEnumerable<ImportDefinition>>)(&ImportsDefinitions0.PefEngineImports), (nint)(delegate*<ComposablePartDefinition, IEnumerable<ExportDefinition>>)(&ExportsDefinitions0.PefEngineExports));
	}

	public static unsafe ComposablePartDefinition EventSourceProviderPart()
	{
		// Here PartType sits beside a nested Metadata dictionary that declares
		// CreationPolicy.Shared, matching the policy in its export.
		return CachingStub0.CreatePartDefinition(StandardDictionaryGeneratorStub.Create2("Metadata", StandardDictionaryGeneratorStub.Create2("System.ComponentModel.Composition.CreationPolicy", CreationPolicy.Shared, "RootContainer", ""), "PartType", 33554482), IntPtr.Zero, (nint)(delegate*<ComposablePartDefinition, IEnumerable<ExportDefinition>>)(&ExportsDefinitions0.EventSourceProviderExports));
	}

	public static unsafe ComposablePartDefinition LvConversionPart()
	{
		return CachingStub0.CreatePartDefinition(StandardDictionaryGeneratorStub.Create1("PartType", 33554510), IntPtr.Zero, (nint)(delegate*<ComposablePartDefinition, IEnumerable<ExportDefinition>>)(&ExportsDefinitions0.LvConversionExports));
	}
}
