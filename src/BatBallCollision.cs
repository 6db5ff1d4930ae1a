/*
 * Turns the bat's first contact with each bowled ball into a push and a hit sound. The push grows
 * with how near the contact is to a sweet spot along the bat, shrinks as the contact moves
 * sideways from the bat's centre, and is scaled by the largest recent swing step. That swing step
 * is read from the ten-sample ring that BatControls fills each physics step, with counterSignal
 * marking the newest slot. Bowling.Bowl clears hasCollide before every delivery, so only one push
 * is applied per ball. The contact point and the force are left in statics for other scripts to
 * read.
 */
using UnityEngine;

public class BatBallCollision : MonoBehaviour {
	
	public float ForceConstant;
	public float VerticalForceIndex;
	public float HorizontalForceIndex;
	public float BatSpeedForceIndex;
	private GameObject Ball;
	private GameObject Glow;
	/// <summary>
	/// Set to 0 in Awake and to 1 on the first hit of a ball.
	/// </summary>
	public static int collisionCheck;
	
	public static bool hasCollide;
	/// <summary>
	/// Set on every ball contact and cleared by BatControls.FixedUpdate on the next physics step.
	/// </summary>
	public static bool collisionSignal;
	
	public float RVBDistance;
	public float RHBDistance;
	
	/// <summary>
	/// Indexed with the same slots as BatControls.BatSpeedFIsequence, so it needs at least as many
	/// entries as that ring.
	/// </summary>
	public float[] DeltaBatSpeed;
	
	public int BatSpeedFISign;

	public static Vector3 BatBallCollisionposition;

	private float yBatBallCollisionposition;
	
	public static float HFItimesVFI;
	
	public float correctedAngleCos;

	public static float BatBallForceStore = 0;
	
	void Awake (){
		collisionCheck = 0;
		hasCollide = false;
		collisionSignal = false;
		
	}
	
	void Start(){
	
		DeltaBatSpeed = new float[10];

	}
	
	void FixedUpdate (){
	
	}
	
