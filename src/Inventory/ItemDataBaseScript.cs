/*
 * Holds the item list that icons and the sell panel scan by _IdItem, and on start shows the stored
 * "ship" and "samolet" counts as "ship / samolet".
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

namespace Inventory
{
    [System.Serializable]
    public class ItemDataBase
    {
        public List<Items> _ItemBase = new List<Items>();

    }
    [System.Serializable]
    public class ItemTags
    {
        public string _Nametag;
        public Sprite _SpriteTag;
        public List<Items> _ItemBase = new List<Items>();
    }
    
    public class ItemDataBaseScript : MonoBehaviour
    {
        public ItemDataBase _ItemsDatabase;
        public Text count_tech_text;
        int shipCount;
        int samoletCount;
        void Start()
        {
            // PlayerPrefs.GetInt returns 0 for a key never written, so a fresh install shows "0 /
            // 0".
            shipCount = PlayerPrefs.GetInt("ship");
            samoletCount = PlayerPrefs.GetInt("samolet");
            count_tech_text.text = shipCount + " / " + samoletCount;
        }
    }
}
