/*
 * Drives the SinglePlayer scene through the Game harness: each test starts from a fixed seed,
 * advances simulated time with Wait or Frame, sends moves such as "trump H", "click CH_3" or "tap
 * ..." and then checks dealt hands, panels, board sprites and the table's per-seat lists. Dealt
 * and Play give the full-game tests a trumps call and a running game. Play records every trick by
 * watching the four board sprites and plays seat 2 whenever p2_now is set. Give and Turn write
 * hands and trick state straight into the table so that one computer decision can be checked on
 * its own. Card names carry the suit at index 1 and the rank digit at index 3.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SinglePlayerTests : SceneTest
{
    [Fact]
    public void MenuButtonsLoadTheTablesAndHomeGoesBack()
    {
        Game game = Start("menu", 1);
        Assert.Null(game.Move("single"));
        Assert.Equal("SinglePlayer", game.Acting.levelName);
        Assert.True(game.Find<SinglePlayer>().gameObject.activeInHierarchy);
        Assert.Null(game.Move("home"));
        Assert.Equal("menu", game.Acting.levelName);
        Assert.Null(game.Move("multi"));
        Assert.Equal("M_Game", game.Acting.levelName);
        // Switching to the multiplayer scene must also leave four clients in the room.
        Assert.Equal(4, game.room.clients.Count);
    }

    /// <summary>
    /// Checks one seat's suit list against its rank list. Every card must carry the suit letter,
    /// the ranks must match each card's digit in the same order, and they must ascend. For example
    /// "CH_3" gives suit 'H' and rank 3.
    /// </summary>
    static void SortedBySuit(List<GameObject> cards, List<int> ranks, char suit)
    {
        Assert.All(cards, c => Assert.Equal(suit, c.name[1]));
        Assert.Equal(cards.Select(c => c.name[3] - '0'), ranks);
        Assert.Equal(ranks.OrderBy(r => r), ranks);
    }

    [Fact]
    public void NewGameDealsEightSortedCardsEachAndShowsTheTrumpPanelAfterOneSecond()
    {
        Game game = Start("SinglePlayer", 2);
        SinglePlayer table = game.Find<SinglePlayer>();
        List<GameObject>[] seats = { table.p1_cards, table.p2_cards, table.p3_cards, table.p4_cards };
        Assert.All(seats, s => Assert.Equal(8, s.Count));
        // Thirty-two distinct names across four hands of eight means no card was dealt twice.
        Assert.Equal(32, seats.SelectMany(s => s).Select(c => c.name).Distinct().Count());
        SortedBySuit(table.P1H, table.PH1, 'H');
        SortedBySuit(table.P2S, table.PS2, 'S');
        SortedBySuit(table.P3C, table.PC3, 'C');
        SortedBySuit(table.P4D, table.PD4, 'D');
        // At 0.8 s the human hand shows only the first four cards of p2_cards and the trumps panel
        // is still hidden. It must appear by the 1.0 s mark.
        game.Wait(0.8f);
        Assert.Equal(table.p2_cards.Take(4).Select(c => c.name), game.Hand().Select(Game.Name));
        Assert.False(table.trumpsPanel.activeSelf);
        game.Wait(0.2f);
        Assert.True(table.trumpsPanel.activeSelf);
    }

    [Fact]
    public void TrumpButtonSetsTrumpsAndDealsTheOtherCards()
    {
        Game game = Start("SinglePlayer", 3);
        SinglePlayer table = game.Find<SinglePlayer>();
        game.Wait(1f);
        Assert.Null(game.Move("trump H"));
        Assert.Equal('H', table.trmps);
        Assert.False(table.trumpsPanel.activeSelf);
        game.Wait(4f);
        // Both sides are sorted by name, so only the set of cards is compared, not the order in
        // which they are laid out.
        Assert.Equal(table.p2_cards.Select(c => c.name).OrderBy(c => c), game.Hand().Select(Game.Name).OrderBy(c => c));
        NoExceptionLogged();
    }

    /// <summary>A seeded game dealt with the given trumps.</summary>
    Game Dealt(int seed, string trump, bool android = false)
    {
        // The 1 s wait gives the trumps panel time to appear before the choice is made. The 4 s
        // afterwards lets the rest of the deal reach the hand, as the test above requires.
        Game game = Start("SinglePlayer", seed, android);
        game.Wait(1f);
        Assert.Null(game.Move("trump " + trump));
        game.Wait(4f);
        return game;
    }

    /// <summary>
    /// Runs the frames until the eighth trick or the time is up; the human leads its first card
    /// and follows suit when it can. Each trick: the seats and cards in the order they reached
    /// the board.
    /// </summary>
    static List<List<KeyValuePair<int, string>>> Play(Game game, string verb = "click", float seconds = 150f)
    {
        SinglePlayer table = game.Find<SinglePlayer>();
        // Starts with one empty trick, so Last() always has a list to return.
        List<List<KeyValuePair<int, string>>> tricks = new List<List<KeyValuePair<int, string>>> { new List<KeyValuePair<int, string>>() };
        // Keeps the name each board showed on the previous frame. A card is recorded only when a
        // board changes to a new non-null name, so a card that stays on the board for many frames
        // is counted once.
        string[] shown = new string[4];
        // Runs at most seconds * 10 frames (1500 for the default) and stops early once all 32
        // cards have been seen.
        for (int frame = 0; frame < seconds * 10 && tricks.Sum(t => t.Count) < 32; frame++)
        {
            GameObject[] boards = { table.boardCard1, table.boardCard2, table.boardCard3, table.boardCard4 };
            for (int seat = 1; seat <= 4; seat++)
            {
                string card = Board(boards[seat - 1]);
                if (card != null && card != shown[seat - 1])
                {
                    // A fifth card opens a new trick, so the first card after a full trick leads
                    // the next one.
                    if (tricks.Last().Count == 4) { tricks.Add(new List<KeyValuePair<int, string>>()); }
                    tricks.Last().Add(new KeyValuePair<int, string>(seat, card));
                }
                shown[seat - 1] = card;
            }
            // If the last trick is already full, the human is about to lead, so it is treated as
            // an empty trick.
            List<KeyValuePair<int, string>> trick = tricks.Last().Count == 4 ? new List<KeyValuePair<int, string>>() : tricks.Last();
            if (table.p2_now && trick.All(p => p.Key != 2) && game.Hand().Count > 0)
            {
                List<string> hand = game.Hand().Select(Game.Name).ToList();
                // The human leads its first card. When following, it takes the first card of the
                // led suit, else its first card. With "CD_8" led and a hand of CH_2 and CD_3, it
                // plays CD_3.
                string card = trick.Count == 0 ? hand[0] : hand.FirstOrDefault(c => c[1] == trick[0].Value[1]) ?? hand[0];
                Assert.Null(game.Move(verb + " " + card));
            }
            else { game.Frame(); }
        }
        // The extra 4 s lets the last trick resolve before max_card is read.
        game.Wait(4f);
        return tricks;
    }

    /// <summary>The seat of the best card: trumps +10 over the led suit, a discard scoring 0.</summary>
    static int Best(List<KeyValuePair<int, string>> trick, char trump)
    {
        char led = trick[0].Value[1];
        // A trump scores rank + 10, a card of the led suit scores its rank and any other card
        // scores 0. With S trumps and H led, CH_3, CS_1, CH_8 and CD_8 score 3, 11, 8 and 0, so
        // the seat of CS_1 wins.
        return trick.OrderByDescending(p => p.Value[1] == trump ? p.Value[3] - '0' + 10 : p.Value[1] == led ? p.Value[3] - '0' : 0).First().Key;
    }

    static void EachTrickGoesToItsBestCardWhoseSeatLeadsNext(Game game, List<List<KeyValuePair<int, string>>> tricks, char trump)
    {
        for (int i = 0; i < tricks.Count; i++)
        {
            Assert.Equal(4, tricks[i].Select(p => p.Key).Distinct().Count());
            Assert.Equal(4, tricks[i].Count);
            int winner = Best(tricks[i], trump);
            // The winner of each trick must lead the next one. For the last trick it must be
            // recorded in max_card instead.
            if (i + 1 < tricks.Count) { Assert.Equal(winner, tricks[i + 1][0].Key); }
            else { Assert.Equal(winner, game.Find<SinglePlayer>().max_card); }
        }
    }

    [Fact]
    public void AGameOfEightTricksByClicks_EachWonByItsBestCard()
    {
        Game game = Dealt(41, "S");
        List<List<KeyValuePair<int, string>>> tricks = Play(game);
        Assert.Equal(8, tricks.Count);
        Assert.Equal(32, tricks.SelectMany(t => t).Select(p => p.Value).Distinct().Count());
        EachTrickGoesToItsBestCardWhoseSeatLeadsNext(game, tricks, 'S');
        NoExceptionLogged();
    }


    [Fact]
    public void OnAndroidTapsLeadAndFollowAndTheTurnPasses()
    {
        Game game = Dealt(51, "H", true);
        List<List<KeyValuePair<int, string>>> tricks = Play(game, "tap");
        Assert.Equal(8, tricks.Count);
        Assert.Contains(tricks, t => t[0].Key == 2);
        Assert.Contains(tricks, t => t[0].Key != 2 && t.Any(p => p.Key == 2));
        Assert.All(tricks, t => Assert.Equal(4, t.Count));
        NoExceptionLogged();
    }

    /// <summary>Gives a seat exactly these cards, in its card lists and rank lists, sorted by rank.</summary>
    static void Give(SinglePlayer table, int seat, params string[] cards)
    {
        foreach (char suit in "HSCD")
        {
            List<string> held = cards.Where(c => c[1] == suit).OrderBy(c => c[3]).ToList();
            // Writes all four suits, so a suit missing from the cards becomes empty. The fields
            // are found by name: seat 3 and suit H give P3H for the card objects and PH3 for the
            // ranks.
            typeof(SinglePlayer).GetField("P" + seat + suit).SetValue(table, held.Select(c => Scenes.Prefabs().First(p => p.name == c)).ToList());
            typeof(SinglePlayer).GetField("P" + suit + seat).SetValue(table, held.Select(c => c[3] - '0').ToList());
        }
    }

    /// <summary>Asks a computer seat to play as player_AI does: the trick's led card, its cards so far, their scores.</summary>
    static void Turn(Game game, int seat, string led, params int[] scores)
    {
        SinglePlayer table = game.Find<SinglePlayer>();
        game.Acting.Run(() =>
        {
            table.main_card_type = led;
            table.update_value = scores.ToList();
            // The number of positive scores is how many seats have already played. With scores 8,
            // 3, 0 and 2 it is 3, so the asked seat plays fourth and max_card is 0. With all zeros
            // the seat leads and max_card is set to that seat.
            table.player_count = scores.Count(v => v > 0);
            table.max_card = table.player_count == 0 ? seat : 0;
            table.chance();
            table.Change_Player(seat);
            table.player_AI();
        });
    }

    static string Board(GameObject board)
    {
        Sprite sprite = board.GetComponent<SpriteRenderer>().sprite;
        // Null when the board shows no card.
        return sprite == null ? null : sprite.name;
    }

    [Fact]
    public void TrickEnd_AFourthComputerCardHandsOnNothing_AndTheWinnersLeadCounts()
    {
        Game game = Dealt(61, "S");
        SinglePlayer table = game.Find<SinglePlayer>();
        Give(table, 1, "CD_8");
        Give(table, 3, "CC_1");
        Give(table, 4, "CC_2");
        // Seats 1, 2 and 4 have played with scores 8, 3 and 2, so seat 3 plays last and can only
        // play CC_1. With H led and S trumps that card scores nothing, so seat 1's 8 stays best.
        Turn(game, 3, "H2", 8, 3, 0, 2);
        game.Wait(1.6f);
        Assert.Equal("CC_1", Board(table.boardCard3));
        game.Wait(3.5f);
        // Seat 4 keeps its club and its board stays empty, so no fifth card is played. Seat 1
        // leads CD_8 instead and its 8 becomes the new trick's first score.
        Assert.Equal(new List<int> { 2 }, table.PC4);
        Assert.Null(Board(table.boardCard4));
        Assert.Equal("CD_8", Board(table.boardCard1));
        Assert.Equal(8, table.update_value[0]);
        Assert.True(table.p2_now);
    }

    [Fact]
    public void HumanFollow_ScoresTheClickedCard_ATrumpInWinsAndADiscardScoresNothing()
    {
        Game game = Dealt(71, "C");
        SinglePlayer table = game.Find<SinglePlayer>();
        List<string> hand = game.Hand().Select(Game.Name).ToList();
        // Relies on seed 71 dealing the human at least one club and one diamond.
        string trump = hand.Last(c => c[1] == 'C');
        string discard = hand.First(c => c[1] == 'D');
        Give(table, 3, "CH_1", "CH_2");
        Give(table, 4, "CH_3", "CH_4");
        // Seat 1 has led CH_8; the human follows with a card of another suit.
        System.Action<string> follow = card =>
        {
            game.Acting.Run(() =>
            {
                table.main_card_type = "H8";
                table.update_value = new List<int> { 8, 0, 0, 0 };
                table.player_count = 1;
                table.max_card = 0;
                table.Change_Player(2);
            });
            Assert.Null(game.Move("click " + card));
        };
        follow(trump);
        // A trump follow scores its rank + 10, for example 15 for a 5.
        Assert.Equal(trump[3] - '0' + 10, table.update_value[1]);
        game.Wait(6.5f);
        Assert.True(table.p2_now);
        // After the trick resolves, the human holds the win and has the lead again.
        Assert.Equal(2, table.max_card);
        follow(discard);
        Assert.Equal(0, table.update_value[1]);
    }

    [Fact]
    public void NextSeats_DecideWithTheCardJustPlayedCounted()
    {
        Game game = Dealt(91, "S");
        SinglePlayer table = game.Find<SinglePlayer>();
        string lead = game.Hand().Select(Game.Name).First(c => c[1] == 'H');
        Give(table, 3, "CS_2", "CD_3");
        Give(table, 4, "CH_2", "CH_8");
        // The human's heart puts team B ahead, so seat 3 trumps it; that puts team A ahead, so seat 4 plays its 8.
        Assert.Null(game.Move("click " + lead));
        game.Wait(1.6f);
        Assert.Equal("CS_2", Board(table.boardCard3));
        game.Wait(1.5f);
        Assert.Equal("CH_8", Board(table.boardCard4));
    }

    [Fact]
    public void Packs_HoldTheRanksNoSeatHasPlayed_WhicheverSeatLeadsOrFollows()
    {
        Game game = Dealt(92, "S");
        SinglePlayer table = game.Find<SinglePlayer>();
        // Seat 3 leads CH_8 and seats 4 and 1 discard; seat 4 leads CD_8 and seat 1 follows; seat 1 leads CH_7.
        Give(table, 3, "CH_8");
        Give(table, 4, "CC_1");
        Give(table, 1, "CD_3");
        // A lead string of " " with all-zero scores starts a fresh trick with seat 3 leading.
        Turn(game, 3, " ", 0, 0, 0, 0);
        game.Wait(5f);
        Give(table, 4, "CD_8");
        Give(table, 1, "CD_4");
        Turn(game, 4, " ", 0, 0, 0, 0);
        game.Wait(3.5f);
        Give(table, 1, "CH_7");
        Turn(game, 1, " ", 0, 0, 0, 0);
        game.Wait(2f);
        Assert.Equal("CH_7", Board(table.boardCard1));
        // Only hearts 7 and 8, club 1 and diamonds 3, 4 and 8 reached the board. So hearts keep 1
        // to 6, clubs keep 2 to 8, diamonds keep 1, 2, 5, 6 and 7, and spades keep all 8 ranks.
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, table.heart_pack.OrderBy(r => r));
        Assert.Equal(Enumerable.Range(1, 8), table.spades_pack.OrderBy(r => r));
        Assert.Equal(Enumerable.Range(2, 7), table.clubs_pack.OrderBy(r => r));
        Assert.Equal(new[] { 1, 2, 5, 6, 7 }, table.diamond_pack.OrderBy(r => r));
        NoExceptionLogged();
    }

    [Fact]
    public void ComputerSeat_PlaysEachCardOnce_TrumpsWhenItHoldsNothingElse_AndLeadsItsLastTrump()
    {
        Game game = Dealt(81, "S");
        SinglePlayer table = game.Find<SinglePlayer>();
        Give(table, 3, "CH_8", "CH_2", "CS_2", "CS_5");
        Turn(game, 3, " ", 0, 0, 0, 0);
        game.Wait(1.6f);
        // Leading with nothing on the table, seat 3 puts down CH_8.
        Assert.Equal("CH_8", Board(table.boardCard3));
        game.Wait(4f);
        Turn(game, 3, "H5", 0, 5, 0, 4);
        game.Wait(1.6f);
        Assert.Equal("CH_2", Board(table.boardCard3));
        // Following H5, seat 3 plays its last heart, and both of its heart lists must be emptied.
        Assert.Empty(table.P3H);
        Assert.Empty(table.PH3);
        game.Wait(4f);
        Turn(game, 3, "H4", 7, 5, 0, 4);
        game.Wait(1.6f);
        // With no hearts left, seat 3 trumps with CS_2.
        Assert.Equal("CS_2", Board(table.boardCard3));
        game.Wait(3f);
        // After winning that trick, seat 3 leads its remaining spade.
        Assert.Equal("CS_5", Board(table.boardCard3));
        Assert.Empty(table.PS3);
        Assert.Empty(table.P3S);
        NoExceptionLogged();
    }
}
