using System.Windows.Media;

internal abstract class GeometryBase
{
    /// <summary>
    /// Initializes a new instance of the <see cref="GeometryBase" /> class.
    /// </summary>
    protected GeometryBase()
    {
    }

    /// <summary>
    /// Creates a <see cref="System.Windows.Media.Geometry" /> for the object.
    /// </summary>
    /// <returns>The <see cref="System.Windows.Media.Geometry" />.</returns>
    public abstract Geometry CreateGeometry();

    /// <summary>
    /// Gets the <see cref="System.Windows.Media.Geometry" /> of the specified source.
    /// </summary>
    /// <param name="source">The source, which may be <see langword="null" />.</param>
    /// <returns>The <see cref="System.Windows.Media.Geometry" />, or <see langword="null" /> if there is no source.</returns>
    public static Geometry GetGeometry(GeometryBase source)
    {
        if (source == null)
            return null;
        return source.CreateGeometry();
    }
}
