/*
 * Handles battle input each frame. A ray is cast from the GameInputManager reticle: it shows the
 * drone tooltip over a pet drone and collects active soul drops it passes over. A main-input press
 * on an Enemy either turns the player toward it or, if the player already faces it, attacks.
 * processClick spawns a hit effect, plays the attack animation and dispatches by stance to damage
 * routines, which call processDamageAndText once or several times per target with rising text
 * offsets. processDamageAndText relies on calculateDamage filling the shared damage and isCritHit
 * fields just before it reads them. The static enemiesOneSideOnly flag, set on mission selection,
 * changes how the spread routine picks its targets.
 */
using UnityEngine;
using System.Collections.Generic;
using Rewired;

public class ClickManager_Battle : MonoBehaviour {

    // SET TRUE IT IF YOU WANT ENEMIES TO COME ONLY ON ONE SIDE 
    public static bool enemiesOneSideOnly = false;

    GameManager gm;
    EnemyWalkOn ewo;
    public SceneLoader sl;
    int enemySide;
    bool isHit;
    bool isCritHit;
    AnimationController ac;
    PlayerAnimationController pac;
    GameObject clickParticle;
    GameObject FloatingText;
    Enemy e;
    Player p;
    float damage;
    float criticalChance;
    float rand;
    Vector3 textPos;
    AudioManager am;

    // soul charge
    static Dictionary<string, int> gi; // gi = gainInfo 

    //Init
    void Start(){

        am = GameObject.FindGameObjectWithTag("AudioManager").GetComponent<AudioManager>();
        gm = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
        p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
        pac = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerAnimationController>();

        // The chainsaw loop sound starts once per load of this scene, except on the "Origins"
        // mission.
        if (p.defaultStance == "chainsaw" && gm.currentMission != "Origins"){
            am.activateChainsawSound();

        }
    }

    //Mouse clicks
    void Update(){
        if (!gm.isInputLocked){
            hotkeys();
        }

        //RAYCASTING ------------------------------------------------------
        Vector3 tempVector = new Vector3(GameInputManager.ReticlePosition.x, GameInputManager.ReticlePosition.y, 0);

        // The reticle's screen position is turned into a world ray through the main camera.
        Ray ray = Camera.main.ScreenPointToRay (tempVector);
        RaycastHit hit;

        if (Physics.Raycast (ray, out hit)) {

            if(hit.collider.gameObject.tag == "PetDrone"){
                DroneToolTipCanvas.Instance.cg.alpha = 1;
            } else {
                DroneToolTipCanvas.Instance.cg.alpha = 0;
            }

            // Soul drops are collected by hovering, with no click needed, but only while isActive
            // is true. Destroying the drop stops it from being collected again on the next frame.
            if(hit.collider.gameObject.tag == "SoulDrop"){
                SoulDrop sdg = hit.collider.gameObject.GetComponent<SoulDrop>();

                if(sdg.isActive){
                    p.incSouls(sdg.qty, true, false);
                    am.playSound("SoulPickup");
                    Destroy(hit.collider.gameObject);
                }
            }

            bool LMB_Raw = false;

            bool LMB = false;
            // Both flags are filled by reference; only LMB decides the attack here.
            GameInputManager.SetMainInput(ref LMB_Raw, ref LMB);

            //clicks only on main reticle
            if(LMB && hit.collider.gameObject.tag == "Enemy" && p.hp > 0){

                // The click is counted for every press on an enemy, including one that only turns
                // the player around.
                p.incClick();

                // An enemy at exactly the player's x position counts as being on the left.
                if(hit.collider.gameObject.transform.position.x > p.transform.position.x){
                    enemySide = 1; //Right
                } else {
                    enemySide = 0; //Left
                }

                // A press on the side the player isn't facing only turns the player. For example,
                // facing left (0) and pressing on a right-hand enemy calls setFacing(1) and does
                // no damage, so the next press attacks.
                if(facing(enemySide)) {
                    processClick(hit);
                }
            }
        } else {
            DroneToolTipCanvas.Instance.cg.alpha = 0;
        }
    }

    void hotkeys(){

    }

