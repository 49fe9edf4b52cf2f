/*
 * EntityConverter stores it as an int: Text 0, Number 1.
 */
namespace GALREVAN.Framework.Entities.Enums
{
    public enum MetafieldType
    {
        Text,
        Number
    }
}
