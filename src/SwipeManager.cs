/*
 * Persistent singleton that turns a press-and-release gesture into an up, down, left or right
 * swipe and passes it to the camera of the active location scene. Each frame, Update advances the
 * re-enable timer and then reads touch and mouse input. A press or release counts only in a frame
 * where DragHandler.itemBeingDragged is set. CheckSwipeDirection measures the vector between the
 * two positions, and ToArea picks the camera by scene name. Reset clears the positions and starts
 * a two-second timer that sets active back to true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SwipeManager : MonoBehaviour
{
    public bool active = true;
    public static SwipeManager Instance;

    /// <summary>
    /// Threshold in screen pixels: the move along an axis must exceed 500 to count as a swipe.
    /// </summary>
    public float swipeCorrection = 500;

    /// <summary>
    /// Seconds counted since the last Reset while filling is true.
    /// </summary>
    public float fillTime;
    private bool filling;


    public Vector2 firstPressPos;
    public Vector2 secondPressPos;
    public Vector2 currentSwipe;

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        else
        {
            //Если такой объект уже создан то удаляем его. Важно: удаляем не Instance а gameObject
            Destroy(gameObject);
            return;
        }

        //Помечаем объект который требуется оставить при переключении сцен
        DontDestroyOnLoad(gameObject);
    }

    private void Update()
    { 
        CheckFilling();
        SwipeTouch();
        SwipeMouse();
    }

    /// <summary>
    /// Called each frame from Update, so swipes come back 2 seconds after Reset.
    /// </summary>
    private void CheckFilling()
    {
        if (filling)
        {
            Fill();
        }
    }
    
    private void Fill()
    {
        fillTime += Time.deltaTime; 

        // Example: at 60 frames per second deltaTime is about 0.0167, so about 120 frames pass
        // before active returns.
        if (fillTime >= 2)
        {
            Debug.Log("Swipe Active");
            filling = false;
            active = true;
        }
    }

    public void Reset()
    {
        // Clears all input axes and buttons for one frame, so a press still held does not carry
        // into the next gesture.
        Input.ResetInputAxes();

        fillTime = 0.0f;
        filling = true;

        firstPressPos = new Vector2(0.0f, 0.0f);
        secondPressPos = new Vector2(0.0f, 0.0f);
        currentSwipe = new Vector2(0.0f, 0.0f);
    }

    public void SwipeTouch()
    {
        if (Input.touches.Length > 0)
        {
            // Only the first touch is read; further fingers are ignored.
            Touch t = Input.GetTouch(0);

            if (DragHandler.itemBeingDragged != null)
            {
                if (t.phase == TouchPhase.Began)
                {
                    firstPressPos = new Vector2(t.position.x, t.position.y);
                }

                if (t.phase == TouchPhase.Ended)
                {
                    secondPressPos = new Vector2(t.position.x, t.position.y);

                    CheckSwipeDirection();
                }
            }
        }
    }

    /// <summary>
    /// The same swipe as SwipeTouch, with the left mouse button.
    /// </summary>
    public void SwipeMouse()
    {
        if (DragHandler.itemBeingDragged != null)
        {
            if (Input.GetMouseButtonDown(0))
            {
                firstPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            }

            if (Input.GetMouseButtonUp(0))
            {
                secondPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);

                CheckSwipeDirection();
            }
        }
    }

    /// <summary>
    /// Turns the swipe from firstPressPos to secondPressPos into a direction for the location's camera.
    /// </summary>
    private void CheckSwipeDirection()
    {
        // Example: a press at (100,200) and a release at (150,800) give (50,600), and 600 > 500
        // counts as an up swipe.
        currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);

        Debug.Log(currentSwipe);

        // While inactive, the vector is still computed and logged, but no direction is sent.
        if (active)
        {
            // The vertical tests come first, so a diagonal past the threshold on both axes counts
            // as up or down; a move within 500 on both axes does nothing.
            if (currentSwipe.y > swipeCorrection)
            {
                Debug.Log("up swipe");

                ToArea("up");
            }
            else if (currentSwipe.y < -swipeCorrection)
            {
                Debug.Log("down swipe");

                ToArea("down");
            }
            else if (currentSwipe.x < -swipeCorrection)
            {
                Debug.Log("left swipe");

                ToArea("left");
            }
            else if (currentSwipe.x > swipeCorrection)
            {
                Debug.Log("right swipe");

                ToArea("right");
            }
        }
    }

    private void ToArea(string swipeDirection)
    {
        // Swipes are dropped while GameManager reports a window as open.
        if (!GameManager.Instance.GetWindowStatus())
        {
            // Only scenes Loc01 to Loc07 react; in any other scene the swipe is ignored.
            if (SceneManager.GetActiveScene().name == "Loc01")
            {
                Loc01SmoothCamera2D.Instance.Swipe(swipeDirection);
            }

            else if (SceneManager.GetActiveScene().name == "Loc02")
            {
                Loc02SmoothCamera2D.Instance.Swipe(swipeDirection);
            }

            else if (SceneManager.GetActiveScene().name == "Loc03")
            {
                Loc03Camera.Instance.Swipe(swipeDirection);
            }

            else if (SceneManager.GetActiveScene().name == "Loc04")
            {
                Loc04Camera.Instance.Swipe(swipeDirection);
            }

            else if (SceneManager.GetActiveScene().name == "Loc05")
            {
                Loc05Camera.Instance.Swipe(swipeDirection);
            }

            else if (SceneManager.GetActiveScene().name == "Loc06")
            {
                Loc06Camera.Instance.Swipe(swipeDirection);
            }

            else if (SceneManager.GetActiveScene().name == "Loc07")
            {
                Loc07Camera.Instance.Swipe(swipeDirection);
            }
        }
    }
}
