/*
 * Drives a black-market trade panel from the shared BlackMarketManager state. Each frame, Update
 * calls setUI, which shows either the current deal (item name, held and required count, soul
 * amount, experience percent) or a "no deal" notice, along with a countdown. exchangeButton
 * recounts the inventory. When the deal is open and enough copies are held, it grants souls and
 * experience, removes the required copies and closes the deal.
 */
using UnityEngine;
using System.Linq;
using UnityEngine.UI;

public class BlackMarketMenu : MonoBehaviour {

	public CanvasGroup cg;
	int _cost;
	AudioManager am;
	Player p;
	public Text itemQty;
	public Text soulsCost;
	public Text expText;
	public Text timer;
	public Text message;
	public Image itemIcon;
	public Inventory inv;
	int minute;
	int _secondMinus;
	int _second;
	string _secondFormat;
	int _tempCost;
	int _tempExp;
	int _tempExpPercent;
	int qty;
	bool canExchange;

	void Start () {
		am = GameObject.FindGameObjectWithTag ("AudioManager").GetComponent<AudioManager> ();
		inv = GameObject.FindGameObjectWithTag ("Inventory").GetComponent<Inventory>();
		p = GameObject.FindGameObjectWithTag ("Player").GetComponent<Player>();
	}

	void setUI(){
		Font _f = LocalizationManager.Instance.GetFont ();
		message.text = LocalizationManager.Instance.GetTranslate_Items(BlackMarketManager.Instance.currentBMTMessage.ToString());
		if (_f != null) {
			message.font = _f;
		}
		if (BlackMarketManager.Instance.isAvailable) {
			cg.alpha = 1;
			// qty doubles as a "panel already filled" flag. A value of 0 triggers a fresh read,
			// and storing the held count stops later frames from rewriting the texts. If the
			// player holds none of the item, the count stays 0 and this block runs every frame.
			if (qty == 0) {
				qty = inv.inventory.Where (l => l.ID == BlackMarketManager.Instance.currentBMTID).Count ();
				itemQty.text = LocalizationManager.Instance.GetTranslate_Items(BlackMarketManager.Instance.currentBMTName) + "     " + qty + "/" + (BlackMarketManager.Instance.currentBMTQty).ToString();
				itemIcon.enabled = true;
				itemIcon.sprite = Resources.Load<Sprite> (BlackMarketManager.Instance.currentIcon);
				_tempCost = (int) BlackMarketManager.Instance.currentBMTCost;
				_tempExp = (int) BlackMarketManager.Instance.currentBMTExp;
				_tempExpPercent = (int) BlackMarketManager.Instance.currentBMTExpPercent;
				soulsCost.text = _tempCost.ToString() + " " + LocalizationManager.Instance.GetTranslate_Items("Souls");
				expText.text = _tempExpPercent.ToString() + "% Exp";
				if (_f != null) {
					itemQty.font = _f;
					soulsCost.font = _f;
					expText.font = _f;
				}
			}
		} else {
			cg.alpha = 0;
			// Resetting qty here makes the next available deal refill the panel.
			qty = 0;
			itemIcon.enabled = false;
			itemQty.text = string.Empty;
			soulsCost.text = LocalizationManager.Instance.GetTranslate_Items("No deal available");
			expText.text = LocalizationManager.Instance.GetTranslate_Items("Come back later");
			if (_f != null) {
				itemQty.font = _f;
				soulsCost.font = _f;
				expText.font = _f;
			}
		}

		int _time = (int)BlackMarketManager.Instance.timeRemaining;
		// The cast truncates toward zero, so any time from -0.99 to 0.99 shows as 0:00. Below -1
		// the label keeps its last text.
		if(_time > -1){
			timer.text = getFormattedTimeFromSecond (_time);
		}
	}

	public void exchangeButton(){
		am.playSound ("Click");
		// The held count is read again here because qty may still hold the value cached when the
		// panel was filled.
		qty = inv.inventory.Where (l => l.ID == BlackMarketManager.Instance.currentBMTID).Count ();
		_cost = (int) BlackMarketManager.Instance.currentBMTCost;
		//check qty
		canExchange = true;
		if (!BlackMarketManager.Instance.isAvailable) {
			canExchange = false;
		}
		// For example, a requirement of 3 with 2 held blocks the trade.
		if (qty < BlackMarketManager.Instance.currentBMTQty) {
			canExchange = false;
		}
		//if can exchange
		if (canExchange) {
			//Set message & flush
			am.playSound("LevelUp");
			GameObject _ps = Instantiate (Resources.Load ("Prefabs/SellParticles")) as GameObject;
			_ps.transform.position = new Vector3 (-1, 2.25f, 0);
			p.incSouls ((int) BlackMarketManager.Instance.currentBMTCost, true, false);
			p.incXP (BlackMarketManager.Instance.currentBMTExp);
			// removeItem takes one ID per call, so it is called once for each required copy.
			for (int i = 0; i < BlackMarketManager.Instance.currentBMTQty; i++) {
				inv.removeItem (BlackMarketManager.Instance.currentBMTID);
			}
			BlackMarketManager.Instance.currentBMTMessage = BlackMarketManager.Instance.currentBMTClosing;
			// Marking the deal unavailable makes setUI hide the panel and reset qty on the next
			// frame.
			BlackMarketManager.Instance.isAvailable = false;
		}
	}

	void Update(){
		setUI ();
	}

	/// <summary>
	/// Splits whole seconds into minutes and a two-digit seconds part. For example, 125 gives
	/// minute 2 and _second 5, returned as "2:05".
	/// </summary>
	public string getFormattedTimeFromSecond(int second){
		minute = second / 60;
		_secondMinus = 60 * minute;
		_second = second - _secondMinus;
		_secondFormat = _second.ToString ();
		if (_second < 10) {
			_secondFormat = "0" + _secondFormat;
		}
		return minute + ":" + _secondFormat;
	}
}
