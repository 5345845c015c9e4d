// Stand-in for System.Data.OleDb.OleDbException: carries a Mono.Data.Sqlite error with the
// HRESULT that Jet gives its errors (E_FAIL), which callers test for a duplicate value.
using System.Data.Common;

namespace System.Data.OleDb
{
	public sealed class OleDbException : DbException
	{
		internal OleDbException(Exception inner) : base(inner.Message, inner)
		{
			HResult = unchecked((int)0x80004005);
		}
	}
}
