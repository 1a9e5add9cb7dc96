/*
 * Turns each row of a DataTable into an AttributeMetadata by reading named columns as strings
 * through GetValue and parsing them into enum, int, bool and Type values; ReadFromDataTable yields
 * these lazily, so parse errors appear during enumeration.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace JalvoNix.Office.Data
{
    public class MetadataReader : IMetadataReader
    {
        #region IMetadataReader Members

        public IEnumerable<AttributeMetadata> ReadFromDataTable(DataTable table)
        {
            foreach (DataRow row in table.Rows)
            {
                yield return ReadFromDataRow(row);
            }
        }

        public AttributeMetadata ReadFromDataRow(DataRow row)
        {
            var metaData = new AttributeMetadata
                               {
                                   AttributeName = GetValue(row, "DisplayName"),
                                   AttributeType = (AttributeType) (int.Parse(GetValue(row, "AttributeType")))
                               };

            var isKey = false;
            // TryParse leaves IsKey false for unparsable text, unlike the bool.Parse flags below,
            // which throw FormatException.
            bool.TryParse(GetValue(row, "IsKey"), out isKey);
            metaData.IsKey = isKey;
            // Type.GetType returns null when the name cannot be resolved.
            metaData.DataType = Type.GetType(GetValue(row, "DataType"));
            metaData.Comment = GetValue(row, "Comment");
            metaData.ExpressionString = GetValue(row, "ExpressionString");
            metaData.FormatString = GetValue(row, "FormatString");
            metaData.FunctionType = (FunctionType) (int.Parse(GetValue(row, "Function")));
            metaData.ImportName = GetValue(row, "ImportName");
            metaData.UniqueName = GetValue(row, "UniqueName");
            metaData.Indent = int.Parse(GetValue(row, "Indent"));
            metaData.IsInOlapGroup = bool.Parse(GetValue(row, "IsInOlapGroup"));
            metaData.IsOlapHeader = bool.Parse(GetValue(row, "IsOlapHeader"));
            metaData.IsRestricted = bool.Parse(GetValue(row, "IsRestricted"));
            metaData.TableName = GetValue(row, "BaseTableName");
            return metaData;
        }

        #endregion

        internal string GetValue(DataRow row, string column)
        {
            // A DBNull cell becomes an empty string, so the int.Parse and bool.Parse columns throw
            // on it.
            return row[column].ToString();
        }
    }
}
