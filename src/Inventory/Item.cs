/*
 * An inventory icon that takes its sprite from the entry with the same id in the
 * ItemDataBaseScript on the object tagged "Inventory". It shows a count badge only when more than
 * one item is held. Pays hands its id and count to Payobj through PlayerPrefs and opens the sell
 * panel, which reads them back.
 */
using UnityEngine;

namespace Inventory
{
    public class Item : MonoBehaviour
    {
        public int _Id;
        public UnityEngine.UI.Image _ImageTexture;
        public UnityEngine.UI.Text _CountText;
        public GameObject _CounterObject;
        public int _Count = 1, _TagCountry;

        /// <summary>
        /// Runs during Instantiate, before a spawner sets _Id, so spawners call SetTexture again
        /// once the id is in place.
        /// </summary>
        public void Awake()
        {
            SetTexture();
        }

        private void Update()
        {
            if (Input.GetKeyDown(KeyCode.F))
            {
                AddCount(1);
            }
        }

        public void SetTexture()
        {
            ItemDataBaseScript items = GameObject.FindGameObjectWithTag("Inventory").GetComponent<ItemDataBaseScript>();
            for (int i = 0; i <= items._ItemsDatabase._ItemBase.Count - 1; i++)
            {
                if (items._ItemsDatabase._ItemBase[i]._IdItem == _Id)
                {
                    _ImageTexture.sprite = items._ItemsDatabase._ItemBase[i]._TextureObject;
                    SetParam();
                }
            }

        }
        public void Pays()
        {
            PlayerPrefs.SetInt("ID", _Id);
            PlayerPrefs.SetInt("Count", _Count);
            GameObject pages = GameObject.FindGameObjectWithTag("Pages");
            pages.GetComponent<Payobj>().dropOn();
        }
        public void SetParam()
        {
            if (_CounterObject != null)
            {
                // A count of 1 or less hides the badge, so a single item shows no number; at 3 the
                // badge reads "3".
                if (_Count > 1)
                {
                    _CounterObject.SetActive(true);
                    _CountText.text = _Count.ToString();
                }
                else
                {
                    _CounterObject.SetActive(false);
                }
            }
        }
        public void AddCount(int add)
        {
            _Count += add;
            SetParam();
        }

        public int GetCount(int s)
        {
            return _Count;
        }
        /// <summary>
        /// This does not redraw the badge; callers follow it with SetTexture, which ends in
        /// SetParam.
        /// </summary>
        public void SetCountObj(int counts)
        {
            _Count = counts;
        }
    }
}
