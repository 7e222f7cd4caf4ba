/*
 * Drives the player's two Spine skeletons, one for the chicken form and one for the egg, with
 * isEgg deciding which is shown and which gets animation requests. Callers go through
 * setAnimation, which turns logical names such as "attack" into concrete clip names, for chicken
 * attacks from the player's defaultStance plus a random variant. Spine events come back through
 * OnEvent: OnShoot plays the stance's attack sound and effect, and OnComplete clears the attack
 * gate and returns to the stance idle or, after death, saves and loads the reward scene. Weapon
 * changes swap skeleton attachments and are mirrored onto ChickenReflection.
 */
using UnityEngine;
using System.Collections;
using AssetBundles;
using Spine;
using Spine.Unity;
using System.Collections.Generic;

public class PlayerAnimationController : MonoBehaviour
{
    public bool isEgg;
    public bool isReflecting;
    public GameObject reflection;
    Player p;
	
	string tempStr;
	string tempStr2;

    // Attack Sounds
    int attackIndex;
    /// <summary>
    /// Number of attack clip variants for the current stance; attackIndex is drawn from 1 to this
    /// value, and soundEffect reads attackIndex later, when OnShoot fires, to choose the fists
    /// sounds.
    /// </summary>
    int numAnimations;
	
	SpriteAttacher[] sa;
	
	public GameObject playerBase;

	
	// weapon stuff silly goose
	Spine.Slot weapon;
	Spine.Slot weapon2;
	
	Spine.Slot fist;
	Spine.Slot fist2;
	
    string sampleText = "empty";
    bool isCool = true;

	public string nextAnimation;
    /// <summary>
    /// Cleared on every OnComplete event and set by the complete handlers when the finished clip
    /// should hand over to the stance idle.
    /// </summary>
    bool isReturnToIdle;

    [SpineAnimation("", "skeletonAnimation")]
    string runName = "run";
    string hitName = "hit";
    string enteringName = "entering";

    public Transform graphicsRoot;
    public Transform eggGraphicsRoot;

    public SkeletonAnimation skeletonAnimation;
    public SkeletonAnimation eggSkeletonAnimation;

    /// <summary>
    /// Gate for chicken attacks: set when an attack clip starts and cleared by OnComplete, so
    /// attack requests in between are ignored.
    /// </summary>
    bool isAttacking;
    int punchNum;
    int punchNum2;
    int punchNum3;
    GameManager gm;
    AudioManager am;

    /// <summary>
    /// Looks up the managers and player by tag, so each tagged object must exist when this runs;
    /// both skeletons report events to OnEvent, so egg and chicken clips share one handler.
    /// </summary>
    private void Start()
    {
        am = GameObject.FindGameObjectWithTag("AudioManager").GetComponent<AudioManager>();
        gm = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
        p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
		sa = GameObject.FindGameObjectWithTag("PlayerBase").GetComponents<SpriteAttacher>();
        skeletonAnimation.state.Event += OnEvent;
        eggSkeletonAnimation.state.Event += OnEvent;

    }

    public void setReflection(bool b){
        isReflecting = b;
        reflection.SetActive(b);
        if (b){
            ChickenReflection.Instance.setWardrobe();
        }
    }

    /// <summary>
    /// Enables exactly one of the two skeletons and its graphics root according to isEgg; because
    /// isEgg is already true on the egg side, setAnimation("idle") goes to eggAnimations.
    /// </summary>
    public void checkEgg(){

        if (isEgg){
            eggSkeletonAnimation.enabled = true;
            eggGraphicsRoot.gameObject.SetActive(true);
            eggSkeletonAnimation.loop = true;
            setAnimation("idle");
            skeletonAnimation.enabled = false;
            graphicsRoot.gameObject.SetActive(false);
        } else {
            eggSkeletonAnimation.enabled = false;
            eggGraphicsRoot.gameObject.SetActive(false);
            skeletonAnimation.enabled = true;
            skeletonAnimation.loop = true;
            graphicsRoot.gameObject.SetActive(true);
        }
    }

