// The scene table, built in code as Unity's scene files would hold it (there are none): every
// object, component and inspector value, with blank named placeholders for the art.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Register puts six scenes into Engine.scenes, each with a build delegate; the viewer's delegate
/// lays out every row of Bones and Organs as a part and then wires the camera, UI scripts and layer
/// buttons to those parts and to shared materials.
/// </summary>
public static class Scenes
{
    /// <summary>Every bone at the path searchV2 names, with its name in br, us and sp.</summary>
    static readonly string[,] Bones =
    {
        { "frog/skeleton/Cube_002", "atlas", "atlas", "atlas" },
        { "frog/skeleton/1st. vertebrae", "2a. vertebra", "2nd vertebra", "2da vertebra" },
        { "frog/skeleton/2nd. vertebrae", "3a. vertebra", "3rd vertebra", "3ra vertebra" },
        { "frog/skeleton/3rd. vertebrae", "4a. vertebra", "4th vertebra", "4ta vertebra" },
        { "frog/skeleton/4th. vertebrae", "5a. vertebra", "5th vertebra", "5ta vertebra" },
        { "frog/skeleton/5th. vertebrae", "6a. vertebra", "6th vertebra", "6ta vertebra" },
        { "frog/skeleton/6th. vertebrae", "7a. vertebra", "7th vertebra", "7ma vertebra" },
        { "frog/skeleton/7th. vertebrae", "8a. vertebra", "8th vertebra", "8ava vertebra" },
        { "frog/skeleton/sacral-vertebra", "vertebra sacral", "sacral vertebra", "vertebra sacra" },
        { "frog/skeleton/urostilo", "urostilo", "urostyle", "urostilo" },
        { "frog/skeleton-r/ilia", "ilio", "ilium", "ilion" },
        { "frog/skeleton/ischium", "isquio", "ischium", "isquion" },
        { "frog/skeleton-r/calcaneus-r", "calcaneo", "calcaneum", "calcaneo" },
        { "frog/skeleton-r/astragalus-r", "astragalo", "astragalus", "astragalo" },
        { "frog/skeleton-r/carpal-lateral-l", "osso carpico (mao)", "carpal bone(hand)", "hueso carpiano (mano)" },
        { "frog/skeleton-r/clavicle", "clavicula", "clavicle", "clavicula" },
        { "frog/skeleton/coracoide", "coracoide", "coracoid", "coracoides" },
        { "frog/skeleton-r/femur", "femur", "femur", "femur" },
        { "frog/skeleton-r/humerus", "umero", "humerus", "humero" },
        { "frog/skeleton/mesoternum", "mesosterno", "mesosternum", "mesosternon" },
        { "frog/skeleton-r/metacarpal-3-l", "osso metacarpico (mao)", "metacarpal bone (hand)", "hueso metacarpiano (mano)" },
        { "frog/skeleton-r/metacarpal-f-3-l", "osso metatarsico (pe)", "metatarsal bone (foot)", "hueso metatarsiano (pie)" },
        { "frog/skeleton-r/phalanx-dis-3-l", "falange distal (mao)", "distal phalanx (hand)", "falange distal (mano)" },
        { "frog/skeleton-r/phalanx-f-dis-3-l", "falange distal (pe)", "distal phalanx (foot)", "falange distal (pie)" },
        { "frog/skeleton-r/phalanx-med-2-l", "falange media (mao)", "middle phalanx (hand)", "falange media (mano)" },
        { "frog/skeleton-r/phalanx-f-med-3-l", "falange media (pe)", "middle phalanx (foot)", "falange media (pie)" },
        { "frog/skeleton-r/phalanx-prox-3-l", "falange proximal (mao)", "proximal phalanx (hand)", "falange proximal (mano)" },
        { "frog/skeleton-r/phalanx-f-prox-3-l", "falange proximal (pe)", "proximal phalanx (foot)", "falange proximal (pie)" },
        { "frog/skeleton-r/pre-hallux", "pre-halux", "prehallux", "prehallux" },
        { "frog/skeleton-r/prepollux-l", "pre-polex", "prepollex", "prepollux" },
        { "frog/skeleton-r/radioulna", "radio-ulna", "radio-ulna", "radioulna" },
        { "frog/skeleton-r/scapula", "escapula", "scapula", "escapula" },
        { "frog/skeleton-r/supra-scapula", "supraescapula", "suprascapula", "supraescapula" },
        { "frog/skeleton-r/tibiofibula", "tibiofibula", "tibio-fibula", "tibiofibula" },
        { "frog/skeleton/xiphisternum", "xifisterno", "xiphisternum", "xifisternon" },
        { "frog/skeleton/pubis", "pubis", "pubis", "pubis" },
        { "frog/cranio-r/auditory-capsule", "anel timpanico", "annular cartilage", "capsula auditiva" },
        { "frog/cranio-r/dentary", "dentario", "dentary", "dentario" },
        { "frog/cranio-r/angulo-splenial", "osso angular", "angular", "hueso angular" },
        { "frog/cranio-r/Exoccipital", "exoccipital", "exoccipital", "exoccipital" },
        { "frog/cranio-r/frontoparietal", "frontoparietal", "frontoparietal", "frontoparietal" },
        { "frog/cranio-r/maxila", "maxila", "maxilla", "maxilar" },
        { "frog/cranio-r/mento-meckelian", "osso mentomeckeliano", "mentomeckalian", "hueso mentomeckeliano" },
        { "frog/cranio-r/Nasal", "nasal", "nasal", "nasal" },
        { "frog/cranio-r/parasphenoid", "parasfenoide", "parasphenoid", "parasfenoide" },
        { "frog/cranio-r/premaxillae", "pre-maxila", "premaxilla", "premaxilar" },
        { "frog/cranio-r/prootic", "prootico", "prootic", "prootico" },
        { "frog/cranio-r/quadrato-jugal", "quadrado-jugal", "quadratojugal", "cuadrado-jugal" },
        { "frog/cranio-r/squamosal", "esquamosal", "squamosal", "escamoso" },
        { "frog/cranio-r/dentes", "dentes", "teeth", "dientes" },
    };

