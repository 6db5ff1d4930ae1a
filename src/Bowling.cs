/*
 * Bowls a ball from the machine on a repeating timer, each 10 s after a 3 s start. AddToBallCount
 * runs 0.02 s before each Bowl, so each delivery reads a count of 1 to 12 that has already been
 * advanced. Balls 1 to 6 of that cycle get one range of random force. Balls 7 to 12 get a shorter
 * Z push, more lift and a random spin stored for another script. Each delivery also predicts its
 * landing spot and places a marker there. Both steps stop while BowledEnd.stopBowling is set.
 */
using UnityEngine;

public class Bowling : MonoBehaviour {
    
    public Rigidbody ballPrefab;
    public Transform machineHole;
    
    public float ForceX;
	public float ForceY;
	public float ForceZ;
    
    public static float bowlDelay = 3;
    public static float bowlTime = 10;
	
	public static int BallCount;
	public static int BallCounterFiveOvers;
	
	private float RandomY;
	private float RandomZ;	
	private float RandomX;
	
	private float Xvel;
	private float Yvel;
	private float Zvel;
	
	private float Xdis;
	private float Ydis;
	private float Zdis;
	
	public GameObject BallPositionPrefab;
	
	void Awake(){
		
		BallCount=0;
		BallCounterFiveOvers = 0;
	}
	
    // Use this for initialization
    void Start () {
        // Runs just before Bowl, so the first delivery at 3 s already sees BallCount as 1.
        InvokeRepeating("AddToBallCount",bowlDelay - 0.02f, bowlTime);
        InvokeRepeating("Bowl", bowlDelay, bowlTime);
    }
	
	
	
    void Bowl () {
	if(BowledEnd.stopBowling == 0){
	
		// Lets BatBallCollision push this new ball once.
		BatBallCollision.hasCollide = false;
        Rigidbody ballClone = Instantiate(ballPrefab, machineHole.position, machineHole.rotation);
		AudioSource BowlSound = GetComponent<AudioSource>();
        BowlSound.Play();
		
		if(BallCount>=1 && BallCount <=6){

			RandomX = Random.Range(-2f,3f);
			RandomY = Random.Range(-5f,5f);
			RandomZ = Random.Range(0f,0f);
			
			ballClone.AddForce(new Vector3(ForceX+RandomX, ForceY+ RandomY, -ForceZ + RandomZ));
			IndicateBallPosition((ForceX+RandomX),(ForceY+ RandomY),(-ForceZ + RandomZ));
			
			}
		
		else if(BallCount>=7 && BallCount<=12 ) {
			
			AddSpinToBowlOnCollisonWithFloorAndVaryBounce.RandomSpinX = Random.Range(-10f,10f);
			
			RandomX = Random.Range(-1f,1f);
			RandomY = Random.Range(10f,20f);
			RandomZ = Random.Range(5f,10f);
			
			ballClone.AddForce(new Vector3(ForceX+RandomX, ForceY+ RandomY, -(ForceZ*0.88f) + RandomZ));
			IndicateBallPosition((ForceX+RandomX),(ForceY+ RandomY),(-(ForceZ*0.88f) + RandomZ));
			
			
			
			}
		}
	}
		
	
	void AddToBallCount() {
		// Cycles the count 1 to 12: at 12 it drops to 0 and is then incremented to 1.
		if (BallCount == 12) {
            BallCount = 0;
        }
        BallCount++;
		
		//Reset Ball Collision Position as a new bowl is being shot.
		//If hit happened, this value will be changed to what ever should it be
		//if not, this value remains unchanged 
		
		BatBallCollision.BatBallCollisionposition = new Vector3(0,-100,0);
		
		if(BowledEnd.stopBowling == 0){
			// Counts only while bowling, so this is the total that BowledEnd and FiveOverEnd
			// compare with 30 and 31.
			BallCounterFiveOvers++;
		}
		
      }
	  
	  public void IndicateBallPosition(float ForceX, float ForceY, float ForceZ){
		  
		  
		  // Each velocity part is 0.02 * force / 0.165; a force of 100 gives about 12.12.
		  Zvel = 0.02f*ForceZ/(0.165f);
		  Xvel = 0.02f*ForceX/0.165f;
		  Yvel = 0.02f*ForceY/0.165f;
		  
		  // Positive root of the fall equation under 9.81 gravity; with Yvel at 0 it is
		  // sqrt(31.392) / 9.81, about 0.571 s.
		  float flightTime = (Yvel + Mathf.Sqrt(Yvel*Yvel + 31.392f))/(9.81f);
		  
		  Zdis = Zvel*flightTime;
		  Xdis = Xvel*flightTime;
		  
		  //Display Position
		  
		  Vector3 BallPosition = new Vector3(Xdis, (0.481f),(machineHole.position.z + Zdis));
		  
		  Instantiate(BallPositionPrefab,BallPosition,Quaternion.identity);
		  
	  }
}
