using UnityEngine;
using Xunit;

public class GamePlayTests : Play
{
    [Fact]
    public void PlayUIOpensTheLevel()
    {
        PlayerPrefs.SetInt("Bus", 2);
        Level(2);
        var ui = Get<PlayUI>();
        Assert.True(ui.levels[1].activeSelf);
        Assert.Equal(new Vector3(185, 1150, 1026), ui.Player.transform.position);
        Assert.Equal(Quaternion.Euler(0, 271, 0).y, ui.Player.transform.rotation.y, 4);
        Assert.Equal("01:59", ui.timing.text);
        Assert.Equal(1, AnimatedText.stringIndex);
        Assert.Same(ui.c, ui.mat.material);
        Assert.Same(ui.c, ui.gate2.material);
        Assert.True(AudioListener.pause);
        Assert.True(ui.instructionpanel.activeSelf);
        Run("click PlayUI OnPlaybutton");
        Assert.False(ui.instructionpanel.activeSelf);
        Assert.True(ui.playpanel.activeSelf);
    }
}
