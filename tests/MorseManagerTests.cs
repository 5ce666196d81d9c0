using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, since the engine stand-in's statics are shared.
public class MorseManagerTests
{
    private readonly MorseManager manager = new MorseManager { canvas = new GameObject(), sliderText = new Text() };

    public MorseManagerTests()
    {
        manager.SendMessage("Start");
    }

    private void Convert(string text)
    {
        manager.InputText(text);
        manager.InputToMorse();
    }

    private void Click()
    {
        Input.mouseButtonsDown[0] = true;
        manager.SendMessage("Update");
        // The button array is static, so it is cleared here; otherwise every later Update would
        // still see a press.
        Input.mouseButtonsDown[0] = false;
    }

    // Runs frames of 1/256 s and gives the background near the end of each unit of the given length:
    // D for dark, W for white.
    private string Play(int units, float unitSeconds = 1)
    {
        string seen = "";
        // 1/256 is exact in binary floating point.
        Time.deltaTime = 1 / 256f;
        for (int frame = 0; seen.Length < units; frame++)
        {
            manager.SendMessage("Update");
            // Samples the last frame of each unit. With unitSeconds 1 these are frames 255, 511
            // and so on; with 0.5 they are 127, 255 and so on.
            if (frame == (int)((seen.Length + 1) * unitSeconds * 256) - 1)
            {
                seen += Camera.main.backgroundColor == Color.white ? "W" : "D";
            }
        }
        return seen;
    }

    [Fact]
    public void ConvertLogsLowercaseTextAndItsDigits()
    {
        var log = new StringWriter { NewLine = "\n" };
        System.Console.SetOut(log);

        manager.InputToMorse();
        Convert("Hi E#");

        Assert.Equal("00000\n" + "hi e#\n" + "010101010" + "0" + "01010" + "0" + "00" + "0" + "010" + "0" + "00000" + "\n", log.ToString());
    }

    [Fact]
    public void HiddenPanelFlashesStepsOfOneAndThreeUnitsAndRepeats()
    {
        Convert("a");
        manager.CanvasToggle();

        Assert.Equal("DWDWWWDDDDDDD" + "DWDWWWDDDDDDD", Play(26));
    }

    [Fact]
    public void SpeedSetsLabelAndDividesStepLengths()
    {
        Convert("a");
        manager.GetSpeed(2);
        manager.CanvasToggle();

        Assert.Equal("Current Speed: 2", manager.sliderText.text);
        Assert.Equal("DWDWWWDDDDDDD", Play(13, 0.5f));

        manager.GetSpeed(0);
        Assert.Equal("DDD", Play(3));
    }

    [Fact]
    public void FramesChangeNothingWhileShownAndClickShowsPanelOnDark()
    {
        manager.CanvasToggle();
        Assert.Equal("DD", Play(2));
        Click();
        Assert.True(manager.canvas.activeSelf);

        Convert("t");
        // White is set first, so the later assert shows that frames and a click while the panel is
        // shown leave the background untouched.
        Camera.main.backgroundColor = Color.white;
        Click();
        Play(3);
        Assert.True(manager.canvas.activeSelf);
        Assert.Equal(Color.white, Camera.main.backgroundColor);

        manager.CanvasToggle();
        Assert.False(manager.canvas.activeSelf);
        Assert.Equal("DW", Play(2));
        Click();

        Assert.True(manager.canvas.activeSelf);
        Assert.Equal(new Color(0.15f, 0.15f, 0.15f), Camera.main.backgroundColor);
    }

    [Fact]
    public void ShorterMessageAfterALongerOneFlashesFromItsStart()
    {
        Convert("hello world");
        manager.CanvasToggle();
        Play(10);
        Click();

        Convert("e");
        manager.CanvasToggle();

        Assert.Equal("DWDDDDDDD" + "DWDDDDDDD", Play(18));
    }
}
