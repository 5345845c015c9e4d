// Stand-in for System.Data.OleDb.OleDbDataReader: reads a Mono.Data.Sqlite result and gives the
// values the types Jet gives them: whole numbers that SQLite keeps as Int64 (AUTOINCREMENT keys,
// COUNT(*)) come back as Int32, dates written in the culture's own format are read back too.
using System.Collections;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbDataReader : DbDataReader
	{
		private readonly SqliteDataReader inner;
		private readonly OleDbConnection closeWith;

		internal OleDbDataReader(SqliteDataReader inner, OleDbConnection closeWith)
		{
			this.inner = inner;
			this.closeWith = closeWith;
		}

		public override int Depth { get { return inner.Depth; } }
		public override int FieldCount { get { return inner.FieldCount; } }
		public override bool HasRows { get { return inner.HasRows; } }
		public override bool IsClosed { get { return inner.IsClosed; } }
		public override int RecordsAffected { get { return inner.RecordsAffected; } }
		public override object this[int ordinal] { get { return GetValue(ordinal); } }
		public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

		public override void Close()
		{
			inner.Close();
			if (closeWith != null)
				closeWith.Close();
		}

		public override Type GetFieldType(int ordinal)
		{
			Type type = inner.GetFieldType(ordinal);
			return type == typeof(long) ? typeof(int) : type;
		}

		public override object GetValue(int ordinal)
		{
			if (inner.IsDBNull(ordinal))
				return DBNull.Value;
			if (inner.GetFieldType(ordinal) == typeof(DateTime))
				return GetDateTime(ordinal);
			object value = inner.GetValue(ordinal);
			return value is long ? (object)Convert.ToInt32(value) : value;
		}

		public override int GetValues(object[] values)
		{
			int count = Math.Min(values.Length, FieldCount);
			for (int i = 0; i < count; i++)
				values[i] = GetValue(i);
			return count;
		}

		public override DateTime GetDateTime(int ordinal)
		{
			string text = inner.GetString(ordinal);
			DateTime value;
			if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
				return value;
			return DateTime.Parse(text, CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// The typed getters here convert whatever GetValue gives, so GetString on a number returns
		/// its text and on a null returns "". The real OleDbDataReader throws InvalidCastException
		/// when the type does not match.
		/// </summary>
		public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(GetValue(ordinal)); }
		public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal)); }
		public override char GetChar(int ordinal) { return Convert.ToChar(GetValue(ordinal)); }
		public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal)); }
		public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal)); }
		public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal)); }
		public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal)); }
		public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal)); }
		public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal)); }
		public override string GetString(int ordinal) { return Convert.ToString(GetValue(ordinal)); }
		public override Guid GetGuid(int ordinal) { return inner.GetGuid(ordinal); }
		public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
		public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
		public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }
		public override string GetName(int ordinal) { return inner.GetName(ordinal); }
		public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
		public override DataTable GetSchemaTable() { return inner.GetSchemaTable(); }
		public override bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }
		public override bool NextResult() { return inner.NextResult(); }
		public override bool Read() { return inner.Read(); }
		public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
	}
}
