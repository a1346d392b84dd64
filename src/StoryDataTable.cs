/*
 * Component holding a game language number as a public field.
 */
using UnityEngine;

public class StoryDataTable : MonoBehaviour
{
    public int gameLanguage;
}
