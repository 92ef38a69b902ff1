using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class MainMenuController : MonoBehaviour
{
    [SerializeField]
    private Button startGameButton, Ibutton, quitGameButton, musicButton;
    [SerializeField]
    private Text highscoreText;
    [SerializeField]
    private GameObject highscorePanel;
    [SerializeField]
    private AudioClip clickClip;//clicking fx
    [SerializeField]
    private Sprite[] musicOnOff;//0 off .png 1 on.png sprite[]
    [SerializeField]
    private GameObject introductionPanel;
    private void Awake()
    {
        // Overwrites any saved choice each time the menu loads, so music is on when the menu
        // opens. The button sprite is not updated until SoundOnOff runs.
        PlayerPrefs.SetInt("Music", 1);//ilk durum müzik acik olsun.
    }
    void Start()
    {
        Time.timeScale = 1;//timescale degismesin
    }//end start
    private void Update()
    {
    }//end void
    public void StartGame()
    {
        if(PlayerPrefs.GetInt("Music") == 1)
        {
            AudioSource.PlayClipAtPoint(clickClip, Camera.main.transform.position);//kamera transformdan oynatsýn.
        }
        Application.LoadLevel("Gameplay");//gameplay scena ya geçiþ yapar.(gameplay ismindeki scene ya geçebiliriz artýk)
    }//end start game
    public void InstructionsButton()
    {
        if(PlayerPrefs.GetInt("Music") == 1)
        {
            AudioSource.PlayClipAtPoint(clickClip, Camera.main.transform.position);
        }
        introductionPanel.SetActive(true);
    }
    public void QuitGame()
    {
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            AudioSource.PlayClipAtPoint(clickClip, Camera.main.transform.position);//kamera transformdan oynatsýn.
        }
        Application.Quit();
    }//end quit game
    /// <summary>
    /// Values other than 0 and 1 leave both the setting and the sprite unchanged.
    /// </summary>
    public void SoundOnOff()
    {
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            musicButton.image.sprite = musicOnOff[0];//0 off .png 1 on.png
            PlayerPrefs.SetInt("Music", 0);
        }//end if
        else if (PlayerPrefs.GetInt("Music") == 0)
        {
            musicButton.image.sprite = musicOnOff[1];
            PlayerPrefs.SetInt("Music", 1);
        }//end else
    }//end soundonoff
    public void Highscore()
    {
        if(PlayerPrefs.GetInt("Music") == 1)
        {
            AudioSource.PlayClipAtPoint(clickClip, Camera.main.transform.position);
        }
        highscorePanel.SetActive(true);//show highscore panel
        // A missing key reads as 0 and is shown as "0".
        highscoreText.text = PlayerPrefs.GetFloat("Highscore").ToString();//text yazdir.
    }//end highscore
    public void BackButton()
    {
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            AudioSource.PlayClipAtPoint(clickClip, Camera.main.transform.position);
        }
        // Closes both panels, so one Back handler serves the highscore and instructions views.
        highscorePanel.SetActive(false);//panel kapama metodu.
        introductionPanel.SetActive(false);
    }
}//end class
