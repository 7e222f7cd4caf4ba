/*
 * Runs a timed trader who asks the player for a quantity of a junk item, with a rolled price and
 * XP reward attached. Start caches the inventory, chest tables, player, item database and
 * GameManager, fills the transaction table, and starts nextTransaction, which keeps cycling
 * through a refusal phase and an offer phase. In the refusal phase clearValues sets a random
 * brush-off line and clears the item and quantity. In the offer phase setAvailableItems rebuilds
 * the pool of junk IDs for the player's chest level, and rollForItem turns one pool entry into the
 * current offer. The offer lives in public current* fields, canExchange checks it against the
 * inventory, and Update counts timeRemaining down between the coroutine's resets.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using System.Linq;

/// <summary>
/// Scene component that owns the trader's transaction table and the state of the offer in force,
/// exposed through public fields and the Instance accessor.
/// </summary>
public class BlackMarketManager : MonoBehaviour {

	/// <summary>
	/// Every possible request, filled once by loadTransactions in Start. rollForItem looks entries
	/// up by requestedID, so if two entries share an ID the first one wins.
	/// </summary>
	private List<BlackMarketTransaction> bmt = new List<BlackMarketTransaction>();
	/// <summary>
	/// The transaction chosen by the latest successful roll. It keeps its old value when a roll
	/// finds an empty pool.
	/// </summary>
	private BlackMarketTransaction _bmt;
	/// <summary>
	/// _cost receives the current price, truncated to an int, each time canExchange runs.
	/// </summary>
	private int _cost, _tempCost;
	private int qty, _maxQty;
	/// <summary>
	/// Display name of the requested item, copied from the item database in rollForItem.
	/// </summary>
	public string currentBMTName;
	/// <summary>
	/// clearValues does not reset these, so during the refusal phase they still hold the previous
	/// offer's numbers. After rollForItem, currentBMTExpPercent holds the tier percentage and
	/// currentBMTExp the absolute XP derived from it and the player's XPMax.
	/// </summary>
	public float currentBMTCost, currentBMTExp, currentBMTExpPercent;
	/// <summary>
	/// Multiplier applied to every rolled price; at 1 the price is the broker-adjusted item value
	/// times the quantity times half the quantity.
	/// </summary>
	public float currentExchangeRate;
	/// <summary>
	/// Resources path of the requested item's icon, built in rollForItem from a folder chosen by
	/// item type plus the item's icon name.
	/// </summary>
	public string currentIcon;
	/// <summary>
	/// timer is the offer length handed to the first nextTransaction call, and waitTimer is the
	/// length of each refusal phase. timeRemaining is the countdown of whichever phase is running,
	/// set by nextTransaction and lowered in Update.
	/// </summary>
	public float timer, waitTimer, timeRemaining;
	/// <summary>
	/// True from a successful roll until the next cycle's reset; canExchange starts from this
	/// value.
	/// </summary>
	public bool isAvailable;
	/// <summary>
	/// Item ID the trader asks for; clearValues sets it to 0 while no offer stands.
	/// </summary>
	public int currentBMTID;
	/// <summary>
	/// Line shown to the player: a random refusal between offers, or one of the transaction's three
	/// request lines during an offer.
	/// </summary>
	public string currentBMTMessage;
	/// <summary>
	/// Reply paired with the message: "..." between offers, otherwise the closing that belongs to
	/// the chosen request line.
	/// </summary>
	public string currentBMTClosing;
	/// <summary>
	/// Number of the item asked for. It is 0 between offers, so canExchange's held check cannot
	/// fail then and the answer rests on isAvailable alone.
	/// </summary>
	public int currentBMTQty;
	/// <summary>
	/// Pool of junk item IDs the trader may ask for, rebuilt each cycle from the player's chest
	/// level. An ID listed twice in a chest table appears twice here and is rolled twice as often.
	/// </summary>
	public List<int> abmt = new List<int>();
	/// <summary>
	/// XP percentages by level tier: index 0 below level 10, then one index per ten levels up to
	/// index 9 from level 90, so ten entries cover every level.
	/// </summary>
	public List<float> experiencePercents = new List<float>();
	private Inventory inv;
	private ChestItems ci;
	private GameManager gm;
	private ItemDatabase database;
	private Player p;

	static BlackMarketManager _instance;
	/// <summary>
	/// Lazily finds the scene's instance on first use and caches it. If none exists, the search
	/// runs again on every access and the getter yields null.
	/// </summary>
	public static BlackMarketManager Instance{
		get{
			if(_instance == null){
				_instance = FindObjectOfType<BlackMarketManager>();
			}
			return _instance;
		}
	}
		
	/// <summary>
	/// Looks up collaborators by tag, and GameManager by object name, so each must be present when
	/// the scene starts. The transaction table is filled before the coroutine starts, so it is
	/// ready when the first roll happens one waitTimer later.
	/// </summary>
	void Start () {
		inv = GameObject.FindGameObjectWithTag("Inventory").GetComponent<Inventory>();
		ci = GameObject.FindGameObjectWithTag("ChestItems").GetComponent<ChestItems>();
		p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
		database = GameObject.FindGameObjectWithTag("Item Database").GetComponent<ItemDatabase>();
		gm = GameObject.Find("GameManager").GetComponent<GameManager>();

		loadTransactions();
		// The value passed here, timer, becomes the offer length for this cycle and every later
		// one, because each cycle restarts the coroutine with the same value.
		StartCoroutine(nextTransaction(timer));

		//if we are in editor, run a test on all items
		if(Application.isEditor){
			// Invoked by method name five seconds after start, and only when running in the
			// editor.
			Invoke("CheckStringLocalization",5);
		}
	}

	/// <summary>
	/// Passes each of the six dialogue strings of every transaction through the item translation
	/// lookup. The returned text is discarded, so only what the lookup does inside itself comes of
	/// this pass.
	/// </summary>
	void CheckStringLocalization(){
		Debug.Log("Validating BlackMarketManager item strings...");
		foreach(BlackMarketTransaction b in bmt){
			LocalizationManager.Instance.GetTranslate_Items(b.c1);
			LocalizationManager.Instance.GetTranslate_Items(b.c2);
			LocalizationManager.Instance.GetTranslate_Items(b.c3);
			LocalizationManager.Instance.GetTranslate_Items(b.m1);
			LocalizationManager.Instance.GetTranslate_Items(b.m2);
			LocalizationManager.Instance.GetTranslate_Items(b.m3);
		}
	}

	/// <summary>
	/// Counts the current phase down once per frame with no lower clamp. It can dip below zero by a
	/// frame's time before nextTransaction sets it again at the next phase change.
	/// </summary>
	void Update () {
		timeRemaining -= Time.deltaTime;
	}

	/// <summary>
	/// Returns whether the current offer can be met: isAvailable, turned false when the inventory
	/// holds fewer matching entries than currentBMTQty. It reads the offer through Instance rather
	/// than this component's own fields. For example, a request for 4 with three matching entries
	/// gives held 3 and a result of false.
	/// </summary>
	public bool canExchange(){
		// The cast drops the fraction, so a price of 150.9 becomes 150.
		_cost = (int)Instance.currentBMTCost;
		bool available = Instance.isAvailable;
		// Counts inventory entries whose ID matches the request, one per entry.
		int held = inv.inventory.Where (l => l.ID == Instance.currentBMTID).Count();
		// if held is less than the quantity of the current transaction, then the player is missing an item and the transaction is unavailable
		if(held < Instance.currentBMTQty){
			available = false;
		}
		return available;
	}

	/// <summary>
	/// One trader cycle: a refusal phase of waitTimer seconds, then an offer phase of delay
	/// seconds, after which it starts a fresh copy of itself with the same delay and ends. With
	/// waitTimer 60 and delay 300, for example, each offer appears 60 s into a 360 s cycle and
	/// lasts 300 s.
	/// </summary>
	public IEnumerator nextTransaction(float delay){
		// Resetting before the wait makes any offer from the previous cycle unavailable, and the
		// refusal line visible, for the whole wait.
		timeRemaining = waitTimer;
		isAvailable = false;
		clearValues ();
		yield return new WaitForSeconds(waitTimer);
		// The pool must be rebuilt before the roll, which draws from it. The pool follows the
		// player's chest level at this moment, not at the start of the cycle.
		setAvailableItems ();
		rollForItem ();
		// The countdown now tracks the offer phase, even when the roll found an empty pool and no
		// offer exists.
		timeRemaining = delay;
		// The notice is only shown for an offer, outside the trader's own scene and the main menu,
		// and only once the player reaches the unlock level. The offer itself is rolled regardless
		// of the last two conditions.
		if (isAvailable && SceneManager.GetActiveScene().name != "BlackMarket" && SceneManager.GetActiveScene().name != "MainMenu"&& p.xpLevel >= gm.blackMarketUnlockLevel) {
			GameObject go = Instantiate (Resources.Load ("Prefabs/BlackMarketNotifyCanvas")) as GameObject;
		}
		yield return new WaitForSeconds(delay);
		// A new coroutine runs the next cycle, and this one ends right after starting it, so
		// cycles do not pile up inside one another.
		StartCoroutine(nextTransaction(delay));
	}

	/// <summary>
	/// Puts the trader into its refusal state: a random brush-off line, no item, a closing of "..."
	/// and a quantity of 0. isAvailable is cleared by the caller, not here.
	/// </summary>
	public void clearValues(){
		// Integer Random.Range excludes its upper bound, so rand is 1 to 19 and every value
		// reaches one of the cases below.
		int rand = Random.Range (1, 20);
		currentBMTID = 0;
		switch(rand){
		case 1:
			currentBMTMessage = "Get lost bird. I ain't got deals for the likes of you...";
			break;
		case 2:
			currentBMTMessage = "Ain't you got something better to do...";
			break;
		case 3:
			currentBMTMessage = "People are watching, get out of here...";
			break;
		case 4:
			currentBMTMessage = "Have we met? I don't know you...";
			break;
		case 5:
			currentBMTMessage = "I don't do business with farm animals...";
			break;
		case 6:
			currentBMTMessage = "Come back in a few minutes, I might have a deal...";
			break;
		case 7:
			currentBMTMessage = "You're dropping feathers everywhere, leave me alone...";
			break;
		case 8:
			currentBMTMessage = "Deals? What do I look like? A criminal?...";
			break;
		case 9:
			currentBMTMessage = "Not today... Now scram!";
			break;
		case 10:
			currentBMTMessage = "You don't know me, I don't know you...";
			break;
		case 11:
			currentBMTMessage = "Hey, hands where I can see them!";
			break;
		case 12:
			currentBMTMessage = "Stick around, we are grilling chicken!";
			break;
		case 13:
			currentBMTMessage = "Are you wearing a wire? Leave.";
			break;
		case 14:
			currentBMTMessage = "I think you're having flashbacks, we've never done business before.";
			break;
		case 15:
			currentBMTMessage = "You smell like a chicken coop. Go take a bath.";
			break;
		case 16:
			currentBMTMessage = "Don't try me.";
			break;
		case 17:
			currentBMTMessage = "Take another step closer and I'll call the game warden.";
			break;
		case 18:
			currentBMTMessage = "If I scatter some corn will you leave?";
			break;
		case 19:
			currentBMTMessage = "Can I pluck a feather? Just one?";
			break;
		}
		currentBMTClosing = "...";
		currentBMTQty = 0;
	}

	/// <summary>
	/// Turns the pool into an offer. It picks an item ID and one of that item's three message and
	/// closing pairs, builds the icon path and name from the item database, and rolls the quantity.
	/// It then prices the offer and picks the XP reward from the player's level tier. isAvailable
	/// is set only after a pool entry is found, so an empty pool leaves the refusal state from
	/// clearValues in place.
	/// </summary>
	void rollForItem(){
		// An empty pool (a chest level with no junk to ask for) gives no offer this time.
		if (abmt.Count == 0) return;
		//roll for item
		int randItem = Random.Range (0, abmt.Count);
		//roll for speech between 3 possibilities
		int randSpeech = Random.Range (1, 4);

		// Find returns the first transaction whose requestedID equals the rolled pool ID. The code
		// after it reads fields from the result, so each junk item in the chest tables is expected
		// to have an entry in loadTransactions.
		_bmt = bmt.Find (x => x.requestedID.Equals (abmt [randItem]));

		// Message and closing move together, so the reply always matches the request line: m1 with
		// c1, m2 with c2, m3 with c3.
		switch(randSpeech){
		case 1:
			currentBMTMessage = _bmt.m1;
			currentBMTClosing = _bmt.c1;
			break;
		case 2:
			currentBMTMessage = _bmt.m2;
			currentBMTClosing = _bmt.c2;
			break;
		case 3:
			currentBMTMessage = _bmt.m3;
			currentBMTClosing = _bmt.c3;
			break;
		}

		//set current id to random item id in list of available item ids
		currentBMTID = _bmt.requestedID;
		//load item

		currentIcon = "Prefabs/Inventory/";
		// The type checks are independent ifs, and a type other than these five adds no subfolder.
		// Pool entries are all Junk, so offers built from setAvailableItems take the Junk folder.
		if (database.items [currentBMTID].itemType == "Weapon") {
			currentIcon = currentIcon + "Weapons/";
		} 
		if (database.items [currentBMTID].itemType == "Potion") {
			currentIcon = currentIcon + "Potions/";
		}
		if (database.items [currentBMTID].itemType == "Necklace") {
			currentIcon = currentIcon + "Necklaces/";
		}
		if (database.items [currentBMTID].itemType == "Armor") {
			currentIcon = currentIcon + "Armor/";
		}
		if (database.items [currentBMTID].itemType == "Junk") {
			currentIcon = currentIcon + "Junk/";
		}
		// The icon name is appended last, giving a path of Prefabs/Inventory/Junk/ followed by the
		// item's icon, for loading through Resources.
		currentIcon = currentIcon + database.items [currentBMTID].icon;
		// The quantity rolled next uses integer Random.Range(2, maxQty), which excludes maxQty. A
		// maxQty of 6 gives 2 to 5, and a maxQty of 2 always gives 2, since Unity returns the
		// minimum when both bounds match.
		currentBMTName = database.items [currentBMTID].name;
		//roll for quantity
		currentBMTQty = Random.Range (2, _bmt.maxQty);
		//set as available
		isAvailable = true;

		// Integer division happens before the float conversion, so odd quantities round down: a
		// quantity of 3 gives pc 1, not 1.5. The broker bonus below adds one percent of item value
		// per point. An item cost of 10 with broker 20 gives cv 12, and with quantity 3 and
		// exchange rate 1 the price is 12 * 3 * 1 * 1 = 36.
		float pc = currentBMTQty / 2;
		//get value of item * qty for cost
		float cv = (database.items [currentBMTID].cost * (1 + (p.broker * .01f)));
		// The price grows with the square of the quantity because pc is itself half the quantity.
		// For example, an item value of 10, a quantity of 5 and an exchange rate of 1.5 give 10 * 5
		// * 1.5 * 2 = 150.
		currentBMTCost = (cv * currentBMTQty * currentExchangeRate * pc);

		//get level of player to determine current xp value
		currentBMTExp = experiencePercents [0];
		// Each threshold overrides the last, so the highest tier reached wins. Level 35 passes the
		// 10, 20 and 30 checks and ends on index 3.
		if (p.xpLevel >= 10f)
			currentBMTExp = experiencePercents [1];
		if (p.xpLevel >= 20f)
			currentBMTExp = experiencePercents [2];
		if (p.xpLevel >= 30f)
			currentBMTExp = experiencePercents [3];
		if (p.xpLevel >= 40f)
			currentBMTExp = experiencePercents [4];
		if (p.xpLevel >= 50f)
			currentBMTExp = experiencePercents [5];
		if (p.xpLevel >= 60f)
			currentBMTExp = experiencePercents [6];
		if (p.xpLevel >= 70f)
			currentBMTExp = experiencePercents [7];
		if (p.xpLevel >= 80f)
			currentBMTExp = experiencePercents [8];
		if (p.xpLevel >= 90f)
			currentBMTExp = experiencePercents [9];

		// The raw percentage is kept for display before currentBMTExp is turned into an XP amount.
		currentBMTExpPercent = currentBMTExp;
		// Percent becomes a fraction, then is scaled by XPMax: 5 percent with an XPMax of 2000
		// gives 0.05 * 2000 = 100 XP.
		currentBMTExp = currentBMTExp * 0.01f;
		currentBMTExp = currentBMTExp * p.XPMax;
	}

	/// <summary>
	/// Rebuilds abmt from the drop table of the player's current chest level, keeping only items
	/// whose database type is Junk. Chest levels 0 to 10 each map to their own list. Any other
	/// level leaves the pool empty, and rollForItem then makes no offer this cycle.
	/// </summary>
	private void setAvailableItems(){
		// Clearing first keeps IDs from an earlier chest level out of this cycle's pool.
		abmt.Clear ();
		// The checks compare chestLevel for equality, so at most one list is read per call. Each
		// drop's itemID indexes database.items directly.
		if (p.chestLevel == 0) {
			foreach (ChestDrop cd in ci.level0Items) {
				if (database.items [cd.itemID].itemType == "Junk") {
					abmt.Add (cd.itemID);
				}
			}
		}
		if (p.chestLevel == 1) {
			foreach (ChestDrop cd in ci.level1Items) {
				if (database.items [cd.itemID].itemType == "Junk") {
					abmt.Add(cd.itemID);
				}
			}
		}
		if (p.chestLevel == 2) {
			foreach (ChestDrop cd in ci.level2Items) {
				if (database.items [cd.itemID].itemType == "Junk") {
					abmt.Add (cd.itemID);
				}
			}
		}
		if (p.chestLevel == 3) {
			foreach (ChestDrop cd in ci.level3Items) {
				if (database.items [cd.itemID].itemType == "Junk") {
					abmt.Add (cd.itemID);
				}
			}
		}
		if (p.chestLevel == 4) {
			foreach (ChestDrop cd in ci.level4Items) {
				if (database.items [cd.itemID].itemType == "Junk") {
					abmt.Add (cd.itemID);
				}
			}
		}
		if (p.chestLevel == 5) {
			foreach (ChestDrop cd in ci.level5Items) {
				if (database.items [cd.itemID].itemType == "Junk") {
					abmt.Add (cd.itemID);
				}
			}
		}
		if (p.chestLevel == 6) {
			foreach (ChestDrop cd in ci.level6Items) {
				if (database.items [cd.itemID].itemType == "Junk") {
					abmt.Add (cd.itemID);
				}
			}
		}
		if (p.chestLevel == 7) {
			foreach (ChestDrop cd in ci.level7Items) {
				if (database.items [cd.itemID].itemType == "Junk") {
					abmt.Add (cd.itemID);
				}
			}
		}
		if (p.chestLevel == 8) {
			foreach (ChestDrop cd in ci.level8Items) {
				if (database.items [cd.itemID].itemType == "Junk") {
					abmt.Add (cd.itemID);
				}
			}
		}
		if (p.chestLevel == 9) {
			foreach (ChestDrop cd in ci.level9Items) {
				if (database.items [cd.itemID].itemType == "Junk") {
					abmt.Add (cd.itemID);
				}
			}
		}
		if (p.chestLevel == 10) {
			foreach (ChestDrop cd in ci.level10Items) {
				if (database.items [cd.itemID].itemType == "Junk") {
					abmt.Add (cd.itemID);
				}
			}
		}
	}

	/// <summary>
	/// Fills the transaction table. Each entry names the requested item ID, maxQty as the exclusive
	/// upper bound of the quantity roll, and three request lines m1 to m3 with the closings c1 to
	/// c3 that answer them. An entry is only offered when its ID is a Junk item in the current
	/// chest level's drop table, while CheckStringLocalization still walks every entry.
	/// </summary>
	private void loadTransactions(){

		// A maxQty of 6 means requests of 2 to 5 of this item.
		bmt.Add (new BlackMarketTransaction () {requestedID = 54, maxQty = 6, m1 = "Got any Stones?", m2 = "A friend of mine is planning to build a well. Get me some Stones, aye?", m3 = "I want to craft a stone pickaxe. Provide me with some stones and I'll give you my soul!", c1 = "Excellent.", c2 = "Very good. I will let you know how it go in few days.", c3 = "It's not really my soul, but take these souls, haha."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 55, maxQty = 5, m1 = "Give me apples, ASAP!", m2 = "My grandma loves apples. Sell me a few.", m3 = "Bring me fresh apples and I will provide you with souls i've gathered over a period of time.", c1 = "Is this all you got?", c2 = "She says thanks.", c3 = "Apple product? I'm a PCMR, son."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 56, maxQty = 4, m1 = "Why doesn't bread like warm weather?", m2 = "What does bread do after it's done baking?", m3 = "Bake me something. Let it be...Loaf of Bread!", c1 = "Things get Toasty!", c2 = "Loaf around", c3 = "Looks suspicious. You sure it's not poisoned?!?"});
		bmt.Add (new BlackMarketTransaction () {requestedID = 57, maxQty = 4, m1 = "You there! Come closer. Bring me a Piece of Cake. Will ya?", m2 = "Bring me a Piece of Cake. Just do it!", m3 = "Bring me a Piece of Cake. Just do it!", c1 = "Looks decent.", c2 = "Okay.", c3 = "My customers will love this, mmm."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 72, maxQty = 3, m1 = "My local restaurant has been closed. Can you bring me a Slice of Pizza?", m2 = "Sell me a few slices of pizza?", m3 = "I'm very hungry and my favorite show is about to happen. Quick bring me a Slice of Pizza.", c1 = "Looks okay.", c2 = "That was quick, thanks!", c3 = "You saved me, buddy."});

		bmt.Add (new BlackMarketTransaction () {requestedID = 73, maxQty = 3, m1 = "I'm in a good mood. I will take whatever you give me.", m2 = "Bring me some Barrels and I might pay you something, son.", m3 = "Wanna make quick souls? Local pub needs Barrels by the end of the day. We get them quick, we make quick souls.", c1 = "Barrel? Are you kidding me? Don't expect me to pay you good...", c2 = "That was quick, thanks!", c3 = "Good. Take these souls. Come back to me in two weeks."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 74, maxQty = 3, m1 = "What you got there in your hands? Soda? Sell it to me.", m2 = "Sell me Soda drinks. Ok?", m3 = "My clients love Soda. Bring me a large amount of them and I will buy em all.", c1 = "Don't be afraid to come back if you find some more.", c2 = "I just hope it's not a diet cola!", c3 = "You are a good animal."});
		// A maxQty of 2 makes every request for this item exactly 2, so pc is 1 and the price is
		// the item value times 2 times the exchange rate.
		bmt.Add (new BlackMarketTransaction () {requestedID = 75, maxQty = 2, m1 = "What do you call a funny jar of mayonnaise?", m2 = "Sell me Mayonnaise. It makes me stronger. I can feel it!", m3 = "Mayonnaise. What we would do without it.", c1 = "Lmayo", c2 = "Well that took rather long...", c3 = "You deserve every soul you got for that."});

		bmt.Add (new BlackMarketTransaction () {requestedID = 58, maxQty = 18, m1 = "Quick sell me Matchboxes!", m2 = "Sell me a few Matchboxes. Don't worry it's not for me, I don't smoke.", m3 = "Have any Matchboxes?", c1 = "That sure was quick. You're an animal that keeps his word!", c2 = "Guilty as charged.", c3 = "Very well. Take these souls."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 59, maxQty = 9, m1 = "I feel ashamed to ask you, but do you have any Screws for sale?", m2 = "Construction company is asking me to provide them with tons of Screws. Have any for me?", m3 = "Stop screwing around and sell me Screws!", c1 = "Take these souls and get lost kiddo.", c2 = "This is a good start.", c3 = "Screw it, this will do."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 60, maxQty = 6, m1 = "I only shower once a year. But when I do, I do it good.", m2 = "I have a new contract with the local prison. They need a ton of Soaps.", m3 = "Do you like soap opera? Me neither! So sell me some Soaps.", c1 = "Shower time!", c2 = "If they lock you down you can rest easy knowing that you will be clean as a whistle.", c3 = "These are quality soaps. Where did you get them?"});
		bmt.Add (new BlackMarketTransaction () {requestedID = 61, maxQty = 5, m1 = "Either give me more Wine or leave me alone.", m2 = "Bring me a quality Wine Bottle and I will rain you with souls.", m3 = "This might sound weird...but have you got any Wine Bottles?", c1 = "You are the animal!", c2 = "Here are the precious souls!", c3 = "You just saved my butt, buddy."});

		bmt.Add (new BlackMarketTransaction () {requestedID = 62, maxQty = 5, m1 = "That's it! I'm packing my stuff and leaving for good. Bring me Empty Boxes.", m2 = "Bring me few Empty Boxes. Just don't ask me what I will put in them.", m3 = "Okay, you asked for it. I had to do dirty job. Now I need a Empty Box.", c1 = "Oh, never mind. I made up my mind.", c2 = "DON'T ask me any questions about it!", c3 = "Promise you won't tell anybody alright?"});
		bmt.Add (new BlackMarketTransaction () {requestedID = 63, maxQty = 5, m1 = "Sell me Salt.", m2 = "I discovered new recipe. The final ingredient is Salt! Lot's of it!", m3 = "You give me Salt, I give you a few souls. Deal?", c1 = "I totally changed my diet from sugar to salt.", c2 = "Just don't tell me any salty joke about it.", c3 = "This clearly is not enough..."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 64, maxQty = 3, m1 = "Doctor from hospital wants to buy Thermometers. Give them to me, now.", m2 = "I need to know my own temperature. Bring me a Thermometer.", m3 = "Hey stranger. Bring me few Thermometers and I will make you a rich animal.", c1 = "To be honest I don't even know what it does.", c2 = "Is 100.4°F good?", c3 = "This is best amount I could pay. I mean for animal."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 65, maxQty = 3, m1 = "Some old, rich looking guy wanted to buy a Pocket Watch.", m2 = "Got any ancient Pocket Watch for sale?", m3 = "I will buy that Pocket Watch of yours. How much do you want for it?", c1 = "I will set the price so high he will have to pay it though, haha.", c2 = "This doesn't look ancient. It will do for now.", c3 = "You dirty animal, that's clearly too expensive. You're a thief!"});

		bmt.Add (new BlackMarketTransaction () {requestedID = 87, maxQty = 18, m1 = "I'm willing to buy your grandpa's Slippers. Don't ask me anything.", m2 = "This winter everybody wants to buy Slippers. Sell me some.", m3 = "Bring me fine Slippers and I will reward you with souls!", c1 = "Alright, alright! I just feel better with warm feet.", c2 = "Mhm. Exactly what I was looking for.", c3 = "Your quest ends here, son."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 88, maxQty = 12, m1 = "I just saw a commercial about cars. Now I want to buy Little Trees.", m2 = "You know those stupid little things in cars? I want them.", m3 = "I'm buying all your Little Trees.", c1 = "Yay. You just made my day.", c2 = "Yeah, Little Trees. That's what they're called.", c3 = "We had a deal, here's your souls."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 89, maxQty = 8, m1 = "I'm doing construction work. I want to buy Tape Measure from you.", m2 = "Sell me Tape Measure and I might give you souls...", m3 = "Have you heard of Tape Measure? Well I haven't. That's why I want to buy it.", c1 = "Yessir.", c2 = "Here comes your souls.", c3 = "Now I can be the man of the block again."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 90, maxQty = 7, m1 = "What is that in your hands. Is that a Mysterious Wallet? I will buy it.", m2 = "If you find a Mysterious Wallet come quick to me.", m3 = "I will give you tons of souls if you bring me my lost Mysterious Wallet.", c1 = "Always a pleasure working with chicken.", c2 = "It really looks mysterious. Should I open it?", c3 = "It's good that you didn't sell it anywhere else."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 91, maxQty = 7, m1 = "Woman simply love Pink Purses. Provide them to me.", m2 = "Bring me Pink Purse. It's a chick magnet. They fall for it 60% of the time every time.", m3 = "Pink Purse is what I'm after. Give it to me and I will make all your wishes come true.", c1 = "It could have been any other color as well, but pink works too.", c2 = "It's pink! Perfect.", c3 = "You do know that it was just a joke. Here, they these souls."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 92, maxQty = 4, m1 = "You know how hard it is these days to find quality Leather Boots???", m2 = "Sell me Leather Boots. Please.", m3 = "I got these fine gentleman looking for Leather Boots. We wouldn't want to upset them do we?", c1 = "Okay, you got the Leather Boots. Does this make you any better than others? Does it?!?", c2 = "Is this real leather though?", c3 = "They will be really excited to wear them."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 93, maxQty = 3, m1 = "I want Maple Syrup!", m2 = "Let's do a deal. I give you souls but you bring me that fine Maple Syrup. Deal?", m3 = "Maple Syrup? Is that something people still use? Let's give it a try.", c1 = "Come back in few minutes. I want another item you may have.", c2 = "Good Deal.", c3 = "Should I try it before selling it further?"});
		bmt.Add (new BlackMarketTransaction () {requestedID = 94, maxQty = 3, m1 = "I've always wondered how magnets work. Sell me Strong Magnet okay?", m2 = "Magnets fascinate me. Especially Strong Magnets.", m3 = "Strong Magnet is that the new thing? In that case I want one!", c1 = "Please leave me alone. I want to try it.", c2 = "How strong is this one? Do you know?", c3 = "From now on I will collect them."});
		// Large maxQty values allow big requests, and the price grows with the square of the
		// quantity. 29, the top roll for 30, gives pc 14, so the price is the item value times 29
		// * 14 = 406 times the exchange rate.
		bmt.Add (new BlackMarketTransaction () {requestedID = 95, maxQty = 30, m1 = "I'm a collector. I collect things. This month I've started collecting Pirate Badges.", m2 = "Bring me Pirate Badges and I will sell them further to the pirate boys in the north.", m3 = "I want a Pirate Badge as a souvenir.", c1 = "This might have been a bad decision...", c2 = "Have a good day.", c3 = "This doesn't look good enough to keep."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 96, maxQty = 12, m1 = "If I hadn't wounded my arm I would carve Wooden Leg myself. But oh well, have you got any?", m2 = "One old seaman visited me two days ago. He was in big need of a Wooden Leg. You got one?", m3 = "I heard you found Wooden Legs? Is this true? I want to take a look.", c1 = "This looks like a masterpiece.", c2 = "Just called him, he will come after it tomorrow. Have a good day.", c3 = "This looks pretty dope. I wish I could wear it."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 97, maxQty = 12, m1 = "You won't believe me. That same old seaman also wants an Eyepatch.", m2 = "I can't afford sunglasses, so I want to buy an Eyepatch. You down for business?", m3 = "The word of the street is that Eyepatch is a fashion trend. I would like to purchase your Eyepatches.", c1 = "I wonder if he will also need a hook? Ha!", c2 = "This looks hot! Might have to buy one more.", c3 = "I will be rich from these! Who knows, maybe I become a fashion icon."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 98, maxQty = 7, m1 = "Yesterday, guys from England visited my little place. I felt ashamed that I didn't have English Tea Cups.", m2 = "I might open small restaurant in near future. I want to purchase your English Tea Cups.", m3 = "I will purchase your English Tea Cups.", c1 = "Next time they will honor me like I'm one of them!", c2 = "What do you think about my idea?", c3 = "English Tea Cups are never too much."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 99, maxQty = 5, m1 = "My grandpa needs Senior Shoes. You got a pair for sale?", m2 = "If you step on a Senior Shoe then feel free to give it to me.", m3 = "Senior Shoe is what I'm looking for. You better not be hiding any.", c1 = "I will tell him that they came directly from a Chicken!", c2 = "It looks like you stepped in more than just one shoe.", c3 = "Good thing you came directly to me. Otherwise I might have had to use violence."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 100, maxQty = 5, m1 = "I will organize a party for my pirate buddies. Bring me Rum Barrels.", m2 = "My friends keep saying that I should open a tavern. Should I? I would need to buy Rum Barrels.", m3 = "I need to load ship full with Rum Barrels by tomorrow. Help me, mate.", c1 = "You are welcome to join the party.", c2 = "Want to help me decorate the tavern?", c3 = "I don't think I can do it in time."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 101, maxQty = 4, m1 = "Those same gentlemen who bought leather boots also want to buy Top Hats. Help me out.", m2 = "My personal stylist said I should wear a Top Hat. Can you find such thing for me?", m3 = "Top Hat is the new trend. Let's make it happen.", c1 = "Great. Thanks.", c2 = "I have to show this to my stylist.", c3 = "How does it look on me? Tell me the truth."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 102, maxQty = 3, m1 = "That same old seaman does need a hook. Get me Captain's Hook ok?", m2 = "My pirate buddies keep losing their hooks. Can you find them somewhere?", m3 = "Hooks are uncomfortable but utilitarian...", c1 = "Thanks.", c2 = "Interesting. They said some weird chicken keeps stealing their hooks. Could this be true?", c3 = "I think it looks fabulous!"});
		bmt.Add (new BlackMarketTransaction () {requestedID = 196, maxQty = 35, m1 = "The other day I met this archaeologist and he wants to find Fossils. Give me some?", m2 = "I'm considering becoming a archaeologist. I need a Fossil to get started...", m3 = "What do you have there? Is it a Fossil? Let me have a closer look.", c1 = "You're the best!", c2 = "This should be a good start.", c3 = "Take these souls, it was totally worth it."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 197, maxQty = 13, m1 = "Do you know what a snail is? Well I need their shells.", m2 = "I've heard that snails will be extinct in 20 years.", m3 = "My buddy collects these weird Snail Shells. Sell me a few and I will make a good profit.", c1 = "Yup, that's right, this is a Snail Shell.", c2 = "This should be a good start.", c3 = "My buddy will be happy. I mean... I will be happy."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 198, maxQty = 12, m1 = "It's hard to explain but I'm putting these Stop Signs to make cars stop in this area. Help me.", m2 = "I'm providing the government with Stop Signs. They pay good amount of souls for these things.", m3 = "I want to make a shield. I got an idea for a cool shield. Bring me Stop Sign.", c1 = "Wonderful. Now they will stop on my street and I will earn couple more souls.", c2 = "Government gives me tax discounts for doing this job. It's a win-win situation.", c3 = "I will be known as the new captain black market."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 199, maxQty = 8, m1 = "I need Volcanic Rocks. Don't ask me any questions please.", m2 = "I've heard that Volcanic Rocks do wonders. Bring me few?", m3 = "It just so happens that I also collect Volcanic Rocks. Gather some for me will ya?", c1 = "Excellent.", c2 = "They might even cure cancer, who knows.", c3 = "Yes, good."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 200, maxQty = 6, m1 = "Bronze Coin price will go sky high in the next 2 months. Quick bring some to me.", m2 = "You give me Bronze Coins and I will award you souls.", m3 = "Who needs gold coins when you can own Bronze Coins?", c1 = "Excellent.", c2 = "Here take these souls and experience.", c3 = "Bronze Coin, I love them."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 201, maxQty = 5, m1 = "I know a blacksmith that will pay me nice money if I give him Sword Pieces. Sell me few.", m2 = "Bring me Sword Pieces. My blacksmith buddy will pay us both good amount of souls.", m3 = "The local blacksmith which happens to be my buddy will pay you in souls if you give him Sword Pieces.", c1 = "Perfecto!", c2 = "I told you he keeps his word brother.", c3 = "He's using Sword Pieces to craft new swords."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 202, maxQty = 4, m1 = "If you go out for a swim and come across Sunken Statue, can you pick it up and bring it to me.", m2 = "I want to purchase your Sunken Statues.", m3 = "I'm paying souls to buy Sunken Statues. They will bring life in my condo.", c1 = "This looks very real.", c2 = "Are you sure it's not fake?", c3 = "This looks very pretty."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 203, maxQty = 3, m1 = "I read in the newspapers that moose has cheese. I would like to have a taste. Bring me Moose Cheese.", m2 = "Get me that precious Moose Cheese.", m3 = "Local food market has never had a Moose Cheese. If I only had it.", c1 = "Ahh so it's made from their milk.", c2 = "There's no better cheese than Moose Cheese.", c3 = "I will be the king of local market."});

		bmt.Add (new BlackMarketTransaction () {requestedID = 242, maxQty = 18, m1 = "Someone punctured my car's tires. I need new Tires.", m2 = "I would like to buy some new Tires.", m3 = "Get me few Tires.", c1 = "Don't worry, I will catch that son of a gun who did it.", c2 = "These look very basic, but should do the trick.", c3 = "Wait, where did you find them?"});
		bmt.Add (new BlackMarketTransaction () {requestedID = 243, maxQty = 13, m1 = "Remember you brought me Tires? Well now I need Tractor Tires.", m2 = "My grandfather is a Freedom War veteran. You don't mess with him, aye?", m3 = "Could you bring my grandfather Tractor Tires?", c1 = "It's for my grandpa.", c2 = "He's very thankful. Here take these souls.", c3 = "My grandfather is a Freedom War veteran. You don't mess with him, aye?"});
		bmt.Add (new BlackMarketTransaction () {requestedID = 244, maxQty = 9, m1 = "My wifey and I purchased new bed. All we need now is just Cotton Pillows.", m2 = "Hey bud, do you know where I could purchase Cotton Pillows?", m3 = "My buddies told me I could lucid dream if I had Cotton Pillows.", c1 = "Let's talk later, I'm heading home if you know what I mean.", c2 = "These look very nice, thanks.", c3 = "Will test them tonight."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 245, maxQty = 7, m1 = "My wife didn't like Cotton Pillows, she said we need Mysterious Pillows.", m2 = "Hey bud, do you know where I could purchase Mysterious Pillow?", m3 = "I would like to obtain Mysterious Pillows. Sell them to me, son.", c1 = "Let's hope she likes them.", c2 = "These look very nice, thanks.", c3 = "Pleasure working with you."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 246, maxQty = 6, m1 = "I need new Speakers in my car. Let's have a deal?", m2 = "I will give you perfect amount of souls if you bring me some Speakers.", m3 = "Let's make a deal. Give me Speakers and I give you experience.", c1 = "Good.", c2 = "Is this good enough?", c3 = "I'm happy to see you become more experienced."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 247, maxQty = 6, m1 = "I want to get a new phone. Is Flip Phone a good phone?", m2 = "I would like to purchase Flip Phone from you. I'm just afraid it will break very fast for me.", m3 = "Sell me Flip Phones, okay?", c1 = "It looks very interesting...", c2 = "I've heard that they are very fragile.", c3 = "Good deal."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 248, maxQty = 3, m1 = "My old buddy collects rare exotic stuff. Now he wants Extinct Bird Feathers.", m2 = "These days Extinct Bird Feathers sell like crazy on the market. Can you hurry and bring them to me?", m3 = "If you randomly find Extinct Bird Feather, then don't be afraid to sell them to me.", c1 = "Ok, let's talk later.", c2 = "Don't tell me these are your feathers...", c3 = "Does these belong to you, boi?"});

		bmt.Add (new BlackMarketTransaction () {requestedID = 279, maxQty = 45, m1 = "If you somehow can gather enough Giant Corns, I will buy them all.", m2 = "Local market customers want Giant Corns. They sell like water in desert these days.", m3 = "Giant Corn tastes ten times better than ordinary corn. Sell me some.", c1 = "Hmm, alright take the souls.", c2 = "Yes, like the Belen continent deserts.", c3 = "Mmm, it really tastes sweet."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 280, maxQty = 15, m1 = "My wife wants to buy very expensive perfumes from the mall. But let's buy her cheap Perfume okay?", m2 = "You know what? I will buy any Perfume you have. I want to smell fresh!", m3 = "I'll buy all your Perfume.", c1 = "She won't tell a difference, ahaha!", c2 = "I can already imagine myself in the big city, walking amongst the fancy people.", c3 = "Yup."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 281, maxQty = 9, m1 = "My archaeologist friend now needs Vases.", m2 = "I will store my wine in Vases. Sell me your dope Vases.", m3 = "Did you find any Vases in your adventures?", c1 = "This will do.", c2 = "Where did you find them? Where?!?", c3 = "Be careful and not take any arrows in your leg area."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 282, maxQty = 8, m1 = "Apparently I need to sign some documents. Do you have a pen? Antique Pen will also do.", m2 = "I'm paying lots of souls for all your Antique Pens.", m3 = "I'm paying lots of souls for all your Antique Pens.", c1 = "This will do.", c2 = "Wow, this looks very old. Where do you keep finding these items?", c3 = "Can you finally tell me where do you keep finding these items?"});
		bmt.Add (new BlackMarketTransaction () {requestedID = 283, maxQty = 6, m1 = "My wife definitely has rich taste. Now she needs Fur Blankets.", m2 = "One of my richest clients wants to buy few Fur Blankets. Let's provide him with them.", m3 = "Do you have a Fur Blanket which you're not using? You do? That's good, give it me.", c1 = "She will love it.", c2 = "My client will pay me good. Definitely way more than I paid you haha.", c3 = "Thanks."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 284, maxQty = 4, m1 = "My clients been asking me for Luxury Candles for a while. Do you have some?", m2 = "Them rich folks love Luxury Candles.", m3 = "Do you know how to make Luxury Candles? Or at least where to steal them?", c1 = "They look nice, it's a shame I can't keep them.", c2 = "They simply love them.", c3 = "Did you found them in the old farm?"});
	
		bmt.Add (new BlackMarketTransaction () {requestedID = 390, maxQty = 18, m1 = "I'm doing some carpenter job today. I will be needing Sharp Awls.", m2 = "My client want a Sharp Awl. Do you have one?", m3 = "I would like to buy Sharp Awls.", c1 = "Eggcellent.", c2 = "My client will be pleased.", c3 = "I will try to craft something from wood?"});
		bmt.Add (new BlackMarketTransaction () {requestedID = 391, maxQty = 8, m1 = "I will buy all your Lottery Tickets.", m2 = "I will buy all the Lottery Tickets you got. I've heard that there's a huge amount of souls to win!", m3 = "By any chance do you have a Lottery Ticket?", c1 = "Eggcellent.", c2 = "Thanks, mate.", c3 = "Okay, now scram!"});
		bmt.Add (new BlackMarketTransaction () {requestedID = 392, maxQty = 6, m1 = "My pirate buddy lost an arm. He's quite rich so he would like to have a Golden Hand.", m2 = "My pirate friends are very interested in purchasing Golden Hands. Do you have any?", m3 = "What you got there? Golden Hand? Can I have a look?", c1 = "I will tell them that you helped me to obtain it.", c2 = "Now they can go back to looting haha.", c3 = "Pleasure working with you, haha!"});
		bmt.Add (new BlackMarketTransaction () {requestedID = 393, maxQty = 10, m1 = "I might hit the casino today. Do you have any Black Cards?", m2 = "I heard that having a Black Card is bad luck. So why don't you just give them to me instead, heh?", m3 = "Hey, chicken boy, sell me Black Cards, will ya?", c1 = "It's game on.", c2 = "If it wasn't for bad luck, I wouldn't have any luck at all.", c3 = "Now scram!"});
		bmt.Add (new BlackMarketTransaction () {requestedID = 394, maxQty = 7, m1 = "I want to add new things to my collection. How about bringing me a Greek Vase?", m2 = "I got this crazy idea. What if I started drinking beer from a Greek Vase? Sell me one or, two ok?", m3 = "Do you like art? Well I do! Sell me some Greek Vases, aye?", c1 = "Cool.", c2 = "Crazy idea, right?", c3 = "Now scram!"});
		bmt.Add (new BlackMarketTransaction () {requestedID = 395, maxQty = 15, m1 = "Today is my lil cousin's bday, and I need a present for him. Do you have any Gold Toy Bricks?", m2 = "There's this rich young client who keeps asking for legos. Do you have some Gold Toy Bricks?", m3 = "I just know I want Gold Lego Bricks. Sell them to me.", c1 = "Cool, you saved my butt today.", c2 = "I will make some nice $$$", c3 = "Thanks."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 396, maxQty = 11, m1 = "I would like to purchase some Silk Rugs.", m2 = "Sell me few Silk Rugs okay? A gift for my lovely wife.", m3 = "Have you got any Silk Rugs? I want something fresh in my house.", c1 = "Good deal.", c2 = "Good.", c3 = "Cool."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 397, maxQty = 8, m1 = "Hey, you got any Mammoth Tusks?", m2 = "It might sound crazy but do you have few Mammoth Tusks?", m3 = "You got any Mammoth Tusks?", c1 = "Good deal.", c2 = "Good.", c3 = "Cool."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 398, maxQty = 7, m1 = "I want to buy a compass. But I don't want anything cheap, so do you have a Columbus Compass?", m2 = "I got this old veteran wanting to buy a Columbus Compass. Do you know anything about this thing?", m3 = "I'm buying a Columbus Compass. You got it?", c1 = "Nice, he will reward me nicely for this.", c2 = "Awesome.", c3 = "Cool."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 399, maxQty = 6, m1 = "My clients keep asking me for Crystal Skulls. Do you know where to find them?", m2 = "This old woman keeps coming to me and asking me for a Crystal Skull. Do you think you could find such an object?", m3 = "I would like to purchase Crystal Skulls.", c1 = "I'm not sure what they will do with it, but who cares as long we're getting souls right?", c2 = "Finally I have some peace.", c3 = "Cool."});
		// The largest request in the table: 49, the top roll here, gives pc 24 and a price factor
		// of 49 * 24 = 1176 times item value and exchange rate.
		bmt.Add (new BlackMarketTransaction () {requestedID = 400, maxQty = 50, m1 = "Bring me Wooden Sticks.", m2 = "Can you bring me some ordinary Wooden Sticks please?", m3 = "Who knew you can find Wooden Sticks in chests? Can you sell them to me?", c1 = "Perfect! Now I can craft this special wooden stuff!", c2 = "They may look ordinary to you, but to me they are very special.", c3 = "They have this weird aura, you know what I'm saying?"});
		bmt.Add (new BlackMarketTransaction () {requestedID = 401, maxQty = 15, m1 = "As you may have heard before, I'm an artist. I would like to have a hold of Lona Misa painting.", m2 = "I want to buy all your paintings! Even if all of them are Lona Misas.", m3 = "Do you sell Lona Misa paintings?", c1 = "Perfect.", c2 = "Good work buddy.", c3 = "Nice souls right?"});
		bmt.Add (new BlackMarketTransaction () {requestedID = 402, maxQty = 7, m1 = "Yesterday I bought a new lambo. All fun and games but it has no engine... Do you have any?", m2 = "I would like to purchase Lambo Engines in large quantity.", m3 = "My car dealer will pay me huge money if I give him some Lambo Engines. Let's work this out shall we?", c1 = "Perfect, where did you find it?", c2 = "This might actually work.", c3 = "We'll be rich man by the end of day!"});
		bmt.Add (new BlackMarketTransaction () {requestedID = 403, maxQty = 6, m1 = "Some of my clients started collecting rare Meteorites. Can you bring them to me boy?", m2 = "I'm very fascinated by Meteorites. Can you sell some to me?", m3 = "Let's have a deal shall we? You bring me any Meteorite you find and I pay you in souls. How does that sound?", c1 = "Nice dealio.", c2 = "They look so shiny wow!", c3 = "This da real deal!"});
		bmt.Add (new BlackMarketTransaction () {requestedID = 404, maxQty = 6, m1 = "My client collects these ancient writings. Now he's asking me for Codex Leicester. Do you have any info on it?", m2 = "Have you heard anything about Codex Leicester? Well me neither, just checking.", m3 = "Do you know where to find Codex Leicester?", c1 = "Good dealio.", c2 = "I would never!", c3 = "I will be careful not to ruin it haha."});
		bmt.Add (new BlackMarketTransaction () {requestedID = 405, maxQty = 5, m1 = "My old pirate buddies want to purchase a Treasure Map. So what's the dilly yo?", m2 = "If only we could get a hold on a Treasure Map we would be so rich.", m3 = "Do you sell Treasure Map pieces by any chance?", c1 = "Nice, now they can go adventuring.", c2 = "This could be our chance to go adventuring!", c3 = "We will be known as the sea dogs from now hehehe."});

		// As with ID 75, a maxQty of 2 fixes the quantity at 2 for this item.
		bmt.Add (new BlackMarketTransaction () {requestedID = 485, maxQty = 2, m1 = "Sell me those fancy Lucid Vitamins.", m2 = "I wish I could have a lucid dream. I've heard that there's a special pill. Do you have one?", m3 = "Have you heard anything of the Lucid Vitamin? Me neither, just checking.", c1 = "It's a deal.", c2 = "I'm heading home, wish me luck.", c3 = "I'm a very curious person."});
	}
}
