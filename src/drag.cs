/*
 * Turns on-screen button presses and touches into ball kicks for a football match. Every frame,
 * Update moves the APEWeapon launcher and passobj onto the ball and aims the launcher along the
 * current owner's facing. The button handlers fill a power bar while a button is held and hide it
 * half a second after release; they also set the public PressPass flag in some states. shoot
 * reconfigures the launcher's projectile settings for each kick type and spawns a bullet, or for a
 * pass moves target onto the nearest selectable teammate and calls pro. OnEnable subscribes every
 * EasyTouch gesture handler, and OnDisable and OnDestroy remove them again.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;
using HedgehogTeam.EasyTouch;

public class drag :MonoBehaviour {

	[System.Serializable]
	public class players
	{
		public GameObject[] team;		
		public float dis;
	}

	public players vplayers;
	public GameObject ball;
	public Vector3 startpos;
	public int pointcount;
	public float timing;
	public HedgehogTeam.EasyTouch.EasyTouch easy;
	public AudioSource arbitre;
	public GameObject flag1;
	public GameObject flag2;
	public GameObject kiaby,kiaby2;
	public Transform JambeDroite,JambeGauche,ballon;
	public Sphere ballscript;
	public Vector2 position;
	public tsg_PropulsionPhysics pro1;
	public tsg_PropulsionPhysics pro2;
	public EasyFontTextMesh scoretext;
	public EasyFontTextMesh info;
	public APEWeapon shootkick;
	public Rect rect1 = new Rect(0,50,200,200);
	public Rect rect2 = new Rect(0,50,200,200);
	public EnergyBar bar;
	public float power;
	public int scoreA , scoreB;
	public float lasthit;
	public bool start;
	public bool who;
	public bool ready;
	public bool waitend;
	public GameObject ani;
	public GameObject hitpos;
	public bool play;
	public EasyFontTextMesh score;
	public EasyFontTextMesh teamA,teamB,timetxt;
	public GameObject imageA,imageB;
	public AudioSource applaudi;
	public GameObject  fakeangle;
	public tsg_PropulsionPhysics pro;
	public Transform passobj;
	public Transform target;
	public  int totalshoot;
	public GameObject passplayer;
	public bool PressShoot,PressPass, PressShootend;
	public InGameState_Script inGame;
	public AudioClip [] propelSound;

	void Start (){
	// Anchors rect1 at the bottom-left of the screen and rect2 at the bottom-right, sized from the
	// current resolution. On 1920x1080, rect1 starts at y = 1080 - 240 = 840 and is 384 wide and
	// 270 high. rect2 starts at x = 1920 - 320 = 1600.
	rect1 = new Rect(0, Screen.height - Screen.height/4.5f, Screen.width/5, Screen.height/4);
	rect2 = new Rect(Screen.width - Screen.width/6, Screen.height - Screen.height/4.5f, Screen.width/5, Screen.height/4);
	// Requires a scene object named exactly APEWeapon. If Find returns null, the chained
	// GetComponent call throws.
	shootkick = GameObject.Find("APEWeapon").GetComponent<APEWeapon>();
	// On_ButtonDown reads inGame.state without a null check, so InGameState_Script must sit on
	// this same GameObject.
	inGame = gameObject.GetComponent<InGameState_Script>();
	}

	void OnGUI (){
	}

	void Update () {
		// Places the launcher 0.75 units above the ball, so spawned bullets start just over it.
		Vector3 stay = ball.transform.position;
		stay.y+=0.75f;
		shootkick.gameObject.transform.position = stay;
		passobj.gameObject.transform.position = ball.transform.position;
		if (ballscript.owner != null ) {
			shootkick.gameObject.transform.rotation = ballscript.owner.transform.rotation;
			// Copies the owner's rotation and then lowers the pitch angle by 33 degrees, which in
			// Unity's convention tilts the launcher's forward axis upward. This runs every frame,
			// so any aim that shoot sets lasts only until the next Update; each shoot branch
			// spawns its bullet within the same call for that reason.
			shootkick.gameObject.transform.eulerAngles = new Vector3(shootkick.gameObject.transform.eulerAngles.x-33,shootkick.gameObject.transform.eulerAngles.y,shootkick.gameObject.transform.eulerAngles.z);
		}
	}

	void On_ButtonDown(string buttonName){

		// During throw-in or corner chasing, pressing any button flags a pass, even when no player
		// owns the ball.
		if(inGame.state == InGameState_Script.InGameState.THROW_IN_CHASING ||
			inGame.state == InGameState_Script.InGameState.CORNER_CHASING)
		{
			PressPass = true;
		}

		if (ballscript.owner != null ) {
						// Each new press shows the bar and restarts power from zero, so charge
						// never carries over from an earlier press.
						bar.gameObject.SetActive(true);
						power = 0;



			bar.SetValueCurrent(power);
						// Cancels a pending hide from the last release, so a quick re-press
						// doesn't make the bar vanish while charging. The string form only stops
						// coroutines that were started by the same string, as On_ButtonUp does.
						StopCoroutine ("mask");
			if (buttonName == "Pass") {
			} else if (buttonName == "Shoot") {
			}
				}
	}

	void On_ButtonPress(string buttonName){
		// Adds 3.3 per call and clamps the result to 0 to 100. The 31st call from zero gives
		// 102.3, which is clamped to 100. This runs whether or not anyone owns the ball.
		power = Mathf.Clamp(power + 3.3f, 0f, 100f);

		bar.SetValueCurrent(power);

				if (ballscript.owner != null ) {
			if (buttonName == "Pass") {
			} else if (buttonName == "Shoot") {
			}
				}
	}

	void On_ButtonUp(string buttonName){
		// Schedules the bar to hide on every release, including when nobody owns the ball.
		StartCoroutine ("mask");
		if (ballscript.owner != null ) {
						if (buttonName == "Pass") {
				

							PressPass = true;

			} else if (buttonName == "Shoot") {
					}		
				}
	}


	IEnumerator mask(){
		// The bar stays visible for half a second after release before it is deactivated.
		yield return new WaitForSeconds(0.5f);
		bar.gameObject.SetActive(false);
	}



	#region basic events

	// cancel
	void On_Cancel( Gesture gesture){
		
	}

	// TouchStart
	void On_TouchStart( Gesture gesture){
		// A touch records startpos only while neither waitend nor start is set. Setting start
		// makes later touches skip this block until another piece of code clears the flag.
		if (!waitend && !start) {
			start = true;

		Ray touch = Camera.main.ScreenPointToRay(gesture.position);
		RaycastHit hit;
		
		// The mask selects only physics layer 8. The ray is cast at most 250 units from the main
		// camera through the touch point.
		int layerMask = 1 << 8;
		if(Physics.Raycast(touch,out hit,250,layerMask))
			{
				startpos = hit.point;
			}
		}
	}
	IEnumerator after (GameObject me){
		yield return new WaitForSeconds(0.5f);
		// Makes the kicker's collider solid again 0.5 s after shoot turned it into a trigger.
		me.GetComponent<Collider>().isTrigger = false;
	}
	public void shoot(string type,GameObject me)
	{
		// Turns the kicker's collider into a trigger so the launched ball can pass through the
		// kicker; the after coroutine reverts this.
		me.GetComponent<Collider>().isTrigger = true;
		StartCoroutine(after(me));
		// Default launcher settings for every type. The branches below overwrite any values they
		// need.
		shootkick.bulletSpeed = 25;
		shootkick.horizontalSpread = 4;
		shootkick.verticalSpread = 4;
		shootkick.bulletLife = 6f;
		shootkick.bulletSpeedDelta = 0;
		shootkick.bulletAcceleration = new Vector3(0,12,0);
		shootkick.bulletGlobalAcceleration = new Vector3(0,-9,0);
		shootkick.transform.rotation = me.transform.rotation;
		// Adds a further 6.6 degrees of upward pitch on top of the kicker's own rotation.
		shootkick.gameObject.transform.eulerAngles = new Vector3(shootkick.gameObject.transform.eulerAngles.x-6.6f,shootkick.gameObject.transform.eulerAngles.y,shootkick.gameObject.transform.eulerAngles.z);
		Debug.Log("type"+type);
		#region ballon près d'un joueur de mm team
		if (type == string.Empty) {
				}
		#endregion

				#region pass tune
		else if (type == "Tune"){
			}

		#endregion pass tune
		#region bouton pass 
		else if(type == "PlayerPass")
		{
			// Only the PlayerTeam1 and OponentTeam tags choose a team list. Any other tag leaves p
			// null and goes to the log branch.
			GameObject p = null;
			
			if(me.tag == "PlayerTeam1"){
				p = SearchPlayerNearBall( inGame.players );
				
			}else if(me.tag == "OponentTeam"){
				p = SearchPlayerNearBall( inGame.oponents );
			}
			
			if(p != null)
			{
				
				// Moves target onto the chosen receiver before calling pro.tir with 0.75.
				target.transform.position = p.transform.position;
				pro.tir(0.75f);
				ballscript.bPassButton = false;
			}
			else
			{
				Debug.Log("y'a eu un bug ");
			}
		}
		#endregion pass
		#region goalpass
		else if(type=="goalpass"){
			
			// Zeroes the ball's ConstantForce, which Unity applies every physics step, so a force
			// left from an earlier kick doesn't bend this flight.
			ballon.GetComponent<ConstantForce>().force = Vector3.zero;
			// Another 31 degrees on top of the earlier 6.6 gives 37.6 degrees of lift relative to
			// the kicker, for a slow, high lob at speed 15.
			shootkick.gameObject.transform.eulerAngles = new Vector3(shootkick.gameObject.transform.eulerAngles.x-31,shootkick.gameObject.transform.eulerAngles.y,shootkick.gameObject.transform.eulerAngles.z);
			shootkick.bulletSpeed = 15;
			shootkick.horizontalSpread = 4;
			shootkick.verticalSpread = 4;
			shootkick.bulletLife = 2f;
			shootkick.bulletSpeedDelta = 0;
			shootkick.bulletAcceleration = new Vector3(0,0,0);
			shootkick.bulletGlobalAcceleration = new Vector3(0,-9,0);
			
			shootkick.SpawnBullet ();
			applaudi.Play();
		}
		#endregion goalpass 
		#region TOUCHE
		else if(type=="touche"){
			// Throw-in keeps the 6.6-degree pitch and uses a slow, short-lived bullet with plain
			// gravity.
			ballon.GetComponent<ConstantForce>().force = Vector3.zero;
			shootkick.bulletSpeed = 15;
			shootkick.horizontalSpread = 4;
			shootkick.verticalSpread = 4;
			shootkick.bulletLife = 2f;
			shootkick.bulletSpeedDelta = 0;
			shootkick.bulletAcceleration = new Vector3(0,0,0);
			shootkick.bulletGlobalAcceleration = new Vector3(0,-9,0);
			shootkick.SpawnBullet ();
			applaudi.Play();
		}
		#endregion TOUCHE 
		#region CORNER
		else if(type=="coner"){
			ballon.GetComponent<ConstantForce>().force = Vector3.zero;
			shootkick.bulletSpeed = 30;
			shootkick.horizontalSpread = 3;
			shootkick.verticalSpread = 2;
			shootkick.bulletLife = 1.5f;
			shootkick.bulletSpeedDelta = 0;
			shootkick.bulletAcceleration = new Vector3(0,0,0);
			// The -6 on world z pulls the corner kick toward negative z while it falls, with tight
			// spread and a 1.5 s life.
			shootkick.bulletGlobalAcceleration = new Vector3(0,-9,-6);

			shootkick.SpawnBullet ();
			applaudi.Play();
		}
		#endregion CORNER
		#region GOALKICK
		else if(type=="goalkick"){
			ballon.GetComponent<ConstantForce>().force = Vector3.zero;
			// Aims toward the other half according to which side of z = 0 the ball is on. An euler
			// x of 342 equals -18 degrees, which tilts the aim upward. If z is exactly 0, the
			// rotation set earlier in shoot is kept.
			if(ball.transform.position.z < 0)
			{
			shootkick.gameObject.transform.eulerAngles = new Vector3(342,0,0);
			}
			else if(ball.transform.position.z > 0)
			{
				shootkick.gameObject.transform.eulerAngles = new Vector3(342,180,0);
			}
			shootkick.bulletSpeed = 26;
			shootkick.horizontalSpread = 12;
			shootkick.verticalSpread = 9;
			shootkick.bulletLife = 2.2f;
			shootkick.bulletSpeedDelta = 1.5f;
			shootkick.bulletAcceleration = new Vector3(0,0,0);
			shootkick.bulletGlobalAcceleration = new Vector3(0,-9.6f,0);
			shootkick.SpawnBullet ();
			applaudi.Play();
		}
		#endregion GOALKICK 
		#region PlayerShoot
		else if(type=="PlayerTeam1"){
			ballon.GetComponent<ConstantForce>().force = Vector3.zero;
			shootkick.bulletSpeed = Random.Range(25f,35f);
			shootkick.horizontalSpread = 6;
			shootkick.verticalSpread = Random.Range(3f,5f);
			shootkick.bulletLife = 1.5f;
			shootkick.bulletSpeedDelta = 0.6f;
			shootkick.bulletAcceleration = new Vector3(0,0,0);
			// Adds a sideways pull proportional to the ball's x, toward x = 0. A ball at x = 6.6
			// gets -2 on x, and one at x = -3.3 gets +1. Speed and vertical spread are randomised
			// for each shot.
			shootkick.bulletGlobalAcceleration = new Vector3(-ball.transform.position.x/3.3f,-9.6f,0);
			
			shootkick.SpawnBullet ();
			applaudi.Play();
		}
		#endregion PlayerShoot
		#region PlayerShoot2
		else if(type=="PlayerTeam2")
		{
			ballon.GetComponent<ConstantForce>().force = Vector3.zero;
			shootkick.bulletSpeed = Random.Range(25f,35f);
			shootkick.horizontalSpread = 6;
			shootkick.verticalSpread = 3;
			shootkick.bulletLife = 1.5f;
			shootkick.bulletSpeedDelta = 0.6f;
			shootkick.bulletAcceleration = new Vector3(0,0,0);
			// Unlike PlayerTeam1, this shot has no sideways pull, a fixed vertical spread of 3 and
			// weaker gravity of -7.
			shootkick.bulletGlobalAcceleration = new Vector3(0,-7,0);
			
			shootkick.SpawnBullet ();
			applaudi.Play();
		}
		#endregion PlayerShoot2
	}

	#region PlayerPass
	/// <summary>
	/// Returns the nearest player whose Player_Script isn't marked temporallyUnselectable and who
	/// isn't the current ball owner. It returns null for an empty array or when no candidate
	/// qualifies. Every element must carry a Player_Script, or GetComponent returns null and the
	/// field access throws.
	/// </summary>
	public GameObject SearchPlayerNearBall( GameObject[] arrayPlayers)
	{	
		GameObject closest = null;
		// Starting at 1000 ignores candidates 1000 or more local units away. Because the
		// comparison is strict, the first of two equal distances wins.
		float distance = 1000;
		foreach(GameObject player in arrayPlayers)
		{
			if( !player.GetComponent<Player_Script>().temporallyUnselectable )
			{
				// Distance is measured in the ball's local space, so it is divided by the ball's
				// scale. With a uniform scale of 0.5, a player 4 m away measures 8, but the
				// ranking of players is unchanged.
				Vector3 diff = ball.transform.InverseTransformPoint(player.transform.position);
				float curDistance = diff.magnitude;
				
				if (curDistance < distance && player != ballscript.owner) {
					distance = curDistance;
					closest = player;
				}
			}
		}
		return closest;
	}
	#endregion
	IEnumerator hot(GameObject me , Vector3 pos , Vector3 postart){

		// ready stays false from the start of the tween until tim seconds have passed. tim is
		// drawn between 0.25 and 0.45 s.
		ready = false;
		TweenParms parms = new TweenParms();
		// The true flag makes pos an offset from the current position. Two yoyo loops move the
		// object out by that offset and back again.
		parms.Prop("position", pos, true);
		parms.Ease(EaseType.Linear);
		parms.Loops(2, LoopType.Yoyo);
		float tim = Random.Range(0.25f,0.45f);
		HOTween.To (me.transform, tim, parms);
		yield return new WaitForSeconds(tim);
		ready = true;
	}
	IEnumerator end(){
		yield return new WaitForSeconds(1f);
	}
	
	// TouchDown
	void On_TouchDown( Gesture gesture){
		Ray touch = Camera.main.ScreenPointToRay(gesture.position);
		RaycastHit hit;
		
		// Touch-down uses layer 9 only. A hit moves the hitpos marker to that point and sets play,
		// which On_TouchUp clears again.
		int layerMask = 1 << 9;
		if(Physics.Raycast(touch,out hit,250,layerMask))
					{
							hitpos.transform.position = hit.point;
							play = true;
		}
	}
	public GameObject checkplayerhit( Gesture gesture){
		GameObject p = null;
		Ray touch = Camera.main.ScreenPointToRay(gesture.position);
		RaycastHit hit;
		// Picks only colliders on layer 10 within 250 units. It returns the hit object, or null
		// when the touch misses.
		int layerMask = 1 << 10;
		if(Physics.Raycast(touch,out hit,250,layerMask))
		{
			p = hit.transform.gameObject;
		}
		return p;
	}
	// Touch Up
	void On_TouchUp( Gesture gesture){
		// play is cleared on every release, whether or not the ray below hits anything.
		play = false;
		Ray touch = Camera.main.ScreenPointToRay(gesture.position);
		RaycastHit hit;
		int layerMask = 1 << 9;
		// The condition passes only for a release over layer 9 when the touch lasted less than
		// 0.25 s.
		if (Physics.Raycast(touch,out hit,250,layerMask) && gesture.actionTime < 0.25f){
		}
	}
	IEnumerator stop(){
		yield return new WaitForSeconds(0.7f);
	}

	// Simple Tap
	void On_SimpleTap( Gesture gesture){

	}

	// Double Tap
	void On_DoubleTap( Gesture gesture){

	}

	// Long tap
	void On_LongTapStart( Gesture gesture){
	}
	void On_LongTap( Gesture gesture){
	}
	void On_LongTapEnd( Gesture gesture){
	}
	
	// Drag
	void On_DragStart( Gesture gesture){
		
	}
	void On_Drag( Gesture gesture){
	}
	void On_DragEnd( Gesture gesture){
	}

	// Swipe
	void On_SwipeStart( Gesture gesture){

	}

	void On_Swipe( Gesture gesture){

	}

	void On_SwipeEnd( Gesture gesture){

	}

	// 2 fingers gesture
	void On_TouchStart2Fingers( Gesture gesture){

	}

	void On_TouchDown2Fingers( Gesture gesture){

	}

	void On_TouchUp2Fingers( Gesture gesture){

	}

	void On_SimpleTap2Fingers( Gesture gesture){

	}

	void On_DoubleTap2Fingers( Gesture gesture){

	}

	void On_LongTapStart2Fingers( Gesture gesture){

	}

	void On_LongTap2Fingers( Gesture gesture){

	}

	void On_LongTapEnd2Fingers( Gesture gesture){

	}

	void On_Twist( Gesture gesture){

	}

	void On_TwistEnd( Gesture gesture){

	}

	void On_PinchIn( Gesture gesture){

	}

	void On_PinchOut( Gesture gesture){

	}

	void On_PinchEnd( Gesture gesture){

	}

	void On_DragStart2Fingers( Gesture gesture){

	}

	void On_Drag2Fingers( Gesture gesture){

	}

	void On_DragEnd2Fingers(Gesture gesture){

	}

	void On_SwipeStart2Fingers( Gesture gesture){

	}

	void On_Swipe2Fingers( Gesture gesture){

	}

	void On_SwipeEnd2Fingers( Gesture gesture){

	}
	#endregion

	#region unsubscribe
	
	/// <summary>
	/// EasyTouch's events are static, so they keep a reference to this component. Every handler
	/// subscribed here must be removed in OnDisable so it isn't called while the component is
	/// disabled or destroyed.
	/// </summary>
	void OnEnable(){
		// cancel
		EasyTouch.On_Cancel += On_Cancel;

		// Touch
		EasyTouch.On_TouchStart += On_TouchStart;
		EasyTouch.On_TouchDown += On_TouchDown;
		EasyTouch.On_TouchUp += On_TouchUp;

		// tap
		EasyTouch.On_SimpleTap += On_SimpleTap;
		EasyTouch.On_DoubleTap += On_DoubleTap;
		
		// Long tap
		EasyTouch.On_LongTapStart += On_LongTapStart;
		EasyTouch.On_LongTap += On_LongTap;
		EasyTouch.On_LongTapEnd += On_LongTapEnd;

		// drag
		EasyTouch.On_DragStart += On_DragStart;
		EasyTouch.On_Drag += On_Drag;
		EasyTouch.On_DragEnd += On_DragEnd;
		
		// swipe
		EasyTouch.On_SwipeStart += On_SwipeStart;
		EasyTouch.On_Swipe += On_Swipe;
		EasyTouch.On_SwipeEnd += On_SwipeEnd;

		EasyTouch.On_TouchStart2Fingers += On_TouchStart2Fingers;
		EasyTouch.On_TouchDown2Fingers += On_TouchDown2Fingers;
		EasyTouch.On_TouchUp2Fingers += On_TouchUp2Fingers;

		// Simple Tap
		EasyTouch.On_SimpleTap2Fingers += On_SimpleTap2Fingers;

		// Double Tap
		EasyTouch.On_DoubleTap2Fingers += On_DoubleTap2Fingers;

		// Long tap
		EasyTouch.On_LongTapStart2Fingers += On_LongTapStart2Fingers;
		EasyTouch.On_LongTap2Fingers += On_LongTap2Fingers;
		EasyTouch.On_LongTapEnd2Fingers += On_LongTapEnd2Fingers;

		// Twist
		EasyTouch.On_Twist += On_Twist;
		EasyTouch.On_TwistEnd += On_TwistEnd;

		// Pinch
		EasyTouch.On_PinchIn += On_PinchIn;
		EasyTouch.On_PinchOut += On_PinchOut;
		EasyTouch.On_PinchEnd += On_PinchEnd;
		
		// Drag 2 Fingers
		EasyTouch.On_DragStart2Fingers += On_DragStart2Fingers;
		EasyTouch.On_Drag2Fingers += On_Drag2Fingers;
		EasyTouch.On_DragEnd2Fingers += On_DragEnd2Fingers;
		
		// Swipe 2 fingers
		EasyTouch.On_SwipeStart2Fingers += On_SwipeStart2Fingers;
		EasyTouch.On_Swipe2Fingers += On_Swipe2Fingers;
		EasyTouch.On_SwipeEnd2Fingers += On_SwipeEnd2Fingers;
		
	}

	/// <summary>
	/// Removes exactly the handlers that OnEnable added, so enabling again doesn't add duplicate
	/// subscriptions.
	/// </summary>
	void OnDisable(){
		
		// cancel
		EasyTouch.On_Cancel -= On_Cancel;
		
		// Touch
		EasyTouch.On_TouchStart -= On_TouchStart;
		EasyTouch.On_TouchDown -= On_TouchDown;
		EasyTouch.On_TouchUp -= On_TouchUp;
		
		// tap
		EasyTouch.On_SimpleTap -= On_SimpleTap;
		EasyTouch.On_DoubleTap -= On_DoubleTap;
		
		// Long tap
		EasyTouch.On_LongTapStart -= On_LongTapStart;
		EasyTouch.On_LongTap -= On_LongTap;
		EasyTouch.On_LongTapEnd -= On_LongTapEnd;

		// drag
		EasyTouch.On_DragStart -= On_DragStart;
		EasyTouch.On_Drag -= On_Drag;
		EasyTouch.On_DragEnd -= On_DragEnd;
		
		// swipe
		EasyTouch.On_SwipeStart -= On_SwipeStart;
		EasyTouch.On_Swipe -= On_Swipe;
		EasyTouch.On_SwipeEnd -= On_SwipeEnd;

		EasyTouch.On_TouchStart2Fingers -= On_TouchStart2Fingers;
		EasyTouch.On_TouchDown2Fingers -= On_TouchDown2Fingers;
		EasyTouch.On_TouchUp2Fingers -= On_TouchUp2Fingers;
		
		// Simple Tap
		EasyTouch.On_SimpleTap2Fingers -= On_SimpleTap2Fingers;
		
		// Double Tap
		EasyTouch.On_DoubleTap2Fingers -= On_DoubleTap2Fingers;

		// Long tap
		EasyTouch.On_LongTapStart2Fingers -= On_LongTapStart2Fingers;
		EasyTouch.On_LongTap2Fingers -= On_LongTap2Fingers;
		EasyTouch.On_LongTapEnd2Fingers -= On_LongTapEnd2Fingers;
		
		// Twist
		EasyTouch.On_Twist -= On_Twist;
		EasyTouch.On_TwistEnd -= On_TwistEnd;
		
		// Pinch
		EasyTouch.On_PinchIn -= On_PinchIn;
		EasyTouch.On_PinchOut -= On_PinchOut;
		EasyTouch.On_PinchEnd -= On_PinchEnd;
		
		// Drag 2 Fingers
		EasyTouch.On_DragStart2Fingers -= On_DragStart2Fingers;
		EasyTouch.On_Drag2Fingers -= On_Drag2Fingers;
		EasyTouch.On_DragEnd2Fingers -= On_DragEnd2Fingers;
		
		// Swipe 2 fingers
		EasyTouch.On_SwipeStart2Fingers -= On_SwipeStart2Fingers;
		EasyTouch.On_Swipe2Fingers -= On_Swipe2Fingers;
		EasyTouch.On_SwipeEnd2Fingers -= On_SwipeEnd2Fingers;
	}

	/// <summary>
	/// Repeats the removals from OnDisable. Removing a delegate that is no longer subscribed does
	/// nothing in C#, so the double removal is harmless.
	/// </summary>
	void OnDestroy(){
	// cancel
	EasyTouch.On_Cancel -= On_Cancel;
	
	// Touch
	EasyTouch.On_TouchStart -= On_TouchStart;
	EasyTouch.On_TouchDown -= On_TouchDown;
	EasyTouch.On_TouchUp -= On_TouchUp;
	
	// tap
	EasyTouch.On_SimpleTap -= On_SimpleTap;
	EasyTouch.On_DoubleTap -= On_DoubleTap;
	
	// Long tap
	EasyTouch.On_LongTapStart -= On_LongTapStart;
	EasyTouch.On_LongTap -= On_LongTap;
	EasyTouch.On_LongTapEnd -= On_LongTapEnd;
	
	// drag
	EasyTouch.On_DragStart -= On_DragStart;
	EasyTouch.On_Drag -= On_Drag;
	EasyTouch.On_DragEnd -= On_DragEnd;
	
	// swipe
	EasyTouch.On_SwipeStart -= On_SwipeStart;
	EasyTouch.On_Swipe -= On_Swipe;
	EasyTouch.On_SwipeEnd -= On_SwipeEnd;
	
	EasyTouch.On_TouchStart2Fingers -= On_TouchStart2Fingers;
	EasyTouch.On_TouchDown2Fingers -= On_TouchDown2Fingers;
	EasyTouch.On_TouchUp2Fingers -= On_TouchUp2Fingers;
	
	// Simple Tap
	EasyTouch.On_SimpleTap2Fingers -= On_SimpleTap2Fingers;
	
	// Double Tap
	EasyTouch.On_DoubleTap2Fingers -= On_DoubleTap2Fingers;
	
	// Long tap
	EasyTouch.On_LongTapStart2Fingers -= On_LongTapStart2Fingers;
	EasyTouch.On_LongTap2Fingers -= On_LongTap2Fingers;
	EasyTouch.On_LongTapEnd2Fingers -= On_LongTapEnd2Fingers;
	
	// Twist
	EasyTouch.On_Twist -= On_Twist;
	EasyTouch.On_TwistEnd -= On_TwistEnd;
	
	// Pinch
	EasyTouch.On_PinchIn -= On_PinchIn;
	EasyTouch.On_PinchOut -= On_PinchOut;
	EasyTouch.On_PinchEnd -= On_PinchEnd;
	
	// Drag 2 Fingers
	EasyTouch.On_DragStart2Fingers -= On_DragStart2Fingers;
	EasyTouch.On_Drag2Fingers -= On_Drag2Fingers;
	EasyTouch.On_DragEnd2Fingers -= On_DragEnd2Fingers;
	
	// Swipe 2 fingers
	EasyTouch.On_SwipeStart2Fingers -= On_SwipeStart2Fingers;
	EasyTouch.On_Swipe2Fingers -= On_Swipe2Fingers;
	EasyTouch.On_SwipeEnd2Fingers -= On_SwipeEnd2Fingers;
	}
	#endregion
}
