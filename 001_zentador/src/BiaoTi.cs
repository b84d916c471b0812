/// <summary>
/// Keeps process-wide state as static fields only, so all code sees one shared copy; the strings
/// start null, the flags false and the index zero until something assigns them.
/// </summary>
internal class BiaoTi
{
	public static string id;

	public static string date;

	public static string adress;

	public static string name;

	public static string glzl;

	public static string glmc;

	public static string glzcd;

	public static string gqlx;

	public static string gqxh;

	public static string gqcd;

	public static string gqzsh;

	public static string gqsjl;

	public static bool youwu;

	public static bool hasTime;

	public static bool hasGrid;

	public static bool hasMicroGrid;

	public static bool hasCursor;

	public static bool hasVersion;

	public static int suoyin;
}
