/*
 * Checks part labels, the exclude and include buttons, and the anatomy search through a Host.
 * Commands go in, and the results come out as the last frame's GUI records, the parts' tags,
 * materials and colliders, and the search script's static state. Host.Look packs visibility,
 * material name and collider state into one string. A material name ending in (Instance) means a
 * renderer made its own copy when Renderer.material was read. SearchTableTests calls the search
 * script's table query directly, one operation at a time.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LabelSearchTests
{
    /// <summary>
    /// Returns the first Label record in the last frame with exactly this text, or null. Drawn and
    /// Press match records of any kind.
    /// </summary>
    static GUIRecord Label(string text) => Engine.LastGUI.FirstOrDefault(r => r.kind == "Label" && r.text == text);

    [Fact]
    public void PartLabelsFollowThePartTheLanguageAndTheSkyAndGoWhenHidden()
    {
        var host = new Host(touch: true);
        var at = Host.At("premaxillae");
        host.Do($"tap {at.x} {at.y} 1");
        var label = Label("pre-maxila");
        // The label sits 12 * dsm to the right of and 8 * dsm above the part's GUI point. It is
        // black and is drawn right after [label-dot].
        Assert.Equal(at.x + 12f * onScreenControl.dsm, label.rect.x, 1);
        Assert.Equal(at.y - 8f * onScreenControl.dsm, label.rect.y, 1);
        Assert.Equal(Color.black, label.color);
        Assert.Equal("[label-dot]", Engine.LastGUI[Engine.LastGUI.ToList().IndexOf(label) - 1].text);

        // [sun] turns the label text white. flag-br followed by flag-us switches to English names,
        // both on screen and in the legendav4 text.
        host.Press("[sun]");
        host.Do("wait 0.01");
        Assert.Equal(Color.white, Label("pre-maxila").color);
        host.Press("[flag-br]");
        host.Press("[flag-us]");
        host.Do("wait 0.01");
        Assert.NotNull(Label("premaxilla"));
        Assert.Equal("premaxilla", ((legendav4)Host.Part("premaxillae").GetComponent(typeof(legendav4))).text);

        // Pressing :: Skeleton and then : Skeleton removes the label and the gizmoleg component.
        // After Skeleton the label stays away until the part is tapped again.
        host.Press(":: Skeleton");
        host.Press(" : Skeleton");
        host.Do("wait 0.05");
        Assert.Null(Label("premaxilla"));
        Assert.Null(Host.Part("premaxillae").GetComponent<gizmoleg>());
        host.Press("   Skeleton");
        host.Do("wait 0.1");
        Assert.Null(Label("premaxilla"));
        host.Do($"tap {at.x} {at.y} 1");
        Assert.NotNull(Label("premaxilla"));
    }

    [Fact]
    public void SelectedPartsAreExcludedAndIncludedWithTheirOwnTagAndMaterial()
    {
        var host = new Host(touch: true);
        var a = Host.At("premaxillae");
        var b = Host.At("plano-transversal");
        host.Do($"longtap {a.x} {a.y}", $"longtap {b.x} {b.y}");
        // Two long taps leave excluir at 2.
        Assert.Equal(2, botaoExcluir.excluir);
        host.Press("[flag-br]");
        host.Press("[flag-us]");
        // exclude selected hides each selected part with its select material and turns its
        // collider off. urostilo, which is not selected, is also expected hidden with its collider
        // off, but it keeps its osso copy.
        host.Press("exclude selected");
        Assert.Equal("hidden select off", Host.Look("premaxillae"));
        Assert.Equal("hidden select off", Host.Look("plano-transversal"));
        Assert.Equal("hidden osso (Instance) off", Host.Look("urostilo"));
        // The button is gone one frame later. include selected then gives each part back its own
        // tag and material.
        host.Do("wait 0.01");
        Assert.DoesNotContain("exclude selected", host.Drawn);
        host.Press("include selected");
        Assert.Equal("shown osso (Instance) on", Host.Look("premaxillae"));
        Assert.Equal("osso", Host.Part("premaxillae").tag);
        Assert.Equal("shown planos2 (Instance) on", Host.Look("plano-transversal"));
        Assert.Equal("planos2", Host.Part("plano-transversal").tag);
        host.Do("wait 0.01");
        Assert.DoesNotContain("include selected", host.Drawn);
    }

    [Fact]
    public void SearchListsNamesAndPickingOneFindsLabelsAndFlysToTheBone()
    {
        var host = new Host();
        // The element with empty text is the search field. Typing FEM lists femur alone, shows the
        // search plane and hides the arrows.
        host.Press(string.Empty);
        host.Do("type FEM", "wait 0.01");
        Assert.Equal(new[] { "femur" }, Engine.LastGUI.Where(r => r.kind == "SelectionGrid").Select(r => r.text));
        Assert.Equal("shown search plane on", Host.Look("search-plane"));
        Assert.DoesNotContain("[arrow-up]", host.Drawn);

        // Picking femur and waiting 2.5 s selects only femur: it is magenta on a copy of a copy,
        // shown by the two (Instance) suffixes. tibiofibula turns xray with no collider, and
        // pele-dorsal turns xray with a collider. femur sits at the pivot, the distance ends
        // between 4.2 and 4.5, gizmoleg is added and the search plane is hidden.
        host.Press("femur");
        host.Do("wait 2.5");
        Assert.Equal("select", Host.Part("femur").tag);
        Assert.Equal("osso", Host.Part("urostilo").tag);
        Assert.Equal("shown osso (Instance) (Instance) on", Host.Look("femur"));
        Assert.Equal(new Color(1, 0, 1, 1), Host.Part("femur").GetComponent<Renderer>().sharedMaterial.color);
        Assert.Equal("shown xray off", Host.Look("tibiofibula"));
        Assert.Equal("shown xray on", Host.Look("pele-dorsal"));
        Assert.True((Host.Part("femur").transform.position - Host.Part("pivot").transform.position).magnitude < 0.01f);
        Assert.InRange(MouseOrbitPanV2.distance, 4.2f, 4.5f);
        Assert.NotNull(Host.Part("femur").GetComponent<gizmoleg>());
        Assert.Contains("femur", host.Drawn);
        Assert.Equal("hidden search plane off", Host.Look("search-plane"));

        // A second search moves the selection and the gizmoleg from femur to tibiofibula.
        host.Press(string.Empty);
        host.Do("type tibio", "wait 0.01");
        host.Press("tibiofibula");
        host.Do("wait 0.1");
        Assert.Equal("select", Host.Part("tibiofibula").tag);
        Assert.Equal("osso", Host.Part("femur").tag);
        Assert.Null(Host.Part("femur").GetComponent<gizmoleg>());

        // Excluding and then including leaves no select tag anywhere, and femur can still be
        // picked afterwards.
        host.Press("excluir selecionados");
        host.Press("incluir selecionados");
        Assert.Null(GameObject.FindWithTag("select"));
        host.Press(string.Empty);
        host.Do("type fem", "wait 0.01");
        host.Press("femur");
        host.Do("wait 0.1");
        Assert.Equal("select", Host.Part("femur").tag);

        // This pref goes to the file the last Host chose, and keepPrefs stops the new Host from
        // deleting it. With la-br, typing isq lists isquio, and picking it selects ischium.
        PlayerPrefs.SetString("line", "la-br");
        host = new Host(keepPrefs: true);
        host.Do("click 673 27", "type isq", "wait 0.01");
        host.Press("isquio");
        host.Do("wait 0.1");
        Assert.Equal("select", Host.Part("ischium").tag);
    }

    [Fact]
    public void SearchListsNothingForNoMatchAndAClickOnTheViewClearsIt()
    {
        // Runs the same check with the mouse, with the mouse after a finished femur glide, and
        // with touch.
        foreach (var (touch, glide) in new[] { (false, false), (false, true), (true, false) })
        {
            var host = new Host(touch: touch);
            if (glide) host.Do("click 673 27", "type femur", "wait 0.01", "click 560 72", "wait 2.5");
            // The click at 673 27 sends typing to the search term. Backspace drops the w, and xyz
            // matches nothing, so no grid rows are drawn.
            host.Do("click 673 27", "type xyzw", "key backspace 1", "wait 0.01");
            Assert.Equal("xyz", mysearchV2.anatomySearchTerm);
            Assert.DoesNotContain(Engine.LastGUI, r => r.kind == "SelectionGrid");
            Assert.DoesNotContain("[arrow-up]", host.Drawn);
            // A click on the view at 300 300 clears the term, hides the plane and brings the
            // arrows back.
            host.Do("click 300 300", "wait 0.01");
            Assert.Equal(string.Empty, mysearchV2.anatomySearchTerm);
            Assert.Equal("hidden search plane off", Host.Look("search-plane"));
            Assert.Contains("[arrow-up]", host.Drawn);
        }
    }

    [Fact]
    public void BackspaceErasesATermAndTheWheelScrollsTheListToItsLastRows()
    {
        var host = new Host();
        // Three backspaces erase xyz entirely, which also brings the arrows back.
        host.Do("click 673 27", "type xyz", "key backspace 3", "wait 0.01");
        Assert.Equal(string.Empty, mysearchV2.anatomySearchTerm);
        Assert.Contains("[arrow-up]", host.Drawn);

        // Typing a lists atlas first, keeps every row above y 540 and leaves esquamosal out of
        // view. Three wheel steps of -1 over the list scroll it so that it ends with esquamosal at
        // 530 and atlas is gone.
        host.Do("type a", "wait 0.01");
        var grid = Engine.LastGUI.Where(r => r.kind == "SelectionGrid").ToList();
        Assert.Equal("atlas", grid[0].text);
        Assert.True(grid.Last().rect.y + grid.Last().rect.height <= 540f);
        Assert.DoesNotContain("esquamosal", host.Drawn);
        host.Do("scroll -1 600 300", "scroll -1 600 300", "scroll -1 600 300");
        var last = Engine.LastGUI.Last(r => r.kind == "SelectionGrid");
        Assert.Equal("esquamosal", last.text);
        Assert.Equal(530f, last.rect.y + last.rect.height, 0);
        Assert.DoesNotContain("atlas", host.Drawn);
        // Picking esquamosal selects the squamosal part and keeps its label on screen.
        host.Press("esquamosal");
        host.Do("wait 2.5");
        Assert.Equal("select", Host.Part("squamosal").tag);
        Assert.Contains("esquamosal", host.Drawn);
    }
}

public class SearchTableTests
{
    [Fact]
    public void EverySearchOperationSelectsItsRowsOfTheLanguagesTable()
    {
        new Host();
        var search = (mysearchV2)Host.Part("mysearchV2").GetComponent(typeof(mysearchV2));
        // Sets the operation, runs AllSearchOperations and returns the names it left in
        // arrayOfNameOrTag.
        string[] Run(OperationType6 operation)
        {
            search.searchOperation = operation;
            search.AllSearchOperations();
            return search.arrayOfNameOrTag;
        }
        Assert.Equal("nome", search.columnTitleOne);
        // All gives 50 rows and Contains vertebra gives 8. Between 2 and 4 includes both ends.
        Assert.Equal(50, Run(OperationType6.All).Length);
        search.stringPattern = "vertebra";
        Assert.Equal(8, Run(OperationType6.Contains).Length);
        search.lowerIntPriKey = 2;
        search.upperIntPriKey = 4;
        Assert.Equal(new[] { "2a. vertebra", "3a. vertebra", "4a. vertebra" }, Run(OperationType6.Between));
        search.intKeyInTable = 48;
        // Above 48 gives two names and 48 or more gives three. Below 2 gives one name and 2 or
        // less gives two.
        Assert.Equal(new[] { "esquamosal", "dentes" }, Run(OperationType6.GreaterThan));
        Assert.Equal(new[] { "quadrado-jugal", "esquamosal", "dentes" }, Run(OperationType6.GreaterThanOrEqual));
        search.intKeyInTable = 2;
        Assert.Equal(new[] { "atlas" }, Run(OperationType6.LessThan));
        Assert.Equal(new[] { "atlas", "2a. vertebra" }, Run(OperationType6.LessThanOrEqual));

        // With idioma.bx set to us, the same queries return English names such as 2nd vertebra.
        idioma.bx = "us";
        search.intKeyInTable = 1;
        Assert.Equal(new[] { "atlas" }, Run(OperationType6.LessThanOrEqual));
        Assert.Equal("2nd vertebra", Run(OperationType6.All)[1]);
        // A column title of name is expected to make the query throw ArgumentException.
        search.columnTitleOne = "name";
        Assert.Throws<System.ArgumentException>(() => Run(OperationType6.All));
    }
}
