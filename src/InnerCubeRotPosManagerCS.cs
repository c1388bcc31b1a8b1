/*
 * Moves and turns this object each frame to follow the player car. Its local X eases toward a lane
 * offset chosen by PCAI.CarLane. Its local Y rotation eases toward plus or minus ChangeInYValue
 * while ParentIMove.currentPoint lies in a configured turn window, and back toward zero otherwise.
 * Outside every window it also calls OffSkidMarks, which clears PCAI.AtTurn, hides the skid-mark
 * object and stops both skid sounds; ShowSkidMarks sets that flag and starts them. Both skid sound
 * volumes follow the IS_PAUSED preference every frame.
 */
using UnityEngine;

public class InnerCubeRotPosManagerCS : MonoBehaviour {
	
	public PlayerCarAI_CS PCAI;							//Player's car's script
	public float CamPosSpeed=2f;						//position changes based on this
	private float XposValue;							//follows the car's lane and changes the XPosition of the object
	public float ChangeInXValue=10f;					//changes in XValue based on the car's lane
	public float CamRotSpeed=2f;
	/// <summary>
	/// Eased Y angle that Update writes into localEulerAngles.y each frame; ChangeInYValue is the
	/// size of its target in degrees during a turn.
	/// </summary>
	private float YrotValue;	
	public float ChangeInYValue=10f;
	
	public hoMove ParentIMove;
	 
	/// <summary>
	/// Each turn window is an inclusive range of ParentIMove.currentPoint values between a pair of
	/// these. With the default 1000 at both ends, a window matches only when currentPoint equals
	/// 1000.
	/// </summary>
	public int RightTurnPoint1=1000;							//right or left turns take place in these points
	public int RightTurnPoint2=1000;
	public int RightTurnPoint3=1000;
	public int RightTurnPoint4=1000;
	public int RightTurnPoint5=1000;
	public int RightTurnPoint6=1000;
	public int RightTurnPoint7=1000;
	public int RightTurnPoint8=1000;
	
	public int LeftTurnPoint1=1000;
	public int LeftTurnPoint2=1000;
	public int LeftTurnPoint3=1000;
	public int LeftTurnPoint4=1000;
	public int LeftTurnPoint5=1000;
	public int LeftTurnPoint6=1000;
	public int LeftTurnPoint7=1000;
	public int LeftTurnPoint8=1000;
	public int LeftTurnPoint9=1000;
	public int LeftTurnPoint10=1000;
	public int LeftTurnPoint11=1000;
	public int LeftTurnPoint12=1000;
	public int LeftTurnPoint13=1000;
	public int LeftTurnPoint14=1000;
	
	public GameObject TurningSkidMarks;	
	
	public GameObject TurningSkidMarksSound;
	public GameObject TurningSkidMarksSound2;
	
	void Start () {
		// The object starts with skid marks and sounds hidden and PCAI.AtTurn false.
		OffSkidMarks();
		
		
		
	}
	
	
	void Update () {		
		// A stored 1 mutes both skid sounds and a 0 sets them to 0.05; any other stored value
		// leaves the volumes as they are.
		if(PlayerPrefs.GetInt("IS_PAUSED",0)==1){
			TurningSkidMarksSound.GetComponent<AudioSource>().volume=0;
			TurningSkidMarksSound2.GetComponent<AudioSource>().volume=0;
		}else if(PlayerPrefs.GetInt("IS_PAUSED",0)==0){
			TurningSkidMarksSound.GetComponent<AudioSource>().volume=0.05f;
			TurningSkidMarksSound2.GetComponent<AudioSource>().volume=0.05f;
		}
		
		// Each helper only updates its eased value; the line after it writes that value into the
		// transform and keeps the other two axes unchanged.
		SetCamPosition();
		gameObject.transform.localPosition= new Vector3(XposValue,gameObject.transform.localPosition.y,gameObject.transform.localPosition.z);
		SetCamRotation();
		gameObject.transform.localEulerAngles= new Vector3(gameObject.transform.localEulerAngles.x,YrotValue,gameObject.transform.localEulerAngles.z);
	}
	
	
	
	
		
		void SetCamPosition(){
			
		// Lane 1 targets +ChangeInXValue, lane 0 targets zero and lane -1 targets -ChangeInXValue;
		// any other lane value leaves XposValue unchanged. Lerp moves a fixed fraction of the
		// remaining gap each frame. With CamPosSpeed 2 and a 0.02 s frame that fraction is 0.04,
		// so going from 0 toward 10 the value becomes 0.4, then 0.784. Lerp clamps the fraction at
		// 1, so a long frame snaps straight to the target.
		switch(PCAI.CarLane){
			
			case 1:
			XposValue=Mathf.Lerp(XposValue,ChangeInXValue,Time.deltaTime*CamPosSpeed);
			break;
			
			case 0:
			XposValue=Mathf.Lerp(XposValue,0,Time.deltaTime*CamPosSpeed);
			break;
			
			case -1:
			XposValue=Mathf.Lerp(XposValue,-ChangeInXValue,Time.deltaTime*CamPosSpeed);
			break;
			
			
		}
		
	}
	
	void PlaySkidSound1(){
		TurningSkidMarksSound.GetComponent<AudioSource>().loop=true;
		TurningSkidMarksSound.SetActive(true);
		
	}
	
