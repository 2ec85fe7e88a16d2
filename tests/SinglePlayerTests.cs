using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SinglePlayerTests : SceneTest
{
    [Fact]
    public void S1_MenuButtonsLoadTheTablesAndHomeGoesBack()
    {
        Game game = Start("menu", 1);
        Assert.Null(game.Move("single"));
        Assert.Equal("SinglePlayer", game.Acting.levelName);
        Assert.True(game.Find<SinglePlayer>().gameObject.activeInHierarchy);
        Assert.Null(game.Move("home"));
        Assert.Equal("menu", game.Acting.levelName);
        Assert.Null(game.Move("multi"));
        Assert.Equal("M_Game", game.Acting.levelName);
        Assert.Equal(4, game.room.clients.Count);
    }

    static void SortedBySuit(List<GameObject> cards, List<int> ranks, char suit)
    {
        Assert.All(cards, c => Assert.Equal(suit, c.name[1]));
        Assert.Equal(cards.Select(c => c.name[3] - '0'), ranks);
        Assert.Equal(ranks.OrderBy(r => r), ranks);
    }

    [Fact]
    public void S2_NewGameDealsEightSortedCardsEachAndShowsTheTrumpPanelAfterOneSecond()
    {
        Game game = Start("SinglePlayer", 2);
        SinglePlayer table = game.Find<SinglePlayer>();
        List<GameObject>[] seats = { table.p1_cards, table.p2_cards, table.p3_cards, table.p4_cards };
        Assert.All(seats, s => Assert.Equal(8, s.Count));
        Assert.Equal(32, seats.SelectMany(s => s).Select(c => c.name).Distinct().Count());
        SortedBySuit(table.P1H, table.PH1, 'H');
        SortedBySuit(table.P2S, table.PS2, 'S');
        SortedBySuit(table.P3C, table.PC3, 'C');
        SortedBySuit(table.P4D, table.PD4, 'D');
        game.Wait(0.8f);
        Assert.Equal(table.p2_cards.Take(4).Select(c => c.name), game.Hand().Select(c => c.GetComponent<SpriteRenderer>().sprite.name));
        Assert.False(table.trumpsPanel.activeSelf);
        game.Wait(0.2f);
        Assert.True(table.trumpsPanel.activeSelf);
    }

    [Fact]
    public void S3_TrumpButtonSetsTrumpsAndDealsTheOtherCards()
    {
        Game game = Start("SinglePlayer", 3);
        SinglePlayer table = game.Find<SinglePlayer>();
        game.Wait(1f);
        Assert.Null(game.Move("trump H"));
        Assert.Equal('H', table.trmps);
        Assert.False(table.trumpsPanel.activeSelf);
        game.Wait(4f);
        Assert.Equal(32, game.Acting.objects.Count(o => o.tag == "CARD"));
        NoExceptionLogged();
    }
}
