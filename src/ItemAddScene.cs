/*
 * Collects dropped items as merged id and count pairs in Adds and stores them as JSON in the file
 * named by NumberSaveFile. On start it reads that file back into Adds and deletes it, so a later
 * Save writes the earlier drops together with new ones. PageScript reads only 0.gd to 2.gd, so
 * NumberSaveFile must be in that range for drops to reach the inventory.
 */
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using UnityEngine;

public class ItemAddScene : MonoBehaviour
{

    public int NumberAllFile, NumberSaveFile;
    public List<ItemAddParam> Adds = new List<ItemAddParam>();
    void Update()
    {
    }
    void Start()
    {
        List<ItemAddParam> drops = new List<ItemAddParam>();
        if (File.Exists(Application.persistentDataPath + "/" + NumberSaveFile + ".gd"))
        {
            string json = File.ReadAllText(Application.persistentDataPath + "/" + NumberSaveFile + ".gd");
            drops = JsonConvert.DeserializeObject<List<ItemAddParam>>(json) ?? new List<ItemAddParam>();
            for (int i = 0; i < drops.Count; i++)
            {
                AddItem(drops[i]._Ids, drops[i]._Counts);
            }
            Debug.Log("Saved : " + Application.persistentDataPath + "/" + NumberSaveFile + ".gd");
            File.Delete(Application.persistentDataPath + "/" + NumberSaveFile + ".gd");
        }
    }
    public void Save()
    {
        Debug.Log("Saved : " + Application.persistentDataPath + "/" + NumberSaveFile + ".gd");
        // Overwrites the whole file with Adds on each call, so callers can save after every single
        // drop.
        File.WriteAllText(Application.persistentDataPath + "/" + NumberSaveFile + ".gd", JsonConvert.SerializeObject(Adds));
    }

    public void Load()
    {
        List<ItemAddParam> drops = new List<ItemAddParam>();
        // Merges files 0.gd to 2.gd into Adds without deleting them, so calling it twice counts
        // the same drops twice.
        for (int i = 0; i < 3; i++)
        {
            if (File.Exists(Application.persistentDataPath + "/" + i + ".gd"))
            {
                string json = File.ReadAllText(Application.persistentDataPath + "/" + i + ".gd");
                drops = JsonConvert.DeserializeObject<List<ItemAddParam>>(json) ?? new List<ItemAddParam>();
                for (int s = 0; s < drops.Count; s++)
                {
                    AddItem(drops[s]._Ids, drops[s]._Counts);
                }
                Debug.Log("Saved : " + Application.persistentDataPath + "/" + i + ".gd");
            }
        }
    }
    public void AddItem(int Id, int Count)
    {

        // Entries are unique by id: adding id 8 twice leaves one entry with count 2.
        ItemAddParam entry = Adds.Find(r => { return r._Ids == Id; });

        if (entry != null)
        {
            entry.AddCount(Count);
        }
        else
        {
            Adds.Add(new ItemAddParam(Id, Count));
        }
    }
}
