using QuaneniaSoftware.Products;
using QuaneniaSoftware.Windows.Controls.Gauge.Primitives;

namespace QuaneniaSoftware.Products.Gauge
{
	/// <summary>
	/// The licence token a gauge takes while it is loaded. It is issued for this assembly's
	/// <see cref="AssemblyInfo"/>, whose licence type is a trial; it grants nothing.
	/// </summary>
	internal sealed class GaugeLicenseToken : QuaneniaLicenseToken
	{
		/// <summary>Initializes a new instance of the <see cref="GaugeLicenseToken"/> class for a gauge.</summary>
		/// <param name="gauge">The gauge that takes the token.</param>
		public GaugeLicenseToken(GaugeBase gauge)
			: base(AssemblyInfo.Instance)
		{
		}
	}
}
