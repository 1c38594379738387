/*
 * Empty class with no members, holding no state and defining no behavior.
 */
using UnityEngine;

public class XboxSaveManager 
{
}
