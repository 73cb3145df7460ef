// The example host's scenes. Unity would build them from the game's scene files, which are not
// here; each is built in code when Application.LoadLevel asks for it, with the objects, components
// and field links that the scripts expect. Art is blank: a Sprite with a name.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static void Register()
    {
        // The names must match the layout files, because mang_ovuong loads the TextAsset named
        // after Application.loadedLevelName. Loop.Scene keys builders by name, so registering a
        // name again replaces its builder.
        Loop.Scene("intro", Intro);
        // Each iteration's lambda captures its own size, because a foreach variable is new on each
        // pass, so "level7x7" builds Level("7x7") and not the last size.
        foreach (string size in new[] { "5x5", "5x6", "6x6", "7x7" })
            Loop.Scene("level" + size, () => Level(size));
    }

    static void Intro()
    {
        Sound("nhacnut");
        Sound("nhacnen");
        GameObject save = Obj("save", null);
        save.AddComponent<write_load>();
        save.AddComponent<load_splash>();
        GameObject menu = Obj("menu", null);
        // These panels start inactive, so Loop.Roots, and with it Host.Screen, leaves them out
        // until something activates them.
        GameObject kichthuoc = Obj("kichthuoc", null, false);
        GameObject capdo = Obj("capdo", null, false);
        GameObject option = Obj("option", null, false);
        GameObject credit = Obj("credit", null, false);
        // The intro has no thanhdk or select_level panels, so the close button's last two links
        // are left null here.
        GameObject highScore = HighScore(menu, capdo, null, null);

        Icon("play", menu, kichthuoc);
        Icon("help", menu, null);
        Icon("highscore", menu, highScore);
        Icon("option", menu, option);
        Icon("credit_title", menu, credit);
        GameObject more = Nut("more", menu);
        more.AddComponent<more>();
        more.AddComponent<hieuung_button>();
        Nut("rategame", menu).AddComponent<rategame>();
        Nut("facebook", menu).AddComponent<face_book>();

        // Board sizes: select_capdo buttons two levels below the panel they close.
        GameObject sizes = Obj("nut", kichthuoc);
        // No size is set, so this collider keeps BoxCollider2D's default one-by-one size.
        sizes.AddComponent<BoxCollider2D>();
        foreach (string size in new[] { "5x5", "5x6", "6x6", "7x7" })
            Nut(size + "_1", sizes).AddComponent<select_capdo>().on = capdo;
        Icon("return", kichthuoc, menu);

        // Level pages: ten pages tagged "capdo" of twenty level buttons, paged by next_back.
        capdo.AddComponent<load_level>();
        // Names the level buttons 1 to 200 across the ten pages, and gives each button the option
        // panel.
        LevelPages(capdo, 10, "capdo", option);
        // All three buttons get a next_back pager and the "level" tag; "return" also gets a
        // click_icon below, so it carries both scripts.
        foreach (string name in new[] { "next", "previous", "return" })
        {
            GameObject nut = Nut(name, capdo);
            nut.tag = "level";
            next_back pager = nut.AddComponent<next_back>();
            pager.tag_name = "capdo";
            pager.count_max = 10;
        }
        // Transform.Find takes the child named "return" directly under capdo, which is the one
        // made in the loop above. The "return" under kichthuoc is a different object.
        capdo.transform.Find("return").gameObject.AddComponent<click_icon>().on = kichthuoc;
        Icon("option_select_level", capdo, option);

        click_icon close = Icon("close", option, null);
        close.option = menu;
        close.seclect = capdo;

        // Credits: two pages paged by next_back2.
        Icon("return", credit, menu);
        for (int p = 1; p <= 2; p++) Obj(p.ToString(), credit).tag = "credit";
        // The pager's own pair of buttons goes directly under credit, beside the two pages.
        Pagers<next_back2>(credit, (pager, doi) => { pager.tag_name = "credit"; pager.count_max = 2; pager.doi = doi; });
    }

    static void Level(string size)
    {
        // Reads one digit on each side of the 'x', so only single-digit sizes work. For example,
        // "5x6" gives socot = '5' - '0' = 5 columns and sohang = 6 rows.
        int socot = size[0] - '0', sohang = size[2] - '0';
        Sound("nhacnut");
        Sound("start_point");
        Sound("end_point");
        Sound("wrong_point");

        // Loop.Prefab takes keo out of the scene's roots, so it never updates or collides itself.
        // Components added afterwards still go onto the prefab.
        GameObject keo = Loop.Prefab(Obj("keo", null));
        keo.AddComponent<collider_keo>();
        keo.AddComponent<AudioSource>();
        keo.AddComponent<Animator>();
        // A 0.8 box on tiles one unit apart keeps neighbours from overlapping: Loop's overlap test
        // needs a gap under (0.8 + 0.8) / 2 = 0.8, and the gap is 1.
        keo.AddComponent<BoxCollider2D>().size = new Vector2(0.8f, 0.8f);
        GameObject cuc = Loop.Prefab(Obj("cuc", null));
        cuc.AddComponent<SpriteRenderer>();
        cuc.AddComponent<BoxCollider2D>().size = new Vector2(0.8f, 0.8f);
        cuc.AddComponent<Rigidbody2D>().gravityScale = 0;
        cuc.AddComponent<Animator>();
        cuc.AddComponent<load_cuc>();
        Obj("vet", cuc).AddComponent<SpriteRenderer>();
        // "bong" starts inactive.
        Obj("bong", cuc, false);
        GameObject tay = Loop.Prefab(Obj("tay", null));
        tay.tag = "tay";
        tay.AddComponent<SpriteRenderer>();

        // The board: rows go down and columns right, one unit apart, centred on the origin.
        GameObject miengvai = Obj("miengvai", null);
        GameObject mangcuc = Obj("mangcuc", miengvai), chi_cat = Obj("chi_cat", miengvai), nen_bong = Obj("nen_bong", miengvai);
        mang_ovuong mang = mangcuc.AddComponent<mang_ovuong>();
        // Digits 1 to 9 index their own sprites. Entry 0 stays null, so a '0' in the layout leaves
        // the tile with no sprite, which kiemtra_quaban counts as cleared.
        mang.cuc = new Sprite[10];
        for (int d = 1; d <= 9; d++) mang.cuc[d] = Anh(d.ToString());
        mang.bong = Anh("bong");
        mang.vet_cuc = new[] { Anh("vet") };
        mang.tay = tay;
        Sprite chi = Anh("chi");
        // One pair of guide arrows, shared by every tile.
        GameObject hangcot = Arrow("huongdan_hangcot"), cheo = Arrow("huongdan_cheo");
        for (int r = 1; r <= sohang; r++)
            for (int c = 1; c <= socot; c++)
            {
                // For "5x6" (5 columns, 6 rows), column 1 gives x = 1 - 3 = -2 and column 5 gives
                // x = 2. Row 1 gives y = 3.5 - 1 = 2.5 and row 6 gives y = -2.5.
                Vector3 pos = new Vector3(c - (socot + 1) / 2f, (sohang + 1) / 2f - r, 0);
                // The "a_row_col" name is how mang_ovuong finds each tile. It is also how
                // Host.Screen reads the board, by row and then column, starting from 1.
                GameObject tile = Obj("a_" + r + "_" + c, mangcuc);
                tile.transform.position = pos;
                tile.AddComponent<SpriteRenderer>();
                tile.AddComponent<BoxCollider2D>().size = new Vector2(0.8f, 0.8f);
                click_cuc k = tile.AddComponent<click_cuc>();
                k.huongdan_cheo = cheo;
                k.huongdan_hangcot = hangcot;
                k.keo = keo;
                k.prf_cuc = cuc;
                k.chi_cat = chi;
                // "vong" must stay the tile's first child, because Host.Screen reads GetChild(0)
                // as the marker and prints '*' when it is active.
                Obj("vong", tile, false).AddComponent<SpriteRenderer>();
                // Each tile gets a same-named twin at the same spot in chi_cat and in nen_bong.
                // mang_ovuong finds the nen_bong twin through mangcuc's parent, so these layers
                // must share miengvai with mangcuc.
                foreach (GameObject layer in new[] { chi_cat, nen_bong })
                {
                    GameObject twin = Obj(tile.name, layer);
                    twin.transform.position = pos;
                    twin.AddComponent<SpriteRenderer>();
                }
            }
        // Each label pairs a Text with the script that writes it. For example, Load_Score's Update
        // sets its own object's Text to the static score every frame.
        Label<Times>("time", null);
        Label<text_level>("text_level", null);
        Label<Load_Score>("score", null);

        GameObject thanhdk = Obj("thanhdk", null);
        GameObject option = Obj("option", null, false);
        GameObject chon_level = Obj("chon_level", null, false);
        GameObject hoanthanh = Obj("hoanthanh", null, false);
        GameObject het_level = Obj("het_level", null, false);
        // Inside a level the high score panel closes back to thanhdk and chon_level, unlike the
        // intro's, which passes nulls.
        GameObject highScore = HighScore(thanhdk, chon_level, thanhdk, chon_level);
        // kiemtra_quaban turns this panel on once no tile has a sprite left.
        mang.hoanthanh = hoanthanh;

        Icon("option_level", thanhdk, option);
        Icon("high_score", thanhdk, highScore).thanhdk = thanhdk;

        click_icon close = Icon("close", option, thanhdk);
        close.thanhdk = thanhdk;
        close.seclect = chon_level;
        close.select_level = chon_level;
        close.on_collider = thanhdk;
        Icon("selectlevel", option, chon_level).thanhdk = thanhdk;
        Icon("replay", option, null);
        Icon("select", option, null);

        // Select level: a Canvas of two pages paged by next_back1; the page buttons sit three
        // levels below the panel.
        GameObject canvas = Obj("Canvas", chon_level);
        // Two pages give level buttons 1 to 40. Each page also gets its own return button below.
        LevelPages(canvas, 2, "trang", option);
        // The Canvas holds only the pages at this point, so each page gets exactly one return
        // button.
        foreach (Transform page in canvas.transform) Icon("return_selcect_level", page.gameObject, option);
        // The pager buttons go under chon_level, not under the Canvas that holds the pages they
        // turn.
        Pagers<next_back1>(chon_level, (pager, doi) => { pager.tag_name = "trang"; pager.count_max = 2; pager.doi = doi; });
        Icon("select_level", chon_level, thanhdk).on_collider = thanhdk;

        Icon("next_level", hoanthanh, het_level);
        Icon("replay", hoanthanh, null);
        Icon("select", hoanthanh, null);
        GameObject hinh = Obj("complete", hoanthanh);
        hinh.AddComponent<SpriteRenderer>().sprite = Anh("complete");
        hinh.AddComponent<complete>().img_help_complete = Anh("help_complete");
        Label<text1>("text1", hoanthanh);
        Icon("SelectLevel", het_level, chon_level);
    }

    // The high score panel: pages 1 to 4 of "bang", their next and back buttons, and close.
    static GameObject HighScore(GameObject on_collider, GameObject seclect, GameObject thanhdk, GameObject select_level)
    {
        // The panel starts hidden. Only page 1 of "bang" starts active, so four pages show one at
        // a time.
        GameObject panel = Obj("HighScore", null, false);
        GameObject bang = Obj("bang", panel);
        for (int p = 1; p <= 4; p++) Obj(p.ToString(), bang, p == 1);
        // Both buttons get the same next and back links and count_max 4, the number of pages made
        // above.
        click_nextback next = Nut("next", panel).AddComponent<click_nextback>(), back = Nut("back", panel).AddComponent<click_nextback>();
        foreach (click_nextback nut in new[] { next, back })
        {
            nut.next = next.gameObject;
            nut.back = back.gameObject;
            nut.count_max = 4;
        }
        click_icon close = Icon("close", panel, null);
        close.on_collider = on_collider;
        close.seclect = seclect;
        close.thanhdk = thanhdk;
        close.select_level = select_level;
        return panel;
    }

    // Pages named 1, 2, ... with the tag that their pager finds, each of twenty level buttons.
    static void LevelPages(GameObject parent, int pages, string tag, GameObject option)
    {
        for (int p = 1; p <= pages; p++)
        {
            GameObject page = Obj(p.ToString(), parent);
            page.tag = tag;
            page.AddComponent<BoxCollider2D>();
            // Numbering runs on across pages: page p's i-th button is (p - 1) * 20 + i, so page 3
            // starts at "41".
            for (int i = 1; i <= 20; i++) Nut(((p - 1) * 20 + i).ToString(), page).AddComponent<click_level>().option = option;
        }
    }

    // The next and previous buttons of a pager class; set gives each its fields and its partner,
    // the other button.
    static void Pagers<T>(GameObject parent, System.Action<T, GameObject> set) where T : Component, new()
    {
        // Each pager gets an Animator, and set receives the other button as its partner: next gets
        // previous, and previous gets next.
        T next = Nut("next", parent).AddComponent<T>(), previous = Nut("previous", parent).AddComponent<T>();
        foreach (T pager in new[] { next, previous })
        {
            pager.gameObject.AddComponent<Animator>();
            set(pager, (pager == next ? previous : next).gameObject);
        }
    }

    // A guide arrow: dots n1 to n6, enough for the longest line, off until a pick sizes them.
    static GameObject Arrow(string name)
    {
        // The arrow is kept as a prefab, out of the scene. Its six dots start inactive.
        GameObject arrow = Loop.Prefab(Obj(name, null));
        for (int i = 1; i <= 6; i++) Obj("n" + i, arrow, false).AddComponent<SpriteRenderer>();
        return arrow;
    }

    static GameObject Obj(string name, GameObject parent, bool active = true)
    {
        GameObject g = new GameObject(name);
        // The parent is set before SetActive, so an inactive child hangs under an active parent
        // and stays out of Loop.Active until it is switched on.
        if (parent != null) g.transform.parent = parent.transform;
        g.SetActive(active);
        return g;
    }

    // A button: a box collider of the size that click_icon gives back, and a sprite to fade.
    static GameObject Nut(string name, GameObject parent)
    {
        GameObject g = Obj(name, parent);
        // Loop only delivers pointer messages to an object with an enabled collider of nonzero
        // size, so every button needs this box.
        g.AddComponent<BoxCollider2D>().size = new Vector2(2.12f, 0.75f);
        g.AddComponent<SpriteRenderer>();
        return g;
    }

    static click_icon Icon(string name, GameObject parent, GameObject on)
    {
        click_icon icon = Nut(name, parent).AddComponent<click_icon>();
        icon.on = on;
        return icon;
    }

    static void Label<T>(string name, GameObject parent) where T : Component, new()
    {
        GameObject g = Obj(name, parent);
        // Text goes on the same object as the script, because scripts such as Load_Score read
        // their own object's Text.
        g.AddComponent<Text>();
        g.AddComponent<T>();
    }

    /// <summary>
    /// Each sound is a root object of its own that holds one AudioSource.
    /// </summary>
    static void Sound(string name) { Obj(name, null).AddComponent<AudioSource>(); }

    /// <summary>
    /// A sprite here is only its name, and that name is what Host.Screen prints for a tile.
    /// </summary>
    static Sprite Anh(string name) { return new Sprite { name = name }; }
}