    /// <summary>The other parts under frog/organs: name, tag, and the text in br, us and sp.</summary>
    static readonly string[,] Organs =
    {
        { "pele-dorsal", "pele", "pele dorsal", "dorsal skin", "piel dorsal" },
        { "pele-ventral", "pele", "pele ventral", "ventral skin", "piel ventral" },
        { "cauda", "cauda", "cauda", "tail", "cola" },
        { "pelos", "pelos", "pelos", "hair", "vello" },
        { "plano-sagital", "planos", "plano sagital", "sagittal plane", "plano sagital medio" },
        { "plano-transversal", "planos2", "plano transversal", "transverse plane", "plano transverso" },
        { "peitoral", "musculo1", "músculo peitoral", "pectoral muscle", "músculo pectoral" },
        { "deltoide", "musculo2", "músculo deltoide", "deltoid muscle", "músculo deltoides" },
        { "gastrocnemio", "musculo3", "músculo gastrocnêmio", "gastrocnemius muscle", "músculo gastrocnemio" },
        { "veia-cava", "venoso", "veia cava", "vena cava", "vena cava inferior" },
        { "aorta", "arterial", "artéria aorta", "aorta", "arteria aorta" },
        { "coracao", "coracao", "coração", "heart", "corazón" },
        { "estomago", "digestivo", "estômago", "stomach", "estómago" },
        { "intestino", "digestivo2", "intestino delgado", "small intestine", "intestino delgado menor" },
        { "lingua", "lingua", "língua", "tongue", "lengua" },
        { "figado", "figado", "fígado", "liver", "hígado" },
        { "baco", "baco", "baço", "spleen", "bazo" },
        { "pancreas", "pancreas", "pâncreas", "pancreas", "páncreas" },
        { "ceco", "cecon", "ceco", "cecum", "ciego" },
        { "colon", "colon", "cólon", "colon", "colon sigmoide" },
        { "pulmao", "pulmao", "pulmão", "lung", "pulmón" },
        { "traqueia", "traqueia", "traqueia", "trachea", "tráquea" },
        { "laringe", "laringe", "laringe", "larynx", "laringe superior" },
        { "cartilagem-laringea", "laringe2", "cartilagem laríngea", "laryngeal cartilage", "cartílago laríngeo" },
        { "diafragma", "diafragma", "diafragma", "diaphragm", "diafragma muscular" },
        { "cerebro", "cerebro", "cérebro", "cerebrum", "cerebro anterior" },
        { "lobo-optico", "cerebro2", "lobo óptico", "optic lobe", "lóbulo óptico" },
        { "cerebelo", "cerebelo", "cerebelo", "cerebellum", "cerebelo posterior" },
        { "olho", "olho", "olho", "eye", "ojo" },
        { "nervo-ciatico", "nervo", "nervo ciático", "sciatic nerve", "nervio ciático" },
        { "nodulo-linfatico", "noduloslinfaticos", "nódulo linfático", "lymph node", "ganglio linfático" },
        { "vaso-linfatico", "vasoslinfaticos", "vaso linfático", "lymph vessel", "vaso linfático mayor" },
        { "grupo-nodulos", "gruposnodulos", "grupo de nódulos", "node group", "grupo de ganglios" },
        { "testiculo", "testiculos", "testículo", "testis", "testículo" },
        { "corpo-adiposo", "estranho", "corpo adiposo", "fat body", "cuerpo adiposo" },
        { "ducto-eferente", "dutoeferente", "ducto eferente", "efferent duct", "conducto eferente" },
        { "penis", "penis", "pênis", "penis", "pene" },
        { "bexiga", "bexiga", "bexiga", "bladder", "vejiga" },
        { "ureter", "ureter", "ureter", "ureter", "uréter" },
        { "oviduto", "vagina", "oviduto", "oviduct", "oviducto" },
        { "prostata", "prostata", "próstata", "prostate", "próstata" },
        { "rim-esquerdo", "rins", "rim esquerdo", "left kidney", "riñón izquierdo" },
        { "rim-direito", "rins", "rim direito", "right kidney", "riñón derecho" },
        { "uretra", "Untagged", "uretra", "urethra", "uretra" },
        { "macho", "male", "macho", "male", "macho" },
        { "femea", "female", "fêmea", "female", "hembra" },
    };