    void processClick(RaycastHit hit){
        // The effect prefab is loaded from Resources on every attacking click and placed at the
        // ray's hit point.
        clickParticle = Instantiate(Resources.Load("Prefabs/HitEffect")) as GameObject;
        clickParticle.transform.position = hit.point;
        pac.setAnimation("attack");

        // Flame shares the shotgun routine. A stance with no case here still gets the effect and
        // the animation, but deals no damage.
        switch(pac.getStance()){
            case "shotgun":
                processDamageShotgun(hit);

                break;
            case "fists":
                processDamageRegularWeapon(hit);

                break;
            case "pistol":
                processDamageRegularWeapon(hit);

                break;
            case "swords":
                processDamageRegularWeapon(hit);

                break;
            case "greatsword":
                processDamageRegularWeapon(hit);

                break;
            case "automatic":
                processDamageAutomaticWeapon(hit);

                break;
            case "chainsaw":
                processDamageChainsawWeapon(hit);

                break;
            case "flame":
                processDamageShotgun(hit);

                break;

            case "rifle":
                processDamageRegularWeapon(hit);

                break;
        }
    }

    void processDamageRegularWeapon(RaycastHit hit){

        processDamageAndText(hit.collider.gameObject, 0);
    }

    /// <summary>
    /// Deals two separate hits to the same enemy, with text at offsets 0 and 0.5. Each hit rolls
    /// its own damage and crit because calculateDamage runs per call.
    /// </summary>
    void processDamageAutomaticWeapon(RaycastHit hit){

        processDamageAndText(hit.collider.gameObject, 0);
        processDamageAndText(hit.collider.gameObject, .5f);

    }

    /// <summary>
    /// Deals three separate hits to the clicked enemy, with text at offsets 0, 0.5 and 1.
    /// </summary>
    void processDamageChainsawWeapon(RaycastHit hit){

        processDamageAndText(hit.collider.gameObject, 0);
        processDamageAndText(hit.collider.gameObject, .5f);
        processDamageAndText(hit.collider.gameObject, 1);

    }

    /// <summary>
    /// Spread attack. In one-side mode it walks every object tagged Enemy: the clicked one is
    /// always hit, any other is skipped when the float roll exceeds 0.5, and the text gets a random
    /// 0 to 1 offset. Otherwise it hits enemies whose names carry markers on the side the player
    /// faces: "R1"/"R2" facing right (1), "L1"/"L2" facing left (0). The clicked enemy gets no hit
    /// from these loops unless its name has a matching marker.
    /// </summary>
    void processDamageShotgun(RaycastHit hit){
        GameObject[] enemies;

        if(enemiesOneSideOnly == true){
            
        foreach (GameObject go in GameObject.FindGameObjectsWithTag("Enemy")){

                // Random.Range(0f, 1f) includes both ends, so other enemies are hit with roughly
                // even odds.
                if (go != hit.collider.gameObject && Random.Range(0f, 1f) > .5f)
                    continue;

                processDamageAndText(go, Random.Range(0f, 1f));

            }
        } else {
            if(p.facing == 1){
                enemies = GameObject.FindGameObjectsWithTag("Enemy"); 
                foreach (GameObject enemy in enemies){
                    if(enemy.name.Contains("R1")){
                        processDamageAndText(enemy, 0);
                    }
                    if(enemy.name.Contains("R2")){
                        processDamageAndText(enemy, .5f);
                    }
                }
            }

            if(p.facing == 0){
                enemies = GameObject.FindGameObjectsWithTag("Enemy"); 
                foreach (GameObject enemy in enemies){
                    if(enemy.name.Contains("L1")){
                        processDamageAndText(enemy, 0);
                    }
                    if(enemy.name.Contains("L2")){
                        processDamageAndText(enemy, .5f);
                    }
                }
            }

            //SOULMASTER EXCEPTION
            if(hit.collider.gameObject.name.Contains("C1") || hit.collider.gameObject.name.Contains("C2")){
                // A clicked enemy named with "C1" or "C2" is hit once more at offset 0, regardless
                // of facing.
                processDamageAndText(hit.collider.gameObject, 0);
            }
        }
    }

