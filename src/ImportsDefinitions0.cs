/*
 * Builds the import lists for the two parts that have imports, each a single import of the same
 * composition host contract. The contract name and the required type identity use one string. The
 * Accessors entry is a pair of numbers that differs per part.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition.Primitives;

internal static class ImportsDefinitions0
{
	internal static IEnumerable<ImportDefinition> EngineCallbackManagerImports(ComposablePartDefinition partDefinition)
	{
		return new ImportDefinition[1]
		{
			CachingStub0.CreateImportDefinition(partDefinition, StandardDictionaryGeneratorStub.Create3("ContractName", "NationalInstruments.Composition.ICompositionHost", "RequiredTypeIdentity", "NationalInstruments.Composition.ICompositionHost", "Accessors", new int[2] { 100663697, 100663698 }))
		};
	}

	internal static IEnumerable<ImportDefinition> PefEngineImports(ComposablePartDefinition partDefinition)
	{
		return new ImportDefinition[1]
		{
			CachingStub0.CreateImportDefinition(partDefinition, StandardDictionaryGeneratorStub.Create3("ContractName", "NationalInstruments.Composition.ICompositionHost", "RequiredTypeIdentity", "NationalInstruments.Composition.ICompositionHost", "Accessors", new int[2] { 100663747, 100663748 }))
		};
	}
}
