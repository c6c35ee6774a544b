/*
 * Drives the pink and purple cubes sideways from screen-half touches and arrow keys while flag is
 * set, easing each toward a target set by the borders. It also plays sounds as the number of held
 * touches changes and shakes the camera on a crash.
 */
using UnityEngine;
using System.Collections;

public class CubeController : Singleton<CubeController> {

	public bool leftTouch, rightTouch;

	public float splitupSpeed=15f;
	public float spaceBetweenCubes=2.1f;
	public float distancetoWall=.65f;
	
	public Vector3 pinkpos, purplepos;
	public Vector3 firstPosition;
	
	public float forwardSpeed =15f;
	public void getPositions(){
		// Rest positions captured at Start; with no input each cube eases back to its rest x.
		pinkpos= pink.transform.localPosition;
		purplepos = purple.transform.localPosition;
	}
	
	public bool flag = true;
	
	public GameObject pink,purple;
	public GameObject rightBorder, leftBorder;
	public GameObject mainCam;
	
	// Use this for initialization
	void Start () {
		getPositions();
		firstPosition = transform.position;		
		// Caps the frame rate at 30, which also sets how fast the per-frame easing below
		// converges.
		Application.targetFrameRate=30;
	}
		
	private bool isPlaying;

	
	private int LastTouchCount;
	// Update is called once per frame
	void Update () {
		
		if(flag){
		
			
		float pinkx =pinkpos.x;
		float purplex = purplepos.x;

		int CurrentTouchCount = 0;

		// Touches left of mid-screen set leftTouch and touches right of it set rightTouch,
		// ignoring any ending this frame; a touch exactly at the middle counts for neither.
		foreach (Touch touch in Input.touches) {
			if(touch.position.x < Screen.width*.5f) {
				if(touch.phase != TouchPhase.Ended)
					leftTouch = true;
			}
			else if(touch.position.x > Screen.width*.5f) {
				if(touch.phase != TouchPhase.Ended)
					rightTouch = true;
			}

			if(touch.phase == TouchPhase.Stationary)
				CurrentTouchCount++;
		}

		// Sounds play only when the stationary-touch count changes: one touch plays Wohoo, and two
		// play Sad once until a single touch rearms it.
		if(LastTouchCount != CurrentTouchCount) {
			LastTouchCount = CurrentTouchCount;

			if(CurrentTouchCount == 1) {
				Singleton<SoundManager>.Instance.PlayWohoo();
				isPlaying = false;
			}
			else if(CurrentTouchCount == 2 && !isPlaying) {
				isPlaying = true;
				Singleton<SoundManager>.Instance.PlaySad();
			}
		}

		//if both left and right are touched, then initial position			
		if(leftTouch && rightTouch) {
			pinkx = leftBorder.transform.localPosition.x;
			purplex = rightBorder.transform.localPosition.x;
		}
			
		//if left touch, then move
		else if(leftTouch) {
			// A left touch moves both cubes to the left wall; for example, leftBorder at -2 with
			// spaceBetweenCubes 2.1 puts pink at -2 and purple at 0.1.
			pinkx = leftBorder.transform.localPosition.x;
			purplex = leftBorder.transform.localPosition.x + spaceBetweenCubes;
		}
			
		//if right touch, then move right
		else if(rightTouch) {
			pinkx = rightBorder.transform.localPosition.x - spaceBetweenCubes;
			purplex = rightBorder.transform.localPosition.x;
		}

		// Keys run after touches and override them; the last one checked wins, so holding Down
		// splits the cubes to both borders.
		if(Input.GetKey(KeyCode.LeftArrow))
		{
			pinkx = leftBorder.transform.localPosition.x;
			purplex = leftBorder.transform.localPosition.x + spaceBetweenCubes;
		}
		
		if(Input.GetKey(KeyCode.RightArrow)){
			pinkx = rightBorder.transform.localPosition.x - spaceBetweenCubes;
			purplex = rightBorder.transform.localPosition.x;
		}
		
		if(Input.GetKey(KeyCode.DownArrow)){
			pinkx = leftBorder.transform.localPosition.x;
			purplex = rightBorder.transform.localPosition.x;
		}

		if(Input.GetKeyDown(KeyCode.DownArrow)){
			Singleton<SoundManager>.Instance.PlaySad();
		}
		
		// Each frame closes deltaTime*splitupSpeed of the gap, about 0.5 at 30 fps, so half the
		// remaining distance.
		float pix = Mathf.Lerp(pink.transform.localPosition.x, pinkx, Time.deltaTime*splitupSpeed);
		pink.transform.localPosition = new Vector3(pix, pink.transform.localPosition.y, pink.transform.localPosition.z);
		
		float pur = Mathf.Lerp(purple.transform.localPosition.x, purplex, Time.deltaTime*splitupSpeed);
		purple.transform.localPosition = new Vector3(pur, purple.transform.localPosition.y, purple.transform.localPosition.z);
		
		leftTouch = rightTouch = false;
		
		}
		
	}
	
	public void ChangeRoad(){
		Singleton<CubeController>.Instance.flag = true;
	}
	
	public void colMan(){
    	
    	Hashtable datam = new Hashtable();
    	datam.Add("amount",new Vector3(0.3f,0.3f,0.3f));
    	datam.Add("time",1.1f);
    	datam.Add("ignoretimescale",true);
    	
    	// Marks the crash, then shakes the camera by up to 0.3 on each axis for 1.1 s regardless
    	// of time scale.
    	HittoEnemyScript.isCrashed = true;
    	iTween.ShakePosition(mainCam, datam);
    }
}