    public void isLoop(bool b){
        skeletonAnimation.loop = b;
    }

    /// <summary>
    /// OnShoot passes a literal false for the attacking flag, so soundEffect's check on it always
    /// passes here. OnComplete resets both flags before dispatching, so a clip the handlers do not
    /// match stays where it ended.
    /// </summary>
    void OnEvent(Spine.AnimationState state, int trackIndex, Spine.Event e)
    {
        if (e.Data.name == "OnShoot"){
            soundEffect("attack", false);
        }

        if (e.Data.name == "OnComplete"){
            isReturnToIdle = false;
            isAttacking = false;
            if (isEgg){
                eggOnCompletes();
            } else {
                chickenOnCompletes();
            }
        }
    }

    /// <summary>
    /// Death ends the run: the player is marked dying, the current wave is written as highestWave,
    /// HP is refilled and the game saved while the reward scene loads. For the egg, death does not
    /// return to idle, since isReturnToIdle stays false.
    /// </summary>
    void eggOnCompletes(){
        if (eggSkeletonAnimation.AnimationName.Contains("death")){
            p.isDying = true;
            gm.highestWave = gm.currentWave;
            // The coroutine runs up to its first yield at once, so input is disabled and the load
            // started before HP is refilled and the game saved.
            StartCoroutine(LoadSceneAsyncCoroutine("reward", "Reward"));
            p.hp = p.currentHPMax;
            _GameSaveLoad.Instance.save();
        }

        if (eggSkeletonAnimation.AnimationName == "entering"){
            isReturnToIdle = true;
        }

        if (eggSkeletonAnimation.AnimationName.Contains("attack")){
            isReturnToIdle = true;
        }

        if (isReturnToIdle){
            eggSkeletonAnimation.loop = true;
            // The idle name is built from the stance, such as "pistol_idle"; eggAnimations only
            // checks that it contains "idle".
            setAnimation(p.defaultStance + "_idle");
        }
    }
	
    /// <summary>
    /// Same death handling as the egg, but the player is also moved under the GameManager's object
    /// (SetParent keeps its world position) and the death clip hands over to idle. Stance-prefixed
    /// names such as "fists_punch3" or "swords_turn" match through Contains.
    /// </summary>
    void chickenOnCompletes(){

			if (skeletonAnimation.AnimationName.Contains("death")){
			p.isDying = true;
			p.transform.parent = null;
			p.transform.SetParent(gm.transform);
			isReturnToIdle = true;
            gm.highestWave = gm.currentWave;
            StartCoroutine(LoadSceneAsyncCoroutine("reward", "Reward"));
            p.hp = p.currentHPMax;
            _GameSaveLoad.Instance.save();
			}
			if (skeletonAnimation.AnimationName == "entering"){
			isReturnToIdle = true;
			}
			if (skeletonAnimation.AnimationName == "entering2"){
			isReturnToIdle = true;
			}
			if (skeletonAnimation.AnimationName == "entering3"){
			isReturnToIdle = true;
			}
			
			if (skeletonAnimation.AnimationName.Contains("punch")){
			isReturnToIdle = true;
			}
			
			if (skeletonAnimation.AnimationName.Contains("attack")){
			isReturnToIdle = true;
			}
			if (skeletonAnimation.AnimationName.Contains("turn")){
			isReturnToIdle = true;
			}
			
			if (isReturnToIdle){
			skeletonAnimation.loop = true;
			setAnimation(p.defaultStance + "_idle");
			}
    }

    public void setAnimation(string anim)
    {
        if (!isEgg){
            chickenAnimations(anim);
        } else {
            eggAnimations(anim);
        }
    }

