/*
 * Empty component; DisallowMultipleComponent lets a GameObject carry at most one of it.
 */
using UnityEngine;

[DisallowMultipleComponent]
public class SteamManager : MonoBehaviour
{
}
