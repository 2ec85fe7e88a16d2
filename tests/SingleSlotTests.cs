/*
 * Tests the Single_Player scene. There, m_Card_Pack_ID is a list of 32 card ids in which slots 0–7
 * are the human's and each next block of eight slots is one computer seat; a slot reads -1 once
 * its card has been played. The tests treat id / 8 as the suit. "click n" names a human slot
 * counting from 1. Private reads non-public fields, and Pick builds a bare table to call
 * AI_Card_Picker without running the scene.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class SingleSlotTests : SceneTest
{
    [Fact]
    public void NewGameShufflesAndShowsFourCardsThenTheTrumpPanel()
    {
        Game game = Start("Single_Player", 4);
        Single_Player table = game.Find<Single_Player>();
        Assert.Equal(Enumerable.Range(0, 32), table.m_Card_Pack_ID.OrderBy(i => i));
        // The deck must be a permutation of 0–31 that differs from the unshuffled order.
        Assert.NotEqual(Enumerable.Range(0, 32), table.m_Card_Pack_ID);
        for (int i = 0; i < 4; i++) { Assert.Equal(table.Card_Pack_Img[table.m_Card_Pack_ID[i]], table.Player_Cards[i].sprite); }
        Assert.Null(table.Player_Cards[4].sprite);
        game.Wait(Game.FrameTime);
        Assert.True(table.trumsPanel.activeSelf);
    }

    [Fact]
    public void SelectTrumpDealsTheRestFaceDownThenTakesClicks()
    {
        Game game = Start("Single_Player", 5);
        Single_Player table = game.Find<Single_Player>();
        game.Wait(Game.FrameTime);
        Assert.Null(game.Move("trump C"));
        Assert.False(table.trumsPanel.activeSelf);
        game.Wait(4f);
        for (int i = 4; i < 8; i++) { Assert.Equal(table.Card_Pack_Img[table.m_Card_Pack_ID[i]], table.Player_Cards[i].sprite); }
        // Before any play, the computer slots show only the card back.
        Assert.All(table.Player_Cards.Skip(8), slot => Assert.Equal(table.Card_Back, slot.sprite));
        Sprite first = table.Player_Cards[0].sprite;
        // "click 1" plays slot 0; its sprite must move to boardCard2 and the slot must be hidden.
        Assert.Null(game.Move("click 1"));
        Assert.Equal(first, table.boardCard2.sprite);
        Assert.False(table.Player_Cards[0].gameObject.activeSelf);
    }

    static T Private<T>(Single_Player table, string field)
    {
        return (T)typeof(Single_Player).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(table);
    }

    [Fact]
    public void EightHandsOfFourDifferentCardsAndTheComputerSeatsFollowSuit()
    {
        Game game = Start("Single_Player", 6);
        Single_Player table = game.Find<Single_Player>();
        game.Wait(Game.FrameTime);
        game.Move("trump H");
        int[] dealt = table.m_Card_Pack_ID.ToArray();
        List<int> played = new List<int>();
        for (int frame = 0; frame < 2000 && played.Count < 32; frame++)
        {
            int[] before = table.m_Card_Pack_ID.ToArray();
            // The index in played where the current hand of four began; with six cards played it
            // is 4.
            int handStart = played.Count - played.Count % 4;
            // The human plays only when no deal is running and no human slot has played yet in
            // this hand.
            if (!Private<bool>(table, "m_isDistributing") && played.Skip(handStart).All(slot => slot >= 8))
            {
                List<int> mine = Enumerable.Range(0, 8).Where(slot => before[slot] >= 0).ToList();
                // Picks the first own slot whose card shares the led card's suit, else the first
                // unplayed slot. One is added because clicks count from 1.
                int follow = mine.FirstOrDefault(slot => played.Count > handStart && before[slot] / 8 == dealt[played[handStart]] / 8, mine[0]);
                Assert.Null(game.Move("click " + (follow + 1)));
            }
            else { game.Frame(); }
            for (int slot = 0; slot < 32; slot++)
            {
                // A slot counts as just played when it held a card before this step and now reads
                // -1.
                if (before[slot] < 0 || table.m_Card_Pack_ID[slot] >= 0) { continue; }
                if (played.Count % 4 > 0 && slot >= 8)
                {
                    int led = dealt[played[played.Count - played.Count % 4]] / 8;
                    // Checks the computer seat's eight slots, for example 8–15 for slot 13, as
                    // they were before the step. If any of them held the led suit, the played card
                    // must be of that suit.
                    bool holdsLed = Enumerable.Range(slot / 8 * 8, 8).Any(s => before[s] >= 0 && before[s] / 8 == led);
                    Assert.True(!holdsLed || dealt[slot] / 8 == led, "seat " + slot / 8 + " did not follow suit");
                }
                played.Add(slot);
            }
        }
        Assert.Equal(32, played.Distinct().Count());
        for (int hand = 0; hand < 8; hand++)
        {
            // Every hand of four must take one card from each of the four seats.
            Assert.Equal(4, played.Skip(hand * 4).Take(4).Select(slot => slot / 8).Distinct().Count());
        }
        NoExceptionLogged();
    }

    /// <summary>A table whose seat 1 holds the given ids (slots 8..15), asked to play as Flow asks it.</summary>
    static int Pick(int trump, int[] seat, params int[] desk)
    {
        // Seat 1's slots 8–15 hold the given ids; every other slot holds id 0. The three boards
        // share the renderer of slot 0. The pick is read back as the id appended to m_Card_Desk.
        Single_Player table = new Single_Player { m_Card_Pack_ID = new List<int>(new int[8].Concat(seat).Concat(new int[16])) };
        typeof(Single_Player).GetField("m_Trump", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(table, trump);
        typeof(Single_Player).GetField("m_Card_Desk", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(table, desk.ToList());
        table.Card_Pack_Img = Enumerable.Range(0, 32).Select(i => new Sprite(i.ToString())).ToList();
        table.Player_Cards = Enumerable.Range(0, 32).Select(i => new GameObject("slot").AddComponent<SpriteRenderer>()).ToList();
        table.boardCard1 = table.boardCard3 = table.boardCard4 = table.Player_Cards[0];
        typeof(Single_Player).GetMethod("AI_Card_Picker", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(table, new object[] { 1 });
        return Private<List<int>>(table, "m_Card_Desk").Last();
    }

    [Fact]
    public void GetHandVals_LeadsAnA_ElseTheLowestOtherCard_ElseTheLowestTrump_NeverAPlayedSlot()
    {
        // Trumps are suit 0, ids 0–7, and the desk is empty. The first hand must lead 15. Without
        // 15, it must lead 9, the lowest non-trump id left. With only trumps 2, 3, 5 and 6, it
        // must lead 2. Slots holding -1 are never chosen.
        Assert.Equal(15, Pick(0, new[] { 2, 9, 15, 20, -1, 27, -1, 3 }));
        Assert.Equal(9, Pick(0, new[] { 2, 12, -1, 9, 20, -1, 27, 3 }));
        Assert.Equal(2, Pick(0, new[] { -1, 5, -1, 2, 6, -1, -1, 3 }));
    }

    [Fact]
    public void GetHandVals_FollowsTheFirstDeskCard_ByAnA_AHigher_ALower_ATrump_ThenTheLowestRank()
    {
        // Trumps are ids 16–23 and the desk opens with 4, a suit-0 card. The expected picks change
        // with the later desk cards.
        Assert.Equal(7, Pick(2, new[] { 2, 6, 7, 20, -1, -1, -1, -1 }, 4));
        Assert.Equal(5, Pick(2, new[] { 2, 6, 5, 20, -1, -1, -1, -1 }, 4, 30));
        Assert.Equal(1, Pick(2, new[] { 2, 1, 20, -1, -1, -1, -1, -1 }, 4, 30, 12));
        // Seat 1 holds no suit-0 card here, so it must play its trump 20.
        Assert.Equal(20, Pick(2, new[] { -1, 10, 12, 20, 22, -1, -1, -1 }, 4));
        // With neither the led suit nor a trump in hand, it must play 25, the id with the smallest
        // value mod 8.
        Assert.Equal(25, Pick(2, new[] { -1, 10, 12, 25, -1, 31, -1, -1 }, 4));
    }
}
