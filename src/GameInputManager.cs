using UnityEngine;
using Ralleno.Framework20;


/// <summary>
/// Input state lives in static fields so any script can read it without a reference; the
/// MonoBehaviour instance exists only as the singleton.
/// </summary>
public class GameInputManager : MonoBehaviour {


	//We want to make sure that we have clean inpput so we did a generic input manager.
	// Since we only have one game mananger, just use this as a singleton
	private static GameInputManager _instance;

	// Set the Global Build
	public static ModuleController.ControllerType globalController = ModuleController.ControllerType.DefaultController;
	
	//assocaited values so we can setup all the measurements based on Max Svreen and joystick values
	public static float maxAnalongClamp = 700f;
	/// <summary>
	/// Step by which maxAnalongClamp, the ± range that full stick deflection maps to, is raised or
	/// lowered.
	/// </summary>
	public static float maxAnalongClampIncreaseRate = 50;
	
	//Current Sceneen Local Position
	public static Vector2 ReticleLocalPosition = Vector2.zero;
	public static Vector2 ReticlePosition = Vector2.zero;
	
	/* Platform Helper Function */
	// Simple Class to define Switch / PS4 / Etcc..
	public enum TargetPlatformType
	{
		TargetEditor,
		TargetSwitch,
		TargetPs4,
		TargetSteam,
		TargetOther

	};
	// get the associated Platform when we need to make some specific checks
	public static TargetPlatformType targetPlatform = TargetPlatformType.TargetOther;
	
	/* Input helper function */
	public enum TargetControlInput
	{
		InputKeyboardMouse,
		InputKeyboardNoMouse,
		InputController,
		InputSwitchNative,
		inputGaze,
		KeyboardAndMouse,
		KeyboardOnly,
		MouseOnly,
		HTC_Vive,
		OpenVR
	};
	// get the associated Controller in case we need to chnage to DS4
	public static TargetControlInput targetInput = TargetControlInput.InputKeyboardMouse;
	
	
	// Set sonstants so we have some consistancy in the Horizontal and Vertical Axis
	private const string HORIZONTAL_AXIS = "MoveHorizontal";
	private const string VERTICAL_AXIS = "MoveVertical";
	private const string TILIUS_MAIN_INPUT_KEY = "MainInput";
	private const string LEFT_GAMEPAD_INPUT = "MenuForward";
	private const string RIGHT_GAMEPAD_INPUT = "MenuBackward";
	private const string TAKE_ALL_KEY = "TakeAll";
	private const string EQUIP_KEY = "Equip";
	private const string SELL_KEY = "Sell";
	private const string AUTO_CLICK = "AutoClick";
	
	/* Genneral checks of platforms */
	// Makes it a little easier when we want to check for Controller input for non combat scenes we can leave this enabled - turn off for Reticle scenes
	public static bool isControllerEnabled = true;
	
	
	/// <summary>
	/// When false, CheckTargetPlatform always returns TargetOther and leaves isConsole untouched.
	/// </summary>
	public static bool CanDefaultCheck = true;
	public static bool isConsole = false;
	
	
	//Debugggin for input
	private static bool debugInput = false;
	
	
	//auto click
	public static bool debugAutoClick = true;
	private static bool isAutoClicking = false;
	public static bool canAutoClick = false;
	
	public static float clickTime = 0.5f;
	
	
	//Simple Game Input
	public enum BuildType
	{   
		BuildWindowsMouseKey, //0
		BuildWindowsReticle, //1
		BuildWindowsSwich, //2
		BuildWindowsPS4, //3
		BuildSwitch, //4
		BuildPS4, //5
	}
	
	// Hot keys for menus and actions
	public enum HotKeyType
	{
		KeyUpgrades,
		KeyInventory,
		KeyRoosterTales,
		KeyWardrobe,
		KeySettings,
		KeyBattle,
		KeyBlackMarket,
		KeyEscape,
		KeyBossRaids,
		KeyRaids,
		KeyBack,
		KeyTakeAll,
		KeyEqup,
		KeySell,
		KeyAutoClick
	}
	
	
	
	/* Public properties for Screen */
	
	public static float maxScreenXPos
	{ 
		// Integer division happens before the float conversion, so a 1921-wide screen also gives
		// 960.
		get {return (Screen.width/2);} 
	}
	public static float maxScreenYPos
	{ 
		get {return (Screen.height/2);} 
	}
	