    /// <summary>
    /// The reflection receives the name before any stance prefix is added and does its own
    /// translation.
    /// </summary>
    void chickenAnimations(string anim){
        if (isReflecting){
            ChickenReflection.Instance.setAnimation(anim);
        }

        if (anim == "entering"){
            p.setFacingRight();
            skeletonAnimation.loop = false;
			}
        // Turn and death become stance-specific, non-looping clips, such as "shotgun_turn".
        if (anim == "turn"){
            skeletonAnimation.loop = false;
			tempStr = p.defaultStance + "_" + anim;
            anim = tempStr;
        }

			
        if (anim == "death"){
            skeletonAnimation.loop = false;
			tempStr = p.defaultStance + "_" + anim;
            anim = tempStr;
        }

        // An attack request while an attack clip runs matches neither this branch nor the else
        // branch, so it is dropped.
        if (anim == "attack" && isAttacking == false){
            if (p.defaultStance == "fists")
            {
				tempStr = "punch";
                numAnimations = 4;
            }
            if (p.defaultStance == "pistol")
            {
                tempStr = "attack";
                numAnimations = 2;
            }
            if (p.defaultStance == "swords")
            {
				tempStr = "attack";
                numAnimations = 3;
            }
            if (p.defaultStance == "greatsword")
            {
				tempStr = "attack";
                numAnimations = 3;
            }
            if (p.defaultStance == "shotgun")
            {
				tempStr = "attack";
                numAnimations = 2;
            }
            // Flame, automatic and chainsaw start their sound here when the attack starts, and
            // flame also calls p.flame().
            if (p.defaultStance == "flame")
            {
                am.playSound("FlameAttack");
                p.flame();
				tempStr = "attack";
                numAnimations = 1;
            }
            if (p.defaultStance == "automatic"){
                am.playSound("AutomaticAttack");
				tempStr = "attack";
                numAnimations = 1;
            }
            if (p.defaultStance == "chainsaw")
            {
				tempStr = "attack";
                am.playSound("ChainsawAttack");
				numAnimations = 3;
            }
            if (p.defaultStance == "rifle")
            {

                tempStr = "attack";

                numAnimations = 1;
            }
            // Random.Range with ints excludes the upper bound, so this gives 1 to numAnimations;
            // for fists with 4 variants, attackIndex 3 yields "fists_punch3".
            attackIndex = Random.Range(1, numAnimations + 1);
            anim = p.defaultStance + "_" + tempStr + attackIndex; 
            isAttacking = true;
			skeletonAnimation.AnimationName = anim;
        } else if (anim != "attack") {
			skeletonAnimation.AnimationName = anim;
		} 
    }
	
	public string getStance(){
		return p.defaultStance;
	}





    /// <summary>
    /// The egg has its own fixed clips: names containing idle map to "idle", names containing death
    /// to a non-looping "death", and attack to one of "attack1" to "attack3". Other names,
    /// including entering and turn, leave the current clip playing.
    /// </summary>
    void eggAnimations(string anim) {
        

        if (anim.Contains("idle"))
        {
            eggSkeletonAnimation.AnimationName = "idle";
        }

        if (anim.Contains("death"))
        {
            eggSkeletonAnimation.loop = false;
            eggSkeletonAnimation.AnimationName = "death";
        }

        if (anim == "attack" && isAttacking == false)
        {

            // The stance is forced to fists here, so the later OnShoot sound takes the fists
            // branch.
            if (gm.currentMission == "Origins"){
                p.defaultStance = "fists";
            }

            attackIndex = Random.Range(1, numAnimations + 1);
            int eggAttackIndex = Random.Range(1, 4);
            eggSkeletonAnimation.AnimationName = "attack" + eggAttackIndex;
        }
    }

	

