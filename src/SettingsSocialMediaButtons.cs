/*
 * Shows or hides the review and share-with-friend buttons on a settings screen, based on which
 * entries GameManager's messageSeen collection holds. Start must resolve the Player, AudioManager
 * and GameManager by tag before checkActiveImages reads messageSeen. Clicking review records the
 * entry, plays particles, opens a page and rerun the check, then calls incSouls with 50.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System;

public class SettingsSocialMediaButtons : MonoBehaviour
{
		private GameManager gm;
		private AudioManager am;
		private Player p;
		public GameObject reviewButton;
		public GameObject friendButton;
		public GameObject reviewSoulFlame;
		public GameObject friendSoulFlame;
		public GameObject reviewButtonBackground;

		void Start ()
		{
				// These tag lookups must finish before checkActiveImages, which dereferences gm.
				p = GameObject.FindGameObjectWithTag ("Player").GetComponent<Player> ();
				am = GameObject.FindGameObjectWithTag ("AudioManager").GetComponent<AudioManager> ();
				gm = GameObject.FindGameObjectWithTag ("GameManager").GetComponent<GameManager> ();
				checkActiveImages ();
		}

		private void checkActiveImages ()
		{
				//If user has not shared with a friend then show the share button and soul flame
				if (gm.messageSeen.Contains ("ShareWithFriend")) {
						friendButton.SetActive (false);
						friendSoulFlame.SetActive (false);
				}

				//If user has not sen the steam review then show share button and soul flame, otherwose hdie button and soulflame
				if (gm.messageSeen.Contains ("LeaveReview")) {
						reviewButton.SetActive (false);
						reviewButtonBackground.SetActive (false);
						reviewSoulFlame.SetActive (false);
				}
		}

		public void reviewClicked ()
		{
				gm.messageSeen.Add ("LeaveReview");
				SteamManager.Instance.achievementUnlocked ("ach_MissionReport");
				// Disabling the Image first and then calling checkActiveImages deactivates the
				// button, its background and its flame, because "LeaveReview" was added two lines
				// above.
				reviewButton.GetComponent<Image> ().enabled = false;
				particles ();
				loadWebsite ("http://store.steampowered.com/app/489610/");
				checkActiveImages ();
				p.incSouls (50, true, true);
		}

		private void loadWebsite (string url)
		{
				Application.OpenURL (url);
		}

		private void particles ()
		{
				am.playSound ("LevelUp");
				// The particles keep the prefab's own position unless the ray under the reticle
				// hits a collider, in which case they move to the hit point.
				GameObject followParticles = (GameObject)Instantiate (Resources.Load ("Prefabs/SellParticles"));
				Vector3 screenPosition = new Vector3 (GameInputManager.ReticlePosition.x, GameInputManager.ReticlePosition.y, 0.0f);
				Ray _ray = Camera.main.ScreenPointToRay (screenPosition);
				RaycastHit hit;
				if (Physics.Raycast (_ray, out hit)) {
						followParticles.transform.position = hit.point;
				}
		}
}
