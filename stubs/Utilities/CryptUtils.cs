// Stand-in for the utility library's CryptUtils: TripleDES text encryption (Base64 out).
using System;
using System.Security.Cryptography;
using System.Text;

public static class CryptUtils
{
    /// <summary>C: TripleDES, CBC, PKCS7 padding.</summary>
    public enum EncryptType
    {
        C,
    }

    public static string Encrypt(string plainText, string key, string iv, EncryptType type)
    {
        using (TripleDES des = Create(key, iv))
        using (ICryptoTransform encryptor = des.CreateEncryptor())
        {
            byte[] plain = Encoding.UTF8.GetBytes(plainText);
            return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
        }
    }

    public static string Decrypt(string cipherText, string key, string iv, EncryptType type)
    {
        using (TripleDES des = Create(key, iv))
        using (ICryptoTransform decryptor = des.CreateDecryptor())
        {
            byte[] cipher = Convert.FromBase64String(cipherText);
            return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
        }
    }

    /// <summary>
    /// The key is the UTF-8 bytes of the key string, cut or zero-padded to 24 bytes; the IV likewise
    /// to 8 bytes.
    /// </summary>
    private static TripleDES Create(string key, string iv)
    {
        TripleDES des = TripleDES.Create();
        des.Mode = CipherMode.CBC;
        des.Padding = PaddingMode.PKCS7;
        des.Key = Fit(Encoding.UTF8.GetBytes(key), 24);
        des.IV = Fit(Encoding.UTF8.GetBytes(iv), 8);
        return des;
    }

    private static byte[] Fit(byte[] bytes, int length)
    {
        byte[] result = new byte[length];
        Array.Copy(bytes, result, Math.Min(bytes.Length, length));
        return result;
    }
}
