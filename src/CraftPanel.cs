/*
 * Lays out a craft board of up to 21 item slots from arr and points a hand between mergeable
 * items. Sort rebuilds every cell from arr and then calls CheckTutorialHand, so any change to arr
 * must be followed by Sort to show up.
 */
using UnityEngine;

public class CraftPanel : MonoBehaviour
{
	public GameObject cellprefab;

	/// <summary>
	/// Item id per slot. 0 or below means empty, and entries past slot 21 are never shown.
	/// </summary>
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
		this.cellArr = new GameObject[21];
		this.arr = _arr;
		this.posXY = _posXY;
		this.type = _type;
		this.Sort();
	}

	/// <summary>
	/// Rebuilds the board from arr: one cell for each filled slot, seven to a row.
	/// </summary>
	public void Sort()
	{
		for (int i = 0; i < this.cellArr.Length; i++)
		{
			UnityEngine.Object.Destroy(this.cellArr[i]);
			this.cellArr[i] = null;
			if (i < this.arr.Length && this.arr[i] > 0)
			{
				this.cellArr[i] = UnityEngine.Object.Instantiate<GameObject>(this.cellprefab);
				this.cellArr[i].transform.SetParent(base.transform, false);
				// Seven slots to a row, 1.2 units apart. Slot 9 sits at (2.4, -1.2).
				this.cellArr[i].transform.localPosition = new Vector3(i % 7 * 1.2f, -(i / 7) * 1.2f, 0f);
				Cell cell = this.cellArr[i].GetComponent<Cell>();
				cell.Init(i, this.arr[i], this.type);
				cell.change_image();
			}
		}
		this.CheckTutorialHand();
	}

	public void ChangeHandDirection()
	{
		// Called every second, it swaps the two ends and moves the hand to the new first one, so
		// the hand alternates between the cells.
		Vector3 first = this.firstVec3;
		this.firstVec3 = this.secondVec3;
		this.secondVec3 = first;
		this.hand.transform.position = this.firstVec3;
	}

	/// <summary>
	/// While two equal items could make an item never crafted before, a hand points from one to
	/// the other.
	/// </summary>
	public void CheckTutorialHand()
	{
		for (int i = 0; i < this.cellArr.Length; i++)
		{
			for (int j = i + 1; j < this.cellArr.Length; j++)
			{
				// A slot's cell exists only when its arr entry is filled, so the null checks come
				// first and keep the arr reads in range. Only the lowest-index pair that qualifies
				// is used.
				if (this.cellArr[i] != null && this.cellArr[j] != null && this.arr[i] == this.arr[j] && PlayerPrefs.GetInt("tutorial_" + this.type + (this.arr[i] + 1)) == 0)
				{
					this.firstVec3 = this.cellArr[i].transform.position;
					this.secondVec3 = this.cellArr[j].transform.position;
					// The hand is created and its repeat started only once. Later calls just
					// update the two end points.
					if (!this.isHand)
					{
						this.hand = UnityEngine.Object.Instantiate<GameObject>(this.handPrefab);
						this.hand.transform.SetParent(base.transform, false);
						this.isHand = true;
						base.InvokeRepeating("ChangeHandDirection", 0f, 1f);
					}
					return;
				}
			}
		}
		// When no pair qualifies, the repeat is cancelled and the hand is removed.
		if (this.isHand)
		{
			base.CancelInvoke("ChangeHandDirection");
			UnityEngine.Object.Destroy(this.hand);
			this.isHand = false;
		}
	}
}
