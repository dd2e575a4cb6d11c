using QuaneniaSoftware.Products;

#pragma warning disable 1591

namespace QuaneniaSoftware.Products.Gauge
{
	/// <summary>Provides information about this assembly.</summary>
	public sealed class AssemblyInfo : QuaneniaSoftware.Products.AssemblyInfo
	{
	
		// The singleton instance of this class
		private static AssemblyInfo current;
		
		#region Constructors/Destructor

		/// <summary>Private constructor to prevent public creation.</summary>
		private AssemblyInfo()
		{
		}
		
		#endregion
		
		#region Properties

		/// <summary>Gets the singleton instance of this class.</summary>
		public static AssemblyInfo Instance
		{
			get
			{
				if (current == null)
					current = new AssemblyInfo();
				return current;
			}
		}
	
		/// <summary>Gets the license type.</summary>
		/// <value>The license type.</value>
		/// <remarks>The value returned is a member of the <see cref="AssemblyLicenseType"/> enumeration.</remarks>
		public override AssemblyLicenseType LicenseType
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return AssemblyLicenseType.Trial;
			}
		}
	
		/// <summary>Gets the platform description.</summary>
		/// <value>The platform description.</value>
		/// <remarks>The value returned is a member of the <see cref="AssemblyPlatform"/> enumeration.</remarks>
		public override AssemblyPlatform Platform
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get
			{
				return AssemblyPlatform.Net35_WPF;
			}
		}

		/// <summary>Gets the unique four-character product code.  Returns an empty string if this value is not defined.</summary>
		public sealed override string ProductCode
		{
		[global::System.Diagnostics.DebuggerStepThrough]
			get { return ""; }
		}

		/// <summary>Gets the unique product identifier.</summary>
		public sealed override int ProductId
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return 64; }
		}
	
		#endregion
		
	}
	
}
