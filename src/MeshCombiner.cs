/*
 * Statically batches the renderers under this object at start to reduce draw calls.
 */
using UnityEngine;

public class MeshCombiner : MonoBehaviour
{
    void Start()
    {
        StaticBatchingUtility.Combine(gameObject);
    }
}