    /// <summary>
    /// Plays the sound, and for guns the shot effect, for the player's stance when an attack clip
    /// fires OnShoot; in the scene named "Resources" the name is replaced so nothing plays.
    /// </summary>
    void soundEffect(string _anim, bool _isAttacking){
        if (Application.loadedLevelName == "Resources"){
            _anim = "NONE";
        }
		if (_anim == "attack" && _isAttacking == false){
			if (p.defaultStance == "fists")
			{
					// Fists sounds follow the clip variant: 1, 2 and 5 play one of Punch1 to
					// Punch3, 3 plays Kick, and 4 plays two punches.
					switch (attackIndex){
						case 1: 
                        punchNum = Random.Range(1, 4);
                        am.playSound("Punch" + punchNum);
							break;
						case 2: 
                        punchNum = Random.Range(1, 4);
                        punchNum2 = Random.Range(1, 4);
                        am.playSound("Punch" + punchNum);
							break;
						case 3: 
                        am.playSound("Kick");
							break;
						case 4:  
                        punchNum = Random.Range(1, 4);
                        punchNum2 = Random.Range(1, 4);
                        punchNum3 = Random.Range(1, 4);
						am.playSound("Punch" + punchNum); 
						am.playSound("Punch" + punchNum2); 
						break;
						case 5: 
                        punchNum = Random.Range(1, 4);
                        am.playSound("Punch" + punchNum);
							break;
					}

			}
			if (p.defaultStance == "swords"){
                punchNum = Random.Range(1, 4);
                am.playSound("Sword" + punchNum);
			}
			if (p.defaultStance == "greatsword"){
                punchNum = Random.Range(1, 4);
                am.playSound("Sword" + punchNum);
			}
			// Pistol shots always call p.gunshot(); only the sound differs, AlienGun for the
			// weapon IDs listed below and Gun otherwise.
			if (p.defaultStance == "pistol"){

                bool isAlien = false;
                if (p.weaponSlot.ID == 8){
                    isAlien = true;
                }
                if (p.weaponSlot.ID == 212){
                    isAlien = true;
                }
                if (p.weaponSlot.ID == 295){
                    isAlien = true;
                }
                if (p.weaponSlot.ID == 168){
                    isAlien = true;
                }
                if (p.weaponSlot.ID == 422){
                    isAlien = true;
                }
                if (p.weaponSlot.ID == 425){
                    isAlien = true;
                }
                if (isAlien){
                    p.gunshot();
                    am.playSound("AlienGun");
                } else {
                p.gunshot();
                am.playSound("Gun");
                }

			}
			if (p.defaultStance == "shotgun"){
                p.shotgunBlast();
                am.playSound("Shotgun");
			}
			// Flame calls p.flame() and plays FlameAttack on every OnShoot, on top of the call
			// made when the attack clip starts.
			if (p.defaultStance == "flame"){
                p.flame();
                am.playSound("FlameAttack");
            }
            // Rifle only plays a sound: AlienGun for weapon ID 448, Rifle otherwise. Automatic and
            // chainsaw have no branch here.
            if (p.defaultStance == "rifle"){
                bool isAlien = false;
                if (p.weaponSlot.ID == 448){
                    isAlien = true;
                }
                if (isAlien){
                    am.playSound("AlienGun");
                } else {
                am.playSound("Rifle");
                }
            }
		}
    }
	
