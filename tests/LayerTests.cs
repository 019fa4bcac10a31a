/*
 * Drives the anatomy layer buttons through a Host and checks parts with Host.Look, whose strings
 * give visibility, material name and a last word of on, off or none. Each press moves a layer one
 * step, and the leading colons or spaces of the button label change with it, so each test presses
 * labels in the order the previous step leaves them. Some tests write static fields such as
 * botaoPele.btnPele or the search fields directly, then wait so that later frames act on them.
 * Waits also cover steps that only finish over several frames.
 */
using UnityEngine;
using Xunit;

public class LayerTests
{
    [Fact]
    public void SkinGoesXrayHiddenAndBackAndHidesThePlanesFromState3()
    {
        var host = new Host();
        // Record finds the drawn control with this label, and its rect center gives the screen
        // point for the hold gesture; the hold makes the three skin modes appear as one drawn
        // line.
        var button = host.Record("::Pele").rect.center;
        host.Do($"hold {button.x} {button.y} 1");
        Assert.Contains("pele: normal, raio-x, oculta", host.Drawn);
        // The "::Pele" step turns skin parts and pelos to the xray material with last word on, but
        // cauda ends with off, so the two cases are checked separately.
        host.Press("::Pele");
        Assert.Equal("shown xray on", Host.Look("pele-dorsal"));
        Assert.Equal("shown xray off", Host.Look("cauda"));
        Assert.Equal("shown xray on", Host.Look("pelos"));
        // The label now starts with " : ", the hiding step; hidden parts keep the xray material
        // and their last word.
        host.Press(" : Pele");
        Assert.Equal("hidden xray on", Host.Look("pele-ventral"));
        Assert.Equal("hidden xray off", Host.Look("cauda"));
        // The three-space label restores each part's own material, named without "(Instance)", and
        // the label returns to "::Pele", closing the cycle.
        host.Press("   Pele");
        Assert.Equal("shown pele on", Host.Look("pele-ventral"));
        Assert.Equal("shown cauda on", Host.Look("cauda"));
        Assert.Equal("shown pelos on", Host.Look("pelos"));
        Assert.Contains("::Pele", host.Drawn);

        // Writing the static state straight to 3 selects the branch the test name calls state 3.
        // The short wait lets a frame pass before the press, which hides both planes and leaves
        // the state at 2.
        botaoPele.btnPele = 3;
        host.Do("wait 0.1");
        host.Press(":::Pele");
        Assert.Equal("hidden planos (Instance) on", Host.Look("plano-sagital"));
        Assert.Equal("hidden planos2 (Instance) on", Host.Look("plano-transversal"));
        Assert.Equal(2, botaoPele.btnPele);
    }

    [Fact]
    public void MusclesStepDownLayerByLayerAndRestoreWithAWait()
    {
        var host = new Host();
        // Before any press the muscle material name carries the "(Instance)" suffix, and after the
        // restore below it does not, so expected names depend on the step.
        Assert.Equal("shown musculo (Instance) on", Host.Look("gastrocnemio"));
        // The six colon labels count down to the three-space one. The first, third and fifth
        // presses turn one group to xray with last word off, and each following press hides that
        // group: peitoral first, then deltoide, then gastrocnemio.
        host.Press(":::::: Muscular");
        Assert.Equal("shown xray off", Host.Look("peitoral"));
        host.Press("::::: Muscular");
        Assert.Equal("hidden xray off", Host.Look("peitoral"));
        host.Press(":::: Muscular");
        Assert.Equal("shown xray off", Host.Look("deltoide"));
        host.Press("::: Muscular");
        Assert.Equal("hidden xray off", Host.Look("deltoide"));
        host.Press(":: Muscular");
        Assert.Equal("shown xray off", Host.Look("gastrocnemio"));
        host.Press(" : Muscular");
        Assert.Equal("hidden xray off", Host.Look("gastrocnemio"));
        host.Press("   Muscular");
        // The restore is not immediate: 0.01 later the wait notice is drawn, and after a further
        // 0.1 it is gone and all three groups are back.
        host.Do("wait 0.01");
        Assert.Contains("Aguarde | Wait", host.Drawn);
        host.Do("wait 0.1");
        Assert.DoesNotContain("Aguarde | Wait", host.Drawn);
        foreach (var muscle in new[] { "peitoral", "deltoide", "gastrocnemio" })
            Assert.Equal("shown musculo on", Host.Look(muscle));
        Assert.Contains(":::::: Muscular", host.Drawn);

        // With the skin state forced to 3, the first muscle step also puts the skin into xray and
        // hides the planes. It leaves peitoral on its own material and resets the skin state to 0.
        botaoPele.btnPele = 3;
        host.Press(":::::: Muscular");
        host.Do("wait 0.1");
        Assert.Equal("shown musculo on", Host.Look("peitoral"));
        Assert.Equal("hidden planos (Instance) on", Host.Look("plano-sagital"));
        Assert.Equal("shown xray on", Host.Look("pele-dorsal"));
        Assert.Equal(0, botaoPele.btnPele);
    }

