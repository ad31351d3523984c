/*
 * Keeps a local XML list of goods sets in step with the server list and lets the user pick items
 * from it. On load the file is read, merged with the server list by Goods_ID, written back at
 * once, and one class button is built per Name. Clicking a class button lists its goods. Clicking
 * a goods button toggles IsSelected on the shared list object. Save writes the list to the same
 * file and returns OK.
 */
using BO.BO.Dtos;
using BO.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BO.Utils.BillRpc;

namespace SegmentationWeight
{
    public partial class SegmentationWeightGoodsSetForm : Form
    {
        public SegmentationWeightGoodsSetForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// A relative path, so the file is read and written in the process's current working
        /// directory.
        /// </summary>
        public static readonly string SegmentationWeightGoodsSetFileName = "SegmentationWeightGoodSet.xml";
        /// <summary>
        /// The merged list shared by every handler; goods button Tags point into it, so its objects
        /// carry the selection that Save writes.
        /// </summary>
        private List<SegmentationWeightGoodSet> mLocaList;
        private List<SegmentationWeightGoodSet> mWillDeleteList;


        private void SegmentationWeightGoodsSetForm_Load(object sender, EventArgs e)
        {
            mLocaList = XmlUtil.DeserializeFromFile<List<SegmentationWeightGoodSet>>(SegmentationWeightGoodsSetFileName);

            var serverGoodsSetList = ClientGoodsSetRpc.GetList();

            foreach (var serverSet in serverGoodsSetList)
            {
                SegmentationWeightGoodSet set = new SegmentationWeightGoodSet();
                set.Name = serverSet.Name;
                set.Goods_ID = serverSet.Goods_ID;
                set.Goods_Name = serverSet.Goods_Name;
                set.Goods_Code = serverSet.Goods_Code;
                set.Goods_Spec = serverSet.Goods_Spec;

                // Matches on Goods_ID only. A matched entry keeps its own object and IsSelected,
                // and only its display fields are refreshed from the server.
                var matchSet = mLocaList.FirstOrDefault(x => x.Goods_ID == set.Goods_ID);

                if (matchSet != null)
                {
                    matchSet.Name = set.Name;
                    matchSet.Goods_Name = set.Goods_Name;
                    matchSet.Goods_Code = set.Goods_Code;
                    matchSet.Goods_Spec = set.Goods_Spec;
                }
                else
                {
                    // New server entries start with IsSelected false.
                    mLocaList.Add(set);
                }
            }

            // Deletions are collected first and applied afterwards, so mLocaList is never changed
            // while it is being enumerated.
            var localCopy = mLocaList.ToList();
            var deleteList = new List<SegmentationWeightGoodSet>();

            foreach (var localSet in localCopy)
            {
                // True when the server no longer has this Goods_ID.
                bool notOnServer = serverGoodsSetList.All(x => x.Goods_ID != localSet.Goods_ID);

                if (notOnServer)
                {
                    deleteList.Add(localSet);
                }
            }

            foreach (var set in deleteList)
            {
                mLocaList.Remove(set);
            }


            // The merged list is saved at once, so the file reflects the server list even if the
            // form closes without Save.
            XmlUtil.SerializerObjToFile(mLocaList, SegmentationWeightGoodsSetFileName);
            
            InitControl();
        }
        private void InitControl()
        {
            flpClass.Controls.Clear();
            // Builds one class button per distinct Name, in the order each Name first appears.
            var nameGroups = from m in mLocaList group m by m.Name;

            foreach (var group in nameGroups)
            {
                var button = CreateClassButton(group.Key);
                flpClass.Controls.Add(button);
            }
        }
        private Button CreateClassButton(string text)
        {
            Button button = new Button()
            {
                Text = text,
            };

            button.Click += classButton_Click;
            button.Width = 100;
            button.Height = 60;

            return button;
        }
        /// <summary>
        /// Highlights only the clicked class button, then rebuilds the goods panel from entries
        /// whose Name equals its text.
        /// </summary>
        private void classButton_Click(object sender, EventArgs e)
        {
            var btn = sender as Button;
            foreach (Button button in flpClass.Controls)
            {
                if (btn.Text == button.Text)
                {
                    button.BackColor = Color.Aqua;
                }
                else
                {
                    button.BackColor = SystemColors.Control;
                }
            }

            flpGoods.Controls.Clear();
            var goodsList = mLocaList.Where(x => x.Name == btn.Text);
            foreach (var set in goodsList)
            {
                var button = CreateGoodsButton(set);
                flpGoods.Controls.Add(button);
            }
        }

        private Button CreateGoodsButton(SegmentationWeightGoodSet set)
        {
            Button button = new Button();
            button.Text = set.Goods_Name;
            button.Tag = set;
            button.Click += GoodsBtn_Click;
            button.Width = 100;
            button.Height = 60;

            // Restores the highlight for items already selected, which GoodsBtn_Click relies on to
            // read the current state.
            if (set.IsSelected)
            {
                button.BackColor = Color.Aqua;
            }

            return button;
        }

        private void GoodsBtn_Click(object sender, EventArgs e)
        {
            var btn = sender as Button;
            var set = btn.Tag as SegmentationWeightGoodSet;
            // Toggles by button colour rather than by IsSelected; the two stay in step because
            // CreateGoodsButton colours exactly the selected items.
            if (btn.BackColor == Color.Aqua)
            {
                set.IsSelected = false;
                btn.BackColor = SystemColors.Control;
            }
            else
            {
                set.IsSelected = true;
                btn.BackColor = Color.Aqua;
            }
        }

        private void CheckAddCreateConfig()
        {
            // Seeds the file with an empty list only when it does not exist yet.
            if (System.IO.File.Exists(SegmentationWeightGoodsSetFileName) == false)
            {
                XmlUtil.SerializerObjToFile(new List<SegmentationWeightGoodSet>(), SegmentationWeightGoodsSetFileName);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // When the list was never loaded, nothing is written and DialogResult keeps its
            // default, but the form still closes.
            if (mLocaList != null)
            {
                BO.Utils.XmlUtil.SerializerObjToFile(mLocaList, SegmentationWeightGoodsSetFileName);
                this.DialogResult = DialogResult.OK;
            }
            this.Close();
        }
    }
}
