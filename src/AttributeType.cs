/*
 * Enum with no named members, so values such as 2 exist only as numbers.
 */
namespace JalvoNix.Office.Data
{
    public enum AttributeType
    {
    }
}
