using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Newtonsoft.Json;
using System.IO;
using UnityEngine.UI;

/// <summary>
/// The saved form of one inventory entry. A negative count passed to AddCount lowers it.
/// </summary>
[System.Serializable]
public class ItemAddParam
{
    public int _Ids;
    public int _Counts;
    public int _TagCountrys;
    public ItemAddParam(int ids, int Counts)
    {
        _Ids = ids; _Counts = Counts;
    }
    public void AddCount(int County)
    {
        _Counts += County;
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
        /// <summary>
        /// Saves straight after loading because loading deletes the source files; without it a
        /// session that makes no change would lose the inventory.
        /// </summary>
        void Start()
        {
            LoadInventory();
            Debug.Log("Load");
            SaveInventory();
            Debug.Log("SAVE_Inv");
        }
        public void SaveInventory()
        {
            File.WriteAllText(Application.persistentDataPath + "/savedGames.gd", JsonConvert.SerializeObject(ItemsAdd));
        }

        public void LoadInventory()
        {
            List<ItemAddParam> ItemAdds = new List<ItemAddParam>();
            if (File.Exists(Application.persistentDataPath + "/savedGames.gd"))
            {
                string json = File.ReadAllText(Application.persistentDataPath + "/savedGames.gd");
                ItemsAdd = JsonConvert.DeserializeObject<List<ItemAddParam>>(json) ?? new List<ItemAddParam>();

                for (int i = 0; i < ItemsAdd.Count; i++)
                {

                    LoadObject(_IconsObj, ItemsAdd[i]._Ids, ItemsAdd[i]._Counts, ItemsAdd[i]._TagCountrys);
                    _VechicleCount = ItemsAdd.Sum(s => s._Counts);
                    PlayerPrefs.SetInt("TankCount", _VechicleCount);
                }
                int VecCount = PlayerPrefs.GetInt("TankCount");
                // Above the cap, one random entry is lowered by the excess, but only if that entry
                // holds more than the excess. Example: cap 10, total 13 cuts 3.
                if (VecCount > _MaxVechicleCount)
                {
                    int Chi = VecCount - _MaxVechicleCount;
                    int item = Random.Range(0, ItemsAdd.Count);
                    if (ItemsAdd[item]._Counts > Chi)
                    {
                        ItemsAdd[item].AddCount(-Chi);
                        // Uses the same index for the icon list and the save list, which only
                        // lines up while both are built in the same order.
                        _Pages._IconsOnPage[item]._ObjIcons.GetComponent<Item>().AddCount(-Chi);
                    }
                }
                File.Delete(Application.persistentDataPath + "/savedGames.gd");
            }
            PlayerPrefs.SetInt("TankCount", _VechicleCount);
            // Merges drops from the case scene files 0.gd to 2.gd into the hangar and deletes each
            // file once it is read.
            for (int i = 0; i < 3; i++)
            {
                if (File.Exists(Application.persistentDataPath + "/" + i + ".gd"))
                {
                    string json = File.ReadAllText(Application.persistentDataPath + "/" + i + ".gd");
                    ItemAdds = JsonConvert.DeserializeObject<List<ItemAddParam>>(json) ?? new List<ItemAddParam>();
                    for (int s = 0; s < ItemAdds.Count; s++)
                    {

                        AddItemOnPage(_IconsObj, ItemAdds[s]._Ids, ItemAdds[s]._Counts);
                        _VechicleCount = ItemsAdd.Sum(a => a._Counts);
                        PlayerPrefs.SetInt("TankCount", _VechicleCount);
                    }
                    int VecCount = PlayerPrefs.GetInt("TankCount");
                    if (VecCount > _MaxVechicleCount)
                    {
                        int Chi = VecCount - _MaxVechicleCount;
                        // The random pick is taken over ItemsAdd, so an empty inventory gives
                        // index 0 on an empty list.
                        int item = Random.Range(0, ItemsAdd.Count);
                        if (ItemsAdd[item]._Counts > Chi)
                        {
                            ItemsAdd[item].AddCount(-Chi);
                            _Pages._IconsOnPage[item]._ObjIcons.GetComponent<Item>().AddCount(-Chi);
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
                // A test key that adds a random id from 1 to count minus 1, with 1 to 9 copies.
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

        void LoadObject(GameObject obj, int ids, int counte, int TagCount)
        {
            GameObject icons = Instantiate(obj, transform.position, transform.rotation);
            // String concatenation, so a count of 2 gives "Tank21", not "Tank3".
            icons.name = "Tank" + _Pages._IconsOnPage.Count + 1;
            icons.GetComponent<Item>()._TagCountry = TagCount;
            icons.GetComponent<Item>()._Id = ids;
            icons.GetComponent<Item>().SetCountObj(counte);
            icons.GetComponent<Item>().SetTexture();
            icons.transform.SetParent(_PageTransfo.transform);
            _Pages._IconsOnPage.Add(new ItemOnPage(icons, ids));
        }
        public void AddItemOnPage(GameObject Item, int Id, int countse)
        {

            ItemAddParam Adder = ItemsAdd.Find(s => { return s._Ids == Id; });
            // ItemOnPage is a struct, so a failed Find returns a default with a null object.
            ItemOnPage MyIconObj2 = _Pages._IconsOnPage.Find(r => { return r._IdIcons == Id; });


            if (Adder != null)
            {

                // Changes the icon and the saved count together so they stay equal.
                MyIconObj2._ObjIcons.GetComponent<Item>().AddCount(countse);
                Adder.AddCount(countse);
            }
            else
            {

                GameObject icons = Instantiate(Item, transform.position, transform.rotation);
                icons.name = "Tank" + _Pages._IconsOnPage.Count + 1;
                icons.GetComponent<Item>()._Id = Id;
                icons.GetComponent<Item>()._Count = countse;
                icons.GetComponent<Item>().SetTexture();
                icons.transform.SetParent(_PageTransfo.transform);
                _Pages._IconsOnPage.Add(new ItemOnPage(icons, Id));
                ItemsAdd.Add(new ItemAddParam(Id, countse));
            }
        }
    }
}
