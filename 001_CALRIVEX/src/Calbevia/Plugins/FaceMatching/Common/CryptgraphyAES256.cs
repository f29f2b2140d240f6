using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Calbevia.Plugins.FaceMatching.Common
{
	/// <summary>
	/// AES-256 (CBC, PKCS7) for text: Encrypt gives Base64 of a random IV followed by the cipher
	/// text; Decrypt reverses it. The 256-bit key is the SHA-256 of the key text, the class's own
	/// default key when none is given. Both return an empty string when they fail.
	/// </summary>
	public static class CryptgraphyAES256
	{
		private const string DefaultKey = "Calbevia.Plugins.FaceMatching.Common.CryptgraphyAES256";

		public static string Encrypt(string plain, string key)
		{
			try
			{
				using (Aes aes = CreateAes(key))
				using (MemoryStream ms = new MemoryStream())
				{
					ms.Write(aes.IV, 0, aes.IV.Length);
					using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
					{
						byte[] data = Encoding.UTF8.GetBytes(plain);
						cs.Write(data, 0, data.Length);
					}
					return Convert.ToBase64String(ms.ToArray());
				}
			}
			catch (Exception)
			{
				return string.Empty;
			}
		}

		public static string Decrypt(string cipher, string key)
		{
			try
			{
				byte[] data = Convert.FromBase64String(cipher);
				using (Aes aes = CreateAes(key))
				{
					byte[] iv = new byte[aes.BlockSize / 8];
					Array.Copy(data, iv, iv.Length);
					aes.IV = iv;
					using (ICryptoTransform decryptor = aes.CreateDecryptor())
					{
						byte[] plain = decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
						return Encoding.UTF8.GetString(plain);
					}
				}
			}
			catch (Exception)
			{
				return string.Empty;
			}
		}

		private static Aes CreateAes(string key)
		{
			Aes aes = Aes.Create();
			using (SHA256 sha = SHA256.Create())
			{
				aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key ?? DefaultKey));
			}
			return aes;
		}
	}
}