    [Fact]
    public void SkeletonAsksSkinAndMusclesFirstThenHidesXraysAndRestores()
    {
        var host = new Host();
        // legendaosso starts at 1 and reads 0 once the first skeleton step has run.
        Assert.Equal(1, legendaOssos.legendaosso);
        // The first skeleton step turns the skin to xray and hides the muscles with last word off,
        // while bones stay on their own material; the wait lets these steps finish.
        host.Press(":: Esqueleto");
        host.Do("wait 0.1");
        Assert.Equal("shown xray on", Host.Look("pele-dorsal"));
        Assert.Equal("hidden musculo (Instance) off", Host.Look("peitoral"));
        Assert.Equal("shown osso (Instance) on", Host.Look("femur"));
        Assert.Equal(0, legendaOssos.legendaosso);

        // The hiding step covers bones, cartilage and teeth, and each keeps its own material name.
        host.Press(" : Esqueleto");
        Assert.Equal("hidden osso (Instance) on", Host.Look("femur"));
        Assert.Equal("hidden cartilagem (Instance) on", Host.Look("supra-scapula"));
        Assert.Equal("hidden dentes (Instance) on", Host.Look("dentes"));
        // As with the muscles, the wait notice shows briefly. Afterwards cartilage comes back
        // named without "(Instance)", while bones and teeth keep the suffix.
        host.Press("   Esqueleto");
        host.Do("wait 0.01");
        Assert.Contains("Aguarde | Wait", host.Drawn);
        host.Do("wait 0.1");
        Assert.DoesNotContain("Aguarde | Wait", host.Drawn);
        Assert.Equal("shown osso (Instance) on", Host.Look("femur"));
        Assert.Equal("shown cartilagem on", Host.Look("supra-scapula"));
        Assert.Equal("shown dentes (Instance) on", Host.Look("dentes"));

        // On a second round the first step puts the femur itself into xray with off, leaves
        // cartilage unchanged, and after a short wait the label shows the hiding step.
        host.Press(":: Esqueleto");
        Assert.Equal("shown xray off", Host.Look("femur"));
        Assert.Equal("shown cartilagem on", Host.Look("supra-scapula"));
        host.Do("wait 0.01");
        Assert.Contains(" : Esqueleto", host.Drawn);

        // With skeleton and skin both hidden, clicking at 673,27, typing "tibio" and picking the
        // tibiofibula result brings the femur back in xray and the skin back in xray too.
        host.Press(" : Esqueleto");
        host.Press(" : Pele");
        host.Do("click 673 27", "type tibio", "wait 0.01");
        host.Press("tibiofibula");
        host.Do("wait 0.1");
        Assert.Equal("shown xray off", Host.Look("femur"));
        Assert.Equal("shown xray on", Host.Look("pele-dorsal"));
    }

    [Fact]
    public void CirculatoryGoesXrayHiddenAndBack()
    {
        var host = new Host();
        // One press takes the whole circulatory layer to xray: veins and arteries get their own
        // xray material names, the heart plain xray, and all end with off.
        host.Press(":: Circulatório");
        Assert.Equal("shown xray venoso off", Host.Look("veia-cava"));
        Assert.Equal("shown xray arterial off", Host.Look("aorta"));
        Assert.Equal("shown xray off", Host.Look("coracao"));
        host.Press(" : Circulatório");
        Assert.Equal("hidden xray off", Host.Look("coracao"));
        // Unlike the skin restore, this one brings the material names back with "(Instance)".
        host.Press("   Circulatório");
        Assert.Equal("shown venoso (Instance) on", Host.Look("veia-cava"));
        Assert.Equal("shown arterial (Instance) on", Host.Look("aorta"));
        Assert.Equal("shown coracao (Instance) on", Host.Look("coracao"));
    }

