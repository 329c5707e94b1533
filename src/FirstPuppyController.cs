/*
 * Tracks the carried lost object; delivering clears it, then notifies UIManager.
 */
using UnityEngine;

public class FirstPuppyController : MonoBehaviour
{
    public LostObjectController currentObject;

    public void DeliveredObject()
    {
        currentObject = null;
        UIManager.Instance.DeliveredObject();
    }
}
