/*
 * Debug panel actions, each a public method for UI buttons, that change the player or game state
 * directly. Awake caches the Player component so LevelUp, MillionSouls and the Set methods can
 * edit its fields. The item methods instead spawn ItemDrop prefabs from Resources and toss them
 * with random forces. The unlock methods write into WardrobeManager and GameManager data, and
 * RestartGame loads the new-game main menu scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class AdminCanvas : MonoBehaviour
{
    public InputField inputField;

    Player player;

    // Use this for initialization
    void Awake()
    {
        // Requires an object tagged Player carrying a Player component when this wakes, otherwise
        // Awake throws and every player method has no target.
        player = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
    }

    public void AddItem()
    {
        int itemNumber;

        // If the text is not a valid integer, TryParse leaves itemNumber at 0, so item 0 is
        // spawned.
        int.TryParse(inputField.text, out itemNumber);

        GameObject clone = (GameObject)Instantiate(Resources.Load("Prefabs/Inventory/ItemDrop"));
        clone.GetComponent<ItemDrop>().initializeItemDrop(itemNumber);
        Rigidbody rb = (Rigidbody)clone.GetComponent(typeof(Rigidbody));
        rb.AddForce(Vector3.up * 200);
        // The int overload excludes the upper bound, so xForce ranges from -160 to 59 and zForce
        // from 25 to 29.
        int xForce = UnityEngine.Random.RandomRange(-160, 60);
        int zForce = UnityEngine.Random.RandomRange(25, 30);
        // Multiplying left by -xForce gives +x, so xForce 59 pushes 59 units toward +x and -160
        // pushes 160 toward -x; the forward push below always points backward, along -z.
        rb.AddForce(Vector3.left * -xForce);
        rb.AddForce(Vector3.forward * -zForce);
    }

    public void AddAllItem()
    {
        ItemDatabase itemDatabase = GameObject.FindGameObjectWithTag("Item Database").GetComponent<ItemDatabase>();

        // Spawns one drop per database entry, using the loop index as the item number.
        for(int i = 0; i < itemDatabase.items.Count; i++)
        {
            GameObject clone = (GameObject)Instantiate(Resources.Load("Prefabs/Inventory/ItemDrop"));
            clone.GetComponent<ItemDrop>().initializeItemDrop(i);
            Rigidbody rb = (Rigidbody)clone.GetComponent(typeof(Rigidbody));
            rb.AddForce(Vector3.up * 200);
            int xForce = UnityEngine.Random.RandomRange(-160, 60);
            int zForce = UnityEngine.Random.RandomRange(25, 30);
            rb.AddForce(Vector3.left * -xForce);
            rb.AddForce(Vector3.forward * -zForce);
        }
    }

    public void LevelUp()
    {
        // Stats are recomputed from the raised level and HP base.
        player.xpLevel++;
        player.baseHPMax += 10;
        player.calculateStats();

    }

    public void MillionSouls()
    {
        player.soulsMax += 10000000;
        player.incSouls(1000000, true, false);
    }

    public void UnlockWardrobeItems()
    {
        // The first pass grants every wardrobe item by its ID; the second pass only looks up each
        // item's name and description through the localization manager.
        for (int i = 0; i < WardrobeManager.Instance.widb.Count; i++)
        {
            WardrobeItem ob = WardrobeManager.Instance.widb[i];
            WardrobeManager.Instance.addWardrobeItem(ob.ID);
        }
        Debug.Log("Checking names & descriptions of wardrobe items...");
        for (int i = 0; i < WardrobeManager.Instance.widb.Count; i++)
        {
            WardrobeItem item = WardrobeManager.Instance.widb[i];
            string name = LocalizationManager.Instance.GetTranslate_Items(item.name);
            string desc = LocalizationManager.Instance.GetTranslate_Items(item.description);
        }
    }

    public void UnlockMaps()
    {
        GameManager gm = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
        gm.missionsUnlocked.Add("FightClub");
        gm.missionsUnlocked.Add("GrandChase");
        gm.missionsUnlocked.Add("StreetRiot");
        gm.missionsUnlocked.Add("OctoPort");
        gm.missionsUnlocked.Add("DeepBelow");
        gm.missionsUnlocked.Add("SuicideBorderline");
        gm.missionsUnlocked.Add("Origins");
        gm.missionsUnlocked.Add("PrisonBreak");
        gm.missionsUnlocked.Add("BachelorsDelight");
        gm.missionsUnlocked.Add("RoyalCasino");
        gm.missionsUnlocked.Add("AboveTheSky");
        gm.missionsUnlocked.Add("JonahStory");
        gm.missionsUnlocked.Add("AttackOfTheTomatoes");
        gm.missionsUnlocked.Add("EliteFightClub");
        gm.missionsUnlocked.Add("TheFirstSiege");
        gm.missionsUnlocked.Add("TheFirstSiegeHard");
    }

    public void SetAtk()
    {
        player.baseAttack = 9999f;
    }

    public void SetCrit()
    {
        player.baseCritical = 9999f;
    }

    public void SetDef()
    {
        player.baseDefense = 9999f;
    }

    public void RestartGame()
    {
        SceneManager.LoadScene("MainMenuNewGame");
    }
}
