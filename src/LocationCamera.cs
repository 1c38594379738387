using UnityEngine;

/// <summary>
/// Base of the locations' cameras: a swipe moves the camera one area that way, within the location's
/// bounds.
/// </summary>
public class LocationCamera<T> : SceneSingleton<T> where T : LocationCamera<T>
{
    public Vector2 areaSize = new Vector2(19.2f, 10.8f);
    public Vector2 minPosition;
    public Vector2 maxPosition;

    public void Swipe(string direction)
    {
        Vector3 position = transform.position;
        if (direction == "up")
            position.y += areaSize.y;
        else if (direction == "down")
            position.y -= areaSize.y;
        else if (direction == "left")
            position.x -= areaSize.x;
        else if (direction == "right")
            position.x += areaSize.x;

        transform.position = new Vector3(Mathf.Clamp(position.x, minPosition.x, maxPosition.x), Mathf.Clamp(position.y, minPosition.y, maxPosition.y), position.z);
    }
}
