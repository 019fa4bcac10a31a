using System;
using UnityEngine;

/// <summary>
/// Whether the bone labels are on: botaoOssos sets it to 1 at start and to 0 when the skeleton is
/// x-rayed or hidden.
/// </summary>
[Serializable]
public class legendaOssos : MonoBehaviour
{
    [NonSerialized]
    public static int legendaosso;
}