    /// <summary>
    /// Materials are cached by name, so every part whose tag maps to the same name shares one
    /// Material object; e.g. all bones tagged "osso" share one.
    /// </summary>
    static readonly Dictionary<string, Material> materials = new Dictionary<string, Material>();
    /// <summary>
    /// Group objects are cached by full path, so "frog/skeleton" is created once and every bone
    /// under it has that one parent.
    /// </summary>
    static readonly Dictionary<string, GameObject> groups = new Dictionary<string, GameObject>();
    /// <summary>
    /// One GUISkin for every scene's scripts, made anew by each Register.
    /// </summary>
    static GUISkin skin;
    /// <summary>
    /// How many parts the current viewer build has placed; it sets each part's grid cell and is
    /// reset to 0 at the start of Viewer.
    /// </summary>
    static int placed;

    /// <summary>
    /// The first request for a name creates and stores the material; later requests return that
    /// same object.
    /// </summary>
    static Material Mat(string name) => materials.TryGetValue(name, out var m) ? m : materials[name] = new Material(name);

    /// <summary>
    /// Textures are not cached: each call makes a new object, even for a name used before.
    /// </summary>
    static Texture Tex(string name) => new Texture(name);

    static GameObject Child(GameObject parent, string name)
    {
        var go = new GameObject(name);
        // A null parent leaves the object at the root.
        if (parent != null) go.transform.parent = parent.transform;
        return go;
    }

    static GameObject Group(string path)
    {
        if (groups.TryGetValue(path, out var g)) return g;
        int slash = path.LastIndexOf('/');
        // Parents are made first through the recursion: "frog/organs" makes or finds "frog", then
        // adds "organs" under it; a path without a slash gives a root object.
        return groups[path] = Child(slash < 0 ? null : Group(path.Substring(0, slash)), path.Substring(slash + 1));
    }

    /// <summary>A part: Renderer with its tag's material, MeshCollider and legendav4, laid out on a
    /// grid in the z = 0 plane, ten to a row, 0.7 apart.</summary>
    static GameObject Part(string path, string tag, string br, string us, string sp)
    {
        int slash = path.LastIndexOf('/');
        // Every table path has at least one slash, so the text before the last slash names the
        // group and the rest names the part.
        var go = Child(Group(path.Substring(0, slash)), path.Substring(slash + 1));
        go.tag = tag;
        // Cell (placed % 10, placed / 10): placed 13 is column 3, row 1, at (-1.05, 2.45); the 50
        // bones fill rows 0 to 4, the 46 organs rows 5 to 9, so the 10 by 10 grid spans -3.15 to
        // 3.15 both ways.
        go.transform.position = new Vector3(-3.15f + 0.7f * (placed % 10), 3.15f - 0.7f * (placed / 10), 0f);
        go.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        // The count goes up only after this part's position is set, so the next part takes the
        // next cell.
        placed++;
        go.AddComponent<Renderer>().sharedMaterial =
            Mat(tag == "select" ? "osso" : tag == "Untagged" ? go.name : tag.StartsWith("musculo") ? "musculo" : tag);
        go.AddComponent<MeshCollider>();
        // Each part carries its label texts in the three languages, taken from the table row.
        var legend = go.AddComponent<legendav4>();
        legend.textbr = br;
        legend.textus = us;
        legend.textsp = sp;
        return go;
    }

