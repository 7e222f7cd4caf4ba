/*
 * Runs the raid availability cycle. nextRaid waits a randomized closed period, opens raids for
 * `delay` seconds, then starts itself again with the same delay. Update counts timeRemaining down,
 * and each phase change resets it; BossRaidMenu reads it for its countdown. isAvailable and the
 * EventManager events tell the raid buttons to refresh.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class BossRaidManager : MonoBehaviour {
	int qty;
	int _maxQty;
	public float timer;
	public float waitTimer;
	public float waitTimerOffset;
	public float timeRemaining;
	public bool isAvailable;
	Inventory inv;
	GameManager gm;
	ItemDatabase database;
	Player p;
	EventManager em;
	static BossRaidManager _instance;

	public static BossRaidManager Instance
	{
		get
		{
			// Looked up in the scene on first use and cached after that.
			if(_instance == null)
			{
				_instance = GameObject.FindObjectOfType<BossRaidManager>();
			}
			return _instance;
		}
	}


	void Start () {
		em = GameObject.FindGameObjectWithTag ("GameManager").GetComponent<EventManager> ();
		inv = GameObject.FindGameObjectWithTag ("Inventory").GetComponent<Inventory> ();
		p = GameObject.FindGameObjectWithTag ("Player").GetComponent<Player> ();
		database = GameObject.FindGameObjectWithTag ("Item Database").GetComponent<ItemDatabase> ();
		gm = GameObject.Find ("GameManager").GetComponent<GameManager>();
		StartCoroutine (nextRaid (timer));
	}

	void Update(){
		timeRemaining -= Time.deltaTime;
	}

	public IEnumerator nextRaid(float delay){
		// The float overload is used, so with waitTimer 300 and offset 60 the closed period falls
		// between 300 and 360 seconds.
		float _waitTimer = waitTimer + Random.Range (0, waitTimerOffset);
		timeRemaining = _waitTimer;
		if(SceneManager.GetActiveScene().name == "BossRaids"){
			BossRaidMenu.Instance.setAvailableText ("Next Boss Raid Available In:");
		}
		isAvailable = false;
		em.raidNotAvailable ();
		yield return new WaitForSeconds (_waitTimer);
		if (SceneManager.GetActiveScene().name == "BossRaids") {
			BossRaidMenu.Instance.setAvailableText ("Boss Raids Available For:");
		}
		isAvailable = true;
		em.raidAvailable ();
		timeRemaining = delay;
		// The notification canvas is spawned only outside the raid scene, and only once the
		// player's level reaches the unlock level.
		if (Application.loadedLevelName != "BossRaids" & p.xpLevel >= gm.bossRaidUnlockLevel) {
			GameObject _bs = Instantiate (Resources.Load ("Prefabs/BossRaidsNotifyCanvas")) as GameObject;
		}
		yield return new WaitForSeconds (delay);
		StartCoroutine (nextRaid (delay));
	}
}
