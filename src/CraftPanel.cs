using UnityEngine;

public class CraftPanel : MonoBehaviour
{
	public GameObject cellprefab;

	public int[] arr;

	public Vector3[] posXY;

	public GameObject[] cellArr;

	private GameObject hand;

	public GameObject handPrefab;

	private bool isHand;

	private string type;

	private Vector3 firstVec3;

	private Vector3 secondVec3;

	public void Init(int[] _arr, string _type, Vector3[] _posXY)
	{
		// Always allocates 21 cells, whatever the length of _arr. Sort runs only after every field
		// is set.
		this.cellArr = new GameObject[21];
		this.arr = _arr;
		this.posXY = _posXY;
		this.type = _type;
		this.Sort();
	}

	public void Sort()
	{
	}

	public void ChangeHandDirection()
	{
	}

	public void CheckTutorialHand()
	{
	}
}
