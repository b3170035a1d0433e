using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;

namespace Melvonor.Epm.Common.Internal
{
	///<summary>
	/// Utility class used to help encrypt or decrypt strings.
	/// </summary>
	internal static class StringEncryptionHelper
	{
		/// <summary>
		/// Loads the encrypted text from a base64 string.
		/// </summary>
		/// <returns>Return the decrypted string, or null if key is empty or invalid</returns>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		public static string LoadKeyString(string key)
		{
			// Null or empty input gives null. Bad base64 lands in the catch and also gives null.
			if (string.IsNullOrEmpty(key))
				return null;

			try
			{
				return LoadKey(Convert.FromBase64String(key));
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Create the base64 encrypted string from a clear message.
		/// </summary>
		/// <returns>Returns the encrypted string, or null if message is null</returns>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static string CreateKeyString(string message)
		{
			if (message == null)
				return null;

			return Convert.ToBase64String(CreateKey(message));
		}

		/// <summary>
		/// Decrypts a byte array that is encrypted with <see cref="CreateKey"/> method.
		/// </summary>
		/// <exception cref="ArgumentNullException">dataArray is null</exception>
		/// <returns>Return the decrypted string</returns>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		public static string LoadKey(byte[] dataArray)
		{
			if (dataArray == null)
				throw new ArgumentNullException("dataArray");

			try
			{
				string result;
				int dataSize;

				using (var ms = new MemoryStream(dataArray))
				using (var binReader = new BinaryReader(ms))
				{
					// The first Int32 is the total blob length, header included. Bytes past it are
					// ignored. A size larger than the array, or a negative one, throws inside the
					// try and yields null.
					dataSize = binReader.ReadInt32();
				}

				var keyBytes = new byte[dataSize];

				for (var i = 0; i < dataSize; ++i)
					keyBytes[i] = dataArray[i];

				using (var reader = new MemoryStream(keyBytes))
				{
					// Skips the 4-byte size field already read above.
					reader.Seek(4, SeekOrigin.Current);

					var rndLen = reader.ReadByte();
					// Skips the random filler. Its length byte ranges from 0 to 255.
					reader.Seek(rndLen, SeekOrigin.Current);

					// decrypt
					using (var alg = new RijndaelManaged())
					{
						var key = new byte[16];
						var iv = new byte[16];

						// Key and IV sit in the blob just before the ciphertext, in that order, 16
						// bytes each.
						reader.Read(key, 0, key.Length);
						reader.Read(iv, 0, iv.Length);

						using (var decryptor = new CryptoStream(reader, alg.CreateDecryptor(key, iv), CryptoStreamMode.Read))
						using (var srDecrypt = new StreamReader(decryptor))
						{
							// StreamReader defaults to UTF-8, which matches StreamWriter's default
							// in CreateKey.
							result = srDecrypt.ReadToEnd();
						}
					}
				}

				return result;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Encrypts text with salt to a byte array.
		/// </summary>
		/// <returns>Return the encrypted text, or null if message is null</returns>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		public static byte[] CreateKey(string message)
		{
			if (message == null)
				return null;

			try
			{
				var key = new byte[16];
				var iv = new byte[16];

				using (var rand = RandomNumberGenerator.Create())
				{
					rand.GetBytes(key);
					rand.GetBytes(iv);

					using (var output = new MemoryStream())
					{
						using (var binWriter = new BinaryWriter(output))
						{
							binWriter.Write(0); //placeholder for final data size
							binWriter.Flush(); // flush size because it will be use to trunk the output stream

							var rnd = new byte[1];
							rand.GetBytes(rnd);
							// Example: if the length byte is 7, 7 random bytes follow, the key
							// occupies offsets 12–27, the IV 28–43, and the ciphertext starts at
							// 44.
							output.WriteByte(rnd[0]);

							rnd = new byte[rnd[0]];
							rand.GetBytes(rnd);
							output.Write(rnd, 0, rnd.Length);

							output.Write(key, 0, key.Length);
							output.Write(iv, 0, iv.Length);

							// encrypt
							using (var alg = new RijndaelManaged())
							using (var encryptor = new CryptoStream(output, alg.CreateEncryptor(key, iv), CryptoStreamMode.Write))
							using (var swEncrypt = new StreamWriter(encryptor))
							{
								swEncrypt.Write(message);

								swEncrypt.Flush();
								// FlushFinalBlock writes the padded last block. Only after it does
								// output.Length count the whole ciphertext. It must happen before
								// the using blocks close output.
								encryptor.FlushFinalBlock();

								var outputSize = (int)output.Length;

								// go back to the placeholder and set the final size
								output.Seek(0, SeekOrigin.Begin);
								// Overwrites the 4-byte placeholder at offset 0 with the final
								// length, header included.
								binWriter.Write(outputSize);

								var outputArray = new byte[outputSize];
								// GetBuffer can be longer than Length, so only the first
								// outputSize bytes are copied.
								var outputBuf = output.GetBuffer();

								for (var i = 0; i < outputSize; ++i)
									outputArray[i] = outputBuf[i];

								return outputArray;
							}
						}
					}
				}
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Gets the encrypted text from a SecureString.
		/// </summary>
		/// <exception cref="ArgumentNullException">secure is null</exception>
		/// <returns>Return the encrypted string</returns>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static string GetKeyStringFromSecure(SecureString secure)
		{
			if (secure == null)
				throw new ArgumentNullException("secure");

			var ptr = Marshal.SecureStringToGlobalAllocUnicode(secure);
			try
			{
				return CreateKeyString(Marshal.PtrToStringUni(ptr));
			}
			finally
			{
				// Runs even if encryption throws, so the unmanaged plaintext copy is always zeroed
				// and freed.
				Marshal.ZeroFreeGlobalAllocUnicode(ptr);
			}
		}

		/// <summary>
		/// Gets the SecureString from an encrypted text
		/// </summary>
		/// <param name="keyString">The encrypted string</param>
		/// <returns>Returns the SecureString.</returns>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static SecureString GetSecureFromKeyString(string keyString)
		{
			// Blank or undecryptable input yields an empty SecureString rather than null, so
			// callers cannot tell the two apart.
			var result = new SecureString();

			if (string.IsNullOrWhiteSpace(keyString))
				return result;

			var unSecure = LoadKeyString(keyString);

			if (unSecure == null)
				return result;

			for (var i = 0; i < unSecure.Length; ++i)
			{
				var c = unSecure[i];
				result.AppendChar(c);
			}

			return result;
		}

		/// <summary>
		/// Gets the string from a SecureString
		/// </summary>
		/// <exception cref="ArgumentNullException">secure is null</exception>
		/// <returns>Return the non-encrypted string</returns>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static string GetStringFromSecure(SecureString secure)
		{
			if (secure == null)
				throw new ArgumentNullException("secure");

			var ptr = Marshal.SecureStringToGlobalAllocUnicode(secure);
			try
			{
				return Marshal.PtrToStringUni(ptr);
			}
			finally
			{
				Marshal.ZeroFreeGlobalAllocUnicode(ptr);
			}
		}
	}
}
