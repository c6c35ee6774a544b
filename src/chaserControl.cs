/*
 * Moves a chaser sideways to follow the player's input while CubeController's flag is set, and
 * slides it toward or away from the cubes with iTween. ColliderControl triggers the retreat once
 * enough score blocks have been passed.
 */
using UnityEngine;
using System.Collections;

public class chaserControl : Singleton<chaserControl> {
	
	private Vector3 oldPosition;
	public float distancetoCubes=2.5f;
	
	public Vector3 chaserStartPos,chaserEndPos;

	private bool flag=false;
	
	private bool leftTouch, rightTouch;
	private float forwardSpeed =15f;
	private float splitupSpeed=5f;
	public float gettingclosespeed=4f;
	
	// Use this for initialization
	void Start () {
		// The chaser makes its first retreat ten seconds after the scene starts.
		Invoke("getAway", 10f);
	}
	
	// Update is called once per frame
	void Update () {
		
		// Sideways tracking follows the cube controller's flag, so the chaser only moves sideways
		// while the cubes do.
		flag = Singleton<CubeController>.Instance.flag;
		if(flag){
		float chaserX=oldPosition.x;

		// Touches left of 60% of the screen width target the left border and touches right of it
		// target the right border. The flags are cleared at the end of the frame, so they last
		// only one frame.
		foreach (Touch touch in Input.touches) {
			if(touch.position.x<Screen.width*.4f){
				leftTouch=true;
			}else if((touch.position.x>(Screen.width*.4f))&&(touch.position.x<(Screen.width*.6f))){
				leftTouch=true;
			}else if(touch.position.x>Screen.width*.6f){
			rightTouch=true;
			}
		}
		if(leftTouch){
			chaserX=Singleton<CubeController>.Instance.leftBorder.transform.localPosition.x;
		}else if(rightTouch){
			chaserX=Singleton<CubeController>.Instance.rightBorder.transform.localPosition.x;
		}
		
		// Keys are checked after touches and so override them; the down arrow also targets the
		// left border.
		if(Input.GetKey(KeyCode.LeftArrow)){	
			chaserX=Singleton<CubeController>.Instance.leftBorder.transform.localPosition.x;
		}
		
		if(Input.GetKey(KeyCode.RightArrow)){	
			chaserX=Singleton<CubeController>.Instance.rightBorder.transform.localPosition.x;
		}
		
		if(Input.GetKey(KeyCode.DownArrow)){	
			chaserX=Singleton<CubeController>.Instance.leftBorder.transform.localPosition.x;
		}
		
		// Each frame covers deltaTime*splitupSpeed of the remaining gap, about 0.17 at 30 fps, and
		// y is pinned to 0.
		float chx = Mathf.Lerp(gameObject.transform.localPosition.x, chaserX, Time.deltaTime*splitupSpeed);
		gameObject.transform.localPosition = new Vector3(chx, 0.0f, gameObject.transform.localPosition.z);
		
		leftTouch = rightTouch = false;
		}
		
	}
	
	/// <summary>
	/// Closes in on the cubes with an iTween move at gettingclosespeed, turning to face along its
	/// path.
	/// </summary>
	public void getClose(){
		Hashtable datam = new Hashtable();
  
    	datam.Add("islocal",true);
    	datam.Add("orienttopath",true);
    	// Moves the chaser distancetoCubes units forward along local Z, towards the cubes.
    	datam.Add("position",new Vector3(transform.localPosition.x,transform.localPosition.y,transform.localPosition.z+distancetoCubes));
    	datam.Add("speed",gettingclosespeed);
    	
    	iTween.MoveTo(gameObject, datam);
	}
	
	/// <summary>
	/// Mirrors getClose by moving distancetoCubes back along local z at the same speed, without
	/// orienting to the path.
	/// </summary>
	public void getAway(){
		Hashtable datam = new Hashtable();
  
    	datam.Add("islocal",true);
    	Vector3 dest = new Vector3(transform.localPosition.x,transform.localPosition.y,transform.localPosition.z-distancetoCubes);
    	datam.Add("position",dest);
    	datam.Add("speed",gettingclosespeed);
    	iTween.MoveTo(gameObject, datam);
	}
	
}
