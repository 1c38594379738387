/*
 * Drives a world-space cursor from the gamepad sticks. Each frame Update reads the Xbox stick axes
 * and moves the cursor. Full stick deflections become step moves for the active GamepadUIControls
 * menu, and the position is clamped to the main camera's view. A zero-direction 2D raycast at the
 * cursor finds the collider under it, which sets the cursor sprite. On joystick button 0 that
 * collider also gets a UI submit event and direct calls into item, slot and mini-game components.
 * SwitchToItem sets itemTaken and the carried item's name, slot drops receive that name, and
 * HideCursorInventoryItem clears both.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Rewired;

public class GamepadCursor : MonoBehaviour {

    /// <summary>
    /// Awake keeps the first instance and destroys any later object with this component; other
    /// classes reach the cursor through this field.
    /// </summary>
    public static GamepadCursor Instance;

    /// <summary>
    /// Multiplies left-stick input already scaled by frame time, so a full deflection moves about
    /// 20 units per second along the cursor's own axes.
    /// </summary>
    public float speed = 20f;
    /// <summary>
    /// Right-stick multiplier; with the default values the right stick moves a quarter as fast as
    /// the left.
    /// </summary>
    public float speedSlow = 5f;
    public bool gamepadLocked; // Player can't move cursor in this case
    private Animator anim;
    private Vector2 clampedWorldPos;
    /// <summary>
    /// Name of the last collider hit, so a hit is logged only when a differently named object comes
    /// under the cursor; it is not reset when nothing is hit, so returning to the same object logs
    /// nothing.
    /// </summary>
    private string hitObjectName = "";

    public string psRX = "RJHorizontal (PS4)";
    public string psRY = "RJVertical (PS4)";
    public string psLX = "LJHorizontal (PS4)";
    public string psLY = "LJVertical (PS4)";
    public string ps4X = "X (PS4)";
    /// <summary>
    /// Input Manager axis names read in Update; Input.GetAxis throws if an axis with that name is
    /// not defined in the project's input settings.
    /// </summary>
    public string xboxRX = "RJHorizontal (Xbox)";
    public string xboxRY = "RJVertical (Xbox)";
    public string xboxLX = "LJHorizontal (Xbox)";
    public string xboxLY = "LJVertical (Xbox)";
    public string xboxA = "A (Xbox)";

    /// <summary>
    /// Copied into the sprite renderer's enabled flag every Update, even while gamepadLocked is
    /// set.
    /// </summary>
    public bool visible = true;
    /// <summary>
    /// Gates PressOnCollider, ShowInventoryItem and all of GamepadManager's button routing;
    /// HideGamepadCursor sets it to the opposite of its hide flag.
    /// </summary>
    public bool clickAllowed = true;
    public bool freeMoving = true;
    /// <summary>
    /// Start overwrites both inspector values with the camera's half extents in world units:
    /// orthographicSize 5 and aspect 16/9 give maxHeight 5 and maxWidth about 8.89.
    /// </summary>
    public float maxHeight = 1920f;
    public float maxWidth = 1080f;

    /// <summary>
    /// While true, DetectRaycastHit leaves the sprite unchanged and CheckMGEvents does nothing.
    /// </summary>
    public bool itemTaken; // Is player move some item in his inventory
    private SpriteRenderer cursorImage;
    public Sprite mainCursor;
    public Sprite transitionCursor;
    public Sprite gearCursor;
    public Sprite searchCursor;
    public string cursorInventoryItemName; //Name of inventory item, taking by player
    public SpriteRenderer cursorInventoryItem; // A copy of taking inventory item

    /// <summary>
    /// Seconds counted toward the 0.2 s repeat delay in CheckMoveButtons; it is reset to zero only
    /// when a step is sent.
    /// </summary>
    public float fillTime;

    /// <summary>
    /// Kept in a field so the public PressOnCollider acts on whatever the most recent
    /// DetectRaycastHit found.
    /// </summary>
    RaycastHit2D hit;

    private void Awake() {
        if (Instance == null) {
            Instance = this;
        } else {
            Destroy(gameObject);
        }
    }

    private void Start() {
        // An Animator and a SpriteRenderer must be on the same object; Update uses cursorImage
        // every frame.
        anim = GetComponent<Animator>();
        cursorImage = GetComponent<SpriteRenderer>();
        maxHeight = Camera.main.orthographicSize;
        maxWidth = maxHeight * Camera.main.aspect;
    }

    /// <summary>
    /// value true hides the cursor and blocks clicks. lockStatus separately stops stick movement,
    /// so a hidden cursor can still move and a visible one can be frozen.
    /// </summary>
    public void HideGamepadCursor(bool value, bool lockStatus) {
        visible = !value;
        gamepadLocked = lockStatus;
        clickAllowed = !value;
    }

    void FixedUpdate() {
    }

    public void SetCursorTarget(Transform target) {
        // Copies the target's z too; the clamp in the next Update keeps that z and only pulls x
        // and y into view.
        transform.position = target.position;
    }

    void Update() {
        if (!gamepadLocked) {
            // The raw axes go to CheckMoveButtons, which needs a full ±1 deflection. MoveCursor
            // gets them multiplied by frame time, so movement does not depend on frame rate.
            float lx = Input.GetAxis(xboxLX), ly = Input.GetAxis(xboxLY), rx = Input.GetAxis(xboxRX), ry = Input.GetAxis(xboxRY);
            MoveCursor(lx * Time.deltaTime, ly * Time.deltaTime, rx * Time.deltaTime, ry * Time.deltaTime);
            CheckMoveButtons(lx, ly, rx, ry);
        }
        // Keeps the cursor inside the camera's view.
        Vector3 cameraPosition = Camera.main.transform.position;
        // Example: with the camera at x 0 and maxWidth 8.89, a cursor at x 10 is pulled back to
        // 8.89. This runs even while locked, so positions set by SetCursorTarget also stay in
        // view.
        clampedWorldPos = new Vector2(Mathf.Clamp(transform.position.x, cameraPosition.x - maxWidth, cameraPosition.x + maxWidth),
            Mathf.Clamp(transform.position.y, cameraPosition.y - maxHeight, cameraPosition.y + maxHeight));
        transform.position = new Vector3(clampedWorldPos.x, clampedWorldPos.y, transform.position.z);
        cursorImage.enabled = visible;
        // The same button is read again in DetectRaycastHit for the click; the animation plays
        // even when nothing is under the cursor or clicks are blocked.
        if (Input.GetKeyDown(KeyCode.JoystickButton0)) {
            PlayCursorPressAnimation();
        }
        DetectRaycastHit();
    }

    public void PlayCursorPressAnimation() {
        // The Animator must define a trigger parameter named Press.
        anim.SetTrigger("Press");
    }

    /// <summary>
    /// Called from Update after clamping, so the ray is cast from the final position for this
    /// frame.
    /// </summary>
    private void DetectRaycastHit() { 
        if (!itemTaken) {
            // Reset before the hit test, so a changer sprite lasts only while its object stays
            // under the cursor.
            cursorImage.sprite = mainCursor;
        }
        // A zero direction makes this a point test that returns a collider overlapping the
        // cursor's position, if any.
        hit = Physics2D.Raycast(transform.position, Vector2.zero);
        if (hit.collider != null) {
            if (hit.collider.gameObject.name != hitObjectName) {
                hitObjectName = hit.collider.gameObject.name;
                Debug.Log("Something gets hit. Name: " + hit.collider.gameObject.name);
            }
            // The cursor sprite is left alone while an item is carried, so the item copy stays the
            // visual. Without a changer component under it, the cursor keeps the main sprite.
            if (!itemTaken) {
                // Checked in this order, so an object with more than one changer component shows
                // the gear sprite.
                if (hit.collider.gameObject.GetComponent<CursorGearChanger>()) {
                    cursorImage.sprite = gearCursor;
                } else if (hit.collider.gameObject.GetComponent<CursorTransitionChanger>()) {
                    cursorImage.sprite = transitionCursor;
                } else if (hit.collider.gameObject.GetComponent<CursorSearchCharger>()) {
                    cursorImage.sprite = searchCursor;
                }
            }            
            // A click reaches PressOnCollider from here only when a collider is under the cursor.
            if (Input.GetKeyDown(KeyCode.JoystickButton0)) {
                PressOnCollider();
            }
        }
    }

    /// <summary>
    /// Does nothing when clickAllowed is false or the last raycast found nothing.
    /// </summary>
    public void PressOnCollider() {
        if (clickAllowed && hit.collider != null) {
            Debug.Log("PRESS ON:" + hit.collider.gameObject.name);
            PointerEventData pointerData = new PointerEventData(EventSystem.current);
            // Sends a UI submit event so ISubmitHandler components on the hit object react as if
            // submitted; the pointer data carries no position.
            ExecuteEvents.Execute(hit.collider.gameObject, pointerData, ExecuteEvents.submitHandler);
            // Game components are called directly after the submit event, on the same object.
            CheckCustomEvents(hit.collider.gameObject);
        }
    }

    /// <summary>
    /// Runs item pickup, then slot drops, then mini-game actions; several of these can fire from
    /// one press.
    /// </summary>
    private void CheckCustomEvents(GameObject hitObject) {
        if (hitObject.GetComponent<CollectableItem>() != null) {
            hitObject.GetComponent<CollectableItem>().TryTakeItem();
        }
        CheckSlotEvents(hitObject);
        CheckMGEvents(hitObject);
    }

    private void CheckSlotEvents(GameObject hitObject) { 
        if (hitObject.GetComponent<Slot>() != null) {
            // Each slot component gets the carried item's name, which is empty after
            // HideCursorInventoryItem.
            hitObject.GetComponent<Slot>().OnDrop(cursorInventoryItemName);
        }
        if (hitObject.GetComponent<SlotQ311>() != null) {
            hitObject.GetComponent<SlotQ311>().OnDropByGamepad(cursorInventoryItemName);
        }
        if (hitObject.GetComponent<Loc05LiftSlot>() != null) {
            hitObject.GetComponent<Loc05LiftSlot>().OnDropByGamepad(cursorInventoryItemName);
        }
    }

    /// <summary>
    /// Skipped while an item is carried. For each mini-game whose Instance exists, a press first
    /// releases any piece held, using the static grab flag, and then grabs the piece under the
    /// cursor. One press can therefore drop one piece and pick up another, and a press on an empty
    /// object only releases.
    /// </summary>
    private void CheckMGEvents(GameObject hitObject) {
        if (!itemTaken) {
            if (hitObject.GetComponent<L1MG3Button>() != null) {
                hitObject.GetComponent<L1MG3Button>().RotateObject();
            }
            if (Loc02MG02.Instance != null) {
                if (Loc02MG02Bucket.grab) {
                    // Unlike the other mini-games, this release is given the clicked object.
                    Loc02MG02Bucket.Release(hitObject);
                }
                if (hitObject.GetComponent<Loc02MG02Bucket>() != null) {
                    hitObject.GetComponent<Loc02MG02Bucket>().Grab();
                }
            }
            if (Loc03MG02.Instance != null) {
                if (Loc03MG02Part.grab) {
                    Loc03MG02Part.Release();
                }
                if (hitObject.GetComponent<Loc03MG02Part>() != null) {
                    hitObject.GetComponent<Loc03MG02Part>().Grab();
                }
            }
            if (Loc04MG01.Instance != null) {
                if (hitObject.GetComponent<Loc04MG01Button>() != null) {
                    hitObject.GetComponent<Loc04MG01Button>().Press();
                }
            }
            if (Loc04MG04.Instance != null) {
                if (hitObject.GetComponent<Loc04MG04Button>() != null) {
                    hitObject.GetComponent<Loc04MG04Button>().Click();
                }
            }
            if (Loc05MG01.Instance != null) {
                if (Loc05MG01Part.grab) {
                    Loc05MG01Part.Release();
                }
                if (hitObject.GetComponent<Loc05MG01Part>() != null) {
                    hitObject.GetComponent<Loc05MG01Part>().Grab();
                }
            }
            if (Loc05MG02.Instance != null) {
                if (Loc05MG02Circle.grab) {
                    Loc05MG02Circle.Release();
                }
                if (hitObject.GetComponent<Loc05MG02Circle>() != null) {
                    hitObject.GetComponent<Loc05MG02Circle>().Grab();
                }
            }
        }
    }

    /// <summary>
    /// Each active stick translates once by its own vector: the left at normal speed, the right
    /// at slow speed.
    /// </summary>
    public void MoveCursor(float lx, float ly, float rx, float ry) {
        // Sticks are ignored when GamepadManager reports no joystick; if both sticks are active in
        // one frame their moves add up.
        if (GamepadManager.Instance.gamepadExist) {
            if (lx != 0f || ly != 0f) {
                // Space.Self moves along the cursor's own axes, so a rotated cursor object would
                // rotate the stick directions.
                transform.Translate(new Vector3(lx, ly) * speed, Space.Self);
            }
            if (rx != 0f || ry != 0f) {
                transform.Translate(new Vector3(rx, ry) * speedSlow, Space.Self);
            }
        }
    }

    /// <summary>
    /// Sends at most one menu step per 0.2 s while a stick is held. After a step fillTime is 0 and
    /// grows by frame time; once it reaches 0.2, the first frame with an axis at ±1 sends another
    /// step. If no axis is at full deflection, fillTime stays at or above 0.2, so the next full
    /// push acts at once.
    /// </summary>
    public void CheckMoveButtons(float lx, float ly, float rx, float ry) {
        if (fillTime >= 0.2f) {
            if (GamepadUIControls.Instance != null) {
                // One step per call, checked in order: lx +1 calls MoveLeft(false), lx -1
                // MoveLeft(true), ly +1 MoveUp(true), ly -1 MoveUp(false). Deflections short of 1
                // send nothing, and the right stick never steps.
                if (lx >= 1f) {
                    fillTime = 0f;
                    GamepadUIControls.Instance.MoveLeft(false);
                } else if (lx <= -1f) {
                    fillTime = 0f;
                    GamepadUIControls.Instance.MoveLeft(true);
                } else if (ly >= 1f) {
                    fillTime = 0f;
                    GamepadUIControls.Instance.MoveUp(true);
                } else if (ly <= -1f) {
                    fillTime = 0f;
                    GamepadUIControls.Instance.MoveUp(false);
                } 
            }
        } else {
            fillTime += Time.deltaTime;
            return;
        }
    }

    /// <summary>
    /// value true selects the inventory window on the chosen side. value false closes a selected
    /// window, resets the collected-item index and drops any carried item. Does nothing while
    /// clicks are blocked or no InventoryListManager exists.
    /// </summary>
    public void ShowInventoryItem(bool value, bool right) {
        if (clickAllowed) {
            if (InventoryListManager.Instance != null) {
                if (value) {
                    InventoryListManager.Instance.SelectWindow(right);
                } else {
                    Debug.Log(InventoryWindow.selected);
                    if (InventoryWindow.selected) {
                        InventoryListManager.Instance.DeselectWindows();
                        InventoryListManager.Instance.ResetCollectedItemIndex();
                        HideCursorInventoryItem();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Shows the item on the child renderer and records its name for slot drops; itemTaken then
    /// freezes the cursor sprite and disables mini-game clicks.
    /// </summary>
    public void SwitchToItem(string itemName, Sprite itemImage) {
        Debug.Log("Show inventory item in cursor. Item: " + itemName);
        itemTaken = true;
        cursorInventoryItem.gameObject.SetActive(true);
        cursorInventoryItemName = itemName;
        cursorInventoryItem.sprite = itemImage;
    }

    public void HideCursorInventoryItem () {
        Debug.Log("Hide Inventory Item");
        cursorInventoryItem.gameObject.SetActive(false);
        // Cleared so a later slot press passes an empty name.
        cursorInventoryItemName = "";        
        itemTaken = false;
    }
}
