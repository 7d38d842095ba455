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
using UnityEngine.UI;

public class GameScene
{
    /// <summary>The popups and overlays that the scene holds hidden until the game shows them.</summary>
    static readonly Regex HiddenAtLoad = new Regex("Panel|^Tut|Tooltip|Confirmation|InventoryUI|BattleResume|BlackFader|AttackDialog|ConfirmAction|Animation|Hourglass|InputCodeField|MaximizeConsole|Pointer|savingGameText|EncampmentExtensionManager|AssignWorkers");

    /// <summary>The lists the scene holds whole, that the code goes through to their end.</summary>
    static readonly (string, int)[] ListLengths = { ("EncampmentBuildings", 16), ("EncampmentExtensionBuildBuildings", 1),
        ("EncampmentExtensionManagerBuildingList", 1), ("GameRulesPanelWithInfosContent", 16) };

    /// <summary>Components that the scene's objects and the prefabs of its rows and cards carry, by path.</summary>
    static readonly (string, Type)[] Carried = { ("EncampmentExtensionManager/12/4", typeof(AssignBuilderDropCard)),
        ("WorkshopItem", typeof(ArmouryItem)), ("WoprkshopUpgradableItem", typeof(ArmouryItem)),
        ("LocationInformationPrefab/3", typeof(LocationInfo)), ("GroupInformationPrefab/7", typeof(NPCGroupsInfo)) };

    public GameManager Manager { get; private set; }
    public MapGenerator Generator { get; private set; }
    readonly StringBuilder output = new StringBuilder();
    string[] consoleSeen = new string[0];
    // The object the last drag started on, which a drop carries.
    GameObject dragged;

    public static GameScene Load(int? seed = null, string dataDir = null)
    {
        Frames.Reset();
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
        // The farm workers' card slots, one for each survivor a group can hold, hidden until a survivor takes one.
        for (int i = 0; i < scene.Manager.GetCharacterMaxLimit(); i++)
            scene.Resolve("EncampmentExtensionManager/12/4/1/" + i).SetActive(false);
        scene.Guard(() =>
        {
            SceneLayout.Open(roots.Concat(new[] { localization.gameObject, manager, generator }).ToArray());
            Frames.Step();
        });
        scene.Settle();
        return scene;
    }

    /// <summary>
    /// The item slots and survivor cards that the scene and its prefabs hold with their
    /// components: the inventory slot prefab, its selection mark (child 1) hidden; the stats
    /// panel's equipment slots, numbered as SetCorrectTooltip reads them; the split/join panel's
    /// two lists of cards, each list a drop zone.
    /// </summary>
    static void HoldItemSlots(GameManager manager)
    {
        manager.InventorySlotItemPrefab.AddComponent<ItemSlotScript>();
        manager.InventorySlotItemPrefab.transform.GetChild(1).gameObject.SetActive(false);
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
            case "drag": dragged = Resolve(args[0]); Send<IBeginDragHandler>(args[0], (h, e) => h.OnBeginDrag(e)); return;
            case "enter": Send<IPointerEnterHandler>(args[0], (h, e) => h.OnPointerEnter(e)); return;
            case "exit": Send<IPointerExitHandler>(args[0], (h, e) => h.OnPointerExit(e)); return;
            case "show": Show(Resolve(args[0])); return;
            case "type": Resolve(args[0]).GetComponent<Text>().text = string.Join(" ", args.Skip(1)); return;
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
        // The button bound to the method is pressed with the left mouse button.
        Input.pressed.Add(0);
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

    MonoBehaviour Component(string typeName) => GameObject.FindGameObjectWithTag("generator")
        .GetComponentsInChildren<MonoBehaviour>().Concat(AllBehaviours())
        .FirstOrDefault(b => b.GetType().Name == typeName) ?? throw new ArgumentException("no " + typeName + " in the scene");

    static IEnumerable<MonoBehaviour> AllBehaviours() => new[] { "manager", "generator", "canvas", "MainCamera" }
        .Select(GameObject.FindGameObjectWithTag).Where(g => g != null).SelectMany(g => g.GetComponentsInChildren<MonoBehaviour>());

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
    void Send<T>(string path, Action<T, PointerEventData> send)
    {
        GameObject hit = Resolve(path);
        while (hit.transform.parent != null && hit.GetComponentsInChildren<Graphic>().Any(g => g.gameObject == hit && !g.raycastTarget))
            hit = hit.transform.parent.gameObject;
        var eventData = new PointerEventData { pointerCurrentRaycast = new RaycastResult { gameObject = hit } };
        for (Transform t = hit.transform; t != null; t = t.parent)
        {
            var handlers = t.GetComponentsInChildren<T>().Where(h => ((Component)(object)h).gameObject == t.gameObject).ToList();
            handlers.ForEach(h => send(h, eventData));
            if (handlers.Count > 0) return;
        }
    }

    void Show(GameObject root)
    {
        foreach (var go in Tree(root).Where(g => g.activeInHierarchy))
        {
            foreach (var text in go.GetComponentsInChildren<Text>().Where(t => t.gameObject == go && t.text != ""))
                output.AppendLine(Path(root, go) + ": " + text.text);
            foreach (var text in go.GetComponentsInChildren<TextMeshPro>().Where(t => t.gameObject == go && t.text != ""))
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
