/*
 * Starts the player with no input and no scene name, and checks that it opens scene 0 with the
 * serial prompt, its text area and both buttons.
 */
using System.IO;
using Xunit;

public class PlayerTests
{
    [Fact]
    public void StartedWithNoInputShowsTheSerialPrompt()
    {
        var host = new Host(scene: -1);
        host.Player.Run(new StringReader(string.Empty), null);
        string printed = host.Out.ToString();
        Assert.StartsWith("scene 0 serial", printed);
        Assert.Contains("Label (-100,260,1000,20) \"Digite seu número de série  / Insert your serial number\"", printed);
        Assert.Contains("TextArea (340,300,120,25) \"\"", printed);
        Assert.Contains("\"entre | enter \"", printed);
        Assert.Contains("\"sair | quit\"", printed);
    }
}
