/*
 * Routes button clicks from a Unity game's interface to pausing, resuming, scene reloads,
 * reviving, boost activation, the store and the tutorial. Start caches the scene's UIControl and
 * GamePlayController, and several handlers rely on those cached references, while others look
 * objects up with FindObjectOfType at click time. Pausing works through Time.timeScale together
 * with StaticValue.isGamePause, so handlers that leave a pause set both back. The two boost
 * handlers share StaticValue flags, persist counts through PlayerPrefs and spawn effects parented
 * to the player bike.
 */
using UnityEngine;

public class GuiManager : MonoBehaviour
{
    /// <summary>
    /// Overwritten in Start by whatever FindObjectOfType returns, so an Inspector assignment does
    /// not survive; handlers using it need Start to have run first.
    /// </summary>
    public UIControl scrUIControl;
    public GamePlayController scrGPC;



	// Use this for initialization
	void Start () {
        scrUIControl = GameObject.FindObjectOfType<UIControl>();
        scrGPC = GameObject.FindObjectOfType<GamePlayController>();
	
	}

    /// <summary>
    /// Reverses PauseGameButton step for step: hides the pause menu, shows the in-game HUD again
    /// and restores normal time.
    /// </summary>
    public void PauseResumeButton() {
        Debug.Log("Pause resume button...");
        scrUIControl.pauseMenu.SetActive(false);
        scrUIControl.distanceInGameContainer.SetActive(true);
        scrUIControl.coinIngameCointainer.SetActive(true);
        scrUIControl.pauseButton.SetActive(true);
        Time.timeScale = 1.0f;
        StaticValue.isGamePause = false;
    }

    public void PauseRestartButton() {
        Debug.Log("Pause restart button...");
        // Time.timeScale is global and persists across scene loads, so it is reset here or the
        // loaded scene would start frozen.
        Time.timeScale = 1.0f;
        StaticValue.isGamePause = false;
        Application.LoadLevel("Level01");
    }

    public void PauseMainMenuButton() {
        Debug.Log("Pause main menu button...");
        Time.timeScale = 1.0f;
        StaticValue.isGamePause = false;
        Application.LoadLevel("MainMenu");
    }

    /// <summary>
    /// Reloads the level directly and, unlike PauseRestartButton, leaves Time.timeScale and
    /// isGamePause unchanged.
    /// </summary>
    public void PlayAgainButton() {
        Debug.Log("Play again button...");
        Application.LoadLevel("Level01");
    }

    public void MainMenuButton() {
        Debug.Log("Main menu button...");
        Application.LoadLevel("MainMenu");
    }

    public void PauseGameButton() {
        Debug.Log("Pause game button...");
        // A time scale of zero stops time-scaled movement and physics; Update still runs, which
        // keeps the pause menu responsive.
        Time.timeScale = 0f;
        scrUIControl.pauseMenu.SetActive(true);
        scrUIControl.distanceInGameContainer.SetActive(false);
        scrUIControl.coinIngameCointainer.SetActive(false);
        scrUIControl.pauseButton.SetActive(false);
        StaticValue.isGamePause = true;
    }

    public void ReviveButton() {
        Debug.Log("revive button...");
        // Needs at least 5000 coins, so 4999 only logs; this method does not change totalCoins.
        if(StaticValue.totalCoins >= 5000 ){
            GamePlayController _tempGPC;
            _tempGPC = GameObject.FindObjectOfType<GamePlayController>();
            // Cancels the pending gameEndMenuActive call so the end menu does not open after the
            // player has revived.
            _tempGPC.CancelInvoke("gameEndMenuActive");
            _tempGPC.reviveScreen.SetActive(false);
            // FindChild searches only direct children of the revive timer object; removing the
            // reviveUiTimer component stops its countdown.
            Destroy(_tempGPC.reviveTimerUI.transform.FindChild("reviveBar").gameObject.GetComponent<reviveUiTimer>());
            _tempGPC.reviveTimerUI.SetActive(false);
            _tempGPC.reviveButton.SetActive(false);
            // Respawns the bike using only the z of the stored revive position.
            _tempGPC.LoadPlayerBike(_tempGPC.playerRevivePosition.z);
            //continue game...

        }else{
            Debug.Log("not enough coins...");

        }
    }

