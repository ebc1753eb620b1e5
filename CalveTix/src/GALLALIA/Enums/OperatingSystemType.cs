/*
 * Operating system values are numbered from one, so zero matches neither platform.
 */
namespace CalveTix.GALLALIA.Enums
{
    public enum OperatingSystemType
    {
        iOS = 1,
        Android = 2
    }
}
