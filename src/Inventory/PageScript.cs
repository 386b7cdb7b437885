/*
 * Keeps the hangar inventory as two lists filled in the same order: ItemsAdd holds the id and
 * count pairs written as JSON to savedGames.gd, and _Pages._IconsOnPage holds the icon objects on
 * the page. Loading rebuilds the icons from that save, merges the drop files 0.gd to 2.gd into
 * them, deletes every file it read and caps the total count at _MaxVechicleCount. The caller must
 * then save again, or the inventory is gone. Key presses add random items, save and reload.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Newtonsoft.Json;
using System.IO;
using UnityEngine.UI;

/// <summary>
/// One inventory entry: an item id and how many are held. The constructor leaves _TagCountrys at 0.
/// </summary>
[System.Serializable]
public class ItemAddParam
{
    public int _Ids;
    public int _Counts;
    public int _TagCountrys;
    public ItemAddParam(int ids, int counts)
    {
        _Ids = ids; _Counts = counts;
    }
    public void AddCount(int count)
    {
        _Counts += count;
    }

}
namespace Inventory
{ 
    public class PageScript : MonoBehaviour
    {

        public Text _VechicleText;
        public int _MaxVechicleCount;
        public GameObject _PageTransfo, _IconsObj, RectScroll, ContentSize;

        public Page _Pages;
        int _VechicleCount;
        public ItemDataBaseScript Inventorys;
        public int NumberAllFile;
        public List<ItemAddParam> ItemsAdd = new List<ItemAddParam>();
        void Start()
        {
            LoadInventory();
            Debug.Log("Load");
            // LoadInventory deletes the files it read, so the merged result is written straight
            // back.
            SaveInventory();
            Debug.Log("SAVE_Inv");
        }
        public void SaveInventory()
        {
            File.WriteAllText(Application.persistentDataPath + "/savedGames.gd", JsonConvert.SerializeObject(ItemsAdd));
        }

        public void LoadInventory()
        {
            List<ItemAddParam> drops = new List<ItemAddParam>();
            if (File.Exists(Application.persistentDataPath + "/savedGames.gd"))
            {
                string json = File.ReadAllText(Application.persistentDataPath + "/savedGames.gd");
                // A file holding "null" deserializes to null, which is replaced by an empty list.
                ItemsAdd = JsonConvert.DeserializeObject<List<ItemAddParam>>(json) ?? new List<ItemAddParam>();

                for (int i = 0; i < ItemsAdd.Count; i++)
                {

                    // LoadObject appends one icon per saved entry without merging ids, so each
                    // icon and its entry share an index.
                    LoadObject(_IconsObj, ItemsAdd[i]._Ids, ItemsAdd[i]._Counts, ItemsAdd[i]._TagCountrys);
                    _VechicleCount = ItemsAdd.Sum(s => s._Counts);
                    PlayerPrefs.SetInt("TankCount", _VechicleCount);
                }
                int VecCount = PlayerPrefs.GetInt("TankCount");
                // Trims only once: with a cap of 10 and 13 held, excess is 3, and one random entry
                // loses 3 only if it holds more than 3; otherwise nothing is trimmed.
                if (VecCount > _MaxVechicleCount)
                {
                    int excess = VecCount - _MaxVechicleCount;
                    int index = Random.Range(0, ItemsAdd.Count);
                    if (ItemsAdd[index]._Counts > excess)
                    {
                        ItemsAdd[index].AddCount(-excess);
                        // The same index works for the icon because both lists were appended in
                        // the same order.
                        _Pages._IconsOnPage[index]._ObjIcons.GetComponent<Item>().AddCount(-excess);
                    }
                }
                File.Delete(Application.persistentDataPath + "/savedGames.gd");
            }
            PlayerPrefs.SetInt("TankCount", _VechicleCount);
            // Drop files 0.gd to 2.gd are merged entry by entry through AddItemOnPage, which
            // raises an existing id or adds a new icon.
            for (int i = 0; i < 3; i++)
            {
                if (File.Exists(Application.persistentDataPath + "/" + i + ".gd"))
                {
                    string json = File.ReadAllText(Application.persistentDataPath + "/" + i + ".gd");
                    drops = JsonConvert.DeserializeObject<List<ItemAddParam>>(json) ?? new List<ItemAddParam>();
                    for (int s = 0; s < drops.Count; s++)
                    {

                        AddItemOnPage(_IconsObj, drops[s]._Ids, drops[s]._Counts);
                        _VechicleCount = ItemsAdd.Sum(a => a._Counts);
                        PlayerPrefs.SetInt("TankCount", _VechicleCount);
                    }
                    int VecCount = PlayerPrefs.GetInt("TankCount");
                    if (VecCount > _MaxVechicleCount)
                    {
                        int excess = VecCount - _MaxVechicleCount;
                        int index = Random.Range(0, ItemsAdd.Count);
                        if (ItemsAdd[index]._Counts > excess)
                        {
                            ItemsAdd[index].AddCount(-excess);
                            _Pages._IconsOnPage[index]._ObjIcons.GetComponent<Item>().AddCount(-excess);
                        }
                    }
                    Debug.Log("Saved : " + Application.persistentDataPath + "/" + i + ".gd");
                    File.Delete(Application.persistentDataPath + "/" + i + ".gd");
                }
            }
        }
        void Update()
        {
            if (Input.GetKeyDown(KeyCode.A))
            {
                // Random.Range with ints excludes the upper bound, so with 12 database entries
                // this adds an id from 1 to 11 and a count from 1 to 9.
                AddItemOnPage(_IconsObj, Random.Range(1, Inventorys._ItemsDatabase._ItemBase.Count), Random.Range(1, 10));
            }
            if (Input.GetKeyDown(KeyCode.Y))
            {
                SaveInventory();
                Debug.Log("Save");
            }
            if (Input.GetKeyDown(KeyCode.U))
            {
                // Loading builds every icon anew and deletes the save, so the old icons go first and
                // the save is written again, as in Start.
                foreach (ItemOnPage icon in _Pages._IconsOnPage) Destroy(icon._ObjIcons);
                _Pages._IconsOnPage.Clear();
                LoadInventory();
                SaveInventory();
            }
            if (Input.GetKeyDown(KeyCode.H))
            {
                Debug.Log("Saved : " + Application.persistentDataPath + "/savedGames.gd");
            }

        }

        void LoadObject(GameObject iconPrefab, int id, int count, int tagCountry)
        {
            GameObject icon = Instantiate(iconPrefab, transform.position, transform.rotation);
            // String concatenation runs left to right, so with 2 icons on the page the name is
            // "Tank21", not "Tank3".
            icon.name = "Tank" + _Pages._IconsOnPage.Count + 1;
            icon.GetComponent<Item>()._TagCountry = tagCountry;
            icon.GetComponent<Item>()._Id = id;
            icon.GetComponent<Item>().SetCountObj(count);
            // Picks the sprite for the new id and, through SetParam, shows the count badge set
            // just above.
            icon.GetComponent<Item>().SetTexture();
            icon.transform.SetParent(_PageTransfo.transform);
            _Pages._IconsOnPage.Add(new ItemOnPage(icon, id));
        }
        public void AddItemOnPage(GameObject iconPrefab, int Id, int count)
        {

            // An id that is already held only raises the count on both the entry and its icon; no
            // second icon is made.
            ItemAddParam entry = ItemsAdd.Find(s => { return s._Ids == Id; });
            ItemOnPage iconOnPage = _Pages._IconsOnPage.Find(r => { return r._IdIcons == Id; });


            if (entry != null)
            {

                iconOnPage._ObjIcons.GetComponent<Item>().AddCount(count);
                entry.AddCount(count);
            }
            else
            {

                GameObject icon = Instantiate(iconPrefab, transform.position, transform.rotation);
                icon.name = "Tank" + _Pages._IconsOnPage.Count + 1;
                icon.GetComponent<Item>()._Id = Id;
                // _Count is set before SetTexture, so the badge that SetParam draws shows it.
                icon.GetComponent<Item>()._Count = count;
                icon.GetComponent<Item>().SetTexture();
                icon.transform.SetParent(_PageTransfo.transform);
                _Pages._IconsOnPage.Add(new ItemOnPage(icon, Id));
                ItemsAdd.Add(new ItemAddParam(Id, count));
            }
        }
    }
}
