// Tests of the licence library: the RC4 round trip, the decoder's answers and the registry store.
// No test makes a licence key; the licences here are built to be rejected.
using System;
using Microsoft.Win32;
using VelteVio.License;
using Xunit;

namespace License.Tests
{
	public class CryptoHelperTests
	{
		[Theory]
		[InlineData("Tëxt with ünïcode €", "k")]
		public void DecryptionGivesBackTheEncryptedText(string aText, string aKey)
		{
			string lCrypted = CryptoHelper.DoEncryption(aText, aKey);

			Assert.NotNull(lCrypted);
			Assert.NotEqual(aText, lCrypted);
			Assert.Equal(aText, CryptoHelper.DoDecryption(lCrypted, aKey));
		}
	}

	public class LicDecoderTests
	{
		[Fact]
		public void EmptyLicenceIsNotFound()
		{
			Assert.Equal("No product license found.", Product("", "user@example.com"));
			Assert.Equal("No product license found.", Product(null, "user@example.com"));
		}

		[Theory]
		// five parts, but the e-mail sum is not a number, so no address can match it
		[InlineData("A100.1830.sum.R10.0100")]
		// malformed: too few parts
		[InlineData("A100.1830.sum.R10")]
		public void RejectedLicenceIsNotValid(string aLicense)
		{
			Assert.Equal("Not a valid license.", Product(aLicense, "user@example.com"));
		}

		[Theory]
		[InlineData("A100", "Great Budget", "Elite", "Standard")]
		[InlineData("B203", "Time Record", "Personal", "IVA")]
		[InlineData("C901", "", "", "Exhbition")]
		public void DecodeSoftwareReadsTheCodes(string aCode, string aProduct, string aEdition, string aVersion)
		{
			string lProduct, lEdition, lVersion;
			fenmevelLicDecoder.DecodeSoftware(aCode, out lProduct, out lEdition, out lVersion);

			Assert.Equal(aProduct, lProduct);
			Assert.Equal(aEdition, lEdition);
			Assert.Equal(aVersion, lVersion);
		}

		private static string Product(string aLicense, string aEmail)
		{
			string lProduct, lEdition, lVersion, lExpdate, lDist;
			fenmevelLicDecoder.GetLicValues(aLicense, aEmail, out lProduct, out lEdition, out lVersion, out lExpdate, out lDist);
			Assert.Equal("", lExpdate);
			return lProduct;
		}
	}

	/// <summary>
	/// Runs against HKCU, which Mono keeps under $HOME/.mono/registry (MONO_REGISTRY_PATH moves
	/// only HKLM); each test uses a fresh subkey under Software\VelteVio\LicenseTests, and the
	/// tests of this class, which xunit runs one at a time, delete that folder afterwards.
	/// </summary>
	public class RegistryLicenseTests : IDisposable
	{
		private readonly string mSubKey = "LicenseTests\\" + Guid.NewGuid().ToString("N");

		public void Dispose()
		{
			Registry.CurrentUser.DeleteSubKeyTree("Software\\VelteVio\\LicenseTests", false);
		}

		[Fact]
		public void StoredValuesAreReadBack()
		{
			Assert.Equal("", RegistryLicense.GetRegistry(mSubKey));
			Assert.Equal("", RegistryLicense.GetEmail(mSubKey));

			RegistryLicense.SetRegistry(mSubKey, "A100.not.a.real.licence");
			RegistryLicense.SetEmail(mSubKey, "user@example.com");
			RegistryLicense.SetUserName(mSubKey, "Jane Doe");

			Assert.Equal("A100.not.a.real.licence", RegistryLicense.GetRegistry(mSubKey));
			Assert.Equal("user@example.com", RegistryLicense.GetEmail(mSubKey));
			Assert.Equal("Jane Doe", RegistryLicense.GetUserName(mSubKey));
		}

		[Fact]
		public void SetInstalledResetsLicenceEmailAndUserName()
		{
			RegistryLicense.SetRegistry(mSubKey, "A100.not.a.real.licence");
			RegistryLicense.SetEmail(mSubKey, "user@example.com");
			RegistryLicense.SetUserName(mSubKey, "Jane Doe");

			RegistryLicense.SetInstalled(mSubKey);

			Assert.Equal("", RegistryLicense.GetRegistry(mSubKey));
			Assert.Equal("", RegistryLicense.GetEmail(mSubKey));
			Assert.Equal("Great Budget Creator", RegistryLicense.GetUserName(mSubKey));
			Assert.NotEqual("", RegistryLicense.GetInstalled(mSubKey));
		}
	}
}
