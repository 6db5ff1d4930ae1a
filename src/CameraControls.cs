using UnityEngine;

public class CameraControls : MonoBehaviour {

    public Transform Bat;

    //Distance to Bat
    private Vector3 CameraOffsetFromBat;

    public float CameraRotateSpeed;

    private GameObject Ball;
    
    public BatSwing BSwing;
    
    void FixedUpdate(){
        
        // Pressing B or 8 resets the camera rotation.
        if (Input.GetButton("BButton") || Input.GetKeyDown("8")) {
            this.transform.rotation = Quaternion.identity;
        }
        
        
        if(LookBackButton.LookBack){
            float BackSight = -BSwing.Vertical();
            // Looking back turns the camera by up to 180 degrees and tilts it by up to 12 degrees,
            // depending on the swing input.
            this.transform.localEulerAngles=new Vector3(-12f*Mathf.Abs(BackSight),180f*BackSight,0);
            
        }
        
        if(!LookBackButton.LookBack){
            this.transform.localEulerAngles= new Vector3(0,0,0);
        }
		
		
		//This is important for movement of bat, else if camera isn't moving with bat, the bat movement via joysticks/arrow keys will not work
		this.transform.position = Bat.position - CameraOffsetFromBat;
	
	}

    // Use this for initialization
    void Awake () {
		   // This offset is captured once, in Awake, and is kept for the rest of the scene.
		   CameraOffsetFromBat = Bat.position - transform.position;
	}
	
	void LateUpdate () {
		
	}
}
