/*
 * Sets up an NPC with a random body material, glow and facing, links it to its lost object, and
 * reacts when a puppy carrying that object barks at it.
 */
using System.Collections.Generic;
using UnityEngine;

public class NPC : MonoBehaviour
{
    public LostObjectController lostObject;

    public List<Material> bodies;
    public Renderer bodyMesh;
    public GlowColor glowController;

    Animator _animator;

    public bool hasObject;

    [Header("Audio")]
    public AudioClip yaySound;
    AudioSource _audioSource;

    private void Awake()
    {

        _animator = GetComponentInChildren<Animator>();

        _audioSource = GetComponent<AudioSource>();

    }

    private void Start()
    {
        lostObject.SetLostObject(this);
        // The int Random.Range excludes the upper bound, so any index from 0 to Count-1 can be
        // chosen.
        bodyMesh.material = bodies[UnityEngine.Random.Range(0, bodies.Count)];

        glowController.SetGlow();

        float yRot = UnityEngine.Random.Range(0f, 360f);
        transform.Rotate(Vector3.up, yRot);
    }

   public void IsBeingBarkedAt(FirstPuppyController puppy)
    {
        // Check if NPC is being barked at properly
        if (puppy.currentObject != null && puppy.currentObject == lostObject)
        {
            // Only a puppy holding this NPC's own lost object triggers the celebration and the
            // delivery.
            _animator.SetTrigger("Celebrate");
            hasObject = true;
            _audioSource.PlayOneShot(yaySound);

            puppy.DeliveredObject();
        }
    }

    /// <summary>
    /// True when the Player-tagged object is under 3 units away, looked up by tag on every call.
    /// </summary>
    public bool CheckIfBeingBorkedAt()
    {
        // Check if player is close enough
        if (Vector3.Distance(GameObject.FindWithTag("Player").transform.position, transform.position) < 3f)
        {
            return true;
        }

        return false;
    }
}
