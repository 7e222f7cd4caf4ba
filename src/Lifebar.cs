/*
 * Health bar for one enemy. `Start` binds the enemy whose name matches this bar's name, records
 * its current health as the maximum and sets the translated title. `Update` then shows
 * "current/max", fills the image by that ratio, and destroys the bar once health reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lifebar : MonoBehaviour {
	public Text HPText;
	float HPMax;
	public Text EnemyTitleText;
	public GameObject Hp;
	public Enemy e;
	GameObject child;
	Image lifebarImage;
	float lifePerc;

	// Use this for initialization
	void Start () {

		// Only these six bar names bind an enemy, so the bar's object name must be one of them for
		// the lookup to happen.
		switch (this.name) {
		case "lifebarC1":
			e = GameObject.Find ("enemyC1").GetComponent<Enemy>();
			break;
		case "lifebarC2":
			e = GameObject.Find ("enemyC2").GetComponent<Enemy>();
			break;
		case "lifebarL1":
			e = GameObject.Find ("enemyL1").GetComponent<Enemy>();
			break;
		case "lifebarL2":
			e = GameObject.Find ("enemyL2").GetComponent<Enemy>();
			break;
		case "lifebarR1":
			e = GameObject.Find ("enemyR1").GetComponent<Enemy>();
			break;
		case "lifebarR2":
			e = GameObject.Find ("enemyR2").GetComponent<Enemy>();
			break;
		}

		EnemyTitleText.text = LocalizationManager.Instance.GetTranslate_Items(e.title);

		// The maximum is read once at start, so the enemy must be at full health when this runs.
		HPMax = e.health;
		lifebarImage = Hp.GetComponent<Image>();

		var font = LocalizationManager.Instance.GetFont();
		if(font != null)
		{
			EnemyTitleText.font = font;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (e) {
			HPText.text = e.health.ToString () + "/" + HPMax.ToString ();
			// For example, health 30 with `HPMax` 120 gives a fill of 0.25.
			lifePerc = e.health / HPMax;
			lifebarImage.fillAmount = lifePerc;
			if (e.health <= 0) {
				Destroy (gameObject);
			}
		}

	}
}