	public static float screenXSize
	{ 
		get {return (Screen.width);} 
	}
	public static float screenYSize
	{ 
		get {return (Screen.height);} 
	}
	
	public static bool isInputEnabled = true;
	//our singleton property
	public static GameInputManager Instance
	{
		get
		{
			return _instance;
		}
	}
	
	/// <summary>
	/// Runs before the first static member access, so these build defaults apply before any scene
	/// object's Awake or Update: DefaultController with keyboard and mouse input.
	/// </summary>
	static GameInputManager()
	{
		setBuildType(BuildType.BuildWindowsMouseKey);
	}
	
	/// <summary>
	/// Each case sets the controller, then the platform, then the input type; CheckTargetPlatform
	/// may set isConsole as a side effect.
	/// </summary>
	private static void setBuildType(BuildType buildType){
		
		switch(buildType)
		{
		case BuildType.BuildWindowsMouseKey:
			globalController = ModuleController.ControllerType.DefaultController;
			targetPlatform   = CheckTargetPlatform(Application.platform);
			setInputType(TargetControlInput.InputKeyboardMouse);
			break;     
		case BuildType.BuildWindowsReticle:
			globalController = ModuleController.ControllerType.TouchController;
			targetPlatform   = CheckTargetPlatform(Application.platform);
			setInputType(TargetControlInput.InputController);
			break;  
			
		// A fixed RuntimePlatform makes a Windows build report a console platform and set
		// isConsole.
		case BuildType.BuildWindowsSwich:
			globalController = ModuleController.ControllerType.TouchController;
			targetPlatform   = CheckTargetPlatform(RuntimePlatform.Switch);
			setInputType(TargetControlInput.InputController);
			break; 
			
		case BuildType.BuildWindowsPS4:
			globalController = ModuleController.ControllerType.TouchController;
			targetPlatform   = CheckTargetPlatform(RuntimePlatform.PS4);
			setInputType(TargetControlInput.InputController);
			break; 
			
		case BuildType.BuildSwitch:
			globalController = ModuleController.ControllerType.TouchController;
			targetPlatform   = CheckTargetPlatform(Application.platform);
			setInputType(TargetControlInput.InputController);
			break; 
			
		case BuildType.BuildPS4:
			globalController = ModuleController.ControllerType.TouchController;
			targetPlatform   = CheckTargetPlatform(Application.platform);
			setInputType(TargetControlInput.InputController);
			break; 
			
		default:
			globalController = ModuleController.ControllerType.DefaultController;
			targetPlatform   = CheckTargetPlatform(Application.platform);
			setInputType(TargetControlInput.InputKeyboardMouse);
			break;    
		}
		
	} 
	
	/// <summary>
	/// Flips on each call, so a hotkey held across two reads turns auto-click back off.
	/// </summary>
	public static void setAutoClick(){
        
		if (isAutoClicking == true){
			isAutoClicking =false;
		}
		else{
			isAutoClicking = true;
		}
		
	}
	
	/// <summary>
	/// Anything other than Switch or PS4, the editor included, maps to TargetSteam. isConsole is
	/// set true here but never reset to false.
	/// </summary>
	public static TargetPlatformType CheckTargetPlatform(RuntimePlatform setPlatform)
	{
		
		TargetPlatformType  platformType = GameInputManager.TargetPlatformType.TargetOther;
		// Standard Environmental Vars
		if (CanDefaultCheck == true)
		{
			if (setPlatform == RuntimePlatform.Switch)
			{
				platformType = GameInputManager.TargetPlatformType.TargetSwitch;
				isConsole = true;
			}
			else if (setPlatform == RuntimePlatform.PS4)
			{
				platformType = GameInputManager.TargetPlatformType.TargetPs4;
				isConsole = true;
			}
			// dont change steam/desktop for now.. since we need to h=ave both pad and keyboard support 
			else
			{
				platformType = GameInputManager.TargetPlatformType.TargetSteam;
			}
		}
		return platformType;
	}
	
