/*
 * Enum with no named members; the tests round-trip the raw value 3 through it.
 */
namespace JalvoNix.Office.Data
{
    public enum FunctionType
    {
    }
}
