// The host's part: builds each scene the way the inspector would (Unity scenes are not in this
// repository), registers the blank placeholder card art, and turns moves into clicks and taps.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// A suit's index in this string is shared by Trump's argument, the slot table's Select_Trump
    /// index and the online markers tr1 to tr4.
    /// </summary>
    public const string Suits = "SHCD";
    /// <summary>
    /// Indexed by the scene number a script loads; Game's constructor hands it to
    /// Device.sceneLoader.
    /// </summary>
    public static readonly string[] Names = { "menu", "SinglePlayer", "M_Game" };
    /// <summary>The 32 card names in id order: suit letter at index 1, rank digit 1..8 at index 3.</summary>
    public static readonly string[] Cards = Suits.SelectMany(s => Enumerable.Range(1, 8).Select(r => "C" + s + "_" + r)).ToArray();
    /// <summary>
    /// Filled once and shared by every scene and all four online clients, so each card's prefab and
    /// sprite go into Resources only once.
    /// </summary>
    static readonly List<GameObject> prefabs = new List<GameObject>();

    /// <summary>The blank placeholder art: a card prefab and sprite for each card, and "backk".</summary>
    public static List<GameObject> Prefabs()
    {
        // The early return also keeps backk from being registered twice.
        if (prefabs.Count > 0) { return prefabs; }
        foreach (string card in Cards)
        {
            // The tag puts instances of this prefab into Game.Hand. The name is the card name:
            // index 9 of Cards, after S 1 to 8, is CH_2.
            GameObject prefab = new GameObject(card) { tag = "CARD" };
            Sprite sprite = new Sprite(card);
            prefab.AddComponent<SpriteRenderer>().sprite = sprite;
            prefab.AddComponent<BoxCollider>().size = new Vector3(0.2f, 0.01f, 0.2f);
            // Registered by name, so Resources.Load(card) finds the prefab for
            // PhotonNetwork.Instantiate and the sprite for the slot table.
            Resources.Add(prefab);
            Resources.Add(sprite);
            prefabs.Add(prefab);
        }
        // The back is not in the returned list, so card lists built from that list hold only the
        // 32 cards. Its tag keeps it out of Game.Hand.
        GameObject back = new GameObject("backk") { tag = "back" };
        back.AddComponent<SpriteRenderer>().sprite = new Sprite("backk");
        Resources.Add(back);
        return prefabs;
    }

    public static GameObject Make(string name, bool active = true, GameObject parent = null)
    {
        GameObject made = new GameObject(name);
        // Game.Button and Device.Frame skip inactive objects, so an object made inactive stays
        // unpressable and idle until a script activates it.
        made.SetActive(active);
        // A child of an inactive parent is not active in hierarchy, which is how trump buttons and
        // panel labels stay hidden with their panel.
        if (parent != null) { made.transform.SetParent(parent.transform); }
        return made;
    }

    public static Text Label(string name, GameObject parent = null)
    {
        return Make(name, true, parent).AddComponent<Text>();
    }

    public static Camera Camera(string name, float x, float y, float z)
    {
        // Each camera sits at height 2 above one seat's row of anchors; Game.Click projects cards
        // through these.
        Camera camera = Make(name).AddComponent<Camera>();
        camera.transform.position = new Vector3(x, y, z);
        return camera;
    }

    /// <summary>The base positions that testS1.cardsShow resets the 32 anchors to, seat by seat.</summary>
    public static Vector3 Anchor(int row, int i)
    {
        // Rows are seats 1 to 4 and i runs 0 to 7; any other row gives row 4. Anchor(2, 0) is
        // (1.32, 1.104, 0.75). Rows 1 and 3 vary x at a fixed z, rows 2 and 4 vary z at a fixed x,
        // in steps of about 0.21.
        switch (row)
        {
            case 1: return new Vector3(new[] { 0.74f, 0.529f, 0.319f, 0.109f, -0.101f, -0.311f, -0.521f, -0.731f }[i], 1.104f, -1.372f);
            case 2: return new Vector3(1.32f, 1.104f, new[] { 0.75f, 0.54f, 0.33f, 0.12f, -0.1f, -0.31f, -0.52f, -0.73f }[i]);
            case 3: return new Vector3(new[] { -0.75f, -0.54f, -0.33f, -0.12f, 0.09f, 0.30f, 0.51f, 0.72f }[i], 1.104f, 1.35f);
            default: return new Vector3(-1.38f, 1.104f, new[] { 0.724f, 0.514f, 0.304f, 0.094f, -0.116f, -0.326f, -0.536f, -0.746f }[i]);
        }
    }

    /// <summary>Sets the anchor fields card_1..card_8, card_21..card_28, ... of a script.</summary>
    public static void Anchors(object script, float[] seatRotations)
    {
        for (int row = 1; row <= 4; row++)
        {
            for (int i = 0; i < 8; i++)
            {
                // Row 1 has no row digit, so row 1, i 0 is card_1 and row 3, i 4 is card_35.
                string name = "card_" + (row == 1 ? "" : row.ToString()) + (i + 1);
                Transform anchor = Make(name).transform;
                anchor.position = Anchor(row, i);
                // All anchors of a row share that seat's rotation; with an all-zero array, none
                // are turned.
                anchor.rotation = Quaternion.Euler(0f, seatRotations[row - 1], 0f);
                // Only public fields are found. A script without one of the 32 names gets null
                // from GetField, and the call throws.
                script.GetType().GetField(name).SetValue(script, anchor);
            }
        }
    }

    public static GameObject[] Boards()
    {
        // All four boards share one spot and start with no sprite, so they print "-" until a
        // script sets one.
        return Enumerable.Range(1, 4).Select(i =>
        {
            GameObject board = Make("boardCard" + i);
            board.AddComponent<SpriteRenderer>();
            board.transform.position = new Vector3(0f, 1.1f, 0f);
            return board;
        }).ToArray();
    }

    /// <summary>Scene 0: the menu, whose buttons call a SinglePlayer that does not run there.</summary>
    public static void Menu()
    {
        Make("btn_SinglePlayer");
        Make("btn_Multiplayer");
        // This object is inactive, so Device.Frame never starts or updates it. Game.Find ignores
        // activity, though, and still returns it for the single and multi moves.
        Make("Menu", false).AddComponent<SinglePlayer>();
    }

    /// <summary>Scene 1: one human (seat 2) against three computer seats.</summary>
    public static void SinglePlayerTable()
    {
        // Game.Trump sets this event system's selected object before pressing a trump button.
        EventSystem.current = Make("EventSystem").AddComponent<EventSystem>();
        Make("btn_Home");
        SinglePlayer table = Make("SinglePlayer").AddComponent<SinglePlayer>();
        table.card_pack = Prefabs().ToArray();
        // No seat is turned here; the human's row 1 still lies at z -1.372, the line Game.Hand
        // filters on.
        Anchors(table, new float[4]);
        table.pack = Enumerable.Range(0, 8).Select(i => Make("pack" + i)).ToArray();
        // The panel starts hidden, and its four buttons with it, so trump moves are refused until
        // a script shows it.
        table.trumpsPanel = Make("trumpsPanel", false);
        // Game.Trump finds these by the prefix btn_Trump_ plus a letter, so each suit word must
        // start with S, H, C or D.
        foreach (string button in new[] { "btn_Trump_Spades", "btn_Trump_Harts", "btn_Trump_Clubs", "btn_Trump_Diamonds" })
        {
            Make(button, true, table.trumpsPanel);
        }
        GameObject[] boards = Boards();
        table.boardCard1 = boards[0];
        table.boardCard2 = boards[1];
        table.boardCard3 = boards[2];
        table.boardCard4 = boards[3];
        // Placed above row 1, where the human's cards lie, so Click projects them through it.
        table.cam1 = Camera("cam1", 0f, 2f, -1.372f);
        table.update_value = new List<int> { 0, 0, 0, 0 };
    }

    /// <summary>The other one-human table: 32 sprite slots, the player's eight in cam's reach.</summary>
    public static void SingleSlotTable()
    {
        Single_Player table = Make("Single_Player").AddComponent<Single_Player>();
        // Called for its side effect: the sprites must be in Resources before the Load on the next
        // line.
        Prefabs();
        table.Card_Pack_Img = Cards.Select(card => Resources.Load<Sprite>(card)).ToList();
        table.Card_Back = new Sprite("back");
        for (int slot = 0; slot < 32; slot++)
        {
            GameObject card = Make("Slot" + slot);
            // slot / 8 + 1 is the row and slot % 8 the place in it, so slot 11 sits at Anchor(2,
            // 3), (1.32, 1.104, 0.12).
            card.transform.position = Anchor(slot / 8 + 1, slot % 8);
            // Only row 1's eight slots are tagged and clickable. Their tags, CARD 1 to CARD 8, are
            // what Game.Click matches for "click 1" to "click 8".
            if (slot < 8)
            {
                card.tag = "CARD " + (slot + 1);
                card.AddComponent<BoxCollider>().size = new Vector3(0.2f, 0.01f, 0.2f);
            }
            // All 32 renderers are added in slot order; Game.Screen reads only the first eight.
            table.Player_Cards.Add(card.AddComponent<SpriteRenderer>());
        }
        table.pack = Enumerable.Range(0, 8).Select(i => Make("pack" + i)).ToArray();
        // This table's panel field is trumsPanel, and Game.Trump presses it directly.
        table.trumsPanel = Make("trumsPanel", false);
        SpriteRenderer[] boards = Boards().Select(b => b.GetComponent<SpriteRenderer>()).ToArray();
        table.boardCard1 = boards[0];
        table.boardCard2 = boards[1];
        table.boardCard3 = boards[2];
        table.boardCard4 = boards[3];
        // Placed where the other table's cam1 is, over row 1.
        table.cam = Camera("cam", 0f, 2f, -1.372f);
    }

    /// <summary>
    /// In player order. The team labels below put players 1 and 3 on team A and players 2 and 4 on
    /// team B.
    /// </summary>
    public static readonly string[] PlayerNames = { "Asha", "Bandu", "Chathu", "Dinu" };
    /// <summary>The y rotation of each online seat's cards, players 1 to 4.</summary>
    public static readonly float[] SeatRotations = { 1f, 271f, 181f, 91f };

    /// <summary>One client's copy of the online table (scene M_Game, or Si_M_Game in Sinhala).</summary>
    public static void OnlineTable()
    {
        // Every client builds its own table, so each component here exists four times, once per
        // client device.
        Dont_destroy names = Make("dontdestroy").AddComponent<Dont_destroy>();
        names.name_p1 = PlayerNames[0];
        names.name_p2 = PlayerNames[1];
        names.name_p3 = PlayerNames[2];
        names.name_p4 = PlayerNames[3];

        GameObject table = Make("Table");
        TouchInput1 touch = table.AddComponent<TouchInput1>();
        // Each client's single PhotonView keeps the default viewID 1, so an RPC on one client
        // reaches the matching view on the others.
        table.AddComponent<PhotonView>();
        testS1 deal = table.AddComponent<testS1>();
        lost connection = table.AddComponent<lost>();
        connection.work_in_game = deal;
        connection.touch = touch;

        // Here rows are turned by seat, unlike on the one-human table.
        Anchors(deal, SeatRotations);
        // The transforms of the shared prefabs, in Cards order.
        deal.list = Prefabs().Select(p => p.transform).ToArray();
        // One object serves both fields, and Game's deal move presses it.
        touch.deliver = deal.dilever_btn = Make("deliver");
        // One camera above each row's anchors, in player order; Game.Click picks the one at player
        // ID minus one.
        touch.cam1 = Camera("cam1", 0f, 2f, -1.372f);
        touch.cam2 = Camera("cam2", 1.32f, 2f, 0f);
        touch.cam3 = Camera("cam3", 0f, 2f, 1.35f);
        touch.cam4 = Camera("cam4", -1.38f, 2f, 0f);
        // The trump markers start hidden; Game.Trump shows them and Screen reads them.
        touch.tr1 = Make("tr1", false);
        touch.tr2 = Make("tr2", false);
        touch.tr3 = Make("tr3", false);
        touch.tr4 = Make("tr4", false);
        GameObject[] boards = Boards();
        touch.boardCard1 = boards[0];
        touch.boardCard2 = boards[1];
        touch.boardCard3 = boards[2];
        touch.boardCard4 = boards[3];
        // The boards start hidden, so Screen prints "-" for each until a script shows them.
        foreach (GameObject board in boards) { board.SetActive(false); }
        touch.Message_Panel = Make("Message_Panel", false);
        touch.showingMessage = Label("showingMessage", touch.Message_Panel);
        touch.showingMessage2 = Label("showingMessage2", touch.Message_Panel);
        touch.teamA_score_kata = Label("teamA_score_kata");
        touch.teamA_score_Hand = Label("teamA_score_Hand");
        touch.teamB_score_kata = Label("teamB_score_kata");
        touch.teamB_score_Hand = Label("teamB_score_Hand");
        // Scores start at 0, so Screen's score line reads numbers from the first frame.
        foreach (Text score in new[] { touch.teamA_score_kata, touch.teamA_score_Hand, touch.teamB_score_kata, touch.teamB_score_Hand }) { score.text = "0"; }
        touch.player_text = Label("player_text");
        touch.player_text2 = Label("player_text2");
        touch.shuffel_text = Label("shuffel_text");
        touch.shuffel_text.gameObject.SetActive(false);
        touch.waiting_others = Make("waiting_others");
        touch.waitingForOEN = Label("waitingForOEN", touch.waiting_others);
        touch.waitingForOSI = Label("waitingForOSI", touch.waiting_others);
        touch.chat = Make("chat");
        touch.Anim = touch.chat.AddComponent<Animator>();
        touch.chat_btn = Make("chat_btn");
        touch.Anim2 = Make("score").AddComponent<Animator>();
        touch.Anim3 = Make("info").AddComponent<Animator>();
        touch.pausePanel = Make("pausePanel", false);
        touch.pausePname = Label("pausePname", touch.pausePanel);
        touch.pauseBtn = Make("pauseBtn");
        // Resume starts hidden while pause shows.
        touch.resumBtn = Make("resumBtn", false);
        touch.first_win = Make("first_win", false);
        touch.sec_win = Make("sec_win", false);
        touch.win_team = Label("win_team");
        touch.win_names = Label("win_names");
        touch.teamA_1 = Label("teamA_1");
        touch.teamA_2 = Label("teamA_2");
        touch.teamB_1 = Label("teamB_1");
        touch.teamB_2 = Label("teamB_2");
        touch.teamA_1.text = PlayerNames[0];
        touch.teamA_2.text = PlayerNames[2];
        touch.teamB_1.text = PlayerNames[1];
        touch.teamB_2.text = PlayerNames[3];
    }
}
