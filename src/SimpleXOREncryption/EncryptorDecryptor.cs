using System.Text;

namespace SimpleXOREncryption
{
    /// <summary>
    /// class handles encrypt/decrypt text
    /// </summary>
    public static class EncryptorDecryptor
    {
        /// <summary>
        /// encryption key value
        /// </summary>
        public static int key = 13512; //any number

        /// <summary>
        /// encrypt/decrypt string
        /// </summary>
        /// <param name="textToEncrypt">text</param>
        /// <returns>encrypted text</returns>
        public static string EncryptDecrypt(string textToEncrypt)
        {
            StringBuilder inSb = new StringBuilder(textToEncrypt);
            // Null input throws here; empty input returns an empty string.
            StringBuilder outSb = new StringBuilder(textToEncrypt.Length);
            char c;
            for (int i = 0; i < textToEncrypt.Length; i++)
            {
                c = inSb[i];
                // XOR with the same key undoes itself, so passing the output back through returns
                // the original text. Only the key's low 16 bits reach each char.
                c = (char)(c ^ key);
                outSb.Append(c);
            }
            return outSb.ToString();
        }
    }
}
