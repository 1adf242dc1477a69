// Stand-in for the string extension library behind `using static Extensions`, which is not served
// here: Right, Left and RSA encryption with a key pair kept in a named key container.
using System;
using System.Security.Cryptography;
using System.Text;

public static class Extensions
{
    public static string Right(this string text, int length) =>
        text.Length <= length ? text : text.Substring(text.Length - length);

    public static string Left(this string text, int length) =>
        text.Length <= length ? text : text.Substring(0, length);

    public static string EncryptRSA(this string text, string key)
    {
        using (var rsa = Rsa(key))
            return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), true));
    }

    public static string DecryptRSA(this string text, string key)
    {
        using (var rsa = Rsa(key))
            return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), true));
    }

    private static RSACryptoServiceProvider Rsa(string key) =>
        new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key }) { PersistKeyInCsp = true };
}
