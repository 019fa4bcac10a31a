using System;
using UnityEngine;

/// <summary>
/// The drag mode shared by the camera scripts: "0" makes a left drag orbit (MouseOrbitPanV2), "1"
/// makes it pan the pivot (CubePan).
/// </summary>
[Serializable]
public class pan : MonoBehaviour
{
    [NonSerialized]
    public static string cc = "0";
}
