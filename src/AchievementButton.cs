/*
 * Shows one achievement row and lets the player collect its soul reward.
 * setAchievementButtonValues finds the player's progress record for the ID in
 * GameManager.achievements, adding a copy from AchievementsDatabase if there is none. It then
 * fills the texts and picks the awaiting-collect or completed look. Achievement 25 takes its
 * counter from the number of collected records and re-runs the setup every two seconds. Collecting
 * works only after the row was marked collectable; it pays the souls, has the database zero the
 * reward and switches the row to the completed look. Start must have run before collect, since
 * only Start finds the Player and AudioManager.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class AchievementButton : MonoBehaviour {

	public Text descText;
	public Text totalText;
	public Text rewardText;
	public Text nameText;
	public Text collectButtonText;
	public GameObject checkMark;
	public GameObject soulIcon;
	public GameObject collectButton;
	public Image bg;
	/// <summary>
	/// Set only by achievementWaitingForCollect, so the collect button does nothing for unfinished
	/// or already collected rows.
	/// </summary>
	bool isCollectable = false;
	AudioManager am;
	public int achievementID;
	GameManager gm;
	Player p;
	Achievements currentAchievement;

	// Use this for initialization
	void Start () {
		gm = GameObject.Find("GameManager").GetComponent<GameManager>();
		p = GameObject.Find("Player").GetComponent<Player>();
		am = GameObject.FindGameObjectWithTag("AudioManager").GetComponent<AudioManager>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// isOdd darkens the background; false leaves whatever colour the row already has.
	/// </summary>
	public void setAchievementButtonValues(int _ID, bool isOdd){

		if (isOdd) 
		{
			this.bg.color = new Color(0.152f, 0.152f, 0.152f);
		}
			
		this.achievementID = _ID;
		// Start may not have run yet when a row is set up, so the GameManager is found here as
		// well.
		if (gm == null)
		{
			gm = GameObject.Find("GameManager").GetComponent<GameManager>();
		}

		currentAchievement = gm.achievements
			.Where(t => t.achievementID == this.achievementID)
			.FirstOrDefault();
		if (currentAchievement == null)
		{
			// Adds a copy of the database entry, so progress written later stays off the database
			// object.
			gm.achievements.Add(JsonUtility.FromJson<Achievements>(JsonUtility.ToJson(AchievementsDatabase.Instance.achievements[this.achievementID])));
			currentAchievement = gm.achievements
				.Where(t => t.achievementID == this.achievementID)
				.FirstOrDefault();
		}

		// The counter is refreshed before the texts are filled, so totalText shows the current
		// count.
		if (achievementID == 25)
		{
			setBucketListCounter();
		}
		
		descText.text = LocalizationManager.Instance.GetTranslate_Items(currentAchievement.achievementDesc);
		nameText.text = LocalizationManager.Instance.GetTranslate_Items("" + currentAchievement.achievementName);
		rewardText.text = currentAchievement.achievementSoulsReward + "";
		totalText.text = currentAchievement.achievementCounter + "/" + currentAchievement.achievementTotal;

//		Check if font needs to be locale specific
		Font languageFont = LocalizationManager.Instance.GetFont();
		if (languageFont != null)
		{
			descText.font = languageFont;
            nameText.font = languageFont;
		}

		// A finished record with a reward above zero is waiting to be collected, and a reward of
		// zero marks it collected. Example: counter 10 of 10 with reward 50 shows as waiting;
		// after collect the reward is 0 and the row shows as complete.
		if (currentAchievement.achievementCounter >= currentAchievement.achievementTotal)
		{
			if (currentAchievement.achievementSoulsReward > 0)
			{
				achievementWaitingForCollect();
			}
			else 
			{
				achievementComplete();
			}
		}

		if (achievementID == 25)
		{
			// Each refresh starts another coroutine, so the row keeps updating every two seconds
			// while the coroutine runs.
			StartCoroutine(loopingSetButtonValues());
		}
	}

	IEnumerator loopingSetButtonValues()
	{
		yield return new WaitForSeconds(2.0f);
		// Passes false, so the refresh keeps the background colour the row was given.
		setAchievementButtonValues(achievementID, false);
	}
	
	void setBucketListCounter()
	{
		currentAchievement.achievementCounter = AchievementsDatabase.Instance.totalAchievementsCompletedCollected();
	}

	void achievementWaitingForCollect()
	{
		isCollectable = true;
		nameText.color = new Color32(255, 216, 0, 255);
		totalText.color = new Color32(255, 216, 0, 255);
		collectButtonText.color = new Color(0f, 1.0f, 0.4f, 1.0f);
	}

	public void clickCollectButton()
	{
		if (isCollectable)
		{
			collect();
		}
	}

	void collect()
	{
		am.playSound("LevelUp");
		GameObject sellParticles = (GameObject)Instantiate( Resources.Load("Prefabs/SellParticles") );
		Vector3 reticlePos = new Vector3 (GameInputManager.ReticlePosition.x, GameInputManager.ReticlePosition.y, 0);
		Ray ray = Camera.main.ScreenPointToRay(reticlePos);
		Vector3 worldPoint;
		RaycastHit hit;
		// With no raycast hit the particles stay at the prefab's own position.
		if (Physics.Raycast(ray, out hit)) 
		{
			worldPoint = hit.point;
			sellParticles.transform.position = worldPoint;
		}
		p.incSouls(currentAchievement.achievementSoulsReward, true, false);
		AchievementsDatabase.Instance.achievementComplete(this.achievementID);
		// Runs after the database set the reward to 0, so later refreshes of this row also show it
		// as complete.
		achievementComplete();
		RoosterTalesMenus.Instance.setTotalAchievementsText();
	}

	void achievementComplete()
	{
		print("This Achievement is collected and completed");
		collectButton.SetActive(false);
		checkMark.SetActive(true);
		soulIcon.SetActive(false);
		rewardText.text = string.Empty;
		nameText.color = new Color(0f, 1.0f, 0.4f, 1.0f);
		descText.color = new Color(0f, 1.0f, 0.4f, 1.0f);
		totalText.color = new Color(0f, 1.0f, 0.4f, 1.0f);
	}


}
