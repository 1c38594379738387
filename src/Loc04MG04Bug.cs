using UnityEngine;

/// <summary>
/// The bug of its minigame, moved sideways.
/// </summary>
public class Loc04MG04Bug : SceneSingleton<Loc04MG04Bug>
{
    public float speed = 5f;

    public void MoveRight()
    {
        transform.Translate(new Vector3(speed * Time.deltaTime, 0f), Space.World);
    }

    public void MoveLeft()
    {
        transform.Translate(new Vector3(-speed * Time.deltaTime, 0f), Space.World);
    }
}
