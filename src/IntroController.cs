/*
 * Runs the intro: it loads saved data, sets the audio volume from it, removes the banner when
 * DataController.ads is false, plays the sound, and opens the Game scene 2.6 s after Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class IntroController : MonoBehaviour
{
    AudioSource aud;

    void Start()
    {
        DataController.instance.LoadData();
        aud = GetComponent<AudioSource>();
        Invoke("LoadGame", 2.6f);
        aud.volume = DataController.instance.volume;
        if (!DataController.instance.ads)
        {
            AdManager.instance.DestroyBanner();
        }
        aud.Play();
    }
    public void LoadGame() //Carga Escena del Juego
    {
        SceneManager.LoadScene("Game");
    }
    void Update()
    {
        
    }
}
