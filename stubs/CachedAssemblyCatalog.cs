// Stand-in for the catalog of the MEF caching host that loads this cache assembly; the host is not
// here. It reads the cache the way the host does, through reflection on the cache assembly, and
// builds the definitions with the served package's ReflectionModelServices. The "Accessors" and
// "PartType" numbers point into the assembly that the cache describes, which is not here either,
// so its members and types cannot be resolved.
using System.Collections.Generic;
using System.ComponentModel.Composition.Primitives;
using System.ComponentModel.Composition.ReflectionModel;
using System.Linq;
using System.Reflection;

namespace System.ComponentModel.Composition.Hosting
{
	public class CachedAssemblyCatalog : ComposablePartCatalog
	{
		private readonly IDictionary<string, IEnumerable<nint>> index;

		public CachedAssemblyCatalog(Assembly cache)
		{
			string identifier = (string)cache.GetType("EntryPoint", true).GetMethod("GetRootStub").Invoke(null, null);
			Type stub = cache.GetType("CachingStub" + identifier, true);
			if ((string)stub.GetMethod("GetCatalogIdentifier").Invoke(null, null) != identifier)
			{
				throw new InvalidOperationException("The root stub names catalog " + identifier + ", but " + stub.Name + " holds another.");
			}
			stub.GetField("ExportDefinitionFactory").SetValue(null, new Func<ComposablePartDefinition, IDictionary<string, object>, ExportDefinition>(CreateExportDefinition));
			stub.GetField("ImportDefinitionFactory").SetValue(null, new Func<ComposablePartDefinition, IDictionary<string, object>, ImportDefinition>(CreateImportDefinition));
			stub.GetField("PartDefinitionFactory").SetValue(null, new Func<IDictionary<string, object>, Func<ComposablePartDefinition, IEnumerable<ImportDefinition>>, Func<ComposablePartDefinition, IEnumerable<ExportDefinition>>, ComposablePartDefinition>(CreatePartDefinition));
			Metadata = (IDictionary<string, object>)stub.GetMethod("GetCatalogMetadata").Invoke(null, null);
			index = (IDictionary<string, IEnumerable<nint>>)stub.GetMethod("GetCatalogIndex").Invoke(null, null);
		}

		public IDictionary<string, object> Metadata { get; }

		public override IEnumerator<ComposablePartDefinition> GetEnumerator()
		{
			return index.Values.SelectMany(factories => factories).Distinct().Select(Create).GetEnumerator();
		}

		public override IEnumerable<Tuple<ComposablePartDefinition, ExportDefinition>> GetExports(ImportDefinition definition)
		{
			if (!index.TryGetValue(definition.ContractName, out IEnumerable<nint> factories))
			{
				return Enumerable.Empty<Tuple<ComposablePartDefinition, ExportDefinition>>();
			}
			return factories.Select(Create).SelectMany(part => part.ExportDefinitions.Where(definition.IsConstraintSatisfiedBy).Select(export => Tuple.Create(part, export))).ToList();
		}

		private static unsafe ComposablePartDefinition Create(nint factory)
		{
			return ((delegate*<ComposablePartDefinition>)factory)();
		}

		private static ExportDefinition CreateExportDefinition(ComposablePartDefinition part, IDictionary<string, object> metadata)
		{
			// Exports are numbered by the exporting type.
			return ReflectionModelServices.CreateExportDefinition(new LazyMemberInfo(MemberTypes.TypeInfo, () => throw Unresolved(metadata["Accessors"])), (string)metadata["ContractName"], new Lazy<IDictionary<string, object>>(() => (IDictionary<string, object>)metadata["Metadata"]), null);
		}

		private static ImportDefinition CreateImportDefinition(ComposablePartDefinition part, IDictionary<string, object> metadata)
		{
			// Imports are numbered by the two accessors of the importing property.
			return ReflectionModelServices.CreateImportDefinition(new LazyMemberInfo(MemberTypes.Property, () => throw Unresolved(metadata["Accessors"])), (string)metadata["ContractName"], (string)metadata["RequiredTypeIdentity"], null, ImportCardinality.ExactlyOne, false, CreationPolicy.Any, null);
		}

		/// <summary>
		/// In this stub the lazy part type throws NotSupportedException when read, and so do the
		/// lazy members built by the two factories above. A catalog that loads the described
		/// assembly resolves them to its real types and members instead. Contracts, metadata,
		/// imports and exports can still be read here, but such parts cannot be instantiated.
		/// </summary>
		private static ComposablePartDefinition CreatePartDefinition(IDictionary<string, object> metadata, Func<ComposablePartDefinition, IEnumerable<ImportDefinition>> imports, Func<ComposablePartDefinition, IEnumerable<ExportDefinition>> exports)
		{
			ComposablePartDefinition part = null;
			part = ReflectionModelServices.CreatePartDefinition(
				new Lazy<Type>(() => throw Unresolved(metadata["PartType"])),
				metadata.TryGetValue("IsDisposalRequired", out object disposal) && (bool)disposal,
				new Lazy<IEnumerable<ImportDefinition>>(() => imports?.Invoke(part) ?? Enumerable.Empty<ImportDefinition>()),
				new Lazy<IEnumerable<ExportDefinition>>(() => exports?.Invoke(part) ?? Enumerable.Empty<ExportDefinition>()),
				new Lazy<IDictionary<string, object>>(() => metadata.TryGetValue("Metadata", out object partMetadata) ? (IDictionary<string, object>)partMetadata : new Dictionary<string, object>()),
				null);
			return part;
		}

		private static NotSupportedException Unresolved(object number)
		{
			return new NotSupportedException("Number " + string.Join(", ", number is int[] numbers ? numbers : new[] { (int)number }) + " points into the described assembly, which is not loaded.");
		}
	}
}
