/// <summary>
/// Returns a fixed identifier, the same "0" as GetCatalogIdentifier.
/// </summary>
public static class EntryPoint
{
	public static string GetRootStub()
	{
		return "0";
	}
}
