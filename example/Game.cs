// The host's part: runs the frames of the scene that is loaded, takes one move at a time and
// prints the screen. One device for the menu and the one-human tables; four Photon clients for
// the online table.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Game
{
    /// <summary>
    /// Simulated seconds per frame: Frame advances every device by this much, and Wait turns
    /// seconds into a frame count with it.
    /// </summary>
    public const float FrameTime = 0.1f;
    /// <summary>
    /// The scene names the command line accepts. Load builds both online names the same way, and
    /// each of the other three picks its own table.
    /// </summary>
    public static readonly string[] SceneNames = { "menu", "SinglePlayer", "Single_Player", "M_Game", "Si_M_Game" };
    public Device device;
    /// <summary>
    /// Set only for the online table. While it is non-null, Acting, Frame and Run go through the
    /// room and the acting client instead of device.
    /// </summary>
    public PhotonRoom room;
    /// <summary>
    /// The online client whose screen the moves act on and Screen prints. It starts as player 1,
    /// and the as move switches it.
    /// </summary>
    public PhotonClient acting;

    public Game(string scene, bool android = false)
    {
        // Click compares against this setting, so a run accepts either click or tap, never both.
        Application.platform = android ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer;
        // A scene change that a script requests ends in Device.EndOfFrame, which calls this with
        // the loading device and an index into Scenes.Names. So index 2 turns this game into the
        // online room.
        Device.sceneLoader = (loading, index) => Load(Scenes.Names[index], loading);
        Load(scene, new Device());
    }

    void Load(string scene, Device into)
    {
        // Both online scene names build the same four-client room. The device passed in is dropped
        // and device is cleared, so everything after this goes through room.
        if (scene == "M_Game" || scene == "Si_M_Game")
        {
            device = null;
            room = new PhotonRoom();
            // Join numbers clients from the room's count, so they become players 1 to 4. Each
            // builds its own copy of the table while PhotonNetwork.client points at it.
            for (int i = 0; i < 4; i++)
            {
                PhotonClient client = room.Join();
                client.device.levelName = scene;
                client.Run(() => Scenes.OnlineTable());
            }
            acting = room.clients[0];
            return;
        }
        // For the other scenes the given device is reused. On a script's scene load, the objects
        // it keeps across loads stay, and the new scene is built into the same device.
        device = into;
        device.levelName = scene;
        device.Run(() =>
        {
            // Any accepted name other than menu and SinglePlayer, which here means Single_Player,
            // gets the slot table.
            if (scene == "menu") { Scenes.Menu(); }
            else if (scene == "SinglePlayer") { Scenes.SinglePlayerTable(); }
            else { Scenes.SingleSlotTable(); }
        });
    }

    /// <summary>
    /// The device being read and driven: the acting client's device in the room, the single device
    /// otherwise.
    /// </summary>
    public Device Acting { get { return room != null ? acting.device : device; } }

    public T Find<T>() where T : class
    {
        return Find<T>(Acting);
    }

    /// <summary>The first component of that type in the device's scene.</summary>
    public static T Find<T>(Device device) where T : class
    {
        // Goes over every object, active or not, so a component on a hidden object is still found.
        // It returns null when no object has one.
        return device.objects.SelectMany(o => o.GetComponents<T>()).FirstOrDefault();
    }

    public void Frame()
    {
        if (room != null) { room.Frame(FrameTime); }
        else { device.Frame(FrameTime); }
    }

    public void Wait(float seconds)
    {
        // The count is rounded to whole frames: 1.5 seconds runs 15 frames, and a zero or negative
        // time runs none.
        for (int i = 0; i < Math.Round(seconds / FrameTime); i++) { Frame(); }
    }

    void Run(Action action)
    {
        // Going through the client sets PhotonNetwork.client for the call, so anything the action
        // sends or instantiates comes from the acting player.
        if (room != null) { acting.Run(action); }
        else { device.Run(action); }
    }

    GameObject Button(string prefix)
    {
        // Matches by prefix among active objects only, so btn_Trump_H finds btn_Trump_Harts. It
        // returns null when no such button is showing.
        return Acting.objects.FirstOrDefault(o => o.activeInHierarchy && o.name.StartsWith(prefix));
    }

    /// <summary>A button's OnClick on the acting player's screen, then the frames that carry it.</summary>
    string Press(GameObject button, Action onClick)
    {
        // A hidden or missing button refuses the move before its handler runs, just as it could
        // not be pressed on a real screen.
        if (button == null || !button.activeInHierarchy) { return "that button is not showing"; }
        Run(onClick);
        // Two frames are needed. A scene load requested in the first frame is built at its end and
        // only runs in the second. In the room, what a later client sends during the first frame
        // reaches earlier clients only in the second.
        Frame();
        Frame();
        return null;
    }

    /// <summary>Mouse down and up (or a touch) on the object, through the camera over it.</summary>
    public string Click(string card, bool tap)
    {
        // Tap is accepted only on the Android platform and click only off it; the refusal names
        // the form to use instead.
        if (tap != (Application.platform == RuntimePlatform.Android)) { return tap ? "tap needs --android" : "with --android, tap"; }
        if (!tap && Acting.cursorLocked) { return "the cursor is locked until the message closes"; }
        Camera camera;
        GameObject target;
        // The slot table is tested first. Its cards are the tagged slots, so "click 3" finds the
        // active object tagged CARD 3, the player's third slot.
        Single_Player slots = Find<Single_Player>();
        if (slots != null)
        {
            camera = slots.cam;
            target = Acting.objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == "CARD " + card);
        }
        else
        {
            TouchInput1 online = Find<TouchInput1>();
            SinglePlayer single = Find<SinglePlayer>();
            // On the online table each player has a camera picked by player ID, so player 2 uses
            // cam2. The one-human table always uses cam1.
            camera = online != null ? new[] { online.cam1, online.cam2, online.cam3, online.cam4 }[acting.player.ID - 1]
                : single != null ? single.cam1 : null;
            // Names are matched with and without (Clone), the suffix Unity gives instantiated
            // copies, so "click CS_4" finds a copy made from prefab CS_4.
            target = Hand().FirstOrDefault(o => o.name == card || o.name == card + "(Clone)");
        }
        if (camera == null || target == null) { return "no card " + card + " in your hand"; }
        // The card's world position is projected through that camera, so the input lands where the
        // card appears on the acting player's screen.
        Vector3 point = camera.WorldToScreenPoint(target.transform.position);
        if (tap)
        {
            // One frame with a single touch, then none, so the touch is seen in exactly one frame.
            Acting.touches = new[] { new Touch { position = new Vector2(point.x, point.y) } };
            Frame();
            Acting.touches = new Touch[0];
        }
        else
        {
            Acting.mousePosition = point;
            // The first frame has the button down and held, the second the release, so scripts
            // that poll each state see each one once.
            Acting.mouseDown = Acting.mouseHeld = true;
            Frame();
            Acting.mouseDown = Acting.mouseHeld = false;
            Acting.mouseUp = true;
            Frame();
            Acting.mouseUp = false;
        }
        // One more frame lets what the input started, such as a message to the other clients, take
        // effect before the screen is read.
        Frame();
        return null;
    }

    /// <summary>The acting player's own cards: the human's row, or the online player's seat.</summary>
    public List<GameObject> Hand()
    {
        IEnumerable<GameObject> cards = Acting.objects.Where(o => o.activeInHierarchy && o.tag == "CARD");
        // Off the room, the human's cards are those lying at row 1's z of -1.372. They are listed
        // from high x to low, the order of Scenes.Anchor row 1.
        if (room == null) { return cards.Where(o => Math.Abs(o.transform.position.z + 1.372f) < 0.01f).OrderByDescending(o => o.transform.position.x).ToList(); }
        float seat = Scenes.SeatRotations[acting.player.ID - 1];
        // Each seat's cards are turned by that seat's y rotation, so a half-degree match on
        // SeatRotations picks out the acting player's cards; for player 2 those are the cards near
        // 271.
        cards = cards.Where(o => Math.Abs(o.transform.localEulerAngles.y - seat) < 0.5f);
        // In anchor order: row 1 runs along -x, rows 2 and 4 along -z, row 3 along +x.
        switch (acting.player.ID)
        {
            case 1: return cards.OrderByDescending(o => o.transform.position.x).ToList();
            case 3: return cards.OrderBy(o => o.transform.position.x).ToList();
            default: return cards.OrderByDescending(o => o.transform.position.z).ToList();
        }
    }

    public string Trump(string suit)
    {
        int index = Scenes.Suits.IndexOf(suit);
        // The length check is needed because IndexOf also matches an empty string or a prefix such
        // as "SH" at 0. A letter's position in SHCD is the suit index, so C gives 2.
        if (suit.Length != 1 || index < 0) { return "trump takes S, H, C or D"; }
        SinglePlayer single = Find<SinglePlayer>();
        Single_Player slots = Find<Single_Player>();
        if (single != null)
        {
            GameObject button = Button("btn_Trump_" + suit);
            // The button is made the event system's selected object before selectionn runs, as a
            // real click on it would do.
            return Press(button, () => { EventSystem.current.currentSelectedGameObject = button; single.selectionn(); });
        }
        // The slot table has no per-suit buttons. Its panel is pressed and the suit index is
        // passed, so D passes 3.
        if (slots != null) { return Press(slots.trumsPanel, () => slots.Select_Trump(index)); }
        if (room == null) { return "no trump here"; }
        // On the online table the chosen marker is shown on every client's copy directly rather
        // than sent, and one frame follows. "trump C" turns tr3 on everywhere.
        foreach (PhotonClient client in room.clients)
        {
            TouchInput1 touch = Find<TouchInput1>(client.device);
            new[] { touch.tr1, touch.tr2, touch.tr3, touch.tr4 }[index].SetActive(true);
        }
        Frame();
        return null;
    }

    /// <summary>One move, as typed; answers why it was refused, or null.</summary>
    public string Move(string line)
    {
        // Splitting on spaces with empty entries dropped means extra spaces don't matter. Only the
        // first two words are used.
        string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        // A blank line is no move, and it is not a refusal either.
        if (words.Length == 0) { return null; }
        string arg = words.Length > 1 ? words[1] : string.Empty;
        SinglePlayer single = Find<SinglePlayer>();
        TouchInput1 touch = Find<TouchInput1>();
        testS1 deal = Find<testS1>();
        // These moves work on any scene. single, multi and home reach the SinglePlayer only
        // through Press, which refuses them unless the named button is showing.
        switch (words[0])
        {
            case "click": return Click(arg, false);
            case "tap": return Click(arg, true);
            case "wait":
                float seconds;
                // Invariant culture makes "wait 0.5" read the same whatever the machine's locale.
                if (!float.TryParse(arg, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds)) { return "wait takes seconds"; }
                Wait(seconds);
                return null;
            case "trump": return Trump(arg.ToUpperInvariant());
            case "single": return Press(Button("btn_SinglePlayer"), () => single.SinglePlayerr());
            case "multi": return Press(Button("btn_Multiplayer"), () => single.Multiplayer());
            case "home": return Press(Button("btn_Home"), () => single.Home());
        }
        // Only OnlineTable builds a TouchInput1, and Load runs it only with a room, so room and
        // acting are set for every move below.
        if (touch == null) { return "unknown move (or only on the online table): " + words[0]; }
        switch (words[0])
        {
            case "as":
                int id;
                if (!int.TryParse(arg, out id) || id < 1 || id > 4) { return "as takes 1 to 4"; }
                // Switches which client later moves and screens act on; ids 1 to 4 map to
                // room.clients[0] to [3].
                acting = room.clients[id - 1];
                return null;
            case "deal": return Press(touch.deliver, () => { deal.cardsShow(); touch.click_btn(); });
            case "pause": return Press(touch.pauseBtn, touch.pause);
            case "resume": return Press(touch.resumBtn, touch.reume);
            case "refresh": return Press(touch.sec_win, touch.refresh);
            // The cast gives the conditional a delegate type, since two method groups alone have
            // none. Any word other than "in" means out.
            case "chat": return Press(touch.chat_btn, arg == "in" ? (Action)touch.chatAniIN : touch.chatAniOUT);
            // The table object itself is pressed, and it is always active, so this move is never
            // refused.
            case "score": return Press(touch.gameObject, arg == "in" ? (Action)touch.scoreAniIN : touch.scoreAniOUT);
            case "info": return Press(touch.gameObject, arg == "in" ? (Action)touch.infoAniIn : touch.infoAniOut);
            case "offline":
                // Any word other than "on" turns it back off. While on, this client sends nothing
                // and its inbox waits; the frame lets the change take hold, and once off again
                // that frame drains what waited.
                acting.offlineMode = arg == "on";
                Frame();
                return null;
        }
        return "unknown move: " + words[0];
    }

    /// <summary>A card's name: the name of the sprite it shows.</summary>
    public static string Name(GameObject card)
    {
        return card.GetComponent<SpriteRenderer>().sprite.name;
    }

    static string Sprite(GameObject board)
    {
        SpriteRenderer renderer = board.GetComponent<SpriteRenderer>();
        // Hidden or empty boards print "-", so a fresh online table shows 1=- 2=- 3=- 4=-.
        return board.activeInHierarchy && renderer.sprite != null ? renderer.sprite.name : "-";
    }

    static string Shown(Text text)
    {
        // A hidden text reads as empty, so a label turned off prints nothing even if it still
        // holds text.
        return text.gameObject.activeInHierarchy ? text.text : string.Empty;
    }

    /// <summary>What the acting player sees: its cards, the board, the texts and panels showing.</summary>
    public string Screen()
    {
        // The first line names the scene, plus the player number when in the room.
        List<string> lines = new List<string> { "scene " + Acting.levelName + (room != null ? ", player " + acting.player.ID : string.Empty) };
        SinglePlayer single = Find<SinglePlayer>();
        Single_Player slots = Find<Single_Player>();
        TouchInput1 touch = Find<TouchInput1>();
        // The menu only lists its two moves.
        if (Acting.levelName == "menu") { lines.Add("buttons: single, multi"); }
        else if (single != null)
        {
            lines.Add("hand: " + string.Join(" ", Hand().Select(Name)));
            lines.Add("board: " + string.Join(" ", new[] { single.boardCard1, single.boardCard2, single.boardCard3, single.boardCard4 }.Select((b, i) => (i + 1) + "=" + Sprite(b))));
            if (single.trumpsPanel.activeInHierarchy) { lines.Add("trump panel: trump S|H|C|D"); }
            // trmps is printed only once it differs from the null char, with "your turn" added
            // while p2_now is true.
            if (single.trmps != '\0') { lines.Add("trumps: " + single.trmps + (single.p2_now ? ", your turn" : string.Empty)); }
        }
        else if (slots != null)
        {
            // Only the first eight slots are the player's. Each shown slot prints its 1-based
            // number with its sprite, so hidden slots drop out and "hand: 2=CS_5" means click 2.
            lines.Add("hand: " + string.Join(" ", slots.Player_Cards.Take(8).Select((c, i) => c.gameObject.activeInHierarchy && c.sprite != null ? (i + 1) + "=" + c.sprite.name : null).Where(c => c != null)));
            lines.Add("board: " + string.Join(" ", new[] { slots.boardCard1, slots.boardCard2, slots.boardCard3, slots.boardCard4 }.Select((b, i) => (i + 1) + "=" + Sprite(b.gameObject))));
            if (slots.trumsPanel.activeInHierarchy) { lines.Add("trump panel: trump S|H|C|D"); }
        }
        else if (touch != null)
        {
            lines.Add("hand: " + string.Join(" ", Hand().Select(Name)));
            lines.Add("board: " + string.Join(" ", new[] { touch.boardCard1, touch.boardCard2, touch.boardCard3, touch.boardCard4 }.Select((b, i) => (i + 1) + "=" + Sprite(b))));
            // Both texts are printed even when hidden, as blanks on either side of the bar.
            lines.Add("text: " + Shown(touch.player_text) + " |" + Shown(touch.player_text2));
            lines.Add("score: A hands " + touch.teamA_score_Hand.text + " kata " + touch.teamA_score_kata.text + ", B hands " + touch.teamB_score_Hand.text + " kata " + touch.teamB_score_kata.text);
            if (touch.Message_Panel.activeInHierarchy) { lines.Add("message: " + touch.showingMessage.text + " |" + touch.showingMessage2.text); }
            if (touch.waiting_others.activeInHierarchy) { lines.Add("waiting: " + Shown(touch.waitingForOEN) + Shown(touch.waitingForOSI)); }
            if (touch.first_win.activeInHierarchy || touch.sec_win.activeInHierarchy) { lines.Add("win: " + touch.win_team.text + " | " + touch.win_names.text + (touch.sec_win.activeInHierarchy ? " (refresh)" : string.Empty)); }
            if (touch.pausePanel.activeInHierarchy) { lines.Add("paused by " + touch.pausePname.text); }
            // One letter per active marker, in SHCD order, so tr2 and tr4 showing print "trumps
            // HD".
            string trumps = string.Concat(new[] { touch.tr1, touch.tr2, touch.tr3, touch.tr4 }.Select((t, i) => t.activeInHierarchy ? Scenes.Suits[i].ToString() : string.Empty));
            List<string> shown = new List<string>();
            if (trumps.Length > 0) { shown.Add("trumps " + trumps); }
            if (touch.deliver.activeInHierarchy) { shown.Add("deal button"); }
            if (touch.pauseBtn.activeInHierarchy) { shown.Add("pause button"); }
            if (touch.resumBtn.activeInHierarchy) { shown.Add("resume button"); }
            if (touch.Anim.GetBool("chat")) { shown.Add("chat in"); }
            if (touch.Anim2.GetBool("score")) { shown.Add("score in"); }
            if (touch.Anim3.GetBool("info")) { shown.Add("info in"); }
            if (acting.offlineMode) { shown.Add("offline"); }
            // This line is always printed, empty after the colon when nothing is showing.
            lines.Add("showing: " + string.Join(", ", shown));
        }
        return string.Join(Environment.NewLine, lines);
    }
}
