// Stand-in for the LogicNP CryptoLicensing licence library, which no package registry serves.
// It holds only the members that WELROFEN.License.License calls. There is no licence service
// here to validate against, so it refuses every product: nothing makes it answer valid.
namespace LogicNP.CryptoLicensing
{
	public enum LicenseStatus
	{
		Valid,
		NotValidated
	}

	public class CryptoLicense
	{
		public LicenseStatus Validate(string product)
		{
			return LicenseStatus.NotValidated;
		}
	}
}
