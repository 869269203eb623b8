using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Encrypts text with a pass phrase (AES, key from its SHA-256) into Base64 (ccb), and back (ccc).
/// </summary>
public static class ByteCipher
{
	public static string ccb(string text, string passPhrase)
	{
		using (Aes aes = Create(passPhrase))
		{
			byte[] data = Encoding.UTF8.GetBytes(text);
			return Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(data, 0, data.Length));
		}
	}

	public static string ccc(string text, string passPhrase)
	{
		using (Aes aes = Create(passPhrase))
		{
			byte[] data = Convert.FromBase64String(text);
			return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
		}
	}

	private static Aes Create(string passPhrase)
	{
		Aes aes = Aes.Create();
		using (SHA256 sha = SHA256.Create())
			aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(passPhrase));
		aes.IV = new byte[16];
		return aes;
	}
}
