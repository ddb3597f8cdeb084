/*
 * Runs the main menu scene. Start restores saved state from PlayerPrefs: coins, lives, the chosen
 * bike, music mute, control mode, unlocked levels and their stars. It then answers UI buttons,
 * which are routed by name through MainMenuButtons. Screens change by activating and deactivating
 * panel GameObjects, and BackPressOperations steps back from whichever panel is open. The garage
 * cycles bikeIndex over Bikes, sells a bike for bikeIndex * 5000 coins and saves the one selected.
 * LevelSelection stores the level, sets lives and starts demoscene, which loads "scene"; the
 * public statics hold these choices without needing an instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
public class MainMenu : MonoBehaviour
{
	
	public GameObject NewGamePanel;
	public GameObject bikedemoonoff;
	public GameObject LevelSelctionPanel;
	public GameObject garagePanel;
	public GameObject bikestore;
	/// <summary>
	/// Three pages of 15 level buttons each, covering levels 0–14, 15–29 and 30–44; each button's
	/// children 0, 1 and 2 are its star images.
	/// </summary>
	public GameObject[] LevelChildSelctionPanel;
	public GameObject StoreUpgradePanel;
	public GameObject QuitPanel;
	public GameObject MCamera;
	public GameObject BikePaltform;
	public GameObject settingPanel;
    public GameObject ad1;
    public GameObject LoadingPanel;
    public Text hintsText;
    public static bool isrewardCoins;
    public Button musicButton;
	/// <summary>
	/// True means audio plays; it is saved as "music" 0 for on and 1 for off, so an unset key
	/// starts with music on.
	/// </summary>
	bool isMusic;
	public Sprite[] MusicOnOffSprite;
	bool isGarage;
	/// <summary>
	/// Index 1 is the earned-star sprite put on star images; index 0 is never assigned here.
	/// </summary>
	public Sprite[] LevelStarSprite;

	/// <summary>
	/// Stays 1 until LevelSelection sets it.
	/// </summary>
	public static int CurrentLevel = 1;
	public static int CurrentBike;
    /// <summary>
    /// Base lives for the chosen bike (2, 4 or 8) plus ReusableLives, set by "select" and by
    /// LevelSelection.
    /// </summary>
    public static int Currentlives;
    /// <summary>
    /// Mirrors the saved "lives" key, which defaults to 0; it is reloaded in Start and SetLives.
    /// </summary>
    public static int ReusableLives;
    /// <summary>
    /// finding MainMenu instance
    /// </summary>

    public static MainMenu Instance
    {
        // Finds the first MainMenu in the scene on first use and caches it; if none exists,
        // FindObjectOfType gives null and the getter returns null.
        get
        {

            if (instance == null)
            {

                instance = FindObjectOfType<MainMenu>();
            }

            return instance;

        }

    }

   
    void apilink()
    {
         
    }
    /// <summary>
    /// at the start of the game checking certain parameters and setting required values
    /// </summary>
	void Start ()
    {
        // A saved "nextt" of 100 opens level selection at once; writing 10 back stops this on
        // later loads unless the key is set to 100 again.
        if (PlayerPrefs.GetInt("nextt") == 100)
        {
            MainMenuButtons("career");
            PlayerPrefs.SetInt("nextt", 10);
        }
        ReusableLives = PlayerPrefs.GetInt("lives", 0);
        LivesText.text = ReusableLives + " Lives";
        isrewardCoins = false;

		coinsText.text = PlayerPrefs.GetInt("coins").ToString();

		// Bike 0 is always marked owned, so its store entry never asks for a purchase.
		PlayerPrefs.SetInt ("bike0",1);
		isGarage = false;
        // Each level keeps its saved stars; a level with none saved gets 0.
        for (int i = 0; i <= 44; i++)
        {
            PlayerPrefs.SetInt("star"+i,PlayerPrefs.GetInt("star"+i));
        }
		// All bikes are hidden first so only the saved one shows; "bikes" reads 0 when unset, and
		// the matching preview under the store's child 0 is shown as well.
		foreach(GameObject G in Bikes)
		{
			G.SetActive(false);
		}

        Bikes[PlayerPrefs.GetInt("bikes")].SetActive(true);
        StoreUpgradePanel.transform.GetChild(0).GetChild(PlayerPrefs.GetInt("bikes")).gameObject.SetActive(true);
        // The saved bike is also the one that browsing starts from and that levels use.
        bikeIndex = PlayerPrefs.GetInt("bikes");
        CurrentBike = bikeIndex;

        if (PlayerPrefs.GetInt("music")==0)
        {
            isMusic = true;
            musicButton.image.sprite = MusicOnOffSprite[0];
            AudioListener.pause=false;
        }
        else
        {
            isMusic = false;
            musicButton.image.sprite = MusicOnOffSprite[1];
            AudioListener.pause=true;
        }
        // Control key: the string "true" or "false", as the "control" button saves it.
        isControl = PlayerPrefs.GetString("control") == "true";
        
        


        // Unlocks levels 0 through the saved "levels" inclusive. For example, levels = 16 unlocks
        // all of page 0, then 15 and 16 as children 0 and 1 of page 1. A star count n lights the
        // first n star images: star5 = 2 gives children 0 and 1 of button 5 the earned sprite and
        // leaves child 2 as it was.
        for (int i = 0; i <= PlayerPrefs.GetInt("levels"); i++)
        {
            if (i < 15)
            {
                LevelChildSelctionPanel[0].transform.GetChild(i).GetComponent<Button>().interactable = true;
                if (PlayerPrefs.GetInt("star" + i) >= 1)
                {
                    LevelChildSelctionPanel[0].transform.GetChild(i).GetChild(0).GetComponent<Image>().sprite = LevelStarSprite[1];
                }

                if (PlayerPrefs.GetInt("star" + i) >= 2)
                {
                    LevelChildSelctionPanel[0].transform.GetChild(i).GetChild(1).GetComponent<Image>().sprite = LevelStarSprite[1];
                }

                if (PlayerPrefs.GetInt("star" + i) >= 3)
                {
                    LevelChildSelctionPanel[0].transform.GetChild(i).GetChild(2).GetComponent<Image>().sprite = LevelStarSprite[1];
                }
            }

            else if(i<30)
            {
                LevelChildSelctionPanel[1].transform.GetChild(i-15).GetComponent<Button>().interactable = true;
                if (PlayerPrefs.GetInt("star" + i) >= 1)
                {
                    LevelChildSelctionPanel[1].transform.GetChild(i-15).GetChild(0).GetComponent<Image>().sprite = LevelStarSprite[1];
                }

                if (PlayerPrefs.GetInt("star" + i) >= 2)
                {
                    LevelChildSelctionPanel[1].transform.GetChild(i-15).GetChild(1).GetComponent<Image>().sprite = LevelStarSprite[1];
                }

                if (PlayerPrefs.GetInt("star" + i) >= 3)
                {
                    LevelChildSelctionPanel[1].transform.GetChild(i-15).GetChild(2).GetComponent<Image>().sprite = LevelStarSprite[1];
                }
            }

            else
            {
                LevelChildSelctionPanel[2].transform.GetChild(i-30).GetComponent<Button>().interactable = true;
                if (PlayerPrefs.GetInt("star" + i) >= 1)
                {
                    LevelChildSelctionPanel[2].transform.GetChild(i-30).GetChild(0).GetComponent<Image>().sprite = LevelStarSprite[1];
                }

                if (PlayerPrefs.GetInt("star" + i) >= 2)
                {
                    LevelChildSelctionPanel[2].transform.GetChild(i-30).GetChild(1).GetComponent<Image>().sprite = LevelStarSprite[1];
                }

                if (PlayerPrefs.GetInt("star" + i) >= 3)
                {
                    LevelChildSelctionPanel[2].transform.GetChild(i-30).GetChild(2).GetComponent<Image>().sprite = LevelStarSprite[1];
                }
            }

			
			
        }
		 // Buttons the loop above left locked have their star images hidden. The test reads
		 // interactable, so these loops must run after the unlock loop.
		 for (int i = 0; i < 15; i++)
        {
            if (!LevelChildSelctionPanel[0].transform.GetChild(i).GetComponent<Button>().interactable)
            {
                 LevelChildSelctionPanel[0].transform.GetChild(i).GetChild(0).gameObject.SetActive(false);
					LevelChildSelctionPanel[0].transform.GetChild(i).GetChild(1).gameObject.SetActive(false);
					LevelChildSelctionPanel[0].transform.GetChild(i).GetChild(2).gameObject.SetActive(false);
            }
        }
         for (int i = 0; i < 15; i++)
        {
            if (!LevelChildSelctionPanel[1].transform.GetChild(i).GetComponent<Button>().interactable)
            {
                 LevelChildSelctionPanel[1].transform.GetChild(i).GetChild(0).gameObject.SetActive(false);
					LevelChildSelctionPanel[1].transform.GetChild(i).GetChild(1).gameObject.SetActive(false);
					LevelChildSelctionPanel[1].transform.GetChild(i).GetChild(2).gameObject.SetActive(false);
            }
        }
		
		for (int i = 0; i < 15; i++)
        {
            if (!LevelChildSelctionPanel[2].transform.GetChild(i).GetComponent<Button>().interactable)
            {
                 LevelChildSelctionPanel[2].transform.GetChild(i).GetChild(0).gameObject.SetActive(false);
					LevelChildSelctionPanel[2].transform.GetChild(i).GetChild(1).gameObject.SetActive(false);
					LevelChildSelctionPanel[2].transform.GetChild(i).GetChild(2).gameObject.SetActive(false);
            }
        }
        // The hint rotation runs for as long as this object lives; the banner ad is requested once
        // per menu load.
        StartCoroutine(hints());
        AdsManager.Instance.ShowBannerAtTop();
    }
    /// <summary>
    /// managing back button operation
    /// </summary>
	void Update ()
    {
        Debug.Log("current" + CurrentLevel);
		// Escape takes the same path as the on-screen back button.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			BackPressOperations();
		}
        // The coin label is re-read from PlayerPrefs every frame, so changes to "coins" show
        // without an explicit refresh.
        coinsText.text = PlayerPrefs.GetInt("coins").ToString();
	}

    /// <summary>
    /// button operation of menu buttons
    /// </summary>
    /// <param name="ButtonName">button name</param>

    public void MainMenuButtons(string ButtonName)
	{
		// Cleared on every call; only the garage, bike browsing and purchase branches set it
		// again.
		isGarage = false;
        // Names must match the strings wired on the buttons exactly, case included; an unknown
        // name changes nothing but still plays the click sound at the end.
        if(ButtonName == "career")
        {
            NewGamePanel.SetActive(false);
            bikedemoonoff.SetActive(false);
            LevelSelctionPanel.SetActive(true);
            backText.text = "LEVELS";
        }

        else if(ButtonName == "garage")
        {
			isGarage = true;
            NewGamePanel.SetActive(false);
            bikedemoonoff.SetActive(false);
            garagePanel.SetActive(true);
            bikestore.SetActive(true);
            backText.text = "SELECTIONS";
      }

        else if(ButtonName == "setting")
        {
            NewGamePanel.SetActive(false);
            bikedemoonoff.SetActive(false);
            settingPanel.SetActive(true);
            backText.text = "Setting";
        }

        else if(ButtonName == "music")
        {
			 // The flipped state is saved at once, so the choice survives a restart.
			 isMusic = !isMusic;
            if (isMusic)
            {
                PlayerPrefs.SetInt("music",0);
                musicButton.image.sprite = MusicOnOffSprite[0];
                AudioListener.pause=false;
            }
            else
            {
                PlayerPrefs.SetInt("music", 1);
                musicButton.image.sprite = MusicOnOffSprite[1];
                AudioListener.pause=true;
            }
        }

        else if(ButtonName == "Lback")
        {
            // Cycles the level pages 0 → 1 → 2 → 0; if no page is active, nothing changes.
            if (LevelChildSelctionPanel[0].activeSelf)
            {
                LevelChildSelctionPanel[0].SetActive(false);
                LevelChildSelctionPanel[1].SetActive(true);
				LevelChildSelctionPanel[2].SetActive(false);
            }

            else if(LevelChildSelctionPanel[1].activeSelf)
            {
                 LevelChildSelctionPanel[0].SetActive(false);
                LevelChildSelctionPanel[1].SetActive(false);
					LevelChildSelctionPanel[2].SetActive(true);
            
            
            }
            else if (LevelChildSelctionPanel[2].activeSelf)
            {
                LevelChildSelctionPanel[0].SetActive(true);
                LevelChildSelctionPanel[1].SetActive(false);
					LevelChildSelctionPanel[2].SetActive(false);
        
                
           
        }
		}

        else if(ButtonName=="back")
        {
            BackPressOperations();
			
        }
    
		else if(ButtonName == "control")
		{
	
			// Saved in the same "true"/"false" string form that Start reads back.
			isControl = !isControl;
			PlayerPrefs.SetString("control", isControl ? "true" : "false");
		}

        else if (ButtonName == "adclose")
        {
			ad1.SetActive(false);
		}

		else if(ButtonName=="nextB")
		{
			// Hides every bike and every store preview, then advances with wraparound: with 3
			// bikes, index 2 becomes 3, which exceeds 2, so it resets to 0. The store's child 0
			// needs one preview child per bike, in the same order as Bikes.
			foreach(GameObject G in Bikes)
			{
				G.SetActive(false);
			}
             foreach (Transform G in StoreUpgradePanel.transform.GetChild(0))
			{
				G.gameObject.SetActive(false);
			}

			isGarage = true;
			bikeIndex++ ;
			if(bikeIndex > Bikes.Length - 1)
			{
				bikeIndex = 0;
			}
			Bikes[bikeIndex].SetActive(true);
            StoreUpgradePanel.transform.GetChild(0).GetChild(bikeIndex).gameObject.SetActive(true);

            // For a bike not yet owned, store child 3 is made non-interactable and child 4 shows
            // the price; for example, bike 2 costs 10000.
            if (PlayerPrefs.GetInt("bike" + bikeIndex) != 1)
            {
                StoreUpgradePanel.transform.GetChild(3).GetComponent<Button>().interactable = false;
                StoreUpgradePanel.transform.GetChild(4).GetComponent<Button>().gameObject.SetActive(true);
                StoreUpgradePanel.transform.GetChild(4).GetChild(0).GetComponent<Text>().text = bikeIndex * 5000 + "";
            }
            else
            {
                StoreUpgradePanel.transform.GetChild(3).GetComponent<Button>().interactable = true;
                StoreUpgradePanel.transform.GetChild(4).GetComponent<Button>().gameObject.SetActive(false);
            }


        }

		else if(ButtonName =="prevB")
		{
			// Same as "nextB" but moving back; index 0 wraps to the last bike.
			foreach(GameObject G in Bikes)
			{
				G.SetActive(false);
			}
             foreach (Transform G in StoreUpgradePanel.transform.GetChild(0))
			{
				G.gameObject.SetActive(false);
			}

			isGarage = true;
			bikeIndex-- ;
			if(bikeIndex < 0)
			{
				bikeIndex = Bikes.Length - 1;
			}

			Bikes[bikeIndex].SetActive(true);
             StoreUpgradePanel.transform.GetChild(0).GetChild(bikeIndex).gameObject.SetActive(true);

            if (PlayerPrefs.GetInt("bike" + bikeIndex) != 1)
            {
                StoreUpgradePanel.transform.GetChild(3).GetComponent<Button>().interactable = false;
                StoreUpgradePanel.transform.GetChild(4).GetComponent<Button>().gameObject.SetActive(true);
                StoreUpgradePanel.transform.GetChild(4).GetChild(0).GetComponent<Text>().text = bikeIndex * 5000 + "";
            }
            else
            {
                StoreUpgradePanel.transform.GetChild(3).GetComponent<Button>().interactable = true;
                StoreUpgradePanel.transform.GetChild(4).GetComponent<Button>().gameObject.SetActive(false);
            }
        }

		else if(ButtonName=="select")
		{
			// Saves the browsed bike as the chosen one under both "bikes" and "boxers". Lives are
			// mapped from it: bike 0 gives 2, bike 1 gives 4, any other gives 8. With bike 1 and
			// ReusableLives 3, Currentlives becomes 7.
			StoreUpgradePanel.SetActive(false);
			NewGamePanel.SetActive(true);
			bikedemoonoff.SetActive(true);
			PlayerPrefs.SetInt("bikes",bikeIndex);
			CurrentBike = bikeIndex;
            PlayerPrefs.SetInt("boxers", CurrentBike);
        Currentlives = CurrentBike == 0 ? 2 : CurrentBike == 1 ? 4 : 8;
        Currentlives += ReusableLives;
    }

        else if(ButtonName=="sound")
        { 
		BackPressOperations();

		}
        else if(ButtonName =="purchase")
        {
			isGarage = true;
            // Bike 0 costs 0, so it always passes this check. On success the bike is marked owned
            // and its price is taken from "coins".
            if (PlayerPrefs.GetInt("coins") >= bikeIndex * 5000)
            {
                StoreUpgradePanel.transform.GetChild(4).gameObject.SetActive(false);
                StoreUpgradePanel.transform.GetChild(3).GetComponent<Button>().interactable = true;
                PlayerPrefs.SetInt("bike" + bikeIndex, 1);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - (bikeIndex * 5000));
                coinsText.text = PlayerPrefs.GetInt("coins").ToString();
            }
            else
            {
                // Store child 5 appears when coins are short and is hidden one second later by
                // HideCoins. Invoke finds the method by its name string, so renaming HideCoins
                // would stop the hide.
                StoreUpgradePanel.transform.GetChild(5).gameObject.SetActive(true);

                Invoke("HideCoins", 1);
            }
        }

        else if(ButtonName=="quit")
        {
            NewGamePanel.SetActive(false);
            bikedemoonoff.SetActive(false);
            QuitPanel.SetActive(true);
        }

        else if (ButtonName == "quitYes")
        {
            Application.Quit();
        }
        else if(ButtonName=="close")
        {
            // Hides the main panel's child 10, which rewardFail shows.
            NewGamePanel.transform.GetChild(10).gameObject.SetActive(false);
            bikedemoonoff.SetActive(false);

        }
        else if(ButtonName=="reward")
        {
            // "showads" is set to 100 before the interstitial is requested.
            PlayerPrefs.SetInt("showads", 100);
            AdsManager.Instance.ShowInterstitial();
        }
        else if (ButtonName == "rateUs")
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
        }
        Bgsoundscript.Instance.clicksoundplay();
    }

    /// <summary>
    /// Adds 100 coins to the saved total and refreshes the label at once rather than waiting for
    /// Update.
    /// </summary>
    public void rewardCoins()
    { 
        Bgsoundscript.Instance.clicksoundplay();
        PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 100);
        coinsText.text = PlayerPrefs.GetInt("coins").ToString();
    }
    /// <summary>
    /// Shows the main panel's child 10 and hides the bike demo; "close" undoes the first of these.
    /// </summary>
    public void rewardFail()
    {
        Bgsoundscript.Instance.clicksoundplay();
        NewGamePanel.transform.GetChild(10).gameObject.SetActive(true);
        bikedemoonoff.SetActive(false);
    }

    public Text LivesText;
    /// <summary>
    /// Reloads the lives label and ReusableLives from the saved key. Currentlives is not recomputed
    /// here; that happens in "select" and LevelSelection.
    /// </summary>
    public void SetLives()
    {
        Bgsoundscript.Instance.clicksoundplay();
        LivesText.text = PlayerPrefs.GetInt("lives") + " Lives";
        ReusableLives = PlayerPrefs.GetInt("lives", 0);
    }

	 void HideCoins()
	{
        Bgsoundscript.Instance.clicksoundplay();
        StoreUpgradePanel.transform.GetChild(5).gameObject.SetActive(false);
	}
public Text backText;
public Text coinsText;
/// <summary>
///  starting selected level
/// </summary>
/// <param name="levelNum">level number</param>
	public void LevelSelection(int levelNum)
	{
        Bgsoundscript.Instance.clicksoundplay();
        // The level is also saved as "mainmenus", so it is kept across the scene load.
        CurrentLevel= levelNum ;
        PlayerPrefs.SetInt("mainmenus", CurrentLevel);
        // The loading panel is shown in the same frame the coroutine starts, so it covers the wait
        // before the load begins.
        StartCoroutine("demoscene");
        LoadingPanel.SetActive(true);

        // Same base-lives mapping as "select", keyed on CurrentBike, the bike that "select" keeps.
        Currentlives = CurrentBike == 0 ? 2 : CurrentBike == 1 ? 4 : 8;
        Currentlives += ReusableLives;
        AdsManager.Instance.ShowInterstitial();
		
}

    /// <summary>
    /// Yields 101 times (step runs from 0 to 100) before starting the async load of "scene", while
    /// the loading panel is shown.
    /// </summary>
    IEnumerator demoscene()
    {
        // WaitForSeconds(0) still yields each time, so the loop spans about 101 frames;
        // LoadLevelAsync by name needs "scene" listed in the build settings.
        int step = 0;
        while (step <= 100)
        {

            yield return new WaitForSeconds(0f);
            step++;

        }

        Application.LoadLevelAsync("scene");

    }

public GameObject particless;
public GameObject parttpoint;
public GameObject[] ControlImage;
/// <summary>
/// True when the saved "control" string is "true"; toggled by the "control" button.
/// </summary>
bool isControl;
/// <summary>
/// managing back button operations
/// </summary>
	void BackPressOperations()
	{
        Bgsoundscript.Instance.clicksoundplay();
		// Panels are checked in a fixed order and only the first active one is acted on. Back from
		// the main panel opens the quit panel, and back from the store returns to level selection.
		// With no listed panel active, only the click sound plays.
		if(NewGamePanel.activeSelf)
        {
            NewGamePanel.SetActive(false);
            QuitPanel.SetActive(true);
            bikedemoonoff.SetActive(false);
        }

        else if(garagePanel.activeSelf)
        {
            garagePanel.SetActive(false);
            bikestore.SetActive(false);
            NewGamePanel.SetActive(true);
            bikedemoonoff.SetActive(true);
        }

        else if(LevelSelctionPanel.activeSelf)
        {
            LevelSelctionPanel.SetActive(false);
            NewGamePanel.SetActive(true);
            bikedemoonoff.SetActive(true);
            backText.text = "MAIN MENU";
        }

        else if(StoreUpgradePanel.activeSelf)
        {
            StoreUpgradePanel.SetActive(false);
            LevelSelctionPanel.SetActive(true);
            backText.text = "LEVELS";
        }

        else if(QuitPanel.activeSelf)
        {
            QuitPanel.SetActive(false);
            NewGamePanel.SetActive(true);
            bikedemoonoff.SetActive(true);
        }

        else if(settingPanel.activeSelf)
        {
            settingPanel.SetActive(false);
            NewGamePanel.SetActive(true);
            bikedemoonoff.SetActive(true);
        }


    }

   
    /// <summary>
    /// printing certain hints on the Ui Screen
    /// </summary>
    IEnumerator hints()
    {
        // Shows a random entry of temp every 3 seconds, and entries can repeat; the loop never
        // ends by itself and stops only with the coroutine's owner.
        while (true)
        {
            int i = UnityEngine.Random.Range(0, temp.Length);
            hintsText.text = temp[i];
            yield return new WaitForSeconds(3);
            i = UnityEngine.Random.Range(0, temp.Length);
            hintsText.text = temp[i];
        }
      
    }

    /// <summary>
    /// Cache filled by the Instance getter.
    /// </summary>
    private static MainMenu instance;
    public string[] temp;
    /// <summary>
    /// The order here sets each bike's index and so its price, index * 5000.
    /// </summary>
    public GameObject[] Bikes;
    /// <summary>
    /// The bike being browsed; it starts at the saved bike and wraps within Bikes.
    /// </summary>
    private int bikeIndex;
    public static bool isAcceleormeter;

}
