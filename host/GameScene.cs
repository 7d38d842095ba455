// The game scene as the Unity player would hold it: the root objects with the tags the code looks
// up, their serialized references filled with blank objects, and commands passed to the handlers
// that the scene's buttons and pointer events are bound to.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameScene
{
    /// <summary>The popups and overlays that the scene holds hidden until the game shows them.</summary>
    static readonly Regex HiddenAtLoad = new Regex("Panel|^Tut|Tooltip|Confirmation|InventoryUI|BattleResume|BlackFader|AttackDialog|ConfirmAction|Animation|Hourglass|InputCodeField|MaximizeConsole|Pointer|savingGameText|EncampmentExtensionManager|AssignWorkers");

    /// <summary>The lists the scene holds whole, that the code goes through to their end.</summary>
    static readonly (string, int)[] ListLengths = { ("EncampmentBuildings", 16), ("EncampmentExtensionBuildBuildings", 1),
        ("EncampmentExtensionManagerBuildingList", 1), ("GameRulesPanelWithInfosContent", 16) };

    /// <summary>Components that the scene's objects and the prefabs of its rows and cards carry, by path.</summary>
    static readonly (string, Type)[] Carried = { ("WorkshopItem", typeof(ArmouryItem)), ("WoprkshopUpgradableItem", typeof(ArmouryItem)),
        ("LocationInformationPrefab/3", typeof(LocationInfo)), ("GroupInformationPrefab/7", typeof(NPCGroupsInfo)) };

    /// <summary>
    /// The card slot lists the scene holds, their slots hidden until a survivor takes one: as many
    /// as the code lets work there, or where it names no number one for each survivor a group can
    /// hold (GetCharacterMaxLimit, 20).
    /// </summary>
    static readonly (string, int)[] CardSlots = { ("LocationAreaType1/4", 20), ("LocationAreaType2/4", 20),
        ("LocationAreaType3/4", 20), ("LocationAreaType4/4", 20), ("LocationAreaAction/4", 20),
        ("EncampmentTrainStatPanel/1/1", 3), ("EncampmentTrainStatPanel/2/1", 3), ("EncampmentTrainStatPanel/3/1", 3),
        ("EncampmentTrainStatPanel/4/1", 3), ("EncampmentTrainStatPanel/5/1", 3), ("EncampmentAssignWorkersBuild/1", 20),
        ("EncampmentWatchTowerPanel/2", 3), ("EncampmentWoodHousesRecoverPanel/2", 21), ("EncampmentArmouryPanel/1/2", 6),
        ("EncampmentArmouryPanel/3/2", 6), ("EncampmentExtensionManager/12/4/1", 20) };

    /// <summary>
    /// TooltipScript's tooltips (on TooltipButton) on the objects they tell of, by their number: the
    /// stats panel's body figure (head, torso, arms, legs), its stats and damage, and the quest event
    /// button, whose number the code sets.
    /// </summary>
    static readonly (string, int)[] Tooltips = { ("characterStatsPanel/27", 14), ("characterStatsPanel/28", 19),
        ("characterStatsPanel/29", 15), ("characterStatsPanel/30", 16), ("characterStatsPanel/31", 17), ("characterStatsPanel/32", 18),
        ("characterStatsPanel/8", 20), ("characterStatsPanel/10", 21), ("characterStatsPanel/12", 22), ("characterStatsPanel/14", 23),
        ("characterStatsPanel/16", 24), ("characterStatsPanel/22", 25), ("LocationButtonEvent", 50) };

    /// <summary>TooltipSmall's one-line tooltips (on TooltipOneLine) on the buttons they name.</summary>
    static readonly (string, int)[] SmallTooltips = { ("ButtonQuests", 1), ("ButtonShowGrid", 8),
        ("ButtonFollowGroupCamear", 9), ("ButtonSwapAll", 11) };

    public GameManager Manager { get; private set; }
    public MapGenerator Generator { get; private set; }
    /// <summary>The main menu, once the game has asked for its scene.</summary>
    public MainMenu Menu { get; private set; }
    readonly StringBuilder output = new StringBuilder();
    string[] consoleSeen = new string[0];
    // The object the last drag started on, which a drop carries.
    GameObject dragged;
    // The mouse button that presses a method-bound button: 0 left, 1 right (`right Method`).
    int button;

    public static GameScene Load(int? seed = null, string dataDir = null)
    {
        Frames.Reset();
        SceneManager.requestedScene = null;
        SceneLayout.Prefab = Prefab;
        if (seed.HasValue) UnityEngine.Random.InitState(seed.Value);
        if (dataDir != null) Application.persistentDataPath = dataDir;
        var scene = new GameScene();
        var roots = new[] { Root("Canvas", "canvas"), Root("ItemMover", "itemMover"), Root("Main Camera", "MainCamera") };
        var localization = Root("Localization", "Untagged").AddComponent<LocalizationManager>();
        var manager = Root("GameManager", "manager");
        var generator = Root("MapGenerator", "generator");
        scene.Manager = manager.AddComponent<GameManager>();
        scene.Generator = generator.AddComponent<MapGenerator>();
        foreach (var component in new MonoBehaviour[] { localization, scene.Manager, scene.Generator })
            SceneLayout.Fill(component);
        HoldItemSlots(scene.Manager);
        // The split/join question is the split/join panel's child 14, where the code writes its text.
        scene.Manager.SplitJoinQuestionConfirmation = scene.Manager.SplitJoinGroupPanel.transform.GetChild(14).gameObject;
        foreach (var field in typeof(GameManager).GetFields().Where(f => f.FieldType == typeof(GameObject) && HiddenAtLoad.IsMatch(f.Name)))
            ((GameObject)field.GetValue(scene.Manager)).SetActive(false);
        foreach (var (name, length) in ListLengths)
        {
            var field = typeof(GameManager).GetField(name);
            field.SetValue(scene.Manager, ((GameObject[])field.GetValue(scene.Manager)).Take(length).ToArray());
        }
        foreach (var (path, type) in Carried)
            SceneLayout.Fill(scene.Resolve(path).AddComponent(type));
        foreach (var card in scene.Manager.characterGroupListingList)
            SceneLayout.Fill(card.AddComponent<CardListing>());
        scene.Guard(() =>
        {
            SceneLayout.Open(roots.Concat(new[] { localization.gameObject, manager, generator }).ToArray());
            scene.Layout();
            Frames.Step();
        });
        scene.Settle();
        return scene;
    }

    /// <summary>
    /// The item slots and survivor cards that the scene and its prefabs hold with their
    /// components: the inventory slot prefab; the stats panel's equipment slots, numbered as
    /// SetCorrectTooltip reads them; the split/join panel's two lists of cards, each list a drop zone.
    /// </summary>
    static void HoldItemSlots(GameManager manager)
    {
        manager.InventorySlotItemPrefab.AddComponent<ItemSlotScript>();
        int[] equipmentSlots = { 18, 19, 20, 33, 54, 56 }; // weapon, cloth, utility 1 and 2, helmet, secondary weapon (RefreshCharacterStats)
        for (int i = 0; i < equipmentSlots.Length; i++)
        {
            var slot = manager.characterStatsPanel.transform.GetChild(equipmentSlots[i]).gameObject.AddComponent<ItemSlotScript>();
            slot.isCharacterSlot = true;
            slot.indexInTheInventory = i;
        }
        foreach (var (list, isSelected) in new[] { (manager.SplitJoinListOfCharactersSelected, true), (manager.SplitJoinListOfCharactersDestiny, false) })
        {
            list.AddComponent<SplitJoinDropCard>().isSelectedCharacterGroupList = isSelected;
            // The code gives no number of cards: 12 a list.
            for (int i = 0; i < 12; i++)
                list.transform.GetChild(i).gameObject.AddComponent<SplitJoinCharacterCard>().isFromSelectedCharacterGroup = isSelected;
        }
    }

    // What the scene holds beyond blank references, laid out once its roots have woken.
    void Layout()
    {
        // A new game opens on the tutorial's first step.
        Manager.Tut1.SetActive(true);
        Manager.TutBlock.SetActive(true);
        // The tutorial shows the next turn button and the hourglass (hidden at load) at its step 11.
        Manager.Button_NextTurn.SetActive(false);
        // A card's speech bubble (child 20) and children 21, 22 and 24 show only when the game sets them.
        foreach (var card in Manager.characterGroupListingList)
            foreach (int child in new[] { 20, 21, 22, 24 }) card.transform.GetChild(child).gameObject.SetActive(false);
        // The ending screen's labels and buttons (children 3 to 8) show only with their ending.
        for (int child = 3; child <= 8; child++) Manager.BlackFader.transform.GetChild(child).gameObject.SetActive(false);
        // An inventory slot's selection mark (child 1) shows only while the slot is selected.
        Manager.InventorySlotItemPrefab.transform.GetChild(1).gameObject.SetActive(false);
        foreach (var (path, count) in CardSlots)
            for (int i = 0; i < count; i++) Resolve(path).transform.GetChild(i).gameObject.SetActive(false);
        // The drop zones: the gym's columns (children 1 to 5 train stats 0 to 4), and the zones of the
        // panels AssignBuilderDropCard serves.
        for (int stat = 0; stat < 5; stat++) Resolve("EncampmentTrainStatPanel/" + (stat + 1)).AddComponent<AssignTrainStatsDropCard>().stat = stat;
        foreach (var zone in new[] { "EncampmentAssignWorkersBuild", "EncampmentWatchTowerPanel", "EncampmentWoodHousesRecoverPanel", "EncampmentExtensionManager/12/4" })
            Resolve(zone).AddComponent<AssignBuilderDropCard>();
        foreach (var (path, number) in Tooltips)
        {
            var tip = Resolve(path).AddComponent<TooltipScript>();
            (tip.tooltip, tip.tooltipNumber) = (Manager.TooltipButton, number);
        }
        foreach (var (path, number) in SmallTooltips)
        {
            var tip = Resolve(path).AddComponent<TooltipSmall>();
            (tip.tooltip, tip.tooltipNumber) = (Manager.TooltipOneLine, number);
        }
        // The console's code field shows what is typed in it in its text, TextInputed.
        Manager.TextInputed.transform.SetParent(Manager.InputCodeField.transform, false);
        Manager.InputCodeField.GetComponent<InputField>().textComponent = Manager.TextInputed.GetComponent<Text>();
        // A track plays from the start; the code names none, so the first.
        Manager.currentMusicPlaying = Manager.music1;
        Manager.music1.Play();
    }

    // What the prefabs hold on the objects their components reference: a group's wood axe (a child
    // of the group) and warning sign, a card's warning sign, and a map cell's trees.
    static void Prefab(Component component)
    {
        switch (component)
        {
            case CharacterGroup group:
                Hidden<WoodAxeScript>(group.characterWoodAxe).transform.SetParent(group.transform, false);
                Hidden<WarningSign>(group.characterWarningSign);
                // The effects a call or a shot shows.
                foreach (var effect in new[] { group.zombieCallerEffect, group.firearmHitEffectSingle, group.firearmHitEffectMultiShots, group.firearmHitEffectRapidMultiShots })
                    effect.SetActive(false);
                break;
            case CardListing card: Hidden<WarningSign>(card.warningSign); break;
            case WalkableNodeCell cell: Hidden<TreeWind>(cell.hexVegetation); break;
        }
    }

    // The object starts hidden, with the component that acts while the game shows it.
    static T Hidden<T>(GameObject go) where T : Component
    {
        go.SetActive(false);
        return go.AddComponent<T>();
    }

    // The game asked for the menu scene: it replaces the game scene, with the menu's shared tooltip
    // and the portrait button, the one button TooltipMainMenu has a text for.
    void OpenMenu()
    {
        Frames.Reset();
        Menu = Root("Menu", "Untagged").AddComponent<MainMenu>();
        SceneLayout.Fill(Menu);
        Menu.TooltipButton.SetActive(false);
        var portrait = new GameObject("PortraitButton").AddComponent<TooltipMainMenu>();
        portrait.transform.SetParent(Menu.transform, false);
        portrait.mainmenu = Menu;
        SceneLayout.Open(Menu.gameObject);
    }

    static GameObject Root(string name, string tag)
    {
        var go = new GameObject(name) { tag = tag };
        go.SetActive(false);
        return go;
    }

    /// <summary>Runs one command line and returns what it printed.</summary>
    public string Run(string line)
    {
        var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return "";
        Guard(() => Execute(words[0], words.Skip(1).ToArray()));
        Settle();
        if (SceneManager.requestedScene == "menu" && Menu == null) Guard(OpenMenu);
        return TakeOutput();
    }

    public string TakeOutput()
    {
        var text = output.ToString();
        output.Clear();
        return text;
    }

    void Execute(string verb, string[] args)
    {
        switch (verb)
        {
            case "click": Send<IPointerClickHandler>(args[0], (h, e) => { e.button = args.Length > 1 && args[1] == "right" ? PointerEventData.InputButton.Right : PointerEventData.InputButton.Left; h.OnPointerClick(e); }); return;
            case "drop": Send<IDropHandler>(args[0], (h, e) => { e.pointerDrag = dragged; h.OnDrop(e); }); return;
            case "drag": dragged = Send<IBeginDragHandler>(args[0], (h, e) => h.OnBeginDrag(e)) ? Resolve(args[0]) : null; return;
            case "enter": Send<IPointerEnterHandler>(args[0], (h, e) => h.OnPointerEnter(e)); return;
            case "exit": Send<IPointerExitHandler>(args[0], (h, e) => h.OnPointerExit(e)); return;
            case "show": Show(Resolve(args[0])); return;
            case "type": Resolve(args[0]).GetComponent<InputField>().text = string.Join(" ", args.Skip(1)); return;
            case "right": button = 1; try { Execute(args[0], args.Skip(1).ToArray()); } finally { button = 0; } return;
            case "slide": Resolve(args[0]).GetComponent<Slider>().value = float.Parse(args[1], CultureInfo.InvariantCulture); return;
        }
        object target = Manager;
        string name = verb;
        int dot = verb.IndexOf('.');
        if (dot > 0)
        {
            target = Component(verb.Substring(0, dot));
            name = verb.Substring(dot + 1);
        }
        var method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length)
            ?? throw new MissingMethodException(target.GetType().Name, name + " with " + args.Length + " arguments");
        var values = method.GetParameters().Select((p, i) => Argument(args[i], p.ParameterType)).ToArray();
        // A button bound to its own object's script passes that object: the method runs on the script there.
        if (dot > 0 && values.FirstOrDefault() is GameObject own)
            target = On<MonoBehaviour>(own).FirstOrDefault(b => b.GetType() == target.GetType()) ?? target;
        // The button bound to the method is pressed with the left mouse button, or after `right` the right one.
        Input.pressed.Add(button);
        try { if (method.Invoke(target, values) is IEnumerator routine) ((MonoBehaviour)target).StartCoroutine(routine); }
        finally { Input.pressed.Clear(); }
    }

    object Argument(string text, Type type)
    {
        if (type == typeof(GameObject)) return Resolve(text);
        if (type == typeof(int)) return int.Parse(text, CultureInfo.InvariantCulture);
        if (type == typeof(float)) return float.Parse(text, CultureInfo.InvariantCulture);
        if (type == typeof(bool)) return bool.Parse(text);
        return text;
    }

    MonoBehaviour Component(string typeName) => UnityEngine.Object.FindObjectsOfType<MonoBehaviour>()
        .FirstOrDefault(b => b.GetType().Name == typeName) ?? throw new ArgumentException("no " + typeName + " in the scene");

    /// <summary>
    /// A field of GameManager, or Type.field, or a scene component's own object by its Type, then
    /// child indices (an array field's first index picks the entry): InventoryUI/16/2,
    /// MapGenerator/57 (a map cell), characterGroupListingList/0 (the first character card).
    /// </summary>
    public GameObject Resolve(string path)
    {
        var parts = path.Split('/');
        object owner = Manager;
        string field = parts[0];
        int dot = field.IndexOf('.');
        if (dot > 0) { owner = Component(field.Substring(0, dot)); field = field.Substring(dot + 1); }
        var info = owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        object value = info != null ? info.GetValue(owner)
            : dot < 0 && char.IsUpper(field[0]) ? Component(field) : throw new MissingFieldException(owner.GetType().Name, field);
        var indices = parts.Skip(1).Select(int.Parse).ToList();
        // In an array of scene objects the first index picks the entry.
        if (value is GameObject[] array) { value = array[indices[0]]; indices.RemoveAt(0); }
        var go = value as GameObject ?? (value as Component)?.gameObject ?? throw new ArgumentException(path + " is not a scene object");
        Transform t = go.transform;
        foreach (var index in indices) t = t.GetChild(index);
        return t.gameObject;
    }

    // As the event system does: a graphic that is no raycast target lets the pointer through to what
    // is behind it (its parent), and the event goes to the nearest object from the one under the
    // pointer up that handles it, telling it what was under the pointer.
    bool Send<T>(string path, Action<T, PointerEventData> send)
    {
        GameObject hit = Resolve(path);
        // No pointer reaches an object that does not show.
        if (!hit.activeInHierarchy) { output.AppendLine("nothing shows at " + path); return false; }
        while (hit.transform.parent != null && On<Graphic>(hit).Any(g => !g.raycastTarget))
            hit = hit.transform.parent.gameObject;
        var eventData = new PointerEventData { pointerCurrentRaycast = new RaycastResult { gameObject = hit } };
        for (Transform t = hit.transform; t != null; t = t.parent)
        {
            var handlers = On<T>(t.gameObject).ToList();
            handlers.ForEach(h => send(h, eventData));
            if (handlers.Count > 0) break;
        }
        return true;
    }

    // The components of type T on the object itself, not on its children (GetComponent would add one).
    static IEnumerable<T> On<T>(GameObject go) => go.GetComponentsInChildren<T>().Where(c => ((Component)(object)c).gameObject == go);

    void Show(GameObject root)
    {
        foreach (var go in Tree(root).Where(g => g.activeInHierarchy))
        {
            foreach (var text in On<Text>(go).Where(t => t.text != ""))
                output.AppendLine(Path(root, go) + ": " + text.text);
            foreach (var text in On<TextMeshPro>(go).Where(t => t.text != ""))
                output.AppendLine(Path(root, go) + ": " + text.text);
        }
    }

    static IEnumerable<GameObject> Tree(GameObject go)
    {
        yield return go;
        for (int i = 0; i < go.transform.childCount; i++)
            foreach (var g in Tree(go.transform.GetChild(i).gameObject)) yield return g;
    }

    static string Path(GameObject root, GameObject go)
    {
        var indices = new List<string>();
        for (Transform t = go.transform; t != root.transform; t = t.parent) indices.Insert(0, t.GetSiblingIndex().ToString());
        return string.Join("/", new[] { root.name }.Concat(indices));
    }

    // Runs frames until nothing waits, then prints the console lines the game added.
    void Settle()
    {
        Guard(() => Frames.RunUntilIdle(3000));
        var text = Manager.ConsoleText == null ? "" : Manager.ConsoleText.GetComponent<Text>().text;
        var lines = text.Split('\n');
        int kept = Enumerable.Range(0, Math.Min(consoleSeen.Length, lines.Length) + 1).Reverse()
            .First(k => consoleSeen.Skip(consoleSeen.Length - k).SequenceEqual(lines.Take(k)));
        foreach (var added in lines.Skip(kept).Where(l => l != "")) output.AppendLine(added);
        consoleSeen = lines;
    }

    // Runs the action; its exception, and those the player caught meanwhile, are printed.
    void Guard(Action action)
    {
        try { action(); }
        catch (Exception e) { Debug.Exceptions.Add(e); }
        foreach (var caught in Debug.Exceptions)
        {
            var e = caught;
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            output.AppendLine("exception: " + e.GetType().Name + ": " + e.Message);
            output.AppendLine(e.StackTrace);
        }
        Debug.Exceptions.Clear();
    }
}
