/*
 * EntityConverter stores it as an int: Read 0, Write 1.
 */
namespace GALREVAN.Framework.Entities.Enums
{
    public enum AccessType
    {
        Read,
        Write
    }
}
