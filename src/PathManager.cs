/*
 * Holds an array of transforms that mark path positions.
 */
using UnityEngine;

public class PathManager : MonoBehaviour
{
    public Transform[] wayPathPosition;
}
