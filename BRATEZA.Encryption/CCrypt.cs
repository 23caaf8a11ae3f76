/*
 * Turns text into AES ciphertext carried as Base64, and back again. Each instance derives its key
 * and IV from one fixed password and salt, so every instance gets the same pair and can decrypt
 * what another one encrypted.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace BRATEZA.Encryption
{
	/// <summary>
	/// Encrypts texts (AES with the product key) into Base64 and back.
	/// </summary>
	public class CCrypt
	{
		private static readonly byte[] SALT = Encoding.ASCII.GetBytes("BRATEZA.Encryption");
		private byte[] m_aKey;
		private byte[] m_aIV;

		public CCrypt()
		{
			using(Rfc2898DeriveBytes oDerive = new Rfc2898DeriveBytes("BRATEZA Enterprise Solution", SALT, 1000))
			{
				// Each GetBytes call continues one PBKDF2 output stream, so the IV is the 16 bytes
				// that follow the 32-byte AES-256 key; swapping the two calls changes both values.
				m_aKey = oDerive.GetBytes(32);
				m_aIV = oDerive.GetBytes(16);
			}
		}

		public string EncryptString(string sText)
		{
			using(Aes oAes = Aes.Create())
			using(ICryptoTransform oTransform = oAes.CreateEncryptor(m_aKey, m_aIV))
			{
				byte[] aPlain = Encoding.UTF8.GetBytes(sText);
				// With the default CBC mode and PKCS7 padding, 5 UTF-8 bytes pad to one 16-byte
				// block and print as 24 Base64 characters; an empty text still gives one block.
				return Convert.ToBase64String(oTransform.TransformFinalBlock(aPlain, 0, aPlain.Length));
			}
		}

		public string DecryptString(string sText)
		{
			using(Aes oAes = Aes.Create())
			using(ICryptoTransform oTransform = oAes.CreateDecryptor(m_aKey, m_aIV))
			{
				// Text that is not Base64 throws FormatException here, before any decryption is
				// tried.
				byte[] aCipher = Convert.FromBase64String(sText);
				return Encoding.UTF8.GetString(oTransform.TransformFinalBlock(aCipher, 0, aCipher.Length));
			}
		}
	}
}
