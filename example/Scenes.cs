// The four scenes as the Unity editor laid them out: objects, hierarchy and the inspector's wiring.
using System;
using System.IO;
using System.Reflection;
using Inventory;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Each name here is what SceneManager.LoadScene accepts. Its build runs inside Engine.Frame at
    /// the next frame, after the old scene's unkept roots are gone, so every object it makes lands
    /// in the new scene.
    /// </summary>
    public static void Register()
    {
        Engine.RegisterScene("1", Menu);
        Engine.RegisterScene("wows", Ships);
        Engine.RegisterScene("case_wowp", Planes);
        Engine.RegisterScene("hangar", Hangar);
    }

    /// <summary>
    /// A new GameObject joins the scene list as soon as it is constructed, so everything made here
    /// is live and findable unless later handed to Engine.Prefab.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform);
        return go;
    }

    static Text Label(string name, GameObject parent) { return Obj(name, parent).AddComponent<Text>(); }

    /// <summary>An object named after the script it holds.</summary>
    static T Script<T>() where T : Component, new() { return Obj(typeof(T).Name).AddComponent<T>(); }

    /// <summary>Blank placeholder art and sound for every unset Sprite and AudioClip field, named after it.</summary>
    static T Art<T>(T script)
    {
        // GetFields() with no flags gives only public fields, matched by exact type, so non-public
        // fields and sprite arrays are left alone. A matching public field is overwritten even if
        // already set, with a placeholder named after the field.
        foreach (FieldInfo f in typeof(T).GetFields())
        {
            if (f.FieldType == typeof(Sprite)) f.SetValue(script, new Sprite(f.Name));
            if (f.FieldType == typeof(AudioClip)) f.SetValue(script, new AudioClip(f.Name));
        }
        return script;
    }

    static void Menu()
    {
        // The three canvases are roots and the buy panels hang under Canvas, so hiding Canvas also
        // takes both panels and their labels out of Find and FindObjectsOfType.
        GameObject canvas = Obj("Canvas"), about = Obj("Canvas_about"), stats = Obj("Canvas_stats");
        GameObject buy = Obj("Panel_buy", canvas), buy2 = Obj("Panel_buy2", canvas);
        Label("Title", canvas);
        Label("Ship_case", buy);
        Label("Plane_case", buy2);
        Label("Stats_title", stats);

        var ring = Obj("ButtonClick").AddComponent<Duuuu>();
        ring.count_case_krug = Label("count_case_krug", ring.gameObject);
        ring.achievment = Label("achievment", ring.gameObject);
        ring.circlebar = Obj("circlebar", ring.gameObject).AddComponent<Image>();

        var ggg = Script<Ggg>();
        ggg.balance_text = Label("balance_text", canvas);
        ggg.count_tech_text = Label("count_tech_text", canvas);
        ggg.balance_buy = Label("balance_buy", buy);
        ggg.buy1 = Label("buy1", buy);
        ggg.balance_buy2 = Label("balance_buy2", buy2);
        ggg.buy2 = Label("buy2", buy2);
        ggg.balance_text2 = Label("balance_text2", stats);
        ggg.count_tech_text2 = Label("count_tech_text2", stats);
        ggg.Rashod = Label("Rashod", stats);
        ggg.ship = Label("ship", stats);
        ggg.samolet = Label("samolet", stats);
        ggg.balance_text3 = Label("balance_text3", about);
        ggg.count_tech_text3 = Label("count_tech_text3", about);

        Script<RedirectMenu>();
        var reklama = Script<Reklama>();
        reklama.balancer = Label("balancer", canvas);
        reklama.Counter = Label("Counter", canvas);
        Script<Test>();
        Script<huo>();

        // The JSON is an embedded resource of the assembly that defines LocalisationManager. If no
        // resource has that exact name, the stream is null and the StreamReader constructor
        // throws, so the build stops here with the objects above already made.
        using (Stream json = typeof(LocalisationManager).Assembly.GetManifestResourceStream("Localisation.json"))
            Obj("LocalisationHandler").AddComponent<LocalisationManager>().localisationFile = new TextAsset(new StreamReader(json).ReadToEnd());
    }

    /// <summary>The parts both case scenes share; returns the balance Text and the tally Text.</summary>
    static Text CaseCanvas(out Text tally)
    {
        // Two objects are named Button. A bare-name GameObject.Find returns the first active one
        // in scene order, which is the one under Canvas, since it is created first.
        GameObject canvas = Obj("Canvas"), one = Obj("Canvas_one");
        Obj("Panel_polosa", canvas);
        Obj("Button", canvas);
        Obj("Group", canvas);
        Obj("Sprite", canvas).AddComponent<SpriteRenderer>();
        Obj("Panel_list", one);
        Obj("Ten", one).AddComponent<AudioSource>();
        Obj("Button", Obj("Canvas_2"));
        tally = Label("count_tech_text", canvas);
        return Label("balance_text", canvas);
    }

    /// <summary>The pointer: a narrow trigger box where the strip stops.</summary>
    static T Pointer<T>() where T : Component, new()
    {
        GameObject pointer = Obj("ukazat");
        // The pointer box is 0.2 by 2 at (10, -0.2) and crates are 6.2 by 2. Engine.Triggers
        // counts an overlap when a crate's centre is less than (0.2 + 6.2) / 2 = 3.2 from x 10, so
        // between 6.8 and 13.2, and less than 2 from y -0.2.
        pointer.transform.position = new Vector3(10f, -0.2f, 0f);
        var box = pointer.AddComponent<BoxCollider2D>();
        box.isTrigger = true;
        box.size = new Vector2(0.2f, 2f);
        return Art(pointer.AddComponent<T>());
    }

    /// <summary>Crate prefabs, one a tag, each with a hit sound source and a 6.2-wide box.</summary>
    static GameObject[] Crates(params string[] tags)
    {
        // Each crate's name and tag are the same string. Engine.Prefab then takes it out of the
        // scene, so it is only a template until instantiated; a clone keeps the tag while its name
        // gains (Clone).
        return Array.ConvertAll(tags, tag =>
        {
            var crate = new GameObject(tag) { tag = tag };
            crate.AddComponent<AudioSource>();
            crate.AddComponent<BoxCollider2D>().size = new Vector2(6.2f, 2f);
            return Engine.Prefab(crate);
        });
    }

    /// <summary>
    /// Ships passes 0 and Planes 1; this number is all that differs in this object between the two
    /// case scenes.
    /// </summary>
    static void Drops(int saveFile)
    {
        GameObject drops = Obj("ItemAddScene");
        drops.tag = "lol";
        drops.AddComponent<ItemAddScene>().NumberSaveFile = saveFile;
    }

    static void Ships()
    {
        Text balance = CaseCanvas(out Text tally);
        Pointer<OnTrigger>().count_tech_text = tally;
        var strip = Script<Generator_wows>();
        strip.array = Crates("Murmansk", "kutuzov", "Atago", "Aurora", "Bl", "Tirpitz", "Ishizuchi", "Texas", "Molotov", "Warpr");
        strip.balance_text = balance;
        Drops(0);
    }

    static void Planes()
    {
        Text balance = CaseCanvas(out Text tally);
        Pointer<TriggerPlane>().count_tech_text = tally;
        var strip = Script<Generator_wowp>();
        strip.array = Crates("ba27", "bf110c6", "bsh-1", "c714", "ar197", "fw190", "ha137", "i260", "il-2", "j4m", "j8m");
        strip.balance_text = balance;
        Drops(1);
    }

    /// <summary>Item ids 1 to 43 with their sale values: the ships, then the planes.</summary>
    static readonly string[] ItemNames =
    {
        "Atago", "Atlanta", "Aurora", "Blyskawica", "Ishizuchi", "Kutuzov", "Molotov", "Murmansk", "Texas", "Tirpitz", "Warspite",
        "AR197", "BA27", "BF1110C6", "BSH1", "C714", "FW190", "HA137", "I260", "IL2", "J4M", "J8M", "KI43", "KI88", "LA11",
        "LBSH", "M20", "ME109tl", "ME209", "METEOR", "MUSTANG", "NC1070", "P39Q", "P40", "SEAFANG", "SPITFIRE", "XF4F",
        "XF4U", "XFL", "XP50", "XP58", "XP75", "YAK",
    };
    /// <summary>
    /// ItemValues pairs with ItemNames by index, and both are 43 long. Id i + 1 takes ItemNames[i]
    /// and ItemValues[i], so id 1 is Atago at 40 and id 12 is AR197 at 20. A shorter ItemValues
    /// would make the Hangar loop throw.
    /// </summary>
    static readonly int[] ItemValues =
    {
        40, 30, 15, 25, 20, 45, 35, 20, 30, 50, 45,
        20, 10, 25, 15, 10, 30, 20, 15, 20, 25, 35, 15, 20, 30, 15, 10, 25, 30, 40, 35, 10, 20, 15, 30, 40, 15,
        25, 10, 30, 35, 40, 20,
    };

    static void Hangar()
    {
        GameObject canvas = Obj("Canvas_hangar");
        GameObject panel = Obj("Panel", Obj("Panel_buy", canvas));
        GameObject content = Obj("Content", canvas);

        var pay = Script<Payobj>();
        pay.tag = "Pages";
        pay.moneyText = Label("moneyText", canvas);
        pay.img = Obj("img", panel).AddComponent<Image>();
        pay.inp = Obj("inp", panel).AddComponent<InputField>();
        // textComponent must be set before inp.text is ever assigned, because the InputField text
        // setter writes through to it.
        pay.inp.textComponent = Label("inp_text", pay.inp.gameObject);
        pay.payText = Label("payText", panel);

        var items = Script<ItemDataBaseScript>();
        items.tag = "Inventory";
        items.count_tech_text = Label("count_tech_text", canvas);
        // The loop relies on AddComponent having created _ItemsDatabase, which it does for a null
        // field whose type is a [Serializable] class with a parameterless constructor. Each item's
        // sprite is named after the item.
        for (int i = 0; i < ItemNames.Length; i++)
            items._ItemsDatabase._ItemBase.Add(new Items { _IdItem = i + 1, _NameItem = ItemNames[i], _Value = ItemValues[i], _TextureObject = new Sprite(ItemNames[i]) });

        // The icon is built in the scene, then removed with its Counter child by Engine.Prefab.
        // When it is instantiated, Engine.Clone points each clone's Item fields at that clone's
        // own Image, Counter and Text.
        var icon = new GameObject("Item");
        var item = icon.AddComponent<Item>();
        item._ImageTexture = icon.AddComponent<Image>();
        item._CounterObject = Obj("Counter", icon);
        item._CountText = item._CounterObject.AddComponent<Text>();

        var page = Script<PageScript>();
        page._IconsObj = Engine.Prefab(icon);
        page._PageTransfo = content;
        page._MaxVechicleCount = 100;
        page.Inventorys = items;
        pay.Inventorys = items;
        pay.pages = page;
        Script<Test>();
    }
}
