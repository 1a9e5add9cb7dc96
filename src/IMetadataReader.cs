/*
 * Contract for turning metadata rows into AttributeMetadata, per single row or whole table.
 */
using System.Collections.Generic;
using System.Data;

namespace JalvoNix.Office.Data
{
    public interface IMetadataReader
    {
        IEnumerable<AttributeMetadata> ReadFromDataTable(DataTable table);

        AttributeMetadata ReadFromDataRow(DataRow row);
    }
}
