using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class GameplayController : MonoBehaviour
{
    [SerializeField]//private yanýna [SerializeField] koyarsanýz inspectora serileþtirilmiþ olarak görünür.
    private GameObject pauseGamePanel;

    [SerializeField]
    private GameObject gameoverPanel;

    [SerializeField]
    private Button resumeButton, pauseButton, restartButton, mainMenuButton, quitButton;

    [SerializeField]
    private AudioClip clickClip;
    [SerializeField]
    private AudioClip underWaterBloop;
    [SerializeField]
    private AudioClip underWaterBloop2;


    // Start is called before the first frame update
    void Start()
    {
        // timeScale persists across scene loads, and GameOver and Pause leave it at 0, so each
        // entry into this scene restores it.
        Time.timeScale = 1;//her level yapýldýðý zaman scale ina geri dönsün.
        pauseGamePanel.SetActive(false);//visible false
        gameoverPanel.SetActive(false);//visible false
        pauseButton.gameObject.SetActive(true);//true
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            AudioSource.PlayClipAtPoint(underWaterBloop2, Camera.main.transform.position);//kamera pozisyonun da ses ver.
            AudioSource.PlayClipAtPoint(underWaterBloop, Camera.main.transform.position);
        }
    }//end met
    public void GameOver(float score)//Methoddan score alýyoruz.PLayer#Collider2D otherdan score i game over ya attýk.
    {
        // A missing "Highscore" key reads as 0, so the first non-negative score is always saved,
        // and an equal score overwrites.
        if (PlayerPrefs.GetFloat("Highscore") <= score)//score ile highscore karþýlaþtýrýyoruz.
        {
            PlayerPrefs.SetFloat("Highscore", score);//Eðer highscore score'a eþit veya küçük eþitse , savele.
        }
        gameoverPanel.SetActive(true);
        // The shifters move per frame regardless of timeScale, so each static flag must be set
        // too. A new layer class needs a line here and in Pause, Resume, Restart and MainMenu.
        BackgroundShifter.paused = true;//Giriþ yapar.
        BackgroundShifterLayer2.paused = true;
        BackgroundShifterLayer3.paused = true;
        BackgroundShifterLayer4.paused = true;
        BackgroundShifterLayer5.paused = true;
        BackgroundShifterLayer6.paused = true;
        // This also halts FixedUpdate, so ForceController takes no input while stopped.
        Time.timeScale = 0;//herþey durur.
        // Resume does not show it again, and only Start does.
        pauseButton.gameObject.SetActive(false);//remove the gamepausebutton
    }//end gameover
    public void Pause()
    {
        if(PlayerPrefs.GetInt("Music") == 1)
        {
            AudioSource.PlayClipAtPoint(clickClip, Camera.main.transform.position);
        }
        BackgroundShifter.paused = true;
        BackgroundShifterLayer2.paused = true;
        BackgroundShifterLayer3.paused = true;
        BackgroundShifterLayer4.paused = true;
        BackgroundShifterLayer5.paused = true;
        BackgroundShifterLayer6.paused = true;
        Time.timeScale = 0;
        pauseGamePanel.SetActive(true);//visible true
    }//end met
    public void Resume()
    {
        BackgroundShifter.paused = false;
        BackgroundShifterLayer2.paused = false;
        BackgroundShifterLayer3.paused = false;
        BackgroundShifterLayer4.paused = false;
        BackgroundShifterLayer5.paused = false;
        BackgroundShifterLayer6.paused = false;
        Time.timeScale = 1;
        if(PlayerPrefs.GetInt("Music") == 1)
        {
            AudioSource.PlayClipAtPoint(clickClip, Camera.main.transform.position);//tüm heavy bg shifter lar paused false hale gelirken sesi oynatýyorum clip den(global yaptýðýmýz)
        }//end if
        pauseGamePanel.SetActive(false);//visible false
    }//end met
    public void Restart()
    {
        // These flags are also cleared by each shifter's Awake after the load.
        BackgroundShifter.paused = false;//aciklama gerekli degil :D
        BackgroundShifterLayer2.paused = false;
        BackgroundShifterLayer3.paused = false;
        BackgroundShifterLayer4.paused = false;
        BackgroundShifterLayer5.paused = false;
        BackgroundShifterLayer6.paused = false;
        Time.timeScale = 1;
        if(PlayerPrefs.GetInt("Music") == 1)
        {
            AudioSource.PlayClipAtPoint(clickClip, Camera.main.transform.position);//balik gozüktügü için ses effekti kattim
        }
        gameoverPanel.SetActive(false);//panelden çik.
        // Loads by name, so the scene must be in the build settings as exactly "Gameplay".
        Application.LoadLevel("Gameplay");
    }//end restart
    public void MainMenu()
    {
        BackgroundShifter.paused = false;
        BackgroundShifterLayer2.paused = false;
        BackgroundShifterLayer3.paused = false;
        BackgroundShifterLayer4.paused = false;
        BackgroundShifterLayer5.paused = false;
        BackgroundShifterLayer6.paused = false;
        Time.timeScale = 1;
        if(PlayerPrefs.GetInt("Music") == 1)
        {
            AudioSource.PlayClipAtPoint(clickClip, Camera.main.transform.position);
        }
        Application.LoadLevel("MainMenu");
    }//end met
    public void Quit()
    {
        // Application.Quit does nothing in the editor, so play continues at normal speed there.
        Time.timeScale = 1;
        if(PlayerPrefs.GetInt("Music") == 1)
        {
            AudioSource.PlayClipAtPoint(clickClip, Camera.main.transform.position);
        }
        Application.Quit();
    }//end quit
}//end class
