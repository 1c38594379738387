using UnityEngine;

/// <summary>
/// The camera of location 1, with its area D shown over it or hidden.
/// </summary>
public class Loc01SmoothCamera2D : LocationCamera<Loc01SmoothCamera2D>
{
    public GameObject AreaDGO;

    public void switchAD()
    {
        AreaDGO.SetActive(!AreaDGO.activeSelf);
    }
}
