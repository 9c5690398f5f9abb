/*
 * Holds a static Transform other scripts can share; lifecycle methods are empty.
 */
using UnityEngine;

public class RotateManStaticScriptAsBridge : MonoBehaviour
{
    public static Transform attackingDogObject;

    private void Start()
    {
    }

    private void Update()
    {
    }
}
