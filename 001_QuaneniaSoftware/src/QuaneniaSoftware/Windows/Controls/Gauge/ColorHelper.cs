using System;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.Gauge {

  /// <summary>
  /// Provides helper methods for interpolating colors.
  /// </summary>
  internal static class ColorHelper {

    /// <overloads>Darkens the specified color.</overloads>
    /// <summary>
    /// Darkens the specified <i>color</i> by the provided <i>darkenRatio</i>.
    /// </summary>
    /// <param name="color">The base color to darken.</param>
    /// <param name="darkenRatio">The ratio by which to darken the color, from 0f to 10f.  0f is full "black" and 10f leaves the color unchanged.</param>
    /// <returns>The original <i>color</i> darkened by the provided <i>darkenRatio</i>.</returns>
    public static Color ScaleColor(Color color, Single darkenRatio) {
      return ScaleColor(color, darkenRatio, color.A);
    }

    /// <summary>
    /// Darkens the specified <i>color</i> by the provided <i>darkenRatio</i> and applies the specified <i>alpha</i>.
    /// </summary>
    /// <param name="color">The base color to darken.</param>
    /// <param name="darkenRatio">The ratio by which to darken the <i>color</i>, from 0f to 10f.  0f is full "black" and 10f leaves the color unchanged.</param>
    /// <param name="alpha">The alpha of the color.  0 is fully transparent and 255 is fully opaque.</param>
    /// <returns>The original <i>color</i> darkened by the provided <i>darkenRatio</i> with the <i>alpha</i>.</returns>
    public static Color ScaleColor(Color color, Single darkenRatio, Byte alpha) {
      if (0f <= darkenRatio && darkenRatio <= 10f) {
        Color result = Color.Multiply(color, (Single)darkenRatio / 10f);
        result.A = alpha;
        return result;
      }
      else
        return color;
    }

    /// <overloads>Lightens the specified color.</overloads>
    /// <summary>
    /// Lightens the specified <i>color</i> by <i>lightenRatio</i> and corrects the usage of black in the original color.
    /// </summary>
    /// <param name="color">The base color to lighten.</param>
    /// <param name="lightenRatio">The factor by which to lighten the color.  Values below 1f leave the color unchanged.</param>
    /// <returns>The original <i>color</i> lightened by the provided <i>lightenRatio</i>.</returns>
    public static Color AdjustColor(Color color, Single lightenRatio) {
      return AdjustColor(color, lightenRatio, color.A);
    }

    /// <summary>
    /// Lightens the specified <i>color</i> by the provided <i>lightenRatio</i> and the specified <i>alpha</i> and corrects the usage of black in the original color.
    /// </summary>
    /// <param name="color">The base color to lighten.</param>
    /// <param name="lightenRatio">The factor by which to lighten the color.  Values below 1f leave the color unchanged.</param>
    /// <param name="alpha">The alpha of the <i>color</i>.  0 is fully transparent and 255 is fully opaque.</param>
    /// <returns>The original <i>color</i> lightened by the provided <i>lightenRatio</i> with the <i>alpha</i>.</returns>
    public static Color AdjustColor(Color color, Single lightenRatio, Byte alpha) {
      if (1f <= lightenRatio) {
        Color result = color;
        if (result == Colors.Black)
          result = Color.FromArgb(result.A, 30, 30, 30);

        result = Color.Multiply(result, lightenRatio);

        result.A = alpha;

        return result;
      }
      else
        return color;
    }

  }
}
