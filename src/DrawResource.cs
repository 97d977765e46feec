using UnityEngine;

/// <summary>
/// Marks a second clickable that stands for the resource deck: a Survivor used on it scavenges
/// (UseResourceMode.TestS).
/// </summary>
public class DrawResource : MonoBehaviour
{
}
