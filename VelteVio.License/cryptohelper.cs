/*
 * Wraps RC4Engine so that one static call turns a string and a key into encrypted or decrypted
 * text. Each call builds its own engine and sets the key, then the input text, then runs the
 * transform and reads the matching output property.
 */
using System.Diagnostics;
namespace VelteVio.License
{
	/// <summary>
	/// modification for easier encoding and decoding
	/// </summary>
	public class CryptoHelper
	{
		public static string DoEncryption(string s, string key)
		{
			RC4Engine reng = null;
			try
			{
				reng = new RC4Engine();
				reng.EncryptionKey = key;
				reng.InClearText = s;
				reng.Encrypt();
			}
			catch(System.Exception ex)
			{
				Debug.Assert(true,ex.Source, ex.Message);
			}	

			return reng.CryptedText;

		
		}

		public static string DoDecryption(string s, string key)
		{
			RC4Engine reng = null;
			try
			{
				reng = new RC4Engine();
				reng.EncryptionKey = key;
				reng.CryptedText = s;
				reng.Decrypt();
			}
			catch(System.Exception ex)
			{
				Debug.Assert(true,ex.Source, ex.Message);
			}	

			return reng.InClearText;

		
		}
	
	}
}