	void OnCollisionEnter(Collision col)
	{
			if(col.gameObject.tag == "Ball"){
				
				collisionSignal = true;
				
				//Need to ensure that bat doesn't always apply force when attached to
				//collision - repeat collisions cause an artificial sticking & push back effect
				if(!hasCollide){
					
						hasCollide=true;
						collisionCheck=1;
						
						// Slot i holds the change from the sample before it; slot 0 takes the change
						// across the ring's wrap, from the last sample.
						for(int i=1; i < BatControls.BatSpeedFIsequence.Length ;i++ ){
						DeltaBatSpeed[i] = Mathf.Abs(BatControls.BatSpeedFIsequence[i]-BatControls.BatSpeedFIsequence[i-1]);
							
						}
						DeltaBatSpeed[0] = Mathf.Abs(BatControls.BatSpeedFIsequence[0]-BatControls.BatSpeedFIsequence[BatControls.BatSpeedFIsequence.Length-1]);
						
						// Largest step between neighbouring swing samples; with samples 0, 0.2,
						// 0.5 and 0.5 the steps are 0.2, 0.3 and 0, so this gives 0.3 before a
						// sign is applied.
						BatSpeedForceIndex = Mathf.Max(DeltaBatSpeed);
						
						
						
						// When the hit lands on sample 0 there is no sample before it, so the
						// ring's last slot, written just before it, is used in its place.
						if(BatControls.counterSignal == 0){
							float currentBatSpeedFI = BatControls.BatSpeedFIsequence[0]-BatControls.BatSpeedFIsequence[BatControls.BatSpeedFIsequence.Length-1];
							if(currentBatSpeedFI<0){
								BatSpeedFISign=-1;
							}
						
							else{
								BatSpeedFISign=1;
							}
						}
						
						else{
							float currentBatSpeedFI = BatControls.BatSpeedFIsequence[BatControls.counterSignal]-BatControls.BatSpeedFIsequence[BatControls.counterSignal-1];
							if(currentBatSpeedFI<0){
								BatSpeedFISign=-1;
							}
						
							else{
							BatSpeedFISign=1;
							}
							
						}
						
						// The magnitude comes from the whole ring, but the sign comes only from
						// the newest step: rising swing input pushes, falling input gives a
						// negative index.
						BatSpeedForceIndex = BatSpeedForceIndex*BatSpeedFISign;
						
						float batXrotation = this.gameObject.transform.eulerAngles.x;
						
						// RVBDistance is the distance along the tilted bat from its pivot to the
						// ball, the vertical gap divided by the cosine of the tilt; at 300 degrees
						// the cosine of 30 is 0.866, so a 0.1 gap gives 0.1155. For angles between
						// 30 and 270 the field keeps its old value.
						if(batXrotation >= 270 && batXrotation <= 360){
							correctedAngleCos = Mathf.Cos((batXrotation-270)*Mathf.Deg2Rad);
							RVBDistance = (col.transform.position.y - this.transform.position.y)/correctedAngleCos;
						}
						
						else if(batXrotation > 0 && batXrotation <= 30){
							correctedAngleCos = Mathf.Cos((90-batXrotation)*Mathf.Deg2Rad);
							RVBDistance = (this.transform.position.y - col.transform.position.y)/correctedAngleCos;
						}
						
						else if(batXrotation == 0){
							RVBDistance = 0;
						}

						yBatBallCollisionposition = 0.5029f + RVBDistance;

						BatBallCollisionposition = new Vector3(this.gameObject.transform.position.x - col.transform.position.x, yBatBallCollisionposition , col.transform.position.z);
						
						
						// Piecewise linear curve through 0.05, 0.1, 0.7, a peak of 1.0 at 0.14533,
						// then 0.7, 0.1 and 0.05 at 0.5933; for example 0.12 gives 0.7 + 0.02496 *
						// 5.9654, about 0.849. Negative distances and distances past the last band
						// give 0.
						if(RVBDistance >= 0 && RVBDistance <= 0.03747f){
							VerticalForceIndex = 0.05f+(RVBDistance*1.334f);	
						}
						
						else if(RVBDistance > 0.03747f && RVBDistance <= 0.09504f){
							VerticalForceIndex = 0.1f+ ((RVBDistance - 0.03747f)*10.4221f);	
						}
						
						else if(RVBDistance > 0.09504f && RVBDistance <= 0.14533f){
							VerticalForceIndex = 0.7f+ ((RVBDistance - 0.09504f)*5.9654f);	
						}
						
						else if(RVBDistance > 0.14533f && RVBDistance <= 0.19562f){
							VerticalForceIndex = 1.0f - ((RVBDistance - 0.14533f)*5.9654f);	
						}
						
						else if(RVBDistance > 0.19562f && RVBDistance <= 0.364697f){
							VerticalForceIndex = 0.7f - ((RVBDistance - 0.19562f)*3.54868f);	
						}
						
						else if(RVBDistance > 0.364697f && RVBDistance <= 0.5933f){
							VerticalForceIndex = 0.1f - ((RVBDistance - 0.364697f)*0.21872f);	
						}
						
						else{
							VerticalForceIndex = 0;
						}
						
						RHBDistance = Mathf.Abs(col.transform.position.x - this.transform.position.x);
						
						// Equals 1 at the bat's centre line and falls to 0 at about 0.077
						// sideways; past that it goes negative, which the force clamps but
						// HFItimesVFI keeps.
						HorizontalForceIndex = 1 - 12.9765f*RHBDistance;

						HFItimesVFI = HorizontalForceIndex*VerticalForceIndex;
						
						// A hit too far off centre, or a swing back that outweighs the push, gives no
						// force.
						BatBallForceStore = ForceConstant * VerticalForceIndex * Mathf.Max(0, HorizontalForceIndex) * Mathf.Max(0, 1+ 15*BatSpeedForceIndex);
						
						// The ball is pushed along the bat's negative up axis, so the bat's facing
						// sets the ball's direction.
						col.rigidbody.AddForce(BatBallForceStore * -this.transform.up);
						
					AudioSource Batnoise = GetComponent<AudioSource>();
					// Volume starts at 0.7 and adds up to 0.3 as the force nears 21 *
					// ForceConstant, capped at 1; a force of 10.5 * ForceConstant gives 0.85.
					float Batnoisevolume = 0.7f + ((BatBallForceStore/(ForceConstant*21))*0.3f);
					if(Batnoisevolume>1)
					{
					Batnoisevolume = 1;
					}
					Batnoise.volume = Batnoisevolume;
					Batnoise.Play();
				}
			}
	}
}
