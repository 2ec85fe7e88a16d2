/*
 * Runs a four-seat, 32-card trick-taking round where one player plays by touch against three
 * computer seats. Start fills and shuffles the deck, and slot k of m_Card_Pack_ID is shown by
 * Player_Cards[k], with seat s owning slots s*8 to s*8+7 and seat 0 being the touch player.
 * Dealing is split into two coroutines around the trump choice, and m_isDistributing blocks input
 * throughout. A tap plays a seat-0 card and starts Flow, which lets computer seats play through
 * AI_Card_Picker until m_Card_Desk holds four cards; NextHand then clears the trick and picks a
 * random leader, for eight tricks.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;

#pragma warning disable 0219
public class Single_Player : MonoBehaviour {

	#region Veriables

	/// <summary>
	/// Indexed by slot, holds the card id dealt there; id/8 is the suit and id%8 the rank, and a
	/// played slot is set to -1.
	/// </summary>
	public List<int> m_Card_Pack_ID;
	/// <summary>
	/// Indexed by card id (0 to 31), not by slot.
	/// </summary>
	public List<Sprite> Card_Pack_Img;
	/// <summary>
	/// Indexed by slot, so it needs 32 renderers.
	/// </summary>
	public List<SpriteRenderer> Player_Cards;
	/// <summary>
	/// Card ids of the current trick in play order; index 0 is the led card that followers answer.
	/// </summary>
	List<int> m_Card_Desk;
	/// <summary>
	/// Shows cards played from slots 24 to 31.
	/// </summary>
	public SpriteRenderer boardCard1;
	/// <summary>
	/// Shows the seat-0 card picked by touch.
	/// </summary>
	public SpriteRenderer boardCard2;
	/// <summary>
	/// Shows cards played from slots 8 to 15.
	/// </summary>
	public SpriteRenderer boardCard3; // front of enemy
	/// <summary>
	/// Shows cards played from slots 16 to 23.
	/// </summary>
	public SpriteRenderer boardCard4; // front of enemy
	public Sprite Card_Back;
	public Camera cam;
	RaycastHit m_hit;
	/// <summary>
	/// Blocks Touch_And_Pick while true: during both dealing coroutines and while Flow plays
	/// computer seats.
	/// </summary>
	bool m_isDistributing;
	/// <summary>
	/// -1 until Select_Trump runs; it is compared with id/8, so only 0 to 3 mark a suit as trump.
	/// </summary>
	int m_Trump;
	/// <summary>
	/// Eight deck pieces, hidden one per batch of four dealt cards, in deal order.
	/// </summary>
	public GameObject[] pack;
	public GameObject trumsPanel;
	/// <summary>
	/// Counts finished tricks; NextHand stops starting play at eight, when every slot is spent.
	/// </summary>
	int m_cardCount;

	#endregion

	// Use this for initialization
	void Start () {

		m_isDistributing = true;
		m_Trump = -1;
		m_Card_Pack_ID = new List<int> ();
		m_Card_Desk = new List<int> ();
		m_cardCount = 0;

		// 32 ids make four suits of eight.
		for (int i = 0; i < 32; i++) {
			m_Card_Pack_ID.Add (i);
		}

		// The shuffle happens once; after it, each slot keeps its card until played.
		Shffle ();
		StartCoroutine (DistributeAnimatin ());
	}
	
	// Update is called once per frame
	void Update () {
		Touch_And_Pick ();
	}

	void Shffle() {
		int counter = m_Card_Pack_ID.Count;
		for (int i = 0; i < counter; i++) {
			// Fisher-Yates: picks a slot in [i, counter-1]; the int range leaves out its maximum.
			int position = Random.Range (i, counter);
			int temp_Card_id = m_Card_Pack_ID [i];
			m_Card_Pack_ID [i] = m_Card_Pack_ID [position];
			m_Card_Pack_ID [position] = temp_Card_id;
		}
	}

	/// <summary>
	/// Meant to run after DistributeAnimatin shows trumsPanel; it fixes the trump before the
	/// remaining 28 slots are dealt.
	/// </summary>
	public void Select_Trump(int trump) {
		m_Trump = trump;
		StartCoroutine (DistributeAnimatin2 ());
		trumsPanel.SetActive (false);
	}

	/// <summary>
	/// Shows seat 0's first four cards face up, then opens trumsPanel, so the trump is chosen on
	/// those four cards only.
	/// </summary>
	IEnumerator DistributeAnimatin() {

		for (int i = 0; i < 4; i++) {
			Player_Cards [i].sprite = Card_Pack_Img [m_Card_Pack_ID [i]];
			pack [0].SetActive (false);
		}

		yield return new WaitForSeconds (0.1f);

		trumsPanel.SetActive (true);

	}

	/// <summary>
	/// Deals the rest in batches of four, 0.5 s apart: seats 1, 2, 3, then seat 0's slots 4 to 7
	/// face up, then seats 1, 2, 3 again. Only seat 0's faces are shown, and input opens only at
	/// the end.
	/// </summary>
	IEnumerator DistributeAnimatin2() {

		yield return new WaitForSeconds (0.5f);

		for (int i = 8; i < 12; i++) {
			Player_Cards [i].sprite = Card_Back;
			pack [1].SetActive (false);
		}

		yield return new WaitForSeconds (0.5f);

		for (int i = 16; i < 20; i++) {
			Player_Cards [i].sprite = Card_Back;
			pack [2].SetActive (false);
		}

		yield return new WaitForSeconds (0.5f);

		for (int i = 24; i < 28; i++) {
			Player_Cards [i].sprite = Card_Back;
			pack [3].SetActive (false);
		}

		yield return new WaitForSeconds (0.5f);

		for (int i = 4; i < 8; i++) {
			Player_Cards [i].sprite = Card_Pack_Img [m_Card_Pack_ID [i]];
			pack [4].SetActive (false);
		}

		yield return new WaitForSeconds (0.5f);

		for (int i = 12; i < 16; i++) {
			Player_Cards [i].sprite = Card_Back;
			pack [5].SetActive (false);
		}

		yield return new WaitForSeconds (0.5f);

		for (int i = 20; i < 24; i++) {
			Player_Cards [i].sprite = Card_Back;
			pack [6].SetActive (false);
		}

		yield return new WaitForSeconds (0.5f);

		for (int i = 28; i < 32; i++) {
			Player_Cards [i].sprite = Card_Back;
			pack [7].SetActive (false);
		}

		m_isDistributing = false;

	}

	#region Card_Interaction
	/// <summary>
	/// Acts only while the mouse button is held and input is open; setting m_isDistributing right
	/// after a hit keeps a held button from playing twice.
	/// </summary>
	void Touch_And_Pick() {
		if (m_isDistributing) {
			return;
		}

		if (Input.GetMouseButton (0)) {
			Ray ray = cam.ScreenPointToRay (Input.mousePosition);

			// Hits farther than 2 units from the camera are ignored.
			if (Physics.Raycast (ray, out m_hit, 2)) {
				Debug.DrawLine (ray.origin, m_hit.point, Color.red);
				GameObject gameobj = m_hit.transform.gameObject;
				int Card_Possition_ID = 0;

				// Tags CARD 1 to CARD 8 map to slots 0 to 7, and each branch does the same steps
				// for its slot.
				if (gameobj.gameObject.tag == "CARD 1") {
					Card_Possition_ID = 0;
					boardCard2.sprite = Card_Pack_Img [m_Card_Pack_ID [Card_Possition_ID]];
					m_Card_Desk.Add (m_Card_Pack_ID [Card_Possition_ID]);
					m_Card_Pack_ID [Card_Possition_ID] = -1;
					gameobj.SetActive (false);
					m_isDistributing = true;
					// Flow always resumes at seat 1, whether seat 0 led or followed; the desk
					// count decides when the trick ends.
					StartCoroutine (Flow (1));

				} else if (gameobj.gameObject.tag == "CARD 2") {
					Card_Possition_ID = 1;
					boardCard2.sprite = Card_Pack_Img [m_Card_Pack_ID [Card_Possition_ID]];
					m_Card_Desk.Add (m_Card_Pack_ID [Card_Possition_ID]);
					m_Card_Pack_ID [Card_Possition_ID] = -1;
					gameobj.SetActive (false);
					m_isDistributing = true;
					StartCoroutine (Flow (1));
				} else if (gameobj.gameObject.tag == "CARD 3") {
					Card_Possition_ID = 2;

					boardCard2.sprite = Card_Pack_Img [m_Card_Pack_ID [Card_Possition_ID]];
					m_Card_Desk.Add (m_Card_Pack_ID [Card_Possition_ID]);
					m_Card_Pack_ID [Card_Possition_ID] = -1;
					gameobj.SetActive (false);
					m_isDistributing = true;
					StartCoroutine (Flow (1));
				} else if (gameobj.gameObject.tag == "CARD 4") {
					Card_Possition_ID = 3;
					boardCard2.sprite = Card_Pack_Img [m_Card_Pack_ID [Card_Possition_ID]];
					m_Card_Desk.Add (m_Card_Pack_ID [Card_Possition_ID]);
					m_Card_Pack_ID [Card_Possition_ID] = -1;
					gameobj.SetActive (false);
					m_isDistributing = true;
					StartCoroutine (Flow (1));
				} else if (gameobj.gameObject.tag == "CARD 5") {
					Card_Possition_ID = 4;
					boardCard2.sprite = Card_Pack_Img [m_Card_Pack_ID [Card_Possition_ID]];
					m_Card_Desk.Add (m_Card_Pack_ID [Card_Possition_ID]);
					m_Card_Pack_ID [Card_Possition_ID] = -1;
					gameobj.SetActive (false);
					m_isDistributing = true;
					StartCoroutine (Flow (1));
				} else if (gameobj.gameObject.tag == "CARD 6") {
					Card_Possition_ID = 5;
					boardCard2.sprite = Card_Pack_Img [m_Card_Pack_ID [Card_Possition_ID]];
					m_Card_Desk.Add (m_Card_Pack_ID [Card_Possition_ID]);
					m_Card_Pack_ID [Card_Possition_ID] = -1;
					gameobj.SetActive (false);
					m_isDistributing = true;
					StartCoroutine (Flow (1));
				} else if (gameobj.gameObject.tag == "CARD 7") {
					Card_Possition_ID = 6;
					boardCard2.sprite = Card_Pack_Img [m_Card_Pack_ID [Card_Possition_ID]];
					m_Card_Desk.Add (m_Card_Pack_ID [Card_Possition_ID]);
					m_Card_Pack_ID [Card_Possition_ID] = -1;
					gameobj.SetActive (false);
					m_isDistributing = true;
					StartCoroutine (Flow (1));
				} else if (gameobj.gameObject.tag == "CARD 8") {
					Card_Possition_ID = 7;
					boardCard2.sprite = Card_Pack_Img [m_Card_Pack_ID [Card_Possition_ID]];
					m_Card_Desk.Add (m_Card_Pack_ID [Card_Possition_ID]);
					m_Card_Pack_ID [Card_Possition_ID] = -1;
					gameobj.SetActive (false);
					m_isDistributing = true;
					StartCoroutine (Flow (1));
				}
			}
		}
	}

	/// <summary>
	/// Plays a slot's card: shows it on the board renderer for its slot range, records it on the
	/// desk, marks the slot -1 and hides its renderer. Slots below 8 also fall in the first branch,
	/// though only seats 1 to 3 call it.
	/// </summary>
	void Pick_From_ID(int Card_Possition_ID) {

		if (Card_Possition_ID < 16) {
			boardCard3.sprite = Card_Pack_Img [m_Card_Pack_ID [Card_Possition_ID]];
			m_Card_Desk.Add (m_Card_Pack_ID [Card_Possition_ID]);
			// -1 marks a slot as played, and GetHandVals skips such slots.
			m_Card_Pack_ID [Card_Possition_ID] = -1;
			Player_Cards [Card_Possition_ID].gameObject.SetActive (false);
		} else if  (Card_Possition_ID < 24) {
			boardCard4.sprite = Card_Pack_Img [m_Card_Pack_ID [Card_Possition_ID]];
			m_Card_Desk.Add (m_Card_Pack_ID [Card_Possition_ID]);
			m_Card_Pack_ID [Card_Possition_ID] = -1;
			Player_Cards [Card_Possition_ID].gameObject.SetActive (false);
		} else if (Card_Possition_ID < 32) {
			boardCard1.sprite = Card_Pack_Img [m_Card_Pack_ID [Card_Possition_ID]];
			m_Card_Desk.Add (m_Card_Pack_ID [Card_Possition_ID]);
			m_Card_Pack_ID [Card_Possition_ID] = -1;
			Player_Cards [Card_Possition_ID].gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Plays seats from playerID up to 3, two seconds apart, stopping early once the trick has four
	/// cards. Example: seat 2 leads after NextHand, seats 2 and 3 play, the desk holds 2 and input
	/// reopens; seat 0's tap makes 3 and Flow(1) adds the fourth.
	/// </summary>
	IEnumerator Flow(int playerID) {

		while (playerID < 4 && m_Card_Desk.Count < 4) {
			yield return new WaitForSeconds (2f);

			// Each seat owns eight consecutive slots of m_Card_Pack_ID (seat s uses s*8 .. s*8+7),
			// and AI_Card_Picker chooses one of them by the lead or follow rules.
			AI_Card_Picker (playerID);

			Debug.Log ("DropCard...." + playerID + "............" + m_Card_Desk.Count);
			playerID++;
			if (playerID == 4) {
				break;
			}
		}

		Debug.Log ("DropCard Finished...." +m_Card_Desk.Count);
		// A full trick moves on; otherwise seat 0 still has to play, so input reopens.
		if (m_Card_Desk.Count == 4) {
			NextHand ();
		} else {
			m_isDistributing = false;
		}

	}

	/// <summary>
	/// Starts the next trick with a random leader from 0 to 3 (the int range leaves out 4); leader
	/// 0 just reopens input. After the eighth trick nothing starts and m_isDistributing stays true.
	/// </summary>
	void NextHand() {
		m_cardCount++;
		m_Card_Desk.Clear ();
		print ("NextHand -> m_cardCount " + m_cardCount);
		if (m_cardCount < 8) {
			int ID = Random.Range (0, 4);
			print (ID);
			if (ID == 0) {
				m_isDistributing = false;
			} else {
				StartCoroutine (Flow (ID));
			}
		}
	}

	/// <summary>
	/// An empty desk means this seat leads; otherwise it follows the first card played.
	/// </summary>
	void AI_Card_Picker(int playerID) {
		int Count = m_Card_Desk.Count;

		if (Count == 0) {
			Pick_From_ID (GetHandVals (playerID));
		} else {
			Pick_From_ID (GetHandVals (playerID, m_Card_Desk [0]));
		}
	}

	/// <summary>
	/// True for rank 7 in each suit: ids 7, 15, 23 and 31.
	/// </summary>
	bool IsA(int CardID) {
		if (CardID%8 == 7)
			return true;
		return false;
	}

	bool IsTrump(int CardID) {
		if (m_Trump == (CardID / 8))
			return true;
		return false;
	}

	/// <summary>
	/// Lead choice: an A (the last in slot order, trump or not), else the lowest non-trump id, else
	/// the lowest trump id; -1 if all eight slots are played. Example with trump 1 and cards 3 and
	/// 10: 10 is trump, so 3's slot is returned.
	/// </summary>
	int GetHandVals(int PlayerID) {
		int start = PlayerID * 8;
		int idNotA = -1;
		int idTrump = -1;
		int pack;
		int notA = 100;
		int _Trump = 100;
		int idA = -1;
		for (int i = 0; i < 8; i++) {
			pack = m_Card_Pack_ID [start + i];
			if (pack < 0) {
				continue;
			}
			if (IsA (pack)) {
				idA = start + i;
			}

			if (IsTrump (pack)) {
				if (pack < _Trump) {
					_Trump = pack;
					idTrump = start + i;
				}
			} else if (pack > -1 && pack < notA) {
				notA = pack;
				idNotA = start + i;
			}
		}
		pack = -1;
		if (idA > -1) {
			pack = idA;
		} else if (idNotA > -1) {
			pack = idNotA;
		} else if (idTrump > -1) {
			pack = idTrump;
		}

		return pack;
	}

	bool IsSameType(int i, int j) {
		if (i / 8 == j / 8)
			return true;
		return false;
	}

	/// <summary>
	/// Follow choice against the led card: in its suit, an A, then the lowest higher id, then the
	/// lowest lower id; with none of its suit, the lowest trump, then the off-suit card of lowest
	/// rank. Example: led 10, hand 9, 12, 20 with trump 2 picks 12; without 12 it picks 9.
	/// </summary>
	int GetHandVals(int PlayerID, int otherCardID) {
		int start = PlayerID * 8;
		int pack;
		int ID_Greater_isA = -1;
		int ID_Greater_notA = -1;
		int ID_aid = -1;
		int ID_Trum = -1;
		int ID_notA = -1;
		int Greater_isA = 100;
		int Greater_notA = 100;
		int aid = 100;
		int _Trum = 100;
		int notA = 100;
		for (int i = 0; i < 8; i++) {
			pack = m_Card_Pack_ID [start + i];
			// A played slot holds -1 and is never chosen.
			if (pack < 0) {
				continue;
			}
			if (IsSameType (pack, otherCardID)) {
				if (IsA (pack)) { // for few big A
					ID_Greater_isA = start + i;
				}

				if ((pack > otherCardID) && (pack < Greater_notA)) {
					Greater_notA = pack;
					ID_Greater_notA = start + i;
				}

				if ((pack < otherCardID) && (pack < aid)) {
					aid = pack;
					ID_aid = start + i;
				}
			} else {

				if (IsTrump (pack) && pack < _Trum) {
					_Trum = pack;
					ID_Trum = start + i;
				}

				// Compares rank only, so trumps count here too.
				if ((pack % 8) < notA ) {
					notA = pack % 8;
					ID_notA = start + i;
				}
			}
		}
		pack = -1;
		if (ID_Greater_isA > -1) {
			pack = ID_Greater_isA;
		} else if (ID_Greater_notA > -1) {
			pack = ID_Greater_notA;
		} else if (ID_aid > -1) {
			pack = ID_aid;
		} else if (ID_Trum > -1) {
			pack = ID_Trum;
		} else if (ID_notA > -1) {
			pack = ID_notA;
		}

		return pack;
	}
		
	/// <summary>
	/// Same follow ranking as GetHandVals(int, int), but it reads every slot without checking for
	/// -1.
	/// </summary>
	int GetHandVals2(int PlayerID, int otherCardID) {
		int start = PlayerID * 8;
		int pack;
	
		int ID_Greater_isA = -1;
		int ID_Greater_notA = -1;
		int ID_aid = -1;
		int ID_Trum = -1;
		int ID_notA = -1;

		int Greater_isA = 100;
		int Greater_notA = 100;
		int aid = 100;
		int _Trum = 100;
		int notA = 100;

		for (int i = 0; i < 8; i++) {
			pack = m_Card_Pack_ID [start + i];
			if (IsSameType (pack, otherCardID)) {
				if (IsA (pack)) { // for few big A
					ID_Greater_isA = start + i;
				}

				if ((pack > otherCardID) && (pack < Greater_notA)) {
					Greater_notA = pack;
					ID_Greater_notA = start + i;
				}

				if ((pack < otherCardID) && (pack < aid)) {
					aid = pack;
					ID_aid = start + i;
				}
			} else {

				if (IsTrump (pack) && pack < _Trum) {
					_Trum = pack;
					ID_Trum = start + i;
				}

				if ((pack % 8) < notA ) {
					notA = pack % 8;
					ID_notA = start + i;
				}
			}
		}
		pack = -1;
		if (ID_Greater_isA > -1) {
			pack = ID_Greater_isA;
		} else if (ID_Greater_notA > -1) {
			pack = ID_Greater_notA;
		} else if (ID_aid > -1) {
			pack = ID_aid;
		} else if (ID_Trum > -1) {
			pack = ID_Trum;
		} else if (ID_notA > -1) {
			pack = ID_notA;
		}

		return pack;
	}
	#endregion
}
