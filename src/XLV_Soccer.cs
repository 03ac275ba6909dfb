using UnityEngine;

/// <summary>
/// Marks the title object; GameManager.OK reads its height.
/// </summary>
public class XLV_Soccer : MonoBehaviour
{
}
