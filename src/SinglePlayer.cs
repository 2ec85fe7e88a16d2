/*
 * Runs a four-seat trick-taking card game with a trump suit, where seat 2 is played by the user
 * and seats 3, 4 and 1 by code. Shuffle deals eight cards to each seat and builds per-suit card
 * lists with matching sorted rank lists, and card_display shows them once selectionn has set the
 * trump suit. Within a trick play goes 2 → 3 → 4 → 1: Update takes the user's card, player_Logic
 * picks a computer card, and selectedCardDely shows each card after a pause and hands on the turn.
 * Scores in update_value drive chance()'s team flags, and the top score decides who leads next.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
/// <summary>
/// All game state sits in public fields shared by every method. Much of the computer logic works
/// through fields that refer to a seat's lists rather than copy them, so a Remove through
/// temp_other_1, temp_int or temp_trumps changes that seat's own list. The methods keep each suit
/// card list, such as P3S, and its rank list, such as PS3, holding the same cards in the same
/// ascending order. They also keep each suit pack listing only ranks that no seat has played yet.
/// </summary>
public class SinglePlayer : MonoBehaviour {
    /// <summary>
    /// The whole deck. Shuffle permutes it in place, and that order then decides both the deal and
    /// which table slots card_display fills, because both read the same indices 0 to 31. Each
    /// entry's name is also used as a Resources path when its copy is created, so every deck object
    /// needs an asset of the same name there.
    /// </summary>
    public GameObject[] card_pack;
    /// <summary>
    /// The eight card objects dealt to each seat, filled by Shuffle in deck order. Only p2_cards is
    /// read afterwards: Update looks up the user's clicked card in it by name and removes that
    /// entry, so its count drops by one for each card the user plays.
    /// </summary>
    public List<GameObject> p1_cards;
    public List<GameObject> p2_cards;
    public List<GameObject> p3_cards;
    public List<GameObject> p4_cards;
    /// <summary>
    /// Per-seat, per-suit card objects. After Shuffle each list is sorted by rank ascending and
    /// lines up index by index with its rank list (P1H with PH1, P3S with PS3 and so on). That
    /// alignment is what lets RemoveAt(0) on a card list drop the same card as the lowest rank, and
    /// lets an index found in a rank list be used on the card list.
    /// </summary>
    public List<GameObject> P1H;
    public List<GameObject> P1S;
    public List<GameObject> P1C;
    public List<GameObject> P1D;
    public List<GameObject> P2H;
    public List<GameObject> P2S;
    public List<GameObject> P2C;
    public List<GameObject> P2D;
    public List<GameObject> P3H;
    public List<GameObject> P3S;
    public List<GameObject> P3C;
    public List<GameObject> P3D;
    public List<GameObject> P4H;
    public List<GameObject> P4S;
    public List<GameObject> P4C;
    public List<GameObject> P4D;
    /// <summary>
    /// card_display deals each four-card block only while the matching field among A to H still
    /// equals the value it is tested against there (0, 10, 20 and so on up to 70). With the values
    /// set here every block is dealt.
    /// </summary>
    public int A;
    public int B = 10;
    public int C = 20;
    public int D = 30;
    public int E = 40;
    public int F = 50;
    public int G = 60;
    public int H = 70;
    /// <summary>
    /// Deal counter for Shuffle. It counts 0 to 15 over the first sixteen deck cards, each run of
    /// four choosing one seat, and is set back to 0 at deck index 16 so the second sixteen cards go
    /// to the seats in the same order.
    /// </summary>
    public int change;
    /// <summary>
    /// Number of the seat that leads the next trick, 1 to 4. It starts at 2 so the user leads
    /// first. selectedCardDely sets it to 0 as soon as a card is being played, and sets it to the
    /// winner's number when a trick ends, so only the winner's code takes a lead branch.
    /// </summary>
    public int max_card;
    /// <summary>
    /// Cards on the table in the current trick, 0 to 4. Each play adds one before the test against
    /// 4, so the fourth card ends the trick and the count returns to 0 in selectedCardDely.
    /// </summary>
    public int player_count;
    /// <summary>
    /// Rank lists per seat and suit, such as PS3 for seat 3's spades. Shuffle sorts them ascending,
    /// so [0] is the lowest rank held and [Count - 1] the highest. The computer logic reads these
    /// lists, not the card objects, to choose a card, and tests the last entry against 8 and 7.
    /// </summary>
    public List<int> PH1, PS1, PC1, PD1;
    public List<int> PH2, PS2, PC2, PD2;
    public List<int> PH3, PS3, PC3, PD3;
    public List<int> PH4, PS4, PC4, PD4;
    /// <summary>
    /// Ranks of each suit that no seat has played yet, the holder's own cards included. Shuffle
    /// fills them from the whole deck, and each play removes one rank. The computer seats search
    /// them to tell whether the 8 of a suit is still in someone's hand.
    /// </summary>
    public List<int> heart_pack, spades_pack, clubs_pack, diamond_pack;
    /// <summary>
    /// Eight objects that card_display destroys one at a time, pack[k] right after the k-th block
    /// of four cards has been placed.
    /// </summary>
    public GameObject[] pack;
    /// <summary>
    /// Table positions for dealt cards: card_1 to card_8 take seat 2's cards, card_21 to card_28
    /// seat 3's, card_31 to card_38 seat 4's and card_41 to card_48 seat 1's. card_display copies
    /// both position and rotation from each one.
    /// </summary>
    public Transform card_1, card_2, card_3, card_4;
    public Transform card_5, card_6, card_7, card_8;
    public Transform card_21, card_22, card_23, card_24;
    public Transform card_25, card_26, card_27, card_28;
    public Transform card_31, card_32, card_33, card_34;
    public Transform card_35, card_36, card_37, card_38;
    public Transform card_41, card_42, card_43, card_44;
    public Transform card_45, card_46, card_47, card_48;
    /// <summary>
    /// True until a trump suit is chosen. While it is true card_display deals only seat 2's first
    /// four cards; selectionn clears it and card_display then deals the remaining 28.
    /// </summary>
    public bool selection;
    /// <summary>
    /// Whose turn it is. Change_Player sets one flag and clears the other three. Update reacts only
    /// to p2_now, and player_AI dispatches on the flags for the computer seats.
    /// </summary>
    public bool p1_now, p2_now, p3_now, p4_now;
    /// <summary>
    /// Which team holds the top score in the current trick: team A is seats 1 and 3
    /// (update_value[0] and [2]), team B is seats 2 and 4. Start and chance() are the only writers
    /// and set the two to opposite values, and player_Logic reads them to decide whether a seat
    /// tries to win or plays low.
    /// </summary>
    public bool teamA_chance, teamB_chance;
    /// <summary>
    /// Trump suit letter, 'H', 'S', 'C' or 'D', set by selectionn. A trump scores its rank plus 10,
    /// so with single-digit ranks any trump outscores any card of another suit; for example a trump
    /// 2 scores 12 against a led 8 scoring 8.
    /// </summary>
    public char trmps;
    public GameObject trumpsPanel;
    string n_name = string.Empty;
     /// <summary>
     /// Score of each seat's card in the current trick, index k for seat k + 1: the rank for the
     /// led suit, rank + 10 for a trump, 0 for a discard. The highest entry wins the trick. Start
     /// and the end of each trick set all four to 0.
     /// </summary>
     public  List<int> update_value = new List<int>(4);
    bool one_time = true;
    /// <summary>
    /// Camera whose ScreenPointToRay turns the mouse or touch position into the ray Update casts.
    /// </summary>
    public Camera cam1;
    /// <summary>
    /// Result of the latest raycast in Update; its transform gives the card object that was hit.
    /// </summary>
    RaycastHit hit;
    /// <summary>
    /// Table slots, one per seat by number, whose sprite shows the card that seat played in the
    /// current trick. All four sprites are set to null when the trick ends.
    /// </summary>
    public GameObject boardCard1;
    public GameObject boardCard2;
    public GameObject boardCard3;
    public GameObject boardCard4;
    /// <summary>
    /// Name of the card that led the trick, such as "CH_6". It is set by whichever seat leads and
    /// emptied when the trick ends.
    /// </summary>
    public string main_card;
    /// <summary>
    /// Suit letter and rank digit of the lead card, taken from characters 1 and 3 of its name, so
    /// "CH_6" gives "H6". Followers read [0] as the led suit. Between tricks it is " ", whose first
    /// character matches no suit letter.
    /// </summary>
    public string main_card_type;
    public string using_card;
    /// <summary>
    /// Led suit letter as a string. It is set when a following computer seat holds that suit, and
    /// is used to build the name of the card it plays and to test whether the led suit is trumps.
    /// </summary>
    public string main_char;
    /// <summary>
    /// Name of the card a computer seat has chosen, built as "C" + suit + "_" + rank, for example
    /// "CD_3". selectedCardDely reads it after its pause to load the sprite and to remove the card
    /// from the seat's lists.
    /// </summary>
    public string selected_card;
    public List<GameObject> sort_b;
    /// <summary>
    /// While a computer seat follows and holds the led suit, temp refers to that seat's card list
    /// for the suit and temp_int to its rank list. Removals through them therefore change the
    /// seat's own lists.
    /// </summary>
    public List<GameObject> temp = new List<GameObject>();
    public List<int> temp_int = new List<int>();
    /// <summary>
    /// Refers to the pack list of the led suit while a seat follows; seat 3 also points it at the
    /// trump pack at the start of its turn.
    /// </summary>
    public List<int> temp_int_main = new List<int>();
    /// <summary>
    /// References to the acting seat's rank list for trumps and for the other three suits, set at
    /// the start of player_Logic. The order of temp_other_1 to temp_other_3 depends on the trump
    /// suit and matches the letters in other_1 to other_3.
    /// </summary>
    public List<int> temp_trumps = new List<int>();
    public List<int> temp_other_1 = new List<int>();
    public List<int> temp_other_2 = new List<int>();
    public List<int> temp_other_3 = new List<int>();
    /// <summary>
    /// The user's played card object, found in p2_cards by name and then removed from seat 2's list
    /// for its suit.
    /// </summary>
    GameObject original;
 
    /// <summary>
    /// Sets up the first trick. Seat 2, the user, has the turn and leads (max_card = 2), no card is
    /// on the table and team A is marked ahead. The deck is shuffled and dealt before card_display
    /// starts, because card_display reads card_pack in its dealt order.
    /// </summary>
    void Start()
    {
        p1_now = false;
        p2_now = true;
        p3_now = false;
        p4_now = false;
        // These indexed writes need update_value to hold four entries already; the constructor
        // argument 4 only reserves capacity.
        update_value[0] = 0;
        update_value[1] = 0;
        update_value[2] = 0;
        update_value[3] = 0;
        teamA_chance = true;
        teamB_chance = false;
        max_card = 2;
        player_count = 0;
        selection = true;
        Shuffle();
        // card_display shows seat 2's first four cards after half a second, while delay opens the
        // trump panel after one second. Both start in the same frame, so the user sees those cards
        // before choosing trumps.
        StartCoroutine(card_display());
        StartCoroutine(delay());
    }


    // Update is called once per frame
    void Update()
    {
        // Input counts only on the user's turn. After a card is played, p2_now is cleared through
        // Change_Player or directly, so holding the button down over later frames cannot play a
        // second card.
        if (p2_now)   
        {
            // On Android the block runs only while a finger touches the screen; on other platforms
            // it is entered every frame and the mouse test below decides.
            if (Application.platform != RuntimePlatform.Android || Input.touchCount > 0)
            {
                //For Mouse, and for Touch on Android: a tap takes the same path as a click.
                bool android = Application.platform == RuntimePlatform.Android;
                if (android || Input.GetMouseButton(0) || Input.GetMouseButtonUp(0) || Input.GetMouseButtonDown(0))
                {
                    // The ray starts at the first touch on Android and at the mouse position
                    // elsewhere; the cast is converted to Vector3 because touch positions are 2D.
                    Ray ray = cam1.ScreenPointToRay(android ? (Vector3)Input.touches[0].position : Input.mousePosition);
                    // Only colliders within 2 units of the camera along the ray are found.
                    // Physics.Raycast sees 3D colliders only, so each card copy needs one within
                    // that range to be clickable.
                    if (Physics.Raycast(ray, out hit, 2.0f))
                    {
                        // Draws the ray only in the editor, as a debugging aid; it does not affect
                        // play.
                        Debug.DrawLine(ray.origin, hit.point, Color.red);
                        GameObject hitObject = hit.transform.gameObject;
                        // Any object with this tag is taken. The card is then looked up by name in
                        // p2_cards to find which of seat 2's lists it belongs to.
                        if (hitObject.gameObject.tag == "CARD")
                        {
                            // max_card == 2 means seat 2 leads this trick, so this branch sets the
                            // led card. Any other value, usually 0 while a trick is running, sends
                            // the click to the following branch.
                            if (max_card == 2)
                            {
                                // The table slot gets a sprite loaded from Resources by the
                                // clicked card's sprite name, so every card sprite must exist
                                // there under that name.
                                boardCard2.gameObject.GetComponent<SpriteRenderer>().sprite =
                                    Resources.Load<Sprite>(hitObject.gameObject.GetComponent<SpriteRenderer>().sprite.name);
                                // The lead card is named by its sprite, so the sprite names follow
                                // the "C" + suit + "_" + rank form that the computer seats also
                                // build.
                                main_card = boardCard2.gameObject.GetComponent<SpriteRenderer>().sprite.name;
                                player_count++;
                                // Characters 1 and 3 of a name such as "CS_5" are its suit and
                                // rank, giving "S5". Computer followers compare their suits with
                                // [0] of this value.
                                main_card_type = main_card[1].ToString() + main_card[3].ToString();
                                // The clicked object is a copy created by card_display, so its
                                // name carries Unity's "(Clone)" suffix. Copying characters up to
                                // the first '(' gives back the deck name, such as "CS_5", that
                                // p2_cards uses.
                                char[] letters = hitObject.gameObject.name.ToCharArray();
                                string card_name = string.Empty;
                                // Setting i to the length ends the loop at the first '('; a name
                                // with no '(' is copied whole.
                                for (int i = 0; i < letters.Length; i++)
                                {
                                    if (letters[i] != '(') { card_name += letters[i]; }
                                    else { i = letters.Length; }
                                }
                                // Finds the first p2_cards entry with that name and removes it.
                                // Setting i to Count ends the loop at once, which is needed
                                // because the list has just shrunk.
                                for (int i = 0; i < p2_cards.Count; i++)
                                {

                                    if (p2_cards[i].gameObject.name == card_name)
                                    {
                                        original = p2_cards[i];
                                        p2_cards.Remove(p2_cards[i]);
                                        i = p2_cards.Count;
                                    }
                                }
                                // Each suit branch removes the card from seat 2's card list for
                                // that suit, removes its rank from the suit pack and from seat 2's
                                // rank list, and scores it in update_value[1]. Example: with
                                // trumps 'S', "CS_5" scores 15 and "CH_5" scores 5.
                                if (main_card_type[0] == 'H')
                                {
                                    P2H.Remove(original);
                                    int num;
                                    // TryParse on the single rank digit gives its value, so '5'
                                    // becomes 5; that value is removed from the pack and the rank
                                    // list and used for the score.
                                    int.TryParse(main_card_type[1].ToString(), out num);
                                    heart_pack.Remove(num);
                                    // P2H and PH2 both lose this heart, by object and by value,
                                    // which keeps the pair lined up index by index.
                                    PH2.Remove(num);
                                    if (trmps == 'H')
                                    {
                                        update_value[1] = num + 10;
                                    }
                                    else { update_value[1] = num; }
                                }
                                else if (main_card_type[0] == 'S')
                                {
                                    // Spades follow the same steps: the object leaves P2S by
                                    // reference and the rank leaves spades_pack and PS2 by value.
                                    P2S.Remove(original);
                                    int num;
                                    int.TryParse(main_card_type[1].ToString(), out num);
                                    spades_pack.Remove(num);
                                    // Ranks are unique within a suit, so Remove(num) takes out
                                    // exactly the card just played.
                                    PS2.Remove(num);
                                    if (trmps == 'S')
                                    {
                                        update_value[1] = num + 10;
                                    }
                                    else { update_value[1] = num; }
                                }
                                else if (main_card_type[0] == 'C')
                                {
                                    // Clubs: removing the rank from clubs_pack means the computer
                                    // seats no longer count this card as unplayed when they search
                                    // the pack for an 8.
                                    P2C.Remove(original);
                                    int num;
                                    int.TryParse(main_card_type[1].ToString(), out num);
                                    clubs_pack.Remove(num);
                                    PC2.Remove(num);
                                    if (trmps == 'C')
                                    {
                                        update_value[1] = num + 10;
                                    }
                                    else { update_value[1] = num; }
                                }
                                else if (main_card_type[0] == 'D')
                                {
                                    // Diamonds are scored the same way; with trmps == 'D' a 3
                                    // scores 13, otherwise 3.
                                    P2D.Remove(original);
                                    int num;
                                    int.TryParse(main_card_type[1].ToString(), out num);
                                    diamond_pack.Remove(num);
                                    PD2.Remove(num);
                                    if (trmps == 'D')
                                    {
                                        update_value[1] = num + 10;
                                    }
                                    else { update_value[1] = num; }
                                }
                                // Removes the clicked copy from the scene after its entry has left
                                // p2_cards and the suit list.
                                Destroy(hitObject);
                                print("player_count++ = " + player_count);
                                // Passes the turn to seat 3 and lets it play. chance() runs before
                                // the AI call, so seat 3 decides with the human's card counted.
                                Change_Player(3);
                                chance();
                                // player_AI finds p3_now set and runs seat 3's logic at once.
                                // max_card is still 2 at this point, so seat 3 takes its following
                                // branch, and it is set to 0 when seat 3's selectedCardDely
                                // starts.
                                player_AI();
                            }
                            else
                            {
                                // When following, main_card_type keeps the leader's suit, and the card
                                // clicked is scored by its own suit and rank in card_type.
                                boardCard2.gameObject.GetComponent<SpriteRenderer>().sprite =
                                    Resources.Load<Sprite>(hitObject.gameObject.GetComponent<SpriteRenderer>().sprite.name);
                                // One more card on the table; the count decides below whether seat
                                // 2 played the fourth card of the trick.
                                player_count++;
                                string card_type = boardCard2.gameObject.GetComponent<SpriteRenderer>().sprite.name;
                                // card_type holds the played card's suit and rank, for example
                                // "CD_4" gives "D4", while main_card_type keeps the lead for the
                                // comparison after the suit branches.
                                card_type = card_type[1].ToString() + card_type[3].ToString();
                                // Same name recovery as in the lead branch: "CD_4(Clone)" becomes
                                // "CD_4".
                                char[] letters = hitObject.gameObject.name.ToCharArray();
                                string card_name = string.Empty;
                                for (int i = 0; i < letters.Length; i++)
                                {
                                    if (letters[i] != '(') { card_name += letters[i]; }
                                    else { i = letters.Length; }
                                }
                                // Same search as in the lead branch; the first entry with the name
                                // is removed and the loop ends.
                                for (int i = 0; i < p2_cards.Count; i++)
                                {

                                    if (p2_cards[i].gameObject.name == card_name)
                                    {
                                        original = p2_cards[i];
                                        p2_cards.Remove(p2_cards[i]);
                                        i = p2_cards.Count;
                                    }
                                }
                                // Scored by the card's own suit: a card of the led suit scores its
                                // rank and a trump its rank + 10, and the test after these
                                // branches sets a card of any other suit to 0.
                                if (card_type[0] == 'H')
                                {
                                    P2H.Remove(original);
                                    int num;
                                    int.TryParse(card_type[1].ToString(), out num);
                                    heart_pack.Remove(num);
                                    PH2.Remove(num);
                                    if (trmps == 'H')
                                    {
                                        update_value[1] = num + 10;
                                    }
                                    else { update_value[1] = num; }
                                }
                                else if (card_type[0] == 'S')
                                {
                                    // Same steps for a spade; when spades were led, its rank
                                    // competes directly with the lead's rank.
                                    P2S.Remove(original);
                                    int num;
                                    int.TryParse(card_type[1].ToString(), out num);
                                    spades_pack.Remove(num);
                                    PS2.Remove(num);
                                    if (trmps == 'S')
                                    {
                                        update_value[1] = num + 10;
                                    }
                                    else { update_value[1] = num; }
                                }
                                else if (card_type[0] == 'C')
                                {
                                    // A club follows the same pattern; an off-suit club that is
                                    // not trumps ends at 0 through the test below.
                                    P2C.Remove(original);
                                    int num;
                                    int.TryParse(card_type[1].ToString(), out num);
                                    clubs_pack.Remove(num);
                                    PC2.Remove(num);
                                    if (trmps == 'C')
                                    {
                                        update_value[1] = num + 10;
                                    }
                                    else { update_value[1] = num; }
                                }
                                else if (card_type[0] == 'D')
                                {
                                    // Diamonds scored the same way; the suit pack loses the rank
                                    // even when the card scores 0.
                                    P2D.Remove(original);
                                    int num;
                                    int.TryParse(card_type[1].ToString(), out num);
                                    diamond_pack.Remove(num);
                                    PD2.Remove(num);
                                    if (trmps == 'D')
                                    {
                                        update_value[1] = num + 10;
                                    }
                                    else { update_value[1] = num; }
                                }
                                // A card of neither the led suit nor trumps can never win, so it scores 0.
                                if (card_type[0] != main_card_type[0] && card_type[0] != trmps) { update_value[1] = 0; }
                                Destroy(hitObject);
                                print("player_count++ = " + player_count);
                                // chance() runs before the next decision so that the team flags
                                // include seat 2's card. Example: after seat 1 led a 6,
                                // update_value [6, 8, 0, 0] puts seat 2's 8 on top, so team B is
                                // ahead.
                                chance();
                                // With fewer than four cards, seat 3, the next seat in the order 2
                                // → 3 → 4 → 1, has not played yet in this trick.
                                if (player_count < 4)
                                {
                                    // Seat 3 gets the turn and decides at once; it follows because
                                    // max_card is not 3.
                                    Change_Player(3);
                                    player_AI();
                                }
                                else
                                {
                                    // The fourth card ends the trick the way selectedCardDely ends it.
                                    p2_now = false;
                                    // selectedCardDely(2) has no seat block for 2, so after its
                                    // pause it goes straight to scoring and clearing the trick.
                                    StartCoroutine(selectedCardDely(2));
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Load the scenes at build indices 1, 2 and 0. Loading a scene discards this object and all
    /// its game state.
    /// </summary>
    public void SinglePlayerr() { SceneManager.LoadScene(1); }
    public void Multiplayer() { SceneManager.LoadScene(2); }
    public void Home() { SceneManager.LoadScene(0); }
    /// <summary>
    /// Shows the trump panel after one second; selectionn hides it again once a suit is picked.
    /// </summary>
    IEnumerator delay()
    {
        yield return new WaitForSeconds(1f);
        trumpsPanel.SetActive(true);
    }
    /// <summary>
    /// Shuffles the deck, deals it, fills the four suit packs, and splits each seat's eight cards
    /// into suit lists sorted by rank, each with a matching rank list. It must run before
    /// card_display and before any play, since both read the dealt order and the sorted lists.
    /// </summary>
    void Shuffle()
    {
        // Fisher–Yates shuffle: position i swaps with a random position from i to the end
        // (Random.Range with int arguments excludes the upper bound), so every order of the deck
        // is equally likely.
        for (int i = 0; i < card_pack.Length; i++)
        {
            GameObject temp = card_pack[i];
            int randomIndex = UnityEngine.Random.Range(i, card_pack.Length);
            card_pack[i] = card_pack[randomIndex];
            card_pack[randomIndex] = temp;
        }
        // Deals in runs of four: deck indices 0–3 go to seat 2, 4–7 to seat 3, 8–11 to seat 4 and
        // 12–15 to seat 1, then the counter restarts so 16–19 go to seat 2 and so on up to 31.
        // card_display fills the slots of the same seats from the same indices.
        for (int indi = 0; indi < card_pack.Length; indi++)
        {

            // Restarting the counter at index 16 makes the second sixteen cards follow the same
            // seat order as the first.
            if (indi == 16) { change = 0; }
            // change 0–3 picks seat 2, 4–7 seat 3, 8–11 seat 4 and 12–15 seat 1; the counter rises
            // by one for every card.
            if (change >= 0 && change < 4) { p2_cards.Add(card_pack[indi]); }
            else if (change >= 4 && change < 8) { p3_cards.Add(card_pack[indi]); }
            else if (change >= 8 && change < 12) { p4_cards.Add(card_pack[indi]); }
            else if (change >= 12 && change < 16) { p1_cards.Add(card_pack[indi]); }
            change++;
        }

        // Records the rank of every deck card under its suit, all 32 of them, so each pack starts
        // with the ranks of every card of that suit in all four hands.
        for (int i = 0; i < card_pack.Length; i++)
        {
            char num;
            // Character 3 of a name such as "CH_6" is the rank digit and character 1 the suit
            // letter.
            num = card_pack[i].gameObject.GetComponent<SpriteRenderer>().sprite.name[3];

            if (card_pack[i].GetComponent<SpriteRenderer>().sprite.name[1] == 'H')
            {
                // Subtracting 48, the character code of '0', turns the digit into its value: '6'
                // gives 6.
                heart_pack.Add(num - 48);
            }
            else if (card_pack[i].GetComponent<SpriteRenderer>().sprite.name[1] == 'S')
            {
                spades_pack.Add(num - 48);
            }
            else if (card_pack[i].GetComponent<SpriteRenderer>().sprite.name[1] == 'C')
            {
                clubs_pack.Add(num - 48);
            }
            else if (card_pack[i].GetComponent<SpriteRenderer>().sprite.name[1] == 'D')
            {
                diamond_pack.Add(num - 48);
            }
        }

        // indi 0 to 3 stands for seats 1, 2, 3 and 4 in that order.
        for (int indi = 0; indi < 4; indi++)
        {
            // The group lists are then set to refer to the seat's public suit lists, so the Adds
            // below fill those fields directly.
            List<GameObject> all_cards = new List<GameObject>();
            List<GameObject> group_hearts = new List<GameObject>();
            List<GameObject> group_spades = new List<GameObject>();
            List<GameObject> group_clubs = new List<GameObject>();
            List<GameObject> group_diamond = new List<GameObject>();

            if (indi == 0)
            {
                all_cards = p1_cards;
                group_hearts = P1H;
                group_spades = P1S;
                group_clubs = P1C;
                group_diamond = P1D;
            }
            else if (indi == 1)
            {
                all_cards = p2_cards;
                group_hearts = P2H;
                group_spades = P2S;
                group_clubs = P2C;
                group_diamond = P2D;
            }
            else if (indi == 2)
            {
                all_cards = p3_cards;

                group_hearts = P3H;
                group_spades = P3S;
                group_clubs = P3C;
                group_diamond = P3D;
            }
            else if (indi == 3)
            {
                all_cards = p4_cards;
                group_hearts = P4H;
                group_spades = P4S;
                group_clubs = P4C;
                group_diamond = P4D;
            }


            // Expects eight cards per seat from the deal. Any suit letter other than H, S or C is
            // put with the diamonds.
            for (int i = 0; i < 8; i++)
            {
                if (all_cards[i].gameObject.GetComponent<SpriteRenderer>().sprite.name[1] == 'H')
                {
                    group_hearts.Add(all_cards[i]);
                }
                else if (all_cards[i].gameObject.GetComponent<SpriteRenderer>().sprite.name[1] == 'S')
                {
                    group_spades.Add(all_cards[i]);
                }
                else if (all_cards[i].gameObject.GetComponent<SpriteRenderer>().sprite.name[1] == 'C')
                {
                    group_clubs.Add(all_cards[i]);
                }
                else
                {
                    group_diamond.Add(all_cards[i]);
                }

            }
            // For each suit j (0 hearts, 1 spades, 2 clubs, 3 diamonds) the seat's cards of that
            // suit are copied into a new list gr and sorted by rank.
            for (int j = 0; j < 4; j++)
            {
                List<GameObject> gr = new List<GameObject>();
                if (j == 0)
                {
                    for (int i = 0; i < group_hearts.Count; i++)
                    {
                        gr.Add(group_hearts[i]);

                    }

                }

                else if (j == 1)
                {
                    for (int i = 0; i < group_spades.Count; i++)
                    {
                        gr.Add(group_spades[i]);

                    }

                }

                else if (j == 2)
                {
                    for (int i = 0; i < group_clubs.Count; i++)
                    {
                        gr.Add(group_clubs[i]);

                    }

                }
                else if (j == 3)
                {
                    for (int i = 0; i < group_diamond.Count; i++)
                    {
                        gr.Add(group_diamond[i]);
                    }

                }

                // The rank of each card, read from character 3 of its sprite name, in the same
                // order as gr.
                List<int> integers = new List<int>();
                for (int i = 0; i < gr.Count; i++)
                {
                    char integer;
                    integer = gr[i].gameObject.GetComponent<SpriteRenderer>().sprite.name[3];
                    int ind = integer - 48;
                    integers.Add(ind);
                }

                // Bubble sort by rank that swaps the card objects in step, so gr[i] keeps the card
                // whose rank is integers[i]. Example: ranks [7, 2, 5] end as [2, 5, 7], with the
                // cards reordered the same way.
                for (int i = 0; i < integers.Count; i++)
                {
                    for (int x = 1; x < integers.Count; x++)
                    {
                        if (integers[x - 1] > integers[x])
                        {
                            int temp = integers[x];
                            integers[x] = integers[x - 1];
                            integers[x - 1] = temp;
                            GameObject cd_temp = gr[x];
                            gr[x] = gr[x - 1];
                            gr[x - 1] = cd_temp;
                        }
                    }
                }

                // Stores the sorted ranks in the seat's rank list and replaces the seat's card
                // list with the sorted gr. If the suit is empty the loop body never runs and the
                // field keeps its empty list.
                if (j == 0)
                {
                    if (indi == 0)
                    {
                        for (int i = 0; i < integers.Count; i++) { PH1.Add(integers[i]); P1H = gr; }

                    }

                    if (indi == 1)
                    {
                        // Seat 2's heart ranks go to PH2; Update later removes from PH2 and P2H
                        // together when the user plays a heart.
                        for (int i = 0; i < integers.Count; i++) { PH2.Add(integers[i]); P2H = gr; }
                    }

                    if (indi == 2)
                    {
                        for (int i = 0; i < integers.Count; i++) { PH3.Add(integers[i]); P3H = gr; }
                    }

                    if (indi == 3)
                    {
                        for (int i = 0; i < integers.Count; i++) { PH4.Add(integers[i]); P4H = gr; }
                    }
                }

                else if (j == 1)
                {
                    if (indi == 0)
                    {
                        // PS1 holds seat 1's spade ranks ascending, so its last entry is the
                        // highest spade seat 1 holds; player_Logic(1) compares that entry with 8
                        // and 7.
                        for (int i = 0; i < integers.Count; i++) { PS1.Add(integers[i]); P1S = gr; }
                    }
                    if (indi == 1)
                    {
                        for (int i = 0; i < integers.Count; i++) { PS2.Add(integers[i]); P2S = gr; }
                    }
                    if (indi == 2)
                    {
                        for (int i = 0; i < integers.Count; i++) { PS3.Add(integers[i]); P3S = gr; }
                    }
                    if (indi == 3)
                    {
                        for (int i = 0; i < integers.Count; i++) { PS4.Add(integers[i]); P4S = gr; }
                    }
                }

                else if (j == 2)
                {
                    if (indi == 0)
                    {
                        for (int i = 0; i < integers.Count; i++) { PC1.Add(integers[i]); P1C = gr; }
                    }
                    if (indi == 1)
                    {
                        // Seat 2's club ranks, ascending, lined up with the sorted P2C.
                        for (int i = 0; i < integers.Count; i++) { PC2.Add(integers[i]); P2C = gr; }
                    }
                    if (indi == 2)
                    {
                        for (int i = 0; i < integers.Count; i++) { PC3.Add(integers[i]); P3C = gr; }
                    }
                    if (indi == 3)
                    {
                        for (int i = 0; i < integers.Count; i++) { PC4.Add(integers[i]); P4C = gr; }
                    }
                }

                else if (j == 3)
                {
                    if (indi == 0)
                    {
                        for (int i = 0; i < integers.Count; i++) { PD1.Add(integers[i]); P1D = gr; }
                    }
                    if (indi == 1)
                    {
                        for (int i = 0; i < integers.Count; i++) { PD2.Add(integers[i]); P2D = gr; }
                    }
                    if (indi == 2)
                    {
                        // Seat 3's diamond ranks; player_Logic(3) reads them through temp_int or
                        // the temp_other lists, depending on trumps and the led suit.
                        for (int i = 0; i < integers.Count; i++) { PD3.Add(integers[i]); P3D = gr; }
                    }
                    if (indi == 3)
                    {
                        for (int i = 0; i < integers.Count; i++) { PD4.Add(integers[i]); P4D = gr; }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Sets the trump suit from the name of the UI object the EventSystem has selected, which is
    /// the trump button just pressed. A name matching none of the four leaves trmps as it was, and
    /// dealing still goes on.
    /// </summary>
    public void selectionn()
    {
        string name = EventSystem.current.currentSelectedGameObject.name;
        if (name == "btn_Trump_Spades")
        {
            trmps = 'S';
        }
        else if (name == "btn_Trump_Harts")
        {
            trmps = 'H';
        }
        else if (name == "btn_Trump_Clubs")
        {
            trmps = 'C';
        }
        else if (name == "btn_Trump_Diamonds")
        {
            trmps = 'D';
        } 
        // Clearing selection before restarting card_display makes it skip seat 2's first block,
        // which is already shown, and deal the other 28 cards.
        selection = false;
        StartCoroutine(card_display());
        // Hides the panel so the trump suit is chosen once per game.
        trumpsPanel.SetActive(false);
    }


    /// <summary>
    /// Places the dealt cards in eight blocks of four, each after a half-second pause, by creating
    /// a copy of the Resources object named like each deck card at its slot. It runs twice: from
    /// Start with selection true, dealing only block 0, and from selectionn with selection false,
    /// dealing blocks 1 to 7 over 3.5 seconds.
    /// </summary>
    IEnumerator card_display()
    {
        // First block: deck indices 0–3, seat 2's first four cards, shown before trumps are
        // chosen.
        if (A == 0 && selection)
        {
            yield return new WaitForSeconds(.5f);
            // Resources.Load by card_pack[0].name means each deck object needs a Resources asset
            // of the same name; the copy's name gets a "(Clone)" suffix that Update strips.
            Instantiate(Resources.Load(card_pack[0].name), card_5.position, card_5.rotation);
            Instantiate(Resources.Load(card_pack[1].name), card_6.position, card_6.rotation);
            Instantiate(Resources.Load(card_pack[2].name), card_7.position, card_7.rotation);
            Instantiate(Resources.Load(card_pack[3].name), card_8.position, card_8.rotation);
            // Removes the first of the eight pack objects once this block is on the table.
            Destroy(pack[0]);
        }
        if (B == 10 && !selection)
        {
            yield return new WaitForSeconds(.5f);
            // Deck 4–7 go to seat 3's first four slots, matching the deal in Shuffle.
            Instantiate(Resources.Load(card_pack[4].name), card_21.position, card_21.rotation);
            Instantiate(Resources.Load(card_pack[5].name), card_22.position, card_22.rotation);
            Instantiate(Resources.Load(card_pack[6].name), card_23.position, card_23.rotation);
            Instantiate(Resources.Load(card_pack[7].name), card_24.position, card_24.rotation);
            Destroy(pack[1]);
        }
        if (C == 20 && !selection)
        {
            yield return new WaitForSeconds(.5f);
            // Deck 8–11: seat 4's first four cards.
            Instantiate(Resources.Load(card_pack[8].name), card_31.position, card_31.rotation);
            Instantiate(Resources.Load(card_pack[9].name), card_32.position, card_32.rotation);
            Instantiate(Resources.Load(card_pack[10].name), card_33.position, card_33.rotation);
            Instantiate(Resources.Load(card_pack[11].name), card_34.position, card_34.rotation);
            Destroy(pack[2]);
        }
        if (D == 30 && !selection)
        {
            yield return new WaitForSeconds(.5f);
            // Deck 12–15: seat 1's first four cards, into card_45 to card_48.
            Instantiate(Resources.Load(card_pack[12].name), card_45.position, card_45.rotation);
            Instantiate(Resources.Load(card_pack[13].name), card_46.position, card_46.rotation);
            Instantiate(Resources.Load(card_pack[14].name), card_47.position, card_47.rotation);
            Instantiate(Resources.Load(card_pack[15].name), card_48.position, card_48.rotation);
            Destroy(pack[3]);
        }
        if (E == 40 && !selection)
        {
            yield return new WaitForSeconds(.5f);
            // Deck 16–19: seat 2's second four cards, into card_1 to card_4.
            Instantiate(Resources.Load(card_pack[16].name), card_1.position, card_1.rotation);
            Instantiate(Resources.Load(card_pack[17].name), card_2.position, card_2.rotation);
            Instantiate(Resources.Load(card_pack[18].name), card_3.position, card_3.rotation);
            Instantiate(Resources.Load(card_pack[19].name), card_4.position, card_4.rotation);
            Destroy(pack[4]);
        }
        if (F == 50 && !selection)
        {
            yield return new WaitForSeconds(.5f);
            // Deck 20–23: seat 3's second four cards.
            Instantiate(Resources.Load(card_pack[20].name), card_25.position, card_25.rotation);
            Instantiate(Resources.Load(card_pack[21].name), card_26.position, card_26.rotation);
            Instantiate(Resources.Load(card_pack[22].name), card_27.position, card_27.rotation);
            Instantiate(Resources.Load(card_pack[23].name), card_28.position, card_28.rotation);
            Destroy(pack[5]);
        }
        if (G == 60 && !selection)
        {
            yield return new WaitForSeconds(.5f);
            // Deck 24–27: seat 4's second four cards.
            Instantiate(Resources.Load(card_pack[24].name), card_35.position, card_35.rotation);
            Instantiate(Resources.Load(card_pack[25].name), card_36.position, card_36.rotation);
            Instantiate(Resources.Load(card_pack[26].name), card_37.position, card_37.rotation);
            Instantiate(Resources.Load(card_pack[27].name), card_38.position, card_38.rotation);
            Destroy(pack[6]);
        }
        if (H == 70 && !selection)
        {
            yield return new WaitForSeconds(.5f);
            // Deck 28–31: seat 1's second four cards; after this block every seat's eight cards
            // are on the table.
            Instantiate(Resources.Load(card_pack[28].name), card_41.position, card_41.rotation);
            Instantiate(Resources.Load(card_pack[29].name), card_42.position, card_42.rotation);
            Instantiate(Resources.Load(card_pack[30].name), card_43.position, card_43.rotation);
            Instantiate(Resources.Load(card_pack[31].name), card_44.position, card_44.rotation);
            Destroy(pack[7]);
        }
    }
    /// <summary>
    /// Called by player_AI on seat 2's turn. Its body is empty; the user's card is played from
    /// Update instead.
    /// </summary>
    public void drop_card(bool work)
    { 

    }

    /// <summary>
    /// Lets the seat that holds the turn act: seats 3, 4 and 1 choose and play a card at once
    /// through player_Logic, while on seat 2's turn the game waits for Update. The flags are tested
    /// in the order 3, 4, 1, 2, and Change_Player leaves only one of them set.
    /// </summary>
    public void player_AI()
    {
        print("-------------------------------------------------------------------------------public void player_AI()--Strat");
        if (p3_now)
        {
            player_Logic(3);
        }
        else if (p4_now)
        {
            player_Logic(4);
        }
        else if (p1_now)
        {
            player_Logic(1);
        }
        else if (p2_now)
        {
            drop_card(true);
        }
        print("-------------------------------------------------------------------------------public void player_AI()--End");

    }
    /// <summary>
    /// Chooses and plays one card for computer seat 3, 4 or 1. It first points the temp lists at
    /// the seat's rank lists by trump and non-trump suit, then leads when max_card equals the seat,
    /// or else follows the suit in main_card_type. Each path stores the card in selected_card and
    /// its score in update_value[seat - 1], removes it from some of the seat's lists, and starts
    /// selectedCardDely, which finishes the removal and passes the turn.
    /// </summary>
    public void player_Logic(int player_id)
    {
        print("-------------------------------------------------------------------------------player_Logic(int player_id)--Start");
        // Suit letters that match temp_other_1 to temp_other_3, used to build card names and to
        // pick the seat's rank list to trim.
        string other_1 = string.Empty;
        string other_2 = string.Empty;
        string other_3 = string.Empty;

        // Seat 3, on team A with seat 1; its score goes to update_value[2].
        if (player_id == 3)
        {
            // temp_trumps and temp_other_1 to temp_other_3 become references to seat 3's own rank
            // lists, not copies, so each Remove through them changes PH3, PS3, PC3 or PD3.
            // Example: trmps 'H' makes PH3 the trumps and orders the others spades, diamonds,
            // clubs.
            if (trmps == 'H')
            {
                temp_trumps = PH3;
                temp_other_1 = PS3;
                temp_other_2 = PD3;
                temp_other_3 = PC3;
                other_1 = "S";
                other_2 = "D";
                other_3 = "C";
                // Only seat 3's setup sets temp_int_main here, to the trump pack; seat 3's trump
                // lead removes from it.
                temp_int_main = heart_pack;
            }
            else if (trmps == 'S')
            {
                // Spades trumps: hearts become other_1, then diamonds and clubs.
                temp_trumps = PS3;
                temp_other_1 = PH3;
                temp_other_2 = PD3;
                temp_other_3 = PC3;
                other_1 = "H";
                other_2 = "D";
                other_3 = "C";
                temp_int_main = spades_pack;
            }
            else if (trmps == 'C')
            {
                // Clubs trumps: the others are spades, diamonds and hearts, in that order.
                temp_trumps = PC3;
                temp_other_1 = PS3;
                temp_other_2 = PD3;
                temp_other_3 = PH3;
                other_1 = "S";
                other_2 = "D";
                other_3 = "H";
                temp_int_main = clubs_pack;
            }
            else if (trmps == 'D')
            {
                // Diamonds trumps: the others are spades, hearts and clubs.
                temp_trumps = PD3;
                temp_other_1 = PS3;
                temp_other_2 = PH3;
                temp_other_3 = PC3;
                other_1 = "S";
                other_2 = "H";
                other_3 = "C";
                temp_int_main = diamond_pack;
            }
            // Seat 3 leads this trick. The checks run in order: a top 8 in a non-trump suit; then
            // a top 7, led only when its suit's 8 is no longer in the pack; then the lowest card
            // of the first non-empty non-trump suit; and a trump only when nothing else is left.
            if (max_card == 3)
            {
                print("max_card == 3");
                bool apply = true;
                // Rank lists are sorted ascending, so the last entry is the highest held. An 8
                // there is the highest rank this logic looks for, so seat 3 holds a card that only
                // a trump can beat when led.
                if (temp_other_1.Count > 0 && temp_other_1[temp_other_1.Count - 1] == 8 && apply)
                {
                    selected_card = "C" + other_1 + "_" + "8";
                    // Score 8, since this suit is not trumps.
                    update_value[2] = 8;
                    // Drops the 8 from seat 3's rank list through the alias and from the suit
                    // pack; the card object leaves the card list in remove_played.
                    temp_other_1.Remove(8);
                    suit_pack(selected_card).Remove(8);
                    // The chosen card becomes the lead, so the following seats compare their suits
                    // with it.
                    main_card = selected_card;
                    main_card_type = main_card[1].ToString() + main_card[3].ToString();
                    // StartCoroutine runs selectedCardDely up to its first pause at once, so
                    // max_card is already 0 when this call returns; the card appears 1.5 seconds
                    // later.
                    StartCoroutine(selectedCardDely(3));
                    print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                    // Picks seat 3's rank list by suit letter; it is the list temp_other_1 refers
                    // to.
                    if (other_1 == "S")
                    {
                        PS3.Remove(8);
                    }
                    else if (other_1 == "D")
                    {
                        PD3.Remove(8);
                    }
                    else if (other_1 == "H")
                    {
                        PH3.Remove(8);
                    }
                    else if (other_1 == "C")
                    {
                        PC3.Remove(8);
                    }
                    // Marks seat 3 as having played; the turn moves on only inside
                    // selectedCardDely, after its pause.
                    apply = false;
                    p3_now = false;
                }
                else if (temp_other_2.Count > 0 && temp_other_2[temp_other_2.Count - 1] == 8 && apply)
                {
                    // Same lead of a top 8, in the second non-trump suit; it is reached only when
                    // other_1's suit does not top with an 8.
                    selected_card = "C" + other_2 + "_" + "8";
                    main_card = selected_card;
                    main_card_type = main_card[1].ToString() + main_card[3].ToString();
                    // Seat 3's lead is scored 8, the rank of the card, since other_2 is never the
                    // trump suit.
                    update_value[2] = 8;
                    temp_other_2.Remove(8);
                    suit_pack(selected_card).Remove(8);
                    StartCoroutine(selectedCardDely(3));
                    print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                    if (other_2 == "S")
                    {
                        PS3.Remove(8);
                    }
                    else if (other_2 == "D")
                    {
                        PD3.Remove(8);
                    }
                    else if (other_2 == "H")
                    {
                        PH3.Remove(8);
                    }
                    else if (other_2 == "C")
                    {
                        PC3.Remove(8);
                    }
                    apply = false;
                    p3_now = false;
                }

                else if (temp_other_3.Count > 0 && temp_other_3[temp_other_3.Count - 1] == 8 && apply)
                {
                    // Third non-trump suit topped by an 8, tried only after the first two.
                    selected_card = "C" + other_3 + "_" + "8";
                    main_card = selected_card;
                    main_card_type = main_card[1].ToString() + main_card[3].ToString();
                    update_value[2] = 8;
                    temp_other_3.Remove(8);
                    suit_pack(selected_card).Remove(8);
                    StartCoroutine(selectedCardDely(3));
                    print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                    if (other_3 == "S")
                    {
                        PS3.Remove(8);
                    }
                    else if (other_3 == "D")
                    {
                        PD3.Remove(8);
                    }
                    else if (other_3 == "H")
                    {
                        PH3.Remove(8);
                    }
                    else if (other_3 == "C")
                    {
                        PC3.Remove(8);
                    }
                    apply = false;
                    p3_now = false;
                }

                else if (temp_other_1.Count > 0 && temp_other_1[temp_other_1.Count - 1] == 7 && apply)
                {
                    // The highest card seat 3 holds in other_1's suit is a 7. found tells whether
                    // that suit's 8 is still in the pack; since seat 3's own top is 7, an 8 there
                    // is in another seat's hand.
                    bool found = false;
                    // Reference comparisons: they find which of seat 3's lists temp_other_1 is,
                    // and so which suit pack to search.
                    if (temp_other_1 == PS3)
                    {
                        for (int i = 0; i < spades_pack.Count; i++)
                        {
                            if (spades_pack[i] == 8) { found = true; }
                        }
                    }
                    else if (temp_other_1 == PH3)
                    {
                        for (int i = 0; i < heart_pack.Count; i++)
                        {
                            if (heart_pack[i] == 8) { found = true; }
                        }
                    }
                    else if (temp_other_1 == PD3)
                    {
                        for (int i = 0; i < diamond_pack.Count; i++)
                        {
                            if (diamond_pack[i] == 8) { found = true; }
                        }
                    }
                    else if (temp_other_1 == PC3)
                    {
                        for (int i = 0; i < clubs_pack.Count; i++)
                        {
                            if (clubs_pack[i] == 8) { found = true; }
                        }
                    }
                    // With the 8 still out, a led 7 could be beaten, so seat 3 leads the lowest
                    // card of the first non-empty non-trump suit instead; here that is other_1's
                    // suit, which holds the 7.
                    if (found)
                    {
                        if (temp_other_1.Count > 0 && apply)
                        {
                            // temp_other_1[0] is the lowest rank seat 3 holds in that suit.
                            selected_card = "C" + other_1 + "_" + temp_other_1[0].ToString();
                            update_value[2] = temp_other_1[0];
                            // The pack is trimmed before the rank list because both calls read
                            // temp_other_1[0], which names a different rank once the rank list
                            // loses its first entry.
                            suit_pack(selected_card).Remove(temp_other_1[0]);
                            if (other_1 == "S")
                            {
                                PS3.Remove(temp_other_1[0]);
                            }
                            else if (other_1 == "D")
                            {
                                PD3.Remove(temp_other_1[0]);
                            }
                            else if (other_1 == "H")
                            {
                                PH3.Remove(temp_other_1[0]);
                            }
                            else if (other_1 == "C")
                            {
                                PC3.Remove(temp_other_1[0]);
                            }
                            // main_card comes from selected_card, built before the removals, so it
                            // still names the card played.
                            main_card = selected_card;
                            main_card_type = main_card[1].ToString() + main_card[3].ToString();
                            StartCoroutine(selectedCardDely(3));
                            print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                            apply = false;
                            p3_now = false;
                        }
                        else if (temp_other_2.Count > 0 && apply)
                        {
                            // The lowest card of other_2's suit, taken when other_1's suit has no
                            // cards.
                            selected_card = "C" + other_2 + "_" + temp_other_2[0].ToString();
                            update_value[2] = temp_other_2[0];
                            suit_pack(selected_card).Remove(temp_other_2[0]);
                            if (other_2 == "S")
                            {
                                PS3.Remove(temp_other_2[0]);
                            }
                            else if (other_2 == "D")
                            {
                                PD3.Remove(temp_other_2[0]);
                            }
                            else if (other_2 == "H")
                            {
                                PH3.Remove(temp_other_2[0]);
                            }
                            else if (other_2 == "C")
                            {
                                PC3.Remove(temp_other_2[0]);
                            }
                            main_card = selected_card;
                            main_card_type = main_card[1].ToString() + main_card[3].ToString();
                            StartCoroutine(selectedCardDely(3));
                            print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                            apply = false;
                            p3_now = false;
                        }
                        else if (temp_other_3.Count > 0 && apply)
                        {
                            // The lowest card of other_3's suit, the last non-trump choice in this
                            // order.
                            selected_card = "C" + other_3 + "_" + temp_other_3[0].ToString();
                            update_value[2] = temp_other_3[0];
                            suit_pack(selected_card).Remove(temp_other_3[0]);
                            if (other_3 == "S")
                            {
                                PS3.Remove(temp_other_3[0]);
                            }
                            else if (other_3 == "D")
                            {
                                PD3.Remove(temp_other_3[0]);
                            }
                            else if (other_3 == "H")
                            {
                                PH3.Remove(temp_other_3[0]);
                            }
                            else if (other_3 == "C")
                            {
                                PC3.Remove(temp_other_3[0]);
                            }
                            main_card = selected_card;
                            main_card_type = main_card[1].ToString() + main_card[3].ToString();
                            StartCoroutine(selectedCardDely(3));
                            print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                            apply = false;
                            p3_now = false;
                        }
                    }
                    else
                    {
                        // The 8 of this suit has been played, so the 7 is the highest card left in
                        // it and seat 3 leads it.
                        selected_card = "C" + other_1 + "_" + "7";
                        if (other_1 == "S")
                        {
                            PS3.Remove(7);
                        }
                        else if (other_1 == "D")
                        {
                            PD3.Remove(7);
                        }
                        else if (other_1 == "H")
                        {
                            PH3.Remove(7);
                        }
                        else if (other_1 == "C")
                        {
                            PC3.Remove(7);
                        }
                        // Score 7; with the 8 already played, only a trump can beat this lead.
                        update_value[2] = 7;
                        suit_pack(selected_card).Remove(7);
                        main_card = selected_card;
                        main_card_type = main_card[1].ToString() + main_card[3].ToString();
                        temp_other_1.Remove(7);
                        StartCoroutine(selectedCardDely(3));
                        print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                        apply = false;
                        p3_now = false;
                    }

                }
                else if (temp_other_2.Count > 0 && temp_other_2[temp_other_2.Count - 1] == 7 && apply)
                {
                    // Same 7-versus-8 test for the second non-trump suit. It is reached when no
                    // non-trump suit tops with an 8 and other_1's suit does not top with a 7.
                    bool found = false;
                    if (temp_other_2 == PS3)
                    {
                        for (int i = 0; i < spades_pack.Count; i++)
                        {
                            if (spades_pack[i] == 8) { found = true; }
                        }
                    }
                    else if (temp_other_2 == PH3)
                    {
                        for (int i = 0; i < heart_pack.Count; i++)
                        {
                            if (heart_pack[i] == 8) { found = true; }
                        }
                    }
                    else if (temp_other_2 == PD3)
                    {
                        for (int i = 0; i < diamond_pack.Count; i++)
                        {
                            if (diamond_pack[i] == 8) { found = true; }
                        }
                    }
                    else if (temp_other_2 == PC3)
                    {
                        for (int i = 0; i < clubs_pack.Count; i++)
                        {
                            if (clubs_pack[i] == 8) { found = true; }
                        }
                    }
                    if (found)
                    {
                        // Even though the 7 is in other_2's suit, seat 3 first leads the lowest
                        // card of other_1's suit if it holds one.
                        if (temp_other_1.Count > 0 && apply)
                        {
                            selected_card = "C" + other_1 + "_" + temp_other_1[0].ToString();
                            update_value[2] = temp_other_1[0];
                            suit_pack(selected_card).Remove(temp_other_1[0]);
                            if (other_1 == "S")
                            {
                                PS3.Remove(temp_other_1[0]);
                            }
                            else if (other_1 == "D")
                            {
                                PD3.Remove(temp_other_1[0]);
                            }
                            else if (other_1 == "H")
                            {
                                PH3.Remove(temp_other_1[0]);
                            }
                            else if (other_1 == "C")
                            {
                                PC3.Remove(temp_other_1[0]);
                            }
                            main_card = selected_card;
                            main_card_type = main_card[1].ToString() + main_card[3].ToString();
                            StartCoroutine(selectedCardDely(3));
                            print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                            apply = false;
                            p3_now = false;
                        }
                        else if (temp_other_2.Count > 0 && apply)
                        {
                            selected_card = "C" + other_2 + "_" + temp_other_2[0].ToString();
                            update_value[2] = temp_other_2[0];
                            // Pack first, then rank list, since both calls read temp_other_2[0].
                            suit_pack(selected_card).Remove(temp_other_2[0]);
                            if (other_2 == "S")
                            {
                                PS3.Remove(temp_other_2[0]);
                            }
                            else if (other_2 == "D")
                            {
                                PD3.Remove(temp_other_2[0]);
                            }
                            else if (other_2 == "H")
                            {
                                PH3.Remove(temp_other_2[0]);
                            }
                            else if (other_2 == "C")
                            {
                                PC3.Remove(temp_other_2[0]);
                            }
                            main_card = selected_card;
                            main_card_type = main_card[1].ToString() + main_card[3].ToString();
                            StartCoroutine(selectedCardDely(3));
                            print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                            apply = false;
                            p3_now = false;
                        }
                        else if (temp_other_3.Count > 0 && apply)
                        {
                            selected_card = "C" + other_3 + "_" + temp_other_3[0].ToString();
                            update_value[2] = temp_other_3[0];
                            suit_pack(selected_card).Remove(temp_other_3[0]);
                            if (other_3 == "S")
                            {
                                PS3.Remove(temp_other_3[0]);
                            }
                            else if (other_3 == "D")
                            {
                                PD3.Remove(temp_other_3[0]);
                            }
                            else if (other_3 == "H")
                            {
                                PH3.Remove(temp_other_3[0]);
                            }
                            else if (other_3 == "C")
                            {
                                PC3.Remove(temp_other_3[0]);
                            }
                            main_card = selected_card;
                            main_card_type = main_card[1].ToString() + main_card[3].ToString();
                            StartCoroutine(selectedCardDely(3));
                            print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                            apply = false;
                            p3_now = false;
                        }
                    }
                    else
                    {
                        // The 8 of other_2's suit is gone, so its 7 tops the suit and is led.
                        selected_card = "C" + other_2 + "_" + "7";
                        if (other_2 == "S")
                        {
                            PS3.Remove(7);
                        }
                        else if (other_2 == "D")
                        {
                            PD3.Remove(7);
                        }
                        else if (other_2 == "H")
                        {
                            PH3.Remove(7);
                        }
                        else if (other_2 == "C")
                        {
                            PC3.Remove(7);
                        }
                        update_value[2] = 7;
                        suit_pack(selected_card).Remove(7);
                        main_card = selected_card;
                        main_card_type = main_card[1].ToString() + main_card[3].ToString();
                        temp_other_2.Remove(7);
                        StartCoroutine(selectedCardDely(3));
                        print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                        apply = false;
                        p3_now = false;
                    }
                }
                else if (temp_other_3.Count > 0 && temp_other_3[temp_other_3.Count - 1] == 7 && apply)
                {
                    // Third suit's 7, checked against clubs, hearts, diamonds or spades pack by
                    // which list temp_other_3 refers to.
                    bool found = false;
                    if (temp_other_3 == PS3)
                    {
                        for (int i = 0; i < spades_pack.Count; i++)
                        {
                            if (spades_pack[i] == 8) { found = true; }
                        }
                    }
                    else if (temp_other_3 == PH3)
                    {
                        for (int i = 0; i < heart_pack.Count; i++)
                        {
                            if (heart_pack[i] == 8) { found = true; }
                        }
                    }
                    else if (temp_other_3 == PD3)
                    {
                        for (int i = 0; i < diamond_pack.Count; i++)
                        {
                            if (diamond_pack[i] == 8) { found = true; }
                        }
                    }
                    else if (temp_other_3 == PC3)
                    {
                        for (int i = 0; i < clubs_pack.Count; i++)
                        {
                            if (clubs_pack[i] == 8) { found = true; }
                        }
                    }
                    if (found)
                    {
                        // With the 8 out, seat 3 leads the lowest card of the first non-empty
                        // non-trump suit, as in the other 7 cases.
                        if (temp_other_1.Count > 0 && apply)
                        {
                            selected_card = "C" + other_1 + "_" + temp_other_1[0].ToString();
                            update_value[2] = temp_other_1[0];
                            suit_pack(selected_card).Remove(temp_other_1[0]);
                            if (other_1 == "S")
                            {
                                PS3.Remove(temp_other_1[0]);
                            }
                            else if (other_1 == "D")
                            {
                                PD3.Remove(temp_other_1[0]);
                            }
                            else if (other_1 == "H")
                            {
                                PH3.Remove(temp_other_1[0]);
                            }
                            else if (other_1 == "C")
                            {
                                PC3.Remove(temp_other_1[0]);
                            }
                            main_card = selected_card;
                            main_card_type = main_card[1].ToString() + main_card[3].ToString();
                            StartCoroutine(selectedCardDely(3));
                            print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                            apply = false;
                            p3_now = false;
                        }
                        else if (temp_other_2.Count > 0 && apply)
                        {
                            selected_card = "C" + other_2 + "_" + temp_other_2[0].ToString();
                            update_value[2] = temp_other_2[0];
                            suit_pack(selected_card).Remove(temp_other_2[0]);
                            if (other_2 == "S")
                            {
                                PS3.Remove(temp_other_2[0]);
                            }
                            else if (other_2 == "D")
                            {
                                PD3.Remove(temp_other_2[0]);
                            }
                            else if (other_2 == "H")
                            {
                                PH3.Remove(temp_other_2[0]);
                            }
                            else if (other_2 == "C")
                            {
                                PC3.Remove(temp_other_2[0]);
                            }
                            main_card = selected_card;
                            main_card_type = main_card[1].ToString() + main_card[3].ToString();
                            StartCoroutine(selectedCardDely(3));
                            print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                            apply = false;
                            p3_now = false;
                        }
                        else if (temp_other_3.Count > 0 && apply)
                        {
                            selected_card = "C" + other_3 + "_" + temp_other_3[0].ToString();
                            update_value[2] = temp_other_3[0];
                            suit_pack(selected_card).Remove(temp_other_3[0]);
                            if (other_3 == "S")
                            {
                                PS3.Remove(temp_other_3[0]);
                            }
                            else if (other_3 == "D")
                            {
                                PD3.Remove(temp_other_3[0]);
                            }
                            else if (other_3 == "H")
                            {
                                PH3.Remove(temp_other_3[0]);
                            }
                            else if (other_3 == "C")
                            {
                                PC3.Remove(temp_other_3[0]);
                            }
                            main_card = selected_card;
                            main_card_type = main_card[1].ToString() + main_card[3].ToString();
                            StartCoroutine(selectedCardDely(3));
                            print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                            apply = false;
                            p3_now = false;
                        }
                    }
                    else
                    {
                        // other_3's 7 is led as the top remaining card of its suit.
                        selected_card = "C" + other_3 + "_" + "7";
                        if (other_3 == "S")
                        {
                            PS3.Remove(7);
                        }
                        else if (other_3 == "D")
                        {
                            PD3.Remove(7);
                        }
                        else if (other_3 == "H")
                        {
                            PH3.Remove(7);
                        }
                        else if (other_3 == "C")
                        {
                            PC3.Remove(7);
                        }
                        update_value[2] = 7;
                        temp_other_3.Remove(7);
                        suit_pack(selected_card).Remove(7);
                        main_card = selected_card;
                        main_card_type = main_card[1].ToString() + main_card[3].ToString();
                        StartCoroutine(selectedCardDely(3));
                        print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                        apply = false;
                        p3_now = false;
                    }
                }
                else if (temp_other_1.Count > 0 && apply)
                {
                    // No non-trump suit tops with an 8 or 7: seat 3 leads the lowest card of
                    // other_1's suit, else other_2's, else other_3's.
                    selected_card = "C" + other_1 + "_" + temp_other_1[0].ToString();
                    update_value[2] = temp_other_1[0];
                    suit_pack(selected_card).Remove(temp_other_1[0]);
                    if (other_1 == "S")
                    {
                        PS3.Remove(temp_other_1[0]);
                    }
                    else if (other_1 == "D")
                    {
                        PD3.Remove(temp_other_1[0]);
                    }
                    else if (other_1 == "H")
                    {
                        PH3.Remove(temp_other_1[0]);
                    }
                    else if (other_1 == "C")
                    {
                        PC3.Remove(temp_other_1[0]);
                    }
                    main_card = selected_card;
                    main_card_type = main_card[1].ToString() + main_card[3].ToString();
                    StartCoroutine(selectedCardDely(3));
                    print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                    apply = false;
                    p3_now = false;
                }
                else if (temp_other_2.Count > 0 && apply)
                {
                    // Lowest card of other_2's suit, since other_1's suit is empty.
                    selected_card = "C" + other_2 + "_" + temp_other_2[0].ToString();
                    update_value[2] = temp_other_2[0];
                    suit_pack(selected_card).Remove(temp_other_2[0]);
                    if (other_2 == "S")
                    {
                        PS3.Remove(temp_other_2[0]);
                    }
                    else if (other_2 == "D")
                    {
                        PD3.Remove(temp_other_2[0]);
                    }
                    else if (other_2 == "H")
                    {
                        PH3.Remove(temp_other_2[0]);
                    }
                    else if (other_2 == "C")
                    {
                        PC3.Remove(temp_other_2[0]);
                    }
                    main_card = selected_card;
                    main_card_type = main_card[1].ToString() + main_card[3].ToString();
                    StartCoroutine(selectedCardDely(3));
                    print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                    apply = false;
                    p3_now = false;
                }
                else if (temp_other_3.Count > 0 && apply)
                {
                    // Lowest card of other_3's suit, the last non-trump option.
                    selected_card = "C" + other_3 + "_" + temp_other_3[0].ToString();
                    update_value[2] = temp_other_3[0];
                    suit_pack(selected_card).Remove(temp_other_3[0]);
                    if (other_3 == "S")
                    {
                        PS3.Remove(temp_other_3[0]);
                    }
                    else if (other_3 == "D")
                    {
                        PD3.Remove(temp_other_3[0]);
                    }
                    else if (other_3 == "H")
                    {
                        PH3.Remove(temp_other_3[0]);
                    }
                    else if (other_3 == "C")
                    {
                        PC3.Remove(temp_other_3[0]);
                    }
                    main_card = selected_card;
                    main_card_type = main_card[1].ToString() + main_card[3].ToString();
                    StartCoroutine(selectedCardDely(3));
                    print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                    apply = false;
                    p3_now = false;
                }
                else if (temp_trumps.Count > 0 && apply)
                {
                    // Only trumps are left: seat 3 leads its lowest trump, scored rank + 10.
                    // Example: trump ranks [3, 6] with trmps 'H' give "CH_3" and a score of 13.
                    selected_card = "C" + trmps.ToString() + "_" + temp_trumps[0].ToString();
                    update_value[2] = temp_trumps[0] + 10;
                    // temp_int_main is the trump pack set at the top of seat 3's block.
                    temp_int_main.Remove(temp_trumps[0]);

                    if (trmps.ToString() == "S")
                    {
                        PS3.Remove(temp_trumps[0]);
                    }
                    else if (trmps.ToString() == "D")
                    {
                        PD3.Remove(temp_trumps[0]);
                    }
                    else if (trmps.ToString() == "H")
                    {
                        PH3.Remove(temp_trumps[0]);
                    }
                    else if (trmps.ToString() == "C")
                    {
                        PC3.Remove(temp_trumps[0]);
                    }
                    main_card = selected_card;
                    main_card_type = main_card[1].ToString() + main_card[3].ToString();
                    StartCoroutine(selectedCardDely(3));
                    print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                    apply = false;
                    p3_now = false;
                }
            }
            else
            {
                // Seat 3 follows. matched is true when it holds the led suit; then temp, temp_int
                // and temp_int_main refer to its card list, its rank list and that suit's pack.
                bool matched = false;
                if (main_card_type[0] == 'H')
                {
                    if (P3H.Count > 0) { temp = P3H; temp_int = PH3; matched = true; main_char = "H"; temp_int_main = heart_pack; }
                    else { matched = false; }
                }
                else if (main_card_type[0] == 'S')
                {
                    if (P3S.Count > 0) { temp = P3S; temp_int = PS3; matched = true; main_char = "S"; temp_int_main = spades_pack; }
                    else { matched = false; }
                }
                else if (main_card_type[0] == 'C')
                {
                    if (P3C.Count > 0) { temp = P3C; temp_int = PC3; matched = true; main_char = "C"; temp_int_main = clubs_pack; }
                    else { matched = false; }
                }
                else if (main_card_type[0] == 'D')
                {
                    if (P3D.Count > 0) { temp = P3D; temp_int = PD3; matched = true; main_char = "D"; temp_int_main = diamond_pack; }
                    else { matched = false; }
                }
                if (matched)
                {

                    // For seat 3 team B is the opposing side, so teamB_chance means the opponents
                    // hold the top score and seat 3 tries to win: it plays the led suit's 8 if it
                    // holds it.
                    if (teamB_chance)
                    {
                        bool found = false;
                        for (int i = 0; i < temp_int.Count; i++)
                        {
                            if (temp_int[i] == 8)
                            {
                                found = true;
                                selected_card = "C" + main_char + "_8";
                                // The coroutine reads selected_card only after its pause, so the
                                // removals below still run before the card is shown.
                                StartCoroutine(selectedCardDely(3));
                                print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                                // The card index is taken from the rank list before the 8 leaves
                                // it; the lists line up, so that position holds the 8's card
                                // object.
                                temp.RemoveAt(temp_int.IndexOf(8));
                                temp_int.Remove(8);
                                temp_int_main.Remove(8);

                                // An 8 of the trump suit scores 18, any other 8 scores 8.
                                if (main_char[0] == trmps)
                                {
                                    update_value[2] = 18;
                                }
                                else
                                {
                                    update_value[2] = 8;
                                }
                            }
                        }
                        if (!found)
                        {
                            // Without the 8, seat 3 checks whether the led suit's 8 is still
                            // unplayed (found_main) or an 8 or 18 is already on the table
                            // (found_update).
                            bool found_main = false;
                            bool found_update = false;
                            for (int x = 0; x < temp_int_main.Count; x++)
                            {
                                if (temp_int_main[x] == 8) { found_main = true; }
                            }
                            for (int x = 0; x < update_value.Count; x++)
                            {
                                if (update_value[x] == 8 || update_value[x] == 18) { found_update = true; }
                            }
                            // Either way seat 3 cannot be sure of winning, so it plays its lowest
                            // card of the suit.
                            if (found_main || found_update)
                            {
                                if (main_char[0] == trmps)
                                {
                                    update_value[2] = temp_int[0] + 10;
                                }
                                else
                                {
                                    update_value[2] = temp_int[0];
                                }
                                selected_card = "C" + main_char + "_" + temp_int[0].ToString();
                                // Card list and rank list lose their first entries together,
                                // keeping them lined up.
                                temp.RemoveAt(0);
                                temp_int.Remove(temp_int[0]);
                                StartCoroutine(selectedCardDely(3));
                                print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                                p3_now = false;
                            }
                            else
                            {
                                // The 8 is gone. The loop body runs once, at i = 0, because both
                                // branches set i to the end; found2 is true when seat 3's lowest
                                // rank in the suit equals the highest rank still unplayed in it.
                                // temp_int_main still holds seat 3's own ranks, so Max() has a
                                // value.
                                bool found2 = false;
                                for (int i = 0; i <= temp_int_main.Count; i++)
                                {
                                    if (temp_int_main.Max() == temp_int[i])
                                    {
                                        found2 = true;
                                        i = temp_int_main.Count;
                                    }
                                    else
                                    {
                                        found2 = false;
                                        i = temp_int_main.Count;
                                    }
                                }
                                // found2: play the highest card of the suit. Example: seat 3 holds
                                // hearts [5] and heart_pack is [3, 5]; Max 5 equals temp_int[0],
                                // so "CH_5" is played.
                                if (found2)
                                {
                                    if (main_char[0] == trmps)
                                    {
                                        update_value[2] = temp_int[temp_int.Count - 1] + 10;
                                    }
                                    else
                                    {
                                        update_value[2] = temp_int[temp_int.Count - 1];
                                    }

                                    selected_card = "C" + main_char + "_" + temp_int[temp_int.Count - 1].ToString();
                                    // temp.IndexOf(temp[k]) is k, so this removes the last card
                                    // object, matching the last rank removed next.
                                    temp.RemoveAt(temp.IndexOf(temp[temp_int.Count - 1]));
                                    temp_int.Remove(temp_int[temp_int.Count - 1]);
                                    StartCoroutine(selectedCardDely(3));
                                    print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                                    p3_now = false;
                                }
                                else
                                {
                                    // Otherwise seat 3 plays its lowest card of the suit.
                                    if (main_char[0] == trmps)
                                    {
                                        update_value[2] = temp_int[0] + 10;
                                    }
                                    else
                                    {
                                        update_value[2] = temp_int[0];
                                    }
                                    selected_card = "C" + main_char + "_" + temp_int[0].ToString();
                                    temp.RemoveAt(0);
                                    temp_int.Remove(temp_int[0]);
                                    StartCoroutine(selectedCardDely(3));
                                    print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                                    p3_now = false;
                                }
                            }
                        }
                    }

                    else if (teamA_chance)
                    {
                        // Team A, seat 3's own side, is ahead, so seat 3 follows low. Start and
                        // chance() always set the two flags opposite, so teamB_chance is false in
                        // this branch and every path below plays temp_int[0].
                        bool found = false;
                        for (int i = 0; i < temp_int.Count; i++)
                        {
                            if (temp_int[i] == 8)
                            {
                                found = true;
                            }
                        }

                        if (found)
                        {
                            // update_value[0] is seat 1, seat 3's partner; a 7 or 17 from it also
                            // leads to the lowest card.
                            if (update_value[0] == 7 || update_value[0] == 17)
                            {
                                if (main_char[0] == trmps)
                                {
                                    update_value[2] = temp_int[0] + 10;
                                }
                                else
                                {
                                    update_value[2] = temp_int[0];
                                }

                                // Lowest card of the led suit, scored rank, or rank + 10 when the
                                // led suit is trumps.
                                selected_card = "C" + main_char + "_" + temp_int[0].ToString();
                                temp.RemoveAt(0);
                                temp_int.Remove(temp_int[0]);
                                StartCoroutine(selectedCardDely(3));
                                print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                                p3_now = false;
                            }
                            else
                            {
                                if (found && teamB_chance)
                                {
                                    if (main_char[0] == trmps)
                                    {
                                        update_value[2] = temp_int[temp_int.Count - 1] + 10;
                                    }
                                    else
                                    {
                                        update_value[2] = temp_int[temp_int.Count - 1];
                                    }

                                    selected_card = "C" + main_char + "_" + temp_int[temp_int.Count - 1].ToString();
                                    temp.RemoveAt(temp.IndexOf(temp[temp_int.Count - 1]));
                                    temp_int.Remove(temp_int[temp_int.Count - 1]);
                                    StartCoroutine(selectedCardDely(3));
                                    print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                                    p3_now = false;

                                }
                                else
                                {
                                    if (main_char[0] == trmps)
                                    {
                                        update_value[2] = temp_int[0] + 10;
                                    }
                                    else
                                    {
                                        update_value[2] = temp_int[0];
                                    }
                                    selected_card = "C" + main_char + "_" + temp_int[0].ToString();
                                    temp.RemoveAt(0);
                                    temp_int.Remove(temp_int[0]);
                                    StartCoroutine(selectedCardDely(3));
                                    print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                                    p3_now = false;
                                }
                            }
                        }

                        else
                        {
                            // found is false on this path, so the test fails and the else plays
                            // the lowest card.
                            if (found && teamB_chance)
                            {
                                if (main_char[0] == trmps)
                                {
                                    update_value[2] = temp_int[temp_int.Count - 1] + 10;
                                }
                                else
                                {
                                    update_value[2] = temp_int[temp_int.Count - 1];
                                }

                                selected_card = "C" + main_char + "_" + temp_int[temp_int.Count - 1].ToString();
                                temp.RemoveAt(temp.IndexOf(temp[temp_int.Count - 1]));
                                temp_int.Remove(temp_int[temp_int.Count - 1]);
                                StartCoroutine(selectedCardDely(3));
                                print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                                p3_now = false;

                            }
                            else
                            {
                                if (main_char[0] == trmps)
                                {
                                    update_value[2] = temp_int[0] + 10;
                                }
                                else
                                {
                                    update_value[2] = temp_int[0];
                                }
                                selected_card = "C" + main_char + "_" + temp_int[0].ToString();
                                temp.RemoveAt(0);
                                temp_int.Remove(temp_int[0]);
                                StartCoroutine(selectedCardDely(3));
                                print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                                p3_now = false;
                            }

                        }
                    }

                }
                else if (teamB_chance)
                {
                    // Seat 3 has none of the led suit and the opponents are ahead, so it plays its
                    // lowest trump, scored rank + 10, which outscores any card not of the trump
                    // suit.
                    if (temp_trumps.Count > 0)
                    {
                        update_value[2] = temp_trumps[0] + 10;
                        selected_card = "C" + trmps.ToString() + "_" + temp_trumps[0].ToString();
                        StartCoroutine(selectedCardDely(3));
                        print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                        p3_now = false;

                        if (temp_trumps == PH3)
                        {
                            // temp_trumps is sorted, so IndexOf(temp_trumps[0]) is 0; the lowest
                            // trump's card object is removed from the card list chosen by which
                            // rank list temp_trumps refers to.
                            P3H.RemoveAt(temp_trumps.IndexOf(temp_trumps[0]));
                        }
                        else if (temp_trumps == PC3)
                        {
                            P3C.RemoveAt(temp_trumps.IndexOf(temp_trumps[0]));
                        }
                        else if (temp_trumps == PD3)
                        {
                            P3D.RemoveAt(temp_trumps.IndexOf(temp_trumps[0]));
                        }
                        else if (temp_trumps == PS3)
                        {
                            P3S.RemoveAt(temp_trumps.IndexOf(temp_trumps[0]));
                        }
                        // The rank leaves last, after its position was used above.
                        temp_trumps.Remove(temp_trumps[0]);
                    }
                    else if (temp_other_1.Count > 0 && temp_other_3.Count > 0 && temp_other_1[0] < temp_other_3[0])
                    {
                        // No trumps: seat 3 discards the lower of the lowest cards of other_1's
                        // and other_3's suits when both are held.
                        if (temp_other_1[0] < temp_other_3[0])
                        {
                            selected_card = "C" + other_1 + "_" + temp_other_1[0].ToString();

                            // A discard scores 0, so it cannot win the trick.
                            update_value[2] = 0;
                            temp_other_1.Remove(temp_other_1[0]);
                            StartCoroutine(selectedCardDely(3));
                            print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                            // RemoveAt(0) takes the lowest card object of that suit, matching the
                            // rank just removed from the rank list.
                            if (other_1 == "S")
                            {
                                P3S.RemoveAt(0);
                            }
                            else if (other_1 == "D")
                            {
                                P3D.RemoveAt(0);
                            }
                            else if (other_1 == "H")
                            {
                                P3H.RemoveAt(0);
                            }
                            else if (other_1 == "C")
                            {
                                P3C.RemoveAt(0);
                            }
                            p3_now = false;
                        }

                        else
                        {
                            selected_card = "C" + other_3 + "_" + temp_other_3[0].ToString();

                            update_value[2] = 0;
                            temp_other_3.Remove(temp_other_3[0]);
                            StartCoroutine(selectedCardDely(3));
                            print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                            if (other_3 == "S")
                            {
                                P3S.RemoveAt(0);
                            }
                            else if (other_3 == "D")
                            {
                                P3D.RemoveAt(0);
                            }
                            else if (other_3 == "H")
                            {
                                P3H.RemoveAt(0);
                            }
                            else if (other_3 == "C")
                            {
                                P3C.RemoveAt(0);
                            }
                            p3_now = false;
                        }
                    }
                    else if (temp_other_2.Count > 0 && temp_other_3.Count > 0 && temp_other_2[0] < temp_other_3[0])
                    {
                        // Discard other_2's lowest card when it is below other_3's lowest.
                        selected_card = "C" + other_2 + "_" + temp_other_2[0].ToString();

                        update_value[2] = 0;
                        temp_other_2.Remove(temp_other_2[0]);
                        StartCoroutine(selectedCardDely(3));
                        print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                        if (other_2 == "S")
                        {
                            P3S.RemoveAt(0);
                        }
                        else if (other_2 == "D")
                        {
                            P3D.RemoveAt(0);
                        }
                        else if (other_2 == "H")
                        {
                            P3H.RemoveAt(0);
                        }
                        else if (other_2 == "C")
                        {
                            P3C.RemoveAt(0);
                        }
                        p3_now = false;
                    }
                    else
                    {
                        // Otherwise discard the lowest card of other_3's suit, else other_2's,
                        // else other_1's. Only the card object is removed here; remove_played in
                        // selectedCardDely takes the rank out of the rank list and the pack.
                        if (temp_other_3.Count > 0)
                        {
                            selected_card = "C" + other_3 + "_" + temp_other_3[0].ToString();

                            update_value[2] = 0;
                            StartCoroutine(selectedCardDely(3));
                            print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                            if (other_3 == "S")
                            {
                                P3S.RemoveAt(0);
                            }
                            else if (other_3 == "D")
                            {
                                P3D.RemoveAt(0);
                            }
                            else if (other_3 == "H")
                            {
                                P3H.RemoveAt(0);
                            }
                            else if (other_3 == "C")
                            {
                                P3C.RemoveAt(0);
                            }
                        }
                        else if (temp_other_2.Count > 0)
                        {
                            selected_card = "C" + other_2 + "_" + temp_other_2[0].ToString();

                            update_value[2] = 0;
                            StartCoroutine(selectedCardDely(3));
                            print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                            if (other_2 == "S")
                            {
                                P3S.RemoveAt(0);
                            }
                            else if (other_2 == "D")
                            {
                                P3D.RemoveAt(0);
                            }
                            else if (other_2 == "H")
                            {
                                P3H.RemoveAt(0);
                            }
                            else if (other_2 == "C")
                            {
                                P3C.RemoveAt(0);
                            }
                        }
                        else if (temp_other_1.Count > 0)
                        {
                            selected_card = "C" + other_1 + "_" + temp_other_1[0].ToString();

                            update_value[2] = 0;
                            StartCoroutine(selectedCardDely(3));
                            print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                            if (other_1 == "S")
                            {
                                P3S.RemoveAt(0);
                            }
                            else if (other_1 == "D")
                            {
                                P3D.RemoveAt(0);
                            }
                            else if (other_1 == "H")
                            {
                                P3H.RemoveAt(0);
                            }
                            else if (other_1 == "C")
                            {
                                P3C.RemoveAt(0);
                            }
                        }
                        // Cleared after whichever of the three discards was made.
                        p3_now = false;
                    }
                }


                else if (teamA_chance)
                {
                    // The partner's team is ahead, so the seat discards its lowest off-trump card,
                    // and plays its lowest trump only when it holds nothing else.
                    if (temp_other_1.Count > 0 && temp_other_2.Count > 0 && temp_other_1[0] < temp_other_2[0])
                    {
                        // other_1's lowest card is below other_2's, so seat 3 throws it away with
                        // score 0.
                        if (temp_other_1[0] < temp_other_2[0])
                        {
                            selected_card = "C" + other_1 + "_" + temp_other_1[0].ToString();

                            update_value[2] = 0;

                            temp_other_1.Remove(temp_other_1[0]);
                            StartCoroutine(selectedCardDely(3));
                            print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                            if (other_1 == "S")
                            {
                                P3S.RemoveAt(0);
                            }
                            else if (other_1 == "D")
                            {
                                P3D.RemoveAt(0);
                            }
                            else if (other_1 == "H")
                            {
                                P3H.RemoveAt(0);
                            }
                            else if (other_1 == "C")
                            {
                                P3C.RemoveAt(0);
                            }
                            p3_now = false;
                        }
                        else
                        {
                            selected_card = "C" + other_3 + "_" + temp_other_3[0].ToString();

                            update_value[2] = 0;
                            temp_other_3.Remove(temp_other_3[0]);
                            StartCoroutine(selectedCardDely(3));
                            print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                            if (other_3 == "S")
                            {
                                P3S.RemoveAt(0);
                            }
                            else if (other_3 == "D")
                            {
                                P3D.RemoveAt(0);
                            }
                            else if (other_3 == "H")
                            {
                                P3H.RemoveAt(0);
                            }
                            else if (other_3 == "C")
                            {
                                P3C.RemoveAt(0);
                            }
                            p3_now = false;
                        }

                    }
                    else if (temp_other_2.Count > 0 && temp_other_3.Count > 0 && temp_other_2[0] < temp_other_3[0])
                    {
                        // other_2's lowest is below other_3's lowest, so it is discarded.
                        selected_card = "C" + other_2 + "_" + temp_other_2[0].ToString();

                        update_value[2] = 0;

                        temp_other_2.Remove(temp_other_2[0]);
                        StartCoroutine(selectedCardDely(3));
                        print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                        if (other_2 == "S")
                        {
                            P3S.RemoveAt(0);
                        }
                        else if (other_2 == "D")
                        {
                            P3D.RemoveAt(0);
                        }
                        else if (other_2 == "H")
                        {
                            P3H.RemoveAt(0);
                        }
                        else if (other_2 == "C")
                        {
                            P3C.RemoveAt(0);
                        }
                        p3_now = false;
                    }
                    else
                    {
                        // Otherwise the first non-empty suit among other_3, other_2 and other_1
                        // gives up its lowest card.
                        if (temp_other_3.Count > 0)
                        {
                            selected_card = "C" + other_3 + "_" + temp_other_3[0].ToString();

                            update_value[2] = 0;

                            StartCoroutine(selectedCardDely(3));
                            print("max_card == 3 -> StartCoroutine (selectedCardDely (3)) done 2758");
                            if (other_3 == "S")
                            {
                                P3S.RemoveAt(0);
                            }
                            else if (other_3 == "D")
                            {
                                P3D.RemoveAt(0);
                            }
                            else if (other_3 == "H")
                            {
                                P3H.RemoveAt(0);
                            }
                            else if (other_3 == "C")
                            {
                                P3C.RemoveAt(0);
                            }
                        }
                        else if (temp_other_2.Count > 0)
                        {
                            selected_card = "C" + other_2 + "_" + temp_other_2[0].ToString();

                            update_value[2] = 0;

                            StartCoroutine(selectedCardDely(3));
                            print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                            if (other_2 == "S")
                            {
                                P3S.RemoveAt(0);
                            }
                            else if (other_2 == "D")
                            {
                                P3D.RemoveAt(0);
                            }
                            else if (other_2 == "H")
                            {
                                P3H.RemoveAt(0);
                            }
                            else if (other_2 == "C")
                            {
                                P3C.RemoveAt(0);
                            }
                        }
                        else if (temp_other_1.Count > 0)
                        {
                            selected_card = "C" + other_1 + "_" + temp_other_1[0].ToString();

                            update_value[2] = 0;

                            StartCoroutine(selectedCardDely(3));
                            print("max_card == 3 -> StartCoroutine (selectedCardDely (3))");
                            if (other_1 == "S")
                            {
                                P3S.RemoveAt(0);
                            }
                            else if (other_1 == "D")
                            {
                                P3D.RemoveAt(0);
                            }
                            else if (other_1 == "H")
                            {
                                P3H.RemoveAt(0);
                            }
                            else if (other_1 == "C")
                            {
                                P3C.RemoveAt(0);
                            }
                        }
                        else if (temp_trumps.Count > 0)
                        {
                            // Only trumps remain: seat 3 has to play its lowest trump even with
                            // its side ahead; remove_played later takes it out of the seat's lists
                            // and the pack.
                            selected_card = "C" + trmps.ToString() + "_" + temp_trumps[0].ToString();
                            update_value[2] = temp_trumps[0] + 10;
                            StartCoroutine(selectedCardDely(3));
                        }
                        p3_now = false;
                    }

                }
            }
        }

        else if (player_id == 4)
        {
            // Seat 4, on team B with seat 2; same reference setup as seat 3 but without
            // temp_int_main, so its trump lead uses suit_pack instead.
            if (trmps == 'H')
            {
                temp_trumps = PH4;
                temp_other_1 = PS4;
                temp_other_2 = PD4;
                temp_other_3 = PC4;
                other_1 = "S";
                other_2 = "D";
                other_3 = "C";
            }
            else if (trmps == 'S')
            {
                temp_trumps = PS4;
                temp_other_1 = PH4;
                temp_other_2 = PD4;
                temp_other_3 = PC4;
                other_1 = "H";
                other_2 = "D";
                other_3 = "C";
            }
            else if (trmps == 'C')
            {
                temp_trumps = PC4;
                temp_other_1 = PS4;
                temp_other_2 = PD4;
                temp_other_3 = PH4;
                other_1 = "S";
                other_2 = "D";
                other_3 = "H";
            }
            else if (trmps == 'D')
            {
                temp_trumps = PD4;
                temp_other_1 = PS4;
                temp_other_2 = PH4;
                temp_other_3 = PC4;
                other_1 = "S";
                other_2 = "H";
                other_3 = "C";
            }
            // Seat 4 leads when max_card is 4.
            if (max_card == 4)
            {
                print("max_card == 4");
                // apply starts true and is cleared once a card is chosen. The order of checks is
                // the same as for seat 3: top 8, then top 7 if its 8 is gone, then the lowest
                // non-trump card, then the lowest trump.
                bool apply = true;

                // The last rank of a sorted list is seat 4's highest in that suit.
                if (temp_other_1.Count > 0 && temp_other_1[temp_other_1.Count - 1] == 8 && apply)
                {
                    if (temp_other_1[temp_other_1.Count - 1] == 8)
                    {
                        selected_card = "C" + other_1 + "_" + "8";

                        main_card = selected_card;
                        main_card_type = main_card[1].ToString() + main_card[3].ToString();
                        // Seat 4's score goes to update_value[3].
                        update_value[3] = 8;
                        temp_other_1.Remove(8);
                        suit_pack(selected_card).Remove(8);
                        // selectedCardDely(4) later shows the card on boardCard4 and hands the
                        // turn to seat 1.
                        StartCoroutine(selectedCardDely(4));
                        print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                        if (other_1 == "S")
                        {
                            PS4.Remove(8);
                        }
                        else if (other_1 == "D")
                        {
                            PD4.Remove(8);
                        }
                        else if (other_1 == "H")
                        {
                            PH4.Remove(8);
                        }
                        else if (other_1 == "C")
                        {
                            PC4.Remove(8);
                        }
                        apply = false;
                        p4_now = false;
                    }
                }
                else if (temp_other_2.Count > 0 && temp_other_2[temp_other_2.Count - 1] == 8 && apply)
                {
                    if (temp_other_2[temp_other_2.Count - 1] == 8)
                    {
                        // other_2's suit tops with an 8; seat 4 leads it.
                        selected_card = "C" + other_2 + "_" + "8";
                        main_card = selected_card;
                        main_card_type = main_card[1].ToString() + main_card[3].ToString();
                        update_value[3] = 8;
                        temp_other_2.Remove(8);
                        suit_pack(selected_card).Remove(8);
                        StartCoroutine(selectedCardDely(4));
                        print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                        if (other_2 == "S")
                        {
                            PS4.Remove(8);
                        }
                        else if (other_2 == "D")
                        {
                            PD4.Remove(8);
                        }
                        else if (other_2 == "H")
                        {
                            PH4.Remove(8);
                        }
                        else if (other_2 == "C")
                        {
                            PC4.Remove(8);
                        }
                        apply = false;
                        p4_now = false;
                    }
                }

                else if (temp_other_3.Count > 0 && temp_other_3[temp_other_3.Count - 1] == 8 && apply)
                {
                    if (temp_other_3[temp_other_3.Count - 1] == 8)
                    {
                        // other_3's suit tops with an 8; seat 4 leads it.
                        selected_card = "C" + other_3 + "_" + "8";
                        main_card = selected_card;
                        main_card_type = main_card[1].ToString() + main_card[3].ToString();
                        update_value[3] = 8;
                        temp_other_3.Remove(8);
                        suit_pack(selected_card).Remove(8);
                        StartCoroutine(selectedCardDely(4));
                        print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                        if (other_3 == "S")
                        {
                            PS4.Remove(8);
                        }
                        else if (other_3 == "D")
                        {
                            PD4.Remove(8);
                        }
                        else if (other_3 == "H")
                        {
                            PH4.Remove(8);
                        }
                        else if (other_3 == "C")
                        {
                            PC4.Remove(8);
                        }
                        apply = false;
                        p4_now = false;
                    }
                }

                else if (temp_other_1.Count > 0 && temp_other_1[temp_other_1.Count - 1] == 7 && apply)
                {
                    // Top card 7 in other_1's suit; found checks the suit pack for the 8, which
                    // must then be in another hand.
                    bool found = false;
                    // Reference comparison picks the pack of the suit temp_other_1 stands for.
                    if (temp_other_1 == PS4)
                    {
                        for (int i = 0; i < spades_pack.Count; i++)
                        {
                            if (spades_pack[i] == 8) { found = true; }
                        }
                    }
                    else if (temp_other_1 == PH4)
                    {
                        for (int i = 0; i < heart_pack.Count; i++)
                        {
                            if (heart_pack[i] == 8) { found = true; }
                        }
                    }
                    else if (temp_other_1 == PD4)
                    {
                        for (int i = 0; i < diamond_pack.Count; i++)
                        {
                            if (diamond_pack[i] == 8) { found = true; }
                        }
                    }
                    else if (temp_other_1 == PC4)
                    {
                        for (int i = 0; i < clubs_pack.Count; i++)
                        {
                            if (clubs_pack[i] == 8) { found = true; }
                        }
                    }
                    // The 8 is out, so seat 4 leads low instead of risking the 7.
                    if (found)
                    {
                        if (temp_other_1.Count > 0 && apply)
                        {
                            selected_card = "C" + other_1 + "_" + temp_other_1[0].ToString();
                            update_value[3] = temp_other_1[0];
                            // Pack before rank list: both use temp_other_1[0], which changes once
                            // the rank list is trimmed.
                            suit_pack(selected_card).Remove(temp_other_1[0]);
                            if (other_1 == "S")
                            {
                                PS4.Remove(temp_other_1[0]);
                            }
                            else if (other_1 == "D")
                            {
                                PD4.Remove(temp_other_1[0]);
                            }
                            else if (other_1 == "H")
                            {
                                PH4.Remove(temp_other_1[0]);
                            }
                            else if (other_1 == "C")
                            {
                                PC4.Remove(temp_other_1[0]);
                            }
                            main_card = selected_card;
                            main_card_type = main_card[1].ToString() + main_card[3].ToString();
                            StartCoroutine(selectedCardDely(4));
                            print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                            apply = false;
                            p4_now = false;
                        }
                        else if (temp_other_2.Count > 0 && apply)
                        {
                            selected_card = "C" + other_2 + "_" + temp_other_2[0].ToString();
                            update_value[3] = temp_other_2[0];
                            suit_pack(selected_card).Remove(temp_other_2[0]);
                            if (other_2 == "S")
                            {
                                PS4.Remove(temp_other_2[0]);
                            }
                            else if (other_2 == "D")
                            {
                                PD4.Remove(temp_other_2[0]);
                            }
                            else if (other_2 == "H")
                            {
                                PH4.Remove(temp_other_2[0]);
                            }
                            else if (other_2 == "C")
                            {
                                PC4.Remove(temp_other_2[0]);
                            }
                            main_card = selected_card;
                            main_card_type = main_card[1].ToString() + main_card[3].ToString();
                            StartCoroutine(selectedCardDely(4));
                            print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                            apply = false;
                            p4_now = false;
                        }
                        else if (temp_other_3.Count > 0 && apply)
                        {
                            selected_card = "C" + other_3 + "_" + temp_other_3[0].ToString();
                            update_value[3] = temp_other_3[0];
                            suit_pack(selected_card).Remove(temp_other_3[0]);
                            if (other_3 == "S")
                            {
                                PS4.Remove(temp_other_3[0]);
                            }
                            else if (other_3 == "D")
                            {
                                PD4.Remove(temp_other_3[0]);
                            }
                            else if (other_3 == "H")
                            {
                                PH4.Remove(temp_other_3[0]);
                            }
                            else if (other_3 == "C")
                            {
                                PC4.Remove(temp_other_3[0]);
                            }
                            main_card = selected_card;
                            main_card_type = main_card[1].ToString() + main_card[3].ToString();
                            StartCoroutine(selectedCardDely(4));
                            print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                            apply = false;
                            p4_now = false;
                        }
                    }
                    else
                    {
                        // The 8 has been played, so the 7 now tops the suit and seat 4 leads it
                        // with score 7.
                        selected_card = "C" + other_1 + "_" + "7";
                        if (other_1 == "S")
                        {
                            PS4.Remove(7);
                        }
                        else if (other_1 == "D")
                        {
                            PD4.Remove(7);
                        }
                        else if (other_1 == "H")
                        {
                            PH4.Remove(7);
                        }
                        else if (other_1 == "C")
                        {
                            PC4.Remove(7);
                        }
                        update_value[3] = 7;
                        suit_pack(selected_card).Remove(7);
                        main_card = selected_card;
                        main_card_type = main_card[1].ToString() + main_card[3].ToString();
                        temp_other_1.Remove(7);
                        StartCoroutine(selectedCardDely(4));
                        print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                        apply = false;
                        p4_now = false;
                    }
                }

                else if (temp_other_2.Count > 0 && temp_other_2[temp_other_2.Count - 1] == 7 && apply)
                {
                    // Second suit's 7, checked against the pack of the suit temp_other_2 refers
                    // to.
                    bool found = false;
                    if (temp_other_2 == PS4)
                    {
                        for (int i = 0; i < spades_pack.Count; i++)
                        {
                            if (spades_pack[i] == 8) { found = true; }
                        }
                    }
                    else if (temp_other_2 == PH4)
                    {
                        for (int i = 0; i < heart_pack.Count; i++)
                        {
                            if (heart_pack[i] == 8) { found = true; }
                        }
                    }
                    else if (temp_other_2 == PD4)
                    {
                        for (int i = 0; i < diamond_pack.Count; i++)
                        {
                            if (diamond_pack[i] == 8) { found = true; }
                        }
                    }
                    else if (temp_other_2 == PC4)
                    {
                        for (int i = 0; i < clubs_pack.Count; i++)
                        {
                            if (clubs_pack[i] == 8) { found = true; }
                        }
                    }
                    // With that 8 still out, seat 4 leads the lowest card of the first non-empty
                    // non-trump suit.
                    if (found)
                    {
                        if (temp_other_1.Count > 0 && apply)
                        {
                            selected_card = "C" + other_1 + "_" + temp_other_1[0].ToString();
                            update_value[3] = temp_other_1[0];
                            suit_pack(selected_card).Remove(temp_other_1[0]);
                            if (other_1 == "S")
                            {
                                PS4.Remove(temp_other_1[0]);
                            }
                            else if (other_1 == "D")
                            {
                                PD4.Remove(temp_other_1[0]);
                            }
                            else if (other_1 == "H")
                            {
                                PH4.Remove(temp_other_1[0]);
                            }
                            else if (other_1 == "C")
                            {
                                PC4.Remove(temp_other_1[0]);
                            }
                            main_card = selected_card;
                            main_card_type = main_card[1].ToString() + main_card[3].ToString();
                            StartCoroutine(selectedCardDely(4));
                            print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                            apply = false;
                            p4_now = false;
                        }

                        else if (temp_other_2.Count > 0 && apply)
                        {
                            selected_card = "C" + other_2 + "_" + temp_other_2[0].ToString();
                            update_value[3] = temp_other_2[0];
                            suit_pack(selected_card).Remove(temp_other_2[0]);
                            if (other_2 == "S")
                            {
                                PS4.Remove(temp_other_2[0]);
                            }
                            else if (other_2 == "D")
                            {
                                PD4.Remove(temp_other_2[0]);
                            }
                            else if (other_2 == "H")
                            {
                                PH4.Remove(temp_other_2[0]);
                            }
                            else if (other_2 == "C")
                            {
                                PC4.Remove(temp_other_2[0]);
                            }
                            main_card = selected_card;
                            main_card_type = main_card[1].ToString() + main_card[3].ToString();
                            StartCoroutine(selectedCardDely(4));
                            print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                            apply = false;
                            p4_now = false;
                        }

                        else if (temp_other_3.Count > 0 && apply)
                        {
                            selected_card = "C" + other_3 + "_" + temp_other_3[0].ToString();
                            update_value[3] = temp_other_3[0];
                            suit_pack(selected_card).Remove(temp_other_3[0]);
                            if (other_3 == "S")
                            {
                                PS4.Remove(temp_other_3[0]);
                            }
                            else if (other_3 == "D")
                            {
                                PD4.Remove(temp_other_3[0]);
                            }
                            else if (other_3 == "H")
                            {
                                PH4.Remove(temp_other_3[0]);
                            }
                            else if (other_3 == "C")
                            {
                                PC4.Remove(temp_other_3[0]);
                            }
                            main_card = selected_card;
                            main_card_type = main_card[1].ToString() + main_card[3].ToString();
                            StartCoroutine(selectedCardDely(4));
                            print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                            apply = false;
                            p4_now = false;
                        }
                    }
                    else
                    {
                        // Leads other_2's 7, the highest card left in that suit.
                        selected_card = "C" + other_2 + "_" + "7";
                        if (other_2 == "S")
                        {
                            PS4.Remove(7);
                        }
                        else if (other_2 == "D")
                        {
                            PD4.Remove(7);
                        }
                        else if (other_2 == "H")
                        {
                            PH4.Remove(7);
                        }
                        else if (other_2 == "C")
                        {
                            PC4.Remove(7);
                        }
                        update_value[3] = 7;
                        temp_other_2.Remove(7);
                        suit_pack(selected_card).Remove(7);
                        main_card = selected_card;
                        main_card_type = main_card[1].ToString() + main_card[3].ToString();
                        StartCoroutine(selectedCardDely(4));
                        print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                        apply = false;
                        p4_now = false;
                    }
                }

                else if (temp_other_3.Count > 0 && temp_other_3[temp_other_3.Count - 1] == 7 && apply)
                {
                    // Third suit's 7 test.
                    bool found = false;
                    if (temp_other_3 == PS4)
                    {
                        for (int i = 0; i < spades_pack.Count; i++)
                        {
                            if (spades_pack[i] == 8) { found = true; }
                        }
                    }
                    else if (temp_other_3 == PH4)
                    {
                        for (int i = 0; i < heart_pack.Count; i++)
                        {
                            if (heart_pack[i] == 8) { found = true; }
                        }
                    }
                    else if (temp_other_3 == PD4)
                    {
                        for (int i = 0; i < diamond_pack.Count; i++)
                        {
                            if (diamond_pack[i] == 8) { found = true; }
                        }
                    }
                    else if (temp_other_3 == PC4)
                    {
                        for (int i = 0; i < clubs_pack.Count; i++)
                        {
                            if (clubs_pack[i] == 8) { found = true; }
                        }
                    }
                    if (found)
                    {
                        if (temp_other_1.Count > 0 && apply)
                        {
                            selected_card = "C" + other_1 + "_" + temp_other_1[0].ToString();
                            update_value[3] = temp_other_1[0];
                            suit_pack(selected_card).Remove(temp_other_1[0]);
                            if (other_1 == "S")
                            {
                                PS4.Remove(temp_other_1[0]);
                            }
                            else if (other_1 == "D")
                            {
                                PD4.Remove(temp_other_1[0]);
                            }
                            else if (other_1 == "H")
                            {
                                PH4.Remove(temp_other_1[0]);
                            }
                            else if (other_1 == "C")
                            {
                                PC4.Remove(temp_other_1[0]);
                            }
                            main_card = selected_card;
                            main_card_type = main_card[1].ToString() + main_card[3].ToString();
                            StartCoroutine(selectedCardDely(4));
                            print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                            apply = false;
                            p4_now = false;
                        }

                        else if (temp_other_2.Count > 0 && apply)
                        {
                            selected_card = "C" + other_2 + "_" + temp_other_2[0].ToString();
                            update_value[3] = temp_other_2[0];
                            suit_pack(selected_card).Remove(temp_other_2[0]);
                            if (other_2 == "S")
                            {
                                PS4.Remove(temp_other_2[0]);
                            }
                            else if (other_2 == "D")
                            {
                                PD4.Remove(temp_other_2[0]);
                            }
                            else if (other_2 == "H")
                            {
                                PH4.Remove(temp_other_2[0]);
                            }
                            else if (other_2 == "C")
                            {
                                PC4.Remove(temp_other_2[0]);
                            }
                            main_card = selected_card;
                            main_card_type = main_card[1].ToString() + main_card[3].ToString();
                            StartCoroutine(selectedCardDely(4));
                            print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                            apply = false;
                            p4_now = false;
                        }

                        else if (temp_other_3.Count > 0 && apply)
                        {
                            selected_card = "C" + other_3 + "_" + temp_other_3[0].ToString();
                            update_value[3] = temp_other_3[0];
                            suit_pack(selected_card).Remove(temp_other_3[0]);
                            if (other_3 == "S")
                            {
                                PS4.Remove(temp_other_3[0]);
                            }
                            else if (other_3 == "D")
                            {
                                PD4.Remove(temp_other_3[0]);
                            }
                            else if (other_3 == "H")
                            {
                                PH4.Remove(temp_other_3[0]);
                            }
                            else if (other_3 == "C")
                            {
                                PC4.Remove(temp_other_3[0]);
                            }
                            main_card = selected_card;
                            main_card_type = main_card[1].ToString() + main_card[3].ToString();
                            StartCoroutine(selectedCardDely(4));
                            print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                            apply = false;
                            p4_now = false;
                        }
                    }
                    else
                    {
                        // Leads other_3's 7.
                        selected_card = "C" + other_3 + "_" + "7";
                        if (other_3 == "S")
                        {
                            PS4.Remove(7);
                        }
                        else if (other_3 == "D")
                        {
                            PD4.Remove(7);
                        }
                        else if (other_3 == "H")
                        {
                            PH4.Remove(7);
                        }
                        else if (other_3 == "C")
                        {
                            PC4.Remove(7);
                        }
                        update_value[3] = 7;
                        temp_other_3.Remove(7);
                        suit_pack(selected_card).Remove(7);
                        main_card = selected_card;
                        main_card_type = main_card[1].ToString() + main_card[3].ToString();
                        StartCoroutine(selectedCardDely(4));
                        print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                        apply = false;
                        p4_now = false;
                    }
                }

                else if (temp_other_1.Count > 0 && apply)
                {
                    // No top 8 or 7 outside trumps: the lowest card of the first non-empty
                    // non-trump suit.
                    selected_card = "C" + other_1 + "_" + temp_other_1[0].ToString();
                    update_value[3] = temp_other_1[0];
                    suit_pack(selected_card).Remove(temp_other_1[0]);
                    if (other_1 == "S")
                    {
                        PS4.Remove(temp_other_1[0]);
                    }
                    else if (other_1 == "D")
                    {
                        PD4.Remove(temp_other_1[0]);
                    }
                    else if (other_1 == "H")
                    {
                        PH4.Remove(temp_other_1[0]);
                    }
                    else if (other_1 == "C")
                    {
                        PC4.Remove(temp_other_1[0]);
                    }
                    main_card = selected_card;
                    main_card_type = main_card[1].ToString() + main_card[3].ToString();
                    StartCoroutine(selectedCardDely(4));
                    print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                    apply = false;
                    p4_now = false;
                }
                else if (temp_other_2.Count > 0 && apply)
                {
                    selected_card = "C" + other_2 + "_" + temp_other_2[0].ToString();
                    update_value[3] = temp_other_2[0];
                    suit_pack(selected_card).Remove(temp_other_2[0]);
                    if (other_2 == "S")
                    {
                        PS4.Remove(temp_other_2[0]);
                    }
                    else if (other_2 == "D")
                    {
                        PD4.Remove(temp_other_2[0]);
                    }
                    else if (other_2 == "H")
                    {
                        PH4.Remove(temp_other_2[0]);
                    }
                    else if (other_2 == "C")
                    {
                        PC4.Remove(temp_other_2[0]);
                    }
                    main_card = selected_card;
                    main_card_type = main_card[1].ToString() + main_card[3].ToString();
                    StartCoroutine(selectedCardDely(4));
                    print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                    apply = false;
                    p4_now = false;
                }
                else if (temp_other_3.Count > 0 && apply)
                {
                    selected_card = "C" + other_3 + "_" + temp_other_3[0].ToString();
                    update_value[3] = temp_other_3[0];
                    suit_pack(selected_card).Remove(temp_other_3[0]);
                    if (other_3 == "S")
                    {
                        PS4.Remove(temp_other_3[0]);
                    }
                    else if (other_3 == "D")
                    {
                        PD4.Remove(temp_other_3[0]);
                    }
                    else if (other_3 == "H")
                    {
                        PH4.Remove(temp_other_3[0]);
                    }
                    else if (other_3 == "C")
                    {
                        PC4.Remove(temp_other_3[0]);
                    }
                    main_card = selected_card;
                    main_card_type = main_card[1].ToString() + main_card[3].ToString();
                    StartCoroutine(selectedCardDely(4));
                    print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                    apply = false;
                    p4_now = false;
                }
                else if (temp_trumps.Count > 0 && apply)
                {
                    // Only trumps left: lowest trump, scored rank + 10, for example rank 4 gives
                    // 14.
                    selected_card = "C" + trmps.ToString() + "_" + temp_trumps[0].ToString();
                    update_value[3] = temp_trumps[0] + 10;
                    // suit_pack picks the trump pack from the name just built.
                    suit_pack(selected_card).Remove(temp_trumps[0]);
                    if (trmps.ToString() == "S")
                    {
                        PS4.Remove(temp_trumps[0]);
                    }
                    else if (trmps.ToString() == "D")
                    {
                        PD4.Remove(temp_trumps[0]);
                    }
                    else if (trmps.ToString() == "H")
                    {
                        PH4.Remove(temp_trumps[0]);
                    }
                    else if (trmps.ToString() == "C")
                    {
                        PC4.Remove(temp_trumps[0]);
                    }
                    main_card = selected_card;
                    main_card_type = main_card[1].ToString() + main_card[3].ToString();
                    StartCoroutine(selectedCardDely(4));
                    print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                    apply = false;
                    p4_now = false;
                }
            }
            else
            {
                // Seat 4 follows; matched means it holds the led suit.
                bool matched = false;
                if (main_card_type[0] == 'H')
                {
                    if (P4H.Count > 0) { temp = P4H; temp_int = PH4; matched = true; main_char = "H"; temp_int_main = heart_pack; }
                    else { matched = false; }
                }
                else if (main_card_type[0] == 'S')
                {
                    if (P4S.Count > 0) { temp = P4S; temp_int = PS4; matched = true; main_char = "S"; temp_int_main = spades_pack; }
                    else { matched = false; }
                }
                else if (main_card_type[0] == 'C')
                {
                    if (P4C.Count > 0) { temp = P4C; temp_int = PC4; matched = true; main_char = "C"; temp_int_main = clubs_pack; }
                    else { matched = false; }
                }
                else if (main_card_type[0] == 'D')
                {
                    if (P4D.Count > 0) { temp = P4D; temp_int = PD4; matched = true; main_char = "D"; temp_int_main = diamond_pack; }
                    else { matched = false; }
                }
                if (matched)
                {

                    // For seat 4 team A is the opposing side, so teamA_chance means the opponents
                    // lead the trick and seat 4 tries to win with the 8.
                    if (teamA_chance)
                    {
                        bool found = false;
                        for (int i = 0; i < temp_int.Count; i++)
                        {
                            if (temp_int[i] == 8)
                            {

                                found = true;
                                selected_card = "C" + main_char + "_8";
                                StartCoroutine(selectedCardDely(4));
                                print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                                // The card object at the 8's index is removed before the 8 leaves
                                // the rank list.
                                temp.RemoveAt(temp_int.IndexOf(8));
                                temp_int.Remove(8);
                                temp_int_main.Remove(8);
                                if (main_char[0] == trmps)
                                {
                                    // 18 when the led suit is trumps, 8 otherwise.
                                    update_value[3] = 18;
                                }
                                else
                                {
                                    update_value[3] = 8;
                                }
                            }
                        }
                        if (!found)
                        {
                            // Without the 8, seat 4 plays low if the suit's 8 is unplayed or an 8
                            // or 18 is already on the table.
                            bool found_main = false;
                            bool found_update = false;
                            for (int x = 0; x < temp_int_main.Count; x++)
                            {
                                if (temp_int_main[x] == 8)
                                {
                                    found_main = true;

                                }
                            }
                            for (int x = 0; x < update_value.Count; x++)
                            {
                                if (update_value[x] == 8 || update_value[x] == 18)
                                {
                                    found_update = true;

                                }
                            }

                            if (found_main || found_update)
                            {
                                if (main_char[0] == trmps)
                                {
                                    update_value[3] = temp_int[0] + 10;
                                }
                                else
                                {
                                    update_value[3] = temp_int[0];
                                }


                                selected_card = "C" + main_char + "_" + temp_int[0].ToString();
                                temp.RemoveAt(0);
                                temp_int.Remove(temp_int[0]);
                                StartCoroutine(selectedCardDely(4));
                                print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                                p4_now = false;
                            }
                            else
                            {
                                // Single pass at i = 0: found2 tells whether seat 4's lowest held
                                // rank equals the highest unplayed rank of the suit.
                                bool found2 = false;
                                for (int i = 0; i <= temp_int_main.Count; i++)
                                {
                                    if (temp_int_main.Max() == temp_int[i])
                                    {
                                        found2 = true;
                                        i = temp_int_main.Count;
                                    }
                                    else
                                    {
                                        found2 = false;
                                        i = temp_int_main.Count;
                                    }
                                }
                                // When found2 holds, seat 4 plays its highest card of the suit;
                                // otherwise its lowest.
                                if (found2)
                                {

                                    if (main_char[0] == trmps)
                                    {
                                        update_value[3] = temp_int[temp_int.Count - 1] + 10;
                                    }
                                    else
                                    {
                                        update_value[3] = temp_int[temp_int.Count - 1];
                                    }


                                    selected_card = "C" + main_char + "_" + temp_int[temp_int.Count - 1].ToString();

                                    temp.RemoveAt(temp.IndexOf(temp[temp_int.Count - 1]));
                                    temp_int.Remove(temp_int[temp_int.Count - 1]);



                                    StartCoroutine(selectedCardDely(4));
                                    print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                                    p4_now = false;

                                }
                                else
                                {
                                    if (main_char[0] == trmps)
                                    {
                                        update_value[3] = temp_int[0] + 10;
                                    }
                                    else
                                    {
                                        update_value[3] = temp_int[0];
                                    }
                                    selected_card = "C" + main_char + "_" + temp_int[0].ToString();
                                    temp.RemoveAt(0);
                                    temp_int.Remove(temp_int[0]);
                                    StartCoroutine(selectedCardDely(4));
                                    print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                                    p4_now = false;

                                }
                            }
                        }
                    }

                    else if (teamB_chance)
                    {
                        // Seat 4's side, team B, is ahead, so it follows low; teamA_chance is
                        // false here, so every path below plays temp_int[0].
                        bool found = false;
                        for (int i = 0; i < temp_int.Count; i++)
                        {
                            if (temp_int[i] == 8)
                            {
                                found = true;
                            }
                        }

                        if (found)
                        {
                            // update_value[1] is seat 2, seat 4's partner.
                            if (update_value[1] == 7 || update_value[1] == 17)
                            {
                                if (main_char[0] == trmps)
                                {
                                    update_value[3] = temp_int[0] + 10;
                                }
                                else
                                {
                                    update_value[3] = temp_int[0];
                                }
                                selected_card = "C" + main_char + "_" + temp_int[0].ToString();
                                temp.RemoveAt(0);
                                temp_int.Remove(temp_int[0]);
                                StartCoroutine(selectedCardDely(4));
                                print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                                p4_now = false;
                            }
                            else
                            {
                                if (found && teamA_chance)
                                {
                                    if (main_char[0] == trmps)
                                    {
                                        update_value[3] = temp_int[temp_int.Count - 1] + 10;
                                    }
                                    else
                                    {
                                        update_value[3] = temp_int[temp_int.Count - 1];
                                    }


                                    selected_card = "C" + main_char + "_" + temp_int[temp_int.Count - 1].ToString();
                                    temp.RemoveAt(temp.IndexOf(temp[temp_int.Count - 1]));
                                    temp_int.Remove(temp_int[temp_int.Count - 1]);
                                    StartCoroutine(selectedCardDely(4));
                                    print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                                    p4_now = false;

                                }
                                else
                                {
                                    if (main_char[0] == trmps)
                                    {
                                        update_value[3] = temp_int[0] + 10;
                                    }
                                    else
                                    {
                                        update_value[3] = temp_int[0];
                                    }
                                    selected_card = "C" + main_char + "_" + temp_int[0].ToString();
                                    temp.RemoveAt(0);
                                    temp_int.Remove(temp_int[0]);
                                    StartCoroutine(selectedCardDely(4));
                                    print("max_card == 4 -> StartCoroutine (selectedCardDely (4)) done 4051");
                                    p4_now = false;
                                }
                            }
                        }

                        else
                        {
                            if (found && teamA_chance)
                            {
                                if (main_char[0] == trmps)
                                {
                                    update_value[3] = temp_int[temp_int.Count - 1] + 10;
                                }
                                else
                                {
                                    update_value[3] = temp_int[temp_int.Count - 1];
                                }


                                selected_card = "C" + main_char + "_" + temp_int[temp_int.Count - 1].ToString();
                                temp.RemoveAt(temp.IndexOf(temp[temp_int.Count - 1]));
                                temp_int.Remove(temp_int[temp_int.Count - 1]);
                                StartCoroutine(selectedCardDely(4));
                                print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                                p4_now = false;

                            }
                            else
                            {
                                if (main_char[0] == trmps)
                                {
                                    update_value[3] = temp_int[0] + 10;
                                }
                                else
                                {
                                    update_value[3] = temp_int[0];
                                }
                                selected_card = "C" + main_char + "_" + temp_int[0].ToString();
                                temp.RemoveAt(0);
                                temp_int.Remove(temp_int[0]);
                                StartCoroutine(selectedCardDely(4));
                                print("max_card == 4 -> StartCoroutine (selectedCardDely (4)) done 4051");
                                p4_now = false;
                            }
                        }
                    }
                }
                else if (teamA_chance)
                {
                    // Seat 4 has none of the led suit and the opponents are ahead: it plays its
                    // lowest trump.
                    if (temp_trumps.Count > 0)
                    {
                        update_value[3] = temp_trumps[0] + 10;
                        selected_card = "C" + trmps.ToString() + "_" + temp_trumps[0].ToString();
                        StartCoroutine(selectedCardDely(4));
                        print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                        p4_now = false;
                        // The lowest trump's card object is at index 0 of the card list that
                        // matches temp_trumps.
                        if (temp_trumps == PH4)
                        {
                            P4H.RemoveAt(temp_trumps.IndexOf(temp_trumps[0]));
                        }
                        else if (temp_trumps == PC4)
                        {
                            P4C.RemoveAt(temp_trumps.IndexOf(temp_trumps[0]));
                        }
                        else if (temp_trumps == PD4)
                        {
                            P4D.RemoveAt(temp_trumps.IndexOf(temp_trumps[0]));
                        }
                        else if (temp_trumps == PS4)
                        {
                            P4S.RemoveAt(temp_trumps.IndexOf(temp_trumps[0]));
                        }
                        temp_trumps.Remove(temp_trumps[0]);
                    }
                    else if (temp_other_1.Count > 0 && temp_other_3.Count > 0 && temp_other_1[0] < temp_other_3[0])
                    {
                        // No trump: discard the lower of other_1's and other_3's lowest cards,
                        // with score 0.
                        if (temp_other_1[0] < temp_other_3[0])
                        {
                            selected_card = "C" + other_1 + "_" + temp_other_1[0].ToString();

                            update_value[3] = 0;

                            temp_other_1.Remove(temp_other_1[0]);
                            StartCoroutine(selectedCardDely(4));
                            print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                            if (other_1 == "S")
                            {
                                P4S.RemoveAt(0);
                            }
                            else if (other_1 == "D")
                            {
                                P4D.RemoveAt(0);
                            }
                            else if (other_1 == "H")
                            {
                                P4H.RemoveAt(0);
                            }
                            else if (other_1 == "C")
                            {
                                P4C.RemoveAt(0);
                            }
                            p4_now = false;
                        }

                        else
                        {
                            selected_card = "C" + other_3 + "_" + temp_other_3[0].ToString();

                            update_value[3] = 0;

                            temp_other_3.Remove(temp_other_3[0]);
                            StartCoroutine(selectedCardDely(4));
                            print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                            if (other_3 == "S")
                            {
                                P4S.RemoveAt(0);
                            }
                            else if (other_3 == "D")
                            {
                                P4D.RemoveAt(0);
                            }
                            else if (other_3 == "H")
                            {
                                P4H.RemoveAt(0);
                            }
                            else if (other_3 == "C")
                            {
                                P4C.RemoveAt(0);
                            }
                            p4_now = false;

                        }
                    }
                    else if (temp_other_2.Count > 0 && temp_other_3.Count > 0 && temp_other_2[0] < temp_other_3[0])
                    {
                        // Discard other_2's lowest card.
                        selected_card = "C" + other_2 + "_" + temp_other_2[0].ToString();

                        update_value[3] = 0;
                        temp_other_2.Remove(temp_other_2[0]);
                        StartCoroutine(selectedCardDely(4));
                        print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                        if (other_2 == "S")
                        {
                            P4S.RemoveAt(0);
                        }
                        else if (other_2 == "D")
                        {
                            P4D.RemoveAt(0);
                        }
                        else if (other_2 == "H")
                        {
                            P4H.RemoveAt(0);
                        }
                        else if (other_2 == "C")
                        {
                            P4C.RemoveAt(0);
                        }
                        p4_now = false;

                    }
                    else
                    {
                        // Fallback discard; remove_played later removes the rank from the rank
                        // list and the pack.
                        if (temp_other_3.Count > 0)
                        {
                            selected_card = "C" + other_3 + "_" + temp_other_3[0].ToString();

                            update_value[3] = 0;

                            StartCoroutine(selectedCardDely(4));
                            print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                            if (other_3 == "S")
                            {
                                P4S.RemoveAt(0);
                            }
                            else if (other_3 == "D")
                            {
                                P4D.RemoveAt(0);
                            }
                            else if (other_3 == "H")
                            {
                                P4H.RemoveAt(0);
                            }
                            else if (other_3 == "C")
                            {
                                P4C.RemoveAt(0);
                            }

                        }
                        else if (temp_other_2.Count > 0)
                        {
                            selected_card = "C" + other_2 + "_" + temp_other_2[0].ToString();

                            update_value[3] = 0;

                            StartCoroutine(selectedCardDely(4));
                            print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                            if (other_2 == "S")
                            {
                                P4S.RemoveAt(0);
                            }
                            else if (other_2 == "D")
                            {
                                P4D.RemoveAt(0);
                            }
                            else if (other_2 == "H")
                            {
                                P4H.RemoveAt(0);
                            }
                            else if (other_2 == "C")
                            {
                                P4C.RemoveAt(0);
                            }

                        }
                        else if (temp_other_1.Count > 0)
                        {
                            selected_card = "C" + other_1 + "_" + temp_other_1[0].ToString();

                            update_value[3] = 0;

                            StartCoroutine(selectedCardDely(4));
                            print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                            if (other_1 == "S")
                            {
                                P4S.RemoveAt(0);
                            }
                            else if (other_1 == "D")
                            {
                                P4D.RemoveAt(0);
                            }
                            else if (other_1 == "H")
                            {
                                P4H.RemoveAt(0);
                            }
                            else if (other_1 == "C")
                            {
                                P4C.RemoveAt(0);
                            }

                        }
                        p4_now = false;

                    }

                }


                else if (teamB_chance)
                {
                    // No card of the led suit while seat 4's own side is ahead: discard low,
                    // comparing other_1 with other_2 first.
                    if (temp_other_1.Count > 0 && temp_other_2.Count > 0 && temp_other_1[0] < temp_other_2[0])
                    {
                        if (temp_other_1[0] < temp_other_2[0])
                        {
                            selected_card = "C" + other_1 + "_" + temp_other_1[0].ToString();

                            update_value[3] = 0;


                            temp_other_1.Remove(temp_other_1[0]);
                            StartCoroutine(selectedCardDely(4));
                            print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                            if (other_1 == "S")
                            {
                                P4S.RemoveAt(0);
                            }
                            else if (other_1 == "D")
                            {
                                P4D.RemoveAt(0);
                            }
                            else if (other_1 == "H")
                            {
                                P4H.RemoveAt(0);
                            }
                            else if (other_1 == "C")
                            {
                                P4C.RemoveAt(0);
                            }
                            p4_now = false;
                        }

                        else
                        {
                            selected_card = "C" + other_3 + "_" + temp_other_3[0].ToString();

                            update_value[3] = 0;


                            temp_other_3.Remove(temp_other_3[0]);
                            StartCoroutine(selectedCardDely(4));
                            print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                            if (other_3 == "S")
                            {
                                P4S.RemoveAt(0);
                            }
                            else if (other_3 == "D")
                            {
                                P4D.RemoveAt(0);
                            }
                            else if (other_3 == "H")
                            {
                                P4H.RemoveAt(0);
                            }
                            else if (other_3 == "C")
                            {
                                P4C.RemoveAt(0);
                            }
                            p4_now = false;

                        }
                    }
                    else if (temp_other_2.Count > 0 && temp_other_3.Count > 0 && temp_other_2[0] < temp_other_3[0])
                    {
                        // Discard other_2's lowest, which is below other_3's.
                        selected_card = "C" + other_2 + "_" + temp_other_2[0].ToString();

                        update_value[3] = 0;

                        temp_other_2.Remove(temp_other_2[0]);
                        StartCoroutine(selectedCardDely(4));
                        print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                        if (other_2 == "S")
                        {
                            P4S.RemoveAt(0);
                        }
                        else if (other_2 == "D")
                        {
                            P4D.RemoveAt(0);
                        }
                        else if (other_2 == "H")
                        {
                            P4H.RemoveAt(0);
                        }
                        else if (other_2 == "C")
                        {
                            P4C.RemoveAt(0);
                        }
                        p4_now = false;

                    }
                    else
                    {
                        // Fallback: lowest card of other_3's suit, else other_2's, else other_1's.
                        if (temp_other_3.Count > 0)
                        {
                            selected_card = "C" + other_3 + "_" + temp_other_3[0].ToString();

                            update_value[3] = 0;



                            StartCoroutine(selectedCardDely(4));
                            print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                            if (other_3 == "S")
                            {
                                P4S.RemoveAt(0);
                            }
                            else if (other_3 == "D")
                            {
                                P4D.RemoveAt(0);
                            }
                            else if (other_3 == "H")
                            {
                                P4H.RemoveAt(0);
                            }
                            else if (other_3 == "C")
                            {
                                P4C.RemoveAt(0);
                            }

                        }
                        else if (temp_other_2.Count > 0)
                        {
                            selected_card = "C" + other_2 + "_" + temp_other_2[0].ToString();

                            update_value[3] = 0;


                            StartCoroutine(selectedCardDely(4));
                            print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                            if (other_2 == "S")
                            {
                                P4S.RemoveAt(0);
                            }
                            else if (other_2 == "D")
                            {
                                P4D.RemoveAt(0);
                            }
                            else if (other_2 == "H")
                            {
                                P4H.RemoveAt(0);
                            }
                            else if (other_2 == "C")
                            {
                                P4C.RemoveAt(0);
                            }

                        }
                        else if (temp_other_1.Count > 0)
                        {
                            selected_card = "C" + other_1 + "_" + temp_other_1[0].ToString();

                            update_value[3] = 0;



                            StartCoroutine(selectedCardDely(4));
                            print("max_card == 4 -> StartCoroutine (selectedCardDely (4))");
                            if (other_1 == "S")
                            {
                                P4S.RemoveAt(0);
                            }
                            else if (other_1 == "D")
                            {
                                P4D.RemoveAt(0);
                            }
                            else if (other_1 == "H")
                            {
                                P4H.RemoveAt(0);
                            }
                            else if (other_1 == "C")
                            {
                                P4C.RemoveAt(0);
                            }

                        }
                        else if (temp_trumps.Count > 0)
                        {
                            // Trumps only: the lowest trump, scored rank + 10, even though the
                            // side is already ahead.
                            selected_card = "C" + trmps.ToString() + "_" + temp_trumps[0].ToString();
                            update_value[3] = temp_trumps[0] + 10;
                            StartCoroutine(selectedCardDely(4));
                        }
                        p4_now = false;

                    }

                }
            }
        }

        else if (player_id == 1)
        {
            // Seat 1, on team A with seat 3; same setup as seat 4, scoring into update_value[0].
            if (trmps == 'H')
            {
                temp_trumps = PH1;
                temp_other_1 = PS1;
                temp_other_2 = PD1;
                temp_other_3 = PC1;
                other_1 = "S";
                other_2 = "D";
                other_3 = "C";
            }
            else if (trmps == 'S')
            {
                temp_trumps = PS1;
                temp_other_1 = PH1;
                temp_other_2 = PD1;
                temp_other_3 = PC1;
                other_1 = "H";
                other_2 = "D";
                other_3 = "C";
            }
            else if (trmps == 'C')
            {
                temp_trumps = PC1;
                temp_other_1 = PS1;
                temp_other_2 = PD1;
                temp_other_3 = PH1;
                other_1 = "S";
                other_2 = "D";
                other_3 = "H";
            }
            else if (trmps == 'D')
            {
                temp_trumps = PD1;
                temp_other_1 = PS1;
                temp_other_2 = PH1;
                temp_other_3 = PC1;
                other_1 = "S";
                other_2 = "H";
                other_3 = "C";
            }
            // Seat 1 leads when it won the last trick (max_card == 1), with the same order of
            // checks.
            if (max_card == 1)
            {
                print("max_card == 1");
                bool apply = true;
                if (temp_other_1.Count > 0 && temp_other_1[temp_other_1.Count - 1] == 8 && apply)
                {
                    if (temp_other_1[temp_other_1.Count - 1] == 8)
                    {
                        selected_card = "C" + other_1 + "_" + "8";
                        main_card = selected_card;
                        main_card_type = main_card[1].ToString() + main_card[3].ToString();
                        // Score 8 in seat 1's slot.
                        update_value[0] = 8;
                        temp_other_1.Remove(8);
                        suit_pack(selected_card).Remove(8);
                        // The coroutine later shows the card on boardCard1 and hands the turn to
                        // seat 2, the user.
                        StartCoroutine(selectedCardDely(1));
                        print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                        if (other_1 == "S")
                        {
                            PS1.Remove(8);
                        }
                        else if (other_1 == "D")
                        {
                            PD1.Remove(8);
                        }
                        else if (other_1 == "H")
                        {
                            PH1.Remove(8);
                        }
                        else if (other_1 == "C")
                        {
                            PC1.Remove(8);
                        }
                        apply = false;
                        p1_now = false;
                    }
                }
                else if (temp_other_2.Count > 0 && temp_other_2[temp_other_2.Count - 1] == 8 && apply)
                {
                    if (temp_other_2[temp_other_2.Count - 1] == 8)
                    {
                        // Second suit's top 8.
                        selected_card = "C" + other_2 + "_" + "8";
                        main_card = selected_card;
                        main_card_type = main_card[1].ToString() + main_card[3].ToString();
                        update_value[0] = 8;
                        temp_other_2.Remove(8);
                        suit_pack(selected_card).Remove(8);
                        StartCoroutine(selectedCardDely(1));
                        print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                        if (other_2 == "S")
                        {
                            PS1.Remove(8);
                        }
                        else if (other_2 == "D")
                        {
                            PD1.Remove(8);
                        }
                        else if (other_2 == "H")
                        {
                            PH1.Remove(8);
                        }
                        else if (other_2 == "C")
                        {
                            PC1.Remove(8);
                        }
                        apply = false;
                        p1_now = false;
                    }
                }

                else if (temp_other_3.Count > 0 && temp_other_3[temp_other_3.Count - 1] == 8 && apply)
                {
                    if (temp_other_3[temp_other_3.Count - 1] == 8)
                    {
                        // Third suit's top 8.
                        selected_card = "C" + other_3 + "_" + "8";
                        main_card = selected_card;
                        main_card_type = main_card[1].ToString() + main_card[3].ToString();
                        update_value[0] = 8;
                        temp_other_3.Remove(8);
                        suit_pack(selected_card).Remove(8);
                        StartCoroutine(selectedCardDely(1));
                        print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                        if (other_3 == "S")
                        {
                            PS1.Remove(8);
                        }
                        else if (other_3 == "D")
                        {
                            PD1.Remove(8);
                        }
                        else if (other_3 == "H")
                        {
                            PH1.Remove(8);
                        }
                        else if (other_3 == "C")
                        {
                            PC1.Remove(8);
                        }
                        apply = false;
                        p1_now = false;
                    }
                }

                else if (temp_other_1.Count > 0 && temp_other_1[temp_other_1.Count - 1] == 7 && apply)
                {
                    // Top 7 in other_1's suit; look for its 8 in the pack.
                    bool found = false;
                    if (temp_other_1 == PS1)
                    {
                        for (int i = 0; i < spades_pack.Count; i++)
                        {
                            if (spades_pack[i] == 8) { found = true; }
                        }
                    }
                    else if (temp_other_1 == PH1)
                    {
                        for (int i = 0; i < heart_pack.Count; i++)
                        {
                            if (heart_pack[i] == 8) { found = true; }
                        }
                    }
                    else if (temp_other_1 == PD1)
                    {
                        for (int i = 0; i < diamond_pack.Count; i++)
                        {
                            if (diamond_pack[i] == 8) { found = true; }
                        }
                    }
                    else if (temp_other_1 == PC1)
                    {
                        for (int i = 0; i < clubs_pack.Count; i++)
                        {
                            if (clubs_pack[i] == 8) { found = true; }
                        }
                    }
                    // The 8 is still out: lead low.
                    if (found)
                    {
                        if (temp_other_1.Count > 0 && apply)
                        {
                            selected_card = "C" + other_1 + "_" + temp_other_1[0].ToString();
                            update_value[0] = temp_other_1[0];
                            // Pack first, then rank list, since both read temp_other_1[0].
                            suit_pack(selected_card).Remove(temp_other_1[0]);
                            if (other_1 == "S")
                            {
                                PS1.Remove(temp_other_1[0]);
                            }
                            else if (other_1 == "D")
                            {
                                PD1.Remove(temp_other_1[0]);
                            }
                            else if (other_1 == "H")
                            {
                                PH1.Remove(temp_other_1[0]);
                            }
                            else if (other_1 == "C")
                            {
                                PC1.Remove(temp_other_1[0]);
                            }
                            main_card = selected_card;
                            main_card_type = main_card[1].ToString() + main_card[3].ToString();
                            StartCoroutine(selectedCardDely(1));
                            print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                            apply = false;
                            p1_now = false;
                        }
                        else if (temp_other_2.Count > 0 && apply)
                        {
                            selected_card = "C" + other_2 + "_" + temp_other_2[0].ToString();
                            update_value[0] = temp_other_2[0];
                            suit_pack(selected_card).Remove(temp_other_2[0]);
                            if (other_2 == "S")
                            {
                                PS1.Remove(temp_other_2[0]);
                            }
                            else if (other_2 == "D")
                            {
                                PD1.Remove(temp_other_2[0]);
                            }
                            else if (other_2 == "H")
                            {
                                PH1.Remove(temp_other_2[0]);
                            }
                            else if (other_2 == "C")
                            {
                                PC1.Remove(temp_other_2[0]);
                            }
                            main_card = selected_card;
                            main_card_type = main_card[1].ToString() + main_card[3].ToString();
                            StartCoroutine(selectedCardDely(1));
                            print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                            apply = false;
                            p1_now = false;
                        }
                        else if (temp_other_3.Count > 0 && apply)
                        {
                            selected_card = "C" + other_3 + "_" + temp_other_3[0].ToString();
                            update_value[0] = temp_other_3[0];
                            suit_pack(selected_card).Remove(temp_other_3[0]);
                            if (other_3 == "S")
                            {
                                PS1.Remove(temp_other_3[0]);
                            }
                            else if (other_3 == "D")
                            {
                                PD1.Remove(temp_other_3[0]);
                            }
                            else if (other_3 == "H")
                            {
                                PH1.Remove(temp_other_3[0]);
                            }
                            else if (other_3 == "C")
                            {
                                PC1.Remove(temp_other_3[0]);
                            }
                            main_card = selected_card;
                            main_card_type = main_card[1].ToString() + main_card[3].ToString();
                            StartCoroutine(selectedCardDely(1));
                            print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                            apply = false;
                            p1_now = false;
                        }
                    }
                    else
                    {
                        // Lead the 7, now the top card of the suit.
                        selected_card = "C" + other_1 + "_" + "7";
                        if (other_1 == "S")
                        {
                            PS1.Remove(7);
                        }
                        else if (other_1 == "D")
                        {
                            PD1.Remove(7);
                        }
                        else if (other_1 == "H")
                        {
                            PH1.Remove(7);
                        }
                        else if (other_1 == "C")
                        {
                            PC1.Remove(7);
                        }
                        update_value[0] = 7;
                        temp_other_1.Remove(7);
                        suit_pack(selected_card).Remove(7);
                        main_card = selected_card;
                        main_card_type = main_card[1].ToString() + main_card[3].ToString();
                        StartCoroutine(selectedCardDely(1));
                        print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                        apply = false;
                        p1_now = false;
                    }

                }
                else if (temp_other_2.Count > 0 && temp_other_2[temp_other_2.Count - 1] == 7 && apply)
                {
                    // Second suit's 7 test.
                    bool found = false;
                    if (temp_other_2 == PS1)
                    {
                        for (int i = 0; i < spades_pack.Count; i++)
                        {
                            if (spades_pack[i] == 8) { found = true; }
                        }
                    }
                    else if (temp_other_2 == PH1)
                    {
                        for (int i = 0; i < heart_pack.Count; i++)
                        {
                            if (heart_pack[i] == 8) { found = true; }
                        }
                    }
                    else if (temp_other_2 == PD1)
                    {
                        for (int i = 0; i < diamond_pack.Count; i++)
                        {
                            if (diamond_pack[i] == 8) { found = true; }
                        }
                    }
                    else if (temp_other_2 == PC1)
                    {
                        for (int i = 0; i < clubs_pack.Count; i++)
                        {
                            if (clubs_pack[i] == 8) { found = true; }
                        }
                    }
                    if (found)
                    {
                        if (temp_other_1.Count > 0 && apply)
                        {
                            selected_card = "C" + other_1 + "_" + temp_other_1[0].ToString();
                            update_value[0] = temp_other_1[0];
                            suit_pack(selected_card).Remove(temp_other_1[0]);
                            if (other_1 == "S")
                            {
                                PS1.Remove(temp_other_1[0]);
                            }
                            else if (other_1 == "D")
                            {
                                PD1.Remove(temp_other_1[0]);
                            }
                            else if (other_1 == "H")
                            {
                                PH1.Remove(temp_other_1[0]);
                            }
                            else if (other_1 == "C")
                            {
                                PC1.Remove(temp_other_1[0]);
                            }
                            main_card = selected_card;
                            main_card_type = main_card[1].ToString() + main_card[3].ToString();
                            StartCoroutine(selectedCardDely(1));
                            print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                            apply = false;
                            p1_now = false;
                        }
                        else if (temp_other_2.Count > 0 && apply)
                        {
                            selected_card = "C" + other_2 + "_" + temp_other_2[0].ToString();
                            update_value[0] = temp_other_2[0];
                            suit_pack(selected_card).Remove(temp_other_2[0]);
                            if (other_2 == "S")
                            {
                                PS1.Remove(temp_other_2[0]);
                            }
                            else if (other_2 == "D")
                            {
                                PD1.Remove(temp_other_2[0]);
                            }
                            else if (other_2 == "H")
                            {
                                PH1.Remove(temp_other_2[0]);
                            }
                            else if (other_2 == "C")
                            {
                                PC1.Remove(temp_other_2[0]);
                            }
                            main_card = selected_card;
                            main_card_type = main_card[1].ToString() + main_card[3].ToString();
                            StartCoroutine(selectedCardDely(1));
                            print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                            apply = false;
                            p1_now = false;
                        }
                        else if (temp_other_3.Count > 0 && apply)
                        {
                            selected_card = "C" + other_3 + "_" + temp_other_3[0].ToString();
                            update_value[0] = temp_other_3[0];
                            suit_pack(selected_card).Remove(temp_other_3[0]);
                            if (other_3 == "S")
                            {
                                PS1.Remove(temp_other_3[0]);
                            }
                            else if (other_3 == "D")
                            {
                                PD1.Remove(temp_other_3[0]);
                            }
                            else if (other_3 == "H")
                            {
                                PH1.Remove(temp_other_3[0]);
                            }
                            else if (other_3 == "C")
                            {
                                PC1.Remove(temp_other_3[0]);
                            }
                            main_card = selected_card;
                            main_card_type = main_card[1].ToString() + main_card[3].ToString();
                            StartCoroutine(selectedCardDely(1));
                            print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                            apply = false;
                            p1_now = false;
                        }
                    }
                    else
                    {
                        // Lead other_2's 7.
                        selected_card = "C" + other_2 + "_" + "7";
                        if (other_2 == "S")
                        {
                            PS1.Remove(7);
                        }
                        else if (other_2 == "D")
                        {
                            PD1.Remove(7);
                        }
                        else if (other_2 == "H")
                        {
                            PH1.Remove(7);
                        }
                        else if (other_2 == "C")
                        {
                            PC1.Remove(7);
                        }
                        update_value[0] = 7;
                        temp_other_2.Remove(7);
                        suit_pack(selected_card).Remove(7);
                        main_card = selected_card;
                        main_card_type = main_card[1].ToString() + main_card[3].ToString();
                        StartCoroutine(selectedCardDely(1));
                        print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                        apply = false;
                        p1_now = false;
                    }

                }
                else if (temp_other_3.Count > 0 && temp_other_3[temp_other_3.Count - 1] == 7 && apply)
                {
                    // Third suit's 7 test.
                    bool found = false;
                    if (temp_other_3 == PS1)
                    {
                        for (int i = 0; i < spades_pack.Count; i++)
                        {
                            if (spades_pack[i] == 8) { found = true; }
                        }
                    }
                    else if (temp_other_3 == PH1)
                    {
                        for (int i = 0; i < heart_pack.Count; i++)
                        {
                            if (heart_pack[i] == 8) { found = true; }
                        }
                    }
                    else if (temp_other_3 == PD1)
                    {
                        for (int i = 0; i < diamond_pack.Count; i++)
                        {
                            if (diamond_pack[i] == 8) { found = true; }
                        }
                    }
                    else if (temp_other_3 == PC1)
                    {
                        for (int i = 0; i < clubs_pack.Count; i++)
                        {
                            if (clubs_pack[i] == 8) { found = true; }
                        }
                    }
                    if (found)
                    {
                        if (temp_other_1.Count > 0 && apply)
                        {
                            selected_card = "C" + other_1 + "_" + temp_other_1[0].ToString();
                            update_value[0] = temp_other_1[0];
                            suit_pack(selected_card).Remove(temp_other_1[0]);
                            if (other_1 == "S")
                            {
                                PS1.Remove(temp_other_1[0]);
                            }
                            else if (other_1 == "D")
                            {
                                PD1.Remove(temp_other_1[0]);
                            }
                            else if (other_1 == "H")
                            {
                                PH1.Remove(temp_other_1[0]);
                            }
                            else if (other_1 == "C")
                            {
                                PC1.Remove(temp_other_1[0]);
                            }
                            main_card = selected_card;
                            main_card_type = main_card[1].ToString() + main_card[3].ToString();
                            StartCoroutine(selectedCardDely(1));
                            print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                            apply = false;
                            p1_now = false;
                        }
                        else if (temp_other_2.Count > 0 && apply)
                        {
                            selected_card = "C" + other_2 + "_" + temp_other_2[0].ToString();
                            update_value[0] = temp_other_2[0];
                            suit_pack(selected_card).Remove(temp_other_2[0]);
                            if (other_2 == "S")
                            {
                                PS1.Remove(temp_other_2[0]);
                            }
                            else if (other_2 == "D")
                            {
                                PD1.Remove(temp_other_2[0]);
                            }
                            else if (other_2 == "H")
                            {
                                PH1.Remove(temp_other_2[0]);
                            }
                            else if (other_2 == "C")
                            {
                                PC1.Remove(temp_other_2[0]);
                            }
                            main_card = selected_card;
                            main_card_type = main_card[1].ToString() + main_card[3].ToString();
                            StartCoroutine(selectedCardDely(1));
                            print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                            apply = false;
                            p1_now = false;
                        }
                        else if (temp_other_3.Count > 0 && apply)
                        {
                            selected_card = "C" + other_3 + "_" + temp_other_3[0].ToString();
                            update_value[0] = temp_other_3[0];
                            suit_pack(selected_card).Remove(temp_other_3[0]);
                            if (other_3 == "S")
                            {
                                PS1.Remove(temp_other_3[0]);
                            }
                            else if (other_3 == "D")
                            {
                                PD1.Remove(temp_other_3[0]);
                            }
                            else if (other_3 == "H")
                            {
                                PH1.Remove(temp_other_3[0]);
                            }
                            else if (other_3 == "C")
                            {
                                PC1.Remove(temp_other_3[0]);
                            }
                            main_card = selected_card;
                            main_card_type = main_card[1].ToString() + main_card[3].ToString();
                            StartCoroutine(selectedCardDely(1));
                            print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                            apply = false;
                            p1_now = false;
                        }
                    }
                    else
                    {
                        // Lead other_3's 7.
                        selected_card = "C" + other_3 + "_" + "7";
                        if (other_3 == "S")
                        {
                            PS1.Remove(7);
                        }
                        else if (other_3 == "D")
                        {
                            PD1.Remove(7);
                        }
                        else if (other_3 == "H")
                        {
                            PH1.Remove(7);
                        }
                        else if (other_3 == "C")
                        {
                            PC1.Remove(7);
                        }
                        update_value[0] = 7;
                        temp_other_3.Remove(7);
                        suit_pack(selected_card).Remove(7);
                        main_card = selected_card;
                        main_card_type = main_card[1].ToString() + main_card[3].ToString();
                        StartCoroutine(selectedCardDely(1));
                        print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                        apply = false;
                        p1_now = false;
                    }
                }
                else if (temp_other_1.Count > 0 && apply)
                {
                    // Lowest card of the first non-empty non-trump suit.
                    selected_card = "C" + other_1 + "_" + temp_other_1[0].ToString();
                    update_value[0] = temp_other_1[0];
                    suit_pack(selected_card).Remove(temp_other_1[0]);
                    if (other_1 == "S")
                    {
                        PS1.Remove(temp_other_1[0]);
                    }
                    else if (other_1 == "D")
                    {
                        PD1.Remove(temp_other_1[0]);
                    }
                    else if (other_1 == "H")
                    {
                        PH1.Remove(temp_other_1[0]);
                    }
                    else if (other_1 == "C")
                    {
                        PC1.Remove(temp_other_1[0]);
                    }
                    main_card = selected_card;
                    main_card_type = main_card[1].ToString() + main_card[3].ToString();
                    StartCoroutine(selectedCardDely(1));
                    print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                    apply = false;
                    p1_now = false;
                }
                else if (temp_other_2.Count > 0 && apply)
                {
                    selected_card = "C" + other_2 + "_" + temp_other_2[0].ToString();
                    update_value[0] = temp_other_2[0];
                    suit_pack(selected_card).Remove(temp_other_2[0]);
                    if (other_2 == "S")
                    {
                        PS1.Remove(temp_other_2[0]);
                    }
                    else if (other_2 == "D")
                    {
                        PD1.Remove(temp_other_2[0]);
                    }
                    else if (other_2 == "H")
                    {
                        PH1.Remove(temp_other_2[0]);
                    }
                    else if (other_2 == "C")
                    {
                        PC1.Remove(temp_other_2[0]);
                    }
                    main_card = selected_card;
                    main_card_type = main_card[1].ToString() + main_card[3].ToString();
                    StartCoroutine(selectedCardDely(1));
                    print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                    apply = false;
                    p1_now = false;
                }
                else if (temp_other_3.Count > 0 && apply)
                {
                    selected_card = "C" + other_3 + "_" + temp_other_3[0].ToString();
                    update_value[0] = temp_other_3[0];
                    suit_pack(selected_card).Remove(temp_other_3[0]);
                    if (other_3 == "S")
                    {
                        PS1.Remove(temp_other_3[0]);
                    }
                    else if (other_3 == "D")
                    {
                        PD1.Remove(temp_other_3[0]);
                    }
                    else if (other_3 == "H")
                    {
                        PH1.Remove(temp_other_3[0]);
                    }
                    else if (other_3 == "C")
                    {
                        PC1.Remove(temp_other_3[0]);
                    }
                    main_card = selected_card;
                    main_card_type = main_card[1].ToString() + main_card[3].ToString();
                    StartCoroutine(selectedCardDely(1));
                    print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                    apply = false;
                    p1_now = false;
                }
                else if (temp_trumps.Count > 0 && apply)
                {
                    // Only trumps: lowest trump, rank + 10.
                    selected_card = "C" + trmps.ToString() + "_" + temp_trumps[0].ToString();
                    update_value[0] = temp_trumps[0] + 10;
                    suit_pack(selected_card).Remove(temp_trumps[0]);
                    print(temp_trumps[0].ToString() + " Trump >>>");
                    if (trmps.ToString() == "S")
                    {
                        PS1.Remove(temp_trumps[0]);
                    }
                    else if (trmps.ToString() == "D")
                    {
                        PD1.Remove(temp_trumps[0]);
                    }
                    else if (trmps.ToString() == "H")
                    {
                        PH1.Remove(temp_trumps[0]);
                    }
                    else if (trmps.ToString() == "C")
                    {
                        PC1.Remove(temp_trumps[0]);
                    }
                    print(selected_card.ToString());
                    main_card = selected_card;
                    main_card_type = main_card[1].ToString() + main_card[3].ToString();
                    StartCoroutine(selectedCardDely(1));
                    print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                    apply = false;
                    p1_now = false;
                }
            }
            else
            {
                // Seat 1 follows; matched means it holds the led suit.
                bool matched = false;
                if (main_card_type[0] == 'H')
                {
                    if (P1H.Count > 0) { temp = P1H; temp_int = PH1; matched = true; main_char = "H"; temp_int_main = heart_pack; }
                    else { matched = false; }
                }
                else if (main_card_type[0] == 'S')
                {
                    if (P1S.Count > 0) { temp = P1S; temp_int = PS1; matched = true; main_char = "S"; temp_int_main = spades_pack; }
                    else { matched = false; }
                }
                else if (main_card_type[0] == 'C')
                {
                    if (P1C.Count > 0) { temp = P1C; temp_int = PC1; matched = true; main_char = "C"; temp_int_main = clubs_pack; }
                    else { matched = false; }
                }
                else if (main_card_type[0] == 'D')
                {
                    if (P1D.Count > 0) { temp = P1D; temp_int = PD1; matched = true; main_char = "D"; temp_int_main = diamond_pack; }
                    else { matched = false; }
                }
                if (matched)
                {
                    // Team B, the opponents, are ahead: seat 1 tries to win with the led suit's 8.
                    if (teamB_chance)
                    {
                        bool found = false;
                        for (int i = 0; i < temp_int.Count; i++)
                        {
                            if (temp_int[i] == 8)
                            {

                                found = true;
                                selected_card = "C" + main_char + "_8";
                                StartCoroutine(selectedCardDely(1));
                                print("max_card == 1 -> StartCoroutine (selectedCardDely (1)) done 5460");
                                // The card index comes from the rank list before the 8 is removed
                                // from it.
                                temp.RemoveAt(temp_int.IndexOf(8));
                                temp_int.Remove(8);
                                temp_int_main.Remove(8);
                                if (main_char[0] == trmps)
                                {
                                    update_value[0] = 18;
                                }
                                else
                                {
                                    update_value[0] = 8;
                                }
                            }
                        }
                        if (!found)
                        {
                            // Without the 8: play low if it is unplayed or an 8 or 18 is already
                            // on the table.
                            bool found_main = false;
                            bool found_update = false;
                            for (int x = 0; x < temp_int_main.Count; x++)
                            {
                                if (temp_int_main[x] == 8) { found_main = true; }
                            }
                            for (int x = 0; x < update_value.Count; x++)
                            {
                                if (update_value[x] == 8 || update_value[x] == 18) { found_update = true; }
                            }
                            if (found_main || found_update)
                            {
                                if (main_char[0] == trmps)
                                {
                                    update_value[0] = temp_int[0] + 10;
                                }
                                else
                                {
                                    update_value[0] = temp_int[0];
                                }
                                selected_card = "C" + main_char + "_" + temp_int[0].ToString();
                                temp.RemoveAt(0);
                                temp_int.Remove(temp_int[0]);
                                StartCoroutine(selectedCardDely(1));
                                print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                                p1_now = false;
                            }
                            else
                            {
                                // Single pass at i = 0, comparing seat 1's lowest rank with the
                                // highest unplayed rank.
                                bool found2 = false;
                                for (int i = 0; i <= temp_int_main.Count; i++)
                                {
                                    if (temp_int_main.Max() == temp_int[i])
                                    {
                                        found2 = true;
                                        i = temp_int_main.Count;
                                    }
                                    else
                                    {
                                        found2 = false;
                                        i = temp_int_main.Count;
                                    }
                                }
                                // Equal: play the highest card of the suit.
                                if (found2)
                                {
                                    if (main_char[0] == trmps)
                                    {
                                        update_value[0] = temp_int[temp_int.Count - 1] + 10;
                                    }
                                    else
                                    {
                                        update_value[0] = temp_int[temp_int.Count - 1];
                                    }
                                    selected_card = "C" + main_char + "_" + temp_int[temp_int.Count - 1].ToString();


                                    temp.RemoveAt(temp.IndexOf(temp[temp_int.Count - 1]));
                                    temp_int.Remove(temp_int[temp_int.Count - 1]);



                                    StartCoroutine(selectedCardDely(1));
                                    print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                                    p1_now = false;

                                }
                                else
                                {
                                    if (main_char[0] == trmps)
                                    {
                                        update_value[0] = temp_int[0] + 10;
                                    }
                                    else
                                    {
                                        update_value[0] = temp_int[0];
                                    }
                                    selected_card = "C" + main_char + "_" + temp_int[0].ToString();
                                    temp.RemoveAt(0);
                                    temp_int.Remove(temp_int[0]);
                                    StartCoroutine(selectedCardDely(1));
                                    print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                                    p1_now = false;

                                }
                            }
                        }
                    }

                    else if (teamA_chance)
                    {
                        // Seat 1's side is ahead, so it follows low; its partner is seat 3,
                        // update_value[2].
                        bool found = false;
                        for (int i = 0; i < temp_int.Count; i++)
                        {
                            if (temp_int[i] == 8)
                            {
                                found = true;
                            }
                        }

                        if (found)
                        {
                            // A 7 or 17 from seat 3 also leads to the lowest card.
                            if (update_value[2] == 7 || update_value[2] == 17)
                            {
                                if (main_char[0] == trmps)
                                {
                                    update_value[0] = temp_int[0] + 10;
                                }
                                else
                                {
                                    update_value[0] = temp_int[0];
                                }
                                selected_card = "C" + main_char + "_" + temp_int[0].ToString();
                                temp.RemoveAt(0);
                                temp_int.Remove(temp_int[0]);
                                StartCoroutine(selectedCardDely(1));
                                print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                                p1_now = false;
                            }
                            else
                            {
                                if (found && teamB_chance)
                                {
                                    if (main_char[0] == trmps)
                                    {
                                        update_value[0] = temp_int[temp_int.Count - 1] + 10;
                                    }
                                    else
                                    {
                                        update_value[0] = temp_int[temp_int.Count - 1];
                                    }

                                    selected_card = "C" + main_char + "_" + temp_int[temp_int.Count - 1].ToString();


                                    temp.RemoveAt(temp.IndexOf(temp[temp_int.Count - 1]));
                                    temp_int.Remove(temp_int[temp_int.Count - 1]);

                                    StartCoroutine(selectedCardDely(1));
                                    print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                                    p1_now = false;

                                }
                                else
                                {
                                    if (main_char[0] == trmps)
                                    {
                                        update_value[0] = temp_int[0] + 10;
                                    }
                                    else
                                    {
                                        update_value[0] = temp_int[0];
                                    }
                                    selected_card = "C" + main_char + "_" + temp_int[0].ToString();
                                    temp.RemoveAt(0);
                                    temp_int.Remove(temp_int[0]);
                                    StartCoroutine(selectedCardDely(1));
                                    print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                                    p1_now = false;
                                }
                            }
                        }

                        else
                        {
                            if (found && teamB_chance)
                            {
                                if (main_char[0] == trmps)
                                {
                                    update_value[0] = temp_int[temp_int.Count - 1] + 10;
                                }
                                else
                                {
                                    update_value[0] = temp_int[temp_int.Count - 1];
                                }

                                selected_card = "C" + main_char + "_" + temp_int[temp_int.Count - 1].ToString();


                                temp.RemoveAt(temp.IndexOf(temp[temp_int.Count - 1]));
                                temp_int.Remove(temp_int[temp_int.Count - 1]);

                                StartCoroutine(selectedCardDely(1));
                                print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                                p1_now = false;

                            }
                            else
                            {
                                if (main_char[0] == trmps)
                                {
                                    update_value[0] = temp_int[0] + 10;
                                }
                                else
                                {
                                    update_value[0] = temp_int[0];
                                }
                                selected_card = "C" + main_char + "_" + temp_int[0].ToString();
                                temp.RemoveAt(0);
                                temp_int.Remove(temp_int[0]);
                                StartCoroutine(selectedCardDely(1));
                                print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                                p1_now = false;
                            }
                        }
                    }

                }
                else if (teamB_chance)
                {
                    // Seat 1 has none of the led suit and the opponents are ahead: lowest trump.
                    if (temp_trumps.Count > 0)
                    {
                        update_value[0] = temp_trumps[0] + 10;
                        selected_card = "C" + trmps.ToString() + "_" + temp_trumps[0].ToString();
                        StartCoroutine(selectedCardDely(1));
                        print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                        p1_now = false;
                        // Index 0 of the matching card list holds the lowest trump's object.
                        if (temp_trumps == PH1)
                        {
                            P1H.RemoveAt(temp_trumps.IndexOf(temp_trumps[0]));
                        }
                        else if (temp_trumps == PC1)
                        {
                            P1C.RemoveAt(temp_trumps.IndexOf(temp_trumps[0]));
                        }
                        else if (temp_trumps == PD1)
                        {
                            P1D.RemoveAt(temp_trumps.IndexOf(temp_trumps[0]));
                        }
                        else if (temp_trumps == PS1)
                        {
                            P1S.RemoveAt(temp_trumps.IndexOf(temp_trumps[0]));
                        }
                        temp_trumps.Remove(temp_trumps[0]);
                    }
                    else if (temp_other_1.Count > 0 && temp_other_3.Count > 0 && temp_other_1[0] < temp_other_3[0])
                    {
                        // No trump: discard the lower of other_1's and other_3's lowest cards.
                        if (temp_other_1[0] < temp_other_3[0])
                        {
                            selected_card = "C" + other_1 + "_" + temp_other_1[0].ToString();

                            update_value[0] = 0;

                            temp_other_1.Remove(temp_other_1[0]);
                            StartCoroutine(selectedCardDely(1));
                            print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                            if (other_1 == "S")
                            {
                                P1S.RemoveAt(0);
                            }
                            else if (other_1 == "D")
                            {
                                P1D.RemoveAt(0);
                            }
                            else if (other_1 == "H")
                            {
                                P1H.RemoveAt(0);
                            }
                            else if (other_1 == "C")
                            {
                                P1C.RemoveAt(0);
                            }
                            p1_now = false;
                        }

                        else
                        {
                            selected_card = "C" + other_3 + "_" + temp_other_3[0].ToString();

                            update_value[0] = 0;

                            temp_other_3.Remove(temp_other_3[0]);
                            StartCoroutine(selectedCardDely(1));
                            print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                            if (other_3 == "S")
                            {
                                P1S.RemoveAt(0);
                            }
                            else if (other_3 == "D")
                            {
                                P1D.RemoveAt(0);
                            }
                            else if (other_3 == "H")
                            {
                                P1H.RemoveAt(0);
                            }
                            else if (other_3 == "C")
                            {
                                P1C.RemoveAt(0);
                            }
                            p1_now = false;

                        }
                    }
                    else if (temp_other_2.Count > 0 && temp_other_3.Count > 0 && temp_other_2[0] < temp_other_3[0])
                    {
                        // Discard other_2's lowest card.
                        selected_card = "C" + other_2 + "_" + temp_other_2[0].ToString();

                        update_value[0] = 0;
                        temp_other_2.Remove(temp_other_2[0]);
                        StartCoroutine(selectedCardDely(1));
                        print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                        if (other_2 == "S")
                        {
                            P1S.RemoveAt(0);
                        }
                        else if (other_2 == "D")
                        {
                            P1D.RemoveAt(0);
                        }
                        else if (other_2 == "H")
                        {
                            P1H.RemoveAt(0);
                        }
                        else if (other_2 == "C")
                        {
                            P1C.RemoveAt(0);
                        }
                        p1_now = false;

                    }
                    else
                    {
                        // Fallback discard from other_3's, other_2's or other_1's suit.
                        if (temp_other_3.Count > 0)
                        {
                            selected_card = "C" + other_3 + "_" + temp_other_3[0].ToString();

                            update_value[0] = 0;

                            StartCoroutine(selectedCardDely(1));
                            print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                            if (other_3 == "S")
                            {
                                P1S.RemoveAt(0);
                            }
                            else if (other_3 == "D")
                            {
                                P1D.RemoveAt(0);
                            }
                            else if (other_3 == "H")
                            {
                                P1H.RemoveAt(0);
                            }
                            else if (other_3 == "C")
                            {
                                P1C.RemoveAt(0);
                            }

                        }
                        else if (temp_other_2.Count > 0)
                        {
                            selected_card = "C" + other_2 + "_" + temp_other_2[0].ToString();

                            update_value[0] = 0;

                            StartCoroutine(selectedCardDely(1));
                            print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                            if (other_2 == "S")
                            {
                                P1S.RemoveAt(0);
                            }
                            else if (other_2 == "D")
                            {
                                P1D.RemoveAt(0);
                            }
                            else if (other_2 == "H")
                            {
                                P1H.RemoveAt(0);
                            }
                            else if (other_2 == "C")
                            {
                                P1C.RemoveAt(0);
                            }

                        }
                        else if (temp_other_1.Count > 0)
                        {
                            selected_card = "C" + other_1 + "_" + temp_other_1[0].ToString();

                            update_value[0] = 0;

                            StartCoroutine(selectedCardDely(1));
                            print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                            if (other_1 == "S")
                            {
                                P1S.RemoveAt(0);
                            }
                            else if (other_1 == "D")
                            {
                                P1D.RemoveAt(0);
                            }
                            else if (other_1 == "H")
                            {
                                P1H.RemoveAt(0);
                            }
                            else if (other_1 == "C")
                            {
                                P1C.RemoveAt(0);
                            }

                        }
                        p1_now = false;

                    }

                }

                else if (teamA_chance)
                {
                    // Seat 1's own side is ahead with no card of the led suit: discard low.
                    if (temp_other_1.Count > 0 && temp_other_2.Count > 0 && temp_other_1[0] < temp_other_2[0])
                    {
                        if (temp_other_1[0] < temp_other_2[0])
                        {
                            selected_card = "C" + other_1 + "_" + temp_other_1[0].ToString();

                            update_value[0] = 0;
                            temp_other_1.Remove(temp_other_1[0]);
                            StartCoroutine(selectedCardDely(1));
                            print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                            if (other_1 == "S")
                            {
                                P1S.RemoveAt(0);
                            }
                            else if (other_1 == "D")
                            {
                                P1D.RemoveAt(0);
                            }
                            else if (other_1 == "H")
                            {
                                P1H.RemoveAt(0);
                            }
                            else if (other_1 == "C")
                            {
                                P1C.RemoveAt(0);
                            }
                            p1_now = false;
                        }

                        else
                        {
                            selected_card = "C" + other_3 + "_" + temp_other_3[0].ToString();

                            update_value[0] = 0;
                            temp_other_3.Remove(temp_other_3[0]);
                            StartCoroutine(selectedCardDely(1));
                            print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                            if (other_3 == "S")
                            {
                                P1S.RemoveAt(0);
                            }
                            else if (other_3 == "D")
                            {
                                P1D.RemoveAt(0);
                            }
                            else if (other_3 == "H")
                            {
                                P1H.RemoveAt(0);
                            }
                            else if (other_3 == "C")
                            {
                                P1C.RemoveAt(0);
                            }
                            p1_now = false;

                        }
                    }
                    else if (temp_other_2.Count > 0 && temp_other_3.Count > 0 && temp_other_2[0] < temp_other_3[0])
                    {
                        selected_card = "C" + other_2 + "_" + temp_other_2[0].ToString();

                        update_value[0] = 0;

                        temp_other_2.Remove(temp_other_2[0]);
                        StartCoroutine(selectedCardDely(1));
                        print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                        if (other_2 == "S")
                        {
                            P1S.RemoveAt(0);
                        }
                        else if (other_2 == "D")
                        {
                            P1D.RemoveAt(0);
                        }
                        else if (other_2 == "H")
                        {
                            P1H.RemoveAt(0);
                        }
                        else if (other_2 == "C")
                        {
                            P1C.RemoveAt(0);
                        }
                        p1_now = false;
                    }
                    else
                    {
                        if (temp_other_3.Count > 0)
                        {
                            selected_card = "C" + other_3 + "_" + temp_other_3[0].ToString();

                            update_value[0] = 0;

                            StartCoroutine(selectedCardDely(1));
                            print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                            if (other_3 == "S")
                            {
                                P1S.RemoveAt(0);
                            }
                            else if (other_3 == "D")
                            {
                                P1D.RemoveAt(0);
                            }
                            else if (other_3 == "H")
                            {
                                P1H.RemoveAt(0);
                            }
                            else if (other_3 == "C")
                            {
                                P1C.RemoveAt(0);
                            }

                        }
                        else if (temp_other_2.Count > 0)
                        {
                            selected_card = "C" + other_2 + "_" + temp_other_2[0].ToString();

                            update_value[0] = 0;

                            StartCoroutine(selectedCardDely(1));
                            print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                            if (other_2 == "S")
                            {
                                P1S.RemoveAt(0);
                            }
                            else if (other_2 == "D")
                            {
                                P1D.RemoveAt(0);
                            }
                            else if (other_2 == "H")
                            {
                                P1H.RemoveAt(0);
                            }
                            else if (other_2 == "C")
                            {
                                P1C.RemoveAt(0);
                            }

                        }
                        else if (temp_other_1.Count > 0)
                        {
                            selected_card = "C" + other_1 + "_" + temp_other_1[0].ToString();

                            update_value[0] = 0;

                            StartCoroutine(selectedCardDely(1));
                            print("max_card == 1 -> StartCoroutine (selectedCardDely (1))");
                            if (other_1 == "S")
                            {
                                P1S.RemoveAt(0);
                            }
                            else if (other_1 == "D")
                            {
                                P1D.RemoveAt(0);
                            }
                            else if (other_1 == "H")
                            {
                                P1H.RemoveAt(0);
                            }
                            else if (other_1 == "C")
                            {
                                P1C.RemoveAt(0);
                            }

                        }
                        else if (temp_trumps.Count > 0)
                        {
                            // Trumps only: the lowest trump, rank + 10.
                            selected_card = "C" + trmps.ToString() + "_" + temp_trumps[0].ToString();
                            update_value[0] = temp_trumps[0] + 10;
                            StartCoroutine(selectedCardDely(1));
                        }
                        p1_now = false;

                    }

                }
            }
        }

        print("-------------------------------------------------------------------------------player_Logic(int player_id)--End");
    }
    /// <summary>
    /// Finishes one play: after a 1.5-second pause it shows the card in the seat's table slot,
    /// counts it, updates the team flags and hands the turn on; on the fourth card it finds the
    /// winner, clears the trick and starts the next one. Called with 1, 3 or 4 for computer seats
    /// and with 2 only when the user played the fourth card.
    /// </summary>
    public IEnumerator selectedCardDely(int player_id)
    {
        print("-------------------------------------------------------------------------------selectedCardDely(int player_id)--Start");
        // Set at once, before the pause, so that no seat takes a lead branch while this trick
        // runs; the winner's number is stored again at the end.
        max_card = 0;
        print("max_card =0 line 5941");
        // Pause so the user can follow the plays; selected_card is read only after it.
        yield return new WaitForSeconds(1.5f);
        // The seat loses the played card from its card list and its rank list together, whichever
        // of the two the branch that chose the card has already removed it from.
        if (player_id != 2)
        {
            // Update has already removed the user's card, so seat 2 is skipped.
            remove_played(player_id, selected_card);
        }
        if (player_id == 3)
        {
            print("player_id == 3 line 5946");
            // The sprite is loaded from Resources by the card name, such as "CS_5".
            boardCard3.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(selected_card);
            // Counting before chance() and the test below makes the fourth card fall through to
            // the end of the trick.
            player_count++;
            print("player_count++ = " + player_count);
            // While the trick is open, the turn passes to the next seat in the order 3 → 4 → 1 → 2.
            // chance() updates the team flags first, so the next seat decides with this card
            // counted.
            chance();
            if (player_count < 4)
            {
                // Seat 4 chooses now; its own selectedCardDely starts inside this call and sets
                // max_card to 0 again.
                Change_Player(4);
                player_AI();
            }
        }
        else if (player_id == 4)
        {
            print("player_id == 4");
            // Seat 4's card to boardCard4.
            boardCard4.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(selected_card);
            player_count++;
            print("player_count++ = " + player_count);
            chance();
            if (player_count < 4)
            {
                // Seat 1 plays next.
                Change_Player(1);
                player_AI();
            }
        }
        else if (player_id == 1)
        {
            print("player_id == 1 line 6079");
            // Seat 1's card to boardCard1.
            boardCard1.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(selected_card);
            player_count++;
            print("player_count++ = " + player_count);
            chance();
            if (player_count < 4)
            {
                // Seat 2 is next: player_AI only calls drop_card, and the game waits for the
                // user's click in Update's following branch, since max_card is 0.
                Change_Player(2);
                player_AI();
            }
        }
        // The trick ends on the fourth card. player_count is reset to 0 and the winner is found
        // from update_value. The scores are cleared before the winner is asked to lead, because
        // a computer winner stores the score of its new lead at once.
        if (player_count >= 4)
        {
            // Clearing the lead makes main_card_type[0] a space, which matches no suit letter.
            main_card = string.Empty;
            main_card_type = " ";
            // A second pause keeps all four cards visible before the table is cleared.
            yield return new WaitForSeconds(1.5f);
            boardCard1.gameObject.GetComponent<SpriteRenderer>().sprite = null;
            boardCard2.gameObject.GetComponent<SpriteRenderer>().sprite = null;
            boardCard3.gameObject.GetComponent<SpriteRenderer>().sprite = null;
            boardCard4.gameObject.GetComponent<SpriteRenderer>().sprite = null;
            player_count = 0;
            // Winner: index of the highest score, the first one on a tie; the seat is index + 1.
            // Example: [6, 0, 16, 8] gives 16 at index 2, so seat 3 leads next.
            int max_Index = update_value.IndexOf(update_value.Max());
            print("Max index =  " + max_Index);
            update_value[0] = 0;
            update_value[1] = 0;
            update_value[2] = 0;
            update_value[3] = 0;
            print("clear update_value[0] = " + update_value[0]);
            print("clear update_value[1] = " + update_value[1]);
            print("clear update_value[2] = " + update_value[2]);
            print("clear update_value[3] = " + update_value[3]);
            // The winner gets the turn and becomes the leader, so player_Logic or Update takes its
            // lead branch.
            if (max_Index == 0)
            {
                Change_Player(1);
                max_card = 1;
                print("max_card =1");
                player_AI();
            }
            else if (max_Index == 1)
            {
                // Seat 2 won: player_AI does nothing and the user leads from Update with max_card
                // == 2.
                Change_Player(2);
                max_card = 2;
                print("max_card =2");
                player_AI();
            }
            else if (max_Index == 2)
            {
                // Seat 3 won and leads at once through player_Logic(3).
                Change_Player(3);
                max_card = 3;
                print("max_card =3");
                player_AI();
            }
            else if (max_Index == 3)
            {
                // Seat 4 won and leads at once through player_Logic(4).
                Change_Player(4);
                max_card = 4;
                print("max_card =4");
                player_AI();
            }
        }
        print("-------------------------------------------------------------------------------selectedCardDely(int player_id)--End");
    }
    /// <summary>
    /// Takes a computer seat's played card, such as "CS_5", out of that seat's card list and rank
    /// list of its suit, and its rank out of the suit's pack list. A list that no longer holds it
    /// is left as it is.
    /// </summary>
    void remove_played(int player_id, string card)
    {
        // For any other seat number these stay empty, so nothing leaves a seat's lists; the pack
        // is still trimmed.
        List<GameObject> cards = new List<GameObject>();
        List<int> ranks = new List<int>();
        if (player_id == 1)
        {
            // card[1] is the suit letter of a name such as "CH_7".
            if (card[1] == 'H')
            {
                cards = P1H;
                ranks = PH1;
            }
            else if (card[1] == 'S')
            {
                cards = P1S;
                ranks = PS1;
            }
            else if (card[1] == 'C')
            {
                cards = P1C;
                ranks = PC1;
            }
            else if (card[1] == 'D')
            {
                cards = P1D;
                ranks = PD1;
            }
        }
        else if (player_id == 3)
        {
            if (card[1] == 'H')
            {
                cards = P3H;
                ranks = PH3;
            }
            else if (card[1] == 'S')
            {
                cards = P3S;
                ranks = PS3;
            }
            else if (card[1] == 'C')
            {
                cards = P3C;
                ranks = PC3;
            }
            else if (card[1] == 'D')
            {
                cards = P3D;
                ranks = PD3;
            }
        }
        else if (player_id == 4)
        {
            if (card[1] == 'H')
            {
                cards = P4H;
                ranks = PH4;
            }
            else if (card[1] == 'S')
            {
                cards = P4S;
                ranks = PS4;
            }
            else if (card[1] == 'C')
            {
                cards = P4C;
                ranks = PC4;
            }
            else if (card[1] == 'D')
            {
                cards = P4D;
                ranks = PD4;
            }
        }
        // Removes the first card object whose name equals the card name, so the objects in these
        // lists must carry the card's exact name, with no "(Clone)" suffix.
        for (int i = 0; i < cards.Count; i++)
        {
            if (cards[i].name == card)
            {
                cards.RemoveAt(i);
                break;
            }
        }
        int num;
        // Rank from character 3, for example "CH_7" gives 7.
        int.TryParse(card[3].ToString(), out num);
        // Remove by value takes out the first equal rank; a rank the caller has already removed
        // leaves the list unchanged.
        ranks.Remove(num);
        suit_pack(card).Remove(num);
    }
    /// <summary>
    /// The pack list of a card's suit, such as spades_pack for "CS_5": the ranks of that suit that
    /// no seat has played yet.
    /// </summary>
    List<int> suit_pack(string card)
    {
        // card[1] is the suit letter.
        if (card[1] == 'H')
        {
            return heart_pack;
        }
        else if (card[1] == 'S')
        {
            return spades_pack;
        }
        else if (card[1] == 'C')
        {
            return clubs_pack;
        }
        // Any letter other than H, S or C falls through to diamond_pack.
        return diamond_pack;
    }

    /// <summary>
    /// Gives the turn to seat ID (1 to 4) by setting its flag and clearing the other three; any
    /// other ID leaves all flags as they are.
    /// </summary>
    public void Change_Player(int ID)
    {
        print("-------------------------------------------------------------------------------public void Change_Player(int ID)--Start");
        if (ID == 1)
        {
            p1_now = true;
            p2_now = false;
            p3_now = false;
            p4_now = false;
        }
        else if (ID == 2)
        {
            p1_now = false;
            p2_now = true;
            p3_now = false;
            p4_now = false;
        }
        else if (ID == 3)
        {
            p1_now = false;
            p2_now = false;
            p3_now = true;
            p4_now = false;
        }
        else if (ID == 4)
        {
            p1_now = false;
            p2_now = false;
            p3_now = false;
            p4_now = true;
        }
        print("-------------------------------------------------------------------------------public void Change_Player(int ID)--End");
    }
    /// <summary>
    /// Sets which team leads the trick from update_value: seats 1 and 3 (indices 0 and 2) are team
    /// A, seats 2 and 4 team B. With all scores 0, as at the start of a trick, the flags stay as
    /// they were.
    /// </summary>
    public void chance()
    {
        print("-------------------------------------------------------------------------------public void chance()--Start");
        // Example: [0, 7, 0, 17] has its maximum 17 at index 3, so team B is ahead.
        if (update_value.Sum() > 0)
        {
            // IndexOf(Max()) gives the first index that holds the top score.
            int index = update_value.IndexOf(update_value.Max());
            if (index == 0 || index == 2)
            {
                teamA_chance = true;
                teamB_chance = false;
            }
            else
            {
                teamA_chance = false;
                teamB_chance = true;
            }
        }
        print("-------------------------------------------------------------------------------public void chance()--End");
    }
}
