/*
 * Places this RectTransform beside the GameInputManager reticle each frame, and on demand through
 * setPos. It scales the reticle's screen position into the canvas sizeDelta, adds the offsets, and
 * moves the panel to the reticle's left when it would overflow on the right.
 */
using UnityEngine;

public class UI_FollowMouse : MonoBehaviour {

	public Canvas myCanvas;
	
	public float offsetX;
	public float offsetY;
	public bool isJunk;
	//for debugging reference
	[Header("For debug reference")]
	public Vector2 mousePos;
	public Vector2 canvasPos;

	private RectTransform myCanvasTransform;
	private RectTransform myTransform;
	private Vector2 hoverPos;

	void Awake () {
		myCanvasTransform=myCanvas.GetComponent<RectTransform>();
		myTransform=this.GetComponent<RectTransform>();
	}

	void Update () {
		setPos();
	}

	public void setPos() {
		mousePos.x=GameInputManager.ReticlePosition.x;
		mousePos.y=GameInputManager.ReticlePosition.y;
		
		// Reticle (960, 540) on a 1920x1080 screen over an 800x600 canvas gives viewport (0.5,
		// 0.5) and canvasPos (400, 300).
		Vector2 viewportPoint=new Vector2(mousePos.x/Screen.width,mousePos.y/Screen.height);
		
		canvasPos.x=viewportPoint.x*myCanvasTransform.sizeDelta.x;
		canvasPos.y = viewportPoint.y*myCanvasTransform.sizeDelta.y;

		float dir=offsetX;
		// With offsetX 150 and canvasPos.x 700, 700 + 300 exceeds 800, so the panel goes to x 550
		// instead of 850.
		if(canvasPos.x+offsetX*2>myCanvasTransform.sizeDelta.x) {
			dir*=-1;
		}
		hoverPos=new Vector2(canvasPos.x+dir, canvasPos.y+offsetY);
		myTransform.anchoredPosition = hoverPos;
	}
}
