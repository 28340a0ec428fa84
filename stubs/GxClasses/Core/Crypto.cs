// Stand-in for the GeneXus .NET runtime (GxClasses): Crypto (keys, AES cipher, keyed hashes), not served by any registry here.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using GeneXus.Configuration;

namespace GeneXus.Encryption
{
	public class Crypto
	{
		public static string GetServerKey() => Config.GetValue("Security:ServerKey") ?? "";

		public static string GetEncryptionKey() => Convert.ToHexString(RandomNumberGenerator.GetBytes(16));

		// AES-256-CBC, key = SHA-256 of the key text, random IV in front of the cipher text, all in base64.
		static Aes Cipher(string key)
		{
			Aes aes = Aes.Create();
			aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(key ?? ""));
			return aes;
		}

		public static string Encrypt64(string value, string key)
		{
			using Aes aes = Cipher(key);
			byte[] iv = RandomNumberGenerator.GetBytes(16);
			return Convert.ToBase64String(iv.Concat(aes.EncryptCbc(Encoding.UTF8.GetBytes(value ?? ""), iv)).ToArray());
		}

		public static string Decrypt64(string value, string key)
		{
			try
			{
				byte[] data = Convert.FromBase64String(value);
				using Aes aes = Cipher(key);
				return Encoding.UTF8.GetString(aes.DecryptCbc(data.AsSpan(16), data.AsSpan(0, 16)));
			}
			catch (Exception)
			{
				return "";
			}
		}

		public static string GetEncryptedHash(string value, string key)
			=> Convert.ToBase64String(HMACSHA256.HashData(Encoding.UTF8.GetBytes(key ?? ""), Encoding.UTF8.GetBytes(value ?? "")));

		public static string GetSecureSignedToken(string prefix, string value, string key) => GetEncryptedHash(prefix + value, key);
	}
}
