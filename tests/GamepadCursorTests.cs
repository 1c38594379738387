/*
 * Tests the gamepad cursor in a Loc04 scene. The sticks move it within the camera's view, and its
 * sprite follows the collider under it. The A button presses buttons, collectables, item slots and
 * minigame pieces beneath it. A carried item or a hidden cursor limits what gets pressed. The
 * inventory window opens to one side, and keyboard buttons type into the profile builder.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GamepadCursorTests : World
{
    private readonly GamepadCursor cursor;

    /// <summary>
    /// xUnit builds a new instance per test, so each test starts from a fresh Loc04 scene and its
    /// own GamepadCursor.Instance.
    /// </summary>
    public GamepadCursorTests()
    {
        Gamepad("Loc04");
        cursor = GamepadCursor.Instance;
    }

    [Fact]
    public void SticksMoveTheCursorInsideTheCamerasView()
    {
        StandIn.axes["LJHorizontal (Xbox)"] = 1f;
        Frame();
        // One frame of full left stick moves the cursor from 0 to x 5.
        Assert.Equal(5f, cursor.transform.position.x, 3);
        StandIn.axes["LJHorizontal (Xbox)"] = 0f;
        StandIn.axes["RJVertical (Xbox)"] = -1f;
        Frame();
        // One frame of full right stick moves it only 1.25 on y, a quarter of the left stick's
        // step.
        Assert.Equal(-1.25f, cursor.transform.position.y, 3);
        StandIn.axes.Clear();
        StandIn.axes["LJHorizontal (Xbox)"] = 1f;
        Frame(3);
        // Three more frames would pass 8.89, so the cursor stops at the view's half-width:
        // orthographic size 5 × aspect 1920/1080 = 5 × 16/9.
        Assert.Equal(5f * 16f / 9f, cursor.transform.position.x, 3);
    }

    [Fact]
    public void SpriteFollowsWhatIsUnderTheCursor()
    {
        Pressable("Gear", 1f, 0f).AddComponent<CursorGearChanger>();
        Pressable("Door", 2f, 0f).AddComponent<CursorTransitionChanger>();
        Pressable("Chest", 3f, 0f).AddComponent<CursorSearchCharger>();
        Pressable("Wall", 4f, 0f);
        // Each pair is a cursor x and the sprite name expected there. Colliders of size 1 at x 1
        // to 4 do not overlap. The wall at 4 has no changer, x −3 has no collider, and returning
        // to 1 checks that the gear sprite comes back.
        foreach (var (x, sprite) in new[] { (1f, "gear"), (2f, "transition"), (3f, "search"), (4f, "main"), (1f, "gear"), (-3f, "main") })
        {
            cursor.transform.position = new Vector3(x, 0f);
            Frame();
            Assert.Equal(sprite, cursor.GetComponent<SpriteRenderer>().sprite.name);
        }
    }

    [Fact]
    public void APressesAButtonTakesAnItemAndDropsTheCarriedItemOnlyIntoTheSlotThatNeedsIt()
    {
        GameObject buttonObject = Pressable("Button", 1f, 0f);
        int clicks = 0;
        buttonObject.AddComponent<Button>().onClick.AddListener(() => clicks++);
        PressAt(buttonObject);
        Assert.Equal(1, clicks);

        GameObject item = Pressable("Key", 2f, 0f);
        item.AddComponent<CollectableItem>();
        // Pressing a collectable deactivates its object.
        PressAt(item);
        Assert.False(item.activeSelf);

        cursor.SwitchToItem("key", new Sprite());
        Slot wrongSlot = Slot<Slot>("Lock", -1f, "rope");
        // The slot needs "rope" while the cursor carries "key", so the placed item stays hidden
        // and the key stays carried.
        PressAt(wrongSlot.gameObject);
        Assert.False(wrongSlot.placedItem.activeSelf);
        Assert.True(cursor.itemTaken);
        // Each of the three slot kinds accepts the key: its placed item appears and the cursor
        // lets go. The key is taken again before every press.
        foreach (ItemSlot slot in new ItemSlot[] { Slot<Slot>("Door", -2f, "key"), Slot<SlotQ311>("Q311", -3f, "key"), Slot<Loc05LiftSlot>("Lift", -4f, "key") })
        {
            cursor.SwitchToItem("key", new Sprite());
            PressAt(slot.gameObject);
            Assert.True(slot.placedItem.activeSelf);
            Assert.False(cursor.itemTaken);
        }
    }

    /// <summary>
    /// Builds a pressable slot at (x, 0) whose placed item starts inactive, so an active item after
    /// a press shows the item went in.
    /// </summary>
    private static T Slot<T>(string name, float x, string neededItem) where T : ItemSlot, new()
    {
        T slot = Pressable(name, x, 0f).AddComponent<T>();
        slot.neededItem = neededItem;
        slot.placedItem = Host.Child(name + " item", null);
        slot.placedItem.SetActive(false);
        return slot;
    }

    [Fact]
    public void APressesTheMinigames()
    {
        Add<Loc03MG02>("Loc03MG02");
        Pressable("Board", 0f, 0f);
        GameObject part = Pressable("Part", 1f, 0f);
        part.AddComponent<Loc03MG02Part>();
        PressAt(part);
        // With Loc03MG02 open, pressing a part grabs it; on the next frame it sits at the cursor,
        // and a later press anywhere drops it.
        Assert.True(Loc03MG02Part.grab);
        cursor.transform.position = new Vector3(-1f, -1f);
        Frame();
        Assert.Equal(new Vector3(-1f, -1f), part.transform.position);
        PressAt(Pressable("Spot", 0f, 0f));
        Assert.False(Loc03MG02Part.grab);

        Add<Loc02MG02>("Loc02MG02");
        GameObject bucket = Pressable("Bucket", 2f, 2f);
        bucket.AddComponent<Loc02MG02Bucket>();
        PressAt(bucket);
        PressAt(Pressable("Well", -3f, 2f));
        // The dropped bucket ends at the well's position, (−3, 2).
        Assert.Equal((false, new Vector3(-3f, 2f)), (Loc02MG02Bucket.grab, bucket.transform.position));

        Add<Loc04MG01>("Loc04MG01");
        Loc04MG01Button toggle = Pressable("Toggle", 3f, 3f).AddComponent<Loc04MG01Button>();
        PressAt(toggle.gameObject);
        Assert.True(toggle.pressed);

        L1MG3Button rotator = Pressable("Rotator", 4f, 3f).AddComponent<L1MG3Button>();
        rotator.target = Host.Child("Wheel", null).transform;
        PressAt(rotator.gameObject);
        // A single press turns the target 90 degrees about z.
        Assert.Equal(90f, rotator.target.eulerAngles.z);

        Add<Loc04MG04>("Loc04MG04");
        Loc04MG04Bug bug = Add<Loc04MG04Bug>("Bug", 0f, 4f);
        Loc04MG04Button right = Pressable("Right", 5f, 3f).AddComponent<Loc04MG04Button>();
        right.right = true;
        PressAt(right.gameObject);
        // A single press on the right button moves the bug from x 0 to 5 × FrameTime.
        Assert.Equal(5f * Host.FrameTime, bug.transform.position.x);
    }

    [Fact]
    public void ACarriedItemBlocksPuzzleClicksAndAHiddenCursorClicksNothing()
    {
        L1MG3Button rotator = Pressable("Rotator", 1f, 0f).AddComponent<L1MG3Button>();
        rotator.target = rotator.transform;
        int clicks = 0;
        rotator.gameObject.AddComponent<Button>().onClick.AddListener(() => clicks++);
        cursor.SwitchToItem("key", new Sprite());
        PressAt(rotator.gameObject);
        // While an item is carried, the Button's onClick still runs but the rotator does not turn.
        Assert.Equal((1, 0f), (clicks, rotator.target.eulerAngles.z));

        cursor.HideGamepadCursor(true, true);
        PressAt(rotator.gameObject);
        // Once the cursor is hidden, nothing is pressed, and its sprite renderer is disabled.
        Assert.Equal(1, clicks);
        Assert.False(cursor.GetComponent<SpriteRenderer>().enabled);
    }

    [Fact]
    public void InventoryWindowOpensLeftOrRightAndClosingItDropsTheCarriedItem()
    {
        InventoryListManager inventory = Inventory();
        cursor.ShowInventoryItem(true, true);
        // This call enables only the right window's frame and marks the inventory as selected.
        Assert.Equal((false, true, true), (inventory.leftWindow.frame.enabled, inventory.rightWindow.frame.enabled, InventoryWindow.selected));

        Sprite key = new Sprite();
        cursor.SwitchToItem("key", key);
        inventory.collectedItemIndex = 2;
        Assert.Equal((true, key), (cursor.cursorInventoryItem.gameObject.activeSelf, cursor.cursorInventoryItem.sprite));
        cursor.ShowInventoryItem(false, false);
        Assert.Equal((false, false, false), (inventory.leftWindow.frame.enabled, inventory.rightWindow.frame.enabled, InventoryWindow.selected));
        // Closing with (false, false) disables both frames, deselects the window, resets
        // collectedItemIndex from 2 to 0 and drops the carried key, leaving an empty item name.
        Assert.Equal((0, false, false, ""), (inventory.collectedItemIndex, cursor.itemTaken, cursor.cursorInventoryItem.gameObject.activeSelf, cursor.cursorInventoryItemName));
    }

    [Fact]
    public void KeyboardButtonTypesItsKeyIntoTheProfileBuilderClickedOrPressed()
    {
        ProfileBuilder builder = Add<ProfileBuilder>("ProfileBuilder");
        builder.nameText = builder.gameObject.AddComponent<Text>();
        GameObject key = Pressable("A", 1f, 0f);
        key.AddComponent<Button>();
        key.AddComponent<ProfileBuilderKeyboardButton>();
        // One frame lets the keyboard button's Start run before any input arrives.
        Frame();
        key.GetComponent<Button>().onClick.Invoke();
        PressAt(key);
        // The onClick call and the A press each type the key's letter, so the name becomes "AA".
        Assert.Equal("AA", builder.nameText.text);
    }
}
