using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SingleSlotTests : SceneTest
{
    [Fact]
    public void P1_NewGameShufflesAndShowsFourCardsThenTheTrumpPanel()
    {
        Game game = Start("Single_Player", 4);
        Single_Player table = game.Find<Single_Player>();
        Assert.Equal(Enumerable.Range(0, 32), table.m_Card_Pack_ID.OrderBy(i => i));
        Assert.NotEqual(Enumerable.Range(0, 32), table.m_Card_Pack_ID);
        for (int i = 0; i < 4; i++) { Assert.Equal(table.Card_Pack_Img[table.m_Card_Pack_ID[i]], table.Player_Cards[i].sprite); }
        Assert.Null(table.Player_Cards[4].sprite);
        game.Wait(0.1f);
        Assert.True(table.trumsPanel.activeSelf);
    }

    [Fact]
    public void P2_SelectTrumpDealsTheRestFaceDownThenTakesClicks()
    {
        Game game = Start("Single_Player", 5);
        Single_Player table = game.Find<Single_Player>();
        game.Wait(0.1f);
        Assert.Null(game.Move("trump C"));
        Assert.False(table.trumsPanel.activeSelf);
        game.Wait(4f);
        for (int i = 4; i < 8; i++) { Assert.Equal(table.Card_Pack_Img[table.m_Card_Pack_ID[i]], table.Player_Cards[i].sprite); }
        Assert.All(table.Player_Cards.Skip(8), slot => Assert.Equal(table.Card_Back, slot.sprite));
        Sprite first = table.Player_Cards[0].sprite;
        Assert.Null(game.Move("click 1"));
        Assert.Equal(first, table.boardCard2.sprite);
        Assert.False(table.Player_Cards[0].gameObject.activeSelf);
    }
}
