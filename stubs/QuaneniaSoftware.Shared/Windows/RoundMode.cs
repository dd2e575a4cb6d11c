// Stand-in for the vendor's shared QuaneniaSoftware.Windows.RoundMode.
namespace QuaneniaSoftware.Windows
{
	/// <summary>How a displayed value is rounded.</summary>
	public enum RoundMode
	{
		/// <summary>Only the floating-point noise is removed (12 decimal places).</summary>
		Nearest,
		/// <summary>To the nearest whole unit.</summary>
		NearestUnit,
		/// <summary>To two decimal places.</summary>
		Round2,
		/// <summary>To four decimal places.</summary>
		Four
	}
}
