/*
 * Creates the music prefab at scene start unless an object named as its clone already exists, so
 * no second copy plays.
 */
using System;
using UnityEngine;

[Serializable]
public class SpawnMusic : MonoBehaviour
{
    public Transform music;

    public SpawnMusic()
    {
        return;
    }

    public void Start()
    {
        if (GameObject.Find("MMMusic(Clone)") == null)
        {
            UnityEngine.Object.Instantiate(music);
        }
        return;
    }

    public void Main()
    {
        return;
    }
}
