// Part of the System.Data.OleDb stand-in: turns the Jet SQL that the code writes into SQLite.
// SELECT TOP n becomes LIMIT n (subqueries too), DELETE * FROM becomes DELETE FROM, @name
// parameters become positional ?, and now() is a registered SQLite function.
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	internal static class JetSql
	{
		private static readonly Regex Top = new Regex(@"\bSELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
		private static readonly Regex DeleteStar = new Regex(@"\bDELETE\s+\*\s+FROM\b", RegexOptions.IgnoreCase);
		private static readonly Regex NamedParameter = new Regex(@"@\w+");
		private static bool registered;

		internal static void RegisterFunctions()
		{
			if (!registered)
			{
				SqliteFunction.RegisterFunction(typeof(Now));
				registered = true;
			}
		}

		internal static string ToSqlite(string sql)
		{
			// masked is sql with the inside of each quoted literal blanked, so that nothing there is changed
			string masked = Mask(sql);
			Replace(ref sql, ref masked, DeleteStar, "DELETE FROM");
			Replace(ref sql, ref masked, NamedParameter, "?");
			for (MatchCollection tops = Top.Matches(masked); tops.Count > 0; tops = Top.Matches(masked))
			{
				Match top = tops[tops.Count - 1];
				int end = ScopeEnd(masked, top.Index + top.Length);
				string limit = " LIMIT " + top.Groups[1].Value;
				sql = sql.Substring(0, end) + limit + sql.Substring(end);
				masked = masked.Substring(0, end) + limit + masked.Substring(end);
				sql = sql.Substring(0, top.Index) + "SELECT " + sql.Substring(top.Index + top.Length);
				masked = masked.Substring(0, top.Index) + "SELECT " + masked.Substring(top.Index + top.Length);
			}
			return sql;
		}

		private static void Replace(ref string sql, ref string masked, Regex pattern, string with)
		{
			MatchCollection matches = pattern.Matches(masked);
			for (int i = matches.Count - 1; i >= 0; i--)
			{
				Match m = matches[i];
				sql = sql.Substring(0, m.Index) + with + sql.Substring(m.Index + m.Length);
				masked = masked.Substring(0, m.Index) + with + masked.Substring(m.Index + m.Length);
			}
		}

		// The end of the statement or subquery that starts before from: its closing bracket, a ; or the end.
		private static int ScopeEnd(string masked, int from)
		{
			int depth = 0;
			for (int i = from; i < masked.Length; i++)
			{
				char c = masked[i];
				if (c == '(')
					depth++;
				else if (c == ')' && depth-- == 0)
					return i;
				else if (c == ';' && depth == 0)
					return i;
			}
			return masked.TrimEnd().Length;
		}

		private static string Mask(string sql)
		{
			char[] chars = sql.ToCharArray();
			char quote = '\0';
			for (int i = 0; i < chars.Length; i++)
			{
				if (quote == '\0')
				{
					if (chars[i] == '\'' || chars[i] == '"')
						quote = chars[i];
				}
				else if (chars[i] == quote)
					quote = '\0';
				else
					chars[i] = '_';
			}
			return new string(chars);
		}

		[SqliteFunction(Name = "now", Arguments = 0, FuncType = FunctionType.Scalar)]
		private sealed class Now : SqliteFunction
		{
			public override object Invoke(object[] args)
			{
				return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			}
		}
	}
}
