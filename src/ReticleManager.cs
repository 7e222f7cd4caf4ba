using UnityEngine;


//Handler for reticle movement and main input

public class ReticleManager : MonoBehaviour
{
	
	bool debugEnabled = false;
	
	
	//Instrument movement - hook up to sensitivity
	public bool leftUp = false;
	public bool leftDown = false;
	
	
	// our reticle
	private RectTransform   selfRectTransform;
	
	/// <summary>
	/// Centring at 0,0 also resets the shared static ReticleLocalPosition.
	/// </summary>
	void Start()
	{
		selfRectTransform = GetComponent<RectTransform>();
		
		// Lets just try to set this back to Zero for now to make sure that the focus of the bullet is starting where we want to
		updateLocalPosition(0, 0);
		
	}
	
	// Update is called once per frame
	void Update()
	{
		if (debugEnabled) {
			changeReticleSpeed();
		}
		
		// The reticle moves before confirm is read, so a press in this frame sees the updated
		// position.
		Vector2 lAxis = GameInputManager.LeftAxisInput();
		
		moveReticle(clampAnalongJoyValues(lAxis.x), clampAnalongJoyValues(lAxis.y));
		GameInputManager.SetMainInput(ref leftUp, ref leftDown);
		// The auto-click hotkey is polled only in cheat builds.
		if (Ralleno.Build.Utilities.isCheatBuild){
			checkAutoClick();
		}
		
	}
	
	void checkAutoClick(){
        
		if (GameInputManager.debugAutoClick == true){
			if (GameInputManager.GetHotKeyDown(GameInputManager.HotKeyType.KeyAutoClick)){
				GameInputManager.setAutoClick();
			}    
		}
		
	}
	
	void updateSwitchResolution(){
		
	}
	
	
	void changeReticleSpeed()
	{
		bool RightXaxisMinus = false;
		bool RightXaxisPlus = false;
		bool RightYaxisMinus = false;
		bool RightYaxisPlus  = false;
		
		
		if (RightXaxisMinus == true)
		{
			GameInputManager.maxAnalongClamp-= GameInputManager.maxAnalongClampIncreaseRate;
		}
		else if (RightXaxisPlus == true)
		{
			GameInputManager.maxAnalongClamp+= GameInputManager.maxAnalongClampIncreaseRate;
		}
	}
	
	//public function for position
	public Vector2 GetPosition()
	{
		return new Vector2(selfRectTransform.position.x, selfRectTransform.position.y);
	}
	public Vector2 GetLocalPosition()
	{
		return new Vector2(selfRectTransform.localPosition.x, selfRectTransform.localPosition.y);
	}
	
	
	private void moveReticle(float moveX, float moveY)
	{
		
		
		//Add sensitivity
		
		//Do some Local Math
		
		float sense = 1f;
		// sense = sensitivity*3+0.5: sensitivity 0 gives 0.5 and 1 gives 3.5. Without a save
		// instance it stays 1.
		_GameSaveLoad instance = _GameSaveLoad.Instance;
		if (instance != null)
		{
			sense = instance.sensitivity * 3f + 0.5f;
		}
		
		// Unscaled time keeps the reticle moving when timeScale is 0. Full stick at 700, sense 1,
		// 0.016 s gives about 11.2 px per frame.
		float newLocalPosX = moveX * sense * Time.unscaledDeltaTime +  GameInputManager.ReticleLocalPosition.x;
		float newLocalPosY = moveY * sense * Time.unscaledDeltaTime +  GameInputManager.ReticleLocalPosition.y;
		
		// for Min - inverse the positive to negative
		newLocalPosX = Mathf.Clamp (newLocalPosX , -GameInputManager.maxScreenXPos, GameInputManager.maxScreenXPos);
		newLocalPosY = Mathf.Clamp (newLocalPosY , -GameInputManager.maxScreenYPos, GameInputManager.maxScreenYPos);
		
		// update
		updateLocalPosition(newLocalPosX, newLocalPosY);
	}
	
	
	void updateLocalPosition(float xPos, float yPos){
		
		GameInputManager.SetReticleLocalPositioning(xPos, yPos);
		
		// Reads the static back rather than xPos and yPos, so in mouse mode the reticle follows
		// the cursor.
		selfRectTransform.localPosition = new Vector3 (GameInputManager.ReticleLocalPosition.x, GameInputManager.ReticleLocalPosition.y, 0);
		
	}
	
	//perhaps we the Aim joystick has a larger mapping than Move therefore we can increase as needed
	private float clampAnalongJoyValues(float inputValue){
		// Maps -1..1 to ±maxAnalongClamp, so 0.5 gives 350 at the default 700. Input beyond ±1 is
		// not clamped.
		//map the value based on a clamp
		return scale(-1f, 1f, - GameInputManager.maxAnalongClamp, GameInputManager.maxAnalongClamp, inputValue);
		
	}
	
	
	//simple helper function to scale joysticK values to screen
	private float scale(float OldMin, float OldMax, float NewMin, float NewMax, float OldValue){
		
		// An OldMin equal to OldMax divides by zero.
		float OldRange = (OldMax - OldMin);
		float NewRange = (NewMax - NewMin);
		
		return (((OldValue - OldMin) * NewRange) / OldRange) + NewMin;
		
	}
	
}
