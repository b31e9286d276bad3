/*
 * Turns strings into Base64 ciphertext and back, using Triple DES in ECB mode with PKCS7 padding.
 * Both methods build the same key by hashing one fixed UTF-8 string with MD5. Text made by
 * Encryptor can therefore be read back only by Decryptor or by code that derives the key the same
 * way.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Outlook_Email_Address_Extractor
{
    class EncryptDecrypt
    {
        internal static string Encryptor(string toEncrypt)
        {
            byte[] keyArray;
            // UTF-8 keeps non-ASCII characters intact, and Decryptor decodes with UTF-8 to match.
            byte[] toEncryptArray = System.Text.Encoding.UTF8.GetBytes(toEncrypt);

            MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
            // MD5 gives 16 bytes, a length Triple DES accepts as a two-part key.
            keyArray = hashmd5.ComputeHash(System.Text.Encoding.UTF8.GetBytes("ENCRYPTION_KEY_PLACEHOLDER"));

            hashmd5.Clear();
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();

            tdes.Key = keyArray;
            // ECB uses no IV, so the output depends only on key and input, and equal plaintexts
            // give equal ciphertexts.
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = tdes.CreateEncryptor();
            // PKCS7 pads up to the 8-byte block: 5 input bytes become 8, and 8 become 16.
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            tdes.Clear();
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }

        internal static string Decryptor(string toDecrypt)
        {
            byte[] keyArray;
            // Input that is not Base64 throws FormatException here, and a wrong key or altered
            // bytes usually throws CryptographicException when padding is removed.
            byte[] toDecryptArray = Convert.FromBase64String(toDecrypt);

            MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
            keyArray = hashmd5.ComputeHash(System.Text.Encoding.UTF8.GetBytes("ENCRYPTION_KEY_PLACEHOLDER"));
            hashmd5.Clear();

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();

            tdes.Key = keyArray;
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = tdes.CreateDecryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);
            tdes.Clear();

            return UTF8Encoding.UTF8.GetString(resultArray);
        }
    }
}
