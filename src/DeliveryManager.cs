/*
 * Keeps one scene-wide instance that collects the NPC component of every NPC-tagged object at
 * Start and picks one of them at random as the delivery target.
 */
using System.Xml.Serialization;
using UnityEngine;

public class DeliveryManager : MonoBehaviour
{
    public NPC deliveryTarget;
    NPC[] _npcs;
    public static DeliveryManager Instance { get; private set; }

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }

        // A second copy destroys its own GameObject, so Instance keeps the first one.
        if (Instance != this)
        {
            Destroy(gameObject);
        }
    }
    private void Start()
    {
        GetAllNPCs();
    }

    void GetAllNPCs()
    {
        GameObject[] npcObjects = GameObject.FindGameObjectsWithTag("NPC");

        _npcs = new NPC[npcObjects.Length];

        for(int i = 0; i < npcObjects.Length; i++) 
        {
            _npcs[i] = npcObjects[i].GetComponent<NPC>();
        }
    }

    /// <summary>
    /// Call only after Start has filled _npcs; the int Random.Range excludes its upper bound.
    /// </summary>
    public void GetNewDeliveryTarget()
    {
        deliveryTarget = _npcs[UnityEngine.Random.Range(0, _npcs.Length)];
    }
}
