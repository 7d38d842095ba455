// Stand-in for the scene and prefab files, which are not part of this repository: the serialized
// references a component would have had in the scene are filled with blank objects.
using System;
using System.Reflection;

namespace UnityEngine
{
    public static class SceneLayout
    {
        /// <summary>
        /// Opens a scene: its inactive root objects all become active first, then each wakes, so
        /// that an Awake finds the other roots by tag as in a loaded scene.
        /// </summary>
        public static void Open(params GameObject[] roots)
        {
            foreach (var root in roots) root.active = true;
            foreach (var root in roots) root.Wake();
        }

        /// <summary>
        /// How many blank entries an array of scene references gets: enough for the highest index the
        /// game's code reaches, the perk sprites of the profession perks up to 66.
        /// </summary>
        public static int ArrayLength = 67;

        /// <summary>
        /// What a prefab holds on the objects its component references, beyond blank ones (the
        /// host's layout): run on each component once Fill has filled it, before it wakes.
        /// </summary>
        public static Action<Component> Prefab = component => { };

        /// <summary>
        /// Fills each public field of the component that is null and holds an engine object (a game
        /// object, an engine component, a sprite or a clip, or an array of them) with blank ones.
        /// They hang under a root object of their own, so that the component's object keeps only
        /// the children the game gives it. References to the game's own scripts, and fields marked
        /// NonSerialized, are left to the game.
        /// </summary>
        public static void Fill(Component component)
        {
            Transform holder = null;
            foreach (var field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (field.IsNotSerialized || field.GetValue(component) != null) continue;
                var type = field.FieldType;
                if (IsEngineObject(type.IsArray ? type.GetElementType() : type) && holder == null)
                    holder = new GameObject(component.name + " references").transform;
                if (type.IsArray && IsEngineObject(type.GetElementType()))
                {
                    var array = Array.CreateInstance(type.GetElementType(), ArrayLength);
                    for (int i = 0; i < ArrayLength; i++) array.SetValue(Blank(type.GetElementType(), field.Name + i, holder), i);
                    field.SetValue(component, array);
                }
                else if (IsEngineObject(type))
                    field.SetValue(component, Blank(type, field.Name, holder));
            }
            Prefab(component);
        }

        static bool IsEngineObject(Type type) => typeof(Object).IsAssignableFrom(type) && !typeof(MonoBehaviour).IsAssignableFrom(type);

        static Object Blank(Type type, string name, Transform parent)
        {
            if (!typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject))
                return (Object)Activator.CreateInstance(type);
            var go = new GameObject(name);
            go.transform.SetParent(parent, false);
            return type == typeof(GameObject) ? go : go.GetComponent(type);
        }
    }
}
