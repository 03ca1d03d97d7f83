/*
 * Each frame pins this object 8.246965 units above its parent, facing down and turned to match the
 * parent's forward.
 */
using UnityEngine;

public class BlobShadowController : MonoBehaviour
{

    private void Update()
    {
          transform.position = this.transform.parent.position + Vector3.up * (9f - 0.753035f);
        transform.rotation = Quaternion.LookRotation(-Vector3.up, transform.parent.forward);
    }
}
