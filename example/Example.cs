// Plays the host: the loader starts the plugin; the game wakes an ObjectDB of the arguments, then copies it.
#:project ../src/StableStacks.csproj
#:property PublishAot=false
using UnityEngine;

new GameObject("BepInEx").AddComponent<StableStacks>();
ObjectDB db = new ObjectDB { m_items = new List<GameObject>() };
foreach (string arg in args)
{
    string[] pair = arg.Split('=');
    GameObject go = new GameObject(pair[0]);
    go.AddComponent<ItemDrop>().m_itemData.m_shared.m_maxStackSize = int.Parse(pair[1]);
    db.m_items.Add(go);
}
db.Awake();
ObjectDB copy = new ObjectDB();
copy.CopyOtherDB(db);
foreach (GameObject go in copy.m_items)
{
    Console.WriteLine($"{go.name}: {go.GetComponent<ItemDrop>().m_itemData.m_shared.m_maxStackSize}");
}
