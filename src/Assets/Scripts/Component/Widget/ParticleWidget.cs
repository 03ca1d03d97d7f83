/*
 * Keeps a particle effect scaled with its parent transform's x scale. For a ParticleSystem it
 * scales start size and start lifetime; for a legacy ParticleEmitter it scales the min and max
 * size. Start chooses which component to use and calls AdaptView, which records the base values
 * and applies them. Update then reapplies the scale every frame, so the effect follows changes to
 * the parent's scale.
 */
using UnityEngine;

public class ParticleWidget : MonoBehaviour
{
    public Transform parent;
    bool isNewParticle;

    /// <summary>
    /// Base values captured in AdaptView. Update always multiplies these, not the live values, so
    /// the scale does not build up from frame to frame.
    /// </summary>
    float startSize;
    float startLifetime;

    float minSize;
    float maxSize;

    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {
        // With no parent assigned in the Inspector, the direct transform parent is used.
        if (null == parent)
        {
            parent = transform.parent;
        }

        if (GetComponent<ParticleSystem>())
        {
            isNewParticle = true;
        }
        else
        {
            isNewParticle = false;
        }

        AdaptView();
    }

    /// <summary>
    /// Example: a base start size of 2 with a parent x scale of 0.5 becomes 1.
    /// </summary>
    public void AdaptView()
    {
        if (isNewParticle)
        {
            startSize = GetComponent<ParticleSystem>().startSize;
            startLifetime = GetComponent<ParticleSystem>().startLifetime;
            GetComponent<ParticleSystem>().startSize = startSize * parent.localScale.x;
            GetComponent<ParticleSystem>().startLifetime = startLifetime * parent.localScale.x;
        }
        else
        {
            minSize = GetComponent<ParticleEmitter>().minSize;
            maxSize = GetComponent<ParticleEmitter>().maxSize;
            GetComponent<ParticleEmitter>().minSize = minSize * parent.localScale.x;
            GetComponent<ParticleEmitter>().maxSize = maxSize * parent.localScale.x;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (isNewParticle)
        {
            GetComponent<ParticleSystem>().startSize = startSize * parent.localScale.x;
            GetComponent<ParticleSystem>().startLifetime = startLifetime * parent.localScale.x;
        }
        else
        {
            GetComponent<ParticleEmitter>().minSize = minSize * parent.localScale.x;
            GetComponent<ParticleEmitter>().maxSize = maxSize * parent.localScale.x;
        }
    }
}
