/*
 * Runs the in-game menu: the pause and resume handlers set a flag that Update applies every frame
 * by setting the time scale, swapping which buttons show and hiding or showing objects tagged
 * uiItem. The sound setting is loaded from and saved to a stored bool, and the audio listener is
 * paused when it is off. A siren object found by tag is switched on and off along with its button
 * sprite.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

public class UIMenuList : MonoBehaviour {
	/// <summary>
	/// Entries 0-1 show while playing and 2-4 while paused, so at least five are needed.
	/// </summary>
	public GameObject[] buttons;
	bool isPause;		//Durum Sorgulama
	public Text _txt;
	private GameObject[] uiItem;
	public Sprite[] sirenSprite;
	private GameObject siren;
	public GameObject buttonSiren;
	private bool isSound = true;
	void Start(){
		isPause = false;	//Eth artls false olsun
		// A missing key gives true, so sound starts on.
		isSound = PlayerPrefsX.GetBool ("sesAcikmi", true);//playerPrefsX ilk başta bunu buluyor eğer varsa true diyor sesi kapatanında kapatılcak sesini altor 
		if(!isSound){
			AudioListener.pause = true;
			_txt.text = "SOUND OFF";
		}else{
			AudioListener.pause = false;
			_txt.text = "SOUND ON";
		}
		siren = GameObject.FindWithTag ("siren");
		// Each Start flips the static flag, e.g. false becomes true on the first load.
		sirenButton ();
		uiItem = GameObject.FindGameObjectsWithTag ("uiItem");
	}

	void Update(){
		if(uiItem == null){
			uiItem = GameObject.FindGameObjectsWithTag ("uiItem");
		}
		if(isPause){
			Time.timeScale = 0;
			// Buttons are swapped only when at least one is out of step.
			if (!buttons [2].active || !buttons [3].active || !buttons [4].active) {
				buttons [2].active = true;
				buttons [3].active = true;
				buttons [4].active = true;
				buttons [0].active = false;
				buttons [1].active = false;
			}
			for(int i=0;i<uiItem.Length;i++){
				uiItem[i].active = false;
			}
		}else{
			Time.timeScale = 1;
			if (buttons [2].active || buttons [3].active || buttons [4].active) {
				buttons [2].active = false;
				buttons [3].active = false;
				buttons [4].active = false;
				buttons [0].active = true;
				buttons [1].active = true;
			}
			for(int i=0;i<uiItem.Length;i++){
				uiItem[i].active = true;
			}
		}
	}

	public void RestartButton(){
		Application.LoadLevel (Application.loadedLevel);
	}

	public void pauseButton(){
		isPause = true;	//Eğer pausebuttonaı dokunursam ispauseı trueladım mesela
	}
	public void ResumeButton(){
		isPause = false;
	}
	public void SoundButton(Text txt){
		// The toggle starts from the saved value, not the field.
		isSound = PlayerPrefsX.GetBool ("sesAcikmi", true);
		isSound = !isSound;
		if(!isSound){
			AudioListener.pause = true;
			txt.text = "Sound OFF";
			PlayerPrefsX.SetBool ("sesAcikmi", isSound);
		}else{
			AudioListener.pause = false;
			txt.text = "Sound ON";
			PlayerPrefsX.SetBool ("sesAcikmi", isSound);
		}
	}
	/// <summary>
	/// Static, so it is kept across level loads.
	/// </summary>
	static bool isSiren = false;
	public void MainMenuButton(){
		Application.LoadLevel (0);
	}
	public void sirenButton(){
		// With no siren object, the flag and sprite stay unchanged.
		if(siren){
		isSiren = !isSiren;
		if(isSiren){
			buttonSiren.GetComponent<Image>().sprite = sirenSprite [0];
			siren.active = true;
		}else{
			buttonSiren.GetComponent<Image>().sprite = sirenSprite [1];
			siren.active = false;
		}
		}
	}
}
