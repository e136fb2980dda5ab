using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class CMonGrid : MonoBehaviour
{
    /// <summary>
    /// This class represents the grid element resized (rows or row).
    /// </summary>
    public enum EExtendType
    {
       ExtendType_Row = 0,
       ExtendType_Column,

    };

   //-- private variables
    [SerializeField]
    GameObject m_sItemFileName;                                              /// The prefab to use.
    [SerializeField]
	private int m_nBaseX;
    [SerializeField]
	private int m_nBaseY;
	private GameObject m_goFirst;

    // keep content
    [SerializeField]
    [Range(0.0f, 65535.0f)]
    int m_nItemWidth = 116;                                                   /// Collumn Width
    [Range(0.0f, 65535.0f)]
    [SerializeField]
    int m_nItemHeight = 116;                                                  /// Row Height
    [SerializeField]
    [Range(0.0f, 65535.0f)]
    int m_nSpaceRow = 32;                                                    /// space between each page's horizontal.
    [SerializeField]
    [Range(0.0f, 65535.0f)]
    int m_nSpaceColumn = 10;                                                 /// space between each page's vertical.
    [SerializeField]
    int m_nSize = 1;

    private List<GameObject> m_lstItems = new List<GameObject>();

    [SerializeField]
    private int m_nLineCount = 5;
    [SerializeField]
    private int m_nOnePage = 20;

    [SerializeField]
    private float m_nScale = 1;

    private List<GameObject> m_lstGameObjectPool = new List<GameObject>();

    private float m_fScaleW = 1;

    private float m_fScaleH = 1;

    /// <summary>
    /// delete some item.
    /// </summary>
    private void delItem(int count)
    {
		// Removes from the end so the remaining items keep their indices and names.
		int num = Mathf.Min (m_lstItems.Count, count);

		lock (m_lstItems) 
		{
			for (int i=0;i<num;i++) {
				GameObject item = m_lstItems [m_lstItems.Count - 1];
				m_lstItems.RemoveAt (m_lstItems.Count - 1);
				Destroy (item);
			}

		}
    }

    /// <summary>
    /// add item.
    /// </summary>
    private void addItem(int count)
    {
        // get gameobject.
        GameObject go = this.gameObject;

        if (go)
        {
            if (itemPrefab == null)
            {
                Debug.LogError("No Grid Prefab!");
                return;
            }

			// A fresh copy of the prefab is made on every call as the naming template (destroyed
			// at the end); its name ends in "_1" so later names can swap that suffix.
			m_goFirst = (GameObject)GameObject.Instantiate (itemPrefab);
			m_goFirst.name = m_goFirst.name + "_1";

			lock (m_lstItems) {

				GameObject newItem 
				;
				// Pooled objects are taken first; only when the pool is empty is a new clone made.
				if (m_lstGameObjectPool.Count > 0) {
					newItem = m_lstGameObjectPool [0];
					m_lstGameObjectPool.RemoveAt (0);
				} else {
					newItem = (GameObject)GameObject.Instantiate (m_goFirst);
				}
	          
				if (newItem != null) {
					// Names run from the current list size, e.g. with 3 items the next is named
					// "..._4", and the button key is set to the same name.
					newItem.name = m_goFirst.name.Replace ("_1", "_" + (m_lstItems.Count + 1).ToString ());

					GameObject actionItem;

					// Every item must carry a UIButton, or setting btnKey throws.
					UIButton ubc = newItem.GetComponent<UIButton>();
					ubc.btnKey = newItem.name;

					m_lstItems.Add (newItem);
					// set parents.
					newItem.transform.SetParent (go.transform);
					setItemPlace (m_lstItems.Count - 1);
					// The remaining count-1 items are cloned from the first added item, not from
					// the prefab.
					for (int i = 1; i < count; i++) {

						actionItem = (GameObject)GameObject.Instantiate (newItem);
						actionItem.name = m_goFirst.name.Replace ("_1", "_" + (m_lstItems.Count + 1).ToString ());
						ubc = actionItem.GetComponent<UIButton>();
						ubc.btnKey = actionItem.name;
						m_lstItems.Add (actionItem);
						// set parents.
						actionItem.transform.SetParent (go.transform);
						setItemPlace (m_lstItems.Count - 1);
					}
				}
			}
			Destroy (m_goFirst);
        }
    }

    /// <summary>
    /// set item place.
    /// </summary>
    private void setItemPlace(int index)
    {
        GameObject go = m_lstItems[index];
        Vector3 vtlocalPos = new Vector3();

        if (go != null)
        {
			// m_nLineCount is used as a divisor on both branches, so it must stay above zero.
			if (m_nOnePage > 0) {
				// Items fill a page row by row; each page sits one page-width to the right.
				// Example: 5 per line, 20 per page, width 116, space 32, index 23 gives x = baseX
				// + 3*148 + 1*740 = baseX + 1184, and y = baseY - 0*148 = baseY.
				vtlocalPos.x = m_nBaseX + (Mathf.Floor (index % m_nLineCount) * (m_nItemWidth + m_nSpaceRow)) + Mathf.Floor (index / m_nOnePage) * (m_nLineCount * (m_nItemWidth + m_nSpaceRow));
				vtlocalPos.y = m_nBaseY - (Mathf.Floor ((index % m_nOnePage) / m_nLineCount) * (m_nItemHeight + m_nSpaceColumn));
			} else {
				vtlocalPos.x = m_nBaseX + (Mathf.Floor (index % m_nLineCount) * (m_nItemWidth + m_nSpaceRow));
				vtlocalPos.y = m_nBaseY - (Mathf.Floor (index / m_nLineCount) * (m_nItemHeight + m_nSpaceColumn));
			}

            go.transform.localPosition = vtlocalPos;
            // Scale comes from m_fScaleW/m_fScaleH, not from the serialized scale value, so
            // setting scale alone does not resize items.
            go.transform.localScale = new Vector3(m_fScaleW, m_fScaleH, 1);
        }
    }

    /// <summary>
    /// update all item's place
    /// </summary>
    public void updateAllItemPlace()
    {
        lock (m_lstItems)
        {
            int count = m_lstItems.Count;
            for (int i = 0; i < count; i++)
            {
                setItemPlace(i);
            }
        }
    }

    /// <summary>
    /// get the item's num in grid.
    /// </summary>
    public int size
    {
        get { return m_nSize; }
        set
        {
            m_nSize = value;
        }
    }

	public int lineCount
	{
		get{ return m_nLineCount; }
		set
		{
			m_nLineCount = value;
		}
	}

    /// <summary>
    /// get the width of each grid.
    /// </summary>
    public int itemWidth
    {
        get { return m_nItemWidth; }
        set
        {
            m_nItemWidth = value;
        }
    }

    /// <summary>
    /// get the height of each grid.
    /// </summary>
    public int itemHeight
    {
        get { return m_nItemHeight; }
        set
        {
            m_nItemHeight = value;
        }
    }

    /// <summary>
    /// get the space of each grid.
    /// </summary>
    public int spaceRow
    {
        get { return m_nSpaceRow; }
        set
        {
            m_nSpaceRow = value;
        }
    }

    /// <summary>
    /// get the space of each grid.
    /// </summary>
    public int spaceColumn
    {
        get { return m_nSpaceColumn; }
        set
        {
            m_nSpaceColumn = value;
        }
    }

    /// <summary>
	/// Prefab of each item.
    /// </summary>
    public GameObject itemPrefab
    {
        get { return this.m_sItemFileName; }
        set
        {
            m_sItemFileName = value;
        }
    }

    public int baseX
    {
        get { return m_nBaseX; }
        set
        {
            m_nBaseX = value;
        }
    }

    public int baseY
    {
        get { return m_nBaseY; }
        set
        {
            m_nBaseY = value;
        }
    }

    public float scale
    {
        get { return m_nScale; }
        set
        {
            m_nScale = value;
        }
    }

    public int onePage
    {
        get { return m_nOnePage; }
        set
        {
            m_nOnePage = value;
        }
    }

    /// <summary>
    /// add or delete items to match the size.
    /// </summary>
    void checkItem()
    {
        // Positive difference trims extra items, negative adds the shortfall, zero does nothing.
        int num = m_lstItems.Count - m_nSize;
        if (num > 0)
        {
            delItem(num);
        } 
        else if (num < 0)
        {
            addItem(Mathf.Abs(num));
        }
    }

    public void initData()
    {
        // Old items are destroyed before the list is rebuilt.
        if (m_lstItems == null || m_lstItems.Count!=m_nSize)
        {
            // remove old item
            delItem(m_lstItems.Count);
            m_lstItems = new List<GameObject>();

            // add default item.
            size = m_nSize;

            checkItem();
    
            // update place.
            updateAllItemPlace();

        }
    }

	public List<GameObject> lstItems
	{
		get{ return m_lstItems; }
	}

    [ContextMenu("ResetAll")]
    public void resetAll()
    {
        initData();
    }

    [ContextMenu("ResetPlace")]
    public void resetPlace()
    {
        updateAllItemPlace();
    }
}