    [Fact]
    public void CirculatorySearchRequestsHighlightOrHideOnTheNextPass()
    {
        var host = new Host();
        // The search request is set from outside: realtag and target name the found part, and
        // search = 1 is acted on during the following frames, which the 0.02 wait covers.
        searchV2.realtag = "arterial";
        searchV2.target = Host.Part("aorta");
        botaoCirculacao.search = 1;
        host.Do("wait 0.02");
        // Request 1 keeps the target on its own material with last word off and puts the rest of
        // the layer in xray; after another frame the label shows the hiding step.
        Assert.Equal("shown arterial (Instance) off", Host.Look("aorta"));
        Assert.Equal("shown xray off", Host.Look("coracao"));
        Assert.Equal("shown xray venoso off", Host.Look("veia-cava"));
        host.Do("wait 0.01");
        Assert.Contains(" : Circulatório", host.Drawn);

        // Request 2 hides the layer, and the restore press then works as it does after a hiding
        // press.
        botaoCirculacao.search = 2;
        host.Do("wait 0.02");
        Assert.Equal("hidden xray off", Host.Look("coracao"));
        host.Press("   Circulatório");
        Assert.Equal("shown coracao (Instance) on", Host.Look("coracao"));
    }

    [Fact]
    public void DigestiveGoesXrayInTwoStepsThenHiddenAndBack()
    {
        var host = new Host();
        // Digestive has two xray steps: the three-colon press turns figado and colon to xray but
        // leaves estomago on its own material, and the two-colon press does the rest.
        host.Press("::: Digestório");
        Assert.Equal("shown xray off", Host.Look("figado"));
        Assert.Equal("shown xray off", Host.Look("colon"));
        Assert.Equal("shown digestivo (Instance) on", Host.Look("estomago"));
        host.Press(":: Digestório");
        Assert.Equal("shown xray off", Host.Look("estomago"));
        Assert.Equal("shown xray off", Host.Look("baco"));
        host.Press(" : Digestório");
        // All eight digestive parts end in the same hidden state.
        foreach (var organ in new[] { "estomago", "intestino", "lingua", "figado", "baco", "pancreas", "ceco", "colon" })
            Assert.Equal("hidden xray off", Host.Look(organ));
        host.Press("   Digestório");
        // Restored names differ from part to part, some with "(Instance)" and some without, so
        // each part is checked by its exact name.
        Assert.Equal("shown digestivo on", Host.Look("estomago"));
        Assert.Equal("shown digestivo2 on", Host.Look("intestino"));
        Assert.Equal("shown lingua (Instance) on", Host.Look("lingua"));
        Assert.Equal("shown figado on", Host.Look("figado"));
        Assert.Equal("shown baco (Instance) on", Host.Look("baco"));
        Assert.Equal("shown pancreas (Instance) on", Host.Look("pancreas"));
        Assert.Equal("shown cecon on", Host.Look("ceco"));
        Assert.Equal("shown colon on", Host.Look("colon"));

        // From the restored state, request 2 hides figado but keeps its own material. Request 1
        // with figado as target then shows it on that material with off, while estomago goes to
        // xray.
        botaoDigestivo.search = 2;
        host.Do("wait 0.02");
        Assert.Equal("hidden figado off", Host.Look("figado"));
        searchV2.realtag = "figado";
        searchV2.target = Host.Part("figado");
        botaoDigestivo.search = 1;
        host.Do("wait 0.02");
        Assert.Equal("shown figado off", Host.Look("figado"));
        Assert.Equal("shown xray off", Host.Look("estomago"));
    }

