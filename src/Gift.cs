using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds a countdown text field with no behaviour of its own.
/// </summary>
public class Gift : MonoBehaviour
{
    public Text countDownTime;

    // Use this for initialization
    void Start ()
    {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
