/*
 * Checks the start-up scenes: loading screens, serial entry, activation answers and the exit
 * countdown. ThroughProxy points HttpClient's default proxy at a local LicenceServer, or at a port
 * left closed, and restores it afterwards. Scenes are told apart by Application.loadedLevel, and
 * PlayerPrefs "autentico" or an info.bio file in the data path makes serial entry open level 2.
 */
using System.IO;
using System.Net;
using System.Net.Http;
using UnityEngine;
using Xunit;

public class StartTests
{
    /// <summary>Runs the body with HttpClient's proxy at the licence stand-in, or at a closed port.</summary>
    static void ThroughProxy(bool serverRunning, System.Action<LicenceServer> body)
    {
        // Runs Host's static constructor now, so it has finished before DefaultProxy is saved and
        // replaced below.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Host).TypeHandle);
        var proxy = HttpClient.DefaultProxy;
        var server = new LicenceServer();
        // Requests that use the default proxy now go to the local server's port.
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + server.Port);
        // Disposing early leaves the port with nothing listening, so requests fail to connect.
        if (!serverRunning) server.Dispose();
        try { body(server); }
        finally
        {
            HttpClient.DefaultProxy = proxy;
            server.Dispose();
        }
    }

    [Fact]
    public void LoadingScreensStartedByNameOpenTheActivationScene()
    {
        var host = new Host(scene: -1);
        // The scene name picks the start: "loading" shows scene 4 for over 4.5 seconds and then
        // opens level 1, while "aguarde" opens level 1 at once.
        host.Player.Run(new System.IO.StringReader(string.Empty), "loading");
        Assert.StartsWith("scene 4 loading", host.Out.ToString());
        Assert.Contains("[loading]", host.Drawn);
        Assert.Contains("carregando / loading", host.Drawn);
        Assert.Contains("Aguarde...", host.Drawn);
        Assert.Contains("O software está sendo carregado", host.Drawn);
        host.Do("wait 4.5");
        Assert.Equal(4, Application.loadedLevel);
        host.Do("wait 1");
        Assert.Equal(1, Application.loadedLevel);

        host = new Host(scene: -1);
        host.Player.Run(new System.IO.StringReader(string.Empty), "aguarde");
        Assert.StartsWith("scene 5 aguarde", host.Out.ToString());
        Assert.Equal(1, Application.loadedLevel);

        host = new Host(scene: -1);
        host.Player.Run(new System.IO.StringReader(string.Empty), "viewer");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void SerialEntryKeepsElevenCharactersAndEntersOrQuits()
    {
        var host = new Host(scene: 0);
        // 400,312 lies inside the text area at (340,300,120,25). Of the 15 digits typed, only the
        // first 11 are kept.
        host.Do("click 400 312", "type 123456789012345");
        Assert.Equal("12345678901", load1.stringToEdit);
        host.Press("entre | enter ");
        Assert.Equal(1, Application.loadedLevel);

        host = new Host(scene: 0);
        // Entering with an empty serial still opens level 1.
        host.Press("entre | enter ");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(string.Empty, load1.stringToEdit);

        host = new Host(scene: 0);
        host.Press("sair | quit");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void SerialEntryOpensTheViewerOnlyWhenActivated()
    {
        new Host(scene: 0);
        Assert.Equal(0, Application.loadedLevel);

        // Without keepPrefs the flag is cleared and the scene stays at 0, but with it set to "1"
        // it opens level 2.
        PlayerPrefs.SetString("autentico", "1");
        new Host(scene: 0, keepPrefs: true);
        Assert.Equal(2, Application.loadedLevel);

        string data = Application.dataPath;
        string activated = Directory.CreateTempSubdirectory().FullName;
        foreach (var file in Directory.GetFiles(data)) File.Copy(file, Path.Combine(activated, Path.GetFileName(file)));
        // A data folder copy holding an info.bio of "1" opens level 2 even with fresh prefs. The
        // original data path is put back in finally.
        File.WriteAllText(Path.Combine(activated, "info.bio"), "1\n");
        try
        {
            Application.dataPath = activated;
            new Host(scene: 0);
            Assert.Equal(2, Application.loadedLevel);
        }
        finally { Application.dataPath = data; }
    }

    [Fact]
    public void ActivationSendsTheSerialAndTheStandInRefusesIt() => ThroughProxy(true, server =>
    {
        var host = new Host(scene: 0);
        host.Do("click 400 312", "type AB 1/2");
        host.Press("entre | enter ");
        host.Do("wait 3");
        // The serial is form-encoded in the query: the space becomes + and the slash %2F.
        Assert.Contains("GET http://www.anatomy-vendor.example/software/loader/anatomiahorse.asp?sn=AB+1%2F2 HTTP/1.1", server.Requests);
        Assert.Contains("número de série inválido | Invalid serial number", host.Drawn);
        Assert.Contains("conexão concluída", host.Drawn);
        host.Press("voltar | back");
        Assert.Equal(0, Application.loadedLevel);
    });

    [Fact]
    public void ActivationKeepsWaitingWithNoServer() => ThroughProxy(false, server =>
    {
        var host = new Host(scene: 1);
        host.Do("wait 2");
        Assert.Contains("aguardando conexão ", host.Drawn);
        Assert.Contains("É necessária uma conexão com a internet para realizar a instalação ", host.Drawn);
        host.Press("sair | quit");
        Assert.True(Engine.quit);
    });

    [Theory]
    [InlineData("0", "primeira instalação concluída", "entre | enter", 2)]
    [InlineData("2", "segunda instalação concluída", "entre | enter", 2)]
    [InlineData("3", "terceira instalação concluída", "entre | enter ", 2)]
    [InlineData("15", "este número serial já foi ultizado - serial number already used", "voltar | back", 0)]
    public void ActivationAnswersGiveTheirScreens(string answer, string notice, string button, int opens) => ThroughProxy(false, server =>
    {
        var host = new Host(scene: 1);
        host.Do("wait 1");
        // With the port closed, the answer is written straight into load2.original. Only answers
        // that lead to level 2 set "autentico" to "1", and the third button label ends with a
        // space.
        load2.original = answer;
        host.Do("wait 0.1");
        Assert.Contains(notice, host.Drawn);
        Assert.Equal(opens == 2 ? "1" : string.Empty, PlayerPrefs.GetString("autentico"));
        host.Press(button);
        Assert.Equal(opens, Application.loadedLevel);
    });

    [Fact]
    public void ExitOpensTheCloseSceneWhichCountsDownAndQuits()
    {
        var host = new Host();
        // "X" opens level 3. The countdown label reaches (3) by 1.5 seconds; pressing it writes a
        // url line without quitting, and quitting follows after 5 more seconds.
        host.Press("X");
        Assert.Equal(3, Application.loadedLevel);
        host.Do("wait 1.5");
        Assert.Contains("Clique para visitar nosso site (3)", host.Drawn);
        Assert.Contains("[close-br]", host.Drawn);
        host.Press("Clique para visitar nosso site (3)");
        Assert.Contains("url http://www.anatomy-vendor.example", host.Out.ToString());
        Assert.False(Engine.quit);
        host.Do("wait 5");
        Assert.True(Engine.quit);

        host = new Host();
        // Holding escape quits straight from the viewer.
        host.Do("key escape 1");
        Assert.True(Engine.quit);
    }
}
