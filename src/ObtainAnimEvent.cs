/*
 * Deactivates its own GameObject whenever AminFunc is called.
 */
using UnityEngine;

public class ObtainAnimEvent : MonoBehaviour
{
    public void AminFunc()
    {
        gameObject.SetActive(false);
    }


}
