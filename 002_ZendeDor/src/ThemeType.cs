/*
 * Defines two theme choices, Gray and Blue, as enum values 0 and 1.
 */
namespace ZendeDor
{
    public enum ThemeType
    {
        Gray,
        Blue
    }
}
