/*
 * Encrypts strings with AES in CBC mode with PKCS7 padding and returns the ciphertext as uppercase
 * hex, and reverses the process. Encrypt and Decrypt trim the key to its first 16 characters and
 * return an empty string for shorter keys. Encrypt passes its output to ToHexString, and Decrypt
 * parses it back with UnHex, which ignores commas, newlines, backslashes and spaces. Decrypt
 * returns an empty string for bad hex or failed decryption.
 */
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace SecretInput.util
{
  class Secret
  {
    //  可逆加密
    public static string Encrypt(string value,string key,string iv = "")
    {
      // Keys shorter than 16 characters give an empty result, and longer ones keep only their
      // first 16 characters.
      if (key.Length < 16)
      {
        return "";
      }
      if (key.Length > 16)
      {
        key = key.Substring(0, 16);
      }
      byte[] paramBytes = Encoding.UTF8.GetBytes(value);
      byte[] keyBytes = Encoding.UTF8.GetBytes(key);
      byte[] ivBytes = iv.Length == 0 ? new byte[16] : Encoding.UTF8.GetBytes(iv);
      using (RijndaelManaged aes = new RijndaelManaged())
      {
        aes.Key = keyBytes;
        aes.IV = ivBytes;
        aes.Mode = CipherMode.CBC;
        aes.Padding = PaddingMode.PKCS7;
        ICryptoTransform transform = aes.CreateEncryptor();
        byte[] result = transform.TransformFinalBlock(paramBytes, 0, paramBytes.Length);
        return ToHexString(result);
      }
    }

    public static string ToHexString(byte[] bytes)
    {
      string str = string.Empty;
      if (bytes != null)
      {
        StringBuilder builder = new StringBuilder();
        for (int i = 0; i < bytes.Length; i++)
        {
          // The X2 format writes two uppercase digits per byte, so 10 becomes 0A and the output is
          // twice the input length.
          builder.Append(bytes[i].ToString("X2"));
        }
        str = builder.ToString();
      }
      return str;
    }
    // AES解密
    public static string Decrypt(string toDecrypt, string key, string iv)
    {
      DebugLog.WriteDebug("#Decrypt 原文=" + toDecrypt + " iv=" + iv);
      // AES128算法key需为16个字母
      if (key.Length < 16)
      {
        return "";
      }

      if (key.Length > 16)
      {
        key = key.Substring(0, 16);
      }

      byte[] keyBytes = Encoding.UTF8.GetBytes(key);
      byte[] ivBytes = iv.Length == 0 ? new byte[16] : Encoding.UTF8.GetBytes(iv);

      byte[] toDecryptArray = UnHex(toDecrypt, "utf-8");

      if (toDecryptArray == null)
      {
        return "";
      }

      RijndaelManaged aes = new RijndaelManaged();
      aes.Key = keyBytes;
      aes.IV = ivBytes;
      aes.Mode = CipherMode.CBC;
      aes.Padding = PaddingMode.PKCS7;
      ICryptoTransform transform = aes.CreateDecryptor();
      try
      {
        byte[] resultArray = transform.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);
        // Removes any NUL characters left in the decoded text.
        return Encoding.UTF8.GetString(resultArray).Replace("\0", "");

      }
      catch
      {
        return "";
      }
      finally
      {
        // These are disposed in finally so both are released whether decryption succeeds or
        // throws.
        transform.Dispose();
        aes.Dispose();
      }
    }

    // 辅助方法，十六进制字符串转字节数组
    public static byte[] UnHex(String hex, string charset)
    {
      if (hex == null)
        return null;
      hex = hex.Replace(",", "");
      hex = hex.Replace("\n", "");
      hex = hex.Replace("\\", "");
      hex = hex.Replace(" ", "");
      // Each byte needs two digits, so an odd count such as "ABC" returns null.
      if (hex.Length % 2 != 0)
      {
        return null;
      }

      byte[] bts = new byte[hex.Length / 2];
      for (int i = 0; i < bts.Length; i++)
      {
        try
        {
          // A pair that is not hex, such as "G1", makes the whole result null.
          bts[i] = byte.Parse(hex.Substring(i * 2, 2), NumberStyles.HexNumber);
         
        }
        catch
        {
          return null;
        }
      }

      return bts;
    }


  }
}
