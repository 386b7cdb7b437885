/*
 * ItemOnPage pairs an icon object with its item id, and Page holds the list that PageScript and
 * Payobj search by that id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public struct ItemOnPage
{
    public GameObject _ObjIcons;
    public int _IdIcons;

    public ItemOnPage(GameObject _obj, int ids)
    {
        _ObjIcons = _obj; _IdIcons = ids;
    }
}
[Serializable]
public class Page
{
    public List<ItemOnPage> _IconsOnPage = new List<ItemOnPage>();
}
