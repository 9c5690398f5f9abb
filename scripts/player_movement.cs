/*
 * Runs one endless-runner level. Start resets the state, and OnGUI shows a tap-to-start screen and
 * then a five-second countdown in wait. After that, Update scrolls wall1_obj and the spawned
 * hurdle clones toward the player, keeps the cat and helper objects beside it, and turns an upward
 * swipe into a jump. OnCollisionEnter spawns the next hurdle each time a wall end is reached and
 * starts dead_with_knife on a table, chair or knife. That coroutine stops movement, sets gameEnd
 * and plays the cat sequence. It finally enables eat_obj, which makes OnGUI draw the score screen
 * and store the high score.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Gameplay and the immediate-mode GUI live in one component, so Update and OnGUI read and write
/// the same flags. The static ones are shared by every instance and keep their values across level
/// loads until Start sets them again.
/// </summary>
[Serializable]
public class player_movement : MonoBehaviour 
{
	public int speed;
	public int acceleration;
	public int jump_speed = 100;
	public int AnimationType;
	/// <summary>
	/// Hurdle distance shown on the HUD. It is recomputed from wall1_obj's x every running frame,
	/// so it grows as that wall scrolls left.
	/// </summary>
	static public int distance;
	public int lifes;
	/// <summary>
	/// Number of wall ends reached; the final score is distance multiplied by this.
	/// </summary>
	public int counter;
	/// <summary>
	/// Picks which wall prefab, 2 to 10, is spawned next. prev_rnd keeps the last pick so the same
	/// wall is not spawned twice in a row.
	/// </summary>
	public int Rnd_number;
	public int prev_rnd;
	/// <summary>
	/// Vertical swipe length in screen pixels, truncated to an int; player_jump turns it into a
	/// jump strength.
	/// </summary>
	public int up_jump;
	/// <summary>
	/// Touch positions at the start and at the latest move of a swipe; their difference decides
	/// whether a jump happens.
	/// </summary>
	public Vector3 startPos;
	public Vector3 endPos;
	public Vector3 original_rotation;
	public Vector3 position;
	public Vector3 bk_position;
	public Touch touch;
	public GUISkin MyStyle;
	public GameObject cat;
	public GameObject wall1_obj;
	public GameObject wall2_obj;
	public GameObject wall3_obj;
	public GameObject wall4_obj;
	public GameObject wall5_obj;
	public GameObject wall6_obj;
	public GameObject wall7_obj;
	public GameObject wall8_obj;
	public GameObject wall9_obj;
	public GameObject wall10_obj;
	public GameObject clone;
	public GameObject previous_ground;
	public GameObject wall2_clone;
	public GameObject wall3_clone;
	public GameObject wall4_clone;
	public GameObject wall5_clone;
	public GameObject wall6_clone;
	public GameObject wall7_clone;
	public GameObject wall8_clone;
	public GameObject wall9_clone;
	public GameObject camera;
	public GameObject pause_sound;
	public GameObject wall10_clone;
	public GameObject rot;
	public GameObject empty;
	public GameObject MaincCamera;
	public GameObject SideCamera;
	public GameObject start_camera;
	public GameObject temp_plane;
	public GameObject temp_wall;
	public GameObject dead_wall;
	/// <summary>
	/// Seconds part of the countdown, written by wait and ShowTime.
	/// </summary>
	static public int second;
	/// <summary>
	/// Seconds left in the start countdown. wait lowers it by Time.deltaTime each repaint, and
	/// set_original_time puts it back to 5.
	/// </summary>
	float orignaltime = 5;
	public GameObject eat_obj;
	public string str;
	/// <summary>
	/// Screen size read when the component is created. ShowTime lays out with these, while the rest
	/// of the GUI code reads Screen directly.
	/// </summary>
	public int SW = Screen.width;
	public int SH = Screen.height;
	public AudioClip collide_sound;
	public AudioClip jump_sound;
	public AudioClip click;
	public GameObject meu_sound;    
	public AudioClip cat_eating;
	public GameObject sucess;       
	public GameObject back_music;
	public AudioClip SAD_music;
	public Texture2D start_btn;
	public Texture2D restart_text;
	public Texture2D Mainmenu_text;
	public Texture2D gameover_text;
	public Texture2D life_text;     
	public Texture2D score_board;
	public Texture2D pause_button;
	public Texture2D diaglog_texture;        
	public Texture2D Resume_texture;        
	public Texture2D trophy;
	public Texture2D score_bk;
	public Texture2D transparent;
	public Texture2D your_score;
	public Texture2D rate;
	/// <summary>
	/// Update clears meu_flag and starts f_meu once per request. sucess_flag starts f_sucess, which
	/// clears it a second later.
	/// </summary>
	public bool meu_flag;
	public bool sucess_flag;
	/// <summary>
	/// True once the countdown has ended. Together with gameEnd, knife_touch and wait_time it gates
	/// the movement block in Update.
	/// </summary>
	static public bool Startgame;
	static public bool gameEnd;
	public bool jump;
	public bool ground_touch;
	public bool ready_tostart;
	static public bool knife_touch;
	/// <summary>
	/// True while the countdown runs; OnGUI calls wait on each repaint until wait clears it.
	/// </summary>
	static public bool wait_time;
	public bool move_ground;
	/// <summary>
	/// Each flag is set when the matching wall clone is spawned and cleared by Start.
	/// </summary>
	static public bool wall2;
	static public bool wall3;
	static public bool wall4;
	static public bool wall5;
	static public bool wall6;
	static public bool wall7;
	static public bool wall8;
	static public bool wall9;
	static public bool wall10;
		//game pause varible
	public bool pause;
	/// <summary>
	/// Set together with pause by the pause button or Escape. While it is true, OnGUI draws the
	/// resume, restart and main menu buttons, and Resume clears both flags.
	/// </summary>
	public bool diaglog;        
	/// <summary>
	/// While true, Update calls movemouse every frame, walking the cat forward during the death
	/// sequence.
	/// </summary>
	public bool eat_afterdeath;        
	/// <summary>
	/// Minutes part of the countdown; the initial 40 is overwritten by Start and then by wait.
	/// </summary>
	static public int min = 40;
	public GameObject eat_sound;        
	public GameObject END_sound;        
	public GameObject med_sound;        
	public	bool lead;
	public bool chartboost;         
	
	// Use this for initialization
	public void  Start ()
	{    
		// Static flags and distance keep their values when a level is reloaded, so Start resets
		// them here. With speed 5 and acceleration 1, the walls scroll at 5 units per second.
		sucess_flag = false;
		eat_afterdeath = false;
		meu_flag = false;
		
		// here initlize all the vars.s    
		Startgame = false;
		gameEnd = false;
		counter = 0;
		jump = false;    
		ground_touch = true;
		ready_tostart = false;
		knife_touch = false;
		wait_time = false;
		acceleration = 1;
		speed = 5;
		AnimationType = 0;
		distance = 0;
		lifes = 2;
	
		
		// this is the origianl rotation value for cat so it back to look to the original
		original_rotation.x = transform.rotation.x;
		original_rotation.y = transform.rotation.y;
		original_rotation.z = transform.rotation.z;
		// position holds where the next hurdle is spawned; OnCollisionEnter moves it 21.6 units
		// ahead of empty.
		position = new  Vector3(empty.transform.position.x , 0  , 0);    //wall 1 orignal position in z axis
		
		second = 40;
		min = 40;                  
		wall2 = false;
		wall3 = false;
		wall4 = false;
		wall5 = false;
		wall6 = false;
		wall7 = false;
		wall8 = false;
		wall9 = false;
		wall10 = false;    
		diaglog = false;
		bk_position =  new  Vector3(9.614497f,6.049232f,1.17608f);    
		 
		// Plays the run clip at three times its normal rate.
		this.GetComponent<Animation>()["run"].speed =  3;
		
		
		up_jump = 0;
		pause = false;        
		lead = false;        
		chartboost = false;
	}
	/// <summary>
	/// The music object is synced with the music_flag preference every frame. The level moves and
	/// input is read only while the game has started, has not ended, is not stopped on a knife and
	/// is not counting down.
	/// </summary>
	public void   Update ()
	{
		// chartboost and lead are set elsewhere and cleared here on the next frame.
		if (chartboost == true)
		{
			chartboost = false;        
		}
		// A music_flag of 0 turns med_sound on and 1 turns it off; any other value leaves it as it
		// is.
		if (PlayerPrefs.GetInt("music_flag") == 0)
			med_sound.active = true;
		if (PlayerPrefs.GetInt("music_flag") == 1)
			med_sound.active = false;

		if (Startgame == true && gameEnd == false  &&  knife_touch == false &&   wait_time == false)
		{    
			print(pause);    
			if (pause == false)
			{
				// we use the wall to calculate the hurdle distance
				distance = (int)(wall1_obj.transform.position.x * -1 / 15);   
				// Each clone moves left by acceleration × speed × deltaTime, which is 5 units per
				// second at the start values. GameObject.Find returns a single object per name, so
				// one clone of each wall type is moved.
				if (GameObject.Find("wall_2(Clone)"))            
				{
					GameObject.Find("wall_2(Clone)").transform.Translate(new  Vector3(-acceleration , 0 , 0 ) * Time.deltaTime  * speed);  
				}
				if (GameObject.Find("wall_3(Clone)"))
				{
					GameObject.Find("wall_3(Clone)").transform.Translate(new  Vector3(-acceleration , 0 , 0  ) * Time.deltaTime  * speed); 
				}
				if (GameObject.Find("wall_4(Clone)"))
				{
					GameObject.Find("wall_4(Clone)").transform.Translate(new  Vector3(-acceleration , 0 , 0  ) * Time.deltaTime  * speed);   
				}
				if (GameObject.Find("wall_5(Clone)"))
				{
					GameObject.Find("wall_5(Clone)").transform.Translate(new  Vector3(-acceleration , 0 , 0  ) * Time.deltaTime  * speed);    
				}
				if (GameObject.Find("wall_6(Clone)"))
				{
					GameObject.Find("wall_6(Clone)").transform.Translate(new  Vector3(-acceleration , 0 , 0  ) * Time.deltaTime  * speed);    
				}
				if (GameObject.Find("wall_7(Clone)"))
				{
					GameObject.Find("wall_7(Clone)").transform.Translate(new  Vector3(-acceleration , 0 , 0  ) * Time.deltaTime  * speed);    
				}
				if (GameObject.Find("wall_8(Clone)"))
				{
					GameObject.Find("wall_8(Clone)").transform.Translate(new  Vector3(-acceleration , 0 , 0  ) * Time.deltaTime  * speed);    
				}
				if (GameObject.Find("wall_9(Clone)"))
				{
					GameObject.Find("wall_9(Clone)").transform.Translate(new  Vector3(-acceleration , 0 , 0  ) * Time.deltaTime  * speed);    
				}
				if (GameObject.Find("wall_10(Clone)"))
				{
					GameObject.Find("wall_10(Clone)").transform.Translate(new  Vector3(-acceleration , 0 , 0  ) * Time.deltaTime  * speed);    
				}
				
				// to move cat relalative to player. because cat is not a child of the player
				Vector3 cat_pos = cat.transform.position;
				cat_pos.x = transform.position.x - 4.5f;
				cat.transform.position = cat_pos;
				cat_pos = cat.transform.position;
				cat_pos.y = transform.position.y;
				cat.transform.position = cat_pos;
				
				// wall 1 is the refrence wall for others wall. it repersent the distance calculation and other things
				wall1_obj.transform.Translate(new  Vector3(-acceleration, 0 , 0  ) * Time.deltaTime  * speed);  
				// original code jsut to move gameobject
				transform.Translate(new  Vector3(0 , 0 , 1e-27f ) * Time.deltaTime  * speed);    
				// Hurdle spawn positions and death props are placed relative to empty, which
				// follows the player's x.
				Vector3 empty_pos = empty.transform.position;
				empty_pos.x = transform.position.x;
				empty.transform.position = empty_pos;
				
				// The object named Destroy_planes trails 15 units behind the player.
				Vector3 destroy_pos = GameObject.Find("Destroy_planes").transform.position;
				destroy_pos.x = transform.position.x - 15;
				GameObject.Find("Destroy_planes").transform.position = destroy_pos;
				// Swipes are read only while on the ground, so no jump starts in mid-air.
				// player_run sets ground_touch again on landing.
				if (ground_touch == true)
				{    
					print("ground touch");        
					if(Input.touchCount > 0)
					{ 
						
						touch = Input.GetTouch(0);            
						if (touch.phase == TouchPhase.Began)
						{        
							startPos = touch.position;            
						}
						if (touch.phase == TouchPhase.Moved)
						{        
							endPos = touch.position;                
						}
						// Example: a swipe from (100, 200) to (105, 290) gives direction (5, 90),
						// so up_jump is 90 and player_jump adds 7 upward.
						if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
						{
							Vector3 direction = endPos - startPos;
							print(direction.y);
							print(direction.x);
							up_jump = (int)(direction.y);                
							// A jump needs more than 10 pixels upward and at most 10 pixels of
							// leftward drift; any rightward drift is accepted.
							if (direction.x > -10 && direction.y > 10)
							{
								AudioSource.PlayClipAtPoint(jump_sound, transform.position);
								player_jump();                
								
							}
						}                
					}            
				}
				// While airborne the touch is only stored; nothing acts on it.
				if (ground_touch == false)
				{
					if(Input.touchCount > 0)
					{    
						touch = Input.GetTouch(0);
					}
				}            
				
				// Escape, which Unity also reports for the Android back button, pauses the same
				// way the on-screen pause button does.
				if (Input.GetKeyDown(KeyCode.Escape) == true)
				{
					AudioSource.PlayClipAtPoint(click, transform.position);
					pause = true;
					diaglog = true;        
					this.GetComponent<Animation>().Stop();
					print(pause);
					
				}            
			}
		}        
		// These checks sit outside the running block, so they still act after gameEnd during the
		// death sequence.
		if (eat_afterdeath == true)
		{    
			
			movemouse();
		}         
		
		if (sucess_flag == true)
		{
			StartCoroutine(f_sucess());
		}
		// meu_flag is cleared before the coroutine starts, so each request starts f_meu once.
		if (meu_flag == true)
		{
			meu_flag = false;        
			StartCoroutine(f_meu());            
		}         
		if (lead == true)
		{
			lead = false;                    
		}        
	}    
	
	/// <summary>
	/// Turns on meu_sound for two seconds.
	/// </summary>
	IEnumerator f_meu()
	{
		meu_sound.active = true;    
		yield return new WaitForSeconds(2);
		
		meu_sound.active = false;        
		meu_flag = false;        
	}
	/// <summary>
	/// Shows the sucess object for one second, then clears sucess_flag.
	/// </summary>
	IEnumerator f_sucess()
	{    
		sucess.active = true;
		yield return new WaitForSeconds(1);    
		sucess.active = false;        
		sucess_flag = false;        
	}
	/// <summary>
	/// Contacts count only after the countdown and before death; anything hit during the countdown
	/// or after gameEnd is ignored.
	/// </summary>
	public void   OnCollisionEnter ( Collision  collision)
	{    
		
		if (Startgame == true && gameEnd == false)
		{  
			if (collision.other.tag == "table")
			{
				print("collide with table");
				// Update clears chartboost on the next frame.
				chartboost = true;        
				AudioSource.PlayClipAtPoint(collide_sound, transform.position);            
				StartCoroutine(dead_with_knife());
			}
			if (collision.other.tag == "run_start")
			{
				player_run();
			}
			if (collision.other.tag == "chair")
			{    
				AudioSource.PlayClipAtPoint(collide_sound, transform.position);                           
				print("collide with chair");
				StartCoroutine(dead_with_knife());
			}
			// Reaching the end tag of any wall counts a hurdle and spawns the next one ahead.
			if (collision.other.tag == "wall1_end" || collision.other.tag == "wall2_end" || collision.other.tag == "wall3_end" || collision.other.tag == "wall4_end" || 
				collision.other.tag == "wall5_end" || collision.other.tag == "wall6_end" || collision.other.tag == "wall7_end" || collision.other.tag == "wall8_end" || collision.other.tag == "wall9_end" || collision.other.tag == "wall10_end")
			{
				sucess_flag = true;        
				counter ++ ;                
				// Example: empty at x = 100 places the next wall at (121.6, 0, 0).
				position = new  Vector3(empty.transform.position.x + 21.6f , 0  , 0);                                   
				// Random.Range with int bounds excludes the maximum, so this yields 2 to 10, one
				// value per wall prefab.
				Rnd_number = UnityEngine.Random. Range (2, 11);
				// Removes the end marker that was hit, so it cannot be counted again.
				Destroy(collision.other.gameObject); // you need to destroy the previous ground..
				print("unique");
				// Re-rolls until the pick differs from prev_rnd. For example, with prev_rnd 4, a
				// roll of 4 is drawn again, while a roll of 7 ends the loop.
				for (;;)                
				{
					if (Rnd_number == prev_rnd)
					{
						Rnd_number = UnityEngine.Random. Range (2, 11);
					}
					else
					{
						break;
					}
					
				}
				print("random number" + Rnd_number);
				print("previous number" + prev_rnd);
				// After the loop exactly one branch matches. It spawns its prefab at position with
				// rot's rotation and sets that wall's static flag.
				if (Rnd_number == 2 && prev_rnd != Rnd_number)
				{
					wall2_clone = (GameObject)(GameObject.Instantiate(wall2_obj, new  Vector3(position.x , position.y , position.z ) , rot.transform.rotation));   
					print("rndom number " + Rnd_number);
					wall2 = true;
				}
				else if (Rnd_number == 3 && prev_rnd != Rnd_number)
				{    
					wall3_clone = (GameObject)(GameObject.Instantiate(wall3_obj, new  Vector3(position.x , position.y , position.z ) , rot.transform.rotation));  
					print("rndom number " + Rnd_number);
					wall3 = true;
				}
				else if (Rnd_number == 4 && prev_rnd != Rnd_number)
				{          
					wall4_clone = (GameObject)(GameObject.Instantiate(wall4_obj, new  Vector3(position.x , position.y , position.z ) , rot.transform.rotation));  
					print("rndom number " + Rnd_number);
					wall4 = true;
				}
				if (Rnd_number == 5 && prev_rnd != Rnd_number)
				{
					wall5_clone = (GameObject)(GameObject.Instantiate(wall5_obj, new  Vector3(position.x , position.y , position.z ) , rot.transform.rotation));  
					print("rndom number " + Rnd_number);
					wall5 = true;            
				}
				if (Rnd_number == 6 && prev_rnd != Rnd_number)
				{ 
					wall6_clone = (GameObject)(GameObject.Instantiate(wall6_obj, new  Vector3(position.x , position.y , position.z ) , rot.transform.rotation));  
					print("rndom number " + Rnd_number);
					wall6 = true;            
				}
				if (Rnd_number == 7 && prev_rnd != Rnd_number)
				{
					wall7_clone = (GameObject)(GameObject.Instantiate(wall7_obj, new  Vector3(position.x , position.y , position.z ) , rot.transform.rotation));  
					print("rndom number " + Rnd_number);
					wall7 = true;            
				}
				if (Rnd_number == 8 && prev_rnd != Rnd_number)
				{ 
					wall8_clone = (GameObject)(GameObject.Instantiate(wall8_obj, new  Vector3(position.x , position.y , position.z ) , rot.transform.rotation));  
					print("rndom number " + Rnd_number);
					wall8 = true;            
				}
				if (Rnd_number == 9 && prev_rnd != Rnd_number)
				{
					wall9_clone = (GameObject)(GameObject.Instantiate(wall9_obj, new  Vector3(position.x , position.y , position.z ) , rot.transform.rotation));  
					print("rndom number " + Rnd_number);
					wall9 = true;            
				}
				if (Rnd_number == 10 && prev_rnd != Rnd_number)
				{ 
					wall10_clone = (GameObject)(GameObject.Instantiate(wall10_obj, new  Vector3(position.x , position.y , position.z ), rot.transform.rotation));  
					print("rndom number " + Rnd_number);
					wall10 = true;            
				}
				// prev_rnd starts at 0, so the first pick is unrestricted; from here on it holds
				// this pick for the next wall end.
				prev_rnd = Rnd_number;
				Rnd_number = 0;
				
			}
			
			// if you player touch with knife you will get dead.
			if (collision.other.tag == "knife")
			{
				// Knife, table and chair contacts all start the same death coroutine.
				StartCoroutine(dead_with_knife());
			}
			
			// if you hit the ground you back to start running
			if (collision.other.tag == "ground_plane")
			{                
				// Landing on a ground plane restores the run animation and ground_touch, which
				// allows the next jump.
				print("touch with ground");
				if (gameEnd == false)
					player_run();
			}        
		}
	}
	/// <summary>
	/// Draws one of several screens chosen by the flags: the tap-to-start screen, the score screen
	/// after death, the HUD with a pause button, and the pause dialog. OnGUI can run more than once
	/// per frame, one call per GUI event.
	/// </summary>
	public void   OnGUI ()
	{
		
		GUI. skin = MyStyle;
		if (Startgame == false && wait_time == false)
		{
			// Rects are fractions of the screen. On a 1280×720 screen the start image sits at
			// (384, 273.6) and measures 576×144.
			GUI.DrawTexture(new  Rect (Screen.width *.30f, Screen.height * .38f, Screen.width * .45f, Screen.height * .2f),start_btn );
			
			// An invisible full-screen button turns a tap anywhere into the start. Setting
			// wait_time then starts the countdown and hides this screen.
			if (GUI.Button (new  Rect(0 , 0 , Screen.width , Screen.height),string.Empty,MyStyle.customStyles[1]))
			{    
				AudioSource.PlayClipAtPoint(collide_sound, transform.position);        
				AudioSource.PlayClipAtPoint(click, transform.position);            
				meu_flag = true;        
				cat.GetComponent<Animation>().Play("A_run");            
				this.GetComponent<Animation>().Play("run");                        
				wait_time = true;
			}
		}
		if (gameEnd == true)
		{
			// The score screen waits for eat_obj, which call_eat enables at the end of the death
			// sequence.
			if (eat_obj.active == true)
			{        
				GUI.DrawTexture(new  Rect (0,0, Screen.width,Screen.height),transparent );        
				GUI.DrawTexture(new  Rect (Screen.width *0.2f,Screen.height * .5f , Screen.width * .6f , Screen.height * .2f),score_board );    
				GUI.DrawTexture(new  Rect (Screen.width *0.25f,Screen.height * .2f , Screen.width * .5f , Screen.height * .1f),your_score );    
				// With no hurdles the shown score is distance alone; otherwise it is distance ×
				// counter, for example 12 × 3 = 36.
				if (counter == 0 )
				{
					GUI.Label(new  Rect (Screen.width *0.24f,Screen.height * .34f , Screen.width * .5f , Screen.height * .1f),"" + distance,MyStyle.customStyles[0] );    
				}
				if (counter > 0 )
				{                                                    
					GUI.Label(new  Rect (Screen.width *0.24f,Screen.height * .34f , Screen.width * .5f , Screen.height * .1f),"" + distance * counter,MyStyle.customStyles[0] );    
				}            
				
				GUI.DrawTexture(new  Rect (Screen.width * 0.69f, Screen.height * 0.49f, Screen.width *.2f, Screen.height *.2f),trophy );                
				
				GUI.Label(new  Rect (Screen.width *0.23f,Screen.height * .52f , Screen.width * .5f , Screen.height * .1f),"Total Distance ",MyStyle.customStyles[10] );
				GUI.Label(new  Rect (Screen.width *0.5f,Screen.height * .52f , Screen.width * .5f , Screen.height * .1f),"" + distance ,MyStyle.customStyles[10]);            
				GUI.Label(new  Rect (Screen.width *0.23f,Screen.height * .58f , Screen.width * .5f , Screen.height * .1f),"Hurdles",MyStyle.customStyles[10] );
				GUI.Label(new  Rect (Screen.width *0.5f,Screen.height * .58f , Screen.width * .5f , Screen.height * .1f),"" + counter ,MyStyle.customStyles[10]);
				GUI.Label(new  Rect (Screen.width *0.23f,Screen.height * .64f , Screen.width * .5f , Screen.height * .1f),"Total Score" ,MyStyle.customStyles[10]);
				GUI.Label(new  Rect (Screen.width *0.5f,Screen.height * .64f , Screen.width * .5f , Screen.height * .1f),"Distance x Hurdles",MyStyle.customStyles[10] );                                                 
				
				
				if (GUI.Button(new  Rect (Screen.width *0.525f,Screen.height * .75f , Screen.width * .25f , Screen.height * .1f),restart_text,MyStyle.customStyles[5]))
				{                                        
					AudioSource.PlayClipAtPoint(click, transform.position);            
					Application.LoadLevel(1);                
				}
				if (GUI.Button(new  Rect (Screen.width *0.225f,Screen.height * .75f , Screen.width * .25f , Screen.height * .1f),Mainmenu_text,MyStyle.customStyles[5]))
				{                    
					AudioSource.PlayClipAtPoint(click, transform.position);            
					Application.LoadLevel(0);                                
				}    
			}
			// saving the player score into phones database
			if ( PlayerPrefs. GetInt("Player Score") < distance * counter)
			{                
				PlayerPrefs.SetInt("Player Score", (distance*counter));
			}
		}
		if (knife_touch == true)
		{
			// The button unfreezes the rigidbody while keeping rotation locked, turns gravity on,
			// resets the countdown to 5 s and starts it again.
			if (GUI.Button(new  Rect (Screen.width*0.01f,Screen.height * .35f , Screen.width * .8f , Screen.height * .2f),"Ready to start",MyStyle.customStyles[1]))
			{
				GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
				GetComponent<Rigidbody>().freezeRotation = true;
				GetComponent<Rigidbody>().useGravity = true;                
				set_original_time();        
				knife_touch = false;
				wait_time = true;
			}        
		}        
		// wait() runs on the Repaint event alone, once a frame, while the countdown is on.
		if (wait_time == true && Event.current.type == EventType.Repaint)
		{
			wait();            
		}        
		if (gameEnd == false)
		{
			// HUD with the hurdle count near the top middle and the distance at the top left.
			// These buttons only display values, and their clicks are ignored.
			GUI.DrawTexture(new  Rect (Screen.width * 0.47f, Screen.height * 0.01f,Screen.width * 0.1f, Screen.height *.1f),score_bk);
			GUI.DrawTexture(new  Rect (Screen.width * 0.04f, Screen.height * 0.01f,Screen.width * 0.1f, Screen.height *.1f),score_bk);
			GUI.Button (new  Rect(Screen.width * 0.5f , Screen.height * 0.03f,Screen.width * 0.1f, Screen.height * 0.1f), ""  + counter ,MyStyle.customStyles[4]);
			GUI.Button (new  Rect(Screen.width * 0.07f , Screen.height * 0.03f,Screen.width * 0.1f, Screen.height * 0.1f), ""  + distance ,MyStyle.customStyles[4]);
			// The pause button also sets lead, which Update clears on the next frame.
			if (GUI.Button(new  Rect (Screen.width * 0.88f,Screen.height * 0.02f, Screen.width * 0.05f , Screen.height * 0.07f),pause_button,MyStyle.customStyles[5]))
			{
				lead = true;
				AudioSource.PlayClipAtPoint(click, transform.position);
				pause = true;                        
				diaglog = true;        
				this.GetComponent<Animation>().Stop();                        
				print(pause);                        
			}
		}
		
		// game pause menu
		// if player press on this pause button the game paused and the {pause_diaglog} will apears
		if (diaglog == true)
		{
			// Resume restarts the run clip and clears pause, so Update moves the level again.
			// Restart loads level 1 and the main menu button loads level 0.
			if (GUI.Button(new  Rect (Screen.width * 0.4f, Screen.height*0.33f, Screen.width * 0.2f , Screen.height * 0.1f),Resume_texture,MyStyle.customStyles[5]))    
			{            
				AudioSource.PlayClipAtPoint(click, transform.position);
				diaglog = false;                
				pause_sound.active = false;
				this.GetComponent<Animation>().Play("run");
				pause = false;                
				
			}
			
			if (GUI.Button (new  Rect(Screen.width * 0.4f ,Screen.height*0.45f,Screen.width * 0.2f, Screen.height * 0.1f),restart_text,MyStyle.customStyles[5]))
			{                    
				AudioSource.PlayClipAtPoint(click, transform.position);
				pause_sound.active = false;        
				Application.LoadLevel(1);                
			}            
			if (GUI.Button (new  Rect(Screen.width * 0.4f , Screen.height*0.57f,Screen.width * 0.2f, Screen.height * 0.1f),Mainmenu_text,MyStyle.customStyles[5]))
			{                    
				AudioSource.PlayClipAtPoint(click, transform.position);
				pause_sound.active = false;        
				Application.LoadLevel(0);                
			}            
			
		}
		
	}
	public void  wait ()
	{    
		// The time is read before it is reduced, so the label starts at 00:05. The countdown ends
		// once less than one second remains, after about four seconds of display. OnGUI runs this
		// on the Repaint event alone, so the time drops and the objects move once per frame.
		second = (int)(orignaltime % 60);
		min =(int) (orignaltime /60);        
		orignaltime -= Time.deltaTime;            
		print(second);
		if (second > 0)
		{
			str=  string.Format("{0:00}:{1:00}", min, second);
			// While the label shows, empty moves right at 1.4 units per second and wall1_obj
			// scrolls left, so the scene is already moving during the countdown. GUI.Label works
			// here only because OnGUI calls wait.
			empty.transform.Translate(new  Vector3(1 , 0 , 0 ) * Time.deltaTime * 1.4f);                
			wall1_obj.transform.Translate(new  Vector3(-acceleration, 0 , 0  ) * Time.deltaTime  * speed);  
			transform.Translate(new  Vector3(0 , 0 , 1e-27f ) * Time.deltaTime  * speed);    
			GUI.Label (new Rect(Screen.width * 0.43f, Screen.height * 0.45f, Screen.width * 0.2f, Screen.height * 0.1f), str ,MyStyle.customStyles[1])        ;
			
		} else
		{
			// When the seconds reach 0, the start camera is hidden, the run animation starts and
			// Startgame lets Update's movement block run.
			wait_time = false;                
			start_camera.active = false;        
			player_run();        
			Startgame = true;
		}
	}
	/// <summary>
	/// Jump strength comes in bands of up_jump: 11–39 adds 3 to the upward velocity, 41–79 adds 5,
	/// 81–119 adds 7 and above 120 adds 8. Exactly 10, 40, 80 or 120 adds nothing. VelocityChange
	/// ignores mass. ground_touch stays false until a ground_plane or run_start contact calls
	/// player_run.
	/// </summary>
	public void player_jump()
	{
		ground_touch = false;
		this.GetComponent<Animation>().Play("Jump");                    
		if (up_jump > 10 && up_jump < 40)
		{    
			transform.GetComponent<Rigidbody>().AddForce(0 , 3 , 0, ForceMode.VelocityChange);
		}
		if (up_jump > 40 && up_jump < 80)
		{
			transform.GetComponent<Rigidbody>().AddForce(0 , 5 , 0, ForceMode.VelocityChange); 
		}    
		if (up_jump > 80 && up_jump < 120)
		{
			transform.GetComponent<Rigidbody>().AddForce(0 , 7 , 0, ForceMode.VelocityChange); 
		}    
		if (up_jump > 120 )
		{
			transform.GetComponent<Rigidbody>().AddForce(0 , 8 , 0, ForceMode.VelocityChange); 
		} 
	}
	/// <summary>
	/// Called on landing, on a run_start contact and at the end of the countdown; AnimationType 2
	/// goes with the run clip.
	/// </summary>
	public void player_run()
	{
		AnimationType = 2;
		ground_touch = true;    
		this.GetComponent<Animation>().Play("run");        
	}
	/// <summary>
	/// Subtracts 15 from the vertical velocity, regardless of the rigidbody's mass.
	/// </summary>
	public void swape_down()
	{    
		transform.GetComponent<Rigidbody>().AddForce(0,-15,0,ForceMode.VelocityChange);
	}
	/// <summary>
	/// Setting speed and acceleration to 0 zeroes every Translate that uses them, and gameEnd halts
	/// Update's movement block. Three seconds later the side camera replaces the main one and the
	/// cat starts 10 units behind. It jumps 2.6 s after that and eats 1.5 s later, when call_eat
	/// starts, so the score screen appears about 10.1 s after the hit.
	/// </summary>
	IEnumerator dead_with_knife ()
	{    
		AnimationType = 7;        
		this.GetComponent<Animation>().Play("Death");
		speed = 0;
		// A plane and a wall are spawned 8 units behind empty, at fixed heights and depths.
		Instantiate(temp_plane , new Vector3(empty.transform.position.x - 8 , 4.09f , 0) , rot.transform.rotation);        
		Instantiate(temp_wall , new Vector3(empty.transform.position.x - 8 , 8.000321f , 1.5f) ,temp_wall.transform.rotation);        
		acceleration = 0;
		gameEnd = true;
		yield return new WaitForSeconds(3);
		MaincCamera.active = false;
		SideCamera.active = true;        
		Vector3 cat_pos = cat.transform.position;
		cat_pos.x = transform.position.x - 10;
		cat.transform.position = cat_pos;
		cat_pos = cat.transform.position;
		cat_pos.y = transform.position.y;
		cat.transform.position = cat_pos;
		// eat_afterdeath makes Update walk the cat forward each frame, and meu_flag starts f_meu.
		eat_afterdeath = true;        
		meu_flag = true;        
		cat.GetComponent<Animation>().Play("A_run");
		yield return new WaitForSeconds(2.6f);                                
		cat.GetComponent<Animation>().Play("A_jump_all");            
		yield return new WaitForSeconds(1.5f);                                                    
		cat.GetComponent<Animation>().Play("A_eat");         
		// Walking stops, and the cat is then placed 2 units behind the player at its height.
		eat_afterdeath = false;                                
		cat_pos = cat.transform.position;
		cat_pos.x = transform.position.x - 2;
		cat.transform.position = cat_pos;
		cat_pos = cat.transform.position;
		cat_pos.y = transform.position.y;
		cat.transform.position = cat_pos;
		StartCoroutine(call_eat());                                
	}
	/// <summary>
	/// Plays SAD_music, then after 3 s enables the two sound objects and eat_obj; OnGUI checks
	/// eat_obj to draw the score screen.
	/// </summary>
	IEnumerator call_eat ()
	{    
		AudioSource.PlayClipAtPoint(SAD_music, transform.position);
		yield return new WaitForSeconds(3);    
		eat_sound.active = true;        
		END_sound.active = true;        
		eat_obj.active = true;                
	}
	/// <summary>
	/// Translate uses local space by default, so the cat moves 2 units per second along its own
	/// forward axis.
	/// </summary>
	public void movemouse()
	{
		
		cat.transform.Translate(new  Vector3(0 , 0 ,  1 ) * Time.deltaTime  * 2);                    
	}
	public int get_y()
	{
		// Int Range excludes the maximum, so this returns -1, 0 or 1.
		return UnityEngine.Random. Range (-1, 2);
	}
	public void  ShowTime ()
	{            
		print("time");        
		// Formats orignaltime as mm:ss; for example, 65.3 s gives 01:05. It draws with GUI.Label,
		// so it works only when called from OnGUI.
		second = (int)(orignaltime % 60);
		min =(int) (orignaltime /60);        
		str=  string.Format("{0:00}:{1:00}", min, second);
		GUI.Label (new Rect(SW * 0.5f, SH * 0.01f, SW * 0.5f, 200), str); 
	}        
	
	public void  set_original_time ()
	{
		// Called by the Ready to start button before wait_time restarts the countdown.
		orignaltime= 5;
	}     
	
	public void  Main (){
	}
}
