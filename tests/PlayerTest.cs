using UnityEngine;
using Xunit;

public class PlayerTest
{
    [Fact]
    public void LoadingScreenOpensKaoSiTiOnceItsBarIsFullAndNotBefore()
    {
        Player player = new Player(Scenes.First);
        // The bar grows 3 px a frame from the second frame on: 861 px after 288 frames.
        player.Run("wait 4.8");
        Assert.Equal(Scenes.First, Application.loadedLevelName);
        Assert.Contains("texture (79,702,861,10) tupian", Engine.Drawn);
        player.Run("wait 0.02");
        Assert.Equal("KaoSiTi", Application.loadedLevelName);
        player.Run("wait 0.02");
        Assert.Contains("button (910,0,110,32) 选择题", Engine.Drawn);
    }
}