    [Fact]
    public void RespiratoryCyclesAndTheDiaphragmKeepsItsTexture()
    {
        var host = new Host();
        // The first of two xray steps turns pulmao and the laryngeal cartilage to xray and leaves
        // traqueia on its own material.
        host.Press("::: Respiratório");
        Assert.Equal("shown xray off", Host.Look("pulmao"));
        Assert.Equal("shown xray off", Host.Look("cartilagem-laringea"));
        Assert.Equal("shown traqueia (Instance) on", Host.Look("traqueia"));
        host.Press(":: Respiratório");
        host.Do("wait 0.02");
        // The diaphragm gets an instanced xray material that still carries diafragma-textura in
        // the parts listing and diafragma-relevo as _BumpMap. The trailing space in the expected
        // line stops it from matching a longer texture name.
        Assert.Equal("shown xray (Instance) off", Host.Look("diafragma"));
        Assert.Contains("frog/organs/diafragma tag=diafragma visible=yes material=xray (Instance) texture=diafragma-textura ", host.Printed("parts"));
        Assert.Equal("diafragma-relevo", Host.Part("diafragma").GetComponent<Renderer>().sharedMaterial.GetTexture("_BumpMap").name);
        Assert.Equal("shown xray off", Host.Look("laringe"));
        host.Press(" : Respiratório");
        Assert.Equal("hidden xray off", Host.Look("pulmao"));
        host.Press("   Respiratório");
        Assert.Equal("shown pulmao (Instance) on", Host.Look("pulmao"));
        Assert.Equal("shown laringe (Instance) on", Host.Look("cartilagem-laringea"));
        Assert.Equal("shown diafragma (Instance) on", Host.Look("diafragma"));
        // After the restore, the diaphragm is back on its own material with the same texture.
        Assert.Contains("frog/organs/diafragma tag=diafragma visible=yes material=diafragma (Instance) texture=diafragma-textura ", host.Printed("parts"));
    }

    [Fact]
    public void NervousGoesXrayInTwoStepsThenHiddenAndBack()
    {
        var host = new Host();
        // The first nervous step turns cerebro to xray and leaves cerebelo alone; the second
        // covers cerebelo and the nerve.
        host.Press("::: Nervoso");
        Assert.Equal("shown xray off", Host.Look("cerebro"));
        Assert.Equal("shown cerebelo (Instance) on", Host.Look("cerebelo"));
        host.Press(":: Nervoso");
        Assert.Equal("shown xray off", Host.Look("cerebelo"));
        Assert.Equal("shown xray off", Host.Look("nervo-ciatico"));
        host.Press(" : Nervoso");
        Assert.Equal("hidden xray off", Host.Look("olho"));
        host.Press("   Nervoso");
        Assert.Equal("shown cerebro (Instance) on", Host.Look("cerebro"));
        Assert.Equal("shown cerebro2 (Instance) on", Host.Look("lobo-optico"));
        Assert.Equal("shown olho (Instance) on", Host.Look("olho"));
    }

    [Fact]
    public void LymphaticGoesXrayHiddenAndBackKeepingVesselColliders()
    {
        // The host is built with genitourinary: true, as in the genital-urinary test.
        var host = new Host(genitourinary: true);
        host.Press(":: Linfático");
        Assert.Equal("shown xray off", Host.Look("nodulo-linfatico"));
        // In xray the vessel keeps last word on while the nodes go off, which the test name ties
        // to vessel colliders.
        Assert.Equal("shown xray on", Host.Look("vaso-linfatico"));
        host.Press(" : Linfático");
        Assert.Equal("hidden xray off", Host.Look("grupo-nodulos"));
        host.Press("   Linfático");
        Assert.Equal("shown noduloslinfaticos on", Host.Look("nodulo-linfatico"));
        Assert.Equal("shown vasoslinfaticos on", Host.Look("vaso-linfatico"));
        Assert.Equal("shown gruposnodulos on", Host.Look("grupo-nodulos"));
    }