    public void BoostButton() {
        Debug.Log("boost button...");

        scrGPC.boostButton.SetActive(false);
        scrGPC.megaBoostButton.SetActive(false);
        // Saving under "BoostCount" keeps the decremented count across sessions.
        StaticValue.boostCount--;
        PlayerPrefs.SetInt("BoostCount" , StaticValue.boostCount);

        playerBIKEControl scrPBC = GameObject.FindObjectOfType<playerBIKEControl>();
        GamePlayController _tempGPC;
        _tempGPC = GameObject.FindObjectOfType<GamePlayController>();

        // activate the power meter
        GameObject.FindObjectOfType<UIControl>().BoostProgressBar.SetActive(true);

        BoostPBControl _scrBPBC;
        _scrBPBC = GameObject.FindObjectOfType<BoostPBControl>();
        // Reads boostEndTime as it stands at click time; the write at the end of this method only
        // affects later boosts.
        _scrBPBC.endTime = StaticValue.boostEndTime;
        _scrBPBC.isActive = true;

        StaticValue.isNosActive = true;
        // Static, so the 1.8 multiplier applies wherever playerBIKEControl reads it.
        playerBIKEControl.isDoubleSpeed = 1.8f;

        // GetInt returns 0 for a missing key, so sound plays unless "sound" was stored as
        // non-zero.
        if (PlayerPrefs.GetInt("sound") == 0) {

            SoundController.Static.PlayPowerPickUp();
        }

        GameObject _tempEff;
        _tempEff = Instantiate(_tempGPC.pickUpNosEff, scrPBC.transform.position, Quaternion.identity) as GameObject;
        // Parenting after spawning makes the effect follow the bike, and the following
        // localPosition is relative to it, here 2.5 units up.
        _tempEff.transform.parent = scrPBC.transform; 
        _tempEff.transform.localPosition = new Vector3(0, 2.5f, 0);

        GameObject _tempEff2;
        _tempEff2 = Instantiate(_tempGPC.nosEffect, scrPBC.transform.position, Quaternion.identity) as GameObject;
        _tempEff2.transform.parent = scrPBC.transform; 
        // Offset 10 units back and turned 180 degrees so the effect trails behind the bike.
        _tempEff2.transform.localPosition = new Vector3(0, 3f, -10);
        _tempEff2.transform.localEulerAngles = new Vector3(0, 180, 0);




        if (PlayerPrefs.GetInt("sound") == 0) {         
            SoundController.Static.PlayPowerPickUp();
        }
        


        StaticValue.isShieldActive = true;
        
        // A trigger collider reports overlaps instead of blocking, which lets the shielded bike
        // pass through things it touches.
        scrPBC.transform.GetComponent<BoxCollider>().isTrigger = true;


        scrPBC.shieldEffect.SetActive(true);

        GameObject _tempEff3;
        _tempEff3 = Instantiate(_tempGPC.pickUpShieldEff, scrPBC.transform.position, Quaternion.identity) as GameObject;
        _tempEff3.transform.parent = scrPBC.transform; 
        _tempEff3.transform.localPosition = new Vector3(0, 2.5f, 0);  
        // Sets the bar duration for the next boost to 10.
        StaticValue.boostEndTime = 10.0f;
    }

