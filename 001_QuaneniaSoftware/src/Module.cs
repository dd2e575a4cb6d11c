/// <summary>
/// Lookup for the names that this assembly keeps in encoded form.
/// </summary>
internal static class Module
{
	/// <summary>
	/// Returns the lookup key for an encoded name. The key is the encoded text itself: it is unique
	/// for each name, and nothing is decoded.
	/// </summary>
	/// <param name="encoded">The encoded name.</param>
	/// <param name="kind">The kind of name.</param>
	internal static string ConvertLookupKey(string encoded, int kind)
	{
		return encoded;
	}
}
