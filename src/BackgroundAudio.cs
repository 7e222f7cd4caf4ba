/*
 * Plays scene background music from one persistent instance that holds an array of AudioSource
 * components, each index tied to one track. On loading the Battle scene it stops everything and
 * calls selectMusic with the current mission name, which picks a random track number, waits a
 * random pause and starts musicPlay. musicPlay starts the matching source and schedules musicEnd
 * for the clip length plus 3 seconds, and musicEnd calls selectMusic again while the scene is
 * Resources or Battle. stopAll breaks this chain.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class BackgroundAudio : MonoBehaviour {
	public AudioLowPassFilter audioLowPassFilter;


	private int songNumber;
	private AudioManager am;
	private GameManager gm;
	private string currentClip;

	public float delayLevelCheck;
	public float offsetVolume;

	public AudioSource[] audioSrc;
	AudioClip ac;
	float length;
	private Player p;



	private static BackgroundAudio _instance;

	/// <summary>
	/// Falls back to a scene search when Start has not yet registered an instance.
	/// </summary>
	public static BackgroundAudio Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = FindObjectOfType<BackgroundAudio>();
			}
			
			return _instance;
		}
	}

	public static bool Initialized
	{
		get { return _instance != null;}
	}

	void Start () {
		// A second copy destroys its whole GameObject so that only the first instance keeps
		// playing across scene loads.
		if(_instance != null && _instance != this)
		{
			Destroy(this.gameObject);
			return;
		}
		else
		{
			_instance = this;
		}
		DontDestroyOnLoad(this);
		
		// Objects tagged Player, GameManager and AudioManager must exist when Start runs, or these
		// lookups throw a NullReferenceException.
		p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
		gm = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
		am = GameObject.FindGameObjectWithTag("AudioManager").GetComponent<AudioManager>();
		
		// The order of the AudioSource components on this GameObject sets the indices used in
		// musicPlay, so reordering them changes which track each name plays.
		audioSrc = GetComponents<AudioSource>();
		setVolume(am.musicLevel);
	}
	
	void OnLevelWasLoaded(){
		if (SceneManager.GetActiveScene().name == "Resources") {
		}
		if (SceneManager.GetActiveScene().name == "MissionComics") {
			stopAll();
		}
		if (SceneManager.GetActiveScene().name == "Battle") {
			stopAll();
			// A maximum pause of 0 makes the first battle track start at once.
			StartCoroutine(selectMusic(0f, gm.currentMission, 0));
		}
	}
	
	public IEnumerator selectMusic(float delay2, string s, int maxPause){
		yield return new WaitForSeconds(delay2);

		// Integer Random.Range excludes its upper bound, so maxPause 0 yields 0 and maxPause 30
		// yields 0 to 29 seconds.
		int pause = Random.Range (0, maxPause);

		// A name with no case here starts nothing, so no musicEnd follows and the music chain
		// stops.
		switch (s) {
		case "FightClub":
			// Range(1, 3) yields 1 or 2, and Range(1, 2) in the other cases always yields 1.
			songNumber = Random.Range(1, 3);
			StartCoroutine(musicPlay(pause, "FightClub" + songNumber));
			break;
		case "Resources":
			int multiplyer = 2 + p.boombox;
			// boombox widens the pool. With boombox 0 the range is (1, 3), giving Resources1 or 2.
			// With boombox 2 the range is (1, 5), reaching Resources4.
			songNumber = Random.Range(1, 1 + multiplyer);
			StartCoroutine(musicPlay(pause, "Resources" + songNumber));
			break;
		case "GrandChase":
			songNumber = Random.Range(1, 2);
			StartCoroutine(musicPlay(pause, "GrandChase" + songNumber));
			break;
			
		case "StreetRiot":
			songNumber = Random.Range(1, 2);
			StartCoroutine(musicPlay(pause, "StreetRiot" + songNumber));
			print ("StreetRiot" + songNumber);
			break;
		case "OctoPort":
			
			songNumber = Random.Range(1, 3);
			StartCoroutine(musicPlay(pause, "OctoPort" + songNumber));
			break;
		case "BachelorsDelight":
			
			songNumber = Random.Range(1, 2);
			StartCoroutine(musicPlay(pause, "BachelorsDelight" + songNumber));
			break;
		case "DeepBelow":
			
			songNumber = Random.Range(1, 2);
			StartCoroutine(musicPlay(pause, "DeepBelow" + songNumber));
			break;
		case "SuicideBorderline":
			
			songNumber = Random.Range(1, 2);
			StartCoroutine(musicPlay(pause, "SuicideBorderline" + songNumber));
			break;
		case "AttackOfTheTomatoes":
			
			songNumber = Random.Range(1, 2);
			StartCoroutine(musicPlay(pause, "AttackOfTheTomatoes" + songNumber));
			break;
		case "Origins":
			
			songNumber = Random.Range(1, 3);
			StartCoroutine(musicPlay(pause, "Origins" + songNumber));
			break;
		case "PrisonBreak":

			songNumber = Random.Range(1, 2);
			StartCoroutine(musicPlay(pause, "PrisonBreak" + songNumber));
			break;
		case "RoyalCasino":
			
			songNumber = Random.Range(1, 2);
			StartCoroutine(musicPlay(pause, "RoyalCasino" + songNumber));
			break;
		case "AboveTheSky":
			
			songNumber = Random.Range(1, 2);
			StartCoroutine(musicPlay(pause, "AboveTheSky" + songNumber));
			break;
		case "EliteFightClub":
			
			songNumber = Random.Range(1, 2);
			StartCoroutine(musicPlay(pause, "EliteFightClub" + songNumber));
			break;
		case "JonahStory":
			
			songNumber = Random.Range(1, 2);
			StartCoroutine(musicPlay(pause, "JonahStory" + songNumber));
			break;
		}
	}
	
	public void stopAll(){
		// Stopping coroutines also cancels any pending musicEnd or selectMusic, so no later track
		// restarts after a stop.
		StopAllCoroutines();
		foreach (AudioSource audio in audioSrc) {
			audio.Stop();
		}
	}
	
	public void setVolume(float v)
	{
		foreach (AudioSource audio in audioSrc) {
			// Each source takes the AudioManager's musicLevel.
			audio.volume = am.musicLevel;
		}
	}
	
	public IEnumerator musicPlay(float delay, string s){
		yield return new WaitForSeconds(delay);;
		// Reset so that a name with no matching case leaves length at 0. musicEnd then fires after
		// only the 3-second gap.
		length = 0;
		switch (s) {
		case "FightClub1":
			audioSrc[0].Play();
			length = audioSrc[0].clip.length;
			break;
		case "FightClub2":
			audioSrc[1].Play();
			length = audioSrc[1].clip.length;
			break;
		case "Resources1":
			audioSrc[2].Play();
			length = audioSrc[2].clip.length;
			break;
		case "GrandChase1":
			audioSrc[3].Play();
			length = audioSrc[3].clip.length;
			print ("Length of this clip is:" + length);
			break;
		case "Resources2":
			audioSrc[4].Play();
			length = audioSrc[4].clip.length;
			break;
		case "OctoPort1":
			audioSrc[5].Play();
			length = audioSrc[5].clip.length;
			break;
		case "Resources3":
			audioSrc[19].Play();
			length = audioSrc[19].clip.length;
			break;
		case "Resources4":
			audioSrc[20].Play();
			length = audioSrc[20].clip.length;
			break;
		case "OctoPort2":
			audioSrc[6].Play();
			length = audioSrc[6].clip.length;
			break;

		case "StreetRiot1":
			audioSrc[7].Play();
			length = audioSrc[7].clip.length;
			break;
		case "BachelorsDelight1":
			audioSrc[8].Play();
			length = audioSrc[8].clip.length;
			break;
		case "DeepBelow1":
			audioSrc[9].Play();
			length = audioSrc[9].clip.length;
			break;
		case "SuicideBorderline1":
			audioSrc[10].Play();
			length = audioSrc[10].clip.length;
			break;
		case "AttackOfTheTomatoes1":
			audioSrc[11].Play();
			length = audioSrc[11].clip.length;
			break;
		case "Origins1":
			audioSrc[12].Play();
			length = audioSrc[12].clip.length;
			break;
		case "Origins2":
			audioSrc[13].Play();
			length = audioSrc[13].clip.length;
			break;
		case "PrisonBreak1":
			audioSrc[14].Play();
			length = audioSrc[14].clip.length;
			break;
		case "RoyalCasino1":
			audioSrc[15].Play();
			length = audioSrc[15].clip.length;
			break;
		case "AboveTheSky1":
			audioSrc[16].Play();
			length = audioSrc[16].clip.length;
			break;
		case "EliteFightClub1":
			audioSrc[17].Play();
			length = audioSrc[17].clip.length;
			break;
		case "JonahStory1":
			audioSrc[18].Play();
			length = audioSrc[18].clip.length;
			break;
		}
		currentClip = s;
		// The extra 3 seconds leave a silent gap between the end of one clip and the next
		// selection.
		StartCoroutine(musicEnd(length + 3, currentClip));
	}

	public IEnumerator musicEnd(float delay, string clip){
		yield return new WaitForSeconds(delay);

		// Only the Resources and Battle scenes continue the chain. Resources uses up to a
		// 14-second pause, and Battle uses up to 29 seconds with the current mission's tracks.
		if (SceneManager.GetActiveScene().name == "Resources") {
			StartCoroutine(selectMusic(0f, "Resources", 15));
		}
		if (SceneManager.GetActiveScene().name == "Battle") {
			StartCoroutine(selectMusic(0f, gm.currentMission, 30));
		}
	}

	public void selectMusicWrapper(float delay2, string s, float maxPause){
		// The delay2 and maxPause arguments are not passed on, so selection starts immediately
		// with no pause.
		StartCoroutine(selectMusic(0f, s, 0));
	}

	public IEnumerator delayedSetVolume(float delay){
		yield return new WaitForSeconds(delay);

	}
}
