/*
 * Shows the boss raid countdown. Each frame, Update formats BossRaidManager's remaining time.
 * BossRaidManager calls setAvailableText through Instance to switch the heading between the
 * waiting and open phases.
 */
using UnityEngine;
using UnityEngine.UI;

public class BossRaidMenu : MonoBehaviour {
	public Text NextBossRaidAvailableIn;

	AudioManager am;
	Player p;
	Inventory inv;
	public Text timer;
	int minute;
	int _secondMinus;
	int _second;
	string _secondFormat;
	int _tempCost;
	int _tempExp;
	int _tempExpPercent;
	static BossRaidMenu _instance;

	public static BossRaidMenu Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = GameObject.FindObjectOfType<BossRaidMenu>();
			}
			return _instance;
		}
	}

	void Start () {
		am = GameObject.FindGameObjectWithTag ("AudioManager").GetComponent<AudioManager> ();
		inv = GameObject.FindGameObjectWithTag ("Inventory").GetComponent<Inventory>();
		p = GameObject.FindGameObjectWithTag ("Player").GetComponent<Player>();
	}

	public void setAvailableText(string _s){
		NextBossRaidAvailableIn.text = _s;
	}

	void setUI(){
		int _time = (int)BossRaidManager.Instance.timeRemaining;
		// The remaining time is truncated to whole seconds. Below -1 the label keeps its last
		// text.
		if(_time > -1){
			timer.text = getFormattedTimeFromSecond (_time);
		}
	}

	void Update(){
		setUI ();
	}

	/// <summary>
	/// Formats as minutes and two-digit seconds: 59 gives "0:59" and 600 gives "10:00".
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
