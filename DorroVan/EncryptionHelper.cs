/*
 * Encrypts and decrypts strings with Windows DPAPI under the current user's scope. Each string's
 * UTF-16 bytes are protected and Base64-encoded, and Decrypt reverses those steps in the opposite
 * order.
 */
using System;
using System.Security.Cryptography;

namespace DorroVan {
  public static class EncryptionHelper {
    /// <summary>
    /// Passed as extra entropy to both Protect and Unprotect, so a value encrypted here decrypts
    /// only with this same array.
    /// </summary>
    private static byte[] _entropy = {0x00, 0x00, 0x00};
    private static byte [] ToByteArray(string str) {
      // Each UTF-16 char takes two bytes, so "ab" becomes 4 bytes.
      byte [] bytes = new byte [(str.Length * 2) ];
      System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
      return bytes;
    }
    private static string FromByteArray(byte [] byteArray) {
      // Input from Unprotect here comes from ToByteArray, so its length is even and it fills the
      // char array exactly.
      char [] chars = new char [(byteArray.Length / 2) ];
      System.Buffer.BlockCopy(byteArray, 0, chars, 0, byteArray.Length);
      return new string (chars);
    }
    public static string Encrypt(string strToEncrypt) {
      string strEncrypted = "";
      // Null or empty input returns "" without calling DPAPI.
      if (strToEncrypt != null && strToEncrypt != "") {
        strEncrypted = Convert.ToBase64String(ProtectedData.Protect(EncryptionHelper.ToByteArray(strToEncrypt), EncryptionHelper._entropy, DataProtectionScope.CurrentUser));
      }
      return strEncrypted;
    }
    public static string Decrypt(string strToDecrypt) {
      string strDecrypted = "";
      if (strToDecrypt != null && strToDecrypt != "") {
        // Invalid Base64 or data protected by another user makes this throw, and nothing here
        // catches it.
        strDecrypted = EncryptionHelper.FromByteArray(ProtectedData.Unprotect(Convert.FromBase64String(strToDecrypt), EncryptionHelper._entropy, DataProtectionScope.CurrentUser));
      }
      return strDecrypted;
    }
  }
}