	/// <summary>
	/// Only keyboard-mouse and Switch native change isControllerEnabled. InputController keeps its
	/// current value, which is true by default.
	/// </summary>
	private static void setInputType(TargetControlInput controlInput){
		
		targetInput = controlInput;
		
		// Targetting Controller and some misc checks
		if (targetInput == TargetControlInput.InputKeyboardMouse)
		{
			isControllerEnabled = false;
		}
		else if (targetInput == TargetControlInput.InputSwitchNative)
		{
			isControllerEnabled = false;
		}
	}
	/// <summary>
	/// The first instance to wake keeps the slot. A later duplicate destroys its whole GameObject,
	/// not just this component.
	/// </summary>
	void Awake()
	{
		// if another instance already holds the singleton, remove this one
		if (_instance != null && _instance != this)
		{
			Destroy(this.gameObject);
		}
		else
		{
			_instance = this;
		}
		
	}
	
	//set local position
	public static void SetReticleLocalPositioning(float xPos, float yPos){
		
		// Measurements Value are always somewhat inverse (from a web standpoint) - so update all accordingly
		switch(globalController)
		{
		// Mouse mode ignores xPos and yPos and follows the cursor. Local is relative to the screen
		// centre: on 1920x1080 a cursor at (1000,600) gives local (40,60).
		case ModuleController.ControllerType.DefaultController:
			Vector3 updateMousePos = Input.mousePosition;
			ReticlePosition = new Vector2(updateMousePos.x, updateMousePos.y);
			ReticleLocalPosition = new Vector2(updateMousePos.x-maxScreenXPos, updateMousePos.y-maxScreenYPos);
			break;
		case ModuleController.ControllerType.TouchController:
			ReticleLocalPosition = new Vector2(xPos, yPos);
			ReticlePosition = new Vector2(xPos+maxScreenXPos, yPos+maxScreenYPos);
			
			// Only on a 1920-wide screen, ReticlePosition is stretched 1.5 times around the
			// centre: x 320..1600 maps to 0..1920, so 960 stays 960 and 1600 becomes 1920. The
			// local position is not changed.
			if(maxScreenXPos == 960f)
			{
				ReticlePosition = new Vector2
					(
						MapValue(320f, 1600f, 0f, 1920f, ReticlePosition.x),
						MapValue(180f, 900f, 0f, 1080f, ReticlePosition.y)
					);
			}
			break;
		case ModuleController.ControllerType.MouseController:
			ReticleLocalPosition = new Vector2(xPos, yPos);
			ReticlePosition = new Vector2(xPos+maxScreenXPos, yPos+maxScreenYPos);
			break;
		default:
			ReticleLocalPosition = new Vector2(xPos, yPos);
			ReticlePosition = new Vector2(xPos+maxScreenXPos, yPos+maxScreenYPos);
			break;    
		}
		
	}
	
	
	
	/// <summary>
	/// Linear map with no clamping, so values outside a0..a1 extrapolate. If a0 equals a1, the
	/// division gives infinity or NaN.
	/// </summary>
	public static float MapValue(float a0, float a1, float b0, float b1, float a)
	{
		return b0 + (b1 - b0) * ((a - a0) / (a1 - a0));
	}
	
	
	
	/// <summary>
	/// Returns zero unless the platform is initialized and input and controller are both enabled.
	/// Only the first active profile is read.
	/// </summary>
	public static Vector2 LeftAxisInput()
	{
		Vector2 leftAxisValue = Vector2.zero;
		
		if (Platform.initialized && isInputEnabled && isControllerEnabled)
		{
			Profiles.Profile profile = Profiles.ActiveProfiles[0];
			
			leftAxisValue.x = Ralleno.Framework20.UserInput.GetAxis(profile, HORIZONTAL_AXIS);
			leftAxisValue.y = Ralleno.Framework20.UserInput.GetAxis(profile, VERTICAL_AXIS);
		}
		
		return leftAxisValue;
	}
	
	/// <summary>
	/// Both flags are cleared first so disabled input reports no press. Every mode except
	/// keyboard-mouse goes through GetKeyReturn.
	/// </summary>
	public static void SetMainInput(ref bool isUp, ref bool isDown)
	{
		isUp = isDown = false;
		
		if (!isInputEnabled) return;
		
		if (targetInput != TargetControlInput.InputKeyboardMouse)
		{
			GetKeyReturn(ref isUp, ref isDown);	
		}
		else
		{
			isUp = Input.GetMouseButtonUp(0);
			isDown = Input.GetMouseButtonDown(0);
		}
	}
	
