/*
 * EntityConverter stores it as an int: User 0, Group 1.
 */
namespace GALREVAN.Framework.Entities.Enums
{
    public enum ObjectType
    {
        User,
        Group
    }
}
