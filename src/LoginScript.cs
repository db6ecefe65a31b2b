using System.Collections;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Login form. Empty fields are refused as the registration refuses them. The server answers "0"
/// for a wrong name or password, else the deposit and the session's port, which DataGlobal keeps
/// for the game scene.
/// </summary>
public class LoginScript : MonoBehaviour
{
    [SerializeField] InputField username, password;
    [SerializeField] GameObject loading;

    public void CekLogin()
    {
        if (username.text.Length == 0)
        {
            Peringatan.instance.PopupText("USERNAME BELUM DIISI");
            return;
        }
        if (password.text.Length == 0)
        {
            Peringatan.instance.PopupText("PASSWORD BELUM DIISI");
            return;
        }
        StartCoroutine(Login(username.text, password.text));
    }

    IEnumerator Login(string _username, string _password)
    {
        loading.SetActive(true);
        WWWForm form = new WWWForm();
        form.AddField("user", AESEncrypt.Encrypt(_username));
        form.AddField("password", AESEncrypt.Encrypt(_password));
        using UnityWebRequest www = UnityWebRequest.Post(DataStatic.Login, form);
        yield return www.SendWebRequest();
        loading.SetActive(false);
        if (www.downloadHandler.text == "0")
        {
            Peringatan.instance.PopupText("USERNAME ATAU PASSWORD SALAH");
        }
        else
        {
            string[] data = AESEncrypt.Decrypt(www.downloadHandler.text).Split('>');
            DataGlobal.instance.Username = _username;
            DataGlobal.instance.Deposit = data[0];
            DataGlobal.instance.Port = data[1];
            SceneManager.LoadScene("Game");
        }
    }
}
