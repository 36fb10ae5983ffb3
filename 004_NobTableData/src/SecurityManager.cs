/*
 * Provides static DES encryption and decryption, both keyed by the UTF-8 bytes of a
 * caller-supplied string, with one overload for text and one for int. Text is encrypted to Base64,
 * and Decrypt reverses that, giving back UTF-8 text. The int overloads write the value's four
 * bytes through the cipher and return the first four bytes of the output. None of the methods
 * share state, so they can be called in any order.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using System.Text;


public sealed class SecurityManager
{
    public SecurityManager() { }

    public static string Encrypt(string key, string data)
    {
        // A null or empty key or data yields an empty string instead of an exception.
        if (string.IsNullOrEmpty(key)) return string.Empty;
        if (string.IsNullOrEmpty(data)) return string.Empty;

        byte[] keyArray = Encoding.UTF8.GetBytes(key);

        DESCryptoServiceProvider des = new DESCryptoServiceProvider();

        // DES takes an 8-byte key, so a key whose UTF-8 form is any other length makes this
        // assignment throw. Using the key as the IV as well means the same text and key always
        // give the same output.
        des.Key = keyArray;
        des.IV = keyArray;

        MemoryStream memoryStream = new MemoryStream();
        CryptoStream cryptoStream = new CryptoStream(memoryStream, des.CreateEncryptor(), CryptoStreamMode.Write);
        byte[] inputByteArray = Encoding.UTF8.GetBytes(data);

        cryptoStream.Write(inputByteArray, 0, inputByteArray.Length);
        // This flushes the padded last block. For example, "abc" (3 bytes) pads to one 8-byte
        // block, which becomes 12 Base64 characters.
        cryptoStream.FlushFinalBlock();

        return Convert.ToBase64String(memoryStream.ToArray());
    }

    public static int Encrypt(string key, int data)
    {
        if (string.IsNullOrEmpty(key)) return 0;

        byte[] keyArray = Encoding.UTF8.GetBytes(key);

        DESCryptoServiceProvider des = new DESCryptoServiceProvider();

        des.Key = keyArray;
        des.IV = keyArray;

        MemoryStream memoryStream = new MemoryStream();
        CryptoStream cryptoStream = new CryptoStream(memoryStream, des.CreateEncryptor(), CryptoStreamMode.Write);
        byte[] inputByteArray = BitConverter.GetBytes(data);

        cryptoStream.Write(inputByteArray, 0, inputByteArray.Length);
        cryptoStream.FlushFinalBlock();

        // Four int bytes pad to one 8-byte block, and only bytes 0 to 3 of that block are read
        // back.
        return BitConverter.ToInt32(memoryStream.ToArray(), 0);
    }

    public static string Decrypt(string key, string data)
    {
        string text = string.Empty;

        if (string.IsNullOrEmpty(key)) return text;
        if (string.IsNullOrEmpty(data)) return text;

        try
        {
            byte[] keyArray = Encoding.UTF8.GetBytes(key);

            DESCryptoServiceProvider des = new DESCryptoServiceProvider();

            des.Key = keyArray;
            des.IV = keyArray;

            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, des.CreateDecryptor(), CryptoStreamMode.Write);

            // Input that is not valid Base64 throws here and ends up in the catch below.
            byte[] inputByteArray = Convert.FromBase64String(data);
            cryptoStream.Write(inputByteArray, 0, inputByteArray.Length);
            cryptoStream.FlushFinalBlock();

            text = Encoding.UTF8.GetString(memoryStream.ToArray());
        }
        catch (Exception e)
        {
            // Errors are logged rather than rethrown, so callers get an empty string on failure.
            Debuger.LogError(e.Message);
        }

        return text;
    }

    public static int Decrypt(string key, int data)
    {
        // Unlike the string overload, this method has no try/catch, so cipher errors reach the
        // caller.
        if (string.IsNullOrEmpty(key)) return 0;

        byte[] keyArray = Encoding.UTF8.GetBytes(key);

        DESCryptoServiceProvider des = new DESCryptoServiceProvider();

        des.Key = keyArray;
        des.IV = keyArray;

        MemoryStream memoryStream = new MemoryStream();
        CryptoStream cryptoStream = new CryptoStream(memoryStream, des.CreateDecryptor(), CryptoStreamMode.Write);
        byte[] inputByteArray = BitConverter.GetBytes(data);

        cryptoStream.Write(inputByteArray, 0, inputByteArray.Length);
        cryptoStream.FlushFinalBlock();

        return BitConverter.ToInt32(memoryStream.ToArray(), 0);
    }
}
