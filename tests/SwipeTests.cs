/*
 * Tests swiping in the location scenes. A touch or mouse swipe moves the location's camera while
 * an item is being dragged. It does nothing with a window open, below 500 pixels, or outside the
 * locations. Helpers place a camera at a fixed start with wide bounds, begin a drag on a new item,
 * and feed a swipe as a press in one frame and a release in the next. The file also covers the
 * swipe manager's delay after Reset and the tutorial arrow hiding.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class SwipeTests : World
{
    /// <summary>
    /// Both movement checks expect the z of -10 to stay unchanged.
    /// </summary>
    private static readonly Vector3 Start = new Vector3(0f, 0f, -10f);

    private static Transform Camera<T>() where T : LocationCamera<T>, new()
    {
        T camera = Add<T>(typeof(T).Name);
        camera.transform.position = Start;
        // Bounds of ±100 are wide enough that none of the swipes tested here is clamped.
        camera.minPosition = new Vector2(-100f, -100f);
        camera.maxPosition = new Vector2(100f, 100f);
        return camera.transform;
    }

    private static DragHandler DraggedItem()
    {
        DragHandler item = Add<DragHandler>("Item");
        // The drag is begun but never ended, so the item stays dragged for the rest of the test.
        item.OnBeginDrag(new PointerEventData(EventSystem.current));
        return item;
    }

    private static void TouchSwipe(float dx, float dy)
    {
        // Began and Ended come in separate frames, so the swipe is measured between the two touch
        // positions.
        StandIn.touches.Add(new Touch { position = new Vector2(100f, 100f), phase = TouchPhase.Began });
        Frame();
        StandIn.touches.Add(new Touch { position = new Vector2(100f + dx, 100f + dy), phase = TouchPhase.Ended });
        Frame();
    }

    private static void MouseSwipe(float dx, float dy)
    {
        StandIn.mousePosition = new Vector3(900f, 500f);
        StandIn.mouseButtonsDown.Add(0);
        Frame();
        StandIn.mousePosition = new Vector3(900f + dx, 500f + dy);
        StandIn.mouseButtonsUp.Add(0);
        Frame();
    }

    [Theory]
    [InlineData("Loc01")]
    [InlineData("Loc02")]
    [InlineData("Loc03")]
    [InlineData("Loc04")]
    [InlineData("Loc05")]
    [InlineData("Loc06")]
    [InlineData("Loc07")]
    public void TouchOrMouseSwipeWithADraggedItemMovesTheLocationsCamera(string location)
    {
        Game(location);
        Transform camera = location switch
        {
            "Loc01" => Camera<Loc01SmoothCamera2D>(),
            "Loc02" => Camera<Loc02SmoothCamera2D>(),
            "Loc03" => Camera<Loc03Camera>(),
            "Loc04" => Camera<Loc04Camera>(),
            "Loc05" => Camera<Loc05Camera>(),
            "Loc06" => Camera<Loc06Camera>(),
            _ => Camera<Loc07Camera>(),
        };
        DraggedItem();
        TouchSwipe(600f, 700f);
        // Only the dominant axis moves. The touch (dx 600, dy 700) is mostly vertical and adds
        // 10.8 to y. The mouse swipe (dx -800, dy 100) is mostly horizontal and subtracts 19.2
        // from x.
        Assert.Equal(new Vector3(0f, 10.8f, -10f), camera.position);
        MouseSwipe(-800f, 100f);
        Assert.Equal(new Vector3(-19.2f, 10.8f, -10f), camera.position);
    }

    [Theory]
    [InlineData("Loc01", true, 600f)]
    [InlineData("Loc01", false, 499f)]
    [InlineData("MainMenu", false, 600f)]
    public void NoSwipeWithAWindowOpenUnder500PixelsOrOutsideTheLocations(string scene, bool windowOpen, float distance)
    {
        Game(scene);
        Transform camera = Camera<Loc01SmoothCamera2D>();
        GameManager.Instance.SetWindowStatus(windowOpen);
        DraggedItem();
        // A downward touch and a rightward mouse swipe of the same distance are both tried, and
        // the camera must stay at Start.
        TouchSwipe(0f, -distance);
        MouseSwipe(distance, 0f);
        Assert.Equal(Start, camera.position);
    }

    [Fact]
    public void SwipesComeBackTwoSecondsAfterReset()
    {
        Game("Loc02");
        SwipeManager.Instance.active = false;
        SwipeManager.Instance.Reset();
        // Swipes stay off for seven frames after Reset and come back on the eighth.
        Frame(7);
        Assert.False(SwipeManager.Instance.active);
        Frame();
        Assert.True(SwipeManager.Instance.active);
    }

    [Fact]
    public void TutorialArrowHidesWhileAnItemIsDraggedOrOnTheGamepadCursor()
    {
        Game("Loc01");
        TutorialArrow arrow = Add<TutorialArrow>("TutorialArrow");
        arrow.image = arrow.gameObject.AddComponent<Image>();
        DragHandler item = DraggedItem();
        Frame();
        Assert.False(arrow.image.enabled);
        item.OnEndDrag(new PointerEventData(EventSystem.current));
        Frame();
        Assert.True(arrow.image.enabled);
        // Putting an item on the gamepad cursor hides the arrow even though no drag is active.
        GamepadCursor.Instance.SwitchToItem("key", new Sprite());
        Frame();
        Assert.False(arrow.image.enabled);
    }
}