    /// <summary>An object holding one script; "ui/NAME" puts it under the ui group.</summary>
    static T UI<T>(string name) where T : Component =>
        Child(name.StartsWith("ui/") ? Group("ui") : null, name.Substring(name.IndexOf('/') + 1)).AddComponent<T>();

    /// <summary>The scene table. touch: the viewer's camera takes OrbitCam; genitourinary: its layer
    /// buttons are botaoGenitalUrinario with botaoLinfatico instead of botaoUrinario with
    /// botaoReprodutor (each pair shares the other's spot).</summary>
    public static void Register(bool touch, bool genitourinary)
    {
        // The skin exists before any scene builds, since the build delegates below read it when
        // they run.
        skin = new GUISkin { name = "skin" };
        // Scenes are looked up both by index (Player.Load) and by name (the loading and aguarde
        // starts).
        Engine.scenes.Add(new Engine.Scene { index = 0, name = "serial", build = Serial });
        Engine.scenes.Add(new Engine.Scene { index = 1, name = "activation", build = Activation });
        // The lambda captures both flags, so each later load of the viewer is built the same way
        // for this run.
        Engine.scenes.Add(new Engine.Scene { index = 2, name = "viewer", build = () => Viewer(touch, genitourinary) });
        Engine.scenes.Add(new Engine.Scene { index = 3, name = "close", build = Close });
        Engine.scenes.Add(new Engine.Scene { index = 4, name = "loading", build = Loading });
        // The aguarde scene holds only its script, on a root object named "aguarde".
        Engine.scenes.Add(new Engine.Scene { index = 5, name = "aguarde", build = () => UI<aguarde>("aguarde") });
    }

    static void Serial()
    {
        var go = new GameObject("serial");
        // Both scripts of the serial scene sit on one object and draw with the same skin.
        go.AddComponent<p>().myskin = skin;
        go.AddComponent<load1>().myskin = skin;
    }

    static void Activation() => UI<load2>("activation").myskin = skin;

    static void Close()
    {
        var script = UI<close>("close");
        // One close texture per language: br, us and sp.
        script.closebr = Tex("close-br");
        script.closeus = Tex("close-us");
        script.closesp = Tex("close-sp");
    }

    static void Loading()
    {
        var go = new GameObject("loading");
        // The loading scene pairs aguardeV2 with k on a single object, which shares the skin.
        var wait = go.AddComponent<aguardeV2>();
        wait.close = Tex("loading");
        wait.site = "http://www.anatomy-vendor.example";
        go.AddComponent<k>().myskin = skin;
    }

    static T Layer<T>(string br, string us, string sp) where T : MonoBehaviour
    {
        // Every layer button is made as "ui/" plus its type name, so it lands under the ui group
        // with that name.
        var script = UI<T>("ui/" + typeof(T).Name);
        // The five fields are set by name through reflection; a script lacking one is skipped by
        // the null check, and a field of another type would make SetValue throw.
        foreach (var (field, value) in new (string, object)[] {
            ("rotulobr", br), ("rotuloen", us), ("rotulosp", sp), ("myskin", skin), ("xray", Mat("xray")) })
            typeof(T).GetField(field)?.SetValue(script, value);
        return script;
    }