    /// <summary>
    /// Runs the same sequence as BoostButton but spends megaBoostCount and sizes the bar with
    /// megaBoostEndTime.
    /// </summary>
    public void MegaBoostButton() {
        Debug.Log("mega boost button...");
        scrGPC.boostButton.SetActive(false);
        scrGPC.megaBoostButton.SetActive(false);
        StaticValue.megaBoostCount--;
        PlayerPrefs.SetInt("MegaBoostCount" , StaticValue.megaBoostCount);

        playerBIKEControl scrPBC = GameObject.FindObjectOfType<playerBIKEControl>();
        GamePlayController _tempGPC;
        _tempGPC = GameObject.FindObjectOfType<GamePlayController>();


        // activate the power meter
        GameObject.FindObjectOfType<UIControl>().BoostProgressBar.SetActive(true);

        BoostPBControl _scrBPBC;
        _scrBPBC = GameObject.FindObjectOfType<BoostPBControl>();
        _scrBPBC.endTime = StaticValue.megaBoostEndTime;
        _scrBPBC.isActive = true;

        StaticValue.isNosActive = true;
        playerBIKEControl.isDoubleSpeed = 1.8f;

        if (PlayerPrefs.GetInt("sound") == 0) {

            SoundController.Static.PlayPowerPickUp();
        }

        GameObject _tempEff;
        _tempEff = Instantiate(_tempGPC.pickUpNosEff, scrPBC.transform.position, Quaternion.identity) as GameObject;
        _tempEff.transform.parent = scrPBC.transform; 
        _tempEff.transform.localPosition = new Vector3(0, 2.5f, 0);

        GameObject _tempEff2;
        _tempEff2 = Instantiate(_tempGPC.nosEffect, scrPBC.transform.position, Quaternion.identity) as GameObject;
        _tempEff2.transform.parent = scrPBC.transform; 
        _tempEff2.transform.localPosition = new Vector3(0, 3f, -10);
        _tempEff2.transform.localEulerAngles = new Vector3(0, 180, 0);




        if (PlayerPrefs.GetInt("sound") == 0) {         
            SoundController.Static.PlayPowerPickUp();
        }
        


        StaticValue.isShieldActive = true;

        scrPBC.transform.GetComponent<BoxCollider>().isTrigger = true;


        scrPBC.shieldEffect.SetActive(true);

        GameObject _tempEff3;
        _tempEff3 = Instantiate(_tempGPC.pickUpShieldEff, scrPBC.transform.position, Quaternion.identity) as GameObject;
        _tempEff3.transform.parent = scrPBC.transform; 
        _tempEff3.transform.localPosition = new Vector3(0, 2.5f, 0);  


        // Writes boostEndTime, not megaBoostEndTime, so the next BoostButton bar gets 15.
        StaticValue.boostEndTime = 15.0f;
    }

    /// <summary>
    /// The coin purchase handlers, and FreeCoinsButton, only log the click.
    /// </summary>
    public void Buy10000CoinsButton() {
        Debug.Log("Buy10000CoinsButton...");
    }
    public void Buy20000CoinsButton() {
        Debug.Log("Buy20000CoinsButton...");
    }
    public void Buy50000CoinsButton() {
        Debug.Log("Buy50000CoinsButton...");
    }
    public void Buy120000CoinsButton() {
        Debug.Log("Buy120000CoinsButton...");
    }
    public void Buy250000CoinsButton() {
        Debug.Log("Buy250000CoinsButton...");
    }
    public void FreeCoinsButton() {
        Debug.Log("FreeCoinsButton...");
    }
    public void GameStoreBackButton() {
        Debug.Log("GameStoreBackButton...");
        scrUIControl.StoreScreen.SetActive(false);
    }

    #region tutorial button

    public void tiltButton() {
        Debug.Log("tilt button...");

        tutControl _tempTC = GameObject.FindObjectOfType<tutControl>();
        // First tutorial step: swaps the tilt screen for the tap screen.
        _tempTC.tiltScreen.SetActive(false);
        _tempTC.tapScreen.SetActive(true);

        // activate the tap screen

    }

    public void tapButton() {
        Debug.Log("tap button...");

        tutControl _tempTC = GameObject.FindObjectOfType<tutControl>();
        _tempTC.tiltScreen.SetActive(false);
        _tempTC.tapScreen.SetActive(false);

        // activate game off...
        scrGPC.tutScreen.SetActive(false);
        // Stores tutIndex as 1 so the completed tutorial is recorded in PlayerPrefs.
        PlayerPrefs.SetInt("tutIndex", 1);
        StaticValue.isTutActive = false;
        scrGPC.topBarObj.SetActive(true);
        // Restores normal time, matching the other handlers that resume play.
        Time.timeScale = 1.0f;

    }

    #endregion

}
