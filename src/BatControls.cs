/*
 * Drives the bat each physics step. Left-joystick input moves the bat in world X and Z, and the
 * position is clamped to a box. The pose uses a pitch taken from the swing input, a yaw from the
 * shared rotationZ and a roll of yaw / 3.5. Each swing sample is also written into a ten-slot
 * ring, and counterSignal points to the newest slot for BatBallCollision.
 */
using UnityEngine;

public class BatControls : MonoBehaviour {

    private int counter;
	
	public static int counterSignal;
	
	public static float[] BatSpeedFIsequence;
		
	private Vector3 BatInitialPos;
	
	public float XTmin;
	public float XTmax;
	
	public float YTmin;
	public float YTmax;
	
	public float ZTmin;
	public float ZTmax;
	
	private float rotationX;
	private float rotationY;
	
	public static float rotationZ;
	
	private int batXrotationCorrection;
	 
	 
	
	public BatSwing BSwing;
	public LeftJoystick LJoystick;

	public static int BatFaceSwitch;
	
	void Awake(){
		
		counterSignal=0;
	}

	void Start () {
	
		BatSpeedFIsequence = new float[10];
		
		for (int i=0; i < BatSpeedFIsequence.Length;i++){
		BatSpeedFIsequence[i] = 0;
		}
		BatInitialPos = new Vector3(this.transform.position.x,this.transform.position.y,this.transform.position.z);
	}
	
	void FixedUpdate ()
	{
		
			float x = LJoystick.Horizontal();
			float z = LJoystick.Vertical();
			
			// Moves 0.06 units per physics step at full stick deflection.
			this.transform.Translate(0.06f*x, 0, 0.06f*z, Space.World);
			
			Vector3 pos = this.transform.position;
			pos.x = Mathf.Clamp (this.transform.position.x, XTmin, XTmax);
			pos.y = Mathf.Clamp (this.transform.position.y, YTmin, YTmax);
			pos.z = Mathf.Clamp (this.transform.position.z, ZTmin, ZTmax);
			
			this.transform.position=pos;
			
			// rotationZ is shared with the bat-face buttons, so the clamp to plus or minus 70 is
			// applied here before use; 70 of yaw gives 20 of roll.
			rotationZ = Mathf.Clamp (rotationZ, -70, 70);
			// rotationX is applied before it is recomputed below, so the pose lags the swing input
			// by one step.
			this.transform.eulerAngles = new Vector3(rotationX, rotationZ, rotationZ/3.5f);
			
			
			float custom_x = BSwing.Vertical();
			
			 // A swing input of 0.5 gives 270 - 60 = 210 degrees, and -0.25 gives 300.
			 rotationX = 270+ (-custom_x)*120f;
			
			// Wrapping before the write keeps the index in 0 to 9 when the slot is written.
			if(counter == BatSpeedFIsequence.Length){
				
				counter = 0;
				
				}
			BatSpeedFIsequence[counter] = custom_x;
			// Stores which sample is the newest, for BatBallCollision to read when the bat meets the ball.
			counterSignal = counter;
				
			if(BatBallCollision.collisionSignal){
				BatBallCollision.collisionSignal = false;
				}
			
			
			
			counter = counter + 1;
	
	}
	
	void Update(){
		
			// Overrides the pose each frame while the view is requested; the next FixedUpdate sets
			// the euler angles again.
			if(LookAtBatFaceButton.LookAtBatFace&&BatFaceSwitch==0){
				this.transform.localEulerAngles = new Vector3(270,180,0);
			}	
		
	}
}
