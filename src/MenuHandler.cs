/*
 * Drives the main menu scene. It shows one of four pages (title menu, settings, store or level
 * selection) by activating the page root, enabling overlay images and texts, and scaling widgets
 * in or out with iTween tweens, and it records the open page in stateMenu so Escape can return to
 * the title. Awake applies the saved sound setting and caches two music sources found by name.
 * Start hides every page, seeds default progress keys in PlayerPrefs, then opens the title, level
 * selection or store according to static flags in StaticVariables. Sound is persisted as a "Sound"
 * PlayerPrefs string and mirrored to AudioListener.volume and the sound button sprite.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// One component owns every menu page and the transitions between them; other scripts can reach the
/// active instance through static_menuHandler, and LevelSelectionManager.static_levelmgr must be
/// set before Start, GameTitle or LevelSelectionUI run.
/// </summary>
public class MenuHandler : MonoBehaviour
{
    
    //scripts
    public UIparent script_menuUI;
    /// <summary>
    /// Together with script_menuUI, one UIparent per page: each page method calls MoveInGUI on the
    /// page it opens and MoveOutGUI on the page it leaves, while GameTitle calls MoveOutGUI on the
    /// settings, store and level helpers.
    /// </summary>
    public UIparent script_settingsUI;
    public UIparent script_storeUI;
    public UIparent scriptLevelUI;

    /// <summary>
    /// Root objects of the four pages. Start deactivates all four, each page method activates its
    /// own, and GameTitle turns the others off through DisablePage after 0.25 s so their closing
    /// tweens can play first.
    /// </summary>
    public GameObject LevelSelection_Page;
    public GameObject Store_Page;
    public GameObject Menu_Page;
    public GameObject Setting_Page;



    //main Menu
    public GameObject btn_playGame;
    /// <summary>
    /// The title is collapsed to zero scale in 0.1 s whenever another page opens, and GameTitle
    /// moves it back to local (272, 235) and regrows it.
    /// </summary>
    public GameObject gameTitle;
    public GameObject btn_store;
    public GameObject btn_settings;
    public GameObject btn_moreGames_Menu;
    public GameObject btn_achiev;
    public GameObject btn_lb;
    /// <summary>
    /// Hidden by Start and GameTitle; enabled only one second after the settings page opens, by
    /// IntegerShow.
    /// </summary>
    public Image integer;

    //settings
    public Image Settings;
    public Image Panel_Sett;
    public Image up_panel2;
    public Image up_strip2;
    public Image down_strip2;
    public Image BlackPanel_Sett;
    public GameObject btn_moreGames;
    public GameObject btn_home;
    public GameObject btn_sound;
    public Image sterring;
    public Image joystick;
    public Text sterring_Text;
    public Text joystick_Text;
    public Text Changecontrl_Text;
	/// <summary>
	/// Filled in Start with fixed anchored positions: home corner (-293, 94) and centre (-160, 94),
	/// more-games corner (299, 94) and centre (140, 94).
	/// </summary>
	Vector2 mv_moreGameCentre;
	Vector2 mv_moreGameCorner;
	Vector2 mv_HomeCentre;
	Vector2 mv_HomeCorner;

    //Store
    public Image storeTitle;
    public Image Panel_store;
    public Image up_panel1;
    public Image up_strip1;
    public Image down_strip1;

    /// <summary>
    /// Store widgets. Store grows them with staggered spring tweens (0.8 scale, 0.83 for Alltrucks
    /// and Alllevels), and GameTitle shrinks every one of them to zero over 0.5 s.
    /// </summary>
    public GameObject Alltrucks;
    public GameObject Alllevels;
    public GameObject BuyLevels;
    public GameObject BuyTrucks;
    public GameObject Onek_Cash;
    public GameObject fivk_Cash;
    public GameObject tenk_Cash;
    public GameObject twenk_Cash;
    public GameObject fifk_Cash;
    public GameObject Buy1k;
    public GameObject Buy5k;
    public GameObject Buy10k;
    public GameObject Buy20k;
    public GameObject Buy50k;
    public Text UnlockTrucks_Text;
    public Text UnlockLevels_Text;
    public GameObject Store_Home;
    public GameObject Store_Mg;

    //level Selection	
    public Image levelTitle;
    public GameObject mg_map;
    public GameObject up_panel;
    public GameObject up_strip;
    public GameObject down_strip;
    /// <summary>
    /// Eighteen level buttons; GameTitle collapses all of them at once with zero-duration scale
    /// tweens.
    /// </summary>
    public GameObject mg_lvl1;
    public GameObject mg_lvl2;
    public GameObject mg_lvl3;
    public GameObject mg_lvl4;
    public GameObject mg_lvl5;
    public GameObject mg_lvl6;
    public GameObject mg_lvl7;
    public GameObject mg_lvl8;
    public GameObject mg_lvl9;
    public GameObject mg_lvl10;
    public GameObject mg_lvl11;
    public GameObject mg_lvl12;
    public GameObject mg_lvl13;
    public GameObject mg_lvl14;
    public GameObject mg_lvl15;
    public GameObject mg_lvl16;
    public GameObject mg_lvl17;
    public GameObject mg_lvl18;
    public GameObject btn_Back;

    /// <summary>
    /// Home and more-games buttons of the level page; LevelSelectionUI grows them after 1 s and
    /// GameTitle shrinks them to zero.
    /// </summary>
    public GameObject LS_Home;
    public GameObject LS_Mg;

	//Sizers
	public RectTransform mrect_MoreGames;
	/// <summary>
	/// Together with mrect_MoreGames, reassigned in Start from the settings page's more-games and
	/// home buttons, so any Inspector value is replaced.
	/// </summary>
	public RectTransform mrect_Home;

    //Other Var
    public EnumClass.MenuState stateMenu;
    /// <summary>
    /// Menu camera, switched on by TutorialDone and off in Start when neither tutorial flag reports
    /// completion.
    /// </summary>
    public GameObject mg_menuCamera;

    /// <summary>
    /// Background music sources, looked up by object name in Awake. GameTitle restarts Menu_BG and
    /// fades it to 0.7 while fading LS_BG to 0; LevelSelectionUI does the reverse.
    /// </summary>
    AudioSource Menu_BG;
    AudioSource LS_BG;

    //Sound
    #region 
	public Sprite[] OnOff_Btns;
	public Image Btn_Sound;
    #endregion
    //others
    public static bool From_TS;
    /// <summary>
    /// Scroll content of the store and level pages. GameTitle and Store reset the store content to
    /// x 3000.75, and LevelSelectionUI positions the level content from saved city progress.
    /// </summary>
    public GameObject Store_ViewPort;
    public GameObject LS_ViewPort;

    /// <summary>
    /// Refers to the first enabled instance. OnEnable keeps an existing reference and OnDisable
    /// clears it only when it still refers to this one, so a second enabled instance never replaces
    /// the first.
    /// </summary>
    public static MenuHandler static_menuHandler = null;
    //OnEnable
    public void OnEnable()
    {
        if (static_menuHandler == null) static_menuHandler = this;
    }
    //OnDisable
    public void OnDisable()
    {
        if (static_menuHandler == this) static_menuHandler = null;
    }
    /// <summary>
    /// Runs before Start, so the listener volume and the sound sprite are correct before any page
    /// shows. The music objects must exist under exactly these names, otherwise Find returns null
    /// and the GetComponent call throws.
    /// </summary>
    void Awake()
    {
        FirstTimeSoundOn();
        CheckSound();
        Menu_BG = GameObject.Find("Menu_BG").GetComponent<AudioSource>();
        LS_BG = GameObject.Find("LS_BG").GetComponent<AudioSource>();
        // The Unity object truth test skips the call when gameConfigs.mee is missing or destroyed;
        // otherwise the menu page action is sent with both extra arguments zero.
        if(gameConfigs.mee)
        {
            gameConfigs.mee.runActions(gameConfigs.MENU_page, 0, 0);
        }
    }
    /// <summary>
    /// GetInt returns 0 for an absent key, so on the first run sound is stored as "On" and the
    /// check flag is set to 1; later runs skip this block and keep the player's choice.
    /// </summary>
    void FirstTimeSoundOn()
    {
        if (PlayerPrefs.GetInt("OneTimeSoundCheck") == 0)
        {
            Debug.Log("SoundOn");
            PlayerPrefs.SetString("Sound","On");
            PlayerPrefs.SetInt("OneTimeSoundCheck",1);
            AudioListener.volume = 1;
        }
    }
    /// <summary>
    /// Any stored value other than "On", including an absent key, mutes the listener and shows
    /// sprite 1; "On" restores volume 1 and sprite 0.
    /// </summary>
    void CheckSound()
    {
        if (PlayerPrefs.GetString("Sound") !="On")
        {
            AudioListener.volume = 0;
           
            Btn_Sound.sprite = OnOff_Btns[1];

        }
        else
        {
            AudioListener.volume = 1;
       
            Btn_Sound.sprite = OnOff_Btns[0];
        }

    }
    /// <summary>
    /// Flips the stored setting and applies it at once. Like CheckSound it treats anything but "On"
    /// as off, so from stored "On" the result is sprite 1, volume 0 and "Off", and from an unset
    /// key the result is sprite 0, volume 1 and "On".
    /// </summary>
    public void SwitchSound()
    {
        if (PlayerPrefs.GetString("Sound") != "On")
        {
            Btn_Sound.sprite = OnOff_Btns[0];
            PlayerPrefs.SetString("Sound", "On");
            AudioListener.volume = 1;
        }
        else
        {
            Btn_Sound.sprite = OnOff_Btns[1];
            AudioListener.volume = 0;
            PlayerPrefs.SetString("Sound", "Off");
        }
    }
    #region other methods
    /// <summary>
    /// Runs after Awake, so Menu_BG and LS_BG are already cached when GameTitle or LevelSelectionUI
    /// use them below.
    /// </summary>
    void Start()
    {
        //deactivate pages

        Setting_Page.SetActive(false);
        // All four pages start inactive; the branch below reactivates whichever page should be
        // shown first.
        Store_Page.SetActive(false);
        LevelSelection_Page.SetActive(false);
        Menu_Page.SetActive(false); 
        //Disable necessary
        integer.enabled = false;
        // Overlay images and texts start hidden, so none of them shows before its page method
        // enables it.
        Panel_Sett.enabled = false;
        BlackPanel_Sett.enabled = false;
        sterring.enabled = false;
        joystick.enabled = false;
        sterring_Text.enabled = false;
        joystick_Text.enabled = false;
        Settings.enabled = false;
        storeTitle.enabled = false;
        Panel_store.enabled = false;
        UnlockTrucks_Text.enabled = false;
        UnlockLevels_Text.enabled = false;
        levelTitle.enabled = false;
       

        // Progress keys get their defaults before anything reads prefs_cityLvl. The tutorial key
        // is then written as "true", so the check below always takes its first branch.
        PlayerPrefsStart();
        PlayerPrefs.SetString(GameSaveData.prefs_tutDone, "true");

        
	    if (StaticVariables.sv_tutorialDone==true ||PlayerPrefs.GetString(GameSaveData.prefs_tutDone)=="true") {
		    // sv_goToLvl asks to open level selection straight away; it is cleared once used so
		    // that later menu loads start at the title.
		    if(StaticVariables.sv_goToLvl==false)
            {
                TutorialDone();
                GameTitle();
            }
            else
            {
                TutorialDone();
                StaticVariables.sv_goToLvl=false;
                LevelSelectionUI();
            }
	    } else {
            mg_menuCamera.SetActive(false);
	    }
	    
	    // A store request from another scene. Because GameTitle has already run with From_TS still
	    // false, the title is built first, then the store opens over it, and From_TS makes the
	    // next GameTitle call load Garage_Select instead.
	    if(StaticVariables.sv_goToStore==true)
        {
            From_TS = true;
            Store();
            StaticVariables.sv_goToStore = false;
	    }
        //About code
		mrect_MoreGames=btn_moreGames.GetComponent<RectTransform>();
		mrect_Home=btn_home.GetComponent<RectTransform>();

		mv_HomeCorner=new Vector2(-293, 94);
		mv_moreGameCorner = new Vector2(299, 94);

		mv_HomeCentre=new Vector2(-160, 94);
		mv_moreGameCentre=new Vector2(140, 94);
		// LockCheck on the level manager runs once, after the first page has been opened.
		LevelSelectionManager.static_levelmgr.LockCheck();

    }
    #endregion
    void Update()
    {
        
        // Escape from the theme, level selection, store and settings pages goes back to the title.
        // On the Main state it does nothing.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (stateMenu == EnumClass.MenuState.ThemePage)
            {
                GameTitle();
            }
            else if (stateMenu == EnumClass.MenuState.levelSelectionPage)
            {
                GameTitle();
            }
            else if (stateMenu == EnumClass.MenuState.StorePage)
            {
                GameTitle();
            }
            else if (stateMenu == EnumClass.MenuState.SettingsPage)
            {
                GameTitle();
            }
        }
    }
    #region PlayMethod
    /// <summary>
    /// Collapses every main menu widget to zero scale (title in 0.1 s, buttons in 0.21 to 0.25 s)
    /// and deactivates Menu_Page after 0.25 s, so the tweens can play before the page disappears.
    /// </summary>
    public void RemovePlay()
    {
        //main menu
        //btn play
		iTween.ScaleTo((btn_playGame), iTween.Hash("x",0, "y", 0, "time", 0.21f, "delay", 0, "easetype", iTween.EaseType.linear,"islocal",true));
        //title
		iTween.ScaleTo((gameTitle), iTween.Hash("x",0, "y", 0, "z", 0,"time", 0.1f, "delay", 0, "easetype", iTween.EaseType.linear,"islocal",true));
        //btn store
		iTween.ScaleTo((btn_store), iTween.Hash("x",0, "y", 0, "time", 0.25f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutElastic,"islocal",true));
        //btn setting
		iTween.ScaleTo((btn_settings), iTween.Hash("x",0, "y", 0, "time", 0.21f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic,"islocal",true));
        //btn moregame
		iTween.ScaleTo((btn_moreGames_Menu), iTween.Hash("x",0, "y", 0, "time", 0.21f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic,"islocal",true));
        //btn awards
		iTween.ScaleTo((btn_achiev), iTween.Hash("x",0, "y", 0, "time", 0.21f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic,"islocal",true));
        //btn leaderboard
		iTween.ScaleTo((btn_lb), iTween.Hash("x",0, "y", 0, "time", 0.21f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic,"islocal",true));


        StartCoroutine(DisablePage(0.25f, Menu_Page));

    }
	/// <summary>
	/// Waits the given seconds, then deactivates the object; the coroutine belongs to this
	/// component, so it stops if this GameObject is deactivated before the delay ends.
	/// </summary>
	IEnumerator DisablePage(float delay, GameObject Obj)
    {
        yield return new WaitForSeconds(delay);
        Obj.gameObject.SetActive(false);
    }
	/// <summary>
	/// Only turns on the menu camera; Start and TutorialComplete reach the title through this
	/// state.
	/// </summary>
	public void TutorialDone() {
        mg_menuCamera.SetActive(true);
	}
    /// <summary>
    /// Returns to the title from any page. Without From_TS it activates Menu_Page, schedules any
    /// still-active page for deactivation, hides every settings, store and level widget, restores
    /// the title, calls MenuUI and swaps the music. With From_TS it loads the Loading scene
    /// targeting Garage_Select and clears the flag instead.
    /// </summary>
    public void GameTitle()
    {
        if (From_TS != true)
        {
            // The store content is placed by world position here before the pages close, at
            // (3000.75, 300, 0).
            Store_ViewPort.transform.position = new Vector3(3000.75f, 300, 0);
            Menu_Page.SetActive(true); 
            // Each page is checked for null before activeSelf is read, and only pages still active
            // get the 0.25 s delayed deactivation, so an inactive page is left alone.
            if(Setting_Page!=null)
            if (Setting_Page.activeSelf==true)
            StartCoroutine(DisablePage(0.25f, Setting_Page));
            if(Store_Page!=null)
            if (Store_Page.activeSelf == true)
            StartCoroutine(DisablePage(0.25f, Store_Page));
            if(LevelSelection_Page!=null)
            if (LevelSelection_Page.activeSelf == true)
            StartCoroutine(DisablePage(0.25f, LevelSelection_Page));

            // The level manager clears its pointers before the level page is torn down.
            LevelSelectionManager.static_levelmgr.RemovePointers();
            //settings
            integer.enabled = false;
            Panel_Sett.enabled = false;
            BlackPanel_Sett.enabled = false;
            sterring.enabled = false;
            joystick.enabled = false;
            sterring_Text.enabled = false;
            joystick_Text.enabled = false;
            Changecontrl_Text.enabled = false;
            Settings.enabled = false;
            script_settingsUI.MoveOutGUI();
            script_settingsUI.MoveOutGUI();
            //settings again
            iTween.ScaleTo((btn_moreGames), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
            iTween.ScaleTo((btn_home), iTween.Hash("x", 0, "y", 0, "time", 0.3f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
            iTween.ScaleTo((btn_sound), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
            iTween.ScaleTo((down_strip2.gameObject), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
            iTween.ScaleTo((up_strip2.gameObject), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));


            iTween.ScaleTo((up_panel2.gameObject), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));

            //store

            storeTitle.enabled = false;
            Panel_store.enabled = false;
            UnlockTrucks_Text.enabled = false;
            UnlockLevels_Text.enabled = false;
            script_storeUI.MoveOutGUI();


            // Every store item shrinks to zero over 0.5 s, matching the widgets Store grows.
            iTween.ScaleTo((Onek_Cash), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
            iTween.ScaleTo((fivk_Cash), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
            iTween.ScaleTo((tenk_Cash), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
            iTween.ScaleTo((twenk_Cash), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
            iTween.ScaleTo((fifk_Cash), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));

            iTween.ScaleTo((BuyLevels), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
            iTween.ScaleTo((BuyTrucks), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
            iTween.ScaleTo((Buy1k), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
            iTween.ScaleTo((Buy5k), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
            iTween.ScaleTo((Buy10k), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
            iTween.ScaleTo((Buy20k), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
            iTween.ScaleTo((Buy50k), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
            iTween.ScaleTo((Alltrucks), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
            iTween.ScaleTo((Alllevels), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));

            iTween.ScaleTo((down_strip1.gameObject), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
            iTween.ScaleTo((up_strip1.gameObject), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));


            iTween.ScaleTo((up_panel1.gameObject), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));


            // The title returns: moved to local (272, 235) over 0.8 s, then after 0.5 s scaled to
            // (1.2, 1.2, 0.77) and faded to full alpha, by which time the 0.1 s collapse issued by
            // the other pages has long finished.
            iTween.MoveTo((gameTitle), iTween.Hash("x", 272, "y", 235, "z", 0, "time", 0.8f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
            iTween.ScaleTo((gameTitle), iTween.Hash("x", 1.2, "y", 1.2, "z", 0.77, "time", 0.5f, "delay", 0.5f, "easetype", iTween.EaseType.spring, "islocal", true));
            iTween.FadeTo((gameTitle), iTween.Hash("alpha", 1, "time", 0.5f, "delay", 0.5f, "easetype", iTween.EaseType.spring, "islocal", true));

            //levelSelection	
            levelTitle.enabled = false;
            scriptLevelUI.MoveOutGUI();
            // Level buttons use zero duration, so they vanish at once instead of animating.
            iTween.ScaleTo((mg_lvl1), iTween.Hash("x", 0, "y", 0, "time", 0f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
            iTween.ScaleTo((mg_lvl2), iTween.Hash("x", 0, "y", 0, "time", 0f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
            iTween.ScaleTo((mg_lvl3), iTween.Hash("x", 0, "y", 0, "time", 0f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));			
            iTween.ScaleTo((mg_lvl4), iTween.Hash("x", 0, "y", 0, "time", 0f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
		    iTween.ScaleTo((mg_lvl5), iTween.Hash("x",0, "y", 0, "time", 0f, "delay", 0, "easetype", iTween.EaseType.spring,"islocal",true));   
		    iTween.ScaleTo((mg_lvl6), iTween.Hash("x",0, "y", 0, "time", 0f,"delay",0,"easetype", iTween.EaseType.spring,"islocal",true));   	
		    iTween.ScaleTo((mg_lvl7), iTween.Hash("x",0, "y", 0, "time", 0f,"delay",0,"easetype", iTween.EaseType.spring,"islocal",true));   
		    iTween.ScaleTo((mg_lvl8), iTween.Hash("x",0, "y", 0, "time", 0f,"delay",0,"easetype", iTween.EaseType.spring,"islocal",true));   	
		    iTween.ScaleTo((mg_lvl9), iTween.Hash("x",0, "y", 0, "time", 0f,"delay",0,"easetype", iTween.EaseType.spring,"islocal",true));   
		    iTween.ScaleTo((mg_lvl10), iTween.Hash("x",0, "y", 0, "time", 0f,"delay",0,"easetype", iTween.EaseType.spring,"islocal",true));   
		    iTween.ScaleTo((mg_lvl11), iTween.Hash("x",0, "y", 0, "time", 0f,"delay",0,"easetype", iTween.EaseType.spring,"islocal",true));   	
		    iTween.ScaleTo((mg_lvl12), iTween.Hash("x",0, "y", 0, "time", 0f,"delay",0,"easetype", iTween.EaseType.spring,"islocal",true));   	
		    iTween.ScaleTo((mg_lvl13), iTween.Hash("x",0, "y", 0, "time", 0f,"delay",0,"easetype", iTween.EaseType.spring,"islocal",true));   
		    iTween.ScaleTo((mg_lvl14), iTween.Hash("x",0, "y", 0, "time", 0f,"delay",0,"easetype", iTween.EaseType.spring,"islocal",true));   
		    iTween.ScaleTo((mg_lvl15), iTween.Hash("x",0, "y", 0, "time", 0f,"delay",0,"easetype", iTween.EaseType.spring,"islocal",true));   
		    iTween.ScaleTo((mg_lvl16), iTween.Hash("x",0, "y", 0, "time", 0f,"delay",0,"easetype", iTween.EaseType.spring,"islocal",true));   
		    iTween.ScaleTo((mg_lvl17), iTween.Hash("x",0, "y", 0, "time", 0f,"delay",0,"easetype", iTween.EaseType.spring,"islocal",true));   
		    iTween.ScaleTo((mg_lvl18), iTween.Hash("x",0, "y", 0, "time", 0f,"delay",0,"easetype", iTween.EaseType.spring,"islocal",true));   

            // The map, strips and top panel of the level page shrink over 0.5 s, while the back
            // button goes instantly.
            iTween.ScaleTo((mg_map), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
            iTween.ScaleTo((btn_Back), iTween.Hash("x", 0, "y", 0, "time", 0f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));

            iTween.ScaleTo((down_strip.gameObject), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
            iTween.ScaleTo((up_strip.gameObject), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));


            iTween.ScaleTo((up_panel.gameObject), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));

            // MenuUI runs after every page is torn down, so the menu buttons' delayed grow-in
            // starts from this point and stateMenu ends as Main.
            MenuUI();

            //addded Sounfd
            Menu_BG.Play();
            // Menu music restarts from Play and rises to 0.7 over 2.5 s after a 0.3 s delay, while
            // level music falls to 0 over 0.5 s; LevelSelectionUI mirrors this pair of fades.
            iTween.AudioTo(Menu_BG.gameObject, iTween.Hash("audiosource", Menu_BG, "volume", 0.7f, "time", 2.5f, "delay", 0.3f));
            iTween.AudioTo(LS_BG.gameObject, iTween.Hash("audiosource", LS_BG, "volume", 0f, "time", 0.5f));
            iTween.ScaleTo((LS_Home.gameObject), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
            iTween.ScaleTo((LS_Mg.gameObject), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
            iTween.ScaleTo((Store_Home.gameObject), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
            iTween.ScaleTo((Store_Mg.gameObject), iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
        }
        else
        {
            // The target scene is passed through a static string before the Loading scene is
            // requested; From_TS is cleared here so the following title call behaves normally.
            StaticVariables.sv_LoadScene = "Garage_Select";
            Application.LoadLevel("Loading");
            From_TS = false;
        }
    }
    /// <summary>
    /// Brings the main menu back. The UIparent moves in and each button grows over 1.2 s after a
    /// staggered delay from 1 s (more games) to 2.7 s (leaderboard), so the last one finishes 3.9 s
    /// after the call.
    /// </summary>
    public void MenuUI()
    {
        script_menuUI.MoveInGUI();
        iTween.ScaleTo((btn_playGame), iTween.Hash("x", 1, "y", 1, "time", 1.2f, "delay", 2, "easetype", iTween.EaseType.easeOutElastic, "islocal", true));
        iTween.ScaleTo((btn_store), iTween.Hash("x", 1, "y", 1, "time", 1.2f, "delay", 1.6, "easetype", iTween.EaseType.easeOutElastic, "islocal", true));
        iTween.ScaleTo((btn_settings), iTween.Hash("x", 1, "y", 1, "time", 1.2f, "delay", 1.3, "easetype", iTween.EaseType.easeOutElastic, "islocal", true));
        iTween.ScaleTo((btn_moreGames_Menu), iTween.Hash("x", 1, "y", 1, "time", 1.2f, "delay", 1, "easetype", iTween.EaseType.easeOutElastic, "islocal", true));
        iTween.ScaleTo((btn_achiev), iTween.Hash("x", 1, "y", 1, "time", 1.2f, "delay", 2.5, "easetype", iTween.EaseType.easeOutElastic, "islocal", true));
        iTween.ScaleTo((btn_lb), iTween.Hash("x", 1, "y", 1, "time", 1.2f, "delay", 2.7, "easetype", iTween.EaseType.easeOutElastic, "islocal", true));

        // The state changes immediately, not when the tweens end, so Escape does nothing from this
        // point on.
        stateMenu = EnumClass.MenuState.Main;
    }

    public void RemoveMenuUI()
    {
    }
    #endregion
    #region SettingsMethod
    /// <summary>
    /// Opens settings. It activates the page, removes the main menu through RemovePlay, grows the
    /// title, panel and strips at once, grows the home, sound and more-games buttons after 1, 1.2
    /// and 1.5 s, enables the control images and texts, and starts IntegerShow.
    /// </summary>
    public void SettingsMenu()
    {
        //show setting page
        Setting_Page.SetActive(true);

        //remove title
		iTween.ScaleTo((gameTitle), iTween.Hash("x",0, "y", 0, "z", 0,"time", 0.1f, "delay", 0, "easetype", iTween.EaseType.linear,"islocal",true));

        // RemovePlay also schedules Menu_Page to go off after 0.25 s; the settings page stays
        // active because it is a separate root.
        RemovePlay();

        BlackPanel_Sett.enabled = true;

		iTween.ScaleTo((btn_home), iTween.Hash("x",1, "y", 1, "time", 0.5f, "delay", 1, "easetype", iTween.EaseType.spring,"islocal",true));
		iTween.ScaleTo((btn_sound), iTween.Hash("x",1, "y", 1, "time", 0.5f, "delay", 1.2, "easetype", iTween.EaseType.spring,"islocal",true));
		iTween.ScaleTo((btn_moreGames), iTween.Hash("x",1, "y", 1, "time", 0.5f, "delay", 1.5, "easetype", iTween.EaseType.spring,"islocal",true));

		iTween.ScaleTo((Settings.gameObject), iTween.Hash("x",1, "y",1, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring,"islocal", true));    

		iTween.ScaleTo((Panel_Sett.gameObject), iTween.Hash("x",1, "y",1, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring,"islocal", true));    
		iTween.ScaleTo((up_panel2.gameObject), iTween.Hash("x",1, "y",1, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring,"islocal", true));
        iTween.ScaleTo((up_strip2.gameObject), iTween.Hash("x",1, "y",1, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring,"islocal", true));
        iTween.ScaleTo((down_strip2.gameObject), iTween.Hash("x",1, "y",1, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring,"islocal", true));




        Panel_Sett.enabled = true;
        Settings.enabled = true;
 
        sterring.enabled = true;
        joystick.enabled = true;
        sterring_Text.enabled = true;
        joystick_Text.enabled = true;
        Changecontrl_Text.enabled = true;
        // Menu UI moves out before the settings UI moves in, and the state is set last so Escape
        // returns to the title.
        script_menuUI.MoveOutGUI();
        script_settingsUI.MoveInGUI();
        StartCoroutine(IntegerShow(1f));
        stateMenu = EnumClass.MenuState.SettingsPage;
    }
    /// <summary>
    /// After the delay, enables the integer image and enables BlackPanel_Sett again alongside it.
    /// </summary>
    IEnumerator IntegerShow(float _delay)
    {
        yield return new WaitForSeconds(_delay);
        integer.enabled = true;
        BlackPanel_Sett.enabled = true;
    }
    #endregion
    #region StoreMothod
    /// <summary>
    /// Opens the store. The level page goes off and the store page on, the main menu is removed,
    /// the title collapses, the panel and strips grow at once, and the items grow with staggered
    /// delays up to 1 s.
    /// </summary>
    public void Store()
    {
       
        LevelSelection_Page.SetActive(false);
        Store_Page.SetActive(true);
        RemovePlay();
        script_menuUI.MoveOutGUI();
        script_storeUI.MoveInGUI();
        //remove title
		iTween.ScaleTo((gameTitle), iTween.Hash("x",0, "y", 0, "z", 0,"time", 0.1f, "delay", 0, "easetype", iTween.EaseType.linear,"islocal",true));

	    
		iTween.ScaleTo((Panel_store.gameObject), iTween.Hash("x",1, "y", 1, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring,"islocal",true));
		iTween.ScaleTo((storeTitle.gameObject), iTween.Hash("x",1, "y", 1, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring,"islocal",true));
			
		iTween.ScaleTo((Store_Home), iTween.Hash("x",1, "y", 1, "time", 0.5f, "delay", 1, "easetype", iTween.EaseType.spring,"islocal",true));
		iTween.ScaleTo((Store_Mg), iTween.Hash("x",1, "y", 1, "time", 0.5f, "delay", 1, "easetype", iTween.EaseType.spring,"islocal",true));
	    	
		// Cash offers grow to 0.8 with delays from 0.1 to 0.4 s; Alltrucks and Alllevels follow at
		// 0.83 after 0.5 s.
		iTween.ScaleTo((Onek_Cash), iTween.Hash("x",0.8f, "y", 0.8f, "time", 0.5f, "delay", 0.1, "easetype", iTween.EaseType.spring,"islocal",true));
		iTween.ScaleTo((fivk_Cash), iTween.Hash("x",0.8f, "y", 0.8f, "time", 0.5f, "delay", 0.2, "easetype", iTween.EaseType.spring,"islocal",true));
		iTween.ScaleTo((tenk_Cash), iTween.Hash("x",0.8f, "y", 0.8f, "time", 0.5f, "delay", 0.3, "easetype", iTween.EaseType.spring,"islocal",true));
		iTween.ScaleTo((twenk_Cash), iTween.Hash("x",0.8f, "y", 0.8f, "time", 0.5f, "delay", 0.35, "easetype", iTween.EaseType.spring,"islocal",true));
		iTween.ScaleTo((fifk_Cash), iTween.Hash("x",0.8f, "y", 0.8f, "time", 0.5f, "delay", 0.4, "easetype", iTween.EaseType.spring,"islocal",true));
        iTween.ScaleTo((Alltrucks), iTween.Hash("x", 0.83f, "y", 0.83f, "time", 0.5f, "delay", 0.5, "easetype", iTween.EaseType.spring, "islocal", true));
        iTween.ScaleTo((Alllevels), iTween.Hash("x", 0.83f, "y", 0.83f, "time", 0.5f, "delay", 0.5, "easetype", iTween.EaseType.spring, "islocal", true));


	    
		// Buy buttons follow the same stagger from 0.2 to 0.5 s, and the level and truck packs
		// appear last at 1 s.
		iTween.ScaleTo((BuyLevels), iTween.Hash("x",0.8f, "y", 0.8f, "time", 0.5f, "delay", 1, "easetype", iTween.EaseType.spring,"islocal",true));
		iTween.ScaleTo((BuyTrucks), iTween.Hash("x",0.8f, "y", 0.8f, "time", 0.5f, "delay", 1, "easetype", iTween.EaseType.spring,"islocal",true));
		iTween.ScaleTo((Buy1k), iTween.Hash("x",0.8f, "y", 0.8f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.spring,"islocal",true));
		iTween.ScaleTo((Buy5k), iTween.Hash("x",0.8f, "y", 0.8f, "time", 0.5f, "delay", 0.3f, "easetype", iTween.EaseType.spring,"islocal",true));
		iTween.ScaleTo((Buy10k), iTween.Hash("x",0.8f, "y", 0.8f, "time", 0.5f, "delay", 0.4f, "easetype", iTween.EaseType.spring,"islocal",true));
		iTween.ScaleTo((Buy20k), iTween.Hash("x",0.8f, "y", 0.8f, "time", 0.5f, "delay", 0.45f, "easetype", iTween.EaseType.spring,"islocal",true));
		iTween.ScaleTo((Buy50k), iTween.Hash("x",0.8f, "y", 0.8f, "time", 0.5f, "delay", 0.5f, "easetype", iTween.EaseType.spring,"islocal",true));

	    
		iTween.ScaleTo((up_panel1.gameObject), iTween.Hash("x",1, "y",1, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring,"islocal", true));    
		iTween.ScaleTo((up_strip1.gameObject), iTween.Hash("x",1, "y",1, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring,"islocal", true));    
		iTween.ScaleTo((down_strip1.gameObject), iTween.Hash("x",1, "y",1, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.spring,"islocal", true));    
	    
		storeTitle.enabled = true;
		Panel_store.enabled = true;	
		UnlockTrucks_Text.enabled = true;
		UnlockLevels_Text.enabled = true;

        StartCoroutine(StoreDelay(1f));

	    stateMenu = EnumClass.MenuState.StorePage;
        // Invoke finds TouchCondition by its string name five seconds later, so renaming that
        // method needs this literal changed too.
        Invoke("TouchCondition", 5);
        // Unlike GameTitle, the store content is reset here through its local position, at x
        // 3000.75.
        Store_ViewPort.transform.localPosition = new Vector3(3000.75f, 0, 0);

    }
    IEnumerator StoreDelay(float _delay)
    {
        yield return new WaitForSeconds(_delay);

    }
    #endregion
    #region LevelSelectionmethod

    /// <summary>
    /// The play button path picks the City theme and opens level selection before RemovePlay starts
    /// collapsing the main menu.
    /// </summary>
    public void Play()
    {
        StaticVariables.sv_themeSelected="City"; LevelSelectionUI();
        RemovePlay();
    }
    #endregion
    #region Theme Method
	/// <summary>
	/// Marks the tutorial done in the static flag, so a later Start also treats it as complete,
	/// then shows the title.
	/// </summary>
	public void TutorialComplete() {
	    StaticVariables.sv_tutorialDone=true;
        GameTitle();
    }

    /// <summary>
    /// Maps 1 to Snow, 2 to City and 3 to Desert, each followed by LevelSelectionUI; any other
    /// number leaves the theme unchanged and opens nothing.
    /// </summary>
    public void ThemeSelected(int themeNumber)
    {
        if (themeNumber == 1)
        {
            StaticVariables.sv_themeSelected = "Snow"; LevelSelectionUI();
        }
        else if (themeNumber == 2)
        {
            StaticVariables.sv_themeSelected = "City"; LevelSelectionUI();
        }
        else if (themeNumber == 3)
        {
            StaticVariables.sv_themeSelected = "Desert"; LevelSelectionUI();
        }
    }
    /// <summary>
    /// Opens level selection for the current sv_themeSelected. The store page goes off, the title
    /// collapses, the viewport starts at local x 6518, the level manager sets up the theme, widgets
    /// grow, the music swaps, and finally the viewport is placed from saved city progress.
    /// </summary>
    public void LevelSelectionUI()
    {

        //remove title

        Store_Page.SetActive(false);
        LevelSelection_Page.SetActive(true);
		iTween.ScaleTo((gameTitle), iTween.Hash("x",0, "y", 0, "z", 0,"time", 0.1f, "delay", 0, "easetype", iTween.EaseType.linear,"islocal",true));
		// A zero-duration MoveTo starts the viewport at local (6518, -20); the progress block at
		// the end can override this position.
		iTween.MoveTo((LS_ViewPort), iTween.Hash("x",6518, "y",-20, "time", 0.0f, "delay", 0, "easetype", iTween.EaseType.linear,"islocal",true));

        //show page
		iTween.ScaleTo((levelTitle.gameObject), iTween.Hash("x",1, "y",1, "time", 0f, "delay", 0, "easetype", iTween.EaseType.spring,"islocal", true));    

		// Home and more-games buttons are zeroed instantly here, then regrown after 2.2 s with the
		// back button.
		iTween.ScaleTo((btn_moreGames), iTween.Hash("x",0, "y",0, "time", 0f, "delay", 0, "easetype", iTween.EaseType.spring,"islocal", true));
		iTween.ScaleTo((btn_home), iTween.Hash("x",0, "y",0, "time", 0f, "delay", 0, "easetype", iTween.EaseType.spring,"islocal", true));

        scriptLevelUI.MoveInGUI();


        //move to the initial location/level
		LevelSelectionManager.static_levelmgr.ThemeSelected();
        LevelSelectionManager.static_levelmgr.ThemePointer();

		iTween.ScaleTo((mg_map), iTween.Hash("x",1.4, "y", 1.45, "time", 0.2f, "delay", 0f, "easetype", iTween.EaseType.spring,"islocal",true));
		iTween.ScaleTo((btn_Back), iTween.Hash("x",1, "y", 1, "time", 0.5f, "delay", 2.2, "easetype", iTween.EaseType.spring,"islocal",true));

		iTween.ScaleTo((btn_moreGames), iTween.Hash("x",1, "y",1, "time", 0.5f, "delay", 2.2, "easetype", iTween.EaseType.spring,"islocal", true));
		iTween.ScaleTo((btn_home), iTween.Hash("x",1, "y",1, "time", 0.5f, "delay", 2.2, "easetype", iTween.EaseType.spring,"islocal", true));

		iTween.ScaleTo((up_panel.gameObject), iTween.Hash("x",1, "y",1, "time", 0.3f, "delay", 0f, "easetype", iTween.EaseType.spring,"islocal", true));    
		iTween.ScaleTo((up_strip.gameObject), iTween.Hash("x",1, "y",1, "time", 0.3f, "delay", 0f, "easetype", iTween.EaseType.spring,"islocal", true));    
		iTween.ScaleTo((down_strip.gameObject), iTween.Hash("x",1, "y",1, "time", 0.3f, "delay", 0f, "easetype", iTween.EaseType.spring,"islocal", true));    
		iTween.ScaleTo((LS_Home.gameObject), iTween.Hash("x",1, "y",1, "time", 0.5f, "delay", 1, "easetype", iTween.EaseType.spring, "islocal", true));    
		iTween.ScaleTo((LS_Mg.gameObject), iTween.Hash("x",1, "y",1, "time", 0.5f, "delay", 1, "easetype", iTween.EaseType.spring,"islocal", true));    

		levelTitle.enabled = true;
        StartCoroutine(levelDelay(1f));
		// Counts every opening of the level page in a static counter that survives scene loads.
		StaticVariables.sv_lvlViewed++;
	    if(StaticVariables.sv_lvlViewed%3==0)
        {
	    }
        stateMenu = EnumClass.MenuState.levelSelectionPage;

        //Menu Sound 

        iTween.AudioTo(Menu_BG.gameObject, iTween.Hash("audiosource", Menu_BG, "volume", 0f, "time", 0.5f));
        LS_BG.Play();
        iTween.AudioTo(LS_BG.gameObject, iTween.Hash("audiosource", LS_BG, "volume", 0.7f, "time", 2.5f, "delay", 0.3f));

        //LS->GS
        if (PlayerPrefs.GetInt(GameSaveData.prefs_cityLvl)== 2 || PlayerPrefs.GetInt(GameSaveData.prefs_cityLvl) == 1)
        {
            // Viewport placement by saved city level, in pairs. Each branch issues a zero-duration
            // MoveTo and also sets localPosition directly; for example level 3 or 4 gives a MoveTo
            // to x 6536 and a local x of 5711. A value outside 1 to 18 matches no branch and
            // leaves the earlier x 6518.
            iTween.MoveTo((LS_ViewPort), iTween.Hash("x", 7323, "y", -20, "time", 0.0f, "delay", 0, "easetype", iTween.EaseType.linear, "islocal", true));
            LS_ViewPort.transform.localPosition = new Vector3(6518, -20, 0);
        }

        // The three chains test disjoint pairs, so any saved level from 1 to 18 is matched by
        // exactly one branch.
        if (PlayerPrefs.GetInt(GameSaveData.prefs_cityLvl) == 3 || PlayerPrefs.GetInt(GameSaveData.prefs_cityLvl) == 4)
        {
            iTween.MoveTo((LS_ViewPort), iTween.Hash("x", 6536f, "y", -20, "time", 0.0f, "delay", 0, "easetype", iTween.EaseType.linear, "islocal", true));
            LS_ViewPort.transform.localPosition = new Vector3(5711, -20, 0); 
        }
        else if (PlayerPrefs.GetInt(GameSaveData.prefs_cityLvl) == 5 || PlayerPrefs.GetInt(GameSaveData.prefs_cityLvl) == 6)
        {
            iTween.MoveTo((LS_ViewPort), iTween.Hash("x", 5721f, "y", -20, "time", 0.0f, "delay", 0, "easetype", iTween.EaseType.linear, "islocal", true));
            LS_ViewPort.transform.localPosition = new Vector3(4092, -20, 0);
        }

        if (PlayerPrefs.GetInt(GameSaveData.prefs_cityLvl) == 7 || PlayerPrefs.GetInt(GameSaveData.prefs_cityLvl) == 8)
        {
            iTween.MoveTo((LS_ViewPort), iTween.Hash("x", 4921, "y", -20, "time", 0.0f, "delay", 0, "easetype", iTween.EaseType.linear, "islocal", true));
            LS_ViewPort.transform.localPosition = new Vector3(4104, -20, 0);

        }
        else if (PlayerPrefs.GetInt(GameSaveData.prefs_cityLvl) == 9 || PlayerPrefs.GetInt(GameSaveData.prefs_cityLvl) == 10)
        {
            iTween.MoveTo((LS_ViewPort), iTween.Hash("x", 4108f, "y", -20, "time", 0.0f, "delay", 0, "easetype", iTween.EaseType.linear, "islocal", true));
            LS_ViewPort.transform.localPosition = new Vector3(3313.5f, -20, 0);
        }
        else if (PlayerPrefs.GetInt(GameSaveData.prefs_cityLvl) == 11 || PlayerPrefs.GetInt(GameSaveData.prefs_cityLvl) == 12)
        {
            iTween.MoveTo((LS_ViewPort), iTween.Hash("x", 3318f, "y", -20, "time", 0.0f, "delay", 0, "easetype", iTween.EaseType.linear, "islocal", true));
            LS_ViewPort.transform.localPosition = new Vector3(2515, -20, 0);
        }

        if (PlayerPrefs.GetInt(GameSaveData.prefs_cityLvl) == 13 || PlayerPrefs.GetInt(GameSaveData.prefs_cityLvl) == 14)
        {
            iTween.MoveTo((LS_ViewPort), iTween.Hash("x", 2518f, "y", -20, "time", 0.0f, "delay", 0, "easetype", iTween.EaseType.linear, "islocal", true));
            LS_ViewPort.transform.localPosition = new Vector3(1709, -20, 0);

        }
        else if (PlayerPrefs.GetInt(GameSaveData.prefs_cityLvl) == 15 || PlayerPrefs.GetInt(GameSaveData.prefs_cityLvl) == 16)
        {
            iTween.MoveTo((LS_ViewPort), iTween.Hash("x", 1713.8f, "y", -20, "time", 0.0f, "delay", 0, "easetype", iTween.EaseType.linear, "islocal", true));
            // Levels 15 to 18 all set local x 10920, while their MoveTo targets are 1713.8 for 15
            // and 16 and 950 for 17 and 18.
            LS_ViewPort.transform.localPosition = new Vector3(10920, -20, 0);

        }
        else if (PlayerPrefs.GetInt(GameSaveData.prefs_cityLvl) == 17 || PlayerPrefs.GetInt(GameSaveData.prefs_cityLvl) == 18)
        {
            iTween.MoveTo((LS_ViewPort), iTween.Hash("x", 950f, "y", -20, "time", 0.0f, "delay", 0, "easetype", iTween.EaseType.linear, "islocal", true));
            LS_ViewPort.transform.localPosition = new Vector3(10920, -20, 0);
        }
    }
    /// <summary>
    /// Seeds each progress key (city, snow and desert levels and trucks) with 1 only when the key
    /// is absent, so existing progress is never reset.
    /// </summary>
    public void PlayerPrefsStart()
    {
        if (!PlayerPrefs.HasKey(GameSaveData.prefs_cityLvl))
        {
            PlayerPrefs.SetInt(GameSaveData.prefs_cityLvl, 1);
        }
        if (!PlayerPrefs.HasKey(GameSaveData.prefs_snowLvl))
        {
            PlayerPrefs.SetInt(GameSaveData.prefs_snowLvl, 1);
        }
        if (!PlayerPrefs.HasKey(GameSaveData.prefs_desertLvl))
        {
            PlayerPrefs.SetInt(GameSaveData.prefs_desertLvl, 1);
        }
        if (!PlayerPrefs.HasKey(GameSaveData.prefs_trucks))
        {
            PlayerPrefs.SetInt(GameSaveData.prefs_trucks, 1);
        }
    }
    /// <summary>
    /// Overwrites progress with fixed values: city 18, snow 5, desert 5, trucks 5; city 18 lands in
    /// the 17/18 viewport branch of LevelSelectionUI.
    /// </summary>
    public void UnlockAll()
    {
        PlayerPrefs.SetInt(GameSaveData.prefs_cityLvl, 18);
        PlayerPrefs.SetInt(GameSaveData.prefs_snowLvl, 5);
        PlayerPrefs.SetInt(GameSaveData.prefs_desertLvl, 5);
        PlayerPrefs.SetInt(GameSaveData.prefs_trucks, 5);
    }
    #endregion
	#region GooglePlayServices

    public void SignInAuthentication()
    {
    }


    #endregion

    /// <summary>
    /// Only waits for the given delay; nothing follows the wait.
    /// </summary>
    IEnumerator ThemeDelay(float _delay)
    {
        yield return new WaitForSeconds(_delay);
    }
    /// <summary>
    /// Runs one second after LevelSelectionUI: it enables levelTitle again and calls ThemePointer a
    /// second time, after the level manager's setup in LevelSelectionUI.
    /// </summary>
    IEnumerator levelDelay(float _delay)
    {
        yield return new WaitForSeconds(_delay);
        levelTitle.enabled = true;
        LevelSelectionManager.static_levelmgr.ThemePointer();
    }
}
