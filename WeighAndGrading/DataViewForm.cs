/*
 * Shows and corrects the grading and weighing records of one slaughter date on a touch screen. The
 * sync button starts or stops three background threads. Two poll the server for the scalded (tang)
 * and skinned (mao) order lists, and one polls the local store for the latest detail records. Each
 * thread marshals back to the UI thread to rebind its grid. A click on a history row stores that
 * record in modifyDetail, and the grade, deduction, drop, reprint and keypad-save actions each
 * write only the columns they change through the local business layer, then call cancelBtn_Click
 * to drop the selection. The order row chosen in the tang or mao grid supplies the Order given to
 * a regraded record, and the grade and deduction buttons come from the server when online or from
 * XML caches under DATA_PATH when offline.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BO;
using BO.BO.BaseInfo;
using BO.BO.Bill;
using BO.Utils;
using QUASALIA.WinFormControl;
using BillRpc = BO.Utils.BillRpc;
using PrintEntity = WeighAndGrading.PrintAPI.PrintEntity;

namespace WeighAndGrading
{
    /// <summary>
    /// Implements IAfterLogin: RoleName gives the role label and Generate returns this same
    /// instance once the offline database checks pass.
    /// </summary>
    public class DataViewForm : Form, IAfterLogin
    {
        /// <summary>
        /// Set by historyGrid_CellClick from the clicked column and read by SaveBtn_Click to choose
        /// which field the typed number goes into. It is reset to None by cancelBtn_Click, and None
        /// means a grade edit, for which typed input is ignored.
        /// </summary>
        private ModifyType modifyType = ModifyType.None;

        /// <summary>
        /// Relative folder, so the cache files sit under whatever the process working directory is
        /// at startup.
        /// </summary>
        public const string DATA_PATH = "G_A_W_Data";
        /// <summary>
        /// Technics codes held in Item3 of each grade tuple. Only TANG_TECH is compared against, so
        /// any other code counts as mao in the button layout, the technics name and the order
        /// lookup.
        /// </summary>
        private const short TANG_TECH = 0;
        private const short MAO_TECH = 1;

        /// <summary>
        /// Both lists are replaced wholesale by GetLeftList on a worker thread and sorted into a
        /// new list when bound on the UI thread. A timeout or an offline state leaves the last list
        /// in place.
        /// </summary>
        private List<GradeAndWeight> tangList;
        private List<GradeAndWeight> maoList;
        /// <summary>
        /// Null until the first sync click. JiBieButtonClick refuses to act while it is null, and
        /// RefreshDetailData replaces it every round with at most 50 records.
        /// </summary>
        private BindingList<GradeAndWeight_Detail> details;
        /// <summary>
        /// Starts from the user config and is then overwritten by each VerifyConnection call. It
        /// decides whether grade and deduction lists come from the server or from the XML caches.
        /// </summary>
        private bool connection;
        /// <summary>
        /// Flipped on every sync click. It drives the sync button colour and whether the date
        /// picker is enabled.
        /// </summary>
        private bool onWorking;
        private Thread syncTangGrid;
        private Thread syncMaoGrid;
        private Thread syncDetailGrid;
        /// <summary>
        /// The history record currently being edited, or null when none is selected. Grade,
        /// deduction, drop, print and save handlers all branch on it. Each rebind swaps it for the
        /// new bound object with the same SID.
        /// </summary>
        private GradeAndWeight_Detail modifyDetail;
        private Button disBtn;
        /// <summary>
        /// The order rows last chosen in the two order grids. UpdateDetial copies Order and
        /// OrderDetail_ID from the one that matches the new technics, and each rebind re-points
        /// them at the fresh object with the same OrderDetail_ID.
        /// </summary>
        private GradeAndWeight tangEntity;
        private GradeAndWeight maoEntity;
        /// <summary>
        /// Connection state last shown by the status icon. Being nullable, it differs from either
        /// bool on the first check, so the first call always loads an image.
        /// </summary>
        private bool? last;

        /// <summary>
        /// Cache of the deduction items, written when the list is fetched online and read back when
        /// offline.
        /// </summary>
        private string discontPath = Path.Combine(DATA_PATH, "Disconts.xml");
        private Color btnUnSelectForeColor = SystemColors.ControlText;
        private Color btnUnSelectBackColor = Color.FromArgb(225, 225, 225);
        /// <summary>
        /// First visible row of each grid as set by its external scroll bar. -1 means no position
        /// to restore. A value past the end is reset to -1 when restoring it throws.
        /// </summary>
        private int tangRoll = -1;
        private int maoRoll = -1;
        private int rightRoll = -1;

        private IContainer components;
        private DataGridViewTextBoxColumn H_Livestock_ID;
        private DataGridViewTextBoxColumn H_IsDrop;
        private DataGridViewTextBoxColumn H_Technics;
        private DataGridViewTextBoxColumn H_Index;
        private DataGridViewTextBoxColumn H_Order;
        private DataGridViewTextBoxColumn H_Technics_Name;
        private DataGridViewTextBoxColumn H_Livestock_Name;
        private DataGridViewTextBoxColumn H_Weight;
        private DataGridViewTextBoxColumn H_Time;
        private UDatePicker butcherTimeInput;
        private Label stateLabel;
        private Panel modifyPanel;
        private Button cancelBtn;
        private FlowLayoutPanel discontPanel;
        private DataGridViewTextBoxColumn H_SID;
        private Button dataConfirmBtn;
        private VScrollBar vScrollBar2;
        private GroupBox groupBox1;
        private VScrollBar tangScrollBar;
        private FlowLayoutPanel ttPanel;
        private Label lblTangTui;
        private UDataGridView tangGridView;
        private Label alreadyLabel;
        private Label label4;
        private Label orderLabel;
        private Label label2;
        private Button syncBtn;
        private Label label1;
        private GroupBox groupBox3;
        private Label label12;
        private UDataGridView historyGrid;
        private GroupBox groupBox2;
        private VScrollBar maoScrollBar;
        private UDataGridView maoGridView;
        private FlowLayoutPanel mbPanel;
        private Label lblMaoBo;
        private Button dropPigBtn;
        private Button discontBtn;
        private PictureBox statePic;
        private Button printBtn;
        private Label label3;
        private DataGridViewTextBoxColumn T_OrderDetail_ID;
        private DataGridViewTextBoxColumn T_Finish;
        private DataGridViewTextBoxColumn T_Order;
        private DataGridViewTextBoxColumn T_Number;
        private DataGridViewTextBoxColumn T_Already;
        private DataGridViewTextBoxColumn M_OrderDetail_ID;
        private DataGridViewTextBoxColumn M_Finish;
        private DataGridViewTextBoxColumn M_Order;
        private DataGridViewTextBoxColumn M_Number;
        private DataGridViewTextBoxColumn M_Already;
        private CheckBox isPrintCheckBox;
        private FlowLayoutPanel keyPanel;
        private Panel withOkPanel;
        private TextBox numberInput;
        private Button SaveBtn;
        private Label flagLabel;

        /// <summary>
        /// Parameterless delegate used to run the bind methods through Control.Invoke from the
        /// refresh threads.
        /// </summary>
        private delegate void InvokeHandler();

        public string RoleName { get { return "定级校验"; } }

        /// <summary>
        /// Throws rather than returning null, so the caller gets the failure message directly and
        /// the form is not shown.
        /// </summary>
        public Form Generate()
        {
            // The form cannot open without a configured, reachable offline database, because
            // records are read and updated through the local store.
            if(string.IsNullOrEmpty(BO.Utils.ButcherAppContext.Context.UrlConfig.OfflineSqlConnection))
            {
                throw new System.Exception("请先设置离线数据库并保存");
            }

            if(!BO.LocalDmoSession.ConnectionTest())
            {
                throw new System.Exception("离线数据库连接失败");
            }

            return this;
        }

        public DataViewForm()
        {
            InitializeComponent();
            // Replaces the fixed date set in the designer so the form opens on today's records.
            butcherTimeInput.Date = DateTime.Today;
            tangGridView.AutoGenerateColumns = false;
            tangGridView.DataSource = null;
            maoGridView.AutoGenerateColumns = false;
            maoGridView.DataSource = null;
            historyGrid.AutoGenerateColumns = false;
            historyGrid.DataSource = null;
            tangList = new List<GradeAndWeight>();
            maoList = new List<GradeAndWeight>();
            // The cached XML files for grades and deductions are kept in this folder relative to
            // the working directory.
            if (!Directory.Exists(DATA_PATH))
            {
                Directory.CreateDirectory(DATA_PATH);
            }
            // Read before the button builders below, because on first load they use this flag
            // without testing the connection.
            connection = ButcherAppContext.Context.UserConfig.Connection;
            AddLivestockBtn();
            BuildDiscontPanel(true);
            AddKeyPad();
            // The refresh threads loop forever and call Invoke on this form, so they are aborted
            // before the form goes away.
            FormClosing += (sender, args) =>
            {
                if (syncTangGrid != null && syncTangGrid.IsAlive)
                {
                    syncTangGrid.Abort();
                }
                if (syncMaoGrid != null && syncMaoGrid.IsAlive)
                {
                    syncMaoGrid.Abort();
                }
                if (syncDetailGrid != null && syncDetailGrid.IsAlive)
                {
                    syncDetailGrid.Abort();
                }
            };
        }

        /// <summary>
        /// Builds 13 keypad buttons in keyPanel in the order 1 to 9, 0, dot, back and clear. All of
        /// them edit numberInput, which SaveBtn_Click later parses.
        /// </summary>
        private void AddKeyPad()
        {
            for (int i = 1; i < 10; i++)
            {
                var btn = new Button() { Name = "_" + i, Text = i.ToString(), Size = new Size(70, 70), TextAlign = ContentAlignment.MiddleCenter, Margin = new Padding(8), Font = new Font("宋体", 15f) };
                // btn is declared inside the loop body, so each handler captures its own button
                // and appends that button's digit.
                btn.Click += (sender, e) =>
                {
                    numberInput.Text += btn.Text;
                };
                keyPanel.Controls.Add(btn);
            }

            var zeroBtn = new Button() { Name = "_0", Text = "0", Size = new Size(70, 70), TextAlign = ContentAlignment.MiddleCenter, Margin = new Padding(8), Font = new Font("宋体", 15f) };
            zeroBtn.Click += (sender, e) =>
            {
                // Zero and the decimal point are only appended after a digit, so input never
                // starts with "0" or ".".
                if (!string.IsNullOrEmpty(numberInput.Text))
                {
                    numberInput.Text += "0";
                }
            };
            keyPanel.Controls.Add(zeroBtn);

            var dotBtn = new Button() { Name = "_dot", Text = ".", Size = new Size(70, 70), TextAlign = ContentAlignment.MiddleCenter, Margin = new Padding(8), Font = new Font("宋体", 15f) };
            dotBtn.Click += (sender, e) =>
            {
                // Repeated dots are accepted here. A text such as 1..5 then fails the decimal
                // parse in SaveBtn_Click and nothing is saved.
                if (!string.IsNullOrEmpty(numberInput.Text))
                {
                    numberInput.Text += ".";
                }
            };
            keyPanel.Controls.Add(dotBtn);

            var backBtn = new Button() { Name = "_back", Text = "←", Size = new Size(70, 70), TextAlign = ContentAlignment.MiddleCenter, Margin = new Padding(8), Font = new Font("宋体", 15f) };
            backBtn.Click += (sender, e) =>
            {
                if (!string.IsNullOrEmpty(numberInput.Text))
                {
                    // Drops the last character. On empty text the button does nothing, so
                    // Substring never gets a negative length.
                    numberInput.Text = numberInput.Text.Substring(0, numberInput.Text.Length - 1);
                }
            };
            keyPanel.Controls.Add(backBtn);

            var clearBtn = new Button() { Name = "_clear", Text = "清空", Size = new Size(70, 70), TextAlign = ContentAlignment.MiddleCenter, Margin = new Padding(8), Font = new Font("宋体", 15f) };
            clearBtn.Click += (sender, e) =>
            {
                // A TextBox turns a null Text into an empty string, so later Trim and
                // IsNullOrEmpty checks still work.
                numberInput.Text = null;
            };
            keyPanel.Controls.Add(clearBtn);

            // With 7 per row the 13 buttons make two rows. Items 0 and 7 lose their left margin,
            // item 6 loses its right, and items 0 to 6 lose their top.
            SetMargin(keyPanel, 7);
        }

        /// <summary>
        /// Handles a press on any grade button. The button's Tag supplies the grade id, the name
        /// and the technics code. The outcome depends on whether a history record is selected.
        /// </summary>
        private void JiBieButtonClick(Button btn)
        {
            if (details == null)
            {
                MessageBox.Show("请先同步数据");
                return;
            }
            try
            {
                // The button is disabled and repainted at once so a double tap cannot print or
                // update twice. finally re-enables it even if the call throws.
                btn.Enabled = false;
                Application.DoEvents();
                // The tuple stored in Tag by AddLivestockBtn: Item1 is the grade id, Item2 its
                // display name and Item3 the technics code.
                var tag = btn.Tag as CTuple<long, string, short, string>;
                string technicsName = tag.Item3 == TANG_TECH ? "烫褪" : "毛剥";
                // With no record selected, a grade press only prints a label for a new carcass.
                // With a record selected it regrades that record and closes the edit panel.
                if (modifyDetail == null)
                {
                    // A null index makes CreatePrintEntity number the label from today's record
                    // count instead of a stored index.
                    StartPrintEntity(technicsName, null);
                }
                else
                {
                    UpdateDetial(modifyDetail, tag);
                    // cancelBtn_Click needs a non-null modifyDetail, which holds in this branch.
                    // Calling it also clears the history highlight and hides the edit panel.
                    cancelBtn_Click(btn, EventArgs.Empty);
                }
            }
            finally
            {
                btn.Enabled = true;
            }
        }

        /// <summary>
        /// Regrades one record in place and persists the change. The grade fields come from the
        /// button tuple, and the order fields come from the selected order row of the matching
        /// technics.
        /// </summary>
        private void UpdateDetial(GradeAndWeight_Detail detail, CTuple<long, string, short, string> btnTag)
        {
            detail.Livestock_ID = btnTag.Item1;
            detail.Livestock_Name = btnTag.Item2;
            detail.Technics = btnTag.Item3;
            // Derived from the code just set, so a record moved between technics also gets the
            // matching name.
            detail.Technics_Name = detail.Technics == TANG_TECH ? "烫褪" : "毛剥";
            // The record takes the order from the row currently selected in the grid for the new
            // technics. With no row selected it keeps its old order.
            GradeAndWeight entity = btnTag.Item3 == TANG_TECH ? tangEntity : maoEntity;
            if (entity != null)
            {
                detail.Order = entity.Order;
                detail.OrderDetail_ID = entity.OrderDetail_ID;
            }
            // Only these columns are written, so the record's weight, drop flag and index stay
            // untouched.
            var properties = new List<string>() { "Order", "OrderDetail_ID", "Livestock_ID", "Livestock_Name", "Technics", "Technics_Name" };
            BillRpc.LocalGradeAndWeightBL.Update(detail, properties.ToArray());
        }

        /// <summary>
        /// Creates one grade button per tuple and places it in the tang or mao panel. All buttons
        /// route to JiBieButtonClick.
        /// </summary>
        private void AddLivestockBtn()
        {
            var livestocks = new List<CTuple<long, string, short, string>>();
            string livestockPath = Path.Combine(DATA_PATH, "Livestocks.xml");
            // Online, the grade list is refreshed and cached to Livestocks.xml. Offline, the
            // cached copy is read. Item3 decides which technics panel gets the button.
            if (connection)
            {
                livestocks = BaseInfoRpcUtil.GetLivestockList();
                // Each online start overwrites the cache, so the offline copy is the list from the
                // last connected start.
                XmlUtil.SerializerObjToFile(livestocks, livestockPath);
            }
            else
            {
                livestocks = XmlUtil.DeserializeFromFile<List<CTuple<long, string, short, string>>>(livestockPath);
            }
            foreach (var livestock in livestocks)
            {
                // The whole tuple is kept in Tag so the click handler needs no lookup. The button
                // name is built from the grade id.
                var btn = new Button() { Name = "_" + livestock.Item1, Text = livestock.Item2, Tag = livestock, Size = new Size(90, 75), TextAlign = ContentAlignment.MiddleCenter, Margin = new Padding(15), Font = new Font("宋体", 18f) };
                btn.Click += (sender, e) =>
                {
                    JiBieButtonClick(sender as Button);
                };
                if (livestock.Item3 == TANG_TECH)
                {
                    ttPanel.Controls.Add(btn);
                }
                else
                {
                    mbPanel.Controls.Add(btn);
                }
            }
            // Both grade panels take 3 buttons per row. Example: with 7 buttons, items 0, 3 and 6
            // lose their left margin, items 2 and 5 their right, and items 0 to 2 their top.
            SetMargin(ttPanel, 3);
            SetMargin(mbPanel, 3);
        }

        /// <summary>
        /// This makes panel edges flush. The first item in each row loses its left margin, the last
        /// loses its right, and the first row loses its top. Example, 3 per row: items 0, 3, 6 have
        /// no left margin, items 2, 5, 8 no right, and items 0 to 2 no top.
        /// </summary>
        private void SetMargin(FlowLayoutPanel panel, int prerRowNumber)
        {
            for (int i = 0; i < panel.Controls.Count; i++)
            {
                Control control = panel.Controls[i];
                // When prerRowNumber is 1, every item is both first and last in its row, so each
                // one loses both side margins.
                if (i % prerRowNumber == 0)
                {
                    control.Margin = new Padding(0, control.Margin.Top, control.Margin.Right, control.Margin.Bottom);
                }
                if ((i + 1) % prerRowNumber == 0)
                {
                    control.Margin = new Padding(control.Margin.Left, control.Margin.Top, 0, control.Margin.Bottom);
                }
                if (i < prerRowNumber)
                {
                    control.Margin = new Padding(control.Margin.Left, 0, control.Margin.Right, control.Margin.Bottom);
                }
            }
        }

        /// <summary>
        /// The sync button works as a start/stop toggle: each click either starts all three refresh
        /// threads or aborts them, and ChangeSyncBtnState flips onWorking to match.
        /// </summary>
        private void syncBtn_Click(object sender, EventArgs e)
        {
            // Loaded synchronously on each click, so the grade buttons are usable straight away.
            // This also runs on the click that stops the threads.
            details = BillRpc.LocalGradeAndWeightBL.GetDetails(butcherTimeInput.Date.Value, 50);
            // Each call checks its own thread's state, so the three threads start or stop together
            // only while they are all in the same state.
            ThreadStartOrAbort(ref syncTangGrid, RefreshTangData);
            ThreadStartOrAbort(ref syncMaoGrid, RefreshMaoData);
            ThreadStartOrAbort(ref syncDetailGrid, RefreshDetailData);
            ChangeSyncBtnState();
        }

        /// <summary>
        /// Starts a fresh thread when none is running, otherwise aborts the running one. It does
        /// not restart, so calling it twice in a row stops the work.
        /// </summary>
        private void ThreadStartOrAbort(ref Thread thread, ThreadStart task)
        {
            if (thread == null || !thread.IsAlive)
            {
                // A thread that has ended or been aborted cannot be started again, so a new Thread
                // object is created on every start.
                thread = new Thread(task);
                thread.Start();
                return;
            }
            thread.Abort();
        }

        private void ChangeSyncBtnState()
        {
            // onWorking only stays in step with the threads because every call here pairs with one
            // ThreadStartOrAbort round. The date picker is locked while the threads run so the
            // date they query cannot change underneath them.
            onWorking = !onWorking;
            butcherTimeInput.Enabled = !onWorking;
            if (onWorking)
            {
                // Green with white text marks the running state. The stop branch below restores
                // the system default colours.
                syncBtn.BackColor = Color.FromArgb(15, 215, 107);
                syncBtn.ForeColor = Color.White;
                return;
            }
            syncBtn.BackColor = Color.FromKnownColor(KnownColor.Control);
            syncBtn.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
        }

        /// <summary>
        /// Each round fetches the tang orders, rebinds on the UI thread and sleeps 5 seconds.
        /// Invoke waits for the bind to finish, so one round's bind never overlaps the next fetch.
        /// </summary>
        private void RefreshTangData()
        {
            // These loops never end on their own. They stop only through Abort, from the sync
            // toggle or on form close.
            while (true)
            {
                GetLeftList(ref tangList, true);
                this.Invoke(new InvokeHandler(() => BindTangGrid()));
                Thread.Sleep(5000);
            }
        }

        /// <summary>
        /// Same loop as RefreshTangData, with the tang flag false so the server returns the mao
        /// orders.
        /// </summary>
        private void RefreshMaoData()
        {
            while (true)
            {
                GetLeftList(ref maoList, false);
                this.Invoke(new InvokeHandler(() => BindMaoGrid()));
                Thread.Sleep(5000);
            }
        }

        /// <summary>
        /// Reloads up to 50 detail records for the picked date every 3 seconds, faster than the
        /// order lists, then rebinds the history grid on the UI thread.
        /// </summary>
        private void RefreshDetailData()
        {
            while (true)
            {
                details = BillRpc.LocalGradeAndWeightBL.GetDetails(butcherTimeInput.Date.Value, 50);
                this.Invoke(new InvokeHandler(() => BindDetailGrid()));
                Thread.Sleep(3000);
            }
        }

        /// <summary>
        /// ref lets the worker replace the list field itself. Every call also re-tests the
        /// connection, so the status icon follows the server state every round.
        /// </summary>
        private void GetLeftList(ref List<GradeAndWeight> list, bool tang)
        {
            VerifyConnection();
            if (connection)
            {
                try
                {
                    // A timeout keeps the previous list so the grid still shows the last known
                    // data. When offline, the list is not refreshed at all.
                    list = BillRpc.GradeAndWeightRpc.GetGradeAndWeightList(butcherTimeInput.Date.Value, tang);
                }
                catch (TimeoutException)
                {
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke. It rebuilds the grid from tangList, keeps the
        /// chosen order highlighted and restores the scroll position.
        /// </summary>
        private void BindTangGrid()
        {
            // LINQ OrderBy is stable, so the second OrderBy becomes the main key and the first
            // becomes the tiebreak. Unfinished rows (Finish false) come first and each group stays
            // sorted by Order. Example: orders 3 (done), 1, 2 show as 1, 2, 3.
            tangGridView.DataSource = tangList.OrderBy(x => x.Order).OrderBy(x => x.Finish).ToList();
            // Rebinding swaps in new GradeAndWeight objects. The chosen row is therefore found
            // again by OrderDetail_ID and tangEntity is pointed at the new object, so edits use
            // fresh Order values.
            if (tangEntity == null && tangGridView.CurrentRow != null)
            {
                tangEntity = tangGridView.CurrentRow.DataBoundItem as GradeAndWeight;
            }
            foreach (DataGridViewRow row in tangGridView.Rows)
            {
                // T_Finish is a hidden column bound to Finish, so its cell value is a bool.
                // Finished orders are painted YellowGreen.
                if ((bool)row.Cells["T_Finish"].Value)
                {
                    row.DefaultCellStyle.BackColor = Color.YellowGreen;
                }
                if (tangEntity != null && tangEntity.OrderDetail_ID == (long)row.Cells["T_OrderDetail_ID"].Value)
                {
                    tangEntity = row.DataBoundItem as GradeAndWeight;
                    if (tangEntity.Finish)
                    {
                        row.DefaultCellStyle.BackColor = Color.Yellow;
                    }
                    else
                    {
                        // The highlight is painted as a BackColor because ClearSelection below
                        // removes the grid's own selection. A finished order shows Yellow, an open
                        // one the selection colour.
                        row.DefaultCellStyle.BackColor = tangGridView.RowsDefaultCellStyle.SelectionBackColor;
                    }
                }
            }
            // The row count can change on every refresh, so the scroll range is recomputed after
            // each bind.
            InitTangScrollBar();
            tangGridView.ClearSelection();
            // The saved scroll row can be past the end once the list shrinks. Setting it then
            // throws, and the saved position is reset rather than kept.
            try
            {
                if (tangRoll != -1)
                {
                    tangGridView.FirstDisplayedScrollingRowIndex = tangRoll;
                }
            }
            catch
            {
                tangRoll = -1;
            }
            tangGridView.Refresh();
        }

        /// <summary>
        /// Mirror of BindTangGrid for the mao grid, using maoList, maoEntity, maoScrollBar and
        /// maoRoll.
        /// </summary>
        private void BindMaoGrid()
        {
            // Same ordering as the tang grid: unfinished rows first, each group by Order.
            maoGridView.DataSource = maoList.OrderBy(x => x.Order).OrderBy(x => x.Finish).ToList();
            if (maoEntity == null && maoGridView.CurrentRow != null)
            {
                maoEntity = maoGridView.CurrentRow.DataBoundItem as GradeAndWeight;
            }
            foreach (DataGridViewRow row in maoGridView.Rows)
            {
                if ((bool)row.Cells["M_Finish"].Value)
                {
                    row.DefaultCellStyle.BackColor = Color.YellowGreen;
                }
                // Re-find the selected order row by OrderDetail_ID after rebinding so maoEntity
                // refers to the current object.
                if (maoEntity != null && maoEntity.OrderDetail_ID == (long)row.Cells["M_OrderDetail_ID"].Value)
                {
                    maoEntity = row.DataBoundItem as GradeAndWeight;
                    if (maoEntity.Finish)
                    {
                        row.DefaultCellStyle.BackColor = Color.Yellow;
                    }
                    else
                    {
                        row.DefaultCellStyle.BackColor = maoGridView.RowsDefaultCellStyle.SelectionBackColor;
                    }
                }
            }
            InitMaoScrollBar();
            maoGridView.ClearSelection();
            try
            {
                if (maoRoll != -1)
                {
                    maoGridView.FirstDisplayedScrollingRowIndex = maoRoll;
                }
            }
            catch
            {
                maoRoll = -1;
            }
            maoGridView.Refresh();
        }

        /// <summary>
        /// Binds details in the order the local store returns it, with no sorting. Dropped records
        /// are painted red and the record being edited is highlighted.
        /// </summary>
        private void BindDetailGrid()
        {
            historyGrid.DataSource = details;
            foreach (DataGridViewRow row in historyGrid.Rows)
            {
                if ((bool)row.Cells["H_IsDrop"].Value)
                {
                    row.DefaultCellStyle.BackColor = Color.Red;
                }
                // The record being edited is matched by SID and modifyDetail is moved to the
                // rebound object, so a later Update writes to the object now shown.
                if (modifyDetail != null && modifyDetail.SID == (long)row.Cells["H_SID"].Value)
                {
                    modifyDetail = row.DataBoundItem as GradeAndWeight_Detail;
                    // The colour is read from maoGridView's row style. The designer gives both
                    // grids the same selection colour.
                    row.DefaultCellStyle.BackColor = maoGridView.RowsDefaultCellStyle.SelectionBackColor;
                }
            }
            InitDetailScrollBar();
            historyGrid.ClearSelection();
            try
            {
                if (rightRoll != -1)
                {
                    historyGrid.FirstDisplayedScrollingRowIndex = rightRoll;
                }
            }
            catch
            {
                rightRoll = -1;
            }
            historyGrid.Refresh();
        }

        /// <summary>
        /// Both guards return quietly. A grade press with the box unticked still closes the edit
        /// panel in JiBieButtonClick, but nothing is printed.
        /// </summary>
        private void StartPrintEntity(string technicsName, int? index)
        {
            // Labels are printed only when the print box is ticked. An empty technics name prints
            // nothing.
            if (!isPrintCheckBox.Checked)
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(technicsName))
            {
                return;
            }
            WeightGradePrint.Print(CreatePrintEntity(technicsName, index));
        }

        /// <summary>
        /// Builds the label data. The exact name "烫褪" selects the first goods code and any other
        /// name selects the second. The other label fields are fixed values.
        /// </summary>
        private PrintEntity CreatePrintEntity(string technicsName, int? index)
        {
            string goodsName;
            if (technicsName == "烫褪")
            {
                goodsName = "dpbt";
            }
            else
            {
                goodsName = "qpbt";
            }
            var entity = new PrintEntity();
            entity.AccountingUnit_Name = "示例食品有限公司";
            entity.Goods_Name = goodsName;
            entity.Date = DateTime.Today;
            entity.Checker = "";
            entity.StoreCondition = "0-4℃";
            entity.Place = "示例市";
            entity.TelNumber = "0000-00000000";
            int number;
            // With no index given this is a new carcass, so its number is today's record count
            // plus one. Reprints pass the stored Index instead so the label repeats the original
            // code.
            if (!index.HasValue)
            {
                number = BillRpc.LocalGradeAndWeightBL.GetTodayTotalCount(butcherTimeInput.Date.Value);
                number++;
            }
            else
            {
                number = index.Value;
            }
            // D6 pads to at least six digits. Example: 7 gives "000007", while 1234567 keeps all
            // seven digits.
            string numberText = number.ToString("D6");
            // numberText is already a string, so the {1:00000} format has no effect and the
            // six-digit padding from D6 is what shows. Example: 41 records today gives 42, so the
            // code is "WF", then today's date as yyyyMMdd, then "000042".
            entity.BarCode = string.Format("WF{0}{1:00000}", DateTime.Today.ToString("yyyyMMdd"), numberText);
            // The QR content is the configured OutAddress followed by a code query parameter
            // holding the barcode.
            entity._2DQRCode = string.Format(ButcherAppContext.Context.UrlConfig.OutAddress + "?code={0}", entity.BarCode);
            return entity;
        }

        /// <summary>
        /// Reprints the selected record with its stored Index. When the print box is unticked
        /// nothing prints, but the selection is still cleared.
        /// </summary>
        private void printBtn_Click(object sender, EventArgs e)
        {
            if (modifyDetail == null)
            {
                return;
            }
            // Reprints reuse the record's own Index so the barcode matches the first label.
            StartPrintEntity(modifyDetail.Technics_Name, modifyDetail.Index);
            cancelBtn_Click(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Header clicks (row -1) are ignored. Any other cell selects that record for editing and
        /// opens the edit panel in grade, index, order or weight mode, depending on the column.
        /// </summary>
        private void historyGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            string flag = "级别";
            // Column indexes follow the AddRange order in historyGrid: 4 is H_Index, 5 is H_Order,
            // 8 is H_Weight. Reordering the columns changes which value gets edited. Other columns
            // keep the grade flag, and the grade is then changed with the livestock buttons.
            switch (e.ColumnIndex)
            {
                case 4:
                    modifyType = ModifyType.Index;
                    flag = "序号";
                    break;
                case 5:
                    modifyType = ModifyType.Order;
                    flag = "顺序";
                    break;
                case 8:
                    modifyType = ModifyType.Weight;
                    flag = "重量";
                    break;
            }
            var current = historyGrid.CurrentRow.DataBoundItem as GradeAndWeight_Detail;
            if (modifyDetail != null)
            {
                // The previously edited row loses its painted highlight before the new record is
                // taken, so only one row stays marked.
                foreach (DataGridViewRow row in historyGrid.Rows)
                {
                    if (modifyDetail.SID == (long)row.Cells["H_SID"].Value)
                    {
                        row.DefaultCellStyle.BackColor = historyGrid.RowsDefaultCellStyle.BackColor;
                        break;
                    }
                }
            }
            modifyDetail = current;
            historyGrid.Refresh();
            // Shows the Index of the record being edited, so the operator can confirm the right
            // carcass before pressing a button.
            stateLabel.Text = string.Format("您正在修改序号为 {0} 的", modifyDetail.Index);
            flagLabel.Text = flag;
            // Index, order and weight need a typed number and the OK button. A grade change is
            // made by pressing a grade button, so the keypad panel is hidden.
            if (flag != "级别")
            {
                withOkPanel.Show();
            }
            else
            {
                withOkPanel.Hide();
            }
            modifyPanel.Show();
        }

        /// <summary>
        /// Chooses the tang order that later regrades will take their Order from. Header clicks are
        /// ignored.
        /// </summary>
        private void tangGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }
            // The last column (already killed) does not change the selected order row.
            if (e.ColumnIndex == tangGridView.Columns.Count - 1)
            {
                return;
            }
            var current = tangGridView.CurrentRow.DataBoundItem as GradeAndWeight;
            if (tangEntity != null)
            {
                foreach (DataGridViewRow row in tangGridView.Rows)
                {
                    if (tangEntity.OrderDetail_ID == (long)row.Cells["T_OrderDetail_ID"].Value)
                    {
                        // The previously chosen row goes back to YellowGreen if finished,
                        // otherwise to the default row colour.
                        row.DefaultCellStyle.BackColor = tangEntity.Finish ? Color.YellowGreen : tangGridView.RowsDefaultCellStyle.BackColor;
                        break;
                    }
                }
            }
            tangEntity = current;
            // A finished order shows yellow when selected, so it can still be told apart from open
            // orders.
            tangGridView.CurrentRow.DefaultCellStyle.SelectionBackColor = tangEntity.Finish ? Color.Yellow : tangGridView.RowsDefaultCellStyle.SelectionBackColor;
            tangGridView.Refresh();
        }

        /// <summary>
        /// Mirror of tangGridView_CellClick. It sets maoEntity, which regrades to the mao technics
        /// use.
        /// </summary>
        private void maoGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }
            if (e.ColumnIndex == maoGridView.Columns.Count - 1)
            {
                return;
            }
            var current = maoGridView.CurrentRow.DataBoundItem as GradeAndWeight;
            if (maoEntity != null)
            {
                foreach (DataGridViewRow row in maoGridView.Rows)
                {
                    if (maoEntity.OrderDetail_ID == (long)row.Cells["M_OrderDetail_ID"].Value)
                    {
                        row.DefaultCellStyle.BackColor = maoEntity.Finish ? Color.YellowGreen : maoGridView.RowsDefaultCellStyle.BackColor;
                        break;
                    }
                }
            }
            maoEntity = current;
            maoGridView.CurrentRow.DefaultCellStyle.SelectionBackColor = maoEntity.Finish ? Color.Yellow : maoGridView.RowsDefaultCellStyle.SelectionBackColor;
            maoGridView.Refresh();
        }

        /// <summary>
        /// Opens the deduction settings dialog. Only an OK result rebuilds the panel, and the
        /// rebuild re-tests the connection before choosing between server and cache.
        /// </summary>
        private void discontBtn_Click(object sender, EventArgs e)
        {
            if (new BodyDiscontSetting().ShowDialog() == DialogResult.OK)
            {
                BuildDiscontPanel(false);
            }
        }

        /// <summary>
        /// Rebuilds the deduction buttons. Each button subtracts its amount from the selected
        /// record's weight and persists only the Weight column.
        /// </summary>
        private void BuildDiscontPanel(bool firstLoad)
        {
            var items = new List<BodyDiscontItem>();
            // On first load the connection flag from the user config is used as-is. Later reloads
            // test the connection first.
            if (!firstLoad)
            {
                VerifyConnection();
            }
            // Online, the server list is fetched and cached to disk. Offline, the last cached file
            // is used, so the panel works without the server.
            // Edits not uploaded yet (the marker DiscontsChanged.txt) are read from the cache.
            if (connection && !File.Exists(Path.Combine(DATA_PATH, "DiscontsChanged.txt")))
            {
                items = BillRpc.GradeAndWeightRpc.GetBodyDiscontItem();
                XmlUtil.SerializerObjToFile(items, discontPath);
            }
            else
            {
                items = XmlUtil.DeserializeFromFile<List<BodyDiscontItem>>(discontPath);
            }
            // Only items with a positive deduction get a button, ordered by ID so the panel layout
            // stays the same between loads.
            items = items.Where(x => x.Discont > 0).OrderBy(x => x.ID).ToList();
            // Old buttons are removed first, so a rebuild replaces the panel contents instead of
            // appending to them.
            discontPanel.Controls.Clear();
            foreach (var item in items)
            {
                // Tag holds the deduction amount that the click handler subtracts. The 30-pixel
                // bottom margin in the narrow panel stacks the buttons vertically.
                var btn = new Button() { Name = "_D" + item.ID, Text = item.Name, Tag = item.Discont, Size = new Size(70, 60), TextAlign = ContentAlignment.MiddleCenter, Margin = new Padding() { Bottom = 30 }, Font = new Font("宋体", 15f) };
                btn.Click += (sender, e) =>
                {
                    // With no record selected, a press only remembers the button, and a second
                    // press of the same button clears it again. Nothing is deducted.
                    if (modifyDetail == null)
                    {
                        if (disBtn != btn)
                        {
                            disBtn = btn;
                            return;
                        }
                        disBtn = null;
                        return;
                    }
                    // A missing weight counts as 0. Example: 85.5 with a 1.2 deduction becomes
                    // 84.3. A deduction on a missing weight gives a negative weight.
                    modifyDetail.Weight = (modifyDetail.Weight ?? 0) - Convert.ToDecimal(btn.Tag);
                    // Only Weight is written, so grade, order and index stay as stored.
                    BillRpc.LocalGradeAndWeightBL.Update(modifyDetail, new string[] { "Weight" });
                    cancelBtn_Click(sender, EventArgs.Empty);
                };
                discontPanel.Controls.Add(btn);
            }
        }

        /// <summary>
        /// Toggles the drop flag on the selected record and persists only IsDrop. With nothing
        /// selected an error box is shown and nothing changes.
        /// </summary>
        private void dropPigBtn_Click(object sender, EventArgs e)
        {
            if (modifyDetail == null)
            {
                UMessageBox.Show("请先选择要设置为掉猪的行", "错误");
                return;
            }
            // Pressing again on a dropped carcass clears the flag. Dropped rows are painted red on
            // the next refresh.
            modifyDetail.IsDrop = !modifyDetail.IsDrop;
            BillRpc.LocalGradeAndWeightBL.Update(modifyDetail, new string[] { "IsDrop" });
            cancelBtn_Click(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Opens the check dialog modally for the date currently in the picker.
        /// </summary>
        private void dataConfirmBtn_Click(object sender, EventArgs e)
        {
            new DataConfirm(butcherTimeInput.Date.Value).ShowDialog();
        }

        /// <summary>
        /// Expects a record to be selected. It is also called after every save, print and deduction
        /// to clear the edit state and hide the panel.
        /// </summary>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in historyGrid.Rows)
            {
                if (modifyDetail.SID == (long)row.Cells["H_SID"].Value)
                {
                    row.DefaultCellStyle.BackColor = historyGrid.RowsDefaultCellStyle.BackColor;
                    break;
                }
            }
            modifyType = ModifyType.None;
            numberInput.Text = string.Empty;
            historyGrid.Refresh();
            // Cleared only after the loop, because the loop still reads modifyDetail.SID to find
            // the row to un-paint.
            modifyDetail = null;
            if (withOkPanel.Visible)
            {
                withOkPanel.Hide();
            }
            modifyPanel.Hide();
        }

        /// <summary>
        /// Puts a button back to the unselected colours held in the two colour fields.
        /// </summary>
        private void SetBtnUnCheck(Button btn)
        {
            btn.BackColor = btnUnSelectBackColor;
            btn.ForeColor = btnUnSelectForeColor;
        }

        /// <summary>
        /// Holds the current handler so InitTangScrollBar can detach it before attaching a new one.
        /// Without this, each 5-second rebind would stack another handler.
        /// </summary>
        private ScrollEventHandler tangScroll;

        /// <summary>
        /// Sets up the external scroll bar for the tang grid. The grid's own scroll bars are turned
        /// off in the designer, so this bar is the only way to scroll it.
        /// </summary>
        private void InitTangScrollBar()
        {
            // The range spans the rows that do not fit plus 30 spare rows, in pixels. Example: 20
            // rows, 4 shown, height 65 gives (20-4+30)*65 = 2990. A scroll value of 650 maps to
            // first row 650/65 = 10.
            tangScrollBar.Maximum = (tangGridView.RowCount - tangGridView.DisplayedRowCount(false) + 30) * tangGridView.RowTemplate.Height;
            tangScrollBar.Minimum = 0;
            // One arrow click moves one row and one page moves 30 rows, both in pixels of the
            // 65-pixel row height.
            tangScrollBar.SmallChange = tangGridView.RowTemplate.Height;
            tangScrollBar.LargeChange = tangGridView.RowTemplate.Height * 30;
            // Kept, so that each rebind puts this handler in place of the last one.
            tangScrollBar.Scroll -= tangScroll;
            tangScrollBar.Scroll += tangScroll = (sender, e) =>
            {
                // Pixel position divided by row height gives the first visible row. It is stored
                // so that the 5-second rebind can restore the same scroll position.
                tangRoll = e.NewValue / tangGridView.RowTemplate.Height;
                // Scrolls the grid straight away. tangRoll also lets the next rebind restore the
                // same first row.
                tangGridView.FirstDisplayedScrollingRowIndex = tangRoll;
            };
        }

        private ScrollEventHandler maoScroll;

        /// <summary>
        /// Same setup as InitTangScrollBar for the mao grid. That grid shows only a horizontal bar
        /// of its own, so vertical scrolling goes through this bar.
        /// </summary>
        private void InitMaoScrollBar()
        {
            maoScrollBar.Maximum = (maoGridView.RowCount - maoGridView.DisplayedRowCount(false) + 30) * maoGridView.RowTemplate.Height;
            maoScrollBar.Minimum = 0;
            maoScrollBar.SmallChange = maoGridView.RowTemplate.Height;
            maoScrollBar.LargeChange = maoGridView.RowTemplate.Height * 30;
            // Kept, so that each rebind puts this handler in place of the last one.
            maoScrollBar.Scroll -= maoScroll;
            maoScrollBar.Scroll += maoScroll = (sender, e) =>
            {
                maoRoll = e.NewValue / maoGridView.RowTemplate.Height;
                maoGridView.FirstDisplayedScrollingRowIndex = maoRoll;
            };
        }

        private ScrollEventHandler detailScroll;

        /// <summary>
        /// Same setup for the history grid, whose rows are 55 pixels high. Example: a scroll value
        /// of 550 maps to first row 10.
        /// </summary>
        private void InitDetailScrollBar()
        {
            vScrollBar2.Maximum = (historyGrid.RowCount - historyGrid.DisplayedRowCount(false) + 30) * historyGrid.RowTemplate.Height;
            vScrollBar2.Minimum = 0;
            vScrollBar2.SmallChange = historyGrid.RowTemplate.Height;
            vScrollBar2.LargeChange = historyGrid.RowTemplate.Height * 30;
            // Kept, so that each rebind puts this handler in place of the last one.
            vScrollBar2.Scroll -= detailScroll;
            vScrollBar2.Scroll += detailScroll = (sender, e) =>
            {
                rightRoll = e.NewValue / historyGrid.RowTemplate.Height;
                historyGrid.FirstDisplayedScrollingRowIndex = rightRoll;
            };
        }

        /// <summary>
        /// Tests the connection, stores the result in connection and updates the status icon only
        /// when the state has changed since the last call.
        /// </summary>
        private void VerifyConnection()
        {
            // last is null until the first check, so the first call always sets the icon. After
            // that the image is reloaded only when the state changes.
            connection = LoginRpcUtil.TestConnection();
            if (last == connection)
            {
                return;
            }
            string imageName = "stop.png";
            if (connection)
            {
                imageName = "working.png";
            }
            // The icons are embedded resources of the control library DLL in the startup folder.
            // The resource name is the Images namespace plus the file name.
            string dllPath = Path.Combine(Application.StartupPath, "QUASALIA.WinFormControl.dll");
            Stream stream = Assembly.LoadFile(dllPath).GetManifestResourceStream("QUASALIA.WinFormControl.Images." + imageName);
            // This is called from the refresh threads as well as the UI thread. Control changes
            // must be marshalled back to the UI thread.
            if (this.InvokeRequired)
            {
                // BeginInvoke does not wait, so last is updated below before the icon is actually
                // swapped on the UI thread.
                this.BeginInvoke(new Action(() =>
                {
                    statePic.Image = Image.FromStream(stream);
                    statePic.Refresh();
                }));
            }
            else
            {
                statePic.Image = Image.FromStream(stream);
                statePic.Refresh();
            }
            last = connection;
        }

        /// <summary>
        /// Applies the number typed on the keypad to the field chosen by modifyType, persists only
        /// that column and then closes the edit panel.
        /// </summary>
        private void SaveBtn_Click(object sender, EventArgs e)
        {
            if (modifyDetail == null)
            {
                return;
            }
            // Only Index, Order and Weight are typed in. None, used for grade edits, stops here.
            if (modifyType < ModifyType.Index)
            {
                return;
            }
            decimal value;
            if (!decimal.TryParse(numberInput.Text.Trim(), out value))
            {
                // An empty or non-numeric entry aborts the save, and nothing is written.
                throw new Exception("输入数据格式不正确");
            }
            // Each case sets one property and names only that column in the Update call, so the
            // record's other fields are left as stored.
            switch (modifyType)
            {
                case ModifyType.Index:
                    // Index and Order are whole numbers. The cast truncates toward zero, so 12.7
                    // is stored as 12.
                    modifyDetail.Index = (int)value;
                    BillRpc.LocalGradeAndWeightBL.Update(modifyDetail, new string[] { "Index" });
                    break;
                case ModifyType.Order:
                    modifyDetail.Order = (int)value;
                    BillRpc.LocalGradeAndWeightBL.Update(modifyDetail, new string[] { "Order" });
                    break;
                case ModifyType.Weight:
                    modifyDetail.Weight = value;
                    BillRpc.LocalGradeAndWeightBL.Update(modifyDetail, new string[] { "Weight" });
                    break;
            }
            // Runs only after a successful parse and write. A thrown parse error leaves the panel
            // open with the text still in it.
            cancelBtn_Click(sender, e);
        }

        /// <summary>
        /// Disposes the designer components container, then lets the base Form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The historyGrid column order fixes the column indexes used by
        /// historyGrid_CellClick. The row heights of 65 and 55 feed the scroll bar arithmetic, and
        /// the designer date is replaced by today in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            this.H_Livestock_ID = new DataGridViewTextBoxColumn();
            this.H_IsDrop = new DataGridViewTextBoxColumn();
            this.H_Technics = new DataGridViewTextBoxColumn();
            this.H_Index = new DataGridViewTextBoxColumn();
            this.H_Order = new DataGridViewTextBoxColumn();
            this.H_Technics_Name = new DataGridViewTextBoxColumn();
            this.H_Livestock_Name = new DataGridViewTextBoxColumn();
            this.H_Weight = new DataGridViewTextBoxColumn();
            this.H_Time = new DataGridViewTextBoxColumn();
            this.butcherTimeInput = new UDatePicker();
            this.stateLabel = new Label();
            this.modifyPanel = new Panel();
            this.cancelBtn = new Button();
            this.discontPanel = new FlowLayoutPanel();
            this.H_SID = new DataGridViewTextBoxColumn();
            this.dataConfirmBtn = new Button();
            this.vScrollBar2 = new VScrollBar();
            this.groupBox1 = new GroupBox();
            this.tangScrollBar = new VScrollBar();
            this.ttPanel = new FlowLayoutPanel();
            this.lblTangTui = new Label();
            this.tangGridView = new UDataGridView();
            this.T_OrderDetail_ID = new DataGridViewTextBoxColumn();
            this.T_Finish = new DataGridViewTextBoxColumn();
            this.T_Order = new DataGridViewTextBoxColumn();
            this.T_Number = new DataGridViewTextBoxColumn();
            this.T_Already = new DataGridViewTextBoxColumn();
            this.alreadyLabel = new Label();
            this.label4 = new Label();
            this.orderLabel = new Label();
            this.label2 = new Label();
            this.syncBtn = new Button();
            this.label1 = new Label();
            this.groupBox3 = new GroupBox();
            this.label12 = new Label();
            this.historyGrid = new UDataGridView();
            this.groupBox2 = new GroupBox();
            this.keyPanel = new FlowLayoutPanel();
            this.label3 = new Label();
            this.maoScrollBar = new VScrollBar();
            this.maoGridView = new UDataGridView();
            this.M_OrderDetail_ID = new DataGridViewTextBoxColumn();
            this.M_Finish = new DataGridViewTextBoxColumn();
            this.M_Order = new DataGridViewTextBoxColumn();
            this.M_Number = new DataGridViewTextBoxColumn();
            this.M_Already = new DataGridViewTextBoxColumn();
            this.mbPanel = new FlowLayoutPanel();
            this.lblMaoBo = new Label();
            this.dropPigBtn = new Button();
            this.discontBtn = new Button();
            this.statePic = new PictureBox();
            this.printBtn = new Button();
            this.isPrintCheckBox = new CheckBox();
            this.withOkPanel = new Panel();
            this.numberInput = new TextBox();
            this.SaveBtn = new Button();
            this.flagLabel = new Label();
            this.modifyPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.tangGridView)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((ISupportInitialize)(this.historyGrid)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)(this.maoGridView)).BeginInit();
            ((ISupportInitialize)(this.statePic)).BeginInit();
            this.withOkPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // H_Livestock_ID
            // 
            this.H_Livestock_ID.HeaderText = "Livestock_ID";
            this.H_Livestock_ID.Name = "H_Livestock_ID";
            this.H_Livestock_ID.ReadOnly = true;
            this.H_Livestock_ID.Visible = false;
            // 
            // H_IsDrop
            // 
            this.H_IsDrop.DataPropertyName = "IsDrop";
            this.H_IsDrop.HeaderText = "IsDrop";
            this.H_IsDrop.Name = "H_IsDrop";
            this.H_IsDrop.ReadOnly = true;
            this.H_IsDrop.Visible = false;
            // 
            // H_Technics
            // 
            this.H_Technics.DataPropertyName = "Technics";
            this.H_Technics.HeaderText = "Technics";
            this.H_Technics.Name = "H_Technics";
            this.H_Technics.ReadOnly = true;
            this.H_Technics.Visible = false;
            // 
            // H_Index
            // 
            this.H_Index.DataPropertyName = "Index";
            this.H_Index.HeaderText = "序号";
            this.H_Index.Name = "H_Index";
            this.H_Index.ReadOnly = true;
            this.H_Index.Width = 65;
            // 
            // H_Order
            // 
            this.H_Order.DataPropertyName = "Order";
            this.H_Order.HeaderText = "顺序";
            this.H_Order.Name = "H_Order";
            this.H_Order.ReadOnly = true;
            this.H_Order.Width = 65;
            // 
            // H_Technics_Name
            // 
            this.H_Technics_Name.DataPropertyName = "Technics_Name";
            this.H_Technics_Name.HeaderText = "工艺";
            this.H_Technics_Name.Name = "H_Technics_Name";
            this.H_Technics_Name.ReadOnly = true;
            this.H_Technics_Name.Width = 65;
            // 
            // H_Livestock_Name
            // 
            this.H_Livestock_Name.DataPropertyName = "Livestock_Name";
            this.H_Livestock_Name.HeaderText = "级别";
            this.H_Livestock_Name.Name = "H_Livestock_Name";
            this.H_Livestock_Name.ReadOnly = true;
            this.H_Livestock_Name.Width = 110;
            // 
            // H_Weight
            // 
            this.H_Weight.DataPropertyName = "Weight";
            dataGridViewCellStyle1.Format = "#0.######";
            this.H_Weight.DefaultCellStyle = dataGridViewCellStyle1;
            this.H_Weight.HeaderText = "重量";
            this.H_Weight.Name = "H_Weight";
            this.H_Weight.ReadOnly = true;
            this.H_Weight.Width = 70;
            // 
            // H_Time
            // 
            this.H_Time.DataPropertyName = "Time";
            dataGridViewCellStyle2.Format = "HH:mm:ss";
            dataGridViewCellStyle2.NullValue = null;
            this.H_Time.DefaultCellStyle = dataGridViewCellStyle2;
            this.H_Time.HeaderText = "时间";
            this.H_Time.Name = "H_Time";
            this.H_Time.ReadOnly = true;
            // 
            // butcherTimeInput
            // 
            this.butcherTimeInput.BackColor = Color.White;
            this.butcherTimeInput.BorderStyle = BorderStyle.FixedSingle;
            this.butcherTimeInput.Date = new DateTime(2017, 9, 5, 0, 0, 0, 0);
            this.butcherTimeInput.Font = new Font("宋体", 15F);
            this.butcherTimeInput.Location = new Point(116, 31);
            this.butcherTimeInput.Name = "butcherTimeInput";
            this.butcherTimeInput.Size = new Size(133, 30);
            this.butcherTimeInput.TabIndex = 44;
            this.butcherTimeInput.Text = "2017/09/05";
            this.butcherTimeInput.TextAlign = ContentAlignment.MiddleLeft;
            this.butcherTimeInput.Type = DateTimeType.Date;
            // 
            // stateLabel
            // 
            this.stateLabel.AutoSize = true;
            this.stateLabel.Font = new Font("宋体", 15F);
            this.stateLabel.ForeColor = Color.Blue;
            this.stateLabel.Location = new Point(-1, 19);
            this.stateLabel.Name = "stateLabel";
            this.stateLabel.Size = new Size(249, 20);
            this.stateLabel.TabIndex = 35;
            this.stateLabel.Text = "您正在修改序号为 1000 的";
            // 
            // modifyPanel
            // 
            this.modifyPanel.BorderStyle = BorderStyle.FixedSingle;
            this.modifyPanel.Controls.Add(this.flagLabel);
            this.modifyPanel.Controls.Add(this.withOkPanel);
            this.modifyPanel.Controls.Add(this.cancelBtn);
            this.modifyPanel.Controls.Add(this.stateLabel);
            this.modifyPanel.Location = new Point(827, 615);
            this.modifyPanel.Name = "modifyPanel";
            this.modifyPanel.Size = new Size(596, 57);
            this.modifyPanel.TabIndex = 60;
            this.modifyPanel.Visible = false;
            // 
            // cancelBtn
            // 
            this.cancelBtn.Font = new Font("宋体", 15F);
            this.cancelBtn.ForeColor = Color.Red;
            this.cancelBtn.Location = new Point(489, 8);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new Size(102, 43);
            this.cancelBtn.TabIndex = 36;
            this.cancelBtn.Text = "取消";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new EventHandler(this.cancelBtn_Click);
            // 
            // discontPanel
            // 
            this.discontPanel.Location = new Point(1355, 115);
            this.discontPanel.Name = "discontPanel";
            this.discontPanel.Size = new Size(71, 479);
            this.discontPanel.TabIndex = 57;
            // 
            // H_SID
            // 
            this.H_SID.DataPropertyName = "SID";
            this.H_SID.HeaderText = "SID";
            this.H_SID.Name = "H_SID";
            this.H_SID.ReadOnly = true;
            this.H_SID.Visible = false;
            // 
            // dataConfirmBtn
            // 
            this.dataConfirmBtn.Font = new Font("宋体", 15F);
            this.dataConfirmBtn.Location = new Point(1321, 16);
            this.dataConfirmBtn.Name = "dataConfirmBtn";
            this.dataConfirmBtn.Size = new Size(102, 54);
            this.dataConfirmBtn.TabIndex = 67;
            this.dataConfirmBtn.Text = "数据校验";
            this.dataConfirmBtn.UseVisualStyleBackColor = true;
            this.dataConfirmBtn.Click += new EventHandler(this.dataConfirmBtn_Click);
            // 
            // vScrollBar2
            // 
            this.vScrollBar2.Location = new Point(479, 36);
            this.vScrollBar2.Name = "vScrollBar2";
            this.vScrollBar2.Size = new Size(40, 450);
            this.vScrollBar2.TabIndex = 52;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tangScrollBar);
            this.groupBox1.Controls.Add(this.ttPanel);
            this.groupBox1.Controls.Add(this.lblTangTui);
            this.groupBox1.Controls.Add(this.tangGridView);
            this.groupBox1.Location = new Point(16, 108);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(783, 344);
            this.groupBox1.TabIndex = 50;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "烫褪";
            // 
            // tangScrollBar
            // 
            this.tangScrollBar.Location = new Point(373, 36);
            this.tangScrollBar.Name = "tangScrollBar";
            this.tangScrollBar.Size = new Size(40, 286);
            this.tangScrollBar.TabIndex = 51;
            // 
            // ttPanel
            // 
            this.ttPanel.Location = new Point(431, 35);
            this.ttPanel.Name = "ttPanel";
            this.ttPanel.Size = new Size(337, 287);
            this.ttPanel.TabIndex = 0;
            // 
            // lblTangTui
            // 
            this.lblTangTui.AutoSize = true;
            this.lblTangTui.Font = new Font("宋体", 15F);
            this.lblTangTui.Location = new Point(6, -1);
            this.lblTangTui.Name = "lblTangTui";
            this.lblTangTui.Size = new Size(49, 20);
            this.lblTangTui.TabIndex = 32;
            this.lblTangTui.Text = "烫褪";
            // 
            // tangGridView
            // 
            this.tangGridView.AllowUserToAddRows = false;
            this.tangGridView.AllowUserToDeleteRows = false;
            this.tangGridView.AllowUserToResizeColumns = false;
            this.tangGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(235, 235, 235);
            this.tangGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.tangGridView.BackgroundColor = Color.White;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("宋体", 12F);
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.tangGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.tangGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tangGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.T_OrderDetail_ID,
            this.T_Finish,
            this.T_Order,
            this.T_Number,
            this.T_Already});
            this.tangGridView.Location = new Point(10, 36);
            this.tangGridView.MultiSelect = false;
            this.tangGridView.Name = "tangGridView";
            this.tangGridView.ReadOnly = true;
            this.tangGridView.RowHeadersVisible = false;
            dataGridViewCellStyle5.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = Color.FromArgb(66, 163, 218);
            dataGridViewCellStyle5.SelectionForeColor = Color.Black;
            this.tangGridView.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.tangGridView.RowTemplate.Height = 65;
            this.tangGridView.ScrollBars = ScrollBars.None;
            this.tangGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.tangGridView.Size = new Size(363, 286);
            this.tangGridView.TabIndex = 4;
            this.tangGridView.CellClick += new DataGridViewCellEventHandler(this.tangGridView_CellClick);
            // 
            // T_OrderDetail_ID
            // 
            this.T_OrderDetail_ID.DataPropertyName = "OrderDetail_ID";
            this.T_OrderDetail_ID.HeaderText = "OrderDetail_ID";
            this.T_OrderDetail_ID.Name = "T_OrderDetail_ID";
            this.T_OrderDetail_ID.ReadOnly = true;
            this.T_OrderDetail_ID.Visible = false;
            // 
            // T_Finish
            // 
            this.T_Finish.DataPropertyName = "Finish";
            this.T_Finish.HeaderText = "Finish";
            this.T_Finish.Name = "T_Finish";
            this.T_Finish.ReadOnly = true;
            this.T_Finish.Visible = false;
            // 
            // T_Order
            // 
            this.T_Order.DataPropertyName = "Order";
            this.T_Order.HeaderText = "屠宰顺序";
            this.T_Order.Name = "T_Order";
            this.T_Order.ReadOnly = true;
            this.T_Order.Width = 120;
            // 
            // T_Number
            // 
            this.T_Number.DataPropertyName = "Number";
            this.T_Number.HeaderText = "头数";
            this.T_Number.Name = "T_Number";
            this.T_Number.ReadOnly = true;
            this.T_Number.Width = 115;
            // 
            // T_Already
            // 
            this.T_Already.DataPropertyName = "Already";
            this.T_Already.HeaderText = "已宰";
            this.T_Already.Name = "T_Already";
            this.T_Already.ReadOnly = true;
            this.T_Already.Width = 115;
            // 
            // alreadyLabel
            // 
            this.alreadyLabel.AutoSize = true;
            this.alreadyLabel.Font = new Font("宋体", 15F);
            this.alreadyLabel.Location = new Point(700, 29);
            this.alreadyLabel.Name = "alreadyLabel";
            this.alreadyLabel.Size = new Size(19, 20);
            this.alreadyLabel.TabIndex = 49;
            this.alreadyLabel.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("宋体", 15F);
            this.label4.Location = new Point(599, 29);
            this.label4.Name = "label4";
            this.label4.Size = new Size(109, 20);
            this.label4.TabIndex = 48;
            this.label4.Text = "已宰头数：";
            // 
            // orderLabel
            // 
            this.orderLabel.AutoSize = true;
            this.orderLabel.Font = new Font("宋体", 15F);
            this.orderLabel.Location = new Point(548, 29);
            this.orderLabel.Name = "orderLabel";
            this.orderLabel.Size = new Size(19, 20);
            this.orderLabel.TabIndex = 47;
            this.orderLabel.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("宋体", 15F);
            this.label2.Location = new Point(443, 29);
            this.label2.Name = "label2";
            this.label2.Size = new Size(109, 20);
            this.label2.TabIndex = 46;
            this.label2.Text = "屠宰顺序：";
            // 
            // syncBtn
            // 
            this.syncBtn.Font = new Font("宋体", 15F);
            this.syncBtn.Location = new Point(274, 25);
            this.syncBtn.Name = "syncBtn";
            this.syncBtn.Size = new Size(102, 43);
            this.syncBtn.TabIndex = 45;
            this.syncBtn.Text = "同步数据";
            this.syncBtn.UseVisualStyleBackColor = true;
            this.syncBtn.Click += new EventHandler(this.syncBtn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 15F);
            this.label1.Location = new Point(12, 36);
            this.label1.Name = "label1";
            this.label1.Size = new Size(109, 20);
            this.label1.TabIndex = 43;
            this.label1.Text = "宰杀日期：";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.vScrollBar2);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.historyGrid);
            this.groupBox3.Location = new Point(826, 108);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(520, 500);
            this.groupBox3.TabIndex = 52;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "记录";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("宋体", 15F);
            this.label12.Location = new Point(5, -1);
            this.label12.Name = "label12";
            this.label12.Size = new Size(49, 20);
            this.label12.TabIndex = 32;
            this.label12.Text = "记录";
            // 
            // historyGrid
            // 
            this.historyGrid.AllowUserToAddRows = false;
            this.historyGrid.AllowUserToDeleteRows = false;
            this.historyGrid.AllowUserToResizeColumns = false;
            this.historyGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle6.BackColor = Color.FromArgb(235, 235, 235);
            this.historyGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.historyGrid.BackgroundColor = Color.White;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = SystemColors.Control;
            dataGridViewCellStyle7.Font = new Font("宋体", 12F);
            dataGridViewCellStyle7.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            this.historyGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.historyGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.historyGrid.Columns.AddRange(new DataGridViewColumn[] {
            this.H_SID,
            this.H_Livestock_ID,
            this.H_IsDrop,
            this.H_Technics,
            this.H_Index,
            this.H_Order,
            this.H_Technics_Name,
            this.H_Livestock_Name,
            this.H_Weight,
            this.H_Time});
            this.historyGrid.Location = new Point(1, 36);
            this.historyGrid.MultiSelect = false;
            this.historyGrid.Name = "historyGrid";
            this.historyGrid.ReadOnly = true;
            this.historyGrid.RowHeadersVisible = false;
            dataGridViewCellStyle8.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = Color.Black;
            dataGridViewCellStyle8.SelectionBackColor = Color.FromArgb(66, 163, 218);
            dataGridViewCellStyle8.SelectionForeColor = Color.Black;
            this.historyGrid.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.historyGrid.RowTemplate.Height = 55;
            this.historyGrid.ScrollBars = ScrollBars.None;
            this.historyGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.historyGrid.Size = new Size(478, 450);
            this.historyGrid.TabIndex = 0;
            this.historyGrid.CellClick += new DataGridViewCellEventHandler(this.historyGrid_CellClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.maoScrollBar);
            this.groupBox2.Controls.Add(this.maoGridView);
            this.groupBox2.Controls.Add(this.mbPanel);
            this.groupBox2.Location = new Point(16, 470);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(783, 353);
            this.groupBox2.TabIndex = 51;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "毛剥";
            // 
            // keyPanel
            // 
            this.keyPanel.Location = new Point(827, 681);
            this.keyPanel.Name = "keyPanel";
            this.keyPanel.Size = new Size(596, 155);
            this.keyPanel.TabIndex = 43;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("宋体", 15F);
            this.label3.Location = new Point(6, -1);
            this.label3.Name = "label3";
            this.label3.Size = new Size(49, 20);
            this.label3.TabIndex = 52;
            this.label3.Text = "毛剥";
            // 
            // maoScrollBar
            // 
            this.maoScrollBar.Location = new Point(373, 35);
            this.maoScrollBar.Name = "maoScrollBar";
            this.maoScrollBar.Size = new Size(40, 298);
            this.maoScrollBar.TabIndex = 52;
            // 
            // maoGridView
            // 
            this.maoGridView.AllowUserToAddRows = false;
            this.maoGridView.AllowUserToDeleteRows = false;
            this.maoGridView.AllowUserToResizeColumns = false;
            this.maoGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle9.BackColor = Color.FromArgb(235, 235, 235);
            this.maoGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            this.maoGridView.BackgroundColor = Color.White;
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = SystemColors.Control;
            dataGridViewCellStyle10.Font = new Font("宋体", 12F);
            dataGridViewCellStyle10.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = DataGridViewTriState.True;
            this.maoGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.maoGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.maoGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.M_OrderDetail_ID,
            this.M_Finish,
            this.M_Order,
            this.M_Number,
            this.M_Already});
            this.maoGridView.Location = new Point(10, 35);
            this.maoGridView.MultiSelect = false;
            this.maoGridView.Name = "maoGridView";
            this.maoGridView.ReadOnly = true;
            this.maoGridView.RowHeadersVisible = false;
            dataGridViewCellStyle11.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle11.ForeColor = Color.Black;
            dataGridViewCellStyle11.SelectionBackColor = Color.FromArgb(66, 163, 218);
            dataGridViewCellStyle11.SelectionForeColor = Color.Black;
            this.maoGridView.RowsDefaultCellStyle = dataGridViewCellStyle11;
            this.maoGridView.RowTemplate.Height = 65;
            this.maoGridView.ScrollBars = ScrollBars.Horizontal;
            this.maoGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.maoGridView.Size = new Size(363, 298);
            this.maoGridView.TabIndex = 33;
            this.maoGridView.CellClick += new DataGridViewCellEventHandler(this.maoGridView_CellClick);
            // 
            // M_OrderDetail_ID
            // 
            this.M_OrderDetail_ID.DataPropertyName = "OrderDetail_ID";
            this.M_OrderDetail_ID.HeaderText = "OrderDetail_ID";
            this.M_OrderDetail_ID.Name = "M_OrderDetail_ID";
            this.M_OrderDetail_ID.ReadOnly = true;
            this.M_OrderDetail_ID.Visible = false;
            // 
            // M_Finish
            // 
            this.M_Finish.DataPropertyName = "Finish";
            this.M_Finish.HeaderText = "Finish";
            this.M_Finish.Name = "M_Finish";
            this.M_Finish.ReadOnly = true;
            this.M_Finish.Visible = false;
            // 
            // M_Order
            // 
            this.M_Order.DataPropertyName = "Order";
            this.M_Order.HeaderText = "屠宰顺序";
            this.M_Order.Name = "M_Order";
            this.M_Order.ReadOnly = true;
            this.M_Order.Width = 120;
            // 
            // M_Number
            // 
            this.M_Number.DataPropertyName = "Number";
            this.M_Number.HeaderText = "头数";
            this.M_Number.Name = "M_Number";
            this.M_Number.ReadOnly = true;
            this.M_Number.Width = 115;
            // 
            // M_Already
            // 
            this.M_Already.DataPropertyName = "Already";
            this.M_Already.HeaderText = "已宰";
            this.M_Already.Name = "M_Already";
            this.M_Already.ReadOnly = true;
            this.M_Already.Width = 115;
            // 
            // mbPanel
            // 
            this.mbPanel.Location = new Point(431, 35);
            this.mbPanel.Name = "mbPanel";
            this.mbPanel.Size = new Size(337, 298);
            this.mbPanel.TabIndex = 1;
            // 
            // lblMaoBo
            // 
            this.lblMaoBo.AutoSize = true;
            this.lblMaoBo.Font = new Font("宋体", 15F);
            this.lblMaoBo.Location = new Point(22, 469);
            this.lblMaoBo.Name = "lblMaoBo";
            this.lblMaoBo.Size = new Size(49, 20);
            this.lblMaoBo.TabIndex = 56;
            this.lblMaoBo.Text = "毛剥";
            // 
            // dropPigBtn
            // 
            this.dropPigBtn.Font = new Font("宋体", 15F);
            this.dropPigBtn.Location = new Point(1185, 16);
            this.dropPigBtn.Name = "dropPigBtn";
            this.dropPigBtn.Size = new Size(102, 54);
            this.dropPigBtn.TabIndex = 64;
            this.dropPigBtn.Text = "掉猪";
            this.dropPigBtn.UseVisualStyleBackColor = true;
            this.dropPigBtn.Click += new EventHandler(this.dropPigBtn_Click);
            // 
            // discontBtn
            // 
            this.discontBtn.Font = new Font("宋体", 15F);
            this.discontBtn.Location = new Point(1052, 16);
            this.discontBtn.Name = "discontBtn";
            this.discontBtn.Size = new Size(102, 54);
            this.discontBtn.TabIndex = 61;
            this.discontBtn.Text = "扣重项";
            this.discontBtn.UseVisualStyleBackColor = true;
            this.discontBtn.Click += new EventHandler(this.discontBtn_Click);
            // 
            // statePic
            // 
            this.statePic.ErrorImage = null;
            this.statePic.InitialImage = null;
            this.statePic.Location = new Point(817, 42);
            this.statePic.Name = "statePic";
            this.statePic.Size = new Size(30, 30);
            this.statePic.TabIndex = 62;
            this.statePic.TabStop = false;
            // 
            // printBtn
            // 
            this.printBtn.Font = new Font("宋体", 15F);
            this.printBtn.Location = new Point(922, 16);
            this.printBtn.Name = "printBtn";
            this.printBtn.Size = new Size(102, 54);
            this.printBtn.TabIndex = 54;
            this.printBtn.Text = "打印选中";
            this.printBtn.UseVisualStyleBackColor = true;
            this.printBtn.Click += new EventHandler(this.printBtn_Click);
            // 
            // isPrintCheckBox
            // 
            this.isPrintCheckBox.AutoSize = true;
            this.isPrintCheckBox.Font = new Font("宋体", 15F);
            this.isPrintCheckBox.Location = new Point(808, 12);
            this.isPrintCheckBox.Name = "isPrintCheckBox";
            this.isPrintCheckBox.Size = new Size(108, 24);
            this.isPrintCheckBox.TabIndex = 68;
            this.isPrintCheckBox.Text = "打印条码";
            this.isPrintCheckBox.UseVisualStyleBackColor = true;
            // 
            // withOkPanel
            // 
            this.withOkPanel.Controls.Add(this.numberInput);
            this.withOkPanel.Controls.Add(this.SaveBtn);
            this.withOkPanel.Location = new Point(294, 4);
            this.withOkPanel.Name = "withOkPanel";
            this.withOkPanel.Size = new Size(192, 48);
            this.withOkPanel.TabIndex = 53;
            // 
            // numberInput
            // 
            this.numberInput.Font = new Font("宋体", 15F);
            this.numberInput.ForeColor = Color.Red;
            this.numberInput.Location = new Point(4, 9);
            this.numberInput.Name = "numberInput";
            this.numberInput.Size = new Size(72, 30);
            this.numberInput.TabIndex = 40;
            // 
            // SaveBtn
            // 
            this.SaveBtn.Font = new Font("宋体", 15F);
            this.SaveBtn.ForeColor = Color.Red;
            this.SaveBtn.Location = new Point(86, 3);
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.Size = new Size(102, 43);
            this.SaveBtn.TabIndex = 39;
            this.SaveBtn.Text = "确定";
            this.SaveBtn.UseVisualStyleBackColor = true;
            this.SaveBtn.Click += new EventHandler(this.SaveBtn_Click);
            // 
            // flagLabel
            // 
            this.flagLabel.AutoSize = true;
            this.flagLabel.Font = new Font("宋体", 15F);
            this.flagLabel.ForeColor = Color.Red;
            this.flagLabel.Location = new Point(242, 19);
            this.flagLabel.Name = "flagLabel";
            this.flagLabel.Size = new Size(49, 20);
            this.flagLabel.TabIndex = 53;
            this.flagLabel.Text = "信息";
            // 
            // DataViewForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1438, 845);
            this.Controls.Add(this.keyPanel);
            this.Controls.Add(this.isPrintCheckBox);
            this.Controls.Add(this.printBtn);
            this.Controls.Add(this.butcherTimeInput);
            this.Controls.Add(this.modifyPanel);
            this.Controls.Add(this.dropPigBtn);
            this.Controls.Add(this.statePic);
            this.Controls.Add(this.discontPanel);
            this.Controls.Add(this.discontBtn);
            this.Controls.Add(this.dataConfirmBtn);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.alreadyLabel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.orderLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.syncBtn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lblMaoBo);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "DataViewForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "数据实时校验";
            this.modifyPanel.ResumeLayout(false);
            this.modifyPanel.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.tangGridView)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((ISupportInitialize)(this.historyGrid)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)(this.maoGridView)).EndInit();
            ((ISupportInitialize)(this.statePic)).EndInit();
            this.withOkPanel.ResumeLayout(false);
            this.withOkPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
