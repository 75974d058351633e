// Stand-in for the LoopScrollRect plug-in's vertical list: one cell per item made from the cell
// prefab under the content, each told its index; no scrolling and no reuse of cells.
namespace UnityEngine.UI
{
	public class LoopVerticalScrollRect : MonoBehaviour
	{
		public GameObject cellPrefab;
		public Transform content;

		public void ClearAndRefillCellsWithStartIndexAndItemCount(int startIndex, int itemCount)
		{
			ClearCells();
			for (int index = startIndex; index < itemCount; index++)
			{
				GameObject cell = Instantiate(cellPrefab);
				cell.transform.SetParent(content);
				cell.SetActive(true);
				cell.SendMessage("ScrollCellIndex", index);
			}
		}

		public void ClearCells()
		{
			foreach (Transform cell in content)
			{
				Destroy(cell.gameObject);
			}
		}
	}
}
