/*
 * Declares enumerations for map object corner and side styles, import sources, map modes and
 * object kinds.
 */
namespace Velsatro.Map
{
    /// <summary>
    /// MapObject corner styles.
    /// </summary>
    public enum CornerStyles
    {
        Standard = 0,
        Rounded = 1,
        Inverted = 2
    }

    /// <summary>
    /// These members have no explicit values, so they number from zero in declaration order:
    /// V4_Database is 0 and V5_MapFile is 2.
    /// </summary>
    public enum ImportSource
    {
        V4_Database,
        V5_Database,
        V5_MapFile
    }

    public enum MapMode
    {
        None = 0,
        Design = 1,
        Display = 2,
        Satellite = 3
    }

    public enum MapObjectTypes
    {
        None = 0,
        Image = 1,
        Line = 2,
        Shape = 3,
        Text = 4,
        Unit = 5
    }

    /// <summary>
    /// MapObject side styles.
    /// </summary>
    public enum SideStyles
    {
        Standard = 0,
        Inverted = 1
    }
}
