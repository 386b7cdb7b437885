/*
 * Serializable inventory record holding an item's name, icon sprite, value and id.
 */
using System;
using UnityEngine;

namespace Inventory
{
    [Serializable]
    public struct Items
    {
        public string _NameItem;
        public Sprite _TextureObject;
        public int _Value;
        public int _IdItem;
    }
}
