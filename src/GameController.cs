/*
 * Runs one round of the game scene. FixedUpdate spawns enemies at either side on a gap that
 * shrinks with each spawn, and OnScore and OnKill track score, high score and achievement
 * progress. The reload flow (OnShoot, Reload, ReloadClick, ClipFull) removes bullet objects and
 * stacks new ones. Persistent values live in DataController.instance and are written there before
 * each SaveData; coins and highScore are local copies, written back on game over, replay and menu.
 * Awake must set the static instance, and Start must load data before RestartValues rebuilds the
 * clip and the achievement cursors.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class GameController : MonoBehaviour
{

    /// <summary>
    /// Countdown to the next spawn; the first enemy comes after 3 s, and later ones after the
    /// current startTimeBTW.
    /// </summary>
    float timeBTWSpawn = 3f;
    float decTime = 0.05f;
    float minTime = 0.5f;
    /// <summary>
    /// Spawn gap: it drops 0.05 s per spawn and reaches 0.5 s after about 22 spawns, then drops
    /// 0.05/30 s per spawn, taking about 270 more spawns to reach 0.05 s.
    /// </summary>
    float startTimeBTW = 1.6f;
    private float lastY;
    int sw;
    public GameObject enemy, gameOverObj, alert, plusOne, weapon, bullets,
        pauseObj, volumeBOn, volumeBOf, newObj, achivementObj;
    public Text scoreText, bulletText, coinText, goScoreText, goHighScoreText;
    public static GameController instance;
    /// <summary>
    /// Static, so these outlive this instance; RestartValues resets score and isDead for each
    /// round.
    /// </summary>
    public static int score = 0, clipSize = 20, bulletNumber;
    public static bool isDead = false;
    GameObject[] clip;
    Vector3 p;
    GameObject[] clipBullets;
    public Button reloadB;
    /// <summary>
    /// n walks through SM.reloadSprite, bulletClicks counts the taps left for the current reload,
    /// and clickTimes is how many taps the next reload demands.
    /// </summary>
    int n = 0, bulletClicks, clickTimes = 2;

    public Animator cameraAnim, coinsAnim;
    public Transform playerT;
    public int coins, highScore;
    /// <summary>
    /// Achievement cursors: each is the next index to unlock in DataController.achivements within
    /// its group of three (0-2, 6-8, 15-17, 18-20, 21-23); minus its group base, it picks the entry
    /// in the threshold array.
    /// </summary>
    int highscoreI = 0, enemiesI = 6, dpi = 15, iai = 18, playTi = 21;
    AudioSource aud;
    [SerializeField] AudioClip reload, reloadClick, pop, ironHit, coinPlusClip, nukeClip, gameOverClip, clickClip, achivementClip;
    public int currentAchivement;
    [SerializeField] AudioSource alertAudio;

    public float volume = 0.8f;
    public bool doublepoints, infiniteAmmo, gameIsPaused, onPowerUp;
    /// <summary>
    /// Game overs between interstitials: 3 after more than 15 counted runs, otherwise 4.
    /// </summary>
    int limitAD;

    /// <summary>
    /// Only the first GameController becomes instance; clipBullets is sized here, but ClipFull
    /// replaces it with the result of the tag search.
    /// </summary>
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        clipBullets = new GameObject[clipSize];
    }

    void Start()
    {
        // Data is loaded before anything reads DataController; RestartValues reads it again.
        DataController.instance.LoadData();
        coins = DataController.instance.coins;
        highScore = DataController.instance.highScore;
        RestartValues();
        scoreText.text = "" + score;
        coinText.text = "$" + coins;
        // aud is fetched only after RestartValues, so RestartValues and ClipFull must not use aud.
        aud = GetComponent<AudioSource>();
        aud.volume = volume;
        aud.PlayOneShot(reload);
        if (DataController.instance.playTimes > 15)
        {
            limitAD = 3;
        }
        else
        {
            limitAD = 4;
        }
    }

    /// <summary>
    /// Inside FixedUpdate, Time.deltaTime is the fixed step, so the timer runs on physics ticks;
    /// after a kill, the timer and the gap keep shrinking and only the spawning stops.
    /// </summary>
    private void FixedUpdate()
    {

        if (timeBTWSpawn <= 0)
        {
            timeBTWSpawn = startTimeBTW;
            if (!Enemies.isKilled)
            {
                Instantiate(enemy, GetTransform(), transform.rotation);//Spawneo enemigos
            }
            if (startTimeBTW > minTime)
            {
                startTimeBTW -= decTime;//tiempo entre spawns

            }
            else if (startTimeBTW > decTime)
            {
                // Below minTime the gap still shrinks, at 1/30 of the step, so it can go on
                // falling past 0.5 s, down to one step (0.05 s).
                startTimeBTW -= decTime / 30f;
            }
        }
        else
        {
            timeBTWSpawn -= Time.deltaTime;
        }
    }

    Vector3 GetTransform()//Transform en donde se spawnean enemigos
    {
        int pos = 0;
        // The int overload excludes the upper bound, so sw is 0 or 1: x is -5 or 5, and y is taken
        // from -5.5 to 0.
        sw = Random.Range(0, 2);
        float posY = Random.Range(-5.5f, 0f);
        if (sw == 0)
        {
            pos = -5;
        }
        else if (sw == 1)
        {
            pos = 5;
        }
        else
        {
            pos = 5;
        }

        return new Vector3(pos, posY, 0);

    }
    public void OnKill()//Mata al player
    {

        // Every enemy that reaches the dead player calls this; the isKilled check makes it all,
        // the game-over panel too, run once.
        if (!Enemies.isKilled)
        {
            // The game-over panel comes 0.4 s later through Invoke, which counts scaled time.
            Invoke("SetGameOver", 0.4f);
            TimeManager.DoSlowMotion();
            CameraController.ReSize(); //Zoom a Rifle
            CameraFollow.Follow(); //Sigue rifle
            Enemies.isKilled = true;
            reloadB.gameObject.SetActive(false);
            plusOne.SetActive(false);
            weapon.transform.parent = playerT;
            alertAudio.Stop();
            // The best score is written to DataController here, before the single SaveData at the
            // end of this block.
            if (highScore < score)
            {
                highScore = score;
                DataController.instance.highScore = highScore;
            }
            DataController.instance.coins = coins; //Guarda monedas actuales
            aud.pitch = 1f;
            aud.PlayOneShot(gameOverClip);
            goScoreText.text = "" + score;
            goHighScoreText.text = "" + highScore;

            // Only runs that score 50 or more count toward playTimes, which also decides limitAD
            // in later rounds.
            if(score >= 50) { 
            DataController.instance.playTimes++; //Logros//PlayTimes
                // At most one tier unlocks per call, so a count that already passes two thresholds
                // unlocks the next one on a later run.
                if (!DataController.instance.achivements[playTi] && DataController.instance.playTimes >= DataController.instance.lplayTimes[playTi - 21]
                        && playTi < 24)
                {
                    SetAchivementsOn(playTi);
                    playTi++;
                }
            }
            DataController.instance.SaveData(); //Guardar
        }
    }

    void SetGameOver()//Aviso de GameOver
    {
        gameOverObj.SetActive(true);
        gameOverObj.GetComponent<Animator>().SetTrigger("GameOverIn");

        // Game() also increments gameAd, so with limitAD 4 and a replay after each round, the
        // count goes 1, 2, 3, 4, 5 and the ad comes on the third game over; when
        // DataController.ads is true, the ad is skipped but the counter still resets.
        DataController.instance.gameAd++;
        if (DataController.instance.gameAd >= limitAD) //Muestra Anuncio cada 4 partidas
        {
            if (!DataController.instance.ads)
            {
                AdManager.instance.DisplayInterstitial(); //Muestra adds
            }
            DataController.instance.gameAd = 0;
            DataController.instance.SaveData();
        }


    }

    public void OnScore(int points)//Puntuación
    {
        // Pitch varies per kill only while alive; the pop sound plays either way.
        if (!isDead)
        {
            aud.pitch = Random.Range(0.95f, 1.4f); //Cambiar tono del audio
        }
        aud.PlayOneShot(pop);

        // Double points doubles the value before it is added: 1 becomes 2.
        if (doublepoints)
        {
            points += points;
        }
        score += points;
        // Scores below 10 get a leading zero, e.g. 7 shows as 07.
        if (score < 10)
        {
            scoreText.text = "0" + score; //Poner score en pantalla
        }
        else
        {
            scoreText.text = "" + score; //Poner score en pantalla
        }

        //Logros// No.Enemigos
        DataController.instance.enemies++;
        // Every call counts one enemy, whatever the points; the tier check follows the same
        // pattern as the playTimes one.
        if (!DataController.instance.achivements[enemiesI] && DataController.instance.enemies >= DataController.instance.lEnemies[enemiesI - 6]
                && enemiesI < 9)
        {
            SetAchivementsOn(enemiesI);
            enemiesI++;
        }
        //Logros// HighScore
        if (score > DataController.instance.highScore && score > 0)
        {
            // DataController.highScore changes only in OnKill and Menu, so the new-record marker
            // shows from the first point past the stored best.
            newObj.SetActive(true);
            if (!DataController.instance.achivements[highscoreI] && score >= DataController.instance.lHighScore[highscoreI]
                && highscoreI < 3)
            {
                SetAchivementsOn(highscoreI);
                highscoreI++;
            }
        }
        //LogrosDP
        if (doublepoints)
        {
            DataController.instance.dpKills++; //Logros//DpKills
            if (!DataController.instance.achivements[dpi] && DataController.instance.dpKills >= DataController.instance.lDPKills[dpi - 15]// Logros DP
                && dpi < 18)
            {
                SetAchivementsOn(dpi);
                dpi++;
            }
        }
        //Logros//IAKills
        if (infiniteAmmo)
        {
            DataController.instance.iaKills++; //Logros//IAKills
            if (!DataController.instance.achivements[iai] && DataController.instance.iaKills >= DataController.instance.lIAKills[iai - 18]// Logros IA
                && iai < 21)
            {
                SetAchivementsOn(iai);
                iai++;
            }
        }
    }
    /// <summary>
    /// Marks tier ca as earned, stores it as currentAchivement before AchivementsOvj.Set runs, and
    /// hides the window 3 s later; Invoke counts scaled time, so a pause holds the window open.
    /// </summary>
    public void SetAchivementsOn(int ca)//Saca ventana de logro
    {
        aud.pitch = 1.2f;
        aud.PlayOneShot(achivementClip);
        DataController.instance.achivements[ca] = true;
        achivementObj.SetActive(true);
        DataController.instance.currentAchivement = ca;
        AchivementsOvj.Set();
        Invoke("SetAchivementsOff", 3f);
        DataController.instance.SaveData();
    }
    void SetAchivementsOff()//Quita ventana de logro
    {
        achivementObj.SetActive(false);
    }


    public void Game() //Amplía la cantidad de utilizaciones para mostrar ads en game
    {
        DataController.instance.gameAd++;
        // timeScale goes back to 1 first; left at 0 after Pause, the delayed LoadGame would never
        // fire.
        Time.timeScale = 1;
        aud.PlayOneShot(clickClip);
        DataController.instance.coins = coins; //Guarda monedas actuales
        DataController.instance.SaveData();
        Invoke("LoadGame", 0.08f);
    }
    void LoadGame() //Carga Escena Game
    {
        SceneManager.LoadScene("Game");
    }

    public void Menu()//Ir al Menú
    {
        // As in Game, timeScale is restored so that the delayed LoadMenu can fire.
        Time.timeScale = 1;
        aud.PlayOneShot(clickClip);
        // Menu can be reached without OnKill, so the best score is checked and stored here too.
        if (highScore < score)
        {
            highScore = score;
            DataController.instance.highScore = highScore;
        }
        DataController.instance.coins = coins; //Guarda monedas actuales
        DataController.instance.SaveData();
        Invoke("LoadMenu", 0.05f);
    }

    void LoadMenu() //Cargar Escena Menu
    {
        SceneManager.LoadScene("Menu");
    }


    public void Pause()//Pausar
    {
        // Pausing is ignored once isDead is set.
        if (!isDead)
        {
            aud.PlayOneShot(clickClip);
            Time.timeScale = 0;
            pauseObj.SetActive(true);
            pauseObj.GetComponent<Animator>().SetTrigger("PauseIn");
            gameIsPaused = true;
        }
    }
    public void Continue() //Continuar
    {
        Time.timeScale = 1;
        aud.PlayOneShot(clickClip);
        pauseObj.SetActive(false);
        gameIsPaused = false;
        DataController.instance.SaveData(); //Guarda Game Data
    }

    public void SoundController(bool on)//Prende y apaga Sonido
    {
        if (on)
        {
            // On stores a volume of 0.8 but plays at 0.8 × 0.7 = 0.56; off stores and plays 0.
            DataController.instance.volume = 0.8f;
            aud.volume = DataController.instance.volume * 0.7f;
        }
        else
        {
            DataController.instance.volume = 0;
            aud.volume = DataController.instance.volume;
        }
        DataController.instance.SaveData();
        aud.PlayOneShot(clickClip);
    }

    /// <summary>
    /// Stacks clipSize bullets downward from y 4.6 in steps of 0.2, then rebuilds clipBullets from
    /// every object tagged Bullet, top first.
    /// </summary>
    void ClipFull()//Recarga Bullets en Weapon
    {
        alertAudio.Stop();
        bulletNumber = clipSize; //Llena bullets de Clip/Weapon
        alert.SetActive(false);
        Weapon.bulletLeft = clipSize;
        p.x = -3.2f;
        p.y = 4.6f;
        p.z = 0;
        for (int c = 0; c < clipSize; c++)
        {
            // p.y drops before each spawn, so a clip of 20 sits at 4.4, 4.2, and so on down to
            // 0.6.
            p.y -= 0.2f;
            Instantiate(clip[c], p, transform.rotation, bullets.transform);
        }
        // The tag search picks up every active Bullet-tagged object, including any still present,
        // and sorting by descending y puts the topmost at index 0.
        clipBullets = GameObject.FindGameObjectsWithTag("Bullet");
        System.Array.Sort(clipBullets, (a, b) => b.transform.position.y.CompareTo(a.transform.position.y));
        //Recarga Clip/Weapon

    }

    public void OnShoot(int bulletLeft)//Disparar
    {
        // Besides counting down bulletNumber, this saves the removed bullet's y in lastY, where
        // PlusOne later places a replacement; bulletLeft must be a valid index into clipBullets.
        bulletNumber--; //Menos 1 bullet en Weapon
        // bulletLeft indexes clipBullets, which is sorted top first, so the lowest bullet goes.
        lastY = clipBullets[bulletLeft].transform.position.y;

        Destroy(clipBullets[bulletLeft]);
    }
    public void Reload()//Boton Recargar
    {
        alertAudio.volume = DataController.instance.volume;
        alertAudio.Play();
        // The int ranges exclude the max: x is -3 to 2 and y is -5 to 1.
        int x = Random.Range(-3, 3); //Posición XY del botón Recargar
        int y = Random.Range(-5, 2);
        // clickTimes grows by one per reload up to 8, and the immediate ReloadClick below uses one
        // tap, so the taps needed go 1, 2 and so on up to 7, then stay at 7.
        bulletClicks = clickTimes;
        if (clickTimes <= 7)
        {
            clickTimes++;
        }
        reloadB.transform.position = new Vector3(x, y, 0); //Hace al botón aparecer
        reloadB.gameObject.SetActive(true);
        ReloadClick();
    }
    public void ReloadClick() //Recarga Clip/Weapon
    {
        // At 0 the clip refills, the sprite cycle resets and the button hides; otherwise the next
        // reload sprite shows, wrapping after the last.
        bulletClicks--;
        bulletText.text = "" + bulletClicks;
        cameraAnim.SetTrigger("Shake4");
        if (bulletClicks <= 0)
        {
            aud.pitch = 1.2f;
            aud.PlayOneShot(reload);
            n = 0;
            ClipFull();
            reloadB.gameObject.SetActive(false);
        }
        else
        {
            aud.pitch = 1.2f;
            aud.PlayOneShot(reloadClick);
            reloadB.image.sprite = SM.reloadSprite[n];
            if (n < SM.reloadSprite.Length - 1)
            {
                n++;
            }
            else
            {
                n = 0;
            }

        }
    }
    public void PlusOne(int clicktime)//Power Up: +1 Disparo por vez
    {

        // A clicktime of 1 only shakes, above 1 adds one bullet back at lastY, and 0 or less plays
        // the plain shake.
        if (clicktime == 1)
        {
            cameraAnim.SetTrigger("Shake4");
        }
        else if (clicktime > 1)//Si ya se le dio a todos los botones en pantalla
        {
            cameraAnim.SetTrigger("Shake3");
            Weapon.bulletLeft++;

            // This local p shadows the field, which leaves ClipFull's stacking position untouched.
            Vector3 p;
            p.x = -3.2f;
            p.y = lastY;
            p.z = 0;
            // One prefab copy is added, then clipBullets is rebuilt and sorted again so that
            // OnShoot's indexes stay in top-first order.
            Instantiate(clip[0], p, transform.rotation, bullets.transform);
            //Recarga Clip
            clipBullets = GameObject.FindGameObjectsWithTag("Bullet");
            System.Array.Sort(clipBullets, (a, b) => b.transform.position.y.CompareTo(a.transform.position.y));
        }
        else
        {
            cameraAnim.SetTrigger("Shake");
        }
    }
    public void PlusCoins(int totalCoins) //Plus Coins Powerup
    {
        coinsAnim.SetTrigger("PlusCoin");
        // coins stays local until OnKill, Game or Menu copies it into DataController before
        // saving.
        coins += totalCoins;
        coinText.text = "$" + coins; //Texto en pantalla
        aud.pitch = 1.2f;
        aud.PlayOneShot(coinPlusClip);
    }
    public void ShakeCam(int type)//Power Ups
    {
        // Only type 1 does anything: the nuke shake and sound follow 0.2 s later.
        if (type == 1) //Power Up Nuke
        {
            Invoke("Nuke", 0.2f);
        }
    }
    void Nuke()//Nuke POWERUP
    {
        cameraAnim.SetTrigger("ShakeNuke"); //Cámara Shake effect
        aud.pitch = 0.9f;
        aud.PlayOneShot(nukeClip); //SFX
    }
    //Power Ups/DP/IA
    public void InvokeResetPU()
    {
        // The three power-up flags clear 8 s of scaled time later; each call schedules its own
        // reset, and the first one to fire clears all the flags.
        Invoke("ResetPowerUp", 8f);
    }
    void ResetPowerUp()
    {
        doublepoints = false;
        infiniteAmmo = false;
        onPowerUp = false;
    }
    void RestartValues()
    {
        TimeManager.RestartTime();
        clickTimes = 2; //Clicks para recargar al inicio
        score = 0; //Puntaje
        isDead = false; //player is dead
        // clip must be filled before ClipFull, which instantiates from each slot; every slot holds
        // the same Bullet prefab from Resources.
        clip = new GameObject[clipSize];
        for (int c = 0; c < clipSize; c++)
        {
            clip[c] = Resources.Load<GameObject>("Bullet");
        }
        ClipFull(); //Llenar Clip;
        n = 0; //Botones
        Enemies.isKilled = false;
        Enemies.limitX = 0; //Cantidad de enemigos
        coins = DataController.instance.coins;
        highScore = DataController.instance.highScore;
        doublepoints = false;
        volume = DataController.instance.volume;
        //Muestra si el volumen esta on/off en pantalla
        if (volume == 0)
        {
            volumeBOf.SetActive(true);
            volumeBOn.SetActive(false);
        }
        else
        {
            volumeBOn.SetActive(true);
            volumeBOf.SetActive(false);
        }
        onPowerUp = false; //Al inicio no se están usando powerups

        // Moves each cursor one past the highest earned tier in its group; e.g. if achievements 6
        // and 7 are set, enemiesI ends at 8, and with none set the field defaults stay.
        for (int c = 0; c < 3; c++)
        {
            if (DataController.instance.achivements[c])
            {
                highscoreI = c + 1;
            }
            if (DataController.instance.achivements[c + 6])
            {
                enemiesI = c + 7;
            }
            if (DataController.instance.achivements[c + 15])
            {
                dpi = c + 16;
            }
            if (DataController.instance.achivements[c + 18])
            {
                iai = c + 19;
            }
            if (DataController.instance.achivements[c + 21])
            {
                playTi = c + 22;
            }
        }
    }
}
