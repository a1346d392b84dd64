/*
 * Component holding loot data as plain public fields.
 */
using UnityEngine;

public class Loot : MonoBehaviour
{
    public int level_id;
    public int type;
    public bool start;
}
