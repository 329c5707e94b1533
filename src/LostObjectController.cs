/*
 * Holds a lost object's name, icon and owning NPC, set through SetLostObject.
 */
using UnityEngine;

public class LostObjectController : MonoBehaviour
{
    public string objName;
    public Sprite icon;
    public NPC owner;

    public void SetLostObject(NPC npc)
    {
        owner = npc;
    }
}
