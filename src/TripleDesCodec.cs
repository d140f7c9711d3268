using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Decrypts the remote config: base64 text, TripleDES in ECB mode with PKCS7 padding, keyed by the
/// MD5 of the key's UTF-8 bytes.
/// </summary>
public class TripleDesCodec
{
	public static string Decrypt(string text, string key)
	{
		byte[] data = Convert.FromBase64String(text);
		using (MD5 md5 = MD5.Create())
		using (TripleDES des = TripleDES.Create())
		{
			des.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
			des.Mode = CipherMode.ECB;
			des.Padding = PaddingMode.PKCS7;
			using (ICryptoTransform decryptor = des.CreateDecryptor())
			{
				return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
			}
		}
	}
}
