/*
 * Converts between points and angles in degrees, where 0 lies along positive X and 90 along
 * positive Y. GetAngle gives the direction from one point to another in [0, 360). GetPointOnCircle
 * reverses that by placing a point at a radius and angle. GetAngleSweep measures the arc running
 * from a start angle up to an end angle. The last two both wrap their inputs through
 * NormalizeAngle first.
 */
using System;
using System.Windows;

namespace QuaneniaSoftware.Windows.Controls.Gauge {

  /// <summary>
  /// Provides helper methods and constants for calculating angle.
  /// </summary>
  internal static class AlgorithmHelper {

    /// <summary>The number of degrees per radian.</summary>
    public const double RadiansToDegrees = 180d / Math.PI; // 57.29577951308232

    /// <summary>The number of radians per degree.</summary>
    public const double DegreesToRadians = Math.PI / 180d; // 0.017453292519943295

    /// <summary>
    /// Takes the first-quadrant angle from atan of |y/x| and shifts it by quadrant; e.g. p1 (0,0),
    /// p2 (-1,1) gives 180 - 45 = 135.
    /// </summary>
    public static double GetAngle(Point p1, Point p2) {
      double x = p2.X - p1.X;
      double y = p2.Y - p1.Y;

      if (y > 0 && x > 0) return (Math.Atan((Math.Abs(y / x))) * RadiansToDegrees);
      if (y > 0 && x == 0) return 90;
      if (y > 0 && x < 0) return (180 - Math.Atan((Math.Abs(y / x))) * RadiansToDegrees);
      if (y == 0 && x < 0) return 180;
      if (y < 0 && x < 0) return (180 + Math.Atan((Math.Abs(y / x))) * RadiansToDegrees);
      if (y < 0 && x == 0) return 270;
      if (y < 0 && x > 0) return (360 - Math.Atan((Math.Abs(y / x))) * RadiansToDegrees);
      // Reached when both points coincide or p2 lies directly along positive X, so both cases
      // return 0.
      return default(double);
    }

    public static double GetAngleSweep(double angleStart, double angleEnd) {
      angleStart = NormalizeAngle(angleStart);
      angleEnd = NormalizeAngle(angleEnd);

      // The sweep wraps past 0; e.g. start 350, end 10 gives 360 - 340 = 20.
      if (angleStart > angleEnd) return 360 - (angleStart - angleEnd);
      if (angleStart < angleEnd) return (angleEnd - angleStart);
      // Equal angles give a zero sweep, never a full 360.
      return 0;
    }

    public static Point GetPointOnCircle(Point center, double radius, double angle) {
      angle = NormalizeAngle(angle);
      Point point = new Point(0, 0);

      // Each branch mirrors the angle into the first quadrant and applies signs, matching center
      // plus radius times (cos, sin); e.g. 135 gives X = cx - r·cos45, Y = cy + r·sin45.
      if (angle <= 90) {
        point.X = radius * Math.Cos((angle) * DegreesToRadians) + center.X;
        point.Y = radius * Math.Sin((angle) * DegreesToRadians) + center.Y;
      }
      else if (angle <= 180) {
        point.X = center.X - radius * Math.Cos((180 - angle) * DegreesToRadians);
        point.Y = radius * Math.Sin((180 - angle) * DegreesToRadians) + center.Y;
      }
      else if (angle <= 270) {
        point.X = center.X - radius * Math.Cos((angle - 180) * DegreesToRadians);
        point.Y = center.Y - radius * Math.Sin((angle - 180) * DegreesToRadians);
      }
      else {
        point.X = radius * Math.Cos((360 - angle) * DegreesToRadians) + center.X;
        point.Y = center.Y - radius * Math.Sin((360 - angle) * DegreesToRadians);
      }

      return point;
    }

    /// <summary>
    /// Clamps an angle in degrees to the range [0, 360).
    /// </summary>
    /// <param name="angle">The input angle in degrees.</param>
    /// <returns>An angle in the range [0,360).</returns>
    public static double NormalizeAngle(double angle) {
      while (angle < 0) angle += 360;
      while (angle >= 360) angle -= 360;
      return angle;
    }
  }
}
