/*
 * Exercises the settings controls: language flags, day and night, male and female models, quality
 * modes and help. Tests read the last drawn GUI frame through Engine.LastGUI, and Search drives
 * the search field by whatever text it currently shows. Language choices are also checked in
 * PlayerPrefs and in the legendav4 text on parts, and quality is checked through the mesh name on
 * cerebro.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SettingsTests
{
    /// <summary>
    /// Each SelectionGrid record of the last drawn frame is one listed search result.
    /// </summary>
    static string[] Listed => Engine.LastGUI.Where(r => r.kind == "SelectionGrid").Select(r => r.text).ToArray();

    static string Search(Host host, string term)
    {
        // The field is pressed by its current text because that text changes with the language.
        host.Press(Engine.LastGUI.First(r => r.kind == "TextField").text);
        host.Do("type " + term, "wait 0.01");
        var listed = string.Join(",", Listed);
        // The results are read before the click at 300,300, which moves the focus away and lets
        // the next search start from a fresh field.
        host.Do("click 300 300", "wait 0.01");
        return listed;
    }

    [Fact]
    public void LanguageSwitchesLabelsTextsTextureAndTableAndIsKept()
    {
        var host = new Host();
        // The plane texture name follows the language, and the parts listing below shows it
        // switching.
        Assert.Equal("plano-br", Host.Part("plano-sagital").GetComponent<Renderer>().sharedMaterial.mainTexture.name);
        Assert.Equal("urostilo", Search(host, "uros"));
        // Pressing the current flag opens the choice of the other two flags.
        host.Press("[flag-br]");
        Assert.Contains("[flag-us]", host.Drawn);
        Assert.Contains("[flag-sp]", host.Drawn);
        host.Press("[flag-us]");
        host.Do("wait 0.05");
        Assert.Contains(":: Skeleton", host.Drawn);
        Assert.Contains("::Skin", host.Drawn);
        Assert.Contains("[flag-us]", host.Drawn);
        // Part legends, labels and search results all switch to the chosen language.
        Assert.Equal("urostyle", ((legendav4)Host.Part("urostilo").GetComponent(typeof(legendav4))).text);
        Assert.Contains("frog/organs/plano-sagital tag=planos visible=yes material=planos (Instance) texture=plano-us ", host.Printed("parts"));
        Assert.Equal("urostyle", Search(host, "uros"));
        // The choice is saved under the "line" key.
        Assert.Equal("us", PlayerPrefs.GetString("line"));

        // A new Host that keeps prefs reads the saved language back into idioma.bx. The old host
        // is still used afterwards, with its flag showing us.
        new Host(keepPrefs: true);
        Assert.Equal("us", idioma.bx);

        host.Press("[flag-us]");
        host.Press("[flag-sp]");
        host.Do("wait 0.05");
        Assert.Contains(":: Esqueleto", host.Drawn);
        Assert.Contains(":: Circulatorio", host.Drawn);
        Assert.Equal("cola", ((legendav4)Host.Part("cauda").GetComponent(typeof(legendav4))).text);
        Assert.Equal("tibiofibula", Search(host, "tibio"));
        Assert.Equal("sp", PlayerPrefs.GetString("line"));
    }

    [Fact]
    public void DayNightSwapsTheSkyTheIconAndTheBase()
    {
        var host = new Host();
        host.Press(":: Esqueleto");
        Assert.Equal("day sky", RenderSettings.skybox.name);
        // The sun icon switches to the night skybox and hides the base; claro goes 1 to 0 and back
        // with the moon icon.
        host.Press("[sun]");
        Assert.Contains("skybox night sky", host.Printed("screen"));
        Assert.Equal("hidden base none", Host.Look("base"));
        Assert.Equal(0, botaoSkybox.claro);
        host.Press("[moon]");
        Assert.Equal("day sky", RenderSettings.skybox.name);
        Assert.Equal("shown base none", Host.Look("base"));
        Assert.Equal("hidden planos2 (Instance) on", Host.Look("plano-transversal"));
        Assert.Equal(1, botaoSkybox.claro);
    }

    [Fact]
    public void MaleFemaleSwapsWhichModelStandsAtTheOrigin()
    {
        var host = new Host();
        // The model not in use stands at y = -20, and pressing the other symbol swaps which model
        // is at the origin.
        Assert.Equal(new Vector3(0f, -20f, 0f), Host.Part("femea").transform.position);
        host.Press("[female]");
        Assert.Equal(Vector3.zero, Host.Part("femea").transform.position);
        Assert.Equal(new Vector3(0f, -20f, 0f), Host.Part("macho").transform.position);
        host.Press("[male]");
        Assert.Equal(Vector3.zero, Host.Part("macho").transform.position);
        Assert.Equal(new Vector3(0f, -20f, 0f), Host.Part("femea").transform.position);
    }

    static string Mesh => Host.Part("cerebro").GetComponent<MeshFilter>().mesh.name;

    [Fact]
    public void QualityFollowsTheFrameRateInAutomaticModeAndCyclesManualModes()
    {
        var host = new Host();
        // In automatic mode, 2 seconds at 5 fps set framerate2 to 5, bu to 5 within two decimals,
        // and the mesh to low. At 15 fps it stays low, and at 30 fps it goes high.
        host.Do("fps 5", "wait 2");
        Assert.Equal(5, framerate.framerate2);
        Assert.Equal(5f, framerate.bu, 2);
        Assert.Contains("GUIText framerate \"Framerate:5.00\"", host.Printed("screen"));
        Assert.Contains(" mesh=cerebro-low ", host.Printed("parts"));
        host.Do("fps 15", "wait 2");
        Assert.Equal("cerebro-low", Mesh);
        host.Do("fps 30", "wait 2");
        Assert.InRange(framerate.framerate2, 29, 30);
        Assert.Equal("cerebro-high", Mesh);

        // The quality button cycles through the labels A, q and Q and back to A. The A press gives
        // low and q gives high, and the mesh stays high at 5 fps until Q returns to the low
        // automatic mode.
        host.Press("A qualidade");
        host.Do("wait 0.1");
        Assert.Equal("cerebro-low", Mesh);
        host.Press("q qualidade");
        host.Do("wait 0.1");
        Assert.Equal("cerebro-high", Mesh);
        host.Do("fps 5", "wait 2");
        Assert.Equal("cerebro-high", Mesh);
        host.Press("Q qualidade");
        host.Do("wait 1");
        Assert.Equal("cerebro-low", Mesh);
        Assert.Contains("A qualidade", host.Drawn);
    }

    [Fact]
    public void HelpShowsTheImageOfTheLanguageAndOpensItsLinks()
    {
        var host = new Host();
        host.Press("?");
        host.Do("wait 0.01");
        Assert.Contains("[help-br]", host.Drawn);
        host.Press("tutorial");
        host.Press("website");
        host.Press("comunique um erro");
        // Each link button writes a url line to the output, in press order.
        Assert.Contains("url http://anatomy-app.example/br/tutorial-mobile/\nurl http://www.anatomy-app.example/br/\nurl http://anatomy-app.example/br/reportar-um-erro/",
            host.Out.ToString().Replace("\r", string.Empty));
        host.Press("voltar");
        host.Do("wait 0.01");
        Assert.DoesNotContain("[help-br]", host.Drawn);

        host.Press("[flag-br]");
        host.Press("[flag-us]");
        host.Press("?");
        host.Do("wait 0.01");
        Assert.Contains("[help-us]", host.Drawn);
        host.Press("tutorial");
        host.Press("website");
        host.Press("Report an error/bug");
        // EndsWith is used because the output still holds the earlier lines; this time "?" itself
        // closes the help.
        Assert.EndsWith("url http://anatomy-app.example/international/tutorial-mobile/\nurl http://www.anatomy-app.example\nurl http://anatomy-app.example/international/report-error/\n",
            host.Out.ToString().Replace("\r", string.Empty));
        host.Press("?");
        host.Do("wait 0.01");
        Assert.DoesNotContain("[help-us]", host.Drawn);
    }
}
