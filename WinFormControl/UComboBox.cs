/*
 * A combo box whose items are ID/Name pairs deserialized from a server JSON list. An optional
 * blank top item has a null ID, so selecting it reads the same as selecting nothing. Value,
 * LongValue and DisplayValue all go through IsEmpty and return null in that case. Fill selects an
 * item by ID and adds one when none matches.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Forks.JsonRpc.Client;
using Newtonsoft.Json;

namespace QUASALIA.WinFormControl
{
    /// <summary>
    /// 基础信息下拉框: items come from a BaseInfoRpc list on the server, each an ID and a Name.
    /// </summary>
    public class UComboBox : ComboBox
    {
        /// <summary>
        /// Filled from the server JSON by property name. ToString supplies the text that
        /// GetItemText shows in the list and in OnDrawItem.
        /// </summary>
        private class Item
        {
            public string ID { get; set; }
            public string Name { get; set; }

            public override string ToString()
            {
                return Name ?? "";
            }
        }

        /// <summary>
        /// A single blank instance with null ID and Name. Because it is always the same object,
        /// Items.Remove can find it again.
        /// </summary>
        private readonly Item _topItem = new Item();
        private bool _enableTopItem = true;

        /// <summary>
        /// Set by the designer; no caller gives it a use.
        /// </summary>
        public object CodeArgs { get; set; }

        /// <summary>
        /// Set by the designer; no caller gives it a use.
        /// </summary>
        public int Range { get; set; }

        /// <summary>
        /// 是否有空的第一项
        /// </summary>
        public bool EnableTopItem
        {
            get { return _enableTopItem; }
            set
            {
                _enableTopItem = value;
                // The item is removed before any insert, so setting EnableTopItem to true twice
                // still leaves only one blank item, at index 0.
                Items.Remove(_topItem);
                if (value)
                {
                    Items.Insert(0, _topItem);
                }
            }
        }

        /// <summary>
        /// 从服务器加载选项, e.g. "BaseInfoRpc/GetSupplierList"
        /// </summary>
        public void Init(string method)
        {
            // The server is called before Items.Clear, so a call that throws leaves the current
            // items in place.
            var json = RpcFacade.Call<string>("/MainSystem/B3ClientService/Rpcs/" + method);
            Items.Clear();
            if (_enableTopItem)
            {
                Items.Add(_topItem);
            }
            foreach (var item in JsonConvert.DeserializeObject<List<Item>>(json))
            {
                Items.Add(item);
            }
        }

        private Item Selected
        {
            get { return SelectedItem as Item; }
        }

        public bool IsEmpty
        {
            get { return Selected == null || Selected.ID == null; }
        }

        public string Value
        {
            get { return IsEmpty ? null : Selected.ID; }
        }

        public long? LongValue
        {
            // ID must be numeric text here. For example, "42" gives 42, while a non-numeric ID
            // makes long.Parse throw.
            get { return IsEmpty ? (long?)null : long.Parse(Selected.ID); }
        }

        public string DisplayValue
        {
            get { return IsEmpty ? null : Selected.Name; }
        }

        /// <summary>
        /// 选中一项, adding it when the list does not have it
        /// </summary>
        public void Fill(string display, string value)
        {
            // Items match on ID only, and display is ignored for a match. Fill(x, null) selects
            // the blank top item when it is present.
            foreach (Item item in Items)
            {
                if (item.ID == value)
                {
                    SelectedItem = item;
                    return;
                }
            }
            var added = new Item { ID = value, Name = display };
            Items.Add(added);
            SelectedItem = added;
        }

        public void Clear()
        {
            // Only the selection is cleared; the items stay.
            SelectedIndex = -1;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index is -1 when there is no item to draw, so only the background and focus
            // rectangle are painted.
            if (e.Index >= 0)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
