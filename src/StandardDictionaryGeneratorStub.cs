/*
 * Builds string-keyed dictionaries from zero to nine key/value pairs, which hold all metadata in
 * the catalog. Each CreateN presizes the Dictionary to exactly N entries, so filling it never
 * resizes. The pairs are added in argument order through a collection initializer.
 */
using System.Collections.Generic;

internal abstract class StandardDictionaryGeneratorStub
{
	/// <summary>
	/// Returns an empty dictionary with zero capacity, so anything added to it later makes it grow.
	/// </summary>
	internal static Dictionary<string, object> Create0()
	{
		return new Dictionary<string, object>(0);
	}

	/// <summary>
	/// A null value is stored as given, but a null key makes Add throw ArgumentNullException.
	/// </summary>
	internal static Dictionary<string, object> Create1(string key1, object value1)
	{
		return new Dictionary<string, object>(1)
		{
			{ key1, value1 }
		};
	}

	/// <summary>
	/// Add throws ArgumentException if key2 equals key1, so keys must be distinct. The same holds
	/// for every larger overload.
	/// </summary>
	internal static Dictionary<string, object> Create2(string key1, object value1, string key2, object value2)
	{
		return new Dictionary<string, object>(2)
		{
			{ key1, value1 },
			{ key2, value2 }
		};
	}

	/// <summary>
	/// Import and export builders pass ContractName, then a Metadata or RequiredTypeIdentity entry,
	/// then Accessors. Catalog metadata also uses this overload for the assembly's location,
	/// timestamp and full name.
	/// </summary>
	internal static Dictionary<string, object> Create3(string key1, object value1, string key2, object value2, string key3, object value3)
	{
		return new Dictionary<string, object>(3)
		{
			{ key1, value1 },
			{ key2, value2 },
			{ key3, value3 }
		};
	}

	/// <summary>
	/// Values are stored as object, so numbers and enums such as 0.0 or CreationPolicy.Shared are
	/// boxed and must be cast when read back.
	/// </summary>
	internal static Dictionary<string, object> Create4(string key1, object value1, string key2, object value2, string key3, object value3, string key4, object value4)
	{
		return new Dictionary<string, object>(4)
		{
			{ key1, value1 },
			{ key2, value2 },
			{ key3, value3 },
			{ key4, value4 }
		};
	}

	internal static Dictionary<string, object> Create5(string key1, object value1, string key2, object value2, string key3, object value3, string key4, object value4, string key5, object value5)
	{
		return new Dictionary<string, object>(5)
		{
			{ key1, value1 },
			{ key2, value2 },
			{ key3, value3 },
			{ key4, value4 },
			{ key5, value5 }
		};
	}

	internal static Dictionary<string, object> Create6(string key1, object value1, string key2, object value2, string key3, object value3, string key4, object value4, string key5, object value5, string key6, object value6)
	{
		return new Dictionary<string, object>(6)
		{
			{ key1, value1 },
			{ key2, value2 },
			{ key3, value3 },
			{ key4, value4 },
			{ key5, value5 },
			{ key6, value6 }
		};
	}

	internal static Dictionary<string, object> Create7(string key1, object value1, string key2, object value2, string key3, object value3, string key4, object value4, string key5, object value5, string key6, object value6, string key7, object value7)
	{
		return new Dictionary<string, object>(7)
		{
			{ key1, value1 },
			{ key2, value2 },
			{ key3, value3 },
			{ key4, value4 },
			{ key5, value5 },
			{ key6, value6 },
			{ key7, value7 }
		};
	}

	internal static Dictionary<string, object> Create8(string key1, object value1, string key2, object value2, string key3, object value3, string key4, object value4, string key5, object value5, string key6, object value6, string key7, object value7, string key8, object value8)
	{
		return new Dictionary<string, object>(8)
		{
			{ key1, value1 },
			{ key2, value2 },
			{ key3, value3 },
			{ key4, value4 },
			{ key5, value5 },
			{ key6, value6 },
			{ key7, value7 },
			{ key8, value8 }
		};
	}

	/// <summary>
	/// This is the largest overload, and the feature toggle export metadata fills it with exactly
	/// nine entries.
	/// </summary>
	internal static Dictionary<string, object> Create9(string key1, object value1, string key2, object value2, string key3, object value3, string key4, object value4, string key5, object value5, string key6, object value6, string key7, object value7, string key8, object value8, string key9, object value9)
	{
		return new Dictionary<string, object>(9)
		{
			{ key1, value1 },
			{ key2, value2 },
			{ key3, value3 },
			{ key4, value4 },
			{ key5, value5 },
			{ key6, value6 },
			{ key7, value7 },
			{ key8, value8 },
			{ key9, value9 }
		};
	}
}
