using Encryption;
using UnityEngine;

public class example : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        //Fast encryption
        string EncryptedString = FastEncrypt.EncryptString("Your text to encrypt", 10);
        print("Fast Encrypted string:" + EncryptedString);
        // Decryption needs the same key used to encrypt, here 10.
        string DecryptedString = FastEncrypt.DecryptString(EncryptedString, 10);
        print("Fast Decrypted string:" + DecryptedString);
        string EncryptedInt = FastEncrypt.EncryptInt(857, 114);
        print("Fast Encrypted int:" + EncryptedInt);
        // The int can only be decoded with the same key, 114.
        int DecryptedInt = FastEncrypt.DecryptInt(EncryptedInt, 114);
        print("Fast Decrypted int:" + DecryptedInt);
        string EncryptedBool = FastEncrypt.EncryptBool(true, 16);
        print("Fast Encrypted bool:" + EncryptedBool);
        bool DecryptedBool = FastEncrypt.DecryptBool(EncryptedBool, 16);
        print("Fast Decrypted bool:" + DecryptedBool);
        //End of fast encryption

        //AES encryption
        string AEStest = AESEncrypt.Encrypt("Your text to encrypt", "PASSWORD_PLACEHOLDER", "SALT_PLACEHOLDER", "IV_PLACEHOLDER16");
        print("AES Encrypted:" + AEStest);

        // Password, salt and IV must match the Encrypt call exactly to get the text back. AES uses
        // a 16-byte IV, and this one is 16 ASCII characters.
        string AEStestback = AESEncrypt.Decrypt(AEStest, "PASSWORD_PLACEHOLDER", "SALT_PLACEHOLDER", "IV_PLACEHOLDER16");
        print("AES Decrypted:" + AEStestback);
        //End of AES encryption

        //Best encryption
        string BestEncryptTest = BestEncrypt.Encrypt("Your text to encrypt", "PASSWORD_PLACEHOLDER_2", "SALT_PLACEHOLDER_2", "IV_PLACEHOLDER_2", 8);
        print("Best Encrypted:" + BestEncryptTest);
        // All four arguments, including 8, must match the Encrypt call.
        string BestEncryptback = BestEncrypt.Decrypt(BestEncryptTest, "PASSWORD_PLACEHOLDER_2", "SALT_PLACEHOLDER_2", "IV_PLACEHOLDER_2", 8);
        print("Best Decrypted:" + BestEncryptback);
        //End of best encryption
    }
}
