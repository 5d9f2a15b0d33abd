/*
 * Builds the catalog from the assembly that holds EntryPoint and prints the assembly's location,
 * timestamp and full name, plus the catalog type, from its metadata. It then lists every part with
 * its metadata, exports and imports. Each command-line argument is then treated as a contract
 * name: GetExports is asked for matches, and each matching part is printed again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.Linq;

// Plays the host's part: loads the cache through the catalog stand-in, prints every part, then
// resolves each contract name given on the command line.
public static class Program
{
	public static void Main(string[] args)
	{
		CachedAssemblyCatalog catalog = new CachedAssemblyCatalog(typeof(EntryPoint).Assembly);
		// The assembly entry is itself a dictionary, so its three fields take a second lookup.
		IDictionary<string, object> assembly = (IDictionary<string, object>)catalog.Metadata["Assembly"];
		Console.WriteLine("Assembly location: " + assembly["Location"]);
		Console.WriteLine("Assembly timestamp: " + assembly["TimeStamp"]);
		Console.WriteLine("Assembly full name: " + assembly["FullName"]);
		Console.WriteLine("Catalog type: " + catalog.Metadata["System.ComponentModel.Composition.Caching.CatalogType"]);
		foreach (ComposablePartDefinition part in catalog.Parts)
		{
			Console.WriteLine();
			Console.WriteLine("Part");
			Print(part);
		}
		foreach (string contract in args)
		{
			Console.WriteLine();
			// This import has no required type identity or metadata, so it matches on contract
			// name alone. ToList lets the count decide the heading before anything is printed.
			List<Tuple<ComposablePartDefinition, ExportDefinition>> exports = catalog.GetExports(new ContractBasedImportDefinition(contract, null, null, ImportCardinality.ZeroOrMore, false, false, CreationPolicy.Any)).ToList();
			Console.WriteLine(exports.Count == 0 ? "No part exports " + contract : contract + " is exported by:");
			foreach (Tuple<ComposablePartDefinition, ExportDefinition> export in exports)
			{
				Print(export.Item1);
			}
		}
	}

	private static void Print(ComposablePartDefinition part)
	{
		foreach (KeyValuePair<string, object> entry in part.Metadata)
		{
			Console.WriteLine("  metadata " + entry.Key + ": " + Format(entry.Value));
		}
		foreach (ExportDefinition export in part.ExportDefinitions)
		{
			Console.WriteLine("  export " + export.ContractName);
			foreach (KeyValuePair<string, object> entry in export.Metadata)
			{
				Console.WriteLine("    " + entry.Key + ": " + Format(entry.Value));
			}
		}
		// The foreach cast throws InvalidCastException if a part has an import that is not
		// contract-based.
		foreach (ContractBasedImportDefinition import in part.ImportDefinitions)
		{
			Console.WriteLine("  import " + import.ContractName + " requiring " + import.RequiredTypeIdentity);
		}
	}

	private static string Format(object value)
	{
		// Non-string sequences print bracketed and recursively, so an int array {1, 2} gives [1,
		// 2]. Strings are excluded because they are sequences of char and would otherwise print
		// one character at a time; null prints as the word null.
		return (value is IEnumerable items && !(value is string)) ? "[" + string.Join(", ", items.Cast<object>().Select(Format)) + "]" : (value ?? "null").ToString();
	}
}