    [Fact]
    public void ReproductiveDestroysCollidersDeactivatesAndRestores()
    {
        var host = new Host();
        // Clicking at 60,540 presses the reproductive button by position. In this layer the last
        // word goes to none, and reprodutor records the step as 1.
        host.Do("click 60 540");
        Assert.Equal("shown xray none", Host.Look("testiculo"));
        Assert.Equal("shown xray none", Host.Look("corpo-adiposo"));
        Assert.Equal(1, botaoReprodutor.reprodutor);
        host.Press(" : Reprodutor");
        // The hiding step deactivates the parts, so GameObject.FindWithTag, which only finds
        // active objects, returns null for their tag.
        Assert.Equal("inactive xray none", Host.Look("ducto-eferente"));
        Assert.Null(GameObject.FindWithTag("testiculos"));
        host.Press("   Reprodutor");
        Assert.Equal("shown testiculos (Instance) on", Host.Look("testiculo"));
        Assert.Equal("shown estranho (Instance) on", Host.Look("corpo-adiposo"));
        Assert.Equal("shown dutoeferente (Instance) on", Host.Look("ducto-eferente"));
        // After the restore, reprodutor reads 2 rather than going back to 0.
        Assert.Equal(2, botaoReprodutor.reprodutor);

        host.Press(":: Reprodutor");
        host.Press(" : Reprodutor");
        searchV2.realtag = "estranho";
        searchV2.target = Host.Part("corpo-adiposo");
        // A search request for the fat body keeps it on its own material with none while the rest
        // goes to xray. After another hiding press, request 2 shows ducto-eferente again in xray.
        botaoReprodutor.search = 1;
        host.Do("wait 0.02");
        Assert.Equal("shown estranho (Instance) none", Host.Look("corpo-adiposo"));
        Assert.Equal("shown xray none", Host.Look("testiculo"));
        host.Press(" : Reprodutor");
        botaoReprodutor.search = 2;
        host.Do("wait 0.02");
        Assert.Equal("shown xray none", Host.Look("ducto-eferente"));
        host.Press("   Reprodutor");
        Assert.Equal("shown testiculos (Instance) on", Host.Look("testiculo"));
        Assert.Equal("shown dutoeferente (Instance) on", Host.Look("ducto-eferente"));
    }

    [Fact]
    public void UrinaryKeepsTheSharedPartsInStepWithTheReproductive()
    {
        var host = new Host();
        // In the default host, clicking at 60,480 puts bladder and kidneys into xray with none,
        // while penis stays on its own material until the reproductive step below.
        host.Do("click 60 480");
        Assert.Equal("shown xray none", Host.Look("bexiga"));
        Assert.Equal("shown xray none", Host.Look("rim-direito"));
        Assert.Equal("shown penis (Instance) on", Host.Look("penis"));
        host.Press(":: Reprodutor");
        host.Do("wait 0.01");
        Assert.Equal("shown xray none", Host.Look("penis"));
        Assert.Equal("shown xray none", Host.Look("prostata"));
        Assert.Equal("shown xray none", Host.Look("uretra"));
        // Hiding both layers deactivates ureter and the parts the two layers share.
        host.Press(" : Urinário");
        host.Press(" : Reprodutor");
        host.Do("wait 0.01");
        Assert.Equal("inactive xray none", Host.Look("ureter"));
        Assert.Equal("inactive xray none", Host.Look("penis"));
        Assert.Equal("inactive xray none", Host.Look("uretra"));
        // Restoring only the urinary layer also brings back the shared reproductive parts.
        host.Press("   Urinário");
        host.Do("wait 0.01");
        Assert.Equal("shown bexiga (Instance) on", Host.Look("bexiga"));
        Assert.Equal("shown rins (Instance) on", Host.Look("rim-esquerdo"));
        Assert.Equal("shown penis (Instance) on", Host.Look("penis"));
        Assert.Equal("shown prostata (Instance) on", Host.Look("prostata"));
        Assert.Equal("shown uretra (Instance) on", Host.Look("uretra"));
    }

    [Fact]
    public void GenitalUrinaryGoesXrayInTwoStepsThenHiddenAndBack()
    {
        var host = new Host(genitourinary: true);
        // With genitourinary: true, the same 60,480 click starts the combined layer instead, and
        // its xray parts end with off rather than none.
        host.Do("click 60 480");
        Assert.Equal("shown xray off", Host.Look("testiculo"));
        Assert.Equal("shown xray off", Host.Look("prostata"));
        Assert.Equal("shown bexiga (Instance) on", Host.Look("bexiga"));
        host.Press(":: Genital-urinário");
        Assert.Equal("shown xray off", Host.Look("bexiga"));
        Assert.Equal("shown xray off", Host.Look("oviduto"));
        host.Press(" : Genital-urinário");
        Assert.Equal("hidden xray off", Host.Look("ureter"));
        host.Press("   Genital-urinário");
        Assert.Equal("shown testiculos (Instance) on", Host.Look("testiculo"));
        Assert.Equal("shown vagina (Instance) on", Host.Look("oviduto"));
        Assert.Equal("shown ureter (Instance) on", Host.Look("ureter"));
    }
}
