/*
 * Plain settable properties describing one attribute, with no logic of its own. The tests expect a
 * reader to fill one instance per DataRow, setting IsKey false and DataType null when those cells
 * are empty or name no known type.
 */
using System;

namespace JalvoNix.Office.Data
{
    public class AttributeMetadata
    {
        public string AttributeName { get; set; }
        public AttributeType AttributeType { get; set; }
        public bool IsKey { get; set; }
        public Type DataType { get; set; }
        public string Comment { get; set; }
        public string ExpressionString { get; set; }
        public string FormatString { get; set; }
        public FunctionType FunctionType { get; set; }
        public string ImportName { get; set; }
        public string UniqueName { get; set; }
        public int Indent { get; set; }
        public bool IsInOlapGroup { get; set; }
        public bool IsOlapHeader { get; set; }
        public bool IsRestricted { get; set; }
        public string TableName { get; set; }
    }
}
