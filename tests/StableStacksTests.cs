/*
 * Checks that, once the plugin has started, waking an ObjectDB doubles the maximum stack size of
 * an item that stacks, leaves a single-item stack at 1, and is not doubled again when the database
 * is copied.
 */
using UnityEngine;
using Xunit;

public class StableStacksTests
{
    private static GameObject Item(string name, int max)
    {
        GameObject go = new GameObject(name);
        go.AddComponent<ItemDrop>().m_itemData.m_shared.m_maxStackSize = max;
        return go;
    }

    private static int Max(GameObject go) => go.GetComponent<ItemDrop>().m_itemData.m_shared.m_maxStackSize;

    [Fact]
    public void DoublesStackSizesOnce()
    {
        new GameObject("BepInEx").AddComponent<StableStacks>();
        GameObject wood = Item("Wood", 50);
        GameObject sword = Item("SwordIron", 1);
        // The GameObject with no ItemDrop and the null entry must be skipped without throwing.
        ObjectDB db = new ObjectDB { m_items = new List<GameObject> { wood, sword, new GameObject("Bare"), null } };
        db.Awake();
        Assert.Equal(100, Max(wood));
        Assert.Equal(1, Max(sword));
        new ObjectDB().CopyOtherDB(db);
        Assert.Equal(100, Max(wood));
    }
}
