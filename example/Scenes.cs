// The scenes that the scripts load, built as the editor's scenes would hold them: plain named
// objects with no art, the script attached and its inspector fields set. The example and the
// tests open them through the engine stand-in's player loop.
using UnityEngine;

/// <summary>
/// Register fills Player.scenes with one builder per scene name. Player.Frame clears the previous
/// scene's objects before it calls a builder, so each call creates fresh objects and wires them
/// into the page script's fields.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The GameObject constructor already adds the object to the open scene. A parent only sets
    /// transform.parent, so the child's activeInHierarchy follows the parent but its position does
    /// not.
    /// </summary>
    static GameObject Make(string name, float x, float y, GameObject parent = null)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, y, 0);
        if (parent != null) o.transform.parent = parent.transform;
        return o;
    }

    // A button hit by raycasts: a sprite with a box, in world units (one unit is one screen pixel).
    static GameObject Button(string name, float x, float y, GameObject parent = null)
    {
        GameObject o = Make(name, x, y, parent);
        o.AddComponent<SpriteRenderer>();
        // BoxCollider's default size is 1 by 1, so a raycast hits only within half a unit of the
        // position; Scenes.Click aims exactly at the position.
        o.AddComponent<BoxCollider>();
        return o;
    }

    // A GUITexture at a viewport position, 100 by 100 pixels, with a blank placeholder texture.
    static GUITexture Gui(string name, float x, float y)
    {
        GUITexture gui = Make(name, x, y).AddComponent<GUITexture>();
        // With the inset at offset 0, GetScreenRect gives (x * Screen.width, y * Screen.height,
        // 100, 100); on the 1280 by 720 screen, NextBtn at 0.85, 0.05 becomes (1088, 36, 100,
        // 100).
        gui.pixelInset = new Rect(0, 0, 100, 100);
        gui.texture = new Texture(name);
        return gui;
    }

    static Texture[] Textures(string name, int count)
    {
        Texture[] textures = new Texture[count];
        // Names count from 1, so Textures("GunTitle", 5) gives GunTitle1 to GunTitle5.
        for (int i = 0; i < count; i++) textures[i] = new Texture(name + (i + 1));
        return textures;
    }

    // The page's script, on the object that holds the scene's camera.
    static T Page<T>() where T : MonoBehaviour, new()
    {
        GameObject o = new GameObject(typeof(T).Name);
        // At z -10 the camera's ray starts 10 units in front of the buttons at z 0. Raycast skips
        // any box whose z is below the ray origin's, because its distance is negative.
        o.transform.position = new Vector3(0, 0, -10);
        o.AddComponent<Camera>();
        return o.AddComponent<T>();
    }

    // A click on the active object of that name: the centre of its GUITexture, else its position.
    public static bool Click(string name)
    {
        // Find skips inactive objects and, on duplicate names, returns the first one created.
        GameObject target = GameObject.Find(name);
        if (target == null) return false;
        // An object without a GUITexture becomes a zero-size rect at its position, so PlayBtn at
        // (0, 0) is clicked at (0, 0). NextBtn's rect (1088, 36, 100, 100) is clicked at its
        // centre, (1138, 86).
        Rect r = target.guiTexture == null ? new Rect(target.transform.position.x, target.transform.position.y, 0, 0) : target.guiTexture.GetScreenRect();
        // Player.Click sets the mouse position, marks the press and runs exactly one frame.
        Player.Click(new Vector2(r.x + r.width / 2, r.y + r.height / 2));
        return true;
    }

    /// <summary>
    /// Assigning by key replaces any earlier builder, so calling Register again, as each test does,
    /// leaves one builder per name. The case-insensitive dictionary treats "level1" and "Level1" as
    /// the same scene.
    /// </summary>
    public static void Register()
    {
        Player.scenes["MenuPage"] = () =>
        {
            MenuPage p = Page<MenuPage>();
            p._menuBg = Make("MenuBg", 0, 0);
            p._title = Make("Title", 0, 4);
            p._playBtn = Button("PlayBtn", 0, 0);
            p._moregames = Button("MoregamesBtn", -3, -6);
            p._storebtn = Button("StoreBtn", 3, -6);
            p._settingBtn = Button("SettingBtn", 6, -6);
        };
        Player.scenes["SettingPage"] = () =>
        {
            SettingPage p = Page<SettingPage>();
            p._title = Make("Title", 0, 6);
            p._logoBg = Make("LogoBg", 0, 0);
            p._homebtn = Button("Homebtn", -3, -5);
            p._soundBtn = Button("SoundBtn", 0, -5);
            p._moregames = Button("Moregamesbtn", 3, -5);
        };
        Player.scenes["Store"] = () =>
        {
            StorePage p = Page<StorePage>();
            p._title = Make("Title", 0, 6);
            p._homeBtn = Button("homebtn", -6, -5);
            p._moregames = Button("moregamesbtn", 6, -5);
            // StoreButtons sits at x 10, but its buttons keep their own x of -2 and 2. The parent
            // only decides whether they are active.
            p._storebtns = Make("StoreButtons", 10, 0);
            Button("Buybtn1", -2, 0, p._storebtns);
            Button("Buybtn2", 2, 0, p._storebtns);
        };
        Player.scenes["UpgradePage"] = () =>
        {
            UpgradePage p = Page<UpgradePage>();
            p.gunTitlesArray = Textures("GunTitle", 5);
            p.gunUnlockMessage = Textures("UnlockMessage", 4);
            Make("Guns", 5, 0);
            Gui("Lock2", 0.45f, 0.5f);
            Gui("GunTitle", 0.4f, 0.7f);
            Gui("UnlockMessage", 0.4f, 0.3f);
            for (int i = 1; i <= 5; i++) Gui("gun" + i + "Info", 0.6f, 0.5f);
            Gui("Title", 0.39f, 0.8f);
            Gui("UGTitle", 0f, 0.9f);
            Gui("BackBtn", 0.05f, 0.05f);
            Gui("moreGames", 0.45f, 0.05f);
            Gui("NextBtn", 0.85f, 0.05f);
            Gui("ScrollPrewBtn", 0.1f, 0.45f);
            Gui("ScrollNextBtn", 0.8f, 0.45f);
        };
        Player.scenes["MissionSelectPage"] = () =>
        {
            MissionSelectPage1 p = Page<MissionSelectPage1>();
            p._title = Make("Title", 0, 6);
            p._levels = Make("Levels", 0, 0);
            p._homeBtn = Button("homebtn", -4, -5);
            p._moregamesBtn = Button("moregames", 4, -5);
            // Level i's button is made the child of Lock i, which is a child of Levels, so hiding
            // a lock or Levels also hides the level buttons under it.
            p.AllLevels = new GameObject[12];
            for (int i = 1; i <= 12; i++)
                p.AllLevels[i - 1] = Button("level" + i, 2 * i, 0, Button("Lock" + i, 2 * i, 0, p._levels));
        };
        // Loading's scene holds only the page script and its camera.
        Player.scenes["Loading"] = () => Page<Loading>();
        for (int i = 1; i <= 12; i++)
            Player.scenes["level" + i] = () => Make("ZombieTarget", 0, 0).AddComponent<ZombieTarget>().ZombiesTarget = 5;
        Player.scenes["LevelCompletePage"] = () =>
        {
            LevelCompletPage p = Page<LevelCompletPage>();
            p.guiStyle = new GUIStyle();
            p._title = Make("title", 0, 6);
            p._nextBtn = Button("nextbtn", 8, 0);
            p._retryBtn = Button("retrybtn", -8, 0);
            p._moregames = Button("moregames", -4, -6);
            p._homeBtn = Button("homeBtn", 0, -6);
            p._shareBtn = Button("sharebtn", 4, -6);
        };
        Player.scenes["LevelFailPage"] = () =>
        {
            LevelFailPage p = Page<LevelFailPage>();
            p._title = Make("title", 0, 5);
            p._retryBtn = Button("Retrybtn", 0, -5);
            p._moregames = Button("moregames", -3, -5);
            p._homeBtn = Button("homebtn", 3, -5);
        };
        Player.scenes["GameWin"] = () =>
        {
            // GameWin's controls are GUITextures placed in viewport fractions, so Scenes.Click
            // aims at the centre of their screen rects.
            Page<GameWin>().guiStyle = new GUIStyle();
            Gui("LevelCompletBg", 0, 0);
            Gui("Title", 0.3f, 1.2f);
            Gui("BoardBg", 0.2f, 0.2f);
            Gui("InnerBg", 0.28f, -0.5f);
            Gui("Charactor", 1.2f, 0.38f);
            Gui("ScoreTexts", -0.5f, 0.44f);
            Gui("HomeBtn", 0.29f, -0.3f);
            Gui("MoreGameBtn", 0.455f, -0.3f);
            Gui("RetryBtn", 0.6f, -0.3f);
            Gui("NextLevelBtn", 0.61f, -0.3f);
            Gui("FbBtn", 0.85f, 0.8f);
        };
    }
}