    /// <summary>
    /// Enemies with isSeeking set are ignored entirely. Lethality is judged before clicked applies
    /// the damage: health 10 with damage 12, or exactly 10, takes the death path. The BoxCollider
    /// is disabled first, so later rays no longer hit that enemy.
    /// </summary>
    void processDamageAndText(GameObject enemyObj, float textVerticaloffset){

        ac = enemyObj.GetComponent<AnimationController>();
        e = enemyObj.GetComponent<Enemy>();
        ewo = enemyObj.GetComponent<EnemyWalkOn>();

        if(!ewo.isSeeking){
            calculateDamage(e);



            if(e.health - damage > 0){
                e.clicked(damage);
                ac.setAnimation(AnimationController.Animations.hit);
            } else {
                enemyObj.GetComponent<BoxCollider> ().enabled = false;
                e.clicked(damage);
                ac.setAnimation(AnimationController.Animations.death);
            }

            textPos = enemyObj.transform.position;
            textPos = textPos + new Vector3(0, textVerticaloffset, 0);
            // A crit on an enemy without isTargetted shakes the camera for bosses. It then shows
            // one of three coloured texts, since Random.Range(1,4) yields 1 to 3, or the
            // "Eggsellent" text on "Origins".
            if (isCritHit && !ewo.isTargetted) {
                checkForCameraShake ();
                if(gm.currentMission != "Origins"){
                    switch(Random.Range(1,4)){
                        case 1:
                        GameHud.Instance.TextOnSpot("TextOnSpot_Green", "-", (int)damage, 5f, textPos, isCritHit, "chicken");
                        break;
                        case 2:
                        GameHud.Instance.TextOnSpot("TextOnSpot_Yellow", "-", (int)damage, 5f, textPos, isCritHit, "chicken");
                        break;               
                        case 3:
                        GameHud.Instance.TextOnSpot("TextOnSpot_Blue", "-", (int)damage, 5f, textPos, isCritHit, "chicken");
                        break;
                    }
                } else {
                    GameHud.Instance.TextOnSpot("TextOnSpot_Eggsellent", "-", (int)damage, 5f, textPos, isCritHit, "chicken");
                }
               
            } else if(ewo.isTargetted){
                // The headshot text shows e.health as read after clicked has run, not the damage
                // value.
                GameHud.Instance.TextOnSpot("TextOnSpot_Headshot", "-", (int)e.health, 5f, textPos, true, "chicken");
                am.playSound("Headshot");
                ewo.enableBoxCollider(false);
            } else {
                // Non-critical hits on enemies without isTargetted get the white text.
                GameHud.Instance.TextOnSpot("TextOnSpot_White", "-", (int)damage, 5f, textPos, isCritHit, "chicken");
            }




        }
    }

    void calculateDamage(Enemy _e){
        // Base damage is attack minus defense, floored at 1, and the floor is applied before the
        // stance modifier. With attack 5 and defense 9, the result -4 becomes 1; the chainsaw
        // modifier turns that into about 0.33, which the (int) casts in the text show as 0.
        damage = p.currentAttack - _e.defense;
        if(damage <= 0){
            damage = 1;
        }

        if (pac.getStance() == "shotgun") {
            // With attack 20 and defense 8: 12 halves to 6 for shotgun, or becomes 7.2 for flame
            // through the same modifier.
            damage = modifyDamageShotgun(damage);
        }

        if (pac.getStance() == "flame") {
            damage = modifyDamageShotgun(damage);
        }

        if (pac.getStance() == "automatic") {
            damage = modifyDamageAutomatic(damage);
        }

        if (pac.getStance () == "chainsaw") {
            damage = modifyDamageChainsaw(damage);
        }

        isCritHit = false; 
        // The integer Random.Range(0,100) gives 0 to 99, so a critical chance of 0 never crits
        // and 100 or more always crits.
        rand = Random.Range(0,100);
        // A crit doubles the already-modified damage, so the 6 above becomes 12.
        if(rand < p.currentCritical){
            damage = damage * 2;
            isCritHit = true;

            AchievementsDatabase a = AchievementsDatabase.Instance;
            // Each crit increments six achievement entries by 1.
            a.achievementIncrement (2f, 63, 1);

            a.achievementIncrement (2f, 64, 1);

            a.achievementIncrement (2f, 65, 1);

            a.achievementIncrement (2f, 83, 1);

            a.achievementIncrement (2f, 84, 1);

            a.achievementIncrement (2f, 85, 1);

        }
    }

    /// <summary>
    /// Flame also arrives here, taking 60% of the damage instead of half.
    /// </summary>
    float modifyDamageShotgun(float _existingDamage){
        if(pac.getStance() == "flame"){
            return _existingDamage * (.6f);
        } else {
            return _existingDamage/2;
        }

    }

    float modifyDamageAutomatic(float _existingDamage){
        
        return _existingDamage/2;
        
    }

    float modifyDamageChainsaw(float _existingDamage){
        
        return _existingDamage/3;
        
    }

    void checkForCameraShake(){
        // on SCREEN SHAKE
        if(e.enemyType.ToString() == "miniboss"){
            gm.callCameraShake();
        }
        if(e.enemyType.ToString() == "boss"){
            gm.callCameraShake();
        }
    }

    /// <summary>
    /// Returns true when the player already faces side i. Otherwise it turns the player and returns
    /// false, so the caller skips the attack.
    /// </summary>
    public bool facing(int i){
        if(p.facing != i){
            p.setFacing(i);
            return false;
        } else {
            return true;
        }
    }

}
