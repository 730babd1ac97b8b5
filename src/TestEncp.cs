using UnityEngine;
using SimpleXOREncryption;

public class TestEncp : MonoBehaviour
{
    int num;

    string text = string.Empty;
    // Start is called before the first frame update
    void Start()
    {

        text = EncryptorDecryptor.EncryptDecrypt("500");

        Debug.Log(" 1  " + text);

        num = int.Parse(EncryptorDecryptor.EncryptDecrypt(text));

        Debug.Log(" 2 num  " + text);
        text = EncryptorDecryptor.EncryptDecrypt(num.ToString());

        Debug.Log(" 3  " + text);
    }

}
