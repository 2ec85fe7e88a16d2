/*
 * Runs one client's side of a networked four-seat card table. It reads clicks or touches on the
 * local seat's cards, sends each play to every client as buffered Photon RPCs, and scores tricks
 * and rounds. Turn state lives in the p1–p4 flags and max_card, which change_value, change_player
 * and change_p set the same way on every client; Update accepts input only for the local seat and
 * only while that seat's flag is true. A play goes through c_name (lead only), scal, change_value,
 * destroy and destroy_back; scal values each card and, on the fourth, calls OMIlogic and starts
 * collect. Dealing, pausing and the chat, score and info panels are driven by public methods
 * called from outside.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Linq;

/// <summary>
/// Seat numbers 1–4 come from PhotonNetwork.player.ID. OMIlogic credits a hand to team A when seat
/// 1 or 3 holds the top value and to team B otherwise, so seats 1 and 3 form team A and seats 2 and
/// 4 form team B.
/// </summary>
public class TouchInput1 : Photon.MonoBehaviour
{

	#region Variables defintions

	/// <summary>
	/// Compared at the end of the mouse path in Update: each object in touchsOld that touchList
	/// does not contain is sent OnTouchExit.
	/// </summary>
	private List<GameObject> touchList = new List<GameObject>();
	private GameObject[] touchsOld = new GameObject[0];
	/// <summary>
	/// Shared by every raycast in Update; its point is also passed with OnTouchExit.
	/// </summary>
	RaycastHit hit;
	/// <summary>
	/// Seat that led the current trick. A seat plays as leader only when max_card equals its own
	/// number. change_player and change_p set it, but change_value does not, so it keeps the
	/// leader's seat while the turn passes round the table. It starts at 2, the seat that change_p
	/// picks when btn is 1.
	/// </summary>
	public int max_card = 2;

	/// <summary>
	/// Dealer seat, 1 to 4. OMIlogic advances it at each round end and wraps 5 back to 1.
	/// </summary>
	public int btn = 1;
	protected bool paused;

	public GameObject pausePanel;
	public GameObject pauseBtn, resumBtn;
	public Text pausePname;

	private string dealer_name;
	/// <summary>
	/// Deal control, shown by change_items only on the dealer's client.
	/// </summary>
	public GameObject deliver;

	/// <summary>
	/// One camera per seat. Update casts the pointer ray through the camera that matches the local
	/// seat.
	/// </summary>
	public Camera cam1;
	public Camera cam2;
	public Camera cam3;
	public Camera cam4;

	public bool never = true;
	/// <summary>
	/// Number of cards scal has placed on the board in the current trick; reaching 4 triggers
	/// scoring, and collect resets it to 0.
	/// </summary>
	private int count = 0;
	/// <summary>
	/// Trump markers; na reads which of them is active to pick the trump letter.
	/// </summary>
	public GameObject tr1, tr2, tr3, tr4;
	private string card1 = string.Empty;
	private string card2 = string.Empty;
	private string card3 = string.Empty;
	private string card4 = string.Empty;

	/// <summary>
	/// Names of the card objects in each seat's hand. They are rebuilt through cards_order after
	/// each lead, cleared by closePanel after each trick, and read to enforce following the lead.
	/// </summary>
	public List<string> p1_cards;
	public List<string> p2_cards;
	public List<string> p3_cards;
	public List<string> p4_cards;
	/// <summary>
	/// Sprite name of the card that led the current trick; its character at index 1 is what
	/// followers must match. Cleared after each trick.
	/// </summary>
	public string main_card = string.Empty;
	/// <summary>
	/// One-letter trump from na; stays empty until a trump marker has been active, and scal ignores
	/// plays while it is empty.
	/// </summary>
	public string tr_name = string.Empty;
	public Animator Anim,Anim2,Anim3;
	/// <summary>
	/// While true, Update calls change_trumps every frame. Set at the end of a round in OMIlogic
	/// and cleared two seconds into closePanel or by stop.
	/// </summary>
	public bool come = false;
	/// <summary>
	/// Set by the client that just led, so that the same Update sorts every card object into the
	/// seat hand lists.
	/// </summary>
	public bool one_time = false;
	public GameObject boardCard1;
	public GameObject boardCard2;
	public GameObject boardCard3;
	public GameObject boardCard4;
	private GameObject ca;
	public GameObject trump_panel;
	public GameObject wait_panel;
	/// <summary>
	/// Scratch characters for scal. z is the index-1 character of the trick's lead card and is '\0'
	/// between tricks, which marks the next card as the lead. y is the current card's index-1
	/// character and x its index-3 character.
	/// </summary>
	char x, y, z;
	/// <summary>
	/// c1–c4 are the per-seat card values that scal computes and OMIlogic compares. deal_count
	/// counts presses of click_btn.
	/// </summary>
	int c1, c2, c3, c4,deal_count;
	/// <summary>
	/// Hands won in the current round; their sum reaches 8 at the round's end.
	/// </summary>
	int teamA_Hand = 0;
	int teamB_Hand = 0;
	/// <summary>
	/// KataGot totals decide the match at 10. Each KataHaving starts at 10 and drops by whatever
	/// the other team gains.
	/// </summary>
	int teamA_KataGot = 0;
	int teamA_KataHaving = 10;
	int teamB_KataGot = 0;
	int teamB_KataHaving = 10;
	/// <summary>
	/// Set by who_select_trupm from btn just before a round's points are awarded; the team that did
	/// not choose trumps gets the larger award when it wins.
	/// </summary>
	bool teamA_selectTrumps = false;
	bool teamB_selectTrumps = false;
	/// <summary>
	/// Set after a round ending 4–4; the winner of the next round then gets 2 instead of 1, and the
	/// flag is cleared.
	/// </summary>
	bool seporu = false;
	public GameObject Message_Panel;
	public Text showingMessage, showingMessage2;
	public Text teamA_score_kata, teamA_score_Hand, teamB_score_kata, teamB_score_Hand;
	/// <summary>
	/// Assigned at the start of every Update, so it is null until the first frame has run.
	/// </summary>
	public static  TouchInput1 instance;

	/// <summary>
	/// Turn flags. change_value, change_player and change_p leave exactly one of them true;
	/// txt_handel2 clears all four so no seat can play during dealing.
	/// </summary>
	public bool p1 = false;
	public bool p2 = false;
	public bool p3 = false;
	public bool p4 = false;

	/// <summary>
	/// player_name fills only the name of the local seat.
	/// </summary>
	public string p1_name,p2_name,p3_name,p4_name;

	public Text player_text,player_text2,shuffel_text;
	public Text win_team,win_names;
	public GameObject first_win;
	public GameObject sec_win;
	public Text teamA_1,teamA_2,teamB_1,teamB_2;

	public bool Lan_Eng=true;
	public GameObject waiting_others;
	private GameObject back_origanl;
	public Text waitingForOEN,waitingForOSI;


	public GameObject chat;
	/// <summary>
	/// Local position of the chat panel, captured in Start and restored when a pause ends.
	/// </summary>
	public Vector2 start_pos;
	public GameObject chat_btn;

	#endregion

	#region MonoBehaviour Callbacks

	/// <summary>
	/// Picks the texts from the scene name, clears the turn flags, keeps the screen awake, loads
	/// the local seat's name and shows the deal control to the dealer (btn starts at 1).
	/// </summary>
	void Start ()
	{
		// The scene named "Si_M_Game" selects the alternate set of texts used throughout the
		// class; every other scene gets the English texts.
		if(Application.loadedLevelName == "Si_M_Game"){
			Lan_Eng = false;
			this.waitingForOSI.text="wfkla wh tklï bkak ' ' '";
		}else
		{
			Lan_Eng = true;
			this.waitingForOEN.text="Waiting For Other players . . .";
		}


		p1 = false;
		p2 = false;
		p3 = false;
		p4 = false;

		Screen.sleepTimeout =SleepTimeout.NeverSleep;

		// player_name has to run before change_items, because change_items reads the name for seat
		// btn to build the dealer prompt.
		player_name ();
		change_items ();

		// Captured here so that GamePause can put the chat panel back after a pause.
		start_pos = this.chat.transform.localPosition;

	}

	/// <summary>
	/// Each In method enables its animator before setting the bool, so the first open works even if
	/// the animator starts disabled; the Out methods only clear the bool.
	/// </summary>
	public void chatAniIN(){
		Anim.enabled = true;
		Anim.SetBool ("chat", true);
	}

	public void chatAniOUT(){
		Anim.SetBool ("chat", false);
	}

	public void scoreAniIN(){
		Anim2.enabled = true;
		Anim2.SetBool ("score", true);
	}

	public void scoreAniOUT(){
		Anim2.SetBool ("score", false);
	}

	public void infoAniIn(){
		Anim3.enabled = true;
		Anim3.SetBool ("info", true);
	}

	public void infoAniOut(){
		Anim3.SetBool ("info", false);
	}

	/// <summary>
	/// Runs every frame. It keeps the waiting panel and the turn prompt in sync, then handles a
	/// card pick for the local seat, hides the trump markers while come is set, and sorts cards
	/// into hands after a lead.
	/// </summary>
	void Update ()
	{
		// Once a client with seat 4 exists, it sends disabel(true) every frame. The call is
		// buffered, so it hides the waiting panel on every client, including clients that join
		// later.
		if (PhotonNetwork.player.ID==4) {
			photonView.RPC ("disabel", PhotonTargets.AllBuffered,true);
		}
		// The prompt texts are shown whenever the shuffle text is not active in the hierarchy.
		if(!shuffel_text.gameObject.activeInHierarchy)
		{
			player_text.gameObject.SetActive(true);
			player_text2.gameObject.SetActive(true);
		}
		instance = this;
		first ();
		print (btn + "btn");
		print (p1+" p1");
		print (p2+" p2");
		print (p3+" p3");
		print (p4+" p4");

		// While it is this seat's turn, the client sends its name and a play prompt to all clients
		// every frame. The same block repeats for seats 2, 3 and 4.
		if (PhotonNetwork.player.ID==1 && p1) {
			if(Application.loadedLevelName == "Si_M_Game")
			{
				photonView.RPC ("animation", PhotonTargets.AllBuffered, p1_name," odkak ");
			}else
			photonView.RPC ("animation", PhotonTargets.AllBuffered, p1_name," PLAY NOW");
		}
		if (PhotonNetwork.player.ID==2 && p2) {
			if(Application.loadedLevelName == "Si_M_Game")
			{
				photonView.RPC ("animation", PhotonTargets.AllBuffered, p2_name," odkak ");
			}else
			photonView.RPC ("animation", PhotonTargets.AllBuffered, p2_name," PLAY NOW");
		}
		if (PhotonNetwork.player.ID==3 && p3) {
			if(Application.loadedLevelName == "Si_M_Game")
			{
				photonView.RPC ("animation", PhotonTargets.AllBuffered, p3_name," odkak ");
			}else
			photonView.RPC ("animation", PhotonTargets.AllBuffered, p3_name," PLAY NOW");
		}
		if (PhotonNetwork.player.ID==4 && p4) {
			if(Application.loadedLevelName == "Si_M_Game")
			{
				photonView.RPC ("animation", PhotonTargets.AllBuffered, p4_name," odkak ");
			}else
			photonView.RPC ("animation", PhotonTargets.AllBuffered, p4_name," PLAY NOW");
		}


		// Non-Android platforms read the mouse; Android reads touches. Any left-button state
		// counts (held, pressed or released), so one click is seen on several frames until the
		// turn flag moves on.
		if (Application.platform != RuntimePlatform.Android) {
			try {
				if (Input.GetMouseButton (0) || Input.GetMouseButtonUp (0) || Input.GetMouseButtonDown (0)) {
					// All four rays are built, but only the ray from the local seat's camera is
					// used.
					Ray ray1 = cam1.ScreenPointToRay (Input.mousePosition);
					Ray ray2 = cam2.ScreenPointToRay (Input.mousePosition);
					Ray ray3 = cam3.ScreenPointToRay (Input.mousePosition);
					Ray ray4 = cam4.ScreenPointToRay (Input.mousePosition);

					// Seat 1 on the mouse path, with a ray range of 2 units. The blocks for seats
					// 2–4 repeat this logic and differ only in seat number, next seat and ray
					// range.
					if (PhotonNetwork.player.ID==1 && p1) {
						if (Physics.Raycast (ray1, out hit, 2f)) {
							Debug.DrawLine (ray1.origin, hit.point, Color.red);
							GameObject obj = hit.transform.gameObject;
							print (obj.gameObject.name + "@@@@@@@@@@@@@@@@");
							if (obj.gameObject.tag == "CARD") {
								// Leading the trick: this card sets main_card and the suit that
								// the other seats must follow.
								if (max_card == 1) {
									one_time = true;
									string pass_val = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
									// na runs first so that tr_name holds the current trump letter
									// when it is sent with the scal call.
									na ();
									main_card = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
									// c_name sets main_card on every client and removes this card
									// from p1_cards. change_value(2) then passes the turn to seat
									// 2.
									photonView.RPC ("c_name", PhotonTargets.AllBuffered, main_card, obj.name,1);
									photonView.RPC ("scal", PhotonTargets.AllBuffered, pass_val,"1", tr_name);
									photonView.RPC ("change_value", PhotonTargets.AllBuffered, 2);
									photonView.RPC ("destroy", PhotonTargets.AllBuffered, obj.name);
									photonView.RPC("animation",PhotonTargets.AllBuffered," "," ");
									// Sends the card's world position so each client can remove
									// the matching back sprite. Destroy is deferred to the end of
									// the frame, so obj's transform can still be read after the
									// destroy call.
									photonView.RPC("destroy_back",PhotonTargets.AllBuffered,obj.gameObject.transform.position.x,obj.gameObject.transform.position.y,obj.gameObject.transform.position.z);
								} else {
									// Following: havecard becomes true if any card named in
									// p1_cards has the same character at index 1 as main_card.
									// Each name is looked up with GameObject.Find.
									bool havecard = false;
									print ("main card is " + main_card);
									for (int i=0; i<p1_cards.Count; i++) {
										GameObject card = GameObject.Find (p1_cards [i]);
										if (card.GetComponent<SpriteRenderer> ().sprite.name [1] == main_card [1]) {
											havecard = true;
										}
									}
									print (havecard + " havecard");
									// With a matching card in hand, only a clicked card whose
									// index-1 character matches is accepted; other clicks are
									// ignored and the turn stays. Without one, any card is
									// accepted.
									if (havecard) {
										if (obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name [1] == main_card [1]) {
											string pass_val = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
											na ();
											// Followers do not send c_name, so main_card stays the
											// lead card for the rest of the trick.
											photonView.RPC ("scal", PhotonTargets.AllBuffered, pass_val,"1", tr_name);
											photonView.RPC ("change_value", PhotonTargets.AllBuffered, 2);
											photonView.RPC ("destroy", PhotonTargets.AllBuffered, obj.name);
											photonView.RPC("animation",PhotonTargets.AllBuffered," "," ");
											photonView.RPC("destroy_back",PhotonTargets.AllBuffered,obj.gameObject.transform.position.x,obj.gameObject.transform.position.y,obj.gameObject.transform.position.z);
										}
									} else {
										string pass_val = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
										na ();
										photonView.RPC ("scal", PhotonTargets.AllBuffered, pass_val,"1", tr_name);
										photonView.RPC ("change_value", PhotonTargets.AllBuffered, 2);
										photonView.RPC ("destroy", PhotonTargets.AllBuffered, obj.name);
										photonView.RPC("animation",PhotonTargets.AllBuffered," "," ");
										photonView.RPC("destroy_back",PhotonTargets.AllBuffered,obj.gameObject.transform.position.x,obj.gameObject.transform.position.y,obj.gameObject.transform.position.z);
									}
								}
							}
						}
					}

					// Seat 2 passes the turn to seat 3 and uses a ray range of 2 units.
					if (PhotonNetwork.player.ID==2 && p2) {
						print ("come");
						if (Physics.Raycast (ray2, out hit, 2f)) {
							Debug.DrawLine (ray2.origin, hit.point, Color.red);
							GameObject obj = hit.transform.gameObject;
							print (obj.gameObject.tag + "@@@@@@@@@@@@@@@@");
							if (obj.gameObject.tag == "CARD") {
								if (max_card == 2) {
									one_time = true;
									string pass_val = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
									na ();
									main_card = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;

									photonView.RPC ("c_name", PhotonTargets.AllBuffered, main_card, obj.name,2);
									photonView.RPC ("scal", PhotonTargets.AllBuffered, pass_val, "2",tr_name);
									photonView.RPC ("change_value", PhotonTargets.AllBuffered, 3);
									photonView.RPC("animation",PhotonTargets.AllBuffered," "," ");
									photonView.RPC("destroy_back",PhotonTargets.AllBuffered,obj.gameObject.transform.position.x,obj.gameObject.transform.position.y,obj.gameObject.transform.position.z);
									photonView.RPC ("destroy", PhotonTargets.AllBuffered, obj.name);
								} else {
									bool havecard = false;
									print ("main card is " + main_card);
									for (int i=0; i<p2_cards.Count; i++) {
										GameObject card = GameObject.Find (p2_cards [i]);
										if (card.GetComponent<SpriteRenderer> ().sprite.name [1] == main_card [1]) {
											havecard = true;
										}
									}
									print (havecard + " havecard");
									if (havecard) {
										if (obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name [1] == main_card [1]) {
											string pass_val = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
											na ();
											photonView.RPC ("scal", PhotonTargets.AllBuffered, pass_val, "2",tr_name);
											photonView.RPC ("change_value", PhotonTargets.AllBuffered, 3);
											photonView.RPC ("destroy", PhotonTargets.AllBuffered, obj.name);
											photonView.RPC("animation",PhotonTargets.AllBuffered," "," ");

											photonView.RPC("destroy_back",PhotonTargets.AllBuffered,obj.gameObject.transform.position.x,obj.gameObject.transform.position.y,obj.gameObject.transform.position.z);
										}
									} else {
										string pass_val = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
										na ();
										photonView.RPC ("scal", PhotonTargets.AllBuffered, pass_val, "2",tr_name);
										photonView.RPC ("change_value", PhotonTargets.AllBuffered, 3);
										photonView.RPC ("destroy", PhotonTargets.AllBuffered, obj.name);
										photonView.RPC("animation",PhotonTargets.AllBuffered," "," ");


										photonView.RPC("destroy_back",PhotonTargets.AllBuffered,obj.gameObject.transform.position.x,obj.gameObject.transform.position.y,obj.gameObject.transform.position.z);
									}
								}
							}
						}
					}
					// Seat 3 uses a ray range of 1 unit and passes the turn to seat 4. In the
					// matching-suit branch it also removes the card from p3_cards on this client
					// only.
					if (PhotonNetwork.player.ID==3 && p3) {
						if (Physics.Raycast (ray3, out hit, 1f)) {
							Debug.DrawLine (ray3.origin, hit.point, Color.red);
							GameObject obj = hit.transform.gameObject;
							print (max_card.ToString ());
							if (obj.gameObject.tag == "CARD") {
								if (max_card == 3) {
									one_time = true;
									string pass_val = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
									na ();
									main_card = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
									photonView.RPC ("c_name", PhotonTargets.AllBuffered, main_card, obj.name,3);
									photonView.RPC ("scal", PhotonTargets.AllBuffered, pass_val,"3", tr_name);
									photonView.RPC ("change_value", PhotonTargets.AllBuffered, 4);
									photonView.RPC ("destroy", PhotonTargets.AllBuffered, obj.name);
									photonView.RPC("animation",PhotonTargets.AllBuffered," "," ");

									photonView.RPC("destroy_back",PhotonTargets.AllBuffered,obj.gameObject.transform.position.x,obj.gameObject.transform.position.y,obj.gameObject.transform.position.z);
								} else {
									bool havecard = false;
									print ("main card is " + main_card);
									for (int i=0; i<p3_cards.Count; i++) {
										GameObject card = GameObject.Find (p3_cards [i]);
										if (card.GetComponent<SpriteRenderer> ().sprite.name [1] == main_card [1]) {
											havecard = true;
										}
									}
									print (havecard + " havecard");
									if (havecard) {
										if (obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name [1] == main_card [1]) {
											string pass_val = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
											na ();
											photonView.RPC ("scal", PhotonTargets.AllBuffered, pass_val,"3", tr_name);
											photonView.RPC ("change_value", PhotonTargets.AllBuffered, 4);
											p3_cards.Remove(obj.name);
											photonView.RPC ("destroy", PhotonTargets.AllBuffered, obj.name);
											photonView.RPC("animation",PhotonTargets.AllBuffered," "," ");

											photonView.RPC("destroy_back",PhotonTargets.AllBuffered,obj.gameObject.transform.position.x,obj.gameObject.transform.position.y,obj.gameObject.transform.position.z);
										}
									} else {
										string pass_val = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
										na ();
										photonView.RPC ("scal", PhotonTargets.AllBuffered, pass_val,"3", tr_name);
										photonView.RPC ("change_value", PhotonTargets.AllBuffered, 4);
										photonView.RPC ("destroy", PhotonTargets.AllBuffered, obj.name);
										photonView.RPC("animation",PhotonTargets.AllBuffered," "," ");
										photonView.RPC("destroy_back",PhotonTargets.AllBuffered,obj.gameObject.transform.position.x,obj.gameObject.transform.position.y,obj.gameObject.transform.position.z);
									}
								}
							}
						}
					}
					// Seat 4 passes the turn back to seat 1 and uses a ray range of 1 unit.
					if (PhotonNetwork.player.ID==4 && p4) {
						print ("athulata awaaaaaaaaaa");
						if (Physics.Raycast (ray4, out hit, 1f)) {
							Debug.DrawLine (ray4.origin, hit.point, Color.red);
							GameObject obj = hit.transform.gameObject;
							if (obj.gameObject.tag == "CARD") {
								if (max_card == 4) {
									one_time = true;
									string pass_val = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
									na ();
									main_card = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
									photonView.RPC ("c_name", PhotonTargets.AllBuffered, main_card, obj.name,4);
									photonView.RPC ("scal", PhotonTargets.AllBuffered, pass_val,"4", tr_name);
									photonView.RPC ("change_value", PhotonTargets.AllBuffered, 1);
									photonView.RPC ("destroy", PhotonTargets.AllBuffered, obj.name);
									photonView.RPC("animation",PhotonTargets.AllBuffered," "," ");
									photonView.RPC("destroy_back",PhotonTargets.AllBuffered,obj.gameObject.transform.position.x,obj.gameObject.transform.position.y,obj.gameObject.transform.position.z);
								} else {
									bool havecard = false;
									print ("main card is " + main_card);
									for (int i=0; i<p4_cards.Count; i++) {
										GameObject card = GameObject.Find (p4_cards [i]);
										if (card.GetComponent<SpriteRenderer> ().sprite.name [1] == main_card [1]) {
											havecard = true;
										}
									}
									print (havecard + " havecard");
									if (havecard) {
										if (obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name [1] == main_card [1]) {
											string pass_val = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
											na ();
											photonView.RPC ("scal", PhotonTargets.AllBuffered, pass_val,"4", tr_name);
											photonView.RPC ("change_value", PhotonTargets.AllBuffered, 1);
											photonView.RPC ("destroy", PhotonTargets.AllBuffered, obj.name);
											photonView.RPC("animation",PhotonTargets.AllBuffered," "," ");
											photonView.RPC("destroy_back",PhotonTargets.AllBuffered,obj.gameObject.transform.position.x,obj.gameObject.transform.position.y,obj.gameObject.transform.position.z);
										}
									} else {
										string pass_val = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
										na ();
										photonView.RPC ("scal", PhotonTargets.AllBuffered, pass_val,"4", tr_name);
										photonView.RPC ("change_value", PhotonTargets.AllBuffered, 1);
										photonView.RPC ("destroy", PhotonTargets.AllBuffered, obj.name);
										photonView.RPC("animation",PhotonTargets.AllBuffered," "," ");
										photonView.RPC("destroy_back",PhotonTargets.AllBuffered,obj.gameObject.transform.position.x,obj.gameObject.transform.position.y,obj.gameObject.transform.position.z);
									}
								}
							}
						}
					}
				}

				// SendMessageOptions.DontRequireReceiver lets objects without an OnTouchExit
				// handler be skipped without an error.
				foreach (GameObject touchOld in touchsOld) {
					if (!touchList.Contains (touchOld)) {
						touchOld.SendMessage ("OnTouchExit", hit.point, SendMessageOptions.DontRequireReceiver);
					}
				}
			} catch (System.Exception e) {
				Debug.LogException (e);
			}
		} else if (Input.touchCount > 0) {
			foreach (Touch touch in Input.touches) {
				Ray ray1 = cam1.ScreenPointToRay (touch.position);
				Ray ray2 = cam2.ScreenPointToRay (touch.position);
				Ray ray3 =cam3.ScreenPointToRay (touch.position);
				Ray ray4 = cam4.ScreenPointToRay (touch.position);

				if (PhotonNetwork.player.ID==1 && p1) {
					if (Physics.Raycast (ray1, out hit, 1f)) {
						Debug.DrawLine (ray1.origin, hit.point, Color.red);
						GameObject obj = hit.transform.gameObject;
						print (obj.gameObject.name + "@@@@@@@@@@@@@@@@");
						if (obj.gameObject.tag == "CARD") {
							if (max_card == 1) {
								one_time = true;
								string pass_val = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
								na ();
								main_card = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
								photonView.RPC ("c_name", PhotonTargets.AllBuffered, main_card, obj.name,1);
								photonView.RPC ("destroy", PhotonTargets.AllBuffered, obj.name);
								photonView.RPC ("scal", PhotonTargets.AllBuffered, pass_val,"1", tr_name);
								photonView.RPC ("change_value", PhotonTargets.AllBuffered, 2);
								photonView.RPC("destroy_back",PhotonTargets.AllBuffered,obj.gameObject.transform.position.x,obj.gameObject.transform.position.y,obj.gameObject.transform.position.z);
							} else {
								bool havecard = false;
								print ("main card is " + main_card);
								for (int i=0; i<p1_cards.Count; i++) {
									GameObject card = GameObject.Find (p1_cards [i]);
									if (card.GetComponent<SpriteRenderer> ().sprite.name [1] == main_card [1]) {
										havecard = true;
									}
								}
								print (havecard + " havecard");
								if (havecard) {
									if (obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name [1] == main_card [1]) {
										string pass_val = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
										na ();
										photonView.RPC ("scal", PhotonTargets.AllBuffered, pass_val,"1", tr_name);
										photonView.RPC ("destroy", PhotonTargets.AllBuffered, obj.name);
										photonView.RPC ("change_value", PhotonTargets.AllBuffered, 2);
										photonView.RPC("destroy_back",PhotonTargets.AllBuffered,obj.gameObject.transform.position.x,obj.gameObject.transform.position.y,obj.gameObject.transform.position.z);
									}
								} else {
									string pass_val = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
									na ();
									photonView.RPC ("scal", PhotonTargets.AllBuffered, pass_val,"1", tr_name);
									photonView.RPC ("destroy", PhotonTargets.AllBuffered, obj.name);
									photonView.RPC ("change_value", PhotonTargets.AllBuffered, 2);
									photonView.RPC("destroy_back",PhotonTargets.AllBuffered,obj.gameObject.transform.position.x,obj.gameObject.transform.position.y,obj.gameObject.transform.position.z);
								}
							}
						}
					}
				}


				if (PhotonNetwork.player.ID==2 && p2) {
					print ("come");
					if (Physics.Raycast (ray2, out hit, 1f)) {
						Debug.DrawLine (ray2.origin, hit.point, Color.red);
						GameObject obj = hit.transform.gameObject;
						if (obj.gameObject.tag == "CARD") {
							if (max_card == 2) {
								one_time = true;
								string pass_val = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
								na ();
								main_card = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
								photonView.RPC ("c_name", PhotonTargets.AllBuffered, main_card, obj.name,2);
								photonView.RPC ("scal", PhotonTargets.AllBuffered, pass_val, "2",tr_name);
								photonView.RPC ("change_value", PhotonTargets.AllBuffered, 3);
								photonView.RPC ("destroy", PhotonTargets.AllBuffered, obj.name);
								photonView.RPC("destroy_back",PhotonTargets.AllBuffered,obj.gameObject.transform.position.x,obj.gameObject.transform.position.y,obj.gameObject.transform.position.z);
							} else {
								bool havecard = false;
								print ("main card is " + main_card);
								for (int i=0; i<p2_cards.Count; i++) {
									GameObject card = GameObject.Find (p2_cards [i]);
									if (card.GetComponent<SpriteRenderer> ().sprite.name [1] == main_card [1]) {
										havecard = true;
									}
								}
								print (havecard + " havecard");
								if (havecard) {
									if (obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name [1] == main_card [1]) {
										string pass_val = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
										na ();
										photonView.RPC ("scal", PhotonTargets.AllBuffered, pass_val, "2",tr_name);
										photonView.RPC ("change_value", PhotonTargets.AllBuffered, 3);
										photonView.RPC("destroy",PhotonTargets.AllBuffered,obj.name);

										photonView.RPC("destroy_back",PhotonTargets.AllBuffered,obj.gameObject.transform.position.x,obj.gameObject.transform.position.y,obj.gameObject.transform.position.z);
									}
								} else {
									string pass_val = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
									na ();
									photonView.RPC ("scal", PhotonTargets.AllBuffered, pass_val, "2",tr_name);
									photonView.RPC ("change_value", PhotonTargets.AllBuffered, 3);
									photonView.RPC("destroy",PhotonTargets.AllBuffered,obj.name);
									photonView.RPC("destroy_back",PhotonTargets.AllBuffered,obj.gameObject.transform.position.x,obj.gameObject.transform.position.y,obj.gameObject.transform.position.z);
								}
							}
						}
					}
				}
				if (PhotonNetwork.player.ID==3 && p3) {
					if (Physics.Raycast (ray3, out hit, 1f)) {
						Debug.DrawLine (ray3.origin, hit.point, Color.red);
						GameObject obj = hit.transform.gameObject;
						print (max_card.ToString ());
						if (obj.gameObject.tag == "CARD") {
							if (max_card == 3) {
								one_time = true;
								string pass_val = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
								na ();
								main_card = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
								photonView.RPC ("destroy", PhotonTargets.AllBuffered, obj.name);
								photonView.RPC ("c_name", PhotonTargets.AllBuffered, main_card, obj.name,3);
								photonView.RPC ("scal", PhotonTargets.AllBuffered, pass_val,"3", tr_name);
								photonView.RPC ("change_value", PhotonTargets.AllBuffered, 4);
								photonView.RPC("destroy_back",PhotonTargets.AllBuffered,obj.gameObject.transform.position.x,obj.gameObject.transform.position.y,obj.gameObject.transform.position.z);
							} else {
								bool havecard = false;
								print ("main card is " + main_card);
								for (int i=0; i<p3_cards.Count; i++) {
									GameObject card = GameObject.Find (p3_cards [i]);
									if (card.GetComponent<SpriteRenderer> ().sprite.name [1] == main_card [1]) {
										havecard = true;
									}
								}
								print (havecard + " havecard");
								if (havecard) {
									if (obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name [1] == main_card [1]) {
										string pass_val = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
										na ();
										photonView.RPC ("scal", PhotonTargets.AllBuffered, pass_val,"3", tr_name);
										photonView.RPC ("destroy", PhotonTargets.AllBuffered, obj.name);
										photonView.RPC ("change_value", PhotonTargets.AllBuffered, 4);
										p3_cards.Remove(obj.name);
										photonView.RPC("destroy_back",PhotonTargets.AllBuffered,obj.gameObject.transform.position.x,obj.gameObject.transform.position.y,obj.gameObject.transform.position.z);
									}
								} else {
									string pass_val = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
									na ();
									photonView.RPC ("scal", PhotonTargets.AllBuffered, pass_val,"3", tr_name);
									photonView.RPC ("destroy", PhotonTargets.AllBuffered, obj.name);
									photonView.RPC ("change_value", PhotonTargets.AllBuffered, 4);
									photonView.RPC("destroy_back",PhotonTargets.AllBuffered,obj.gameObject.transform.position.x,obj.gameObject.transform.position.y,obj.gameObject.transform.position.z);
								}
							}
						}
					}
				}
				if (PhotonNetwork.player.ID==4 && p4) {
					print ("athulata awaaaaaaaaaa");
					if (Physics.Raycast (ray4, out hit, 1f)) {
						Debug.DrawLine (ray4.origin, hit.point, Color.red);
						GameObject obj = hit.transform.gameObject;
						if (obj.gameObject.tag == "CARD") {
							if (max_card == 4) {
								one_time = true;
								string pass_val = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
								na ();
								main_card = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
								photonView.RPC ("c_name", PhotonTargets.AllBuffered, main_card, obj.name,4);
								photonView.RPC ("scal", PhotonTargets.AllBuffered, pass_val,"4", tr_name);
								photonView.RPC ("change_value", PhotonTargets.AllBuffered, 1);
								photonView.RPC ("destroy", PhotonTargets.AllBuffered, obj.name);
								photonView.RPC("animation",PhotonTargets.AllBuffered," "," ");
								photonView.RPC("destroy_back",PhotonTargets.AllBuffered,obj.gameObject.transform.position.x,obj.gameObject.transform.position.y,obj.gameObject.transform.position.z);
							} else {
								bool havecard = false;
								print ("main card is " + main_card);
								for (int i=0; i<p4_cards.Count; i++) {
									GameObject card = GameObject.Find (p4_cards [i]);
									if (card.GetComponent<SpriteRenderer> ().sprite.name [1] == main_card [1]) {
										havecard = true;
									}
								}
								print (havecard + " havecard");
								if (havecard) {
									if (obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name [1] == main_card [1]) {
										string pass_val = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
										na ();
										photonView.RPC ("scal", PhotonTargets.AllBuffered, pass_val,"4", tr_name);
										photonView.RPC ("change_value", PhotonTargets.AllBuffered, 1);
										photonView.RPC ("destroy", PhotonTargets.AllBuffered, obj.name);
										photonView.RPC("animation",PhotonTargets.AllBuffered," "," ");
										photonView.RPC("destroy_back",PhotonTargets.AllBuffered,obj.gameObject.transform.position.x,obj.gameObject.transform.position.y,obj.gameObject.transform.position.z);
									}
								} else {
									string pass_val = obj.gameObject.GetComponent<SpriteRenderer> ().sprite.name;
									na ();
									photonView.RPC ("scal", PhotonTargets.AllBuffered, pass_val,"4", tr_name);
									photonView.RPC ("change_value", PhotonTargets.AllBuffered, 1);
									photonView.RPC ("destroy", PhotonTargets.AllBuffered, obj.name);
									photonView.RPC("animation",PhotonTargets.AllBuffered," "," ");
									photonView.RPC("destroy_back",PhotonTargets.AllBuffered,obj.gameObject.transform.position.x,obj.gameObject.transform.position.y,obj.gameObject.transform.position.z);
								}
							}
						}
					}
				}
			}
		}
		// While come is set, change_trumps runs every frame.
		if (come) {
			change_trumps ();
		}


		// Sorts card objects into hands by their local Y rotation. For example, a card at 271
		// degrees goes to seat 2 and one at 91 degrees to seat 4; cards outside the four
		// two-degree windows join no hand. Only the leading client runs this, and it sends the
		// results to all clients.
		if (one_time) {
			GameObject[] cards = GameObject.FindGameObjectsWithTag ("CARD");
			print ("one time" + cards.Length.ToString ());
			for (int i=0; i<cards.Length; i++) {
				print (cards [i].transform.localEulerAngles.y + " " + cards [i].gameObject.name);
				if (cards [i].transform.localEulerAngles.y > 0) {
					print ("xxxxxxxxxxxxxxxxx");
				}
				if (cards [i].transform.localEulerAngles.y >= 270 && cards [i].transform.localEulerAngles.y <= 272) {
					print ("p2_hand");
					photonView.RPC ("cards_order", PhotonTargets.AllBuffered, cards [i].gameObject.name,2);
				}
				if (cards [i].transform.localEulerAngles.y >= 0 && cards [i].transform.localEulerAngles.y <= 2) {
					print ("p1_hand");
					photonView.RPC ("cards_order", PhotonTargets.AllBuffered, cards [i].gameObject.name,1);
				}
				if (cards [i].transform.localEulerAngles.y >= 180 && cards [i].transform.localEulerAngles.y <= 182) {
					print ("p3_hand");
					photonView.RPC ("cards_order", PhotonTargets.AllBuffered, cards [i].gameObject.name,3);

				}
				if (cards [i].transform.localEulerAngles.y >= 90 && cards [i].transform.localEulerAngles.y <= 92) {
					print ("p4_hand");
					photonView.RPC ("cards_order", PhotonTargets.AllBuffered, cards [i].gameObject.name,4);
				}
			}
			// Cleared so the sort runs once per lead.
			one_time = false;
		}
	}



	#endregion
	public void first(){
	}
	[PunRPC]
	public void player_name(){
		Dont_destroy names = GameObject.Find ("dontdestroy").GetComponent<Dont_destroy> ();
		if (PhotonNetwork.player.ID == 1) {
			this.p1_name = names.name_p1;
		}
		if (PhotonNetwork.player.ID == 2) {
			this.p2_name = names.name_p2;
		}
		if (PhotonNetwork.player.ID == 3) {
			this.p3_name = names.name_p3;
		}
		if (PhotonNetwork.player.ID == 4) {
			this.p4_name = names.name_p4;
		}
	}
	[PunRPC]
	public void destroy(string name){
		Destroy (GameObject.Find (name), 0f);
	}

	[PunRPC]
	public void scal(string name,string id, string trum)
	{
		// With no trump letter yet, or a name shorter than four characters, the card is neither
		// shown nor counted.
		if (string.IsNullOrEmpty (trum) || name == null || name.Length < 4) {
			return;
		}
		char ch = trum [0];
		// Since every client runs scal, each of them sends this card_audio call to all clients.
		photonView.RPC ("card_audio",PhotonTargets.AllBuffered,true);
		if (id == "1") {
			boardCard1.SetActive (true);
			// The sprite is loaded from Resources by the card name and shown on the board slot.
			boardCard1.gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> (name);
			this.card1 = name;
			print ("card1= " + card1);

			y = card1 [1];
			// z equal to '\0' means this is the trick's first card. Its index-1 character becomes
			// the lead z, and its value is the index-3 digit minus 48 ('0'), so a '5' gives 5.
			if (z == 0) {
				z = card1 [1];
				x = card1 [3];
				print ("x= " + x);
				c1 = x - 48;
				print ("c1= " + c1);
			} else if (y == z) {
				x = card1 [3];
				print ("x= " + x);
				c1 = x - 48;
				print ("c1= " + c1);
			} else {
				print (y + " yyyyyyyyyy");
				print (ch + " tttttttt");
				// Trump: digits '1' to '8' map to 9 to 16, so a '2' gives 10 and outranks
				// lead-suit digits 1 to 8. Seat 1 compares trimmed strings; seats 2–4 compare the
				// characters directly.
				if (y.ToString ().Trim () == ch.ToString().Trim ()) {
					x = card1 [3];
					print ("i in " + x);
					if (x == '1') {
						c1 = 9;
						print ("c1= " + c1);
					} else if (x == '2') {
						c1 = 10;
						print ("c1= " + c1);
					} else if (x == '3') {
						c1 = 11;
						print ("c1= " + c1);
					} else if (x == '4') {
						c1 = 12;
						print ("c1= " + c1);
					} else if (x == '5') {
						c1 = 13;
						print ("c1= " + c1);
					} else if (x == '6') {
						c1 = 14;
						print ("c1= " + c1);
					} else if (x == '7') {
						c1 = 15;
						print ("c1= " + c1);
					} else if (x == '8') {
						c1 = 16;
						print ("c1= " + c1);
					} else {

					}
				} else {
					// Neither the lead suit nor trump: the value is 0.
					c1 = 0;
				}

			}
			// Counted here whatever value the card got.
			count++;
		}
		if (id == "2") {
			boardCard2.SetActive (true);
			boardCard2.gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> (name);
			this.card2 = name;
			print ("card2= " + card2);
			y = card2 [1];
			print (z+"zzzzzzzzzzzzzz");
			if (z == 0) {
				z = card2 [1];
				x = card2 [3];
				print ("x= " + x);
				c2 = x - 48;
				print ("c2= " + c2);
			} else if (y == z) {
				x = card2 [3];
				print ("x= " + x);
				c2 = x - 48;
				print ("c2= " + c2);
			} else if (y == ch) {
				x = card2 [3];
				if (x == '1') {
					c2 = 9;
					print ("c2= " + c2);
				} else if (x == '2') {
					c2 = 10;
					print ("c2= " + c2);
				} else if (x == '3') {
					c2 = 11;
					print ("c2= " + c2);
				} else if (x == '4') {
					c2 = 12;
					print ("c2= " + c2);
				} else if (x == '5') {
					c2 = 13;
					print ("c2= " + c2);
				} else if (x == '6') {
					c2 = 14;
					print ("c2= " + c2);
				} else if (x == '7') {
					c2 = 15;
					print ("c2= " + c2);
				} else if (x == '8') {
					c2 = 16;
					print ("c2= " + c2);
				} else {

				}
			} else {
				c2 = 0;
			}
			count++;
		}
		if (id == "3") {
			boardCard3.SetActive (true);
			boardCard3.gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> (name);
			this.card3 = name;
			print ("card3= " + card3);
			y = card3 [1];
			if (z == 0) {
				z = card3 [1];
				x = card3 [3];
				print ("x= " + x);
				c3 = x - 48;
				print ("c3= " + c3);
			} else if (y == z) {
				x = card3 [3];
				print ("x= " + x);
				c3 = x - 48;
				print ("c3= " + c3);
			} else if (y == ch) {
				x = card3 [3];
				if (x == '1') {
					c3 = 9;
					print ("c3= " + c3);
				} else if (x == '2') {
					c3 = 10;
					print ("c3= " + c3);
				} else if (x == '3') {
					c3 = 11;
					print ("c3= " + c3);
				} else if (x == '4') {
					c3 = 12;
					print ("c3= " + c3);
				} else if (x == '5') {
					c3 = 13;
					print ("c3= " + c3);
				} else if (x == '6') {
					c3 = 14;
					print ("c3= " + c3);
				} else if (x == '7') {
					c3 = 15;
					print ("c3= " + c3);
				} else if (x == '8') {
					c3 = 16;
					print ("c3= " + c3);
				} else {

				}
			} else {
				c3 = 0;
			}
			count++;
		}
		if (id == "4") {
			boardCard4.SetActive (true);
			boardCard4.gameObject.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> (name);
			this.card4 = name;
			print ("card4= " + card4);
			y = card4 [1];
			if (z == 0) {
				z = card4 [1];
				x = card4 [3];
				print ("x= " + x);
				c4 = x - 48;
				print ("c4= " + c4);
			} else if (y == z) {
				x = card4 [3];
				print ("x= " + x);
				c4 = x - 48;
				print ("c4= " + c4);
			} else if (y == ch) {
				x = card4 [3];
				if (x == '1') {
					c4 = 9;
					print ("c4= " + c4);
				} else if (x == '2') {
					c4 = 10;
					print ("c4= " + c4);
				} else if (x == '3') {
					c4 = 11;
					print ("c4= " + c4);
				} else if (x == '4') {
					c4 = 12;
					print ("c4= " + c4);
				} else if (x == '5') {
					c4 = 13;
					print ("c4= " + c4);
				} else if (x == '6') {
					c4 = 14;
					print ("c4= " + c4);
				} else if (x == '7') {
					c4 = 15;
					print ("c4= " + c4);
				} else if (x == '8') {
					c4 = 16;
					print ("c4= " + c4);
				} else {

				}
			} else {
				c4 = 0;
			}
			count++;
		}
		// On the fourth card the trick is scored, then collect clears the board after a delay.
		if (count == 4) {

			OMIlogic ();
			StartCoroutine (collect ());
		}
	}
	[PunRPC]
	public void destroy_back(float x,float y,float z){
		if (PhotonNetwork.player.ID == 1) {
			GameObject[] backs = GameObject.FindGameObjectsWithTag ("back");
			for (int i=0; i<backs.Length; i++) {
				print ("runssssss!!!!!!!!!!!!!!!!!!!!!!!!!");
			
				if (backs [i].transform.position.x == x) {
					if (backs [i].transform.position.y == y) {
						if (backs [i].transform.position.z == -1.371f) {
							try{
							Destroy (backs [i]);

							// The client destroys its local copy, then asks every client to
							// destroy the networked object at the same position.
							photonView.RPC("des",PhotonTargets.AllBuffered,backs [i].transform.position.x,backs [i].transform.position.y,backs [i].transform.position.z);

							// Setting i past the end stops the loop after the first match.
							i = backs.Length;
							}catch{
								Debug.Log ("none");
							}
						}
					}
				}
			}
		}
		if (PhotonNetwork.player.ID == 2) {
			GameObject[] backs = GameObject.FindGameObjectsWithTag ("back");
			for (int i=0; i<backs.Length; i++) {
				print ("runssssss!!!!!!!!!!!!!!!!!!!!!!!!!");
				if (backs [i].transform.position.x == 1.319f) {
					if (backs [i].transform.position.y == y) {
						if (backs [i].transform.position.z == z) {
							try{
						Destroy (backs [i]);
						photonView.RPC("des",PhotonTargets.AllBuffered,backs [i].transform.position.x,backs [i].transform.position.y,backs [i].transform.position.z);

						i = backs.Length;
							}catch{
								Debug.Log ("none");
							}
						}
					}
				}
			}
		}
		// Seats 3 and 4 run the same search without a try/catch.
		if (PhotonNetwork.player.ID == 3) {
			GameObject[] backs = GameObject.FindGameObjectsWithTag ("back");
			for (int i=0; i<backs.Length; i++) {
				print ("runssssss!!!!!!!!!!!!!!!!!!!!!!!!!");
				if (backs [i].transform.position.x == x) {
					if (backs [i].transform.position.y == y) {
						if (backs [i].transform.position.z == 1.349f) {
							Destroy (backs [i]);
						photonView.RPC("des",PhotonTargets.AllBuffered,backs [i].transform.position.x,backs [i].transform.position.y,backs [i].transform.position.z);

						i = backs.Length;
						}
					}
				}
			}
		}
		if (PhotonNetwork.player.ID == 4) {
			GameObject[] backs = GameObject.FindGameObjectsWithTag ("back");
			for (int i=0; i<backs.Length; i++) {
				print ("runssssss!!!!!!!!!!!!!!!!!!!!!!!!!");
				if (backs [i].transform.position.x == -1.379f) {
					if (backs [i].transform.position.y == y) {
						if (backs [i].transform.position.z == z) {
							
						Destroy (backs [i]);
						photonView.RPC("des",PhotonTargets.AllBuffered,backs [i].transform.position.x,backs [i].transform.position.y,backs [i].transform.position.z);
						i = backs.Length;
						}
					}
				}
			}
		}
	}
	[PunRPC]
	public void des(float x,float y,float z){
		GameObject[] backs = GameObject.FindGameObjectsWithTag ("back");
		try{
			PhotonNetwork.Destroy (backs.First (back => back.transform.position.x == x && back.transform.position.y == y && back.transform.position.z == z));
		}catch{
			Debug.Log ("none");
		}
	}

	/// <summary>
	/// Waits four seconds of scaled time so the finished trick stays visible; a pause (timeScale 0)
	/// holds it. It then hides the board and resets the trick state.
	/// </summary>
	public IEnumerator collect(){
		yield return new WaitForSeconds (4f);
		boardCard1.gameObject.GetComponent<SpriteRenderer> ().sprite = null;
		boardCard2.gameObject.GetComponent<SpriteRenderer> ().sprite = null;
		boardCard3.gameObject.GetComponent<SpriteRenderer> ().sprite = null;
		boardCard4.gameObject.GetComponent<SpriteRenderer> ().sprite = null;
		boardCard1.SetActive (false);
		boardCard2.SetActive (false);
		boardCard3.SetActive (false);
		boardCard4.SetActive (false);
		count = 0;
		c1 = 0;
		c2 = 0;
		c3 = 0;
		c4 = 0;
		x = '\0';
		y = '\0';
		// Resetting z to '\0' is what makes scal treat the next card as a new lead.
		z = '\0';
		card1 =string.Empty;
		card2 = string.Empty;
		card3 = string.Empty;
		card4 = string.Empty;
	}

	/// <summary>
	/// Scores the trick just completed, then ends the round when it reaches 8 hands, and announces
	/// the match when a team reaches 10 KataGot.
	/// </summary>
	private void OMIlogic()
	{
		print (teamA_selectTrumps+" tema a trup kiwa");
		print (teamB_selectTrumps+" tema b trup kiwa");
		// True unless both teams already have 10 or more KataGot; the else-if branches at the end
		// run only in that case.
		if (teamA_KataGot <10 || teamB_KataGot <10) {
			int maxVal = 0;
		print ((teamA_Hand + teamB_Hand).ToString ());
			// Fewer than 8 hands so far, so this trick is scored as one hand.
			if (teamA_Hand + teamB_Hand < 8) {


				int[] arr = new int[4];
				arr [0] = c1;
				arr [1] = c2;
				arr [2] = c3;
				arr [3] = c4;
				// For example, c values {5, 0, 10, 7} give a maximum of 10 at seat 3.
				// change_player makes seat 3 lead the next trick, and team A gets the hand. On
				// ties, change_player takes the lowest seat, and the team test checks seats 1 and
				// 3 first.
				maxVal = arr.Max ();
				print ("maxVal is " + maxVal);
				// Every client runs OMIlogic, so each one sends this call; they all carry the same
				// values.
				photonView.RPC ("change_player", PhotonTargets.AllBuffered, maxVal, arr [0], arr [1], arr [2], arr [3]);
				if (maxVal == arr [0] || maxVal == arr [2]) {
					teamA_Hand++;
					print (teamA_Hand.ToString () + "team a");
					teamA_score_Hand.text = teamA_Hand.ToString ();
					if(Application.loadedLevelName == "Si_M_Game")
					{
						this.showingMessage.text="ta w; ~w~ lKavdhug ysñhs '";
						this.showingMessage2.text=" ";
					}else
					{
				showingMessage.text = "Team A got the hand";}
					print ("Team A got the hand");
					main_card = string.Empty;
					Message_Panel.gameObject.SetActive (true);
					// closePanel hides the message and clears the hand lists five seconds later.
					StartCoroutine (closePanel ());
				} else {
					teamB_Hand++;
					print (teamB_Hand.ToString () + "team b");
					teamB_score_Hand.text = teamB_Hand.ToString ();
						if(Application.loadedLevelName == "Si_M_Game")
					{
						this.showingMessage.text="ta w; ~wd~ lKavdhug ysñhs '";
						this.showingMessage2.text=" ";
					}else
					{
					showingMessage.text = "Team B got the hand";}
					print ("Team B got the hand");
					main_card = string.Empty;
					Message_Panel.gameObject.SetActive (true);
					StartCoroutine (closePanel ());
				}
				// A 4–4 round is checked before the 8-hand check. Resetting both hands to 0 here
				// keeps the 8-hand block from also running on this trick. seporu is set, so the
				// next round's winner gets 2.
				if (teamA_Hand == 4 && teamB_Hand == 4) {
					come = true;
					teamA_score_Hand.text = "0";
					teamB_score_Hand.text = "0";
					teamA_Hand = 0;
					teamB_Hand = 0;
					// The dealer moves to the next seat; 4 becomes 5 and wraps to 1.
					btn++;
					if (btn == 5) {
						btn = 1;
					}
					if(Application.loadedLevelName == "Si_M_Game")
					{
						this.showingMessage.text="ta w; fifmdarehs '";
						this.showingMessage2.text="ldgj;a leg ysñ fkdfõ '";
					}else
					{
					showingMessage.text = " Seporui..!! ";
					showingMessage2.text = " ";}
					print (" Seporui..!! ");
					deal_count = 0;
					change_items();
					// change_p gives the first turn of the new round to the seat after the new
					// dealer.
					photonView.RPC ("change_p", PhotonTargets.AllBuffered, btn);
					Message_Panel.gameObject.SetActive (true);
					seporu = true;
					StartCoroutine (closePanel ());


				}
				// Round over: a team with 5 or more hands wins it. 4–4 never reaches here because
				// of the reset above.
				if (teamA_Hand + teamB_Hand == 8) {
					///START win LOGIC
					come = true;
					if (teamA_Hand >= 5) {
						print ("win A");
						// All 8 hands: 4 points whatever the trump choice, and seporu is cleared.
						if (teamA_Hand == 8) {

							teamA_score_Hand.text = "0";
							teamB_score_Hand.text = "0";
							teamA_Hand = 0;
							teamB_Hand = 0;

							teamA_KataGot = teamA_KataGot + 4;
							teamB_KataHaving = teamB_KataHaving - 4;
							seporu = false;
							btn++;
							if (btn == 5) {
								btn = 1;
							}
							teamA_score_kata.text = teamA_KataGot.ToString ();
							if(Application.loadedLevelName == "Si_M_Game")
							{
								this.showingMessage.text="ta jgh lfmda;shla iu.ska ~w~ lKavdhu oskqï '";
								this.showingMessage2.text=" ~w~ lKavdhug leg 4 la ysñfõ'";
							}else
								showingMessage.text = " Team A win this round with the kapothi";
							print (" Team A win this round with the kapothi");
							Message_Panel.gameObject.SetActive (true);
							StartCoroutine (closePanel ());
							deal_count = 0;
							change_items();
							photonView.RPC ("change_p", PhotonTargets.AllBuffered, btn);
						} else {
							teamA_score_Hand.text = "0";
							teamB_score_Hand.text = "0";
							teamA_Hand = 0;
							teamB_Hand = 0;
							if(Application.loadedLevelName == "Si_M_Game")
							{
								this.showingMessage.text="ta jgh ~w~ lKavdhu oskqï '";
								this.showingMessage2.text=" ";
							}else{
							showingMessage.text = " Team A win this round ";}
							print (" Team A win this round ");
							Message_Panel.gameObject.SetActive (true);
							StartCoroutine (closePanel ());
							// who_select_trupm reads btn before it advances. Example: btn 2 and
							// team A wins 6–2 with seporu false. teamA_selectTrumps becomes true
							// and teamB_selectTrumps false, so A gets 1 point and btn becomes 3.
							who_select_trupm ();
							// Winning when the other team chose trumps, or after a 4–4 round,
							// earns 2 points; otherwise 1.
							if (seporu || teamB_selectTrumps) {
								teamA_KataGot = teamA_KataGot + 2;
								teamB_KataHaving = teamB_KataHaving - 2;
								btn++;
								if (btn == 5) {
									btn = 1;
								}
								teamA_score_kata.text = teamA_KataGot.ToString ();
								teamA_selectTrumps = false;
								seporu = false;
								deal_count = 0;
								change_items();
								photonView.RPC ("change_p", PhotonTargets.AllBuffered, btn);
							} else {
								teamA_KataGot = teamA_KataGot + 1;
								teamB_KataHaving = teamB_KataHaving - 1;
								btn++;
								if (btn == 5) {
									btn = 1;
								}
								teamA_score_kata.text = teamA_KataGot.ToString ();
								deal_count = 0;
								change_items();
								photonView.RPC ("change_p", PhotonTargets.AllBuffered, btn);
							}


						}

					} else if (teamB_Hand >= 5) {
						print ("win B");
						if (teamB_Hand == 8) {
							teamB_KataGot = teamB_KataGot + 4;
							teamA_KataHaving = teamA_KataHaving - 4;
							seporu = false;
							btn++;
							if (btn == 5) {
								btn = 1;
							}
							teamB_score_kata.text = teamB_KataGot.ToString ();
							if(Application.loadedLevelName == "Si_M_Game")
							{
								this.showingMessage.text="ta jgh lfmda;shla iu.ska ~wd~ lKavdhu oskqï '";
								this.showingMessage2.text=" ~wd~ lKavdhug leg 4 la ysñfõ'";
							}else
							showingMessage.text = " Team B win this round with the kapothi";
							teamA_Hand = 0;
							teamB_Hand = 0;
							teamA_score_Hand.text = "0";
							teamB_score_Hand.text = "0";
							print (" Team B win this round with the kapothi");
							Message_Panel.gameObject.SetActive (true);
							StartCoroutine (closePanel ());
							deal_count = 0;
							change_items();
							photonView.RPC ("change_p", PhotonTargets.AllBuffered, btn);
						} else {

							if(Application.loadedLevelName == "Si_M_Game")
							{
								this.showingMessage.text="ta jgh ~wd~ lKavdhu oskqï '";
								this.showingMessage2.text=string.Empty;
							}else
							showingMessage.text = " Team B win this round ";
							print (" Team B win this round ");
                            teamA_Hand = 0;
							teamB_Hand = 0;
							teamA_score_Hand.text = "0";
							teamB_score_Hand.text = "0";
							Message_Panel.gameObject.SetActive (true);
							StartCoroutine (closePanel ());
							who_select_trupm ();
							// Team B gets 2 when team A chose trumps or seporu is set.
							if (seporu || teamA_selectTrumps) {
								teamB_KataGot = teamB_KataGot + 2;
								teamA_KataHaving = teamA_KataHaving - 2;
								btn++;
								if (btn == 5) {
									btn = 1;
								}
								teamB_score_kata.text = teamB_KataGot.ToString ();
								teamB_selectTrumps = false;
								seporu = false;
								deal_count = 0;
								change_items();
								photonView.RPC ("change_p", PhotonTargets.AllBuffered, btn);
							} else {
								teamB_KataGot = teamB_KataGot + 1;
								btn++;
								if (btn == 5) {
									btn = 1;
								}
								teamA_KataHaving = teamA_KataHaving - 1;
								teamB_score_kata.text = teamB_KataGot.ToString ();
								deal_count = 0;
								change_items();
								photonView.RPC ("change_p", PhotonTargets.AllBuffered, btn);
							}

						}

					}
					///END win LOGIC
				}
			}
		// Checked after the round's points are added. A team at 10 or more gets the win text and
		// its two member labels, and team A is tested first.
		if (teamA_KataGot >= 10 ||teamB_KataGot >= 10) {
				if (teamA_KataGot >= 10) {
					print (" Team A won the match ");
					if(Application.loadedLevelName == "Si_M_Game")
					{
						this.win_team.text="~w~ lKavdhu ;r.h oskqï '";
					}else
					win_team.text = "Team A won the Game";
					win_names.text = teamA_1.text + " & " + teamA_2.text;
					StartCoroutine (win ());
				} else {

					print (" Team B won the match ");
					if(Application.loadedLevelName == "Si_M_Game")
					{
						this.win_team.text="~wd~ lKavdhu ;r.h oskqï '";
					}else
					win_team.text = "Team B won the Game";
					win_names.text = teamB_1.text + " & " + teamB_2.text;
					StartCoroutine (win ());
				}
			}
	} else if (teamA_KataGot >= 10) {
			print (" Team A won the match ");
			if(Application.loadedLevelName == "Si_M_Game")
			{
				this.win_team.text="~w~ lKavdhu ;r.h oskqï '";
			}else
			win_team.text = "Team A won the Game";
			win_names.text = teamA_1.text + " & " + teamA_2.text;
			StartCoroutine (win ());
		} else {

			print (" Team B won the match ");
			if(Application.loadedLevelName == "Si_M_Game")
			{
				this.win_team.text="~wd~ lKavdhu ;r.h oskqï '";
			}else
			win_team.text = "Team B won the Game";
			win_names.text = teamB_1.text + " & " + teamB_2.text;
			StartCoroutine (win ());
		}
	}
	/// <summary>
	/// Shows the first win panel for three seconds, then the second. refresh hides the second one
	/// again.
	/// </summary>
	public IEnumerator win(){
		first_win.SetActive (true);
		yield return new WaitForSeconds (3f);
		first_win.SetActive (false);
		sec_win.SetActive (true);
	}
	/// <summary>
	/// Runs after every scored hand. It locks the cursor and swaps the prompts, clears come after
	/// two seconds, and after three more clears the hand lists and main_card and hides the message
	/// panel. All waits use scaled time, so a pause stretches them.
	/// </summary>
	public IEnumerator closePanel()
	{
		Screen.lockCursor = true;
		this.player_text.gameObject.SetActive (false);
		this.player_text2.gameObject.SetActive (true);
		yield return new WaitForSeconds (2f);
		come = false;
		yield return new WaitForSeconds (3f);
		// The hand lists are rebuilt by the one_time sort on the next lead.
		p1_cards.Clear ();
		p2_cards.Clear ();
		p3_cards.Clear ();
		p4_cards.Clear ();
		Message_Panel.gameObject.SetActive (false);

		this.player_text.gameObject.SetActive (true);
		this.player_text2.gameObject.SetActive (true);
		main_card = string.Empty;
		Screen.lockCursor = false;
	}
	/// <summary>
	/// Checks the markers in order, so if several are active the last one (D) wins. With none
	/// active, tr_name keeps its previous value.
	/// </summary>
	public void na(){
		if (tr1.activeInHierarchy) {
			tr_name = "S";
			print ("1");
		}
		if (tr2.activeInHierarchy) {
			tr_name = "H";
			print ("1");
		}
		if (tr3.activeInHierarchy) {
			tr_name = "C";
			print ("1");
		}
		if (tr4.activeInHierarchy) {
			tr_name = "D";
			print ("1");
		}
	}
	/// <summary>
	/// Sets dealer_name from btn. Only the dealer's client shows the deal control and sends the
	/// deal prompt to everyone; the other clients hide it.
	/// </summary>
	private void change_items()
	{

		if (btn == 1) {
			this.dealer_name = p1_name;
		} else if (btn == 2) {
			this.dealer_name = p2_name;
		} else if (btn == 3) {
			this.dealer_name = p3_name;
		} else if (btn == 4) {
			this.dealer_name = p4_name;
		}

		if (PhotonNetwork.player.ID == btn) {
			deliver.SetActive (true);
			if(Application.loadedLevelName == "Si_M_Game")
			{
				photonView.RPC ("animation", PhotonTargets.AllBuffered, dealer_name," fnokak  ");
			}else
			photonView.RPC ("animation", PhotonTargets.AllBuffered, dealer_name," DEAL NOW");
		} else {
			deliver.SetActive (false);
		}
	}
	/// <summary>
	/// Called every frame while come is set. It hides the first object tagged "CARD" found;
	/// FindWithTag returns null when none is left, and the catch logs "NO THING". It also hides all
	/// four trump markers.
	/// </summary>
	public void change_trumps(){
		try{
		GameObject object1 = GameObject.FindWithTag ("CARD");
		object1.SetActive (false);
		}catch{
			Debug.Log ("NO THING");
		}
		tr1.SetActive (false);
		tr2.SetActive (false);
		tr3.SetActive (false);
		tr4.SetActive (false);
	}
	/// <summary>
	/// Dealer at seat 1 or 3 (team A) means team B chose trumps, and seat 2 or 4 means team A did.
	/// OMIlogic calls this before advancing btn.
	/// </summary>
	private void who_select_trupm()
	{
		if (btn == 1 || btn == 3) {
			teamB_selectTrumps = true;
			teamA_selectTrumps = false;
		} else {
			teamB_selectTrumps = false;
			teamA_selectTrumps = true;
		}
	}
	/// <summary>
	/// Clears come without waiting for closePanel, so change_trumps stops at once.
	/// </summary>
	public void stop(){
		come = false;
	}

	[PunRPC]
	public void change_player(int max, int a1, int a2, int a3, int a4){
		if (max == a1) {
			p1 = true;
			p2 = false;
			p3 = false;
			p4 = false;
			max_card = 1;
		} else if (max == a2) {
			p1 = false;
			p2 = true;
			p3 = false;
			p4 = false;
			max_card = 2;
		} else if (max == a3) {
			p1 = false;
			p2 = false;
			p3 = true;
			p4 = false;
			max_card = 3;
		} else if (max == a4) {
			p1 = false;
			p2 = false;
			p3 = false;
			p4 = true;
			max_card = 4;
		}
	}
	[PunRPC]
	public void change_value(int id){
		if (id == 1) {
			p1 = true;
			p2 = false;
			p3 = false;
			p4 = false;
		} else if (id == 2) {
			p1 = false;
			p2 = true;
			p3 = false;
			p4 = false;
		} else if (id == 3) {
			p1 = false;
			p2 = false;
			p3 = true;
			p4 = false;
		} else if (id == 4) {
			p1 = false;
			p2 = false;
			p3 = false;
			p4 = true;
		}
	}
	[PunRPC]
	public void c_name(string name,string o_name,int id){
		main_card = name;
		print ("main_card void"+main_card);
		if (id == 1) {
			p1_cards.Remove (o_name);
		}
		if (id == 2) {
			p2_cards.Remove (o_name);
		}
		if (id == 3) {
			p3_cards.Remove (o_name);
		}
		if (id == 4) {
			p4_cards.Remove (o_name);
		}
	}
	[PunRPC]
	public void remove(string name,int id){
		print ("remove void");
		if (id == 1) {
			p1_cards.Remove (name);
		}
		if (id == 2) {
			p2_cards.Remove (name);
		}
		if (id == 3) {
			p3_cards.Remove (name);
		}
		if (id == 4) {
			p4_cards.Remove (name);
		}
	}

	[PunRPC]
	public void cards_order (string name,int id)
	{
		if (id == 1) {
			p1_cards.Add (name);
		}
		if (id == 2) {
			p2_cards.Add (name);
		}
		if (id == 3) {
			p3_cards.Add (name);
		}
		if (id == 4) {
			p4_cards.Add (name);
		}
	}
	[PunRPC]
	public void animation (string pass_value,string pass_value2){
		player_text.text = pass_value;
		player_text2.text = pass_value2;
	}
	[PunRPC]
	public void change_p(int val){
		if (val == 1) {
			p1 = false;
			p2 = true;
			p3 = false;
			p4 = false;
			max_card = 2;
			print ("btn_1 if come...........");
		} else if (val == 2) {
			p1 = false;
			p2 = false;
			p3 = true;
			p4 = false;
			max_card = 3;
			print ("btn_2 if come...........");
		} else if (val == 3) {
			p1 = false;
			p2 = false;
			p3 = false;
			p4 = true;
			max_card = 4;
			print ("btn_3 if come...........");
		} else if (val == 4) {
			p1 = true;
			p2 = false;
			p3 = false;
			p4 = false;
			max_card = 1;
			print ("btn_4 if come...........");
		}
		print (p1+" p1");
		print (p2+" p2");
		print (p3+" p3");
		print (p4+" p4");

		player_text.gameObject.SetActive (false);
		this.player_text2.gameObject.SetActive (false);
	}
	[PunRPC]
	public void card_audio(bool run)
	{
		if (run) {
		}
	}

	[PunRPC]
	public void disabel(bool off){
		if (off) {
			waiting_others.SetActive (false);
		}
	}
	/// <summary>
	/// Dealer's button. The first seven presses (deal_count 0 to 6) clear all turn flags and repeat
	/// the deal prompt. The eighth press, with deal_count at 7, resets the count, clears the prompt
	/// and hands the first turn over through change_p. The increment after the branch then leaves
	/// deal_count at 1.
	/// </summary>
	public void click_btn(){
		if (deal_count < 7) {
			photonView.RPC ("txt_handel2",PhotonTargets.AllBuffered);
			if (btn == 1) {
				this.dealer_name = p1_name;
			} else if (btn == 2) {
				this.dealer_name = p2_name;
			} else if (btn == 3) {
				this.dealer_name = p3_name;
			} else if (btn == 4) {
				this.dealer_name = p4_name;
			}
			if(Application.loadedLevelName == "Si_M_Game")
			{
			photonView.RPC ("animation", PhotonTargets.AllBuffered, dealer_name," fnokak  ");
			}else
			photonView.RPC ("animation", PhotonTargets.AllBuffered, dealer_name," DEAL NOW");
		} else {
			deal_count = 0;
			photonView.RPC ("animation", PhotonTargets.AllBuffered, " "," ");
			photonView.RPC ("change_p", PhotonTargets.AllBuffered, btn);
		}
		deal_count++;
	}
	[PunRPC]
	public void txt_handel2(){
		p1 = false;
		p2 = false;
		p3 = false;
		p4 = false;
	}

	/// <summary>
	/// Sends a pause to all clients with the local seat's number and name.
	/// </summary>
	public void pause()
	{
		if (PhotonNetwork.player.ID == 1) {
			photonView.RPC ("GamePause", PhotonTargets.AllBuffered, true,1,p1_name);
		}
		if (PhotonNetwork.player.ID == 2) {
			photonView.RPC ("GamePause", PhotonTargets.AllBuffered, true,2,p2_name);
		}
		if (PhotonNetwork.player.ID == 3) {
			photonView.RPC ("GamePause", PhotonTargets.AllBuffered, true,3,p3_name);
		}
		if (PhotonNetwork.player.ID == 4) {
			photonView.RPC ("GamePause", PhotonTargets.AllBuffered, true,4,p4_name);
		}


	}
	/// <summary>
	/// Seat 0 matches no player, so every client shows the pause button again.
	/// </summary>
	public void reume(){
		photonView.RPC ("GamePause", PhotonTargets.AllBuffered, false,0,"none");
	}



	[PunRPC]
	public void GamePause(bool P_pause,int pID,string name)
	{
		if (P_pause) {
			
			this.pausePanel.SetActive (true);
			this.chat_btn.SetActive (false);
			chat.GetComponent<Animator> ().enabled = false;
			if(pID==1)
			{
				pausePname.text=name;
			}
			if(pID==2)
			{
				pausePname.text=name;
			}
			if(pID==3)
			{
				pausePname.text=name;
			}
			if(pID==4)
			{
				pausePname.text=name;
			}
			Time.timeScale = 0;
		} else {
			
			this.pausePanel.SetActive (false);
			this.chat_btn.SetActive (true);
			this.chat.transform.localPosition = start_pos;
			chat.GetComponent<Animator> ().enabled = true;
			Time.timeScale = 1;
		}

		// Only the client that paused sees the resume button while the panel is open; every other
		// client sees the pause button.
		if (PhotonNetwork.player.ID == pID) {
			if(pausePanel.activeInHierarchy)
			{
				this.resumBtn.SetActive(true);
				this.pauseBtn.SetActive(false);
			}else
			{
				this.resumBtn.SetActive(false);
				this.pauseBtn.SetActive(true);

			}
		} else {
			this.resumBtn.SetActive(false);
			this.pauseBtn.SetActive(true);
		}
	}

	/// <summary>
	/// Resets the scores, flags and labels for a new match and hides the final win panel. btn, the
	/// turn flags and the hand lists keep their current values.
	/// </summary>
	public void refresh(){
		teamA_Hand = 0;
		teamB_Hand = 0;
		teamA_KataGot = 0;
		teamA_KataHaving = 10;
		teamB_KataGot = 0;
		teamB_KataHaving = 10;
		teamA_selectTrumps = false;
		teamB_selectTrumps = false;
		seporu = false;
		teamA_score_kata.text = "0";
		teamA_score_Hand.text = "0";
		teamB_score_kata.text = "0";
		teamB_score_Hand.text = "0";
		sec_win.SetActive (false);
	}
}
