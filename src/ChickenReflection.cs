/*
 * Drives a Spine skeleton that follows the Player's stance, weapons and wardrobe. Animation names
 * are built from Player.defaultStance, such as "pistol_attack2" or "fists_death", and are set
 * through setAnimation. A Spine "OnComplete" event goes through OnEvent into
 * reflectionOnCompletes, which sends finished one-shot animations back to the stance's idle loop.
 * emptyHands, setWeapon and setWardrobe swap skeleton attachments and skins, and setWardrobe then
 * plays "entering". Start must run before any of these, because it fetches the Player,
 * AudioManager and GameManager and subscribes to the skeleton's events.
 */
using UnityEngine;
using System.Linq;
using Spine.Unity;

public class ChickenReflection : MonoBehaviour {

    // Variables
    public SkeletonAnimation sa;
    /// <summary>
    /// During setAnimation this holds either the attack name stem ("punch" or "attack") or the
    /// rebuilt death name.
    /// </summary>
    string tempStr;
    string tempStr2;
    /// <summary>
    /// The attack variant picked at random, from 1 to numAnimations.
    /// </summary>
    int attackIndex;
    /// <summary>
    /// How many attack variants the current stance has; it sets the upper bound for attackIndex.
    /// </summary>
    int numAnimations;
    GameManager gm;
    AudioManager am;
    Player p;
    /// <summary>
    /// Set only inside reflectionOnCompletes, and cleared in OnEvent before each check.
    /// </summary>
    bool isReturnToIdle;

    /// <summary>
    /// Lazy singleton: the first access searches the scene, and the result stays null if no
    /// ChickenReflection exists.
    /// </summary>
    private static ChickenReflection _instance;
    public static ChickenReflection Instance {
        get {
            if (_instance == null) {
                _instance = GameObject.FindObjectOfType<ChickenReflection> ();
            }
            return _instance;
        }
    }

    // Use this for initialization
    void Start () {
        am = GameObject.FindGameObjectWithTag ("AudioManager").GetComponent<AudioManager> ();
        p = GameObject.FindGameObjectWithTag ("Player").GetComponent<Player> ();
        gm = GameObject.FindGameObjectWithTag ("GameManager").GetComponent<GameManager> ();
        // OnEvent only receives events raised after this subscription.
        sa.state.Event += this.OnEvent;
    }

    /// <summary>
    /// Only "OnComplete" has an effect; the "OnShoot" branch does nothing.
    /// </summary>
    void OnEvent(Spine.AnimationState state, int trackIndex, Spine.Event e){
        if (e.Data.name == "OnShoot") {}
        if (e.Data.name == "OnComplete") {
            // The flag is cleared first because reflectionOnCompletes only ever sets it to true,
            // so a value left over from an earlier event would otherwise force idle.
            isReturnToIdle = false;
            reflectionOnCompletes ();
        }
    }

    /// <summary>
    /// Takes either a generic key ("entering", "death", "attack", "turn") or a full name such as
    /// "fists_idle". "entering" and "death" turn looping off so they play once; only
    /// reflectionOnCompletes turns it back on.
    /// </summary>
    public void setAnimation(string anim)
    {
        if (anim == "entering") {
            sa.loop = false;
        }
        if (anim == "death") {
            sa.loop = false;
            // For example, with the stance "swords" the key "death" becomes "swords_death".
            tempStr = p.defaultStance + "_" + anim;
            anim = tempStr;
        }
        if (anim == "attack") {
            //Check current weapon
            if (p.defaultStance == "fists") {
                // A stance that matches none of these branches keeps whatever tempStr and
                // numAnimations were set by the previous call.
                tempStr = "punch";
                numAnimations = 4;
            }
            if (p.defaultStance == "pistol") {
                tempStr = "attack";
                numAnimations = 2;
            }
            if (p.defaultStance == "swords") {
                tempStr = "attack";
                numAnimations = 3;
            }
            if (p.defaultStance == "greatsword") {
                tempStr = "attack";
                numAnimations = 3;
            }
            if (p.defaultStance == "shotgun") {
                tempStr = "attack";
                numAnimations = 2;
            }
            if (p.defaultStance == "flame") {
                // The flame, automatic and chainsaw stances start their sound as the animation is
                // chosen, and flame also calls p.flame().
                am.playSound ("FlameAttack");
                p.flame ();
                tempStr = "attack";
                numAnimations = 1;
            }
            if (p.defaultStance == "automatic") {
                am.playSound ("AutomaticAttack");
                tempStr = "attack";
                numAnimations = 1;
            }
            if (p.defaultStance == "chainsaw") {
                am.playSound ("ChainsawAttack");
                tempStr = "attack";
                numAnimations = 3;
            }
            if (p.defaultStance == "rifle") {
                tempStr = "attack";
                numAnimations = 1;
            }
            //Check number of animations in current weapon
            attackIndex = Random.Range(1,numAnimations+1);
            // The integer Random.Range excludes its upper bound, so numAnimations+1 yields 1 to
            // numAnimations. For fists that is 1 to 4, giving names such as "fists_punch3".
            anim = p.defaultStance + "_" + tempStr + attackIndex;

            //Play animation
            sa.AnimationName = anim;

        //Checks to prevent animation from trying to play (which crashes the game)
        }else if (anim != "attack" & anim != "turn") {
            // Any other string, including the rebuilt death name and "_idle" names, is assigned as
            // it stands.
            sa.AnimationName = anim;
        }

    }