	/// <summary>
	/// With the controller disabled, any key or mouse button counts as confirm.
	/// </summary>
	public static bool GetMainMenuInput()
	{
		if (!isInputEnabled) return false;
		
		if ( 	isControllerEnabled){
			
			return GetButtonDown(TILIUS_MAIN_INPUT_KEY);
			
		}
		else {
			
			return Input.anyKeyDown;
		}
	}
	
	public static void GetKeyReturn(ref bool isUp, ref bool isDown)
	{
		isUp = isDown = false;
		
		if (!isInputEnabled) return;
		
		if (isControllerEnabled)
		{        
			isUp = GetButtonUp(TILIUS_MAIN_INPUT_KEY);
			isDown = GetButtonDown(TILIUS_MAIN_INPUT_KEY);
		}
		else
		{
			isUp = Input.GetKeyUp(KeyCode.Return);
			isDown = Input.GetKeyDown(KeyCode.Return);   
		}
		// Placed after the real reads so auto-click overrides them and reports both up and down
		// every frame.
		if (isAutoClicking == true){
			isDown = true;
			isUp = true;
		}
		
	}
	
	public static bool GetHotKeyDown(HotKeyType keyType)
	{
		
		if (!isInputEnabled) return false;
		
		switch (keyType)
		{
		case HotKeyType.KeyUpgrades:
			return GetHotKeyDown("u");
		case HotKeyType.KeyInventory:
			return GetHotKeyDown("i");
		case HotKeyType.KeyRoosterTales:
			return GetHotKeyDown("a");
		case HotKeyType.KeyWardrobe:
			return GetHotKeyDown("w");
		case HotKeyType.KeySettings:
			return GetHotKeyDown("s");
		case HotKeyType.KeyBlackMarket:
			return GetHotKeyDown("m");
		case HotKeyType.KeyEscape:
			return GetHotKeyDown(KeyCode.Escape);
		case HotKeyType.KeyBossRaids:
			return GetHotKeyDown("b");
		case HotKeyType.KeyRaids:
			return GetHotKeyDown("r");
		case HotKeyType.KeyBattle:
			return GetHotKeyDown("a", LEFT_GAMEPAD_INPUT);
		case HotKeyType.KeyBack:
			return GetHotKeyDown(KeyCode.Home, RIGHT_GAMEPAD_INPUT);
		case HotKeyType.KeyTakeAll:
			return GetHotKeyDown("t", TAKE_ALL_KEY);
		case HotKeyType.KeyEqup:
			return GetHotKeyDown("o", EQUIP_KEY);
		case HotKeyType.KeySell:
			return GetHotKeyDown("p", SELL_KEY);
		case HotKeyType.KeyAutoClick:
			return GetHotKeyDown("=", AUTO_CLICK);
		}
		
		// Reached only for enum values that have no case.
		return false;
	}
	
	private static bool GetHotKeyDown(string keyId, string buttonId = "")
	{
		
		bool isHotKey = Input.GetKeyDown(keyId);
		
		// The default empty buttonId reads only the key.
		if (!string.IsNullOrEmpty(buttonId))
		{
			isHotKey = isHotKey || GetButtonDown(buttonId);
		}
		return isHotKey;
	}
	
	private static bool GetHotKeyDown(KeyCode keyId, string buttonId = "")
	{
		bool isHotKey = Input.GetKeyDown(keyId);
		
		if (!string.IsNullOrEmpty(buttonId))
		{
			isHotKey = isHotKey || GetButtonDown(buttonId);
		}
		
		return isHotKey;
	}
	
	/// <summary>
	/// Short-circuit order checks Platform.initialized before Profiles.ActiveProfiles[0] is
	/// indexed.
	/// </summary>
	private static bool GetButtonUp(string id)
	{
		return (
			Platform.initialized && isInputEnabled && isControllerEnabled
			&& UserInput.GetButtonUp(Profiles.ActiveProfiles[0], id));
	}
	
	private static bool GetButtonDown(string id)
	{
		return (
			Platform.initialized && isInputEnabled && isControllerEnabled
			&& UserInput.GetButtonDown(Profiles.ActiveProfiles[0], id));
	}
	
}
