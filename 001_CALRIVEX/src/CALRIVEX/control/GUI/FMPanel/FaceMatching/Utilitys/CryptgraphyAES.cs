using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Calbevia.Plugins.FaceMatching.Common;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys
{
	/// <summary>
	/// AES-256 (CBC, PKCS7) with the SHA-256 of the key text as the key, the random IV before the
	/// cipher text: the format of CryptgraphyAES256, here also for the bytes of a stream, such as
	/// a face image encrypted by a face server with its encryption key.
	/// </summary>
	public static class CryptgraphyAES
	{
		/// <summary>
		/// Base64 of the encrypted text; an empty string when it fails.
		/// </summary>
		public static string Encrypt(string plain, string key)
		{
			return CryptgraphyAES256.Encrypt(plain, key);
		}

		/// <summary>
		/// The decrypted bytes of cipher; throws a CryptographicException for a wrong key.
		/// </summary>
		public static MemoryStream Decrypt(MemoryStream cipher, string key)
		{
			byte[] data = cipher.ToArray();
			using (Aes aes = Aes.Create())
			using (SHA256 sha = SHA256.Create())
			{
				aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
				byte[] iv = new byte[aes.BlockSize / 8];
				Array.Copy(data, iv, iv.Length);
				aes.IV = iv;
				using (ICryptoTransform decryptor = aes.CreateDecryptor())
				{
					return new MemoryStream(decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length));
				}
			}
		}
	}
}
