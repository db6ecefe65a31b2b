using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// The encryption of the server's protocol: AES-256 in CBC mode with PKCS7 padding, carried as
/// Base64 so it survives a form field and a JSON string.
/// </summary>
public class AESEncrypt
{
    private static readonly byte[] Kunci = Encoding.UTF8.GetBytes("Mj7Kartu#Colok!BigSmall2Jackpot9");
    private static readonly byte[] Vektor = Encoding.UTF8.GetBytes("Meja007Room10cX2");

    public static string Encrypt(string text)
    {
        using (Aes aes = Aes.Create())
        {
            aes.Key = Kunci;
            return Convert.ToBase64String(aes.EncryptCbc(Encoding.UTF8.GetBytes(text), Vektor));
        }
    }

    public static string Decrypt(string text)
    {
        using (Aes aes = Aes.Create())
        {
            aes.Key = Kunci;
            return Encoding.UTF8.GetString(aes.DecryptCbc(Convert.FromBase64String(text), Vektor));
        }
    }
}
