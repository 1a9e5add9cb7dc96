/*
 * Builds DataTables from one fixed row of string cells and checks that MetadataReader maps each
 * column, keeps row order, and either tolerates or rejects bad cells with FormatException.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace JalvoNix.Office.Data
{
    public class MetadataReaderTests
    {
        /// <summary>
        /// DisplayName, Function and BaseTableName are expected to land in AttributeName,
        /// FunctionType and TableName.
        /// </summary>
        private const string Columns = "DisplayName AttributeType IsKey DataType Comment ExpressionString FormatString "
            + "Function ImportName UniqueName Indent IsInOlapGroup IsOlapHeader IsRestricted BaseTableName";
        /// <summary>
        /// The leading space makes name + Cells split into 15 tokens, one per column.
        /// </summary>
        private const string Cells = " 2 True System.Int32 c e f 3 i u 4 True False True t";
        private readonly MetadataReader reader = new MetadataReader();

        private static DataTable Table(params string[] names)
        {
            var table = new DataTable();
            Array.ForEach(Columns.Split(' '), column => table.Columns.Add(column));
            // Columns added by name only are string-typed, so the reader must parse every cell.
            Array.ForEach(names, name => table.Rows.Add((name + Cells).Split(' ')));
            return table;
        }

        [Fact]
        public void ReadFromDataRowFillsEveryProperty()
        {
            var m = reader.ReadFromDataRow(Table("A").Rows[0]);
            // Bools print True/False, the Type prints System.Int32, and enums cast to int give 2
            // and 3.
            Assert.Equal("A" + Cells, string.Join(" ", m.AttributeName, (int) m.AttributeType, m.IsKey, m.DataType,
                m.Comment, m.ExpressionString, m.FormatString, (int) m.FunctionType, m.ImportName, m.UniqueName,
                m.Indent, m.IsInOlapGroup, m.IsOlapHeader, m.IsRestricted, m.TableName));
        }

        [Fact]
        public void ReadFromDataTableReadsRowsInOrder()
        {
            Assert.Equal(new[] { "A", "B" }, reader.ReadFromDataTable(Table("A", "B")).Select(m => m.AttributeName));
        }

        [Fact]
        public void IsKeyAndDataTypeTolerateBadCells()
        {
            var row = Table("A").Rows[0];
            row["IsKey"] = DBNull.Value;
            row["DataType"] = "No.Such.Type";
            var m = reader.ReadFromDataRow(row);
            Assert.False(m.IsKey);
            Assert.Null(m.DataType);
        }

        [Theory]
        [InlineData("Indent", "")]
        [InlineData("IsOlapHeader", "yes")]
        [InlineData("IsRestricted", "yes")]
        public void EmptyNumberOrNonBooleanFlagThrows(string column, string value)
        {
            var table = Table("A");
            table.Rows[0][column] = value;
            Assert.Throws<FormatException>(() => reader.ReadFromDataRow(table.Rows[0]));
            // No throw here, so the table is read lazily and the bad row fails only when First
            // enumerates it.
            var rows = reader.ReadFromDataTable(table);
            Assert.Throws<FormatException>(() => rows.First());
        }
    }
}