    /// <summary>
    /// The checks are substring matches: "pistol_attack1" matches "attack", "fists_punch2" matches
    /// "punch" and "greatsword_death" matches "death". Idle names match none of them, so an idle
    /// animation is never re-set.
    /// </summary>
    void reflectionOnCompletes(){
        if (sa.AnimationName.Contains ("death")) {
            isReturnToIdle = true;
        }
        if (sa.AnimationName == "entering") {
            isReturnToIdle = true;
        }
        if (sa.AnimationName.Contains ("punch")) {
            isReturnToIdle = true;
        }
        if (sa.AnimationName.Contains ("attack")) {
            isReturnToIdle = true;
        }
        if (sa.AnimationName.Contains ("turn")) {
            isReturnToIdle = true;
        }

        if (isReturnToIdle) {
            // Looping is restored here because "entering" and "death" turned it off.
            sa.loop = true;
            setAnimation (p.defaultStance + "_idle");
        }
    }

    /// <summary>
    /// Forces the fists stance and blanks all four hand attachment slots.
    /// </summary>
    public void emptyHands(){
        p.defaultStance = "fists";
        setAnimation ("fists_idle");
        sa.skeleton.SetAttachment ("Weapon1", "Weapon/Empty");
        sa.skeleton.SetAttachment ("Weapon2", "Weapon/Empty");
        sa.skeleton.SetAttachment ("Fist1", "Weapon/Empty");
        sa.skeleton.SetAttachment ("Fist2", "Weapon/Empty");
    }

    /// <summary>
    /// Branches on the kind of slot the Player's weapon occupies, prefixing names so that "x"
    /// becomes "Weapon/x". For weapon-slot items, pistol fills only Weapon2, greatsword and shotgun
    /// fill only Weapon1, and swords fill both. Any other type, such as "rifle", leaves the
    /// attachments as they were.
    /// </summary>
    public void setWeapon(string weapon1, string weapon2, string type){
        switch (p.weaponSlot.slot) {
            case Item.Slot.weapon:
                weapon1 = "Weapon/"+weapon1;
                weapon2 = "Weapon/"+weapon2;
                switch(type){
                    case "fists":
                    sa.skeleton.SetAttachment("Weapon1", "Weapon/Empty");
                    sa.skeleton.SetAttachment("Weapon2", "Weapon/Empty");
                    break;
                    case "pistol":
                    sa.skeleton.SetAttachment("Weapon1", "Weapon/Empty");
                    sa.skeleton.SetAttachment("Weapon2", weapon2);
                    break;
                    case "greatsword":
                    sa.skeleton.SetAttachment("Weapon1", weapon1);
                    sa.skeleton.SetAttachment("Weapon2", "Weapon/Empty");
                    break;
                    case "shotgun":
                    sa.skeleton.SetAttachment("Weapon1", weapon1);
                    sa.skeleton.SetAttachment("Weapon2", "Weapon/Empty");
                    break;
                    case "swords":
                    sa.skeleton.SetAttachment("Weapon1", weapon1);
                    sa.skeleton.SetAttachment("Weapon2", weapon2);
                    break;
                }
                break;
            case Item.Slot.fists:
                weapon1 = "Weapon/"+weapon1;
                weapon2 = "Weapon/"+weapon2;
                sa.skeleton.SetAttachment("Fist1", weapon1);
                sa.skeleton.SetAttachment("Fist2", weapon2);
                break;
        }
    }

    /// <summary>
    /// Looks up the head, body and accessory items in WardrobeManager.widb, using the IDs stored on
    /// GameManager. The name "Empty" maps to a blank glasses slot, the "Crest" head attachment and
    /// the skin named "Empty".
    /// </summary>
    public void setWardrobe(){
        print ("SET CHICKEN REFLECTION WARDROBE");
        //set wardrobe
        WardrobeItem head = WardrobeManager.Instance.widb.FirstOrDefault (s => s.ID == gm.wardrobeHead);
        WardrobeItem body = WardrobeManager.Instance.widb.FirstOrDefault (s => s.ID == gm.wardrobeBody);
        WardrobeItem acc = WardrobeManager.Instance.widb.FirstOrDefault (s => s.ID == gm.wardrobeAccessory);

        // glasses
        if (acc.name == "Empty") {
            sa.skeleton.SetAttachment ("Armor/Masks/Glasses", "Weapon/Empty");
        } else {
            // The accessory attachment path uses the "Armor/HeadArmor/" prefix, even though the
            // slot is the glasses slot.
            sa.skeleton.SetAttachment ("Armor/Masks/Glasses", "Armor/HeadArmor/"+acc.name);
        }

        //Head Gear
        if (head.name == "Empty") {
            sa.skeleton.SetAttachment ("Armor/HeadArmor/Chicken", "Armor/HeadArmor/Crest");
        }else{
            sa.skeleton.SetAttachment ("Armor/HeadArmor/Chicken", "Armor/HeadArmor/"+head.name);
        }

        //Body
        if (body.name == "Empty") {
            sa.skeleton.SetSkin ("Empty");
        } else {
            sa.skeleton.SetSkin(body.name);
        }

        // Plays "entering" once, so its completion event then returns the skeleton to the stance's
        // idle animation.
        setAnimation ("entering");
    }



}