	/// <summary>
	/// Switches the stance to fists, plays fists idle, and clears all four weapon and fist
	/// attachments, on the reflection as well.
	/// </summary>
	public void emptyHands(){
        if (isReflecting){
            ChickenReflection.Instance.emptyHands();
        } else {
            // When not reflecting, the reflection object is switched on only for the call, so its
            // weapons change even while it is hidden.
            reflection.SetActive(true);
            ChickenReflection.Instance.emptyHands();
            reflection.SetActive(false);
        }

        p.defaultStance = "fists";
        setAnimation("fists_idle");

            skeletonAnimation.skeleton.SetAttachment("Weapon1", "Weapon/Empty");
            skeletonAnimation.skeleton.SetAttachment("Weapon2", "Weapon/Empty");
            skeletonAnimation.skeleton.SetAttachment("Fist1", "Weapon/Empty");
            skeletonAnimation.skeleton.SetAttachment("Fist2", "Weapon/Empty");
        
    }

	
    /// <summary>
    /// Names arrive without the "Weapon/" prefix. In the weapon slot, type decides the skeleton
    /// slots: "pistol" empties Weapon1 and puts "Weapon/" plus weapon2 in Weapon2, "swords" fills
    /// both, and a type not listed changes nothing. The fists slot ignores type and fills Fist1 and
    /// Fist2.
    /// </summary>
    public void setWeapon(string weapon1, string weapon2, string type){
        if (isReflecting){
            print("IS REFLECTING AND SETTING WEAPON");
            ChickenReflection.Instance.setWeapon(weapon1, weapon2, type);
        } else {
            reflection.SetActive(true);
            ChickenReflection.Instance.setWeapon(weapon1, weapon2, type);
            reflection.SetActive(false);
        }

        switch (p.weaponSlot.slot)
        {
            case Item.Slot.weapon:
                weapon1 = "Weapon/" + weapon1;
                weapon2 = "Weapon/" + weapon2;
                switch (type)
                {
                    case "fists":
                        skeletonAnimation.skeleton.SetAttachment("Weapon1", "Weapon/Empty");
                        skeletonAnimation.skeleton.SetAttachment("Weapon2", "Weapon/Empty");
                        break;
                    case "pistol":
                        skeletonAnimation.skeleton.SetAttachment("Weapon1", "Weapon/Empty");
                        skeletonAnimation.skeleton.SetAttachment("Weapon2", weapon2);
                        break;
                    case "greatsword":
                        skeletonAnimation.skeleton.SetAttachment("Weapon1", weapon1);
                        skeletonAnimation.skeleton.SetAttachment("Weapon2", "Weapon/Empty");
                        break;
                    case "shotgun":
                        skeletonAnimation.skeleton.SetAttachment("Weapon1", weapon1);
                        skeletonAnimation.skeleton.SetAttachment("Weapon2", "Weapon/Empty");
                        break;
                    case "swords":
                        skeletonAnimation.skeleton.SetAttachment("Weapon1", weapon1);
                        skeletonAnimation.skeleton.SetAttachment("Weapon2", weapon2);
                        break;
                    case "automatic":
                        skeletonAnimation.skeleton.SetAttachment("Weapon1", "Weapon/Empty");
                        skeletonAnimation.skeleton.SetAttachment("Weapon2", weapon2);
                        break;
                    case "chainsaw":
                        skeletonAnimation.skeleton.SetAttachment("Weapon1", weapon1);
                        skeletonAnimation.skeleton.SetAttachment("Weapon2", "Weapon/Empty");
                        break;
                    case "flame":
                        skeletonAnimation.skeleton.SetAttachment("Weapon1", weapon1);
                        skeletonAnimation.skeleton.SetAttachment("Weapon2", "Weapon/Empty");
                        break;
                    case "rifle":
                        skeletonAnimation.skeleton.SetAttachment("Weapon1", weapon1);
                        skeletonAnimation.skeleton.SetAttachment("Weapon2", "Weapon/Empty");
                        break;
                }
                break;
            case Item.Slot.fists:
                weapon1 = "Weapon/" + weapon1;
                weapon2 = "Weapon/" + weapon2;
                skeletonAnimation.skeleton.SetAttachment("Fist1", weapon1);
                skeletonAnimation.skeleton.SetAttachment("Fist2", weapon2);
                break;
        }
    }

	/// <summary>
	/// Sets the stance idle on the chicken skeleton directly, bypassing setAnimation and the
	/// reflection.
	/// </summary>
	IEnumerator delayedIdle(float delay) {
		yield return new WaitForSeconds(delay);
        skeletonAnimation.AnimationName = p.defaultStance + "_idle";
		isCool = false;
	}
	IEnumerator delayedCoolDown(float delay) {
		yield return new WaitForSeconds(delay);
		isCool = true;
	}

	
	/// <summary>
	/// Turns the static input flag off before the load is awaited; nothing in this coroutine turns
	/// it back on.
	/// </summary>
	IEnumerator LoadSceneAsyncCoroutine(string assetBundleName, string levelName)
    {
        GameInputManager.isInputEnabled = false;
        yield return AssetBundleManager.LoadLevelAsync(assetBundleName, levelName, false, true);
    }
}
