/*
 * Runs the pack-selection menu scene. On Start it keeps one music object alive across scene loads
 * and fills texts from the shared language table. It also restores the settings toggles and the
 * ticks on one-time rewards from PlayerPrefs, and sets up twelve pack items from stored "PackData"
 * strings, locking or unlocking each one. The gem balance is held in SharedCls.Gem and written to
 * ObscuredPrefs "Gem" after every change. Reward callbacks from NAds, social login callbacks from
 * SharedCls.FaceEvent and a score-service coroutine update the same UI and raise SiraEvent with
 * per-pack ranks. Most members find objects by name under the "Game" object, and several read the
 * Canvas field, so they rely on Start having run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Objects are looked up by name and hierarchy path on every call instead of being cached. Renaming
/// or moving an object in the scene breaks each method that names it: Transform.Find returns null
/// for a missing child, and the GetComponent call chained after it then throws a
/// NullReferenceException.
/// </summary>
public class PackMenu : MonoBehaviour {

	/// <summary>
	/// Signature for SiraEvent. The int is the rank parsed from the score service's reply for one
	/// pack.
	/// </summary>
	public delegate void EventSiram(int param);
	/// <summary>
	/// Raised from GetUserScoreWeb through EventSiramFonk, once for each unlocked pack whose
	/// request returns a non-empty reply without error, in pack order from 1 to 12.
	/// </summary>
	public event EventSiram SiraEvent;
	public GameObject GemBar;
	public GameObject UserBar;
	/// <summary>
	/// Cached by BtnStoreGel. Other methods look the store group up again with GameObject.Find.
	/// </summary>
	GameObject StoreGrp;
	/// <summary>
	/// The root "Game" object, found in Start. BtnStoreGel, BtnConfirm, the pop-up closers, the
	/// strip notifications and SubSettingsSet all go through it, so none of them can run before
	/// Start.
	/// </summary>
	GameObject Canvas;
	public int AndroVersion;
	/// <summary>
	/// Working copy of a text colour. Color is a struct, so changing its alpha only takes effect
	/// once the copy is assigned back to the Text.
	/// </summary>
	Color Renk;
	/// <summary>
	/// Opens the store from the diamond pop-up. It resets the store group, asks the Store component
	/// to show itself, then closes the diamond pop-up behind it. It uses Canvas, so it needs Start
	/// to have run.
	/// </summary>
	public void BtnStoreGel(){
		StoreGrp = GameObject.Find ("StoreGrp").gameObject;
		// Setting the object inactive and then active again makes Unity run OnDisable and then
		// OnEnable on its components, which re-runs their enable-time setup before BtnGel is
		// called.
		StoreGrp.active = false;
		StoreGrp.active = true;
		GameObject.Find ("StoreGrp").transform.Find("Store").GetComponent<Store> ().BtnGel ();
		PopUpGit(Canvas.transform.Find("DiamondPopUp").gameObject);
	}

	/// <summary>
	/// The steps run in order: music object, Facebook handler, language texts, settings toggles,
	/// pack items, then the gem bar and reward ticks, and finally ads. BtnPlay reads PackItem
	/// values, so the pack items must be set up before the PackageScreenState check.
	/// </summary>
	void Start () {
		Canvas = GameObject.Find ("Game").gameObject;
		// On the first menu load the scene's "Music" object is kept with DontDestroyOnLoad and
		// stored in SharedCls.Muzik. On later loads the scene brings a second "Music" object,
		// which the else branch removes.
		if (SharedCls.Muzik == null){
			SharedCls.Muzik = GameObject.Find ("Music").gameObject;
			DontDestroyOnLoad (SharedCls.Muzik.gameObject);
		}
		else {
			// The kept object is renamed for a moment so that GameObject.Find("Music") returns the
			// scene's new copy instead of the kept one. The new copy is destroyed and the kept
			// object gets its name back.
			SharedCls.Muzik.name = "Muzik";
			Destroy (GameObject.Find ("Music").gameObject);
			SharedCls.Muzik.name = "Music";
		}
		// The handler is added on every Start and removed in OnDestroy, so a reloaded menu does
		// not leave handlers of the destroyed one on the static event.
		SharedCls.FaceEvent += FbEvent;

		// SetLang indexes SharedCls.LangStr directly with no readiness check. SetPackItem, by
		// contrast, waits for the table.
		SetLang ();
		SubSettingsSet ();
		SetPackItem ();
		// A value of 1 makes the menu start a random pack at once. The flag is cleared afterwards,
		// so the next load of this scene behaves normally. Any other value hides the "Bg2"
		// background instead.
		if (SharedCls.PackageScreenState == 1) {
			BtnPlay ();
			SharedCls.PackageScreenState = 0;
		}
		else {
			GameObject.Find ("Game").transform.Find("Bg2").gameObject.SetActive (false);
		}
		// Fills the gem progress bar step by step; see GemProgressAnim.
		StartCoroutine (GemProgressAnim ());
		GemBar.transform.Find ("Txt").GetComponent<Text> ().text = SharedCls.Gem + "";
		// Each flag set to 1 by a social reward button keeps that row looking done on later
		// visits: the Button component is disabled, its label is hidden and the tick image is
		// shown. A missing key reads as 0, so the row stays clickable.
		if (PlayerPrefs.GetInt ("BtnFace") == 1) {
			GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find("FbLike").Find ("Btn").GetComponent<Button>().enabled = false;
			GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find("FbLike").Find ("Btn").Find("Txt").gameObject.SetActive (false);
			GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find("FbLike").Find ("ImgTik").gameObject.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("BtnTwitter") == 1) {
			GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find("Twitter").Find ("Btn").GetComponent<Button>().enabled = false;
			GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find("Twitter").Find ("Btn").Find("Txt").gameObject.SetActive (false);
			GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find("Twitter").Find ("ImgTik").gameObject.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("BtnYoutube") == 1) {
			GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find("Youtube").Find ("Btn").GetComponent<Button>().enabled = false;
			GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find("Youtube").Find ("Btn").Find("Txt").gameObject.SetActive (false);
			GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find("Youtube").Find ("ImgTik").gameObject.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("BtnFbLogin") == 1) {
			GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find("FbLogin").Find ("Btn").GetComponent<Button>().enabled = false;
			GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find("FbLogin").Find ("Btn").Find("Txt").gameObject.SetActive (false);
			GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find("FbLogin").Find ("ImgTik").gameObject.SetActive (true);
		}
		// The count shown here is read back from ObscuredPrefs rather than from SharedCls.Gem.
		// Every gem change in this class writes both values, so the two stay equal.
		GameObject.Find("Game").transform.Find("JoinPopUp").Find ("ImgGemBg").Find("GemTxt").GetComponent<Text>().text = ""+ObscuredPrefs.GetInt ("Gem");
		// Shows the banner and subscribes to ad callbacks. OnDestroy removes the subscription
		// again.
		GameObject.Find ("NAds").GetComponent<NAds> ().BannerView ();
		GameObject.Find ("NAds").GetComponent<NAds> ().NAdsEvents += NAdsEvents;
	}

	/// <summary>
	/// Handles string-keyed callbacks from NAds. The object argument is not read here. Parameter
	/// values it does not list are ignored.
	/// </summary>
	void NAdsEvents (string param,UnityEngine.Object obj)
	{
		// A finished rewarded video grants 2 gems. Example: 13 gems becomes 15. The amount appears
		// in three places (the pop-up text, the addition and the sound), so changing it means
		// editing each one.
		if (param == "RewardAdsComplate") {
			GameObject.Find ("Game").transform.Find ("GemPopUp").Find ("Img").Find ("Txt").GetComponent<Text> ().text = "" + SharedCls.LangStr [187].Replace ("{0}", "2");
			PopUpGel (Canvas.transform.Find ("GemPopUp").gameObject);
			SharedCls.Gem = (ObscuredInt)((int)SharedCls.Gem + 2);
			ObscuredPrefs.SetInt ("Gem", (int)SharedCls.Gem);
			GameObject.Find ("Game").transform.Find ("JoinPopUp").Find ("ImgGemBg").Find ("GemTxt").GetComponent<Text> ().text = "" + ObscuredPrefs.GetInt ("Gem");
			Sound ("GemWin");
		} else if (param == "RewardAdsLoaded") {
			// The video button is clickable only while NAds reports a loaded rewarded ad, and its
			// label is reset to the language entry.
			GameObject.Find ("Game").transform.Find ("JoinPopUp").Find ("List").Find ("ListGrup").Find ("Video").Find ("Btn").GetComponent<Button> ().enabled = GameObject.Find ("NAds").GetComponent<NAds> ().IsLoadedAdMobReward ();
			GameObject.Find ("Game").transform.Find ("JoinPopUp").Find ("List").Find ("ListGrup").Find ("Video").Find ("Btn").Find ("Txt").GetComponent<Text> ().text = "" + SharedCls.LangStr [42];
		} else if (param == "RewardAdsLoadFailed") {
			// A failed load asks NAds again, which normally disables the button until a later load
			// succeeds.
			GameObject.Find ("Game").transform.Find ("JoinPopUp").Find ("List").Find ("ListGrup").Find ("Video").Find ("Btn").GetComponent<Button> ().enabled = GameObject.Find ("NAds").GetComponent<NAds> ().IsLoadedAdMobReward ();
		}
	}

	/// <summary>
	/// Removes both subscriptions. Without this, NAds and the static SharedCls.FaceEvent would keep
	/// calling handlers on this destroyed menu after a scene change.
	/// </summary>
	void OnDestroy(){
		GameObject.Find( "NAds").GetComponent<NAds >().NAdsEvents -= NAdsEvents;
		SharedCls.FaceEvent -= FbEvent;
	}


	/// <summary>
	/// Handles SharedCls.FaceEvent. "Login" runs the first-login bonus, enables the store's invite
	/// button, starts the score fetch and shows the profile picture if one is already loaded.
	/// "FbProfilePicture" only shows the picture. Any other string is ignored.
	/// </summary>
	void FbEvent(String pStr){
		if (pStr == "Login") {
			Debug.Log ("Login çalıştı");
			// The loop runs at most twice. If "FbIlkGiris" is missing it is written as 0, and the
			// second pass finds it at 0 and grants the bonus. Once the value is 1, a later login
			// skips the bonus and leaves the loop straight away.
			while (true) {
				if (ObscuredPrefs.HasKey ("FbIlkGiris")) {
					if (ObscuredPrefs.GetInt ("FbIlkGiris") == 0) {
						// Stops every coroutine on this component, including a gem bar animation
						// still in progress, before the store pop-up is shown.
						StopAllCoroutines ();
						ObscuredPrefs.SetInt ("FbIlkGiris", 1);	
						GameObject StoreGrp = GameObject.Find ("StoreGrp").gameObject;
						// Setting the object inactive and then active restarts the store group's
						// components before its pop-up animations are played.
						StoreGrp.active = false;
						StoreGrp.active = true;
						GameObject.Find("StoreGrp").transform.Find("PopUpList").transform.Find ("Ico Kol").GetComponent<Animator> ().Play ("Kol2");
						GameObject.Find("StoreGrp").transform.Find("PopUpBg").gameObject.SetActive (true);
						GameObject.Find ("StoreGrp").transform.Find ("PopUpList").GetComponent<Animator> ().enabled = true;
						GameObject.Find ("StoreGrp").transform.Find ("PopUpList").GetComponent<Animator> ().Play ("PopUpAnimasyon");
						// Marks the login row as rewarded, so Start shows it ticked on later
						// visits, just as the three lines below do now.
						PlayerPrefs.SetInt ("BtnFbLogin", 1);
						// The first login is worth 2 gems, written to both the shared value and
						// ObscuredPrefs.
						SharedCls.Gem = (ObscuredInt)((int)SharedCls.Gem + 2);
						ObscuredPrefs.SetInt ("Gem", (int)SharedCls.Gem);
						GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find("FbLogin").Find ("Btn").GetComponent<Button>().enabled = false;
						GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find("FbLogin").Find ("Btn").Find("Txt").gameObject.SetActive (false);
						GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find("FbLogin").Find ("ImgTik").gameObject.SetActive (true);	
					}
					break;
				} else {
					ObscuredPrefs.SetInt ("FbIlkGiris", 0);
				}
			}
			// Only the alpha is forced to 1, so the text keeps its colour but becomes fully
			// opaque, matching the button being made interactable.
			Renk = GameObject.Find("StoreGrp").transform.Find("Store").Find("LstVw2").Find("Content").Find("FbDavet").Find("BtnBuy").Find("Txt").GetComponent<Text>().color;
			Renk.a = 1;
			GameObject.Find("StoreGrp").transform.Find("Store").Find("LstVw2").Find("Content").Find("FbDavet").Find("BtnBuy").GetComponent<Button>().interactable = true;
			GameObject.Find("StoreGrp").transform.Find("Store").Find("LstVw2").Find("Content").Find("FbDavet").Find("BtnBuy").Find("Txt").GetComponent<Text>().color = Renk;
			// Restarted here because StopAllCoroutines may have ended an earlier fetch. It runs on
			// every login, not only the first one.
			StartCoroutine (GetUserScoreWeb (SharedCls.FaceId));
			if (SharedCls.profilePic != null) {
				UserBar.transform.Find ("UserWin").Find ("Mask").Find ("Img").GetComponent<Image> ().enabled = false;
				UserBar.transform.Find ("UserWin").Find ("Mask").Find ("FImg").GetComponent<Image> ().enabled = true;
				// The rect covers 200 by 200 pixels from the texture's corner, so the texture must
				// be at least that large. new Vector2() puts the sprite pivot at its bottom-left
				// corner.
				UserBar.transform.Find ("UserWin").Find ("Mask").Find ("FImg").GetComponent<Image> ().sprite = Sprite.Create (SharedCls.profilePic, new Rect (0.0f, 0.0f, 200, 200), new Vector2 ());
			}
		} else if (pStr == "FbProfilePicture") {
			// Sets the shared flag before swapping the avatar image for the loaded profile
			// picture.
			SharedCls.aldim = true;
			UserBar.transform.Find ("UserWin").Find ("Mask").Find ("Img").GetComponent<Image> ().enabled = false;
			UserBar.transform.Find ("UserWin").Find ("Mask").Find ("FImg").GetComponent<Image> ().enabled = true;
			UserBar.transform.Find ("UserWin").Find ("Mask").Find ("FImg").GetComponent<Image> ().sprite = Sprite.Create (SharedCls.profilePic, new Rect (0.0f, 0.0f, 200, 200), new Vector2 ());
		}
	}


	void Update () {
	}








	/// <summary>
	/// Sets every pack's name, gem price, question limit and index, then decides its lock state
	/// from the stored pack data. It is called again after BtnConfirm and BtnHile write new pack
	/// data, so the list always reflects PlayerPrefs.
	/// </summary>
	void SetPackItem(){
		// Until the language table is loaded, the method tries again a moment later.
		if (SharedCls.Lang != null && SharedCls.LangStr [0] != null) {
			// Each pack name is the language entry followed by its number. Example: if the entry
			// reads "Pack", the fourth item becomes "Pack 4".
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem1").GetComponent<PackItem>().PackName = "" + SharedCls.LangStr [37] + " 1";
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem2").GetComponent<PackItem>().PackName = "" + SharedCls.LangStr [37] + " 2";
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem3").GetComponent<PackItem>().PackName = "" + SharedCls.LangStr [37] + " 3";
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem4").GetComponent<PackItem>().PackName = "" + SharedCls.LangStr [37] + " 4";
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem5").GetComponent<PackItem>().PackName = "" + SharedCls.LangStr [37] + " 5";
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem6").GetComponent<PackItem>().PackName = "" + SharedCls.LangStr [37] + " 6";
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem7").GetComponent<PackItem>().PackName = "" + SharedCls.LangStr [37] + " 7";
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem8").GetComponent<PackItem>().PackName = "" + SharedCls.LangStr [37] + " 8";
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem9").GetComponent<PackItem>().PackName = "" + SharedCls.LangStr [37] + " 9";
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem10").GetComponent<PackItem>().PackName = "" + SharedCls.LangStr [37] + " 10";
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem11").GetComponent<PackItem>().PackName = "" + SharedCls.LangStr [37] + " 11";
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem12").GetComponent<PackItem>().PackName = "" + SharedCls.LangStr [37] + " 12";
			// Every pack costs 20 gems. BtnConfirm checks and deducts the same 20 as a separate
			// literal, so changing the price means editing both places.
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem1").GetComponent<PackItem>().GemLock = 20;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem2").GetComponent<PackItem>().GemLock = 20;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem3").GetComponent<PackItem>().GemLock = 20;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem4").GetComponent<PackItem>().GemLock = 20;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem5").GetComponent<PackItem>().GemLock = 20;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem6").GetComponent<PackItem>().GemLock = 20;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem7").GetComponent<PackItem>().GemLock = 20;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem8").GetComponent<PackItem>().GemLock = 20;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem9").GetComponent<PackItem>().GemLock = 20;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem10").GetComponent<PackItem>().GemLock = 20;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem11").GetComponent<PackItem>().GemLock = 20;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem12").GetComponent<PackItem>().GemLock = 20;	
			// Every pack has a question limit of 50. BtnPlay copies it into
			// SharedCls.PlayMaxQuest.
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem1").GetComponent<PackItem>().MaxQuest = 50;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem2").GetComponent<PackItem>().MaxQuest = 50;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem3").GetComponent<PackItem>().MaxQuest = 50;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem4").GetComponent<PackItem>().MaxQuest = 50;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem5").GetComponent<PackItem>().MaxQuest = 50;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem6").GetComponent<PackItem>().MaxQuest = 50;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem7").GetComponent<PackItem>().MaxQuest = 50;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem8").GetComponent<PackItem>().MaxQuest = 50;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem9").GetComponent<PackItem>().MaxQuest = 50;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem10").GetComponent<PackItem>().MaxQuest = 50;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem11").GetComponent<PackItem>().MaxQuest = 50;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem12").GetComponent<PackItem>().MaxQuest = 50;
			// Index is the pack number from 1 to 12. It matches the "PackItem" name suffix and the
			// "PackData" key suffix.
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem1").GetComponent<PackItem>().Index = 1;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem2").GetComponent<PackItem>().Index = 2;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem3").GetComponent<PackItem>().Index = 3;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem4").GetComponent<PackItem>().Index = 4;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem5").GetComponent<PackItem>().Index = 5;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem6").GetComponent<PackItem>().Index = 6;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem7").GetComponent<PackItem>().Index = 7;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem8").GetComponent<PackItem>().Index = 8;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem9").GetComponent<PackItem>().Index = 9;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem10").GetComponent<PackItem>().Index = 10;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem11").GetComponent<PackItem>().Index = 11;
			GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem12").GetComponent<PackItem>().Index = 12;

			// The first '|' field of a stored pack string is its question count. Pack 1 is always
			// unlocked: with no data it starts at 1 question, and its count is not checked against
			// "0". A non-numeric first field makes Int32.Parse throw.
			if (GetPackData (1) != "") {
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem1").GetComponent<PackItem>().QuestCount = Int32.Parse (GetPackData(1).Split('|')[0]);
			} else {
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem1").GetComponent<PackItem>().QuestCount =  1;
			}
			// Looked up by the global name "PackItem1" instead of the ItemList path used for the
			// other packs, so the name must stay unique in the scene.
			GameObject.Find("PackItem1").GetComponent<PackItem> ().UnLocked ();
			// Packs 2 to 12 unlock only when data exists and its first field is not "0". Example:
			// "7|0|" unlocks with QuestCount 7, while a missing key or "0|..." locks the pack with
			// QuestCount 1.
			if (GetPackData (2) != "" && GetPackData(2).Split('|')[0] != "0") {
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem2").GetComponent<PackItem>().QuestCount = Int32.Parse (GetPackData(2).Split('|')[0]);
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem2").GetComponent<PackItem>().UnLocked ();
			} else {
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem2").GetComponent<PackItem>().QuestCount = 1;
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem2").GetComponent<PackItem>().Locked ();
			}
			if (GetPackData (3) != "" && GetPackData(3).Split('|')[0] != "0") {
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem3").GetComponent<PackItem>().QuestCount = Int32.Parse (GetPackData(3).Split('|')[0]);
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem3").GetComponent<PackItem>().UnLocked ();
			} else {
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem3").GetComponent<PackItem>().QuestCount = 1;
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem3").GetComponent<PackItem>().Locked ();
			}
			if (GetPackData (4) != "" && GetPackData(4).Split('|')[0] != "0") {
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem4").GetComponent<PackItem>().QuestCount = Int32.Parse (GetPackData(4).Split('|')[0]);
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem4").GetComponent<PackItem>().UnLocked ();
			} else {
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem4").GetComponent<PackItem>().QuestCount = 1;
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem4").GetComponent<PackItem>().Locked ();
			}
			if (GetPackData (5) != "" && GetPackData(5).Split('|')[0] != "0") {
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem5").GetComponent<PackItem>().QuestCount = Int32.Parse (GetPackData(5).Split('|')[0]);
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem5").GetComponent<PackItem>().UnLocked ();
			} else {
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem5").GetComponent<PackItem>().QuestCount = 1;
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem5").GetComponent<PackItem>().Locked ();
			}
			if (GetPackData (6) != "" && GetPackData(6).Split('|')[0] != "0") {
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem6").GetComponent<PackItem>().QuestCount = Int32.Parse (GetPackData(6).Split('|')[0]);
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem6").GetComponent<PackItem>().UnLocked ();
			} else {
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem6").GetComponent<PackItem>().QuestCount = 1;
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem6").GetComponent<PackItem>().Locked ();
			}
			if (GetPackData (7) != "" && GetPackData(7).Split('|')[0] != "0") {
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem7").GetComponent<PackItem>().QuestCount = Int32.Parse (GetPackData(7).Split('|')[0]);
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem7").GetComponent<PackItem>().UnLocked ();
			} else {
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem7").GetComponent<PackItem>().QuestCount = 1;
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem7").GetComponent<PackItem>().Locked ();
			}
			if (GetPackData (8) != "" && GetPackData(8).Split('|')[0] != "0") {
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem8").GetComponent<PackItem>().QuestCount = Int32.Parse (GetPackData(8).Split('|')[0]);
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem8").GetComponent<PackItem>().UnLocked ();
			} else {
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem8").GetComponent<PackItem>().QuestCount = 1;
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem8").GetComponent<PackItem>().Locked ();
			}
			if (GetPackData (9) != "" && GetPackData(9).Split('|')[0] != "0") {
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem9").GetComponent<PackItem>().QuestCount = Int32.Parse (GetPackData(9).Split('|')[0]);
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem9").GetComponent<PackItem>().UnLocked ();
			} else {
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem9").GetComponent<PackItem>().QuestCount = 1;
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem9").GetComponent<PackItem>().Locked ();
			}
			if (GetPackData (10) != "" && GetPackData(10).Split('|')[0] != "0") {
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem10").GetComponent<PackItem>().QuestCount = Int32.Parse (GetPackData(10).Split('|')[0]);
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem10").GetComponent<PackItem>().UnLocked ();
			} else {
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem10").GetComponent<PackItem>().QuestCount = 1;
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem10").GetComponent<PackItem>().Locked ();
			}
			if (GetPackData (11) != "" && GetPackData(11).Split('|')[0] != "0") {
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem11").GetComponent<PackItem>().QuestCount = Int32.Parse (GetPackData(11).Split('|')[0]);
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem11").GetComponent<PackItem>().UnLocked ();
			} else {
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem11").GetComponent<PackItem>().QuestCount = 1;
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem11").GetComponent<PackItem>().Locked ();
			}
			if (GetPackData (12) != "" && GetPackData(12).Split('|')[0] != "0") {
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem12").GetComponent<PackItem>().QuestCount = Int32.Parse (GetPackData(12).Split('|')[0]);
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem12").GetComponent<PackItem>().UnLocked ();
			} else {
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem12").GetComponent<PackItem>().QuestCount = 1;
				GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem12").GetComponent<PackItem>().Locked ();
			}
		} else
			Invoke ("SetPackItem", 0.1f);
	}


	/// <summary>
	/// Copies language entries into the settings, gems, about, join, gift, gem, Facebook, diamond,
	/// more-games and store texts. Each index is a fixed slot in SharedCls.LangStr, so reordering
	/// that table changes which text appears where.
	/// </summary>
	void SetLang(){
		GameObject.Find("Game").transform.Find ("Settings").Find("BaslikTxt").GetComponent<Text>().text =  ""+SharedCls.LangStr [147];
		GameObject.Find("Game").transform.Find ("Settings").Find("SatirGrup").Find ("Satir1").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [148];
		GameObject.Find("Game").transform.Find ("Settings").Find("SatirGrup").Find ("Satir2").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [149];
		GameObject.Find("Game").transform.Find ("Settings").Find("SatirGrup").Find ("Satir3").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [150];
		GameObject.Find("Game").transform.Find ("Settings").Find("SatirGrup").Find ("Satir4").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [147];
		GameObject.Find("Game").transform.Find ("Settings").Find("SatirGrup").Find ("Satir5").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [151];
		GameObject.Find("Game").transform.Find ("Settings").Find("SatirGrup").Find ("Satir6").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [152];
		GameObject.Find("Game").transform.Find ("Settings").Find("SatirGrup").Find ("Satir7").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [153];
		GameObject.Find("Game").transform.Find ("Settings").Find("SatirGrup").Find ("Satir8").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [154];
		GameObject.Find("Game").transform.Find ("Gems").Find("BaslikTxt").GetComponent<Text>().text = SharedCls.LangStr [150];
		GameObject.Find("Game").transform.Find ("Gems").Find("SatirGrup").Find ("Satir1").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [157];
		GameObject.Find("Game").transform.Find ("Gems").Find("SatirGrup").Find ("Satir2").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [158];
		GameObject.Find("Game").transform.Find ("Gems").Find("SatirGrup").Find ("Satir3").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [159];
		GameObject.Find("Game").transform.Find ("Gems").Find("SatirGrup").Find ("Satir4").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [160];
		GameObject.Find("Game").transform.Find ("SubSettings").Find("BaslikTxt").GetComponent<Text>().text =  ""+SharedCls.LangStr [147];
		GameObject.Find("Game").transform.Find ("SubSettings").Find("SatirGrup").Find ("Satir1").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [161];
		GameObject.Find("Game").transform.Find ("SubSettings").Find("SatirGrup").Find ("Satir2").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [162];
		GameObject.Find("Game").transform.Find ("SubSettings").Find("SatirGrup").Find ("Satir3").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [163];
		GameObject.Find("Game").transform.Find ("SubSettings").Find("SatirGrup").Find ("Satir4").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [164];
		GameObject.Find("Game").transform.Find ("SubSettings").Find("SatirGrup").Find ("Satir5").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [165];
		GameObject.Find("Game").transform.Find ("About").Find("BaslikTxt").GetComponent<Text>().text =  ""+SharedCls.LangStr [168];
		GameObject.Find("Game").transform.Find ("About").Find("SatirGrup").Find ("Satir1").Find("TxtScroll").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [169];
		GameObject.Find("Game").transform.Find ("About").Find("SatirGrup").Find ("Satir1").Find("TxtScroll").Find("Txt2").GetComponent<Text>().text = ""+SharedCls.LangStr [170];
		GameObject.Find("Game").transform.Find ("About").Find("SatirGrup").Find ("Satir1").Find("TxtScroll").Find("Txt3").GetComponent<Text>().text = ""+SharedCls.LangStr [171];
		GameObject.Find("Game").transform.Find ("About").Find("SatirGrup").Find ("Satir1").Find("TxtScroll").Find("Team").GetComponent<Text>().text = ""+SharedCls.LangStr [172];
		GameObject.Find("Game").transform.Find ("About").Find("SatirGrup").Find ("Satir1").Find("TxtScroll").Find("GameDesign").GetComponent<Text>().text = ""+SharedCls.LangStr [173];
		GameObject.Find("Game").transform.Find ("About").Find("SatirGrup").Find ("Satir1").Find("TxtScroll").Find("Art").GetComponent<Text>().text = ""+SharedCls.LangStr [174];
		GameObject.Find("Game").transform.Find ("About").Find("SatirGrup").Find ("Satir1").Find("TxtScroll").Find("Lead").GetComponent<Text>().text = ""+SharedCls.LangStr [175];
		GameObject.Find("Game").transform.Find ("About").Find("SatirGrup").Find ("Satir1").Find("TxtScroll").Find("Senior").GetComponent<Text>().text = ""+SharedCls.LangStr [176];
		GameObject.Find("Game").transform.Find ("About").Find("SatirGrup").Find ("Satir1").Find("TxtScroll").Find("Music").GetComponent<Text>().text = ""+SharedCls.LangStr [177];
		GameObject.Find("Game").transform.Find ("About").Find("SatirGrup").Find ("Satir2").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [178];
		GameObject.Find("Game").transform.Find ("About").Find("SatirGrup").Find ("Satir3").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [179];
		GameObject.Find("Game").transform.Find ("JoinPopUp").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [93];
		// Any '?' in the entry is removed before it is shown as the video row's label.
		GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find ("Video").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [41].Replace ("?","");
		GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find ("Video").Find("Btn").Find ("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [42];
		GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find ("FbLike").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [82];
		GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find ("FbLike").Find("Btn").Find ("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [83];
		GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find ("Twitter").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [84];
		GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find ("Twitter").Find("Btn").Find ("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [85];
		GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find ("Youtube").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [86];
		GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find ("Youtube").Find("Btn").Find ("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [87];
		GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find ("FbLogin").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [88];
		GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find ("FbLogin").Find("Btn").Find ("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [89];
		// The gift button shows the entry as two lines, split at its first '?'. An entry with no
		// '?' has no second part, and indexing [1] then throws.
		GameObject.Find("Game").transform.Find ("GiftPopUp").Find("Btn").Find ("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [90].Split('?')[0]+"\n"+ SharedCls.LangStr [90].Split('?')[1];
		// "{0}" becomes 2, the gem amount of a rewarded video. The social buttons later rewrite
		// this same text with their own amounts.
		GameObject.Find("Game").transform.Find ("GemPopUp").Find("Img").Find ("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [187].Replace ("{0}","2");
		GameObject.Find("Game").transform.Find ("GemPopUp").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [95];
		GameObject.Find("Game").transform.Find ("FbPopUp").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [91];
		GameObject.Find("Game").transform.Find ("FbPopUp").Find("BtnFace").Find("Txt").GetComponent<Text>().text = SharedCls.LangStr [27];
		GameObject.Find("Game").transform.Find ("FbPopUp").Find("Txt2").GetComponent<Text>().text = ""+SharedCls.LangStr [188];
		GameObject.Find("Game").transform.Find ("FbPopUp").Find("Txt3").GetComponent<Text>().text = ""+SharedCls.LangStr [189];
		GameObject.Find("Game").transform.Find ("DiamondPopUp").Find("Txt2").GetComponent<Text>().text = ""+SharedCls.LangStr [190];
		GameObject.Find("Game").transform.Find ("DiamondPopUp").Find("Txt3").GetComponent<Text>().text = ""+SharedCls.LangStr [191];
		GameObject.Find("Game").transform.Find ("DiamondPopUp").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [19];
		GameObject.Find("Game").transform.Find ("DiamondPopUp").Find("BtnStore").Find("Txt").GetComponent<Text>().text = ""+SharedCls.LangStr [192];
		GameObject.Find("Game").transform.Find ("MoreGames").Find("Txt").GetComponent<Text>().text = SharedCls.LangStr[226];
		GameObject.Find("Game").transform.Find ("MoreGames").Find("Btn").Find("Txt").GetComponent<Text>().text = SharedCls.LangStr[227];

		GameObject.Find ("Game").transform.Find ("Store").Find ("TitleTxt").GetComponent<Text> ().text = "" + SharedCls.LangStr [157];
		// Once the more-games reward has been claimed, its panel is destroyed on every later load
		// of this menu.
		if (PlayerPrefs.GetInt ("BtnJeopardy") == 1)
			Destroy (GameObject.Find ("Game").transform.Find ("MoreGames").gameObject);
	}

	/// <summary>
	/// Animates the bar from 0 to GemMoney as a share of 10000, one percent every 0.01 seconds,
	/// with each step lasting at least one frame. Example: GemMoney 2500 gives TmpProg 25, so the
	/// loop runs 26 steps from 0 to 0.25. Values of 10000 or more go past 100 steps, but Image
	/// clamps fillAmount to 1.
	/// </summary>
	IEnumerator GemProgressAnim (){
		int TmpProg = Mathf.FloorToInt (((int)SharedCls.GemMoney) / 10000f * 100);
		for (int i = 0;i <= TmpProg;i++) {
			GemBar.transform.Find("Progress").GetComponent<Image>().fillAmount = i / 100f;
			yield return new WaitForSeconds (0.01f);
		}
		yield return null;
	}

	/// <summary>
	/// Only plays the exit animation on "GameEnter". No state changes here.
	/// </summary>
	public void BtnBack(){
		GameObject.Find ("GameEnter").GetComponent<Animator> ().Play ("GameEnterGit");
	}
	/// <summary>
	/// Starts a random pack when the play counter stored under "OynanmaSayisi" is below 600; a
	/// missing key reads as 0. At 600 or more the ad counter still ticks but nothing else happens.
	/// </summary>
	public void BtnPlay(){
		GameObject.Find( "NAds").GetComponent<NAds>().ShowAdsCount ();
		if (ObscuredPrefs.GetInt ("OynanmaSayisi") < 600) {
			// Random.Range with int arguments excludes its upper bound, so rand is 1 to 12, one
			// value for each pack item.
			int rand = UnityEngine.Random.Range (1, 13);
			SharedCls.PlayPackName = "PackName" + rand;
			SharedCls.PlayPackIndex = rand;
			// The chosen pack's limit, current count and raw stored data are handed to the next
			// scene through SharedCls. The pack may be locked: the lock state is not checked here.
			SharedCls.PlayMaxQuest = GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem" + rand).GetComponent<PackItem>().MaxQuest;
			SharedCls.PlayQuestCount = GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").Find ("PackItem" + rand).GetComponent<PackItem>().QuestCount;
			SharedCls.PlayPackData = PlayerPrefs.GetString ("PackData" + SharedCls.PlayPackIndex);
			SharedCls.GetPackOneQuest ();
			// Music is muted before the play scene loads. The music object survives the load, so
			// the mute carries over into the next scene.
			GameObject.Find ("Music").GetComponent<AudioSource> ().volume = 0;
			Application.LoadLevel ("WheelPlay");
		}
	}
	/// <summary>
	/// Unlocks SharedCls.PlayPackIndex for 20 gems. Example: with 35 gems the balance becomes 15,
	/// "PackData" for that index is set to "1|0|0|0:0", and SetPackItem then unlocks it because the
	/// first field is "1". With fewer than 20 gems nothing is spent and the diamond pop-up opens
	/// instead.
	/// </summary>
	public void BtnConfirm(){
		if (SharedCls.Gem >= 20) {
			SharedCls.Gem = (ObscuredInt)((int)SharedCls.Gem - 20);
			ObscuredPrefs.SetInt ("Gem", (int)SharedCls.Gem);
			Canvas.transform.Find("Top").Find ("BtnGem").Find ("Txt").GetComponent<Text> ().text = "" + ObscuredPrefs.GetInt ("Gem");
			// The first '|' field, 1, becomes the pack's question count when SetPackItem runs.
			// SetPackItem does not read the remaining fields.
			PlayerPrefs.SetString ("PackData" + SharedCls.PlayPackIndex, "1|0|0|0:0");
			SetPackItem (); 
			PopUpGit (Canvas.transform.Find ("PackagePopUp").gameObject);
			GemBar.transform.Find ("Txt").GetComponent<Text> ().text = SharedCls.Gem + "";
		} else {
			// Shows the dimmed background, plays the closing animation on "PopUp1", then opens the
			// diamond pop-up that leads to the store.
			StopCoroutine (BgKapat ());
			GameObject.Find ("Game").transform.Find ("PopUpBg").gameObject.SetActive (true);
			GameObject.Find ("Game").transform.Find ("PopUp1").GetComponent<Animator> ().Play ("PopUpAnimasyon2");
			StartCoroutine (BgKapat ());
			PopUpGel (Canvas.transform.Find ("DiamondPopUp").gameObject);
		}
	}

	/// <summary>
	/// Shows the store group's background and plays the opening animation on its "PopUp3".
	/// </summary>
	public void BtnFace(){
		StopCoroutine (BgKapat ());
		GameObject.Find ("StoreGrp").transform.Find ("PopUpBg").gameObject.SetActive (true);
		GameObject.Find ("StoreGrp").transform.Find ("PopUp3").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("StoreGrp").transform.Find ("PopUp3").GetComponent<Animator> ().Play ("PopUpAnimasyon");
	}
	/// <summary>
	/// Closes the Facebook pop-up through the shared close path, including its sound and backdrop.
	/// </summary>
	public void BtnFaceLogoutClose(){
		PopUpGit (Canvas.transform.Find ("FbPopUp").gameObject);
		StartCoroutine (BgKapat ());
	}
	public void BtnPopUp1Close(){
		GameObject.Find ("Game").transform.Find ("PopUp1").GetComponent<Animator> ().Play ("PopUpAnimasyon2");
		StartCoroutine (BgKapat ());
	}
	public void BtnPopUp2Close(){
		PopUpGit (Canvas.transform.Find ("DiamondPopUp").gameObject);
	}
	public void BtnPopUp3Close(){
		GameObject.Find ("StoreGrp").transform.Find ("PopUp3").GetComponent<Animator> ().Play ("PopUpAnimasyon2");
		StartCoroutine (BgKapat ());
	}
	/// <summary>
	/// Runs a typed command of the form "name:number" from the "Hile" input. "paketbitir" writes
	/// "51|0|" and marks the item Completed, "paketac" writes "1|0|" and unlocks it, and
	/// "paketacvebitir" does both. Example: "paketac:3" makes pack 3 unlocked with QuestCount 1.
	/// Unknown names do nothing.
	/// </summary>
	public void BtnHile(){
		GameObject HileInput = GameObject.Find ("Game").transform.Find ("Hile").Find("HileInput").gameObject;
		// Only the part before the first ':' picks the command. Input without ':' has no second
		// part, so any listed command then throws when it reads the number.
		switch (HileInput.GetComponent<InputField> ().text.Split (':') [0]) {
			case "paketbitir":
				GameObject.Find ("Game").transform.Find ("GamePack").Find ("ItemList").Find("PackItem"+HileInput.GetComponent<InputField> ().text.Split (':') [1]).GetComponent<PackItem> ().Completed = true;
				// A question count of 51 is one above the MaxQuest of 50 that SetPackItem assigns.
				PlayerPrefs.SetString ("PackData" + HileInput.GetComponent<InputField> ().text.Split (':') [1], "51|0|");
			    SetPackItem ();
			break;
			case "paketac":
				GameObject.Find ("Game").transform.Find ("GamePack").Find ("ItemList").Find("PackItem"+HileInput.GetComponent<InputField> ().text.Split (':') [1]).GetComponent<PackItem> ().UnLocked ();
				PlayerPrefs.SetString ("PackData" + HileInput.GetComponent<InputField> ().text.Split (':') [1], "1|0|");
			 	SetPackItem ();
			break;
			case "paketacvebitir":
				PlayerPrefs.SetString ("PackData" + HileInput.GetComponent<InputField> ().text.Split (':') [1], "51|0|");
				GameObject.Find ("Game").transform.Find ("GamePack").Find ("ItemList").Find("PackItem"+HileInput.GetComponent<InputField> ().text.Split (':') [1]).GetComponent<PackItem> ().UnLocked ();
				GameObject.Find ("Game").transform.Find ("GamePack").Find ("ItemList").Find("PackItem"+HileInput.GetComponent<InputField> ().text.Split (':') [1]).GetComponent<PackItem> ().Completed = true;
				SetPackItem ();
			break;
			}
	}
	/// <summary>
	/// Shows the hidden command input panel.
	/// </summary>
	public void BtnHileGel(){
		GameObject.Find ("Game").transform.Find ("Hile").gameObject.SetActive (true);
	}
	/// <summary>
	/// Returns the stored string for pack pIndex, or "" when the key does not exist. SetPackItem
	/// treats "" as "no progress".
	/// </summary>
	public string GetPackData(int pIndex){
		if (PlayerPrefs.HasKey ("PackData" + pIndex))
			return PlayerPrefs.GetString ("PackData" + pIndex);
		else
			return "";
	}

	/// <summary>
	/// Public way to start the score fetch for the current Facebook id.
	/// </summary>
	public void GirisCagir(){
		StartCoroutine (GetUserScoreWeb (SharedCls.FaceId));
	}

	IEnumerator BgKapat(){
		yield return new WaitForSeconds (0.4f);
	}

	/// <summary>
	/// Waits one second, then requests the rank of each unlocked pack in turn. Each request waits
	/// for the one before it to finish, so twelve unlocked packs mean twelve round trips. A request
	/// with an error or an empty reply is skipped without retrying.
	/// </summary>
	IEnumerator GetUserScoreWeb (string pFaceId)
	{
		yield return new WaitForSeconds (1);
		// ItemList is found once after the wait, so every pack lookup in the loop uses the same
		// parent.
		GameObject ana = GameObject.Find("Game").transform.Find ("GamePack").Find("ItemList").gameObject;
		for (int i = 1; i <= 12;i++) {
			if (ana.transform.Find("PackItem"+i).GetComponent<PackItem>().Acik) {
				WWWForm form = new WWWForm ();
				form.AddField ("Tip", "GetUserHappyScore");
				// The game name sent includes the current language code, so ranks are requested
				// per language.
				form.AddField ("Oyun", "HappyWheel" + SharedCls.Lang);
				form.AddField ("FaceId", "" + pFaceId);
				form.AddField ("Level", "" + i);
				WWW www = new WWW ("http://scores.example/Service/GameScore/GameScore.aspx", form);
				// Yielding the WWW object suspends the coroutine until the response arrives or
				// fails.
				yield return www;
				if (www.error == null && www.text != "") {
					// The reply must have at least three ':'-separated fields, and the third is
					// the rank. Example: "a:b:4" gives rank 4, which is stored on the item and
					// passed to SiraEvent.
					GameObject.Find ("PackItem" + i).GetComponent<PackItem> ().Siram = Int32.Parse (www.text.Split (':') [2]);
					EventSiramFonk (Int32.Parse (www.text.Split (':') [2]));
				}
			}
		}
	}

	/// <summary>
	/// Raises SiraEvent only when at least one handler is subscribed; with none, the rank is simply
	/// dropped.
	/// </summary>
	void EventSiramFonk(int param){
		if (SiraEvent != null)
			SiraEvent (param);
	}


	//Popup İşlemleri
	public void BtnPackGem(GameObject pObj){
		// Toggles the "Aktif" child and plays the matching animation. activeInHierarchy is false
		// whenever a parent is inactive, so in that case the call always takes the show branch.
		if (pObj.transform.Find("Aktif").gameObject.activeInHierarchy) {
			pObj.transform.Find("Aktif").gameObject.SetActive(false);
			pObj.GetComponent<Animator> ().Play ("PackBtnGemGit");
		} else if (!pObj.transform.Find("Aktif").gameObject.activeInHierarchy) {
			pObj.transform.Find("Aktif").gameObject.SetActive(true);
			pObj.GetComponent<Animator> ().Play ("PackBtnGemGel");
		}
	}

	/// <summary>
	/// A null argument does nothing. The strip notification slides in on its own animation, with no
	/// sound or backdrop. "Store" and every other pop-up play the open sound, fade in "PopUpBg2"
	/// and play "PopUpGel".
	/// </summary>
	public void PopUpGel(GameObject pGame){
		if (pGame != null) {
			if (pGame.name == "SeritBildirim") {
				pGame.GetComponent<Animator> ().Play ("SeritBildirimGel");
			} else if (pGame.name == "Store") {
				Sound ("PopUpGel");
				GameObject.Find ("Game").transform.Find ("PopUpBg2").GetComponent<Animator> ().Play ("PopUpBgGel");
				pGame.GetComponent<Animator> ().Play ("PopUpGel");
			} else {
                Sound ("PopUpGel");
				GameObject.Find ("Game").transform.Find ("PopUpBg2").GetComponent<Animator> ().Play ("PopUpBgGel");
				pGame.GetComponent<Animator> ().Play ("PopUpGel");
			}
		}
	}
	/// <summary>
	/// Always plays the close sound first. Passing the object named "BtnStore" closes the diamond
	/// pop-up without touching the backdrop, the strip notification closes without touching it
	/// either, and any other object also fades out "PopUpBg2". There is no null check, so a null
	/// argument throws.
	/// </summary>
	public void PopUpGit(GameObject pGame){
		Sound ("PopUpGit");
		if (pGame.name == "BtnStore") {
			GameObject.Find ("Game").transform.Find("DiamondPopUp").GetComponent<Animator> ().Play ("PopUpGit");
		} else if (pGame.name == "SeritBildirim") {
			pGame.GetComponent<Animator> ().Play ("PopUpGit");
		}else {
			GameObject.Find ("Game").transform.Find ("PopUpBg2").GetComponent<Animator> ().Play ("PopUpBgGit");
			pGame.GetComponent<Animator> ().Play ("PopUpGit");
		}
	}

	/// <summary>
	/// Plays a named effect from the "Sounds" group only when "SetSound" is 1. A missing key reads
	/// as 0, so effects stay silent until the setting has been saved once. Names it does not list
	/// are ignored.
	/// </summary>
	public void Sound(string pStr){
		if (PlayerPrefs.GetInt ("SetSound") == 1) {
			switch (pStr) {
			case "SeritBildirim":
				GameObject.Find ("Game").transform.Find ("Sounds").Find ("SeritBildirim").GetComponent<AudioSource> ().Play ();
				break;
			case "GemWin":
				GameObject.Find ("Game").transform.Find ("Sounds").Find ("GemWin").GetComponent<AudioSource> ().Play ();	
				break;
			case "Mesaj":
				GameObject.Find ("Game").transform.Find ("Sounds").Find ("Mesaj").GetComponent<AudioSource> ().Play ();	
				break;
			case "PopUpGel":
				GameObject.Find ("Game").transform.Find ("Sounds").Find ("PopUpGel").GetComponent<AudioSource> ().Play ();	
				break;
			case "PopUpGit":
				GameObject.Find ("Game").transform.Find ("Sounds").Find ("PopUpGit").GetComponent<AudioSource> ().Play ();	
				break;
			case "Buton":
				GameObject.Find ("Game").transform.Find ("Sounds").Find ("Buton").GetComponent<AudioSource> ().Play ();	
				break;
			}
		}
	}


	/// <summary>
	/// Mutes all six effect sources. Sound still calls Play on them, but they make no sound.
	/// </summary>
	public void SesleriKapa(){
		GameObject.Find ("Game").transform.Find ("Sounds").Find ("SeritBildirim").GetComponent<AudioSource> ().volume = 0;
		GameObject.Find ("Game").transform.Find ("Sounds").Find ("GemWin").GetComponent<AudioSource> ().volume = 0;	
		GameObject.Find ("Game").transform.Find ("Sounds").Find ("Mesaj").GetComponent<AudioSource> ().volume = 0;	
		GameObject.Find ("Game").transform.Find ("Sounds").Find ("PopUpGel").GetComponent<AudioSource> ().volume = 0;	
		GameObject.Find ("Game").transform.Find ("Sounds").Find ("PopUpGit").GetComponent<AudioSource> ().volume = 0;	
		GameObject.Find ("Game").transform.Find ("Sounds").Find ("Buton").GetComponent<AudioSource> ().volume = 0;	
	}

	/// <summary>
	/// Restores the effect volumes. GemWin and Mesaj return to 0.7, while the others return to full
	/// volume.
	/// </summary>
	public void  SesleriAc(){
		GameObject.Find ("Game").transform.Find ("Sounds").Find ("SeritBildirim").GetComponent<AudioSource> ().volume = 1;
		GameObject.Find ("Game").transform.Find ("Sounds").Find ("GemWin").GetComponent<AudioSource> ().volume = 0.7f;	
		GameObject.Find ("Game").transform.Find ("Sounds").Find ("Mesaj").GetComponent<AudioSource> ().volume = 0.7f;	
		GameObject.Find ("Game").transform.Find ("Sounds").Find ("PopUpGel").GetComponent<AudioSource> ().volume = 1;	
		GameObject.Find ("Game").transform.Find ("Sounds").Find ("PopUpGit").GetComponent<AudioSource> ().volume = 1;	
		GameObject.Find ("Game").transform.Find ("Sounds").Find ("Buton").GetComponent<AudioSource> ().volume = 1;	
	}

	public void ObjeAc(GameObject pGame){
		pGame.SetActive (true);
	}
	public void ObjeKapat(GameObject pGame){
		pGame.SetActive (false);
	}

	/// <summary>
	/// Shows a strip message when in-game notifications are on. Tip 0 with a '|' puts the text
	/// after the first '|' into entry 182's "{0}" placeholder; Tip 0 without a '|' shows the
	/// message as it is. Tips 1 and 2 use fixed entries. Any other Tip keeps the previous text but
	/// still plays the sound and shows the strip.
	/// </summary>
	public void TopBildirimGel(String Id, String Alici, int Tip, String Mesaj){
		if (PlayerPrefs.GetInt ("SetInGameNotif") == 1) {
			switch (Tip) {
			case 0:
				if (Mesaj.Contains ("|")) {
					Canvas.transform.Find ("SeritBildirim").Find ("Txt").GetComponent<Text> ().text = "" + SharedCls.LangStr [182].Replace ("{0}", "" + Mesaj.Split ('|') [1]);
				} else {
					Canvas.transform.Find ("SeritBildirim").Find ("Txt").GetComponent<Text> ().text = "" + Mesaj;
				}
				break;
			case 1:
				Canvas.transform.Find ("SeritBildirim").Find ("Txt").GetComponent<Text> ().text = "" + SharedCls.LangStr [144];
				break;
			case 2:
				Canvas.transform.Find ("SeritBildirim").Find ("Txt").GetComponent<Text> ().text = "" + SharedCls.LangStr [145];
				break;
			}
			Sound ("SeritBildirim");
			PopUpGel (Canvas.transform.Find ("SeritBildirim").gameObject);
		}
	}
	/// <summary>
	/// "0" is replaced by language entry 185, and any other string is shown word for word.
	/// </summary>
	public void YesilSeritBildirimGel(String Mesaj){
		if (PlayerPrefs.GetInt ("SetInGameNotif") == 1) {
			switch (Mesaj) {
			case "0":
				Mesaj = SharedCls.LangStr [185];
				break;
			}
			Sound ("SeritBildirim");
			Canvas.transform.Find ("SeritBildirim").Find ("Txt").GetComponent<Text> ().text = "" + Mesaj;
			PopUpGel (Canvas.transform.Find ("SeritBildirim").gameObject);
		}
	}

	/// <summary>
	/// "Quit" exits the application and "OnlineQuit" goes back to the "AcilisEkran" scene. Any
	/// other string is loaded as a scene name, and "WheelPlay" mutes the music first, just as
	/// BtnPlay does.
	/// </summary>
	public void SahneYukle(string pStr){
		if (pStr == "Quit") {
			Application.Quit ();
		} else if (pStr == "OnlineQuit") {
			Application.LoadLevel ("AcilisEkran");
		} else {
			if(pStr == "WheelPlay")
				GameObject.Find ("Music").GetComponent<AudioSource> ().volume = 0;
			Application.LoadLevel (pStr);
		}
	}

	/// <summary>
	/// Each row shows either "BtnKapat" or "BtnAc". A visible "BtnKapat" means the setting is off,
	/// so a click turns it on, saves 1 and swaps the buttons; otherwise it saves 0. Only rows 1 and
	/// 2 also change audio at once: music volume 0.4 or 0, and the effect volumes.
	/// </summary>
	public void SubSettings(GameObject pGame){
		switch (pGame.name) {
			case "Satir1":
				if (pGame.transform.Find("BtnKapat").gameObject.activeInHierarchy) {
					PlayerPrefs.SetInt ("SetMusic", 1);
					GameObject.Find ("Music").GetComponent<AudioSource> ().volume = 0.4f;
					pGame.transform.Find("BtnKapat").gameObject.SetActive(false);
					pGame.transform.Find("BtnAc").gameObject.SetActive(true);
				}else {
					PlayerPrefs.SetInt ("SetMusic", 0);
					GameObject.Find ("Music").GetComponent<AudioSource> ().volume = 0;
					pGame.transform.Find("BtnKapat").gameObject.SetActive(true);
					pGame.transform.Find("BtnAc").gameObject.SetActive(false);
				}
			break;
			case "Satir2":
				if (pGame.transform.Find("BtnKapat").gameObject.activeInHierarchy) {
					PlayerPrefs.SetInt ("SetSound", 1);
					SesleriAc ();
					pGame.transform.Find("BtnKapat").gameObject.SetActive(false);
					pGame.transform.Find("BtnAc").gameObject.SetActive(true);
				}else {
					PlayerPrefs.SetInt ("SetSound", 0);
					SesleriKapa ();
					pGame.transform.Find("BtnKapat").gameObject.SetActive(true);
					pGame.transform.Find("BtnAc").gameObject.SetActive(false);
				}
			break;

			case "Satir3":
				if (pGame.transform.Find("BtnKapat").gameObject.activeInHierarchy) {
					PlayerPrefs.SetInt ("SetPhoneNotif", 1);
					pGame.transform.Find("BtnKapat").gameObject.SetActive(false);
					pGame.transform.Find("BtnAc").gameObject.SetActive(true);
				}else {
					PlayerPrefs.SetInt ("SetPhoneNotif", 0);
					pGame.transform.Find("BtnKapat").gameObject.SetActive(true);
					pGame.transform.Find("BtnAc").gameObject.SetActive(false);
				}
			break;
			case "Satir4":
				if (pGame.transform.Find("BtnKapat").gameObject.activeInHierarchy) {
					PlayerPrefs.SetInt ("SetPhoneNotifSound", 1);
					pGame.transform.Find("BtnKapat").gameObject.SetActive(false);
					pGame.transform.Find("BtnAc").gameObject.SetActive(true);
				}else {
					PlayerPrefs.SetInt ("SetPhoneNotifSound", 0);
					pGame.transform.Find("BtnKapat").gameObject.SetActive(true);
					pGame.transform.Find("BtnAc").gameObject.SetActive(false);
				}
			break;
			case "Satir5":
				if (pGame.transform.Find("BtnKapat").gameObject.activeInHierarchy) {
					PlayerPrefs.SetInt ("SetInGameNotif", 1);
					pGame.transform.Find("BtnKapat").gameObject.SetActive(false);
					pGame.transform.Find("BtnAc").gameObject.SetActive(true);
				}else {
					PlayerPrefs.SetInt ("SetInGameNotif", 0);
					pGame.transform.Find("BtnKapat").gameObject.SetActive(true);
					pGame.transform.Find("BtnAc").gameObject.SetActive(false);
				}
			break;
		}
	}

	/// <summary>
	/// Applies saved settings to the toggles only when "SetMusic" has been saved at least once; on
	/// a fresh install the scene's default buttons stay as they are. Inside the check, any key that
	/// was never written reads as 0 and is shown as off. Example: "SetMusic" is 1 but "SetFbPic"
	/// was never saved, so row 7 shows off.
	/// </summary>
	public void SubSettingsSet(){
		if (PlayerPrefs.HasKey ("SetMusic")) {
			if (PlayerPrefs.GetInt ("SetMusic") == 0) {
				Canvas.transform.Find("SubSettings").Find("SatirGrup").Find("Satir1").Find("BtnKapat").gameObject.SetActive(true);
				Canvas.transform.Find("SubSettings").Find("SatirGrup").Find("Satir1").Find("BtnAc").gameObject.SetActive(false);
				GameObject.Find ("Music").GetComponent<AudioSource> ().volume = 0;
			}

			// Mutes the effect sources as well, so the audio matches the toggle.
			if (PlayerPrefs.GetInt ("SetSound") == 0) {
				Canvas.transform.Find("SubSettings").Find("SatirGrup").Find("Satir2").Find("BtnKapat").gameObject.SetActive(true);
				Canvas.transform.Find("SubSettings").Find("SatirGrup").Find("Satir2").Find("BtnAc").gameObject.SetActive(false);
				SesleriKapa ();
			}
			
			if (PlayerPrefs.GetInt ("SetPhoneNotif") == 0) {
				Canvas.transform.Find("SubSettings").Find("SatirGrup").Find("Satir3").Find("BtnKapat").gameObject.SetActive(true);
				Canvas.transform.Find("SubSettings").Find("SatirGrup").Find("Satir3").Find("BtnAc").gameObject.SetActive(false);
			}   
			
			if (PlayerPrefs.GetInt ("SetPhoneNotifSound") == 0) {
				Canvas.transform.Find("SubSettings").Find("SatirGrup").Find("Satir4").Find("BtnKapat").gameObject.SetActive(true);
				Canvas.transform.Find("SubSettings").Find("SatirGrup").Find("Satir4").Find("BtnAc").gameObject.SetActive(false);
			}   
			
			if (PlayerPrefs.GetInt ("SetInGameNotif") == 0) {
				Canvas.transform.Find("SubSettings").Find("SatirGrup").Find("Satir5").Find("BtnKapat").gameObject.SetActive(true);
				Canvas.transform.Find("SubSettings").Find("SatirGrup").Find("Satir5").Find("BtnAc").gameObject.SetActive(false);
			}   
			
			if (PlayerPrefs.GetInt ("SetDiscoverable") == 0) {
				Canvas.transform.Find("SubSettings").Find("SatirGrup").Find("Satir6").Find("BtnKapat").gameObject.SetActive(true);
				Canvas.transform.Find("SubSettings").Find("SatirGrup").Find("Satir6").Find("BtnAc").gameObject.SetActive(false);
			}

			if (PlayerPrefs.GetInt ("SetFbPic") == 0) {
				Canvas.transform.Find("SubSettings").Find("SatirGrup").Find("Satir7").Find("BtnKapat").gameObject.SetActive(true);
				Canvas.transform.Find("SubSettings").Find("SatirGrup").Find("Satir7").Find("BtnAc").gameObject.SetActive(false);
			}
		}
	}
	/// <summary>
	/// Opens the Facebook page and grants 5 gems, logging analytics only on Android. The amount is
	/// not checked against a saved flag. Instead, disabling the Button component stops further
	/// clicks from reaching this method, and the saved "BtnFace" flag makes Start disable it again
	/// on later visits.
	/// </summary>
	public void BtnFacebook(){
		if (Application.platform == RuntimePlatform.Android) {
		SharedCls.googleAnalytics.LogEvent ("FreeGem", "BtnFacebookLike", "" + SharedCls.UEmail, 1);
			Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("BtnFacebookLike");
		}
		Application.OpenURL ("https://www.facebook.com/examplegame/?fref=ts");
		GameObject.Find ("Game").transform.Find ("GemPopUp").Find ("Img").Find ("Txt").GetComponent<Text> ().text = "" + SharedCls.LangStr [187].Replace ("{0}", "5"); 	
		PopUpGel (Canvas.transform.Find ("GemPopUp").gameObject);
		SharedCls.Gem = (ObscuredInt)((int)SharedCls.Gem + 5);
		ObscuredPrefs.SetInt ("Gem", (int)SharedCls.Gem);
		GameObject.Find("Game").transform.Find ("JoinPopUp").Find("ImgGemBg").Find("GemTxt").GetComponent<Text>().text = ""+ObscuredPrefs.GetInt ("Gem");
		Sound ("GemWin");
		GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find("FbLike").Find ("Btn").GetComponent<Button>().enabled = false;
		GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find("FbLike").Find ("Btn").Find("Txt").gameObject.SetActive (false);
		GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find("FbLike").Find ("ImgTik").gameObject.SetActive (true);
		PlayerPrefs.SetInt ("BtnFace", 1);
	}

	/// <summary>
	/// Same flow as BtnFacebook for the Twitter page: 5 gems, the row ticked, and "BtnTwitter"
	/// saved.
	/// </summary>
	public void BtnTwitter(){
		if (Application.platform == RuntimePlatform.Android) {
		SharedCls.googleAnalytics.LogEvent ("FreeGem", "BtnTwitter", "" + SharedCls.UEmail, 1);
			Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("BtnTwitter");
		}
		Application.OpenURL ("https://twitter.com/examplegame");
		GameObject.Find ("Game").transform.Find ("GemPopUp").Find ("Img").Find ("Txt").GetComponent<Text> ().text = "" + SharedCls.LangStr [187].Replace ("{0}", "5"); 		
		PopUpGel (Canvas.transform.Find ("GemPopUp").gameObject);
		SharedCls.Gem = (ObscuredInt)((int)SharedCls.Gem + 5);
		ObscuredPrefs.SetInt ("Gem", (int)SharedCls.Gem);
		GameObject.Find("Game").transform.Find ("JoinPopUp").Find("ImgGemBg").Find("GemTxt").GetComponent<Text>().text = ""+ObscuredPrefs.GetInt ("Gem");
		Sound ("GemWin");
		GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find("Twitter").Find ("Btn").GetComponent<Button>().enabled = false;
		GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find("Twitter").Find ("Btn").Find("Txt").gameObject.SetActive (false);
		GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find("Twitter").Find ("ImgTik").gameObject.SetActive (true);
		PlayerPrefs.SetInt ("BtnTwitter", 1);
	}

	/// <summary>
	/// Same flow as BtnFacebook for the YouTube channel: 5 gems, the row ticked, and "BtnYoutube"
	/// saved.
	/// </summary>
	public void BtnYoutube(){
		if (Application.platform == RuntimePlatform.Android) {
		SharedCls.googleAnalytics.LogEvent ("FreeGem", "BtnYoutube", "" + SharedCls.UEmail, 1);
			Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("BtnYoutube");
		}
		Application.OpenURL ("https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID");
		GameObject.Find ("Game").transform.Find ("GemPopUp").Find ("Img").Find ("Txt").GetComponent<Text> ().text = "" + SharedCls.LangStr [187].Replace ("{0}", "5") ;	
		PopUpGel (Canvas.transform.Find ("GemPopUp").gameObject);
		SharedCls.Gem = (ObscuredInt)((int)SharedCls.Gem + 5);
		ObscuredPrefs.SetInt ("Gem", (int)SharedCls.Gem);
		GameObject.Find("Game").transform.Find ("JoinPopUp").Find("ImgGemBg").Find("GemTxt").GetComponent<Text>().text = ""+ObscuredPrefs.GetInt ("Gem");
		Sound ("GemWin");
		GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find("Youtube").Find ("Btn").GetComponent<Button>().enabled = false;
		GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find("Youtube").Find ("Btn").Find("Txt").gameObject.SetActive (false);
		GameObject.Find("Game").transform.Find ("JoinPopUp").Find("List").Find("ListGrup").Find("Youtube").Find ("ImgTik").gameObject.SetActive (true);
		PlayerPrefs.SetInt ("BtnYoutube", 1);
	}

	/// <summary>
	/// Starts the login only. The bonus, the tick and the saved flag come later through
	/// FbEvent("Login").
	/// </summary>
	public void BtnFbLogin(){
		if (Application.platform == RuntimePlatform.Android) {
			SharedCls.googleAnalytics.LogEvent ("FreeGem", "BtnFacebookLogin", "" + SharedCls.UEmail, 1);
			Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("BtnFacebookLogin");
		}
		SharedCls.FbLogin ();
	}

	/// <summary>
	/// Only asks NAds to show the rewarded video. The gems are added in NAdsEvents when
	/// "RewardAdsComplate" arrives.
	/// </summary>
	public void BtnVideo(){
		if (Application.platform == RuntimePlatform.Android) {
			SharedCls.googleAnalytics.LogEvent ("FreeGem", "BtnVideo", "" + SharedCls.UEmail, 1);
			Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("BtnVideo");
		}
		GameObject.Find ("NAds").GetComponent<NAds> ().ShowRewardAds ();
	}

	/// <summary>
	/// Opens the store page of the promoted app and grants 10 gems. The more-games panel is then
	/// destroyed and "BtnJeopardy" is saved, so SetLang removes the panel on later visits too.
	/// </summary>
	public void BtnJeopardy(){
		if (Application.platform == RuntimePlatform.Android) {
			SharedCls.googleAnalytics.LogEvent ("FreeGem", "BtnJeopardy", "" + SharedCls.UEmail, 1);
			Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent ("BtnJeopardy");
		}
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.jeopardy&hl=tr");
		GameObject.Find ("Game").transform.Find ("GemPopUp").Find ("Img").Find ("Txt").GetComponent<Text> ().text = "" + SharedCls.LangStr [187].Replace ("{0}", "10"); 	
		GameObject.Find ("Game").transform.Find ("GemPopUp").Find ("Img").Find ("Txt").GetComponent<Text> ().text = GameObject.Find ("Game").transform.Find ("GemPopUp").Find ("Img").Find ("Txt").GetComponent<Text> ().text.Replace("2","10"); 	
		PopUpGel (GameObject.Find ("Game").transform.Find ("GemPopUp").gameObject);
		SharedCls.Gem = (ObscuredInt)((int)SharedCls.Gem + 10);
		ObscuredPrefs.SetInt ("Gem", (int)SharedCls.Gem);
		GameObject.Find("Game").transform.Find ("JoinPopUp").Find("ImgGemBg").Find("GemTxt").GetComponent<Text>().text = ""+ObscuredPrefs.GetInt ("Gem");
		Sound ("GemWin");
		GameObject.Find("Game").transform.Find ("MoreGames").gameObject.SetActive(false);
		Destroy (GameObject.Find ("Game").transform.Find ("MoreGames").gameObject);
		PlayerPrefs.SetInt ("BtnJeopardy", 1);
	}

	/// <summary>
	/// Android only. When already signed in, it counts an ad view and opens the leaderboard.
	/// Otherwise it signs in first. On success it runs itself again one second later, now taking
	/// the signed-in path. On failure the flag stays false and nothing is shown.
	/// </summary>
	public void BtnSiralama() {
		if (Application.platform == RuntimePlatform.Android) {
			if (SharedCls.GPLoginDurumu) {
				GameObject.Find ("NAds").GetComponent<NAds> ().ShowAdsCount ();
				Social.ShowLeaderboardUI ();
			}
			else {
				// The callback runs when the platform reports the result. Invoke calls this method
				// by name, so renaming it breaks the retry without any compiler error.
				Social.localUser.Authenticate(success => {
					if (success) {
						SharedCls.GPLoginDurumu = true;
						Debug.Log("You've successfully logged in");
						Invoke("BtnSiralama",1);
					} else {
						SharedCls.GPLoginDurumu = false;
						Debug.Log("Login failed for some reason");
					}
				});	
			}
		}
	}
}
