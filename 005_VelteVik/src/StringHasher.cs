using System;
using System.Security.Cryptography;
using System.Text;

public static class StringHasher
{
	/// <summary>
	/// Encrypts text for a web address: AES with a key drawn from the pass phrase over the given
	/// rounds of PBKDF2, in URL-safe Base64 cut into parts of at most partLength by the separator.
	/// </summary>
	public static string Encrypt(string text, string passPhrase, int rounds, string separator, int partLength)
	{
		using (Aes aes = Aes.Create())
		using (Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(passPhrase, Encoding.UTF8.GetBytes(passPhrase), rounds))
		{
			aes.Key = key.GetBytes(32);
			aes.IV = key.GetBytes(16);
			byte[] data = Encoding.UTF8.GetBytes(text);
			string code = Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(data, 0, data.Length)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
			StringBuilder result = new StringBuilder();
			for (int i = 0; i < code.Length; i += partLength)
				result.Append(i == 0 ? string.Empty : separator).Append(code.Substring(i, Math.Min(partLength, code.Length - i)));
			return result.ToString();
		}
	}
}
