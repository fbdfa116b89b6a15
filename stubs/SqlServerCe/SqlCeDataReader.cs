// Stand-in for System.Data.SqlServerCe (SQL Server Compact): a reader over Mono.Data.Sqlite that returns SQL CE's .NET types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// A column's declared SQL CE type decides the type of its values (int: Int32, smallint: Int16,
    /// tinyint: Byte, bit: Boolean, real: Single, numeric: Decimal, image: byte[] ...). A column without
    /// one (an expression such as COUNT(*) or 1 As X) gives Int32 for whole numbers and Decimal for
    /// fractions, as SQL CE does.
    /// </summary>
    public sealed class SqlCeDataReader : DbDataReader
    {
        private static readonly Dictionary<string, Type> Types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase)
        {
            { "int", typeof(int) }, { "integer", typeof(int) }, { "smallint", typeof(short) }, { "tinyint", typeof(byte) },
            { "bit", typeof(bool) }, { "bigint", typeof(long) }, { "float", typeof(double) }, { "real", typeof(float) },
            { "numeric", typeof(decimal) }, { "decimal", typeof(decimal) }, { "money", typeof(decimal) },
            { "image", typeof(byte[]) }, { "varbinary", typeof(byte[]) }, { "binary", typeof(byte[]) }, { "rowversion", typeof(byte[]) },
            { "nvarchar", typeof(string) }, { "nchar", typeof(string) }, { "ntext", typeof(string) }, { "varchar", typeof(string) },
            { "char", typeof(string) }, { "text", typeof(string) }, { "datetime", typeof(DateTime) }, { "uniqueidentifier", typeof(Guid) }
        };

        private readonly SqliteDataReader inner;
        private readonly SqliteCommand command;

        internal SqlCeDataReader(SqliteDataReader inner, SqliteCommand command)
        {
            this.inner = inner;
            this.command = command;
        }

        public override int Depth
        {
            get { return 0; }
        }

        public override int FieldCount
        {
            get { return inner.FieldCount; }
        }

        public override bool HasRows
        {
            get { return inner.HasRows; }
        }

        public override bool IsClosed
        {
            get { return inner.IsClosed; }
        }

        public override int RecordsAffected
        {
            get { return inner.RecordsAffected; }
        }

        public override object this[int ordinal]
        {
            get { return GetValue(ordinal); }
        }

        public override object this[string name]
        {
            get { return GetValue(GetOrdinal(name)); }
        }

        public override bool Read()
        {
            return inner.Read();
        }

        public override bool NextResult()
        {
            return inner.NextResult();
        }

        public override void Close()
        {
            if (!inner.IsClosed)
                inner.Close();
            command.Dispose();
        }

        public override string GetName(int ordinal)
        {
            return inner.GetName(ordinal);
        }

        public override int GetOrdinal(string name)
        {
            return inner.GetOrdinal(name);
        }

        public override string GetDataTypeName(int ordinal)
        {
            return inner.GetDataTypeName(ordinal);
        }

        public override Type GetFieldType(int ordinal)
        {
            string declared = inner.GetDataTypeName(ordinal) ?? "";
            int paren = declared.IndexOf('(');
            Type type;
            if (Types.TryGetValue((paren < 0 ? declared : declared.Substring(0, paren)).Trim(), out type))
                return type;
            // T-SQL gives int for whole-number expressions and decimal for CONVERT(decimal) and x / 10.0.
            type = inner.GetFieldType(ordinal);
            // Any fraction without a declared type becomes Decimal here, including the SUM or AVG
            // of a float column, where SQL CE gives Double.
            return type == typeof(long) ? typeof(int) : type == typeof(double) ? typeof(decimal) : type;
        }

        public override object GetValue(int ordinal)
        {
            object value = inner.GetValue(ordinal);
            Type type = GetFieldType(ordinal);
            if (value is DBNull || value.GetType() == type)
                return value;
            if (value is long && type == typeof(int) && ((long)value < int.MinValue || (long)value > int.MaxValue))
                return value;
            try
            {
                return type == typeof(Guid) ? new Guid(value.ToString()) : Convert.ChangeType(value, type);
            }
            catch (Exception)
            {
                return value;
            }
        }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++)
                values[i] = GetValue(i);
            return n;
        }

        public override bool IsDBNull(int ordinal)
        {
            return inner.IsDBNull(ordinal);
        }

        /// <summary>
        /// This getter and the other Convert-based ones below convert whatever GetValue returns (a
        /// Decimal 2.5 read by GetInt32 gives 2, an Int32 read by GetString gives its digits),
        /// unlike SqlCeDataReader, which throws InvalidCastException when the column is not of the
        /// asked type.
        /// </summary>
        public override bool GetBoolean(int ordinal)
        {
            return Convert.ToBoolean(GetValue(ordinal));
        }

        public override byte GetByte(int ordinal)
        {
            return Convert.ToByte(GetValue(ordinal));
        }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        }

        public override char GetChar(int ordinal)
        {
            return GetString(ordinal)[0];
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        }

        public override DateTime GetDateTime(int ordinal)
        {
            return Convert.ToDateTime(GetValue(ordinal));
        }

        public override decimal GetDecimal(int ordinal)
        {
            return Convert.ToDecimal(GetValue(ordinal));
        }

        public override double GetDouble(int ordinal)
        {
            return Convert.ToDouble(GetValue(ordinal));
        }

        public override float GetFloat(int ordinal)
        {
            return Convert.ToSingle(GetValue(ordinal));
        }

        public override Guid GetGuid(int ordinal)
        {
            return (Guid)GetValue(ordinal);
        }

        public override short GetInt16(int ordinal)
        {
            return Convert.ToInt16(GetValue(ordinal));
        }

        public override int GetInt32(int ordinal)
        {
            return Convert.ToInt32(GetValue(ordinal));
        }

        public override long GetInt64(int ordinal)
        {
            return Convert.ToInt64(GetValue(ordinal));
        }

        public override string GetString(int ordinal)
        {
            return Convert.ToString(GetValue(ordinal));
        }

        public override IEnumerator GetEnumerator()
        {
            return new DbEnumerator(this);
        }

        public override DataTable GetSchemaTable()
        {
            DataTable schema = inner.GetSchemaTable();
            schema.Columns["DataType"].ReadOnly = false;
            foreach (DataRow row in schema.Rows)
                row["DataType"] = GetFieldType((int)row["ColumnOrdinal"]);
            return schema;
        }
    }
}
