/*
 * Drives the sell panel. Item.Pays stores the chosen id and count in PlayerPrefs under "ID" and
 * "Count" and calls dropOn, which shows the item's sprite and fills in the count. While the field
 * holds text, the price line is redrawn every frame. Pay credits amount times the item's _Value to
 * the "balance" key, lowers the inventory entry and icon, removes both at zero, saves the
 * inventory and closes the panel.
 */
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;
using Inventory;
using System.Globalization;

public class Payobj : MonoBehaviour
{
    public int moneys = 500;
    public UnityEngine.UI.Text moneyText;
    public UnityEngine.UI.Text payText;
    public GameObject dropPanel;
    public UnityEngine.UI.Image img;
    public UnityEngine.UI.InputField inp;
    public ItemDataBaseScript Inventorys;
    public PageScript pages;
    public bool OpenIs = false;

    // Start is called before the first frame update
    void Start()
    {
        // Loads the stored balance, replacing the 500 default; with no "balance" key yet it
        // becomes 0.
        SetMoney();
        dropPanel = GameObject.Find("/Canvas_hangar/Panel_buy/Panel");
        // The panel is found while it is still active, since GameObject.Find skips inactive
        // objects, and only then hidden.
        dropPanel.SetActive(false);

    }
    /// <summary>
    /// Clamps the typed amount between 1 and the owned count. The upper bound only rewrites the
    /// field; amount stays unchanged.
    /// </summary>
    public void UpdateCount()
    {
        if (!string.IsNullOrEmpty(inp.textComponent.text))
        {
            int amount = int.Parse(inp.textComponent.text);
            if (amount > PlayerPrefs.GetInt("Count"))
            {
                inp.text = PlayerPrefs.GetInt("Count").ToString();
            }
            if (amount < 1)
            {
                amount = 1;
                inp.text = amount.ToString();
            }
        }
    }
    void Update()
    {
        if (!string.IsNullOrEmpty(inp.textComponent.text))
        {
            UpdatePay();
        }
    }

    public void EditCount()
    {
        if (!string.IsNullOrEmpty(inp.textComponent.text))
        {
            UpdateCount();
            UpdatePay();
        }
    }

    public void UpdateMoney(int moneyPlusOrMin)
    {
        moneys += moneyPlusOrMin;
        PlayerPrefs.SetInt("balance", moneys);
        SetMoney();
    }
    public void SetMoney()
    {
        moneys = PlayerPrefs.GetInt("balance");
        // N1 gives one decimal place, with the uk-UA culture's group and decimal separators.
        moneyText.text = moneys.ToString("N1", CultureInfo.CreateSpecificCulture("uk-UA"));
    }

    public void UpdatePay()
    {
        // Text that is not a number yet, such as a lone minus sign, counts as 0.
        int.TryParse(inp.textComponent.text, out int amount);

        for (int i = 0; i <= Inventorys._ItemsDatabase._ItemBase.Count - 1; i++)
        {
            if (Inventorys._ItemsDatabase._ItemBase[i]._IdItem == PlayerPrefs.GetInt("ID"))
            {
                
                // With _Value 200 and amount 3 this reads "x200 = 600".
                payText.text = "x" + Inventorys._ItemsDatabase._ItemBase[i]._Value + " = " + amount * Inventorys._ItemsDatabase._ItemBase[i]._Value;
            }
        }
    }
    public void Pay()
    {
        // int.Parse needs the field to hold a whole number; the owned count is checked below, not
        // here.
        int amount = int.Parse(inp.textComponent.text);
        ItemAddParam entry = pages.ItemsAdd.Find(s => { return s._Ids == PlayerPrefs.GetInt("ID"); });
        // Asking for more than is owned sells nothing, yet the inventory is still saved and the
        // panel closed.
        if (amount <= PlayerPrefs.GetInt("Count"))
        {
            for (int i = 0; i <= Inventorys._ItemsDatabase._ItemBase.Count - 1; i++)
            {
                if (Inventorys._ItemsDatabase._ItemBase[i]._IdItem == PlayerPrefs.GetInt("ID"))
                {
                    int earned = amount * Inventorys._ItemsDatabase._ItemBase[i]._Value;
                    UpdateMoney(earned);
                    Debug.Log(earned);
                }
            }
            entry.AddCount(-amount);
            ItemOnPage iconOnPage = pages._Pages._IconsOnPage.Find(r => { return r._IdIcons == PlayerPrefs.GetInt("ID"); });
            iconOnPage._ObjIcons.GetComponent<Inventory.Item>().AddCount(-amount);
            // At zero the icon is destroyed and both lists drop their entry for this id, so they
            // stay the same length.
            if (entry._Counts <= 0)
            {
                Destroy(iconOnPage._ObjIcons);
                pages._Pages._IconsOnPage.Remove(iconOnPage);
                pages.ItemsAdd.Remove(entry);
            }
        }
        
        pages.SaveInventory();
        Cancel();
    }
    public void dropOn()
    {
        for (int i = 0; i <= Inventorys._ItemsDatabase._ItemBase.Count - 1; i++)
        {
            if (Inventorys._ItemsDatabase._ItemBase[i]._IdItem == PlayerPrefs.GetInt("ID"))
            {
                img.sprite = Inventorys._ItemsDatabase._ItemBase[i]._TextureObject;
            }
        }
        dropPanel.SetActive(true);
        // Writes to textComponent, the text that UpdateCount and UpdatePay read, so the full owned
        // count is the starting amount.
        inp.textComponent.text = PlayerPrefs.GetInt("Count").ToString();
        OpenIs = true;
        UpdateCount();
        UpdatePay();
    }

    public void Cancel()
    {
        OpenIs = false;
        dropPanel.SetActive(false);
    }
}
