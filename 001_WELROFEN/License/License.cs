using LogicNP.CryptoLicensing;

namespace WELROFEN.License
{
	/// <summary>
	/// The product's licence check. The first IsValid call asks the licensing library about
	/// Product and stores the answer; later calls return the stored answer.
	/// </summary>
	public class License
	{
		public bool LicenseTested { get; set; }
		public bool LicenseValidated { get; set; }
		public string MessageBoxCaption { get; set; }
		public bool DesignMode { get; set; }
		public string DependentProduct { get; set; }
		public string DependentProductURL { get; set; }
		public string DependentProductInfo { get; set; }
		public string Product { get; set; }

		public bool IsValid()
		{
			if (!LicenseTested)
			{
				LicenseValidated = new CryptoLicense().Validate(Product) == LicenseStatus.Valid;
				LicenseTested = true;
			}
			return LicenseValidated;
		}
	}
}
