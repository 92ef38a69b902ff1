using UnityEngine;

/// <summary>
/// Update is empty, so this component adds no per-frame behavior.
/// </summary>
public class Shield : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        
    }
}
