// Stand-in for the RC4Engine class CryptoHelper uses: it hands the cipher to BouncyCastle's RC4Engine.
using System.Text;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Utilities.Encoders;

/// <summary>
/// RC4 over UTF-8 text; CryptedText holds the cipher bytes as lower-case hex.
/// </summary>
public class RC4Engine
{
	public string EncryptionKey = "";
	public string InClearText = "";
	public string CryptedText = "";

	public void Encrypt()
	{
		CryptedText = Hex.ToHexString(Run(Encoding.UTF8.GetBytes(InClearText)));
	}

	public void Decrypt()
	{
		InClearText = Encoding.UTF8.GetString(Run(Hex.Decode(CryptedText)));
	}

	private byte[] Run(byte[] aInput)
	{
		Org.BouncyCastle.Crypto.Engines.RC4Engine lEngine = new Org.BouncyCastle.Crypto.Engines.RC4Engine();
		lEngine.Init(true, new KeyParameter(Encoding.UTF8.GetBytes(EncryptionKey)));
		byte[] lOutput = new byte[aInput.Length];
		lEngine.ProcessBytes(aInput, 0, aInput.Length, lOutput, 0);
		return lOutput;
	}
}
