/*
 * Sets its AudioSource volume from the AudioManager's sound or music level plus offsetVolume,
 * treating anything not marked as music as sound.
 */
using UnityEngine;
using System.Collections;

public class individualAudio : MonoBehaviour {
	AudioManager am;
	public bool isSound;
	public bool isMusic;
	public float delayLevelCheck;
	public float offsetVolume;
	public AudioSource audioSrc;
	private Player p;
	
	// Use this for initialization
	void Start () {
		am = GameObject.FindGameObjectWithTag ("AudioManager").GetComponent<AudioManager>();
		p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
		audioSrc = GetComponent<AudioSource>();
		if (!isMusic){
			isSound = true;			
		}
		
		if (isSound) {
			audioSrc.volume = am.soundLevel + offsetVolume;
			checkNearDeath();
		}
		if (isMusic) {
			audioSrc.volume = am.musicLevel + offsetVolume;
		}
		
		if (delayLevelCheck > 0)
			StartCoroutine(delayedSetLevel(delayLevelCheck));
	}
	
	void checkNearDeath(){
		if (p.isNearDeath){
			// Halves the sound volume near death: a 0.8 level with a -0.2 offset gives 0.6, then
			// 0.3.
			audioSrc.volume = audioSrc.volume / 2;
		}
	}
	
	/// <summary>
	/// Resets to the plain manager level, dropping both offsetVolume and the near-death halving.
	/// </summary>
	public IEnumerator delayedSetLevel(float delay) {
        yield return new WaitForSeconds(delay);
        if (isSound)
			audioSrc.volume = am.soundLevel;
		if (isMusic)
			audioSrc.volume = am.musicLevel;
		
    }
}
