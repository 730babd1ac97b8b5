// Stand-in for the Encryption package (FastEncrypt, AESEncrypt, BestEncrypt, as src/example.cs calls them): round-trip encryption with System.Security.Cryptography.
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace Encryption
{
	/// <summary>
	/// Light keyed scrambling: the UTF-8 bytes are XORed with the key plus their position, then
	/// Base64. Only the same key gives the value back.
	/// </summary>
	public static class FastEncrypt
	{
		public static string EncryptString(string text, int key)
		{
			return Convert.ToBase64String(xor(Encoding.UTF8.GetBytes(text), key));
		}

		public static string DecryptString(string text, int key)
		{
			return Encoding.UTF8.GetString(xor(Convert.FromBase64String(text), key));
		}

		public static string EncryptInt(int value, int key)
		{
			return EncryptString(value.ToString(CultureInfo.InvariantCulture), key);
		}

		public static int DecryptInt(string text, int key)
		{
			return int.Parse(DecryptString(text, key), CultureInfo.InvariantCulture);
		}

		public static string EncryptBool(bool value, int key)
		{
			return EncryptString(value.ToString(), key);
		}

		public static bool DecryptBool(string text, int key)
		{
			return bool.Parse(DecryptString(text, key));
		}

		static byte[] xor(byte[] data, int key)
		{
			for (int i = 0; i < data.Length; i++)
				data[i] ^= (byte)(key + i);
			return data;
		}
	}

	/// <summary>
	/// AES (CBC, PKCS7) with a 256-bit key derived from password and salt (PBKDF2-SHA256, 1000
	/// rounds); iv must be 16 bytes of UTF-8. Gives Base64.
	/// </summary>
	public static class AESEncrypt
	{
		public static string Encrypt(string text, string password, string salt, string iv)
		{
			return BestEncrypt.Encrypt(text, password, salt, iv, 1000);
		}

		public static string Decrypt(string text, string password, string salt, string iv)
		{
			return BestEncrypt.Decrypt(text, password, salt, iv, 1000);
		}
	}

	/// <summary>
	/// As AESEncrypt, with the number of key-derivation rounds given (at least 1).
	/// </summary>
	public static class BestEncrypt
	{
		public static string Encrypt(string text, string password, string salt, string iv, int rounds)
		{
			using (Aes aes = createAes(password, salt, rounds))
				return Convert.ToBase64String(aes.EncryptCbc(Encoding.UTF8.GetBytes(text), Encoding.UTF8.GetBytes(iv)));
		}

		public static string Decrypt(string text, string password, string salt, string iv, int rounds)
		{
			using (Aes aes = createAes(password, salt, rounds))
				return Encoding.UTF8.GetString(aes.DecryptCbc(Convert.FromBase64String(text), Encoding.UTF8.GetBytes(iv)));
		}

		static Aes createAes(string password, string salt, int rounds)
		{
			Aes aes = Aes.Create();
			aes.Key = Rfc2898DeriveBytes.Pbkdf2(password, Encoding.UTF8.GetBytes(salt), rounds, HashAlgorithmName.SHA256, 32);
			return aes;
		}
	}
}
