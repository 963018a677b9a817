// Plain stand-ins for the host, which cannot be had here: BepInEx, Jotunn, Unity and the game.
using System.Reflection;
using UnityEngine;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public class GameObject
    {
        public string name;
        private readonly List<MonoBehaviour> m_components = new List<MonoBehaviour>();

        public GameObject(string name)
        {
            this.name = name;
        }

        // As Unity does, sends the new component its Awake.
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            m_components.Add(component);
            typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }

        public T GetComponent<T>() where T : MonoBehaviour => m_components.Find(c => c is T) as T;
    }
}

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        /// <summary>
        /// Drops its arguments, unlike the BepInEx attribute, which keeps them as its GUID, Name
        /// and Version properties.
        /// </summary>
        public BepInPlugin(string guid, string name, string version)
        {
        }
    }

    public class BepInDependency : Attribute
    {
        public BepInDependency(string guid)
        {
        }
    }

    public class BaseUnityPlugin : MonoBehaviour
    {
        protected Logging.ManualLogSource Logger = new Logging.ManualLogSource();
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        /// <summary>
        /// Prints the bare message to standard output, unlike BepInEx, which hands it with its
        /// level and source to the log listeners.
        /// </summary>
        public void LogInfo(object data) => Console.WriteLine(data);
    }
}

namespace Jotunn
{
    public class Main
    {
        public const string ModGuid = "jotunn";
    }
}

namespace Jotunn.Utils
{
    public enum CompatibilityLevel
    {
        EveryoneMustHaveMod
    }

    public enum VersionStrictness
    {
        Minor
    }

    public class NetworkCompatibility : Attribute
    {
        public NetworkCompatibility(CompatibilityLevel level, VersionStrictness strictness)
        {
        }
    }
}

public class ObjectDB : MonoBehaviour
{
    public List<GameObject> m_items;

    public void Awake()
    {
    }

    public void CopyOtherDB(ObjectDB other) => m_items = new List<GameObject>(other.m_items);
}

public class ItemDrop : MonoBehaviour
{
    public ItemData m_itemData = new ItemData();

    public class ItemData
    {
        public SharedData m_shared = new SharedData();

        public class SharedData
        {
            public int m_maxStackSize;
        }
    }
}
