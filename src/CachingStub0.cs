/*
 * Lets a composition host build part definitions from fixed catalog data. The host assigns the
 * three factory delegates, and the Create methods pass each request straight to them.
 * GetCatalogIndex maps each contract name to the addresses of part builders in PartDefinitions0.
 * Calling one of those builders produces a part whose import and export lists later come back
 * through CreateImportDefinition and CreateExportDefinition.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;

public static class CachingStub0
{
	/// <summary>
	/// Must be assigned before any import list is built. CreateImportDefinition invokes it without
	/// a null check, so an unset field throws NullReferenceException; the same holds for the other
	/// two factories.
	/// </summary>
	public static Func<ComposablePartDefinition, IDictionary<string, object>, ImportDefinition> ImportDefinitionFactory;

	public static Func<IDictionary<string, object>, Func<ComposablePartDefinition, IEnumerable<ImportDefinition>>, Func<ComposablePartDefinition, IEnumerable<ExportDefinition>>, ComposablePartDefinition> PartDefinitionFactory;

	public static Func<ComposablePartDefinition, IDictionary<string, object>, ExportDefinition> ExportDefinitionFactory;

	internal static ExportDefinition CreateExportDefinition(ComposablePartDefinition partDefinition, IDictionary<string, object> metadata)
	{
		return ExportDefinitionFactory(partDefinition, metadata);
	}

	internal static ImportDefinition CreateImportDefinition(ComposablePartDefinition partDefinition, IDictionary<string, object> metadata)
	{
		return ImportDefinitionFactory(partDefinition, metadata);
	}

	/// <summary>
	/// Each nint is the address of a static builder. Zero becomes a null delegate. Otherwise a
	/// lambda captures the address and calls through it each time the delegate runs, so the
	/// definition lists are built on demand rather than here. Example: LvConversionPart passes
	/// IntPtr.Zero for imports, so PartDefinitionFactory receives null for that argument.
	/// </summary>
	internal static unsafe ComposablePartDefinition CreatePartDefinition(IDictionary<string, object> metadata, nint importsFactory, nint exportsFactory)
	{
		return PartDefinitionFactory(metadata, (importsFactory == 0) ? null : new Func<ComposablePartDefinition, IEnumerable<ImportDefinition>>(definition => ((delegate*<ComposablePartDefinition, IEnumerable<ImportDefinition>>)importsFactory)(definition)), (exportsFactory == 0) ? null : new Func<ComposablePartDefinition, IEnumerable<ExportDefinition>>(definition => ((delegate*<ComposablePartDefinition, IEnumerable<ExportDefinition>>)exportsFactory)(definition)));
	}

	/// <summary>
	/// Returns two entries. Assembly maps to a nested dictionary of location, timestamp and full
	/// name, and the CatalogType key holds a Type object rather than a string.
	/// </summary>
	public static IDictionary<string, object> GetCatalogMetadata()
	{
		return StandardDictionaryGeneratorStub.Create2("Assembly", StandardDictionaryGeneratorStub.Create3("Location", "p:\\lvaddon\\FlexLogger\\localization\\flx_satellite\\trunk\\21.0\\objects\\flx_satellite\\win32U\\allproc\\mscs-14.0\\release\\NationalInstruments.PefSupervisor.DLL", "TimeStamp", 637_429_537_954_902_274L, "FullName", "NationalInstruments.PefSupervisor, Version=8.0.0.0, Culture=neutral, PublicKeyToken=null"), "System.ComponentModel.Composition.Caching.CatalogType", typeof(CachedAssemblyCatalog));
	}

	/// <summary>
	/// Each value is an array of addresses of parameterless builders. A caller casts an address
	/// back to delegate*&lt;ComposablePartDefinition&gt; and invokes it to get the part.
	/// Dictionary.Add throws on a repeated contract name.
	/// </summary>
	public static unsafe IDictionary<string, IEnumerable<nint>> GetCatalogIndex()
	{
		Dictionary<string, IEnumerable<nint>> index = new Dictionary<string, IEnumerable<nint>>();
		index.Add("NationalInstruments.FeatureToggles.IFeatureTogglesProvider", new nint[1] { (nint)(delegate*<ComposablePartDefinition>)(&PartDefinitions0.FeatureTogglesProviderPart) });
		index.Add("NationalInstruments.PefSupervisor.EngineCallbackManager", new nint[1] { (nint)(delegate*<ComposablePartDefinition>)(&PartDefinitions0.EngineCallbackManagerPart) });
		index.Add("NationalInstruments.PefSupervisor.IPefEngine", new nint[1] { (nint)(delegate*<ComposablePartDefinition>)(&PartDefinitions0.PefEnginePart) });
		index.Add("NationalInstruments.Core.IEventSourceProvider", new nint[1] { (nint)(delegate*<ComposablePartDefinition>)(&PartDefinitions0.EventSourceProviderPart) });
		index.Add("NationalInstruments.Skyline.MessageBus.Interfaces.ILvConversion", new nint[1] { (nint)(delegate*<ComposablePartDefinition>)(&PartDefinitions0.LvConversionPart) });
		return index;
	}

	public static string GetCatalogIdentifier()
	{
		return "0";
	}
}
