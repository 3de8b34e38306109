/*
 * Names a placed item with local position, rotation and an id starting at -1; Clone returns an
 * independent copy since every field is a value or string.
 */
using UnityEngine;
using TabTale;


public class LocatorDescription
{
    public string itemName = string.Empty;
    public Vector3 localPosition = Vector3.zero;
    public Quaternion localRotation = Quaternion.identity;
    public int id = -1;

    public LocatorDescription Clone()
    {
        return new LocatorDescription()
        {
            itemName = itemName,
            localPosition = localPosition,
            localRotation = localRotation,
            id = id,
        };
    }
}