	void PlaySkidSound2(){
		TurningSkidMarksSound2.GetComponent<AudioSource>().loop=true;
		TurningSkidMarksSound2.SetActive(true);
	}
	
	
	/// <summary>
	/// Sets PCAI.AtTurn and shows the skid marks. Sound starts only when SOUND is 1 and IS_PAUSED
	/// is 0, and the second source starts half a second after the first.
	/// </summary>
	void ShowSkidMarks(){
		PCAI.AtTurn=true;
			TurningSkidMarks.SetActive(true);
			
			if(PlayerPrefs.GetInt("SOUND",0)==1 && PlayerPrefs.GetInt("IS_PAUSED",0)==0){
				Invoke("PlaySkidSound1",0);
				Invoke("PlaySkidSound2",0.5f);
			}
		
		
		
	}
	
	void OffSkidMarks(){
		
		PCAI.AtTurn=false;
		TurningSkidMarks.SetActive(false);
		// CancelInvoke drops every pending Invoke on this behaviour, so a second skid sound still
		// waiting out its 0.5 s delay never starts.
		CancelInvoke();
		TurningSkidMarksSound.GetComponent<AudioSource>().loop=false;
		TurningSkidMarksSound2.GetComponent<AudioSource>().loop=false;
		
		TurningSkidMarksSound.SetActive(false);
		TurningSkidMarksSound2.SetActive(false);
	}
	
		
	void SetCamRotation(){
		
		//RightTurnPoint1-2      LeftTurnPoint1-2
		//RightTurnPoint3-4      LeftTurnPoint3-4
		//RightTurnPoint5-6      LeftTurnPoint5-6
		//RightTurnPoint7-8      LeftTurnPoint7-8
		//LeftTurnPoint9-10      
		//LeftTurnPoint11-12     
		//LeftTurnPoint13-14   
		
		if(ParentIMove.currentPoint>=RightTurnPoint1 && ParentIMove.currentPoint<=RightTurnPoint2){
			// Windows are tested in order and the first match wins, so where a right and a left
			// window overlap the camera turns right. For example, with RightTurnPoint1 at 20 and
			// RightTurnPoint2 at 35, any currentPoint from 20 to 35 eases YrotValue toward
			// +ChangeInYValue.
			YrotValue=Mathf.Lerp(YrotValue,ChangeInYValue,Time.deltaTime*CamRotSpeed);
		}else if(ParentIMove.currentPoint>=RightTurnPoint3 && ParentIMove.currentPoint<=RightTurnPoint4){
			YrotValue=Mathf.Lerp(YrotValue,ChangeInYValue,Time.deltaTime*CamRotSpeed);
		}else if(ParentIMove.currentPoint>=RightTurnPoint5 && ParentIMove.currentPoint<=RightTurnPoint6){
			YrotValue=Mathf.Lerp(YrotValue,ChangeInYValue,Time.deltaTime*CamRotSpeed);
		}else if(ParentIMove.currentPoint>=RightTurnPoint7 && ParentIMove.currentPoint<=RightTurnPoint8){
			YrotValue=Mathf.Lerp(YrotValue,ChangeInYValue,Time.deltaTime*CamRotSpeed);
		}else if(ParentIMove.currentPoint>=LeftTurnPoint1 && ParentIMove.currentPoint<=LeftTurnPoint2){
			
			YrotValue=Mathf.Lerp(YrotValue,-ChangeInYValue,Time.deltaTime*CamRotSpeed);
		}else if(ParentIMove.currentPoint>=LeftTurnPoint3 && ParentIMove.currentPoint<=LeftTurnPoint4){
			YrotValue=Mathf.Lerp(YrotValue,-ChangeInYValue,Time.deltaTime*CamRotSpeed);
		}else if(ParentIMove.currentPoint>=LeftTurnPoint5 && ParentIMove.currentPoint<=LeftTurnPoint6){
			YrotValue=Mathf.Lerp(YrotValue,-ChangeInYValue,Time.deltaTime*CamRotSpeed);
		}else if(ParentIMove.currentPoint>=LeftTurnPoint7 && ParentIMove.currentPoint<=LeftTurnPoint8){
			YrotValue=Mathf.Lerp(YrotValue,-ChangeInYValue,Time.deltaTime*CamRotSpeed);
		}else if(ParentIMove.currentPoint>=LeftTurnPoint9 && ParentIMove.currentPoint<=LeftTurnPoint10){
			YrotValue=Mathf.Lerp(YrotValue,-ChangeInYValue,Time.deltaTime*CamRotSpeed);
		}else if(ParentIMove.currentPoint>=LeftTurnPoint11 && ParentIMove.currentPoint<=LeftTurnPoint12){
			YrotValue=Mathf.Lerp(YrotValue,-ChangeInYValue,Time.deltaTime*CamRotSpeed);
		}else if(ParentIMove.currentPoint>=LeftTurnPoint13 && ParentIMove.currentPoint<=LeftTurnPoint14){
			YrotValue=Mathf.Lerp(YrotValue,-ChangeInYValue,Time.deltaTime*CamRotSpeed);
		}else {			
			// Easing back to zero runs at three times CamRotSpeed, so the camera straightens
			// faster than it turns. OffSkidMarks runs on every frame spent in this branch.
			YrotValue=Mathf.Lerp(YrotValue,0,Time.deltaTime*CamRotSpeed*3);
			OffSkidMarks();
		}
		
		
		  
		
		
	}
	
}
