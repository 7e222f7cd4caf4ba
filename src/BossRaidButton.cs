/*
 * Manages one boss raid entry. It is locked unless raidName appears in the GameManager's unlocked
 * missions. When unlocked, it shows the two required items with their held and required counts.
 * The button is interactable only while BossRaidManager reports a raid available and both counts
 * meet their requirements; otherwise an overlay and hourglass are shown. The display is rebuilt at
 * Start and whenever EventManager raises RaidAvailable or RaidNotAvailable. Clicking sets the
 * current mission, consumes the items and loads the battle scene one second later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

using System.Linq;

public class BossRaidButton : MonoBehaviour {

	int qtyItem1;
	int qtyItem2;
	bool isLocked;

	public string raidName;

	public Button btn;
	public Image icon;
	public Image titleIcon;
	public Image item1Icon;
	public Image item2Icon;
	public Image lvl;
	public Image lvlNum;
	public CanvasGroup cgOverlay;

	public int item1ID;
	public int item2ID;

	public int item1QTYValue;
	public int item2QTYValue;

	public Text item1QTY;
	public Text item2QTY;
	public Text item1Name;
	public Text item2Name;
	public Text lockedText;
	Inventory inv;
	GameManager gm;
	AudioManager am;
	Player p;
	ItemDatabase database;
	public GameObject hourglass;

	[SerializeField]
	SceneLoader sl;

	void Start () {
		inv = GameObject.FindGameObjectWithTag ("Inventory").GetComponent<Inventory>();
		p = GameObject.FindGameObjectWithTag ("Player").GetComponent<Player>();
		am = GameObject.FindGameObjectWithTag ("AudioManager").GetComponent<AudioManager> ();
		gm = GameObject.Find ("GameManager").GetComponent<GameManager>();
		database = GameObject.FindGameObjectWithTag ("Item Database").GetComponent<ItemDatabase> ();
		verifyLocked ();
		setGraphics ();
	}

	void Update () {
		
	}

	/// <summary>
	/// The subscriptions are paired with the removals in OnDisable, so a disabled button is not
	/// refreshed by raid events.
	/// </summary>
	void OnEnable(){
		EventManager.RaidAvailable += avail;
		EventManager.RaidNotAvailable += notAvail;
	}

	void OnDisable(){
		EventManager.RaidAvailable -= avail;
		EventManager.RaidNotAvailable -= notAvail;
	}

	void avail(){
		verifyLocked ();
		setGraphics ();
	}

	void notAvail(){
		verifyLocked ();
		setGraphics ();
	}

	void verifyLocked(){
		isLocked = true;
		// The loop keeps scanning after a match. Any matching entry unlocks the raid, and
		// duplicate entries change nothing.
		foreach(string m in gm.missionsUnlocked){
			if(m == raidName){
				isLocked = false;
			}
		}
	}

	void setGraphics(){
		bool isValid = true;
		if(!BossRaidManager.Instance.isAvailable){
			isValid = false;
		}

		qtyItem1 = inv.inventory.Where (l => l.ID == item1ID).Count ();
		qtyItem2 = inv.inventory.Where (l => l.ID == item2ID).Count ();

		// For example, holding 1 of 2 required turns the count text red and blocks the button.
		if(qtyItem1 < item1QTYValue){
			item1QTY.color = new Color(1, 0, 0, 1);
			isValid = false;
		}

		if(qtyItem2 < item2QTYValue){
			item2QTY.color = new Color(1, 0, 0, 1);
			isValid = false;
		}

		if(isLocked){
			setGraphicsToLocked();
		}else{
			setOverlay (isValid);
			setButton (isValid);
			setGraphicsToUnlocked ();
		}
	}

	void setButton(bool b){
		btn.interactable = b;
	}

	void setOverlay(bool b){
		// XOR with true inverts b, so the overlay and hourglass appear when the raid is not valid.
		b = (b ^ true);
		if(b){
			cgOverlay.alpha = 1;
		}else{
			cgOverlay.alpha = 0;
		}
			hourglass.SetActive (b);
	}

	void setGraphicsToLocked(){
		btn.enabled = false;
		lockedText.enabled = true;
		icon.sprite = Resources.Load<Sprite> ("Prefabs/chain");
		titleIcon.enabled = false;
		item1Icon.enabled = false;
		item2Icon.enabled = false;
		lvl.enabled = false;
		lvlNum.enabled = false;
		item1QTY.text = string.Empty;
		item2QTY.text = string.Empty;
		item1Name.text = string.Empty;
		item2Name.text = string.Empty;
		hourglass.SetActive (false);
	}

	void setGraphicsToUnlocked(){
		string path = "Prefabs/Inventory/Junk/";
		lockedText.enabled = false;

		// database.items is indexed directly by item ID, so both IDs must be valid positions in
		// that list.
		item1Icon.sprite = Resources.Load<Sprite> (path + database.items [item1ID].icon);
		item2Icon.sprite = Resources.Load<Sprite> (path + database.items [item2ID].icon);

		item1QTY.text = qtyItem1 + "/" + item1QTYValue;
		item2QTY.text = qtyItem2 + "/" + item2QTYValue;
		item1Name.text = LocalizationManager.Instance.GetTranslate_Items(database.items [item1ID].name);
		item2Name.text = LocalizationManager.Instance.GetTranslate_Items(database.items [item2ID].name);
		Font _f = LocalizationManager.Instance.GetFont ();
		if (_f != null) {
			item1Name.font = _f;
			item2Name.font = _f;
		}
	}

	public void clicked(){
		gm.currentMission = raidName;
		am.playSound ("Click");
		GameObject _bs = Instantiate (Resources.Load ("Prefabs/BlackScreen")) as GameObject;
		// The items are removed before the load coroutine starts, with one removeItem call per
		// required copy.
		for (int i = 0; i < item1QTYValue; i++) {
			inv.removeItem (item1ID);
		}
		for (int i = 0; i < item2QTYValue; i++) {
			inv.removeItem (item2ID);
		}
		// LoadSceneAsync is called after a 1 second wait, while the spawned black screen is
		// showing.
		StartCoroutine (delayedLoadScene(1));
	}

	IEnumerator delayedLoadScene(float delay){
		yield return new WaitForSeconds (delay);
		sl.LoadSceneAsync ("battle", "Battle");
	}
}
