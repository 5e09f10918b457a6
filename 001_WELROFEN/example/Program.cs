using System;
using System.Collections;
using WELROFEN.Objects.SQL;

namespace WELROFEN.Example
{
	/// <summary>
	/// Does what an APL+Win or C# host does: creates the SQL object, opens the Access file named
	/// on the command line, prints its tables and closes it.
	/// </summary>
	internal static class Program
	{
		private static void Main(string[] args)
		{
			try
			{
				ISQL sql = new SQL();
				sql.AccOpenDatabase(args.Length > 0 ? args[0] : "", "");
				foreach (object table in (IEnumerable)sql.AccTables())
					Console.WriteLine(table);
				sql.AccCloseDatabase();
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}
	}
}
