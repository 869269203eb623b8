/*
 * Encrypts and decrypts strings with Rijndael in CBC mode and passes ciphertext around as Base64.
 * Both methods build the key the same way: PasswordDeriveBytes runs over the fixed Password and
 * the Salt, which is read when the call is made. Salt comes from the current UTC year and month. A
 * Decrypt call therefore rebuilds the key used by Encrypt only when both calls use the same
 * optional arguments and happen in the same UTC month.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace VidInfo {
	public class SecureNew {

		#region Variables

		static string Password {
			get {
				return ("PLACEHOLDER_PASSWORD");
			}
		}

		/// <summary>
		/// Builds the year digits followed by the month digits, with no leading zero on the month,
		/// then swaps every '0' for '2' and every '1' for '7'. For example, the month digits "10"
		/// become "72".
		/// </summary>
		static string Salt {
			get {
				return (DateTime.Now.ToUniversalTime().Year.ToString() + DateTime.Now.ToUniversalTime().Month.ToString()).Replace("0", "2").Replace("1", "7");
			}
		}

		#endregion Variables

		#region Encryption

		public static string Encrypt (string PlainText, string HashAlgorithm = "SHA1", int PasswordIterations = 7, string InitialVector = "73m*aze0OFRna1xY", int KeySize = 256) {
			// Null or empty input gives an empty string, so no ciphertext is ever produced for it.
			if (string.IsNullOrEmpty(PlainText)) {
				return (string.Empty);
			}

			// RijndaelManaged has a 128-bit block by default, so the IV string's ASCII bytes must
			// come to 16 bytes or CreateEncryptor rejects them.
			var InitialVectorBytes = Encoding.ASCII.GetBytes(InitialVector);
			var SaltBytes = Encoding.ASCII.GetBytes (Salt);
			var PlainTextBytes = Encoding.UTF8.GetBytes (PlainText);

			var DeriveBytes = new PasswordDeriveBytes (Password, SaltBytes, HashAlgorithm, PasswordIterations);
			// KeySize is in bits and GetBytes takes bytes: the default 256 gives a 32-byte key.
			var KeyBytes = DeriveBytes.GetBytes (KeySize / 8);
			var RM = new RijndaelManaged ();
			RM.Mode = CipherMode.CBC;
			byte[] CipherTextBytes = null;

			using (var Encryptor = RM.CreateEncryptor (KeyBytes, InitialVectorBytes)) {
				using (var MS = new MemoryStream ()) {
					using (var CS = new CryptoStream (MS, Encryptor, CryptoStreamMode.Write)) {
						CS.Write (PlainTextBytes, 0, PlainTextBytes.Length);
						// FlushFinalBlock writes the padded last block into the MemoryStream;
						// reading MS.ToArray before it would lose the tail of the ciphertext.
						CS.FlushFinalBlock ();
						CipherTextBytes = MS.ToArray ();
						MS.Close ();
						CS.Close ();
					}
				}
			}

			RM.Clear ();
			return (Convert.ToBase64String (CipherTextBytes));
		}

		#endregion Encryption

		#region Decryption

		public static string Decrypt (string CipherText, string HashAlgorithm = "SHA1", int PasswordIterations = 7, string InitialVector = "73m*aze0OFRna1xY", int KeySize = 256) {
			// An empty ciphertext gives an empty string. A value that is not valid Base64 makes
			// Convert.FromBase64String throw, and the exception is not caught here.
			if (string.IsNullOrEmpty(CipherText)) {
				return (string.Empty);
			}

			var InitialVectorBytes = Encoding.ASCII.GetBytes(InitialVector);
			var SaltBytes = Encoding.ASCII.GetBytes(Salt);
			var CipherTextBytes = Convert.FromBase64String (CipherText);

			var DeriveBytes = new PasswordDeriveBytes (Password, SaltBytes, HashAlgorithm, PasswordIterations);
			var KeyBytes = DeriveBytes.GetBytes (KeySize / 8);
			var RM = new RijndaelManaged();
			RM.Mode = CipherMode.CBC;
			// The ciphertext length is an upper bound for the plaintext because padding only adds
			// bytes. The real length comes back from Read.
			var PlainTextBytes = new byte[CipherTextBytes.Length];
			var DecryptedByteCount = 0;

			using (var Decryptor = RM.CreateDecryptor (KeyBytes, InitialVectorBytes)) {

				using (var MS = new MemoryStream (CipherTextBytes)) {
					using (var CS = new CryptoStream (MS, Decryptor, CryptoStreamMode.Read)) {
						DecryptedByteCount = CS.Read (PlainTextBytes, 0, PlainTextBytes.Length);
						MS.Close ();
						CS.Close ();
					}
				}
			}

			RM.Clear ();
			// Only the first DecryptedByteCount bytes are decoded, so unused zero bytes at the end
			// of the buffer do not reach the result.
			return (Encoding.UTF8.GetString (PlainTextBytes, 0, DecryptedByteCount));
		}

		#endregion Decryption

	}

}
