// Stand-in for the vendor's shared QuaneniaSoftware.Products product/licence layer. It grants no licence:
// every token reports its product as unlicensed, and no key is made or read.
using System;
using System.Globalization;
using System.Windows;

namespace QuaneniaSoftware.Products
{
	public enum AssemblyLicenseType
	{
		Trial
	}

	public enum AssemblyPlatform
	{
		Net35_WPF
	}

	/// <summary>Describes a product assembly.</summary>
	public abstract class AssemblyInfo
	{
		public abstract AssemblyLicenseType LicenseType { get; }

		public abstract AssemblyPlatform Platform { get; }

		public abstract string ProductCode { get; }

		public abstract int ProductId { get; }
	}

	/// <summary>The licence token a control takes while it is loaded. This stand-in holds no licence.</summary>
	public abstract class QuaneniaLicenseToken : IDisposable
	{
		private AssemblyInfo assemblyInfo;

		protected QuaneniaLicenseToken(AssemblyInfo assemblyInfo)
		{
			this.assemblyInfo = assemblyInfo;
		}

		/// <summary>Shows the product, its platform and its licence state (always unlicensed here).</summary>
		public void ShowAboutWindow()
		{
			if (this.assemblyInfo == null)
				return;
			MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "Product {0} ({1})\nLicence: {2} - unlicensed",
				this.assemblyInfo.ProductId, this.assemblyInfo.Platform, this.assemblyInfo.LicenseType), "About");
		}

		public void Dispose()
		{
			this.assemblyInfo = null;
		}
	}
}
