/*
 * Main loads the scene at build index 1 as soon as it runs.
 */
using System;
using UnityEngine;

[Serializable]
public class aguarde : MonoBehaviour
{
    public virtual void Main()
    {
        Application.LoadLevel(1);
    }
}
