/*
 * Shows or hides a social panel on each button press, flipping a flag so that successive presses
 * alternate between the two.
 */
using System;
using UnityEngine;

public class ScocialOnOff : MonoBehaviour
{
    public GameObject socialCanvas;
    /// <summary>
    /// True means the next press will show the panel.
    /// </summary>
    public Boolean isSocialPress = true;

    public void Socialbtn()
    {
        if (isSocialPress)
        {
            socialCanvas.SetActive(true);
            isSocialPress = false;
        }
        else
        {
            socialCanvas.SetActive(false);
            isSocialPress = true;
        }
    }

    private void Start()
    {
    }

    private void Update()
    {
    }
}