    static void Viewer(bool touch, bool genitourinary)
    {
        // The caches are cleared so a reload of the viewer makes new materials and groups, rather
        // than reusing objects from the last build, and starts the grid again at cell 0.
        materials.Clear();
        groups.Clear();
        placed = 0;
        for (int i = 0; i < Bones.GetLength(0); i++)
        {
            string path = Bones[i, 0];
            // Teeth take "dentes", the suprascapula "cartilagem", the urostyle "select", and every
            // other bone "osso".
            string tag = path.EndsWith("/dentes") ? "dentes" : path.EndsWith("/supra-scapula") ? "cartilagem"
                : path.EndsWith("/urostilo") ? "select" : "osso";
            Part(path, tag, Bones[i, 1], Bones[i, 2], Bones[i, 3]);
        }
        // Parts by their short name, for the wiring below.
        var part = new Dictionary<string, GameObject>();
        for (int i = 0; i < Organs.GetLength(0); i++)
            part[Organs[i, 0]] = Part("frog/organs/" + Organs[i, 0], Organs[i, 1], Organs[i, 2], Organs[i, 3], Organs[i, 4]);
        // The "macho" part leaves its grid cell for the origin at a smaller scale, after placed
        // has already counted it.
        part["macho"].transform.position = Vector3.zero;
        part["macho"].transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
        var diaphragm = part["diafragma"].AddComponent<diafragma>();
        diaphragm.Certo = Tex("diafragma-textura");
        diaphragm.normal = Tex("diafragma-relevo");
        var localised = part["plano-sagital"].AddComponent<texturaIdioma>();
        localised.texbr = Tex("plano-br");
        localised.texus = Tex("plano-us");
        // The filter mesh and the two meshes given to highpoly are separate objects, even where
        // their names are equal.
        part["cerebro"].AddComponent<MeshFilter>().mesh = new Mesh("cerebro-high");
        var quality = part["cerebro"].AddComponent<highpoly>();
        quality.bw = new Mesh("cerebro-high");
        quality.lowpoly = new Mesh("cerebro-low");

        // The pivot is the shared target of the camera script and the on-screen controls.
        var pivot = new GameObject("pivot");
        pivot.AddComponent<CubePan>().velomovi = 0.01f;
        // The MainCamera tag is what makes this the camera Describe reads through Camera.main.
        var camera = new GameObject("camera") { tag = "MainCamera" };
        camera.transform.position = new Vector3(0f, 0f, -10f);
        camera.AddComponent<Camera>();
        // With touch the camera takes OrbitCam and the pan button is left out; otherwise it takes
        // the mouse orbit script and a pan button under ui.
        if (touch)
        {
            var orbit = camera.AddComponent<OrbitCam>();
            orbit.target = pivot.transform;
            orbit.alvo = part["pele-dorsal"];
            orbit.matselect2 = Mat("select");
            orbit.matrollover = Mat("rollover");
            orbit.musculo = part["peitoral"];
            orbit.redxray = Mat("red xray");
        }
        else
        {
            camera.AddComponent<MouseOrbitPanV2>().target = pivot.transform;
            UI<pan>("ui/pan").myskin = skin;
        }

        // In front of the camera, under the view left of the search grid (about GUI point 295, 310).
        var plane = Child(camera, "search-plane");
        // The plane is a child of the camera, so it moves with the view and sits two units ahead
        // of it.
        plane.transform.localPosition = new Vector3(-0.43f, -0.12f, 2f);
        plane.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
        plane.AddComponent<Renderer>().sharedMaterial = Mat("search plane");
        plane.AddComponent<MeshCollider>();
        plane.AddComponent<searchTrava>().plano = plane;

        var controls = UI<onScreenControl>("ui/onScreenControl");
        controls.target = pivot;
        controls.velomovi = 0.01f;
        // Field names are joined from the list, e.g. "rright" gives rrightTexture; there is no
        // null check here, so a missing field throws.
        foreach (var name in new[] { "up", "down", "right", "left", "rup", "rdown", "rright", "rleft" })
            typeof(onScreenControl).GetField(name + "Texture").SetValue(controls, Tex("arrow-" + name));

        // The skin layer gets three materials: skin, tail and hair.
        var skinLayer = Layer<botaoPele>("Pele", "Skin", "Piel");
        skinLayer.mat = Mat("pele");
        skinLayer.mat2 = Mat("cauda");
        skinLayer.mat3 = Mat("pelos");
        skinLayer.tooltip2br = "pele: normal, raio-x, oculta";
        skinLayer.tooltip2us = "skin: normal, x-ray, hidden";
        skinLayer.gizmoleg2 = Tex("label-dot");
        Layer<botaoMusculatura>("Muscular", "Muscle", "Muscular").mat = Mat("musculo");
        // The skeleton layer is given the cartilage material, the one the suprascapula part uses.
        Layer<botaoOssos>("Esqueleto", "Skeleton", "Esqueleto").mat2 = Mat("cartilagem");
        Layer<botaoRespiratorio>("Respiratório", "Respiratory", "Respiratorio");
        var blood = Layer<botaoCirculacao>("Circulatório", "Circulatory", "Circulatorio");
        blood.xrayart = Mat("xray arterial");
        blood.xrayven = Mat("xray venoso");
        Layer<botaoNervoso>("Nervoso", "Nervous", "Nervioso");
        var digestive = Layer<botaoDigestivo>("Digestório", "Digestive", "Digestivo");
        digestive.mat = Mat("digestivo");
        digestive.mat1 = Mat("digestivo2");
        digestive.mat3 = Mat("figado");
        digestive.mat6 = Mat("cecon");
        digestive.mat7 = Mat("colon");
        // Only one of the two button pairs is built, so each pair takes the same positions.
        if (genitourinary)
        {
            Layer<botaoGenitalUrinario>("Genital-urinário", "Genitourinary", "Genitourinario");
            var lymph = Layer<botaoLinfatico>("Linfático", "Lymphatic", "Linfático");
            lymph.mat = Mat("noduloslinfaticos");
            lymph.mat2 = Mat("vasoslinfaticos");
            lymph.mat3 = Mat("gruposnodulos");
        }
        else
        {
            var urinary = Layer<botaoUrinario>("Urinário", "Urinary", "Urinario");
            // The urinary button is handed three parts directly: the urethra, the prostate and the
            // right kidney.
            urinary.uretra = part["uretra"];
            urinary.prostata = part["prostata"];
            urinary.rins = part["rim-direito"];
            Layer<botaoReprodutor>("Reprodutor", "Reproductive", "Reproductor");
        }
        // The labels begin with a space, as given.
        Layer<botaoHighpoly>(" qualidade", " quality", " calidad");

        var language = UI<idioma>("ui/idioma");
        language.brTexture = Tex("flag-br");
        language.usTexture = Tex("flag-us");
        language.spTexture = Tex("flag-sp");
        language.laTexture = Tex("flag-la");
        language.casaTexture = Tex("home");
        var models = UI<botaoMaleFemale>("ui/botaoMaleFemale");
        models.texmale = Tex("male");
        models.texfemale = Tex("female");
        var removeAll = UI<botaoRemoveTudo>("ui/botaoRemoveTudo");
        removeAll.texremove = Tex("remove-all");
        removeAll.myskin = skin;
        var rotate = UI<botaoRotate>("ui/botaoRotate");
        rotate.rotate0 = Tex("rotate-off");
        rotate.rotate1 = Tex("rotate-slow");
        rotate.rotate2 = Tex("rotate-fast");
        var sky = UI<botaoSkybox>("ui/botaoSkybox");
        sky.dayMaterial = Mat("day sky");
        sky.nightMaterial = Mat("night sky");
        sky.day = Tex("sun");
        sky.night = Tex("moon");
        // The button starts showing the day texture.
        sky.ButtonText = sky.day;
        // The "@" is needed because base is a C# keyword; the base sits at y = -3.5, below the
        // lowest grid row at -3.15.
        sky.@base = new GameObject("base");
        sky.@base.transform.position = new Vector3(0f, -3.5f, 0f);
        sky.@base.AddComponent<Renderer>().sharedMaterial = Mat("base");

        var search = UI<mysearchV2>("ui/mysearchV2");
        // The three search tables are read from disk at each viewer build; a missing file throws
        // while the scene is being built.
        search.dbbr = Table("dbbr.txt");
        search.dbus = Table("dbus.txt");
        search.dbsp = Table("dbsp.txt");
        search.columnNumberOne = 1;
        search.searchOperation = OperationType6.All;
        search.lupa = Tex("magnifier");
        var help = UI<botaoHelpCreditos>("ui/botaoHelpCreditos");
        help.myskin = skin;
        help.helpbr = Tex("help-br");
        help.helpus = Tex("help-us");
        help.helpsp = Tex("help-sp");
        var exit = UI<botaoSair>("ui/botaoSair");
        exit.myskin = skin;
        exit.minimize = Tex("minimize");
        var exclude = UI<botaoExcluir>("ui/botaoExcluir");
        exclude.excluirbr = "excluir selecionados";
        exclude.incluirbr = "incluir selecionados";
        exclude.excluirus = "exclude selected";
        exclude.incluirus = "include selected";
        exclude.excluirsp = "excluir seleccionados";
        exclude.incluirsp = "incluir seleccionados";
        UI<legendav2>("ui/legendav2");
        UI<searchV2>("searchV2");
        // The framerate object has a GUIText, so when enabled it shows up in the "screen" output.
        var rate = new GameObject("framerate");
        rate.AddComponent<GUIText>();
        rate.AddComponent<framerate>();
    }

    /// <summary>
    /// The TextAsset takes its file name as its name and its contents from the file under
    /// Application.dataPath.
    /// </summary>
    static TextAsset Table(string file) =>
        new TextAsset(System.IO.File.ReadAllText(System.IO.Path.Combine(Application.dataPath, file))) { name = file };
}
