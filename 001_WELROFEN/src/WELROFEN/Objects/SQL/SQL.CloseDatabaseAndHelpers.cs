using System;
using System.Data;
using System.Data.OleDb;

namespace WELROFEN.Objects.SQL
{
    public partial class SQL : ISQL
    {
        /// <summary>
        /// The SQL Server twin of AccCloseDatabase: closes the connection opened on con.
        /// </summary>
        public object CloseDatabase()
        {
            if (!license.IsValid())
            {
                return new string[,,] { { { "Invalid License!" } } };
            }

            try
            {
                if (con != null)
                {
                    con.Close();
                    con.Dispose();
                    con = null;
                    Opened = "";
                }
            }
            catch (Exception e)
            {
                if (ThrowErrors)
                    throw new Exception(e.Message);
                else return new string[,,] { { { e.Message } } };
            }
            return new object[,] { };
        }

        /// <summary>
        /// Lays a table out as [column, row]. DBNull stays DBNull, and Int64 values become Int32.
        /// </summary>
        private object[,] ConvertDataTableToNestedArray(DataTable table)
        {
            object[,] result = new object[table.Columns.Count, table.Rows.Count];
            for (int j = 0; j < table.Rows.Count; j++)
            {
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    object value = table.Rows[j][i];
                    result[i, j] = (value is Int64) ? Convert.ToInt32((Int64)value) : value;
                }
            }
            return result;
        }

        /// <summary>
        /// Results are built as [field, row], the layout an APL caller gets. A C# caller
        /// (UsingCSharp) gets them transposed to [row, field].
        /// </summary>
        private object TransposeResult(object[,] result)
        {
            if (!UsingCSharp)
                return result;
            object[,] transposed = new object[result.GetLength(1), result.GetLength(0)];
            for (int i = 0; i < result.GetLength(0); i++)
                for (int j = 0; j < result.GetLength(1); j++)
                    transposed[j, i] = result[i, j];
            return transposed;
        }

        /// <summary>
        /// The Access type name, as AccAddColumn takes it, of an OLE DB DATA_TYPE code. An unknown
        /// code is returned as text.
        /// </summary>
        private string GetAccType(int dataType)
        {
            switch (dataType)
            {
                case (int)OleDbType.SmallInt:
                case (int)OleDbType.Integer:
                case (int)OleDbType.UnsignedTinyInt:
                    return "int";
                case (int)OleDbType.BigInt:
                    return "bigint";
                case (int)OleDbType.Single:
                case (int)OleDbType.Double:
                    return "float";
                case (int)OleDbType.Date:
                    return "datetime";
                case (int)OleDbType.Boolean:
                    return "bit";
                case (int)OleDbType.Char:
                case (int)OleDbType.WChar:
                    return "varchar";
                default:
                    return dataType.ToString();
            }
        }
    }
}
