/*
 * Drives a four-client online card game through text commands and checks that every client's table
 * agrees on the outcome. Each test starts a scene, picks a seat with "as", sends that seat's
 * commands through Game.Move and expects a null result, apart from the refused resume. The helpers
 * read state across all clients: ToPlay fails unless every table marks the same seat to play, and
 * Kata folds the clients' score texts together. Winner works out each hand's expected winner from
 * the card names alone, so hand results are checked against rules kept in the test.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class OnlineTests : SceneTest
{
    static TouchInput1 Table(PhotonClient client)
    {
        return Game.Find<TouchInput1>(client.device);
    }

    static IEnumerable<TouchInput1> Tables(Game game)
    {
        return game.room.clients.Select(Table);
    }

    /// <summary>
    /// Later commands are sent as this seat, so each move below is preceded by a switch to the seat
    /// that makes it.
    /// </summary>
    static void As(Game game, int player)
    {
        Assert.Null(game.Move("as " + player));
    }

    /// <summary>The player whose turn it is on every client.</summary>
    static int ToPlay(Game game)
    {
        // IndexOf(true) + 1 turns a table's p1 to p4 flags into a seat: only p2 true gives 2, and
        // none true gives 0. A client that disagrees leaves two values and fails Single.
        List<int> turns = Tables(game).Select(t => new[] { t.p1, t.p2, t.p3, t.p4 }.ToList().IndexOf(true) + 1).Distinct().ToList();
        Assert.Single(turns);
        return turns[0];
    }

    static Game Dealt(Game game, string trump)
    {
        // The dealer is the seat whose client shows the deliver button; all eight deal presses and
        // the trump command are sent as that seat.
        As(game, game.room.clients.First(c => Table(c).deliver.activeSelf).player.ID);
        for (int i = 0; i < 8; i++) { Assert.Null(game.Move("deal")); }
        Assert.Null(game.Move("trump " + trump));
        return game;
    }

    /// <summary>The players to play in turn each play their first card of the led suit, else their first card.</summary>
    static Dictionary<int, string> PlayHand(Game game, Dictionary<int, string> played, string verb = "click")
    {
        while (played.Count < 4)
        {
            int player = ToPlay(game);
            As(game, player);
            List<string> hand = game.Hand().Select(Game.Name).ToList();
            // A follower takes its first card whose second character, the suit, matches that of
            // the first card in played, else its first card; with lead CS_3 and hand CH_5, CS_7 it
            // plays CS_7.
            string card = played.Count == 0 ? hand[0] : hand.FirstOrDefault(c => c[1] == played.Values.First()[1]) ?? hand[0];
            Assert.Null(game.Move(verb + " " + card));
            played[player] = card;
        }
        return played;
    }

    /// <summary>The best card: trumps above the led suit, then rank.</summary>
    static int Winner(Dictionary<int, string> played, int leader, char trump)
    {
        char led = played[leader][1];
        // Each card scores 20 for trump, 10 for the led suit and 0 otherwise, plus the digit at
        // index 3. With led S and trump D: CS_3 scores 13, CH_8 8, CS_5 15 and CD_7 27, so CD_7's
        // seat wins.
        return played.OrderByDescending(p => (p.Value[1] == trump ? 20 : p.Value[1] == led ? 10 : 0) + p.Value[3] - '0').First().Key;
    }

    [Fact]
    public void EnterShowsLanguageNamesDealButtonAndWaitsForPlayerFour()
    {
        Game game = Start("M_Game", 1);
        TouchInput1[] tables = Tables(game).ToArray();
        // Before the first frame the first client shows the waiting panel and the fourth does not;
        // after one frame every client hides it.
        Assert.True(tables[0].waiting_others.activeSelf);
        Assert.False(tables[3].waiting_others.activeSelf);
        Assert.All(tables, t => Assert.True(t.Lan_Eng));
        Assert.Equal("Waiting For Other players . . .", tables[0].waitingForOEN.text);
        Assert.Equal(Scenes.PlayerNames, new[] { tables[0].p1_name, tables[1].p2_name, tables[2].p3_name, tables[3].p4_name });
        Assert.Equal(new[] { true, false, false, false }, tables.Select(t => t.deliver.activeSelf));
        game.Frame();
        Assert.All(tables, t => Assert.False(t.waiting_others.activeSelf));

        TouchInput1 sinhala = Table(Start("Si_M_Game", 1).room.clients[0]);
        Assert.False(sinhala.Lan_Eng);
        Assert.Equal("wfkla wh tklï bkak ' ' '", sinhala.waitingForOSI.text);
    }

    [Fact]
    public void EightPressesDealEachRowEightShuffledCardsOnEveryClient()
    {
        Game game = Dealt(Start("M_Game", 2), "S");
        foreach (PhotonClient client in game.room.clients)
        {
            List<GameObject> cards = client.device.objects.Where(o => o.tag == "CARD").ToList();
            // Each client must see all 32 distinct cards, eight turned to each seat's rotation,
            // and 16 backs.
            Assert.Equal(32, cards.Select(Game.Name).Distinct().Count());
            foreach (float seat in Scenes.SeatRotations)
            {
                Assert.Equal(8, cards.Count(c => c.transform.localEulerAngles.y == seat));
            }
            Assert.Equal(16, client.device.objects.Count(o => o.tag == "back"));
            Assert.False(Table(client).deliver.activeSelf);
        }
        Assert.NotEqual(Scenes.Cards, game.Find<testS1>().list.Select(t => t.name));
        Assert.Equal(2, ToPlay(game));
        Assert.All(Tables(game), t => Assert.Equal(2, t.max_card));
    }

    [Fact]
    public void TrumpButtonActivatesItsSuitOnEveryClient()
    {
        Game game = Start("M_Game", 3);
        Assert.Null(game.Move("trump C"));
        foreach (TouchInput1 table in Tables(game))
        {
            table.na();
            Assert.Equal("C", table.tr_name);
        }
    }

    static void HandGoesToTheBestCard(Game game, Dictionary<int, string> played, char trump)
    {
        int winner = Winner(played, played.Keys.First(), trump);
        foreach (TouchInput1 table in Tables(game))
        {
            // Board slots 1 to 4 belong to seats 1 to 4, so the cards are compared in seat order,
            // not play order.
            Assert.Equal(played.OrderBy(p => p.Key).Select(p => p.Value),
                new[] { table.boardCard1, table.boardCard2, table.boardCard3, table.boardCard4 }.Select(Game.Name));
            Assert.True(table.Message_Panel.activeSelf);
            Assert.Equal(winner % 2 == 1 ? "Team A got the hand" : "Team B got the hand", table.showingMessage.text);
        }
        // After five seconds the winner must lead the next hand on every client.
        game.Wait(5f);
        Assert.Equal(winner, ToPlay(game));
        Assert.All(Tables(game), t => Assert.Equal(winner, t.max_card));
    }

    [Fact]
    public void AHandFollowsSuitAndGoesToTheBestCardsTeamWhosePlayerLeadsNext()
    {
        Game game = Dealt(Start("M_Game", 4), "S");
        As(game, 2);
        string lead = Game.Name(game.Hand().First());
        Assert.Null(game.Move("click " + lead));
        As(game, 3);
        List<string> hand = game.Hand().Select(Game.Name).ToList();
        string offSuit = hand.First(c => c[1] != lead[1]);
        Assert.Contains(hand, c => c[1] == lead[1]);
        // Player 3 holds the led suit, so this off-suit play is refused: no client shows a third
        // board card and the card stays in hand, though Move still gives null.
        Assert.Null(game.Move("click " + offSuit));
        Assert.All(Tables(game), t => Assert.Null(t.boardCard3.GetComponent<SpriteRenderer>().sprite));
        Assert.Contains(offSuit, game.Hand().Select(Game.Name));
        HandGoesToTheBestCard(game, PlayHand(game, new Dictionary<int, string> { { 2, lead } }), 'S');
        NoExceptionLogged();
    }

    [Fact]
    public void Backs_APlayedCardTakesOnlyItsOwnBackOnEveryClient_WhenAClientGetsThePlaysTogether()
    {
        Game game = Dealt(Start("M_Game", 4), "S");
        As(game, 2);
        List<string> hand2 = game.Hand().Select(Game.Name).ToList();
        As(game, 3);
        List<string> hand3 = game.Hand().Select(Game.Name).ToList();
        // The second four cards of rows 2 and 3 have backs; player 3 follows suit when it can. Player 4
        // is offline while they play, so both plays reach its client in one frame.
        string lead = hand2.Skip(4).First(c => hand3.Skip(4).Any(f => f[1] == c[1] || hand3.All(h => h[1] != c[1])));
        string follow = hand3.Skip(4).First(f => f[1] == lead[1] || hand3.All(h => h[1] != lead[1]));
        As(game, 4);
        Assert.Null(game.Move("offline on"));
        As(game, 2);
        Assert.Null(game.Move("click " + lead));
        As(game, 3);
        Assert.Null(game.Move("click " + follow));
        As(game, 4);
        Assert.Null(game.Move("offline off"));
        game.Wait(0.5f);
        // Sixteen backs less the two played leaves 14 on every client, player 4's included.
        Assert.All(game.room.clients, c => Assert.Equal(14, c.device.objects.Count(o => o.tag == "back")));
    }

    static IEnumerable<string> Kata(Game game, char team)
    {
        // Distinct folds the clients' texts, so comparing with a one-item array checks both the
        // value and that all clients agree.
        return Tables(game).Select(t => (team == 'A' ? t.teamA_score_kata : t.teamB_score_kata).text).Distinct();
    }

    [Fact]
    public void ARoundOfEightHandsScoresItsKataOnEveryClientAndThePlayerAfterTheDealerDeals()
    {
        Game game = Dealt(Start("M_Game", 5), "D");
        for (int hand = 0; hand < 8; hand++)
        {
            PlayHand(game, new Dictionary<int, string>());
            game.Wait(5f);
        }
        // Player 1 dealt, so team B (player 2) chose trumps; team A takes five of this deal's hands.
        Assert.Equal(new[] { "2" }, Kata(game, 'A'));
        Assert.Equal(new[] { "0" }, Kata(game, 'B'));
        // The next deal falls to player 2, whose table alone shows the deal button.
        Assert.Equal(new[] { false, true, false, false }, Tables(game).Select(t => t.deliver.activeSelf));
        NoExceptionLogged();
    }

    /// <summary>Sends each hand of a round as the clicks would (each seat's scal from its own client); a letter a hand names its winning team.</summary>
    static void SendRound(Game game, string winners)
    {
        foreach (char team in winners)
        {
            foreach (PhotonClient client in game.room.clients)
            {
                int seat = client.player.ID;
                // Every card is a heart; the winning team's first seat (1 for A, 2 for B) plays
                // rank 8 and every other seat plays its seat number plus one. For B, seats 1 to 4
                // play CH_2, CH_8, CH_4 and CH_5, so seat 2 wins.
                string card = "CH_" + (seat == (team == 'A' ? 1 : 2) ? 8 : seat + 1);
                client.Run(() => Table(client).photonView.RPC("scal", PhotonTargets.AllBuffered, card, seat.ToString(), "S"));
            }
            game.Wait(5f);
        }
    }

    [Fact]
    public void RoundScoring_KataByWhoChoseTrumpsKapothiAndSeporu()
    {
        Game game = Start("M_Game", 12);
        // The totals trace the rounds: five hands give A 2 and five more add 1; the first
        // four-four split leaves A at 3 and B at 0; five more bring A to 5; after a split and a
        // sweep B has 4, and five hands then take B to 5.
        SendRound(game, "AAAAABBB");
        Assert.Equal(new[] { "2" }, Kata(game, 'A'));
        SendRound(game, "AAAAABBB");
        Assert.Equal(new[] { "3" }, Kata(game, 'A'));
        SendRound(game, "AAAABBBB");
        Assert.Equal(new[] { "3" }, Kata(game, 'A'));
        Assert.Equal(new[] { "0" }, Kata(game, 'B'));
        SendRound(game, "AAAAABBB");
        Assert.Equal(new[] { "5" }, Kata(game, 'A'));
        SendRound(game, "AAAABBBB");
        SendRound(game, "BBBBBBBB");
        Assert.Equal(new[] { "4" }, Kata(game, 'B'));
        SendRound(game, "BBBBBAAA");
        Assert.Equal(new[] { "5" }, Kata(game, 'B'));
    }

    [Fact]
    public void TenKataShowTheWinnersAndRefreshStartsANewScore()
    {
        Game game = Start("M_Game", 6);
        // Three eight-hand sweeps by team A end the game on every client.
        for (int round = 0; round < 3; round++) { SendRound(game, "AAAAAAAA"); }
        Assert.All(Tables(game), t => Assert.Equal("Team A won the Game", t.win_team.text));
        Assert.All(Tables(game), t => Assert.Equal("Asha & Chathu", t.win_names.text));
        game.Wait(3f);
        // Each seat in turn must see its winner panel and close it with refresh; afterwards team
        // A's score reads 0.
        for (int player = 1; player <= 4; player++)
        {
            As(game, player);
            Assert.True(game.Find<TouchInput1>().sec_win.activeSelf);
            Assert.Null(game.Move("refresh"));
            Assert.False(game.Find<TouchInput1>().sec_win.activeSelf);
        }
        Assert.Equal(new[] { "0" }, Kata(game, 'A'));
    }

    [Fact]
    public void TapsPlayAHandOnAndroid()
    {
        // The third Start argument makes this an Android game, and the hand is played with taps
        // instead of clicks.
        Game game = Dealt(Start("M_Game", 9, true), "H");
        HandGoesToTheBestCard(game, PlayHand(game, new Dictionary<int, string>(), "tap"), 'H');
    }

    [Fact]
    public void PauseShowsThePauserOnEveryClientAndOnlyItResumes()
    {
        Game game = Start("M_Game", 7);
        As(game, 3);
        Assert.Null(game.Move("pause"));
        foreach (PhotonClient client in game.room.clients)
        {
            TouchInput1 table = Table(client);
            Assert.True(table.pausePanel.activeSelf);
            Assert.Equal("Chathu", table.pausePname.text);
            Assert.Equal(client.player.ID == 3, table.resumBtn.activeSelf);
        }
        As(game, 1);
        // Resume from another seat gives a non-null result; only the pauser's own resume closes
        // every client's panel.
        Assert.NotNull(game.Move("resume"));
        As(game, 3);
        Assert.Null(game.Move("resume"));
        Assert.All(game.room.clients, c => Assert.False(Table(c).pausePanel.activeSelf));
    }

    [Fact]
    public void ChatScoreAndInfoPanelsSlideInAndOut()
    {
        Game game = Start("M_Game", 8);
        TouchInput1 table = game.Find<TouchInput1>();
        // Each animator bool shares its command's name: "chat in" sets chat to true and "chat out"
        // sets it to false.
        foreach (KeyValuePair<string, Animator> panel in new Dictionary<string, Animator> { { "chat", table.Anim }, { "score", table.Anim2 }, { "info", table.Anim3 } })
        {
            Assert.Null(game.Move(panel.Key + " in"));
            Assert.True(panel.Value.GetBool(panel.Key));
            Assert.Null(game.Move(panel.Key + " out"));
            Assert.False(panel.Value.GetBool(panel.Key));
        }
    }

    [Fact]
    public void OfflineStopsTheGameAndFreezesTimeUntilTheConnectionIsBack()
    {
        Game game = Start("M_Game", 10);
        As(game, 2);
        // Going offline must disable TouchInput1 and testS1 and set the acting device's time scale
        // to 0; coming back online restores them.
        Assert.Null(game.Move("offline on"));
        Assert.False(game.Find<TouchInput1>().enabled);
        Assert.False(game.Find<testS1>().enabled);
        Assert.Equal(0f, game.Acting.timeScale);
        Assert.Null(game.Move("offline off"));
        Assert.True(game.Find<TouchInput1>().enabled && game.Find<testS1>().enabled);
        Assert.Equal(1f, game.Acting.timeScale);
    }
}
