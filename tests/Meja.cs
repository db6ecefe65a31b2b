using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// What every test does first: a fresh start of the app, scenes as the example builds them.
static class Meja
{
    public static void Mulai(params string[] scenes)
    {
        Engine.Reset();
        Scenes.Register();
        foreach (string scene in scenes)
        {
            SceneManager.LoadScene(scene);
            Engine.Run(null, 0.1f);
        }
    }

    public static T Cari<T>() where T : Component
    {
        return Engine.Objects.Select(g => g.GetComponent<T>()).First(c => c != null && c.gameObject.activeInHierarchy);
    }

    public static void Isi(string nama, string teks)
    {
        Scenes.Object(nama).GetComponent<InputField>().text = teks;
    }

    // The popup's text while its canvas shows, else null.
    public static string Popup(string nama)
    {
        return Scenes.Object(nama + "Canvas").activeSelf ? Scenes.Object(nama + "Text").GetComponent<TextMeshProUGUI>().text : null;
    }
}
