/*
 * Runs a grading screen that turns scale readings into records and attaches a grade, a technics
 * type and a selected order to each. Pressing sync loads the latest 50 records for the chosen date
 * into details and rebuilds noLivestockList, the queue of weighed but ungraded records. It then
 * starts threads that pull the two order lists from the server every 5 seconds. Starting the scale
 * opens the serial port and runs InQuery, which parses frames with the configured IDataFormat and
 * adds each accepted reading to details and to the queue through AddWeightDetail. A grade button
 * takes the oldest queued record, or inserts a zero-weight record if none is queued. details, the
 * queue and maxIndex change under the static _obj lock, and grading and weighing both need a sync
 * first because details starts as null.
 */
using BO.BO.BaseInfo;
using BO.BO.Bill;
using BO.Utils;
using QUASALIA.WinFormControl;
using QUASALIA.WinFormControl.WeightDataFormat;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BO;
using System.Runtime;
using System.Reflection;
using System.IO;
using BillRpc = BO.Utils.BillRpc;
using PrintEntity = WeighAndGrading.PrintAPI.PrintEntity;

namespace WeighAndGrading
{
    using CBindList = System.Collections.Generic.List<BO.BO.Bill.GradeAndWeight>;
    using CDetailsList = System.ComponentModel.BindingList<BO.BO.Bill.GradeAndWeight_Detail>;
    using CTGQueue = System.Collections.Concurrent.ConcurrentQueue<GradeAndWeight_Detail>;


    /// <summary>
    /// The form owns five background threads and the serial port, and the FormClosing handler set
    /// in the constructor stops each one that is still running.
    /// </summary>
    public class GradeFrom : Form, IAfterLogin
    {
        #region constants

        /// <summary>
        /// The path is relative, so it resolves against the process working folder, not the
        /// executable folder. It holds the cached livestock and deduction lists and the
        /// DiscontsChanged.txt marker.
        /// </summary>
        public const string DATA_PATH = "G_A_W_Data";

        /// <summary>
        /// Technics codes.
        /// </summary>
        private const short TANG_TECH = 0; //烫褪
        /// <summary>
        /// Grade buttons and name lookups treat any technics value other than TANG_TECH as 毛剥. This
        /// constant is read only when a 毛剥 order is marked finished.
        /// </summary>
        private const short MAO_TECH = 1; //毛剥

        #endregion

        #region private fields

        //data entity list
        private CBindList tangList;

        /// <summary>
        /// Replaced by a new list from the server on each successful refresh, so BindMaoGrid must
        /// re-point maoEntity at the new objects.
        /// </summary>
        private CBindList maoList; 

        /// <summary>
        /// Newest-first list of up to 50 records for the chosen date, bound straight to
        /// historyGrid. It stays null until the first sync, and that is why grading and weighing
        /// check for null.
        /// </summary>
        private CDetailsList details;

        //client connection state
        private bool connection;

        //weight serial
        private SerialPort weightPort;

        //the data max index in database
        private int maxIndex;

        //weight data queue
        private readonly CTGQueue noLivestockList;

        //flag working state equarl to true on syncbtn click
        // equarl to false on syncbtn clicked
        private bool onWorking;

        //thread refresh
        private Thread syncTangGrid, syncMaoGrid, syncDetailGrid, syncToServer;

        //selected records
        private GradeAndWeight_Detail modifyDetail;

        /// <summary>
        /// The selected 烫褪 order row. New grades on that side copy Order and OrderDetail_ID from it
        /// and bump its Already count, and null means they carry no order.
        /// </summary>
        private GradeAndWeight tangEntity;

        /// <summary>
        /// The 毛剥 counterpart of tangEntity, used the same way by AddDetail and UpdateDetial for
        /// technics values other than 0.
        /// </summary>
        private GradeAndWeight maoEntity;

        //selected discount button
        private Button disBtn;
        #endregion

        /// <summary>
                /// 获取角色名
                /// </summary>
        public string RoleName
        {
            // The name is fixed and does not depend on the logged-in user or any setting.
            get
            {
                return "定级员";
            }
        }

        /// <summary>
        /// 试图生成
        /// </summary>
        /// <returns></returns>
        public Form Generate()
        {
            // The form can't be opened until an offline database is configured and reachable.
            if (string.IsNullOrEmpty(ButcherAppContext.Context.UrlConfig.OfflineSqlConnection))
            {
                throw new Exception("请先设置离线数据库并保存");
            }

            // This tests the local store, which is separate from the server link that
            // VerifyConnection checks.
            if (!LocalDmoSession.ConnectionTest())
            {
                throw new Exception("离线数据库连接失败");
            }
            // Returns this same instance, so every call hands back one form with its threads and
            // state.
            return this;
        }

        /// <summary>
        /// Written from the server when connected and no local edit is pending, read back
        /// otherwise, and uploaded by SyncDiscontToSever while the marker file exists.
        /// </summary>
        string discontPath = Path.Combine(DATA_PATH, "Disconts.xml");
        // 数据缓存
        private readonly StringBuilder _dataStrBuilder = new StringBuilder();


        /// <summary>
        /// A composite format used both for the weight label and for rounding averaged readings
        /// before they are stored. OpenSerialPort may replace it from the scale settings.
        /// </summary>
        private string format = "{0:0.00}";
        /// <summary>
        /// The selected back colour is the same blue that the three grids use for selected rows.
        /// </summary>
        readonly Color btnSelectForeColor = Color.FromArgb(255, 255, 255);
        readonly Color btnSelectBackColor = Color.FromArgb(66, 163, 218);

        /// <summary>
        /// SetBtnUnCheck restores a deduction button to this pair once its deduction has been
        /// applied to a record.
        /// </summary>
        Color btnUnSelectForeColor = SystemColors.ControlText;
        Color btnUnSelectBackColor = Color.FromArgb(225, 225, 225);

        /// <summary>
        /// Saved first visible row per grid, where -1 means none saved.
        /// </summary>
        private int tangRoll = -1;
        /// <summary>
        /// Set by the 毛剥 scroll bar handler and put back by BindMaoGrid after each 5-second rebind.
        /// </summary>
        private int maoRoll = -1;
        /// <summary>
        /// Set by the history scroll bar handler and put back by BindDetailGrid.
        /// </summary>
        private int rightRoll = -1;

        /// <summary>
                /// 构造函数
                /// </summary>
        public GradeFrom()
        {
            // Must run first, because every later line in the constructor touches designer
            // controls.
            InitializeComponent();

            // Overrides the designer's date with today's. This picker date feeds every query,
            // insert, print number and finish call.
            this.butcherTimeInput.Date = DateTime.Today;

            // Only the designer columns are shown. The code reads cells by those column names,
            // such as T_Finish and T_OrderDetail_ID.
            tangGridView.AutoGenerateColumns = false;
            tangGridView.DataSource = null;

            // The same column rule as the 烫褪 grid. The M_ names are what BindMaoGrid and the click
            // handlers read.
            maoGridView.AutoGenerateColumns = false;
            maoGridView.DataSource = null;

            // The history grid relies on its H_SID, H_IsDrop and other designer columns in the
            // same way.
            historyGrid.AutoGenerateColumns = false;
            historyGrid.DataSource = null;

            // The lists start empty, so the first bind can sort them even if the first server
            // fetch fails.
            tangList = new CBindList();
            maoList = new CBindList();


            // The queue is created once and never replaced. ClearQuery empties it in place, so
            // readonly holds.
            noLivestockList = new CTGQueue();

            // The data folder is relative to the working folder and holds the cached lists.
            if (!Directory.Exists(DATA_PATH))
            {
                Directory.CreateDirectory(DATA_PATH);
            }

            // Starts from the saved user setting. AddLivestockBtn and the first BuildDiscontPanel
            // choose between server and cache on this value before any live test.
            connection = ButcherAppContext.Context.UserConfig.Connection;

            // Builds the grade buttons. It must come after connection is set, because that flag
            // picks server or cache.
            AddLivestockBtn();
            // Passing true skips the live connection test, so the saved setting alone decides
            // where the deduction list comes from at startup.
            BuildDiscontPanel(true);
            // The port is created without settings. OpenSerialPort fills in the port name, baud
            // rate and data bits before it opens the port.
            weightPort = new SerialPort();
            // Stops the scale reader and aborts the background loops, since none of them end on
            // their own.
            FormClosing += (sender, args) =>
            {
                // DisableWeight also closes the port. It runs only when a reader thread was
                // started and is still alive.
                if (_inQueryThread != null && _inQueryThread.IsAlive)
                {
                    DisableWeight();
                }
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
                if (syncToServer != null && syncToServer.IsAlive)
                {
                    syncToServer.Abort();
                }
            };
        }

        /// <summary>
        /// 级别按钮点击
        /// </summary>
        /// <param name="btn"></param>
        private void JiBieButtonClick(Button btn)
        {
            // details is null until the first sync, so nothing can be graded before that.
            if (details == null)
            {
                MessageBox.Show("请先同步数据");
                return;
            }
            try
            {
                // Disabled while the grade is saved, and DoEvents repaints it at once.
                btn.Enabled = false;
                Application.DoEvents();
                // The Tag set in AddLivestockBtn: Item1 is the livestock id, Item2 the grade name,
                // and Item3 the technics code.
                var btnTag = btn.Tag as CTuple<long, string, short, string>;

                // Code 0 maps to 烫褪 and every other code to 毛剥, the same split as the button
                // panels.
                var technicsName = btnTag.Item3 == TANG_TECH ? "烫褪" : "毛剥";

                // With a record selected, that record is regraded. A label is printed only for a
                // new grading.
                if (this.modifyDetail == null)
                {
                    StartPrintEntity(technicsName, null);
                    AddDetail(btnTag);
                }
                else
                {
                    // UpdateDetial saves the new grade. cancelBtn_Click then restores the row
                    // colour, clears modifyDetail and hides the modify panel, so the next press
                    // makes a new grade.
                    UpdateDetial(modifyDetail, btnTag);
                    cancelBtn_Click(btn, EventArgs.Empty);
                }

                //防止并发导致出现弹出相应的级别按钮出现调用 
                SetlblSucessVisibleTrue();
                SetlblSucessVisibleFalse();
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs both after success and after an exception, so the button never stays
                // disabled.
                btn.Enabled = true;
            }
        }

        /// <summary>
        /// 修改选中的称重记录
        /// </summary>
        /// <param name="detail"></param>
        /// <param name="btnTag"></param>
        private void UpdateDetial(GradeAndWeight_Detail detail, CTuple<long, string, short, string> btnTag)
        {
            // Only a record that had no technics can be in the queue. After grading it, the queue
            // is rebuilt so that record is not handed out again.
            bool needRest = !detail.Technics.HasValue;

            detail.Livestock_ID = btnTag.Item1;
            detail.Livestock_Name = btnTag.Item2;
            detail.Technics = btnTag.Item3;
            detail.Technics_Name = detail.Technics == TANG_TECH ? "烫褪" : "毛剥";
            // The order comes from whichever side the button belongs to. If no order is selected
            // there, the record keeps its earlier Order and OrderDetail_ID.
            var entity = btnTag.Item3 == TANG_TECH ? tangEntity : maoEntity;
            if (entity != null)
            {
                detail.Order = entity.Order;
                detail.OrderDetail_ID = entity.OrderDetail_ID;
            }

            // These names choose which columns the update covers. Weight, Index and Time are not
            // among them, so a regrade leaves them as they are.
            var columns = new List<string> { "Order", "OrderDetail_ID", "Livestock_ID", "Livestock_Name", "Technics", "Technics_Name" };
            BO.Utils.BillRpc.LocalGradeAndWeightBL.Update(detail, columns.ToArray());

            if (needRest)
            {
                // refresh the data queue 
                // ensure the record being update not to be dequeue 
                ResetQueue();
            }
        }

        /// <summary>
                /// 重置数据队列
                /// </summary>
        private void ResetQueue()
        {
            // Empties the queue first, so records queued before the rebuild cannot be handed out
            // twice.
            ClearQuery();
            // Assumes details is newest first, as the inserts at position 0 keep it. The walk
            // stops at the first graded record, so only the run of newest ungraded records is
            // queued. The stack reverses that run so the oldest comes out first. For example,
            // details 5, 4 (ungraded) then 3 (graded) pushes 5 and 4, and the queue becomes 4, 5.
            Stack<GradeAndWeight_Detail> temp = new Stack<GradeAndWeight_Detail>();
            foreach (var record in details)
            {
                if (record.Technics.HasValue)
                {
                    break;
                }
                temp.Push(record);
            }

            while (temp.Count > 0)
            {
                var item = temp.Pop();
                // Records without a weight are never queued, so they can't be picked up by a grade
                // button.
                if (item.Weight != null)
                {
                    noLivestockList.Enqueue(item);
                }
            }
        }

        /// <summary>
                /// 增加级别按钮
                /// </summary>
        private void AddLivestockBtn()
        {
            // Item types match the Tag that JiBieButtonClick casts back: id, name, technics code
            // and a fourth string.
            var btns = new List<CTuple<long, string, short, string>>();
            var path = System.IO.Path.Combine(DATA_PATH, "Livestocks.xml");
            // Online, the list comes from the server and is cached as XML. Offline, the cached
            // file is read back.
            if (connection)
            {
                btns = BaseInfoRpcUtil.GetLivestockList();
                // Each connected start overwrites the cache, so an offline start shows the buttons
                // from the last connected start.
                XmlUtil.SerializerObjToFile(btns, path);
            }
            else
            {
                btns = XmlUtil.DeserializeFromFile<List<CTuple<long, string, short, string>>>(path);
            }
            foreach (var item in btns)
            {
                // The button keeps the whole tuple in Tag, so the click handler needs no lookup.
                var btn = new Button()
                {
                    Name = "_" + item.Item1,
                    Text = item.Item2,
                    Tag = item,
                    Size = new Size(90, 75),
                    TextAlign = ContentAlignment.MiddleCenter,
                    Margin = new Padding() { All = 15 },
                    Font = new Font("宋体", 18)
                };
                // Passes the sender, which is this same button, so JiBieButtonClick can disable it
                // while saving.
                btn.Click += (sender, e) =>
                {
                    JiBieButtonClick(sender as Button);
                };
                // Technics 0 buttons go to the 烫褪 panel, and every other value goes to the 毛剥
                // panel.
                if (item.Item3 == TANG_TECH)
                {
                    ttPanel.Controls.Add(btn);
                }
                else
                {
                    mbPanel.Controls.Add(btn);
                }
            }
            // Runs after all buttons are added, because the margin rules depend on each button's
            // position in the panel.
            SetMargin(ttPanel);
            SetMargin(mbPanel);
        }

        /// <summary>
                /// 设置外边距
                /// </summary>
                /// <param name="panel"></param>
        private void SetMargin(FlowLayoutPanel panel)
        {
            // Lays out three buttons per row. The first column loses its left margin, the third
            // its right margin, and the first row its top margin. With 90 px buttons and 15 px
            // margins, a row is 105 + 120 + 105 = 330 px, which fits the 337 px panel.
            for (int i = 0; i < panel.Controls.Count; i++)
            {
                var control = panel.Controls[i];
                // For example, index 4 has 4 % 3 = 1 and 5 % 3 = 2, and 4 > 2, so none of the
                // three rules applies and it keeps 15 px on every side.
                if (i % 3 == 0)
                {
                    control.Margin = new Padding(0, control.Margin.Top, control.Margin.Right, control.Margin.Bottom);
                }
                if ((i + 1) % 3 == 0)
                {
                    control.Margin = new Padding(control.Margin.Left, control.Margin.Top, 0, control.Margin.Bottom);
                }
                // Indices 0, 1 and 2 form the first row.
                if (i <= 2)
                {
                    control.Margin = new Padding(control.Margin.Left, 0, control.Margin.Right, control.Margin.Bottom);
                }
            }
        }



        /// <summary>
                /// 同步按钮触发事件
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
        private void syncBtn_Click(object sender, EventArgs e)
        {
            // Loads the latest 50 records of the chosen date, then rebuilds the ungraded queue
            // from them.
            details = BO.Utils.BillRpc.LocalGradeAndWeightBL.GetDetails(this.butcherTimeInput.Date.Value, 50);
            // Must come after details is reassigned, because ResetQueue walks details.
            ResetQueue();


            if (details.Any())
            {
                // New records number on from the first record's Index. With no records, the
                // counter keeps its current value, and that is 0 on first use.
                maxIndex = details.First().Index;
            }

            // Each press toggles the two polling threads. The detail thread finishes after one
            // bind, so a second press normally starts it again rather than aborting it.
            ThreadStartOrAbort(ref syncTangGrid, () => RefreshTangData());
            ThreadStartOrAbort(ref syncMaoGrid, () => RefreshMaoData());
            ThreadStartOrAbort(ref syncDetailGrid, () => RefreshDetailData());

            // Flips onWorking after the threads have been started or aborted, so the button colour
            // follows the new state.
            ChangeSyncBtnState();
        }

        /// <summary>
                /// 线程判断状态
                /// </summary>
                /// <param name="thread"></param>
                /// <param name="task"></param>
        private void ThreadStartOrAbort(ref Thread thread, ThreadStart task)
        {
            // The sync button toggles. The first press starts the thread and a second press aborts
            // it, in step with onWorking.
            if (thread == null || !thread.IsAlive)
            {
                thread = new Thread(task);
                // The thread is not a background thread, which is why FormClosing aborts any loop
                // still alive.
                thread.Start();
            }
            else
            {
                thread.Abort();
            }
        }

        /// <summary>
                /// 改变按钮状态
                /// </summary>
        private void ChangeSyncBtnState()
        {
            onWorking = !onWorking;
            // Locks the date while syncing, because the polling threads read butcherTimeInput on
            // every pass.
            butcherTimeInput.Enabled = !onWorking;
            if (onWorking)
            {
                // Green marks that syncing is on. The else branch puts back the system button
                // colours.
                syncBtn.BackColor = Color.FromArgb(15, 215, 107);
                syncBtn.ForeColor = Color.White;
            }
            else
            {
                syncBtn.BackColor = Color.FromKnownColor(KnownColor.Control);
                syncBtn.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
            }
        }

        /// <summary>
                /// 刷新烫褪表格数据
                /// </summary>
        private void RefreshTangData()
        {
            // Polls every 5 seconds. It ends only when the thread is aborted.
            while (true)
            {
                // The server call runs on this worker thread. Invoke then binds on the UI thread
                // and waits for it to finish before the sleep.
                GetLeftList(ref tangList, true);
                Invoke(new InvokeHandler(() => { BindTangGrid(); }));
                // An abort during this sleep ends the thread, which is how a second sync press
                // stops it.
                Thread.Sleep(5000);
            }
        }

        /// <summary>
                /// 刷新毛剥表格数据
                /// </summary>
        private void RefreshMaoData()
        {
            while (true)
            {
                // Fetches the technics 1 list, since false selects 毛剥 in GetLeftList.
                GetLeftList(ref maoList, false);
                Invoke(new InvokeHandler(() => { BindMaoGrid(); }));
                // The same 5-second period as the 烫褪 loop, and the same end by Abort.
                Thread.Sleep(5000);
            }
        }

        /// <summary>
                /// 刷新左侧表格数据
                /// </summary>
        private void RefreshDetailData()
        {
            // Runs once per press rather than in a loop, and binds the records the queue was built from.
            Invoke(new InvokeHandler(() => { BindDetailGrid(); }));
        }

        /// <summary>
                /// 获取左侧表格当前的数据
                /// </summary>
        /// <param name="list"></param>
        private void GetLeftList(ref CBindList list, bool tang)
        {
            // Each pass runs a live test, which also updates the status icon, before any server
            // call is tried.
            VerifyConnection();
            if (connection)
            {
                try
                {
                    // The list is replaced only when connected and the call succeeds. Otherwise
                    // the last list stays on screen.
                    list = BillRpc.GradeAndWeightRpc.GetGradeAndWeightList(this.butcherTimeInput.Date.Value, tang);
                }
                catch(TimeoutException)
                {
                    // ignore the error
                    // it just show that the client cann't connect to the remote server 
                    // that's no matter
                }
            }
        }

        /// <summary>
                /// 绑定烫褪表格
                /// </summary>
        private void BindTangGrid()
        {

            // Enumerable.OrderBy is stable, so the second sort groups unfinished rows before
            // finished ones and keeps each group in slaughter order.
            tangGridView.DataSource = tangList.OrderBy(x => x.Order).OrderBy(x => x.Finish).ToList();

            // When nothing is selected yet, the grid's current row becomes the selection. After
            // binding this is typically the first row, so grades get an order without a click.
            if (tangEntity == null && tangGridView.CurrentRow != null)
            {
                tangEntity = tangGridView.CurrentRow.DataBoundItem as GradeAndWeight;
            }

            //需要修改背景颜色
            foreach (DataGridViewRow row in tangGridView.Rows)
            {
                // The bool cast needs Finish to have a value in every row. Finished orders are
                // painted yellow-green.
                if ((bool)row.Cells["T_Finish"].Value)
                {
                    row.DefaultCellStyle.BackColor = Color.YellowGreen;
                }
                // The list is replaced with new objects on every refresh. The selection is
                // re-pointed at the new object with the same OrderDetail_ID so later grades use
                // fresh Order and Already values.
                if (tangEntity != null && tangEntity.OrderDetail_ID == (long)row.Cells["T_OrderDetail_ID"].Value)
                {
                    tangEntity = row.DataBoundItem as GradeAndWeight;
                    if (tangEntity.Finish)
                    {
                        row.DefaultCellStyle.BackColor = Color.Yellow;
                    }
                    else
                    {
                        row.DefaultCellStyle.BackColor = tangGridView.RowsDefaultCellStyle.SelectionBackColor;
                    }
                }
            }
            // Runs after binding, because the scroll range depends on the new row count.
            InitTangScrollBar();
            // Clears the grid's own selection highlight, so the row colours set above show.
            tangGridView.ClearSelection();
            try
            {
                // If the list has shrunk below the saved row, setting it throws, and the saved
                // position is dropped.
                if (tangRoll != -1)
                {
                    // The saved row keeps the user's scroll position across the 5-second rebinds.
                    tangGridView.FirstDisplayedScrollingRowIndex = tangRoll;
                }
            }
            catch
            {
                tangRoll = -1;
            }
            // Repaints at once, so the colour changes above are visible without waiting for the
            // next paint.
            tangGridView.Refresh();
        }

        /// <summary>
                /// 绑定毛剥表格
                /// </summary>
        private void BindMaoGrid()
        {
            // The same stable double sort as the 烫褪 grid: unfinished rows first, each group by
            // Order.
            maoGridView.DataSource = maoList.OrderBy(x => x.Order).OrderBy(x => x.Finish).ToList();

            // Takes the current row as the default 毛剥 selection when none has been chosen.
            if (maoEntity == null && maoGridView.CurrentRow != null)
            {
                maoEntity = maoGridView.CurrentRow.DataBoundItem as GradeAndWeight;
            }

            //需要修改背景颜色
            foreach (DataGridViewRow row in maoGridView.Rows)
            {
                // Finish must have a value in every row for the bool cast. Finished rows are
                // painted yellow-green.
                if ((bool)row.Cells["M_Finish"].Value)
                {
                    row.DefaultCellStyle.BackColor = Color.YellowGreen;
                }
                // Re-points maoEntity at the freshly fetched object with the same OrderDetail_ID,
                // so later grades read current Order and Already values.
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
            // Recomputes the scroll range for the new row count before the saved position is put
            // back.
            InitMaoScrollBar();
            maoGridView.ClearSelection();
            try
            {
                if (maoRoll != -1)
                {
                    // If the list has shrunk below this row, the setter throws and the catch drops
                    // the saved position.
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
                /// 绑定右侧表格
                /// </summary>
        private void BindDetailGrid()
        {
            // details is a BindingList, so later Insert and Remove calls appear in the grid
            // without rebinding.
            historyGrid.DataSource = details;
            foreach (DataGridViewRow row in historyGrid.Rows)
            {
                // H_IsDrop must have a value in every row. Dropped records are painted red.
                if ((bool)row.Cells["H_IsDrop"].Value)
                {
                    row.DefaultCellStyle.BackColor = Color.Red;
                }
                // Re-points modifyDetail at the bound object with the same SID and marks that row.
                // The mao grid's selection colour is the same blue set on the history grid.
                if (modifyDetail != null && modifyDetail.SID == (long)row.Cells["H_SID"].Value)
                {
                    modifyDetail = row.DataBoundItem as GradeAndWeight_Detail;
                    row.DefaultCellStyle.BackColor = maoGridView.RowsDefaultCellStyle.SelectionBackColor;
                }
            }
            // Recomputes the history scroll range, because inserts and deletes change the row
            // count.
            InitDetailScrollBar();
            historyGrid.ClearSelection();
            try
            {
                if (rightRoll != -1)
                {
                    // A saved row past the end throws, and the catch drops it.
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
                /// 开始打印客户信息
                /// </summary>
                /// <param name="technicsName"></param>
        private void StartPrintEntity(string technicsName, int? index)
        {
            // Printing is opt-in, and the checkbox governs both new-grade labels and reprints from
            // printBtn.
            if (!isPrintCheckBox.Checked)
            {
                return;
            }

            // A record with no technics name cannot be reprinted, because it was never graded.
            if (string.IsNullOrWhiteSpace(technicsName))
            {
                return;
            }
            WeightGradePrint.Print(CreatePrintEntity(technicsName, index));
        }

        /// <summary>
                /// 打印对象
                /// </summary>
                /// <returns></returns>
        private PrintEntity CreatePrintEntity(string technicsName, int? index)
        {
            string title;
            // Any technics name other than 烫褪 gets the second title.
            if (technicsName == "烫褪")
            {
                title = "dpbt";
            }
            else
            {
                title = "qpbt";
            }

            // Only Goods_Name, the barcode and the QR text change from label to label. The date is
            // always today, not the picker date.
            var entity = new PrintEntity()
            {
                AccountingUnit_Name = "示例肉食品厂",
                Goods_Name = title,
                Date = DateTime.Today.Date,
                Checker = "",
                StoreCondition = "0-4℃",
                Place = "示例市",
                TelNumber = "000-00000000"
            };

            int number;
            // A new label is numbered one past today's total count. This is taken before AddDetail
            // inserts the record. A reprint uses the record's own Index instead.
            if (index == null)
            {
                number = BillRpc.LocalGradeAndWeightBL.GetTodayTotalCount(this.butcherTimeInput.Date.Value);
                ++number;
            }
            else
            {
                number = index.Value;
            }

            // D6 pads to six digits, so 42 becomes 000042. The 00000 format on the string argument
            // has no effect, so the six digits are inserted as they are.
            string sNum = number.ToString("D6");
            // The barcode is the fixed prefix, then today's date as yyyyMMdd, then the six-digit
            // number.
            entity.BarCode = string.Format("A26091201{0}{1:00000}", DateTime.Today.ToString("yyyyMMdd"), sNum);
            // The QR text is the configured outside address with the barcode as the code query
            // parameter.
            entity._2DQRCode = string.Format(ButcherAppContext.Context.UrlConfig.OutAddress + "?code={0}", entity.BarCode);
            return entity;
        }

        private void printBtn_Click(object sender, EventArgs e)
        {
            // A reprint needs a selected record. Afterwards the selection is cleared through
            // cancelBtn_Click.
            if (this.modifyDetail == null)
            {
                return;
            }
            // The record's own Index is passed, so the reprinted barcode keeps the number that
            // record already has.
            StartPrintEntity(modifyDetail.Technics_Name, modifyDetail.Index);
            cancelBtn_Click(sender, EventArgs.Empty);
        }

        private void configBtn_Click(object sender, EventArgs e)
        {
            // The dialog is modal. Changed settings take effect on the next OpenSerialPort,
            // because the port settings are read only there.
            new GradeSettingFrom().ShowDialog();
        }

        /// <summary>
                /// 打开端口连接称
                /// </summary>
        private void OpenSerialPort()
        {
            // Throws before touching the port if the scale settings were never saved.
            if (GradeContext.Config.RateSet == null)
            {
                throw new Exception("请先配置称相关信息");
            }
            // RateSet is checked above. BitSet must also be set, since its Value is read here.
            weightPort.PortName = GradeContext.Config.ComSet;
            weightPort.BaudRate = GradeContext.Config.RateSet.Value;
            weightPort.DataBits = GradeContext.Config.BitSet.Value;
            // Reads can lag behind the scale, so a large buffer keeps data from being lost.
            weightPort.ReadBufferSize = 409600;

            // With an empty Format setting, the format from the last stop (the default) stays in
            // use.
            if (!string.IsNullOrEmpty(GradeContext.Config.Format))
            {
                // Builds a composite format from the setting. For example, a setting of 0.0 gives
                // {0:0.0}.
                format = "{0:{format}}".Replace("{format}", GradeContext.Config.Format);
            }

            // Picks the frame parser by scale model name. Any other name, including an empty one,
            // uses Xk3190D10DataFormat.
            switch (GradeContext.Config.WeightSet)
            {
                case "IND560":
                    _dataFormat = new IND560DataFormat();
                    break;
                case "Xk3124":
                    _dataFormat = new Xk3124DataFormat();
                    break;
                case "Xk3190A9":
                    _dataFormat = new Xk3190A9DataFormat();
                    break;
                default:
                    _dataFormat = new Xk3190D10DataFormat();
                    break;
            }

            if (!weightPort.IsOpen)
            {
                try
                {
                    // 打开端口 - 若端口已经打开，抛出 InvalidOperationException 异常
                    weightPort.Open();
                }
                // Thrown to the user, so weighing does not start on a closed port.
                catch (InvalidOperationException)
                {
                    throw new Exception("指定的端口已打开");
                }
                // 若访问被拒绝，抛出 UnauthorizedAccessException 异
                catch (UnauthorizedAccessException)
                {
                    throw new Exception("对端口的访问被拒绝");
                }
            }
        }

        /// <summary>
        /// Null until the first start, which is why FormClosing checks it before reading IsAlive.
        /// </summary>
        private Thread _inQueryThread;

        /// <summary>
                /// 读取数据 - 开启线程不断从端口中读取数据
                /// </summary>
        private void ReadData()
        {
            // A new thread is made on every start. Its loop runs only while _mainProcessIsRun is
            // true, and btnStartWeight_Click sets that flag before calling here.
            _inQueryThread = new Thread(InQuery);
            _inQueryThread.Start();
        }

        /// <summary>
        /// 是否运行称重主线程
        /// </summary>
        private bool _mainProcessIsRun = false;

        /// <summary>
        /// Set by OpenSerialPort. It gives InQuery the begin and end chars, the frame length and
        /// the parser.
        /// </summary>
        private IDataFormat _dataFormat;

        // The last reading in mode 0.
        private string _lastData;

        /// <summary>
                /// 读称数据
                /// </summary>
        private void InQuery()
        {
            while (_mainProcessIsRun)
            {
                // 如果读取的字节为0则等待线程挂起
                int len = weightPort.BytesToRead;

                if (len == 0)
                {
                    // After the 1 ms pause the pass goes on with an empty array, so no chars are
                    // handled and the loop checks the flag again.
                    Thread.Sleep(1);
                }

                var inputData = new char[len];
                if (weightPort.IsOpen)
                {
                    weightPort.Read(inputData, 0, len);
                    foreach (var t in inputData)
                    {
                        // A begin char always starts a new frame and drops any partial one. Chars
                        // before the first begin char are ignored.
                        if (t == _dataFormat.Beginchar)
                        {
                            _dataStrBuilder.Clear();
                            _dataStrBuilder.Append(t);
                        }
                        else if (t == _dataFormat.Endchar && _dataStrBuilder.Length == _dataFormat.DataLength - 1)
                        {
                            // An end char closes a frame only when exactly DataLength - 1 chars
                            // are buffered. For example, a 12-char format needs 11 buffered chars.
                            // An end char at any other length falls to the last branch and is kept
                            // as data.
                            _dataStrBuilder.Append(t);
                            string data;
                            bool isBusy;
                            // The parser returns the reading text and a flag, and the flag is what
                            // WeighAvgControl stores beside each reading.
                            if (_dataFormat.ParseAscii(_dataStrBuilder.ToString(), out data, out isBusy))
                            {
                                // Mode 0 turns each new non-zero reading into a record at once:
                                // the scale sends its reading over and over, so a reading is new
                                // when it differs from the one before. Any other mode records only
                                // the averaged batch value from WeighAvgControl.
                                if (GradeContext.Config.WeightType == 0)
                                {
                                    if (string.IsNullOrEmpty(data))
                                    {
                                        // An empty reading becomes 0, so decimal.Parse below gets
                                        // a number and the label shows zero.
                                        data = "0";
                                    }

                                    Invoke(new InvokeHandler(() =>
                                    {
                                        // Runs through Invoke because the label belongs to the UI
                                        // thread. For example, 105.3 with {0:0.00} shows 105.30.
                                        lblChengZhong.Text = string.Format(format, decimal.Parse(data));

                                        if (decimal.Parse(data) != 0 && data != _lastData)
                                        {
                                            // The label text is parsed back, so the stored weight
                                            // is the reading rounded to the display format. For
                                            // example, 105.347 becomes 105.35.
                                            AddWeightDetail(decimal.Parse(lblChengZhong.Text));
                                        }
                                        // Zero readings also update _lastData. So a return to zero
                                        // followed by the same weight as before counts as a new
                                        // reading.
                                        _lastData = data;

                                    }));
                                }
                                else
                                {
                                    decimal result = 0;
                                    // A reading that does not parse updates neither the label nor
                                    // the batch, but the check for a finished batch below still
                                    // runs.
                                    if (decimal.TryParse(data, out result))
                                    {
                                        this.Invoke(new InvokeHandler(() =>
                                        {
                                            lblChengZhong.Text = string.Format(format, result);
                                        }));

                                        // Called on the reader thread, the same thread that calls
                                        // TryGetValue right after, so batches are handled in the
                                        // order they close.
                                        WeighAvgControl.Add(result, isBusy);
                                    }

                                    if (WeighAvgControl.TryGetValue(out result))
                                    {
                                        Invoke(new InvokeHandler(() =>
                                        {
                                            // The current reading is the one that closed the
                                            // batch. The batch is stored unless that reading's
                                            // text is exactly 0.
                                            if (data != "0")
                                            {
                                                // The batch value is rounded through format before
                                                // it is stored. AddWeightDetail then subtracts the
                                                // configured deduction.
                                                AddWeightDetail(decimal.Parse(string.Format(format, result)));
                                            }
                                        }));
                                    }
                                }
                            }
                            // The buffer is a field, so a frame split across two reads is
                            // completed on the next pass.
                            _dataStrBuilder.Clear();
                        }
                        else if (_dataStrBuilder.Length != 0)
                        {
                            // Chars in the middle are kept only after a begin char has started a
                            // frame.
                            _dataStrBuilder.Append(t);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Used only when WeightType is not 0. It collects in-range readings into batches and picks
        /// one value from each batch as the recorded weight.
        /// </summary>
        private class WeighAvgControl
        {
            /// <summary>
            /// The state is static, so it is shared by every form instance and survives stopping
            /// and restarting the scale.
            /// </summary>
            static ConcurrentQueue<List<Tuple<decimal, bool>>> mWeighList = new ConcurrentQueue<List<Tuple<decimal, bool>>>();

            /// <summary>
            /// The batch still being filled. It is queued when an out-of-range reading arrives.
            /// </summary>
            static List<Tuple<decimal, bool>> _list = new List<Tuple<decimal, bool>>();

            /// <summary>
            /// Takes one finished batch and returns the value that occurs most often among readings
            /// whose flag is true. For example, 101.2, 101.4, 101.4, 101.2, 101.4 gives 101.4. On a
            /// tie, GroupBy keeps first-seen order and OrderByDescending is stable, so the earliest
            /// value wins. A batch with no flagged readings is still dequeued and yields false.
            /// </summary>
            public static bool TryGetValue(out decimal result)
            {
                List<Tuple<decimal, bool>> _item;

                if (mWeighList.TryDequeue(out _item))
                {
                    // get the max acount num element position index

                    var data = _item.Where(x => x.Item2 == true).Select(x => x.Item1).GroupBy(x => x)
                        .OrderByDescending(x => x.Count()).FirstOrDefault();
                    if (data != null)
                    {
                        result = data.Key;
                        return true;
                    }
                    result = 0.0m;
                    return false;
                }

                result = 0.0m;
                return false;
            }

            /// <summary>
            /// Readings inside MinWeight..MaxWeight build up the current batch. The first reading
            /// outside that range closes the batch and queues it. A run of out-of-range readings
            /// therefore queues nothing more.
            /// </summary>
            public static void Add(decimal value, bool isStatic)
            {
                // Both bounds are inclusive. With MinWeight 50 and MaxWeight 200, readings of 50
                // and 200 join the batch and a reading of 0 closes it.
                if (value >= GradeContext.Config.MinWeight && value <= GradeContext.Config.MaxWeight)
                {
                    _list.Add(new Tuple<decimal, bool>(value, isStatic));
                }
                else
                {
                    // An empty batch is never queued, so readings that stay at zero queue nothing.
                    if (_list.Count > 0)
                    {
                        mWeighList.Enqueue(_list);
                        // A new list replaces the queued one, so later readings cannot change a
                        // batch that is waiting in mWeighList.
                        _list = new List<Tuple<decimal, bool>>();
                    }
                }
            }
        }

        /// <summary> 
        /// 暂停称重 - 关闭线程，关闭串口 
        /// </summary> 

        private void DisableWeight()
        {
            // Clearing the flag lets the read loop end by itself. After a 10 ms grace period the
            // thread is aborted if it is still running.
            _mainProcessIsRun = false;
            // The label is reset to zero with the configured format, before that format is reset
            // below.
            lblChengZhong.Text = string.Format(format, 0);
            // The format returns to the default, and OpenSerialPort applies the configured one
            // again on the next start.
            format = "{0:0.00}";

            Thread.Sleep(10);
            if (_inQueryThread.IsAlive)
            {
                _inQueryThread.Abort();
            }
            // 关闭端口
            if (weightPort.IsOpen)
            {
                // Closing releases the port, so the next OpenSerialPort can open it again.
                weightPort.Close();
            }
        }

        /// <summary> 
        /// 开始称重 - 打开端口并开线程读取数据 
        /// </summary> 
        public void btnStartWeight_Click(object sender, EventArgs e)
        {
            // Weighing needs the synced record list, because every reading is added to it.
            if (details == null)
            {
                MessageBox.Show("请先同步数据");
                return;
            }


            // OpenSerialPort throws on missing settings or a failed open. The exception comes
            // before the buttons change or the reader starts.
            OpenSerialPort();

            btnStartWeight.Enabled = false;

            // 开启主线程
            _mainProcessIsRun = true;

            // The flag is set on the line above first, because the new thread checks it as soon as
            // it starts.
            ReadData();

            btnStopWeight.Enabled = true;
        }

        /// <summary> 
        /// 停止称重 - 主线程停止，关闭端口 
        /// </summary> 
        public void btnStopWeight_Click(object sender, EventArgs e)
        {
            // The designer starts the stop button disabled, so this handler runs only after a
            // start has created the reader thread that DisableWeight uses.
            btnStartWeight.Enabled = true;

            DisableWeight();

            btnStopWeight.Enabled = false;
        }

        /// <summary>
                /// 增加级别
                /// </summary>
                /// <param name="livestock"></param>
        private void AddDetail(CTuple<long, string, short, string> livestock)
        {
            // The static lock serializes changes to the queue, maxIndex and details across all
            // instances.
            lock (_obj)
            {
                GradeAndWeight_Detail detail;
                int already = 0;
                // The order comes from the side of the pressed button: tangEntity for technics 0,
                // maoEntity otherwise.
                var entity = livestock.Item3 == TANG_TECH ? tangEntity : maoEntity;
                var technicsName = livestock.Item3 == TANG_TECH ? "烫褪" : "毛剥";
                // Prefers the oldest weighed but ungraded record. Only when the queue is empty is
                // a new zero-weight record inserted and graded on its own.
                if (noLivestockList.TryDequeue(out detail))
                {
                    if (entity != null)
                    {
                        detail.OrderDetail_ID = entity.OrderDetail_ID;
                        detail.Order = entity.Order;
                        already = entity.Already;
                    }
                    // The graded record takes the picker date at grading time, which can differ
                    // from the date it was weighed under.
                    detail.Date = this.butcherTimeInput.Date.Value;
                    detail.Livestock_ID = livestock.Item1;
                    detail.Livestock_Name = livestock.Item2;
                    detail.Technics = livestock.Item3;
                    detail.Technics_Name = technicsName;

                    // A chosen deduction is used once. It is taken off this record, and then the
                    // button is cleared.
                    if (disBtn != null)
                    {
                        // A null weight counts as 0. For example, 105.30 with a 2.00 deduction
                        // button becomes 103.30.
                        detail.Weight = detail.Weight.GetValueOrDefault() - Convert.ToDecimal(disBtn.Tag);
                        SetBtnUnCheck(disBtn);
                        disBtn = null;
                    }
                    // Weight is in the column list, so a deduction applied here is stored as well.
                    BO.Utils.BillRpc.LocalGradeAndWeightBL.Update(detail, new string[] { "OrderDetail_ID", "Order", "Date", "Livestock_ID", "Livestock_Name", "Technics", "Technics_Name", "Weight" });
                    //表格数据实时同步

                    var detailItem = details.FirstOrDefault(x => x.SID == detail.SID);
                    // Records queued by ResetQueue or AddWeightDetail are the same objects held in
                    // details. For them these copies change nothing, and the Refresh repaints the
                    // graded row.
                    if (detailItem != null)
                    {
                        detailItem.Date = detail.Date;
                        detailItem.Livestock_ID = detail.Livestock_ID;
                        detailItem.Livestock_Name = detail.Livestock_Name;
                        detailItem.Order = detail.Order;
                        detailItem.OrderDetail_ID = detail.OrderDetail_ID;
                        detailItem.Technics = detail.Technics;
                        detailItem.Technics_Name = detail.Technics_Name;
                        detailItem.Weight = detail.Weight;
                        historyGrid.Refresh();
                    }
                }
                else
                {
                    // The next index after the highest known one. For example, with maxIndex 41
                    // the new record gets Index 42.
                    ++maxIndex;
                    detail = new GradeAndWeight_Detail();
                    detail.Index = maxIndex;
                    if (entity != null)
                    {
                        detail.OrderDetail_ID = entity.OrderDetail_ID;
                        detail.Order = entity.Order;
                        already = entity.Already;
                    }
                    detail.Date = this.butcherTimeInput.Date.Value;
                    detail.Livestock_ID = livestock.Item1;
                    detail.Livestock_Name = livestock.Item2;
                    detail.Technics = livestock.Item3;
                    detail.Technics_Name = technicsName;
                    detail.Time = DateTime.Now;
                    detail.Date = this.butcherTimeInput.Date.Value;
                    // With no weight queued, the grade is saved as a zero-weight record.
                    detail.Weight = 0.00m;
                    if (disBtn != null)
                    {
                        // With no weight, the deduction makes the stored weight negative. For
                        // example, a 2.00 button gives -2.00.
                        detail.Weight = -Convert.ToDecimal(disBtn.Tag);
                        SetBtnUnCheck(disBtn);
                        disBtn = null;
                    }
                    BO.Utils.BillRpc.LocalGradeAndWeightBL.Insert(detail);
                    // Inserted at position 0 to keep details newest first, the order ResetQueue
                    // relies on.
                    details.Insert(0, detail);

                    // Trims details back to 50 and rebinds the history grid.
                    AfterAddBindDetailGrid();
                }

                if (entity != null)
                {
                    // Counts from the selected order's local Already value. The next 5-second
                    // refresh replaces it with the server value.
                    entity.Already = already + 1;
                    // The labels show the order and the locally raised count until the next server
                    // refresh.
                    orderLabel.Text = entity.Order.ToString();
                    alreadyLabel.Text = entity.Already.ToString();

                    // Only the grid on the graded side is repainted, so it shows the new Already
                    // value.
                    if (technicsName == "烫褪")
                    {
                        this.tangGridView.Refresh();
                    }
                    else
                    {
                        this.maoGridView.Refresh();
                    }

                }
                else
                {
                    // With no order on that side, both labels are blanked and no count is raised.
                    orderLabel.Text = string.Empty;
                    alreadyLabel.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// The same lock is taken by AddWeightDetail and btnDeleteSelected_Click.
        /// </summary>
        private static object _obj = new object();

        /// <summary>
                    /// 设置标签不显示
                    /// </summary>
        private void SetlblSucessVisibleFalse()
        {
            // The label is hidden after a 1 second pause on the UI thread.
            Invoke(new InvokeHandler(() =>
            {
                // The sleep runs inside Invoke, so the UI thread is held for one second while the
                // label stays shown.
                Thread.Sleep(1000);
                lblSucessed.Visible = false;
            }));
        }

        /// <summary>
                /// 设置标签显示
                /// </summary>
        private void SetlblSucessVisibleTrue()
        {
            this.Invoke(new InvokeHandler(() =>
            {
                lblSucessed.Visible = true;
                // DoEvents paints the label at once, before the hide step pauses the UI thread.
                Application.DoEvents();
            }));
        }

        /// <summary>
                    /// 增加称重新数据及刷新表格
                    /// </summary>
        private void AfterAddBindDetailGrid()
        {
            // Keeps the list at the same 50 records that GetDetails loads. Only one item is
            // removed per call, so this relies on one insert at a time.
            if (details.Count > 50)
            {
                // details is newest first, so index 50 is the oldest record. With 51 items, that
                // one item is removed.
                details.RemoveAt(50);
            }
            BindDetailGrid();
        }

        /// <summary>
                /// 增加称重数据
                /// </summary>
                /// <param name="weight"></param>
        private void AddWeightDetail(decimal weight)
        {
            // Runs on the UI thread, since InQuery calls this through Invoke. The lock orders it
            // against grading and deleting.
            lock (_obj)
            {
                // The configured deduction is taken off every reading, and a missing value counts
                // as zero. For example, 105.30 with a deduction of 0.50 is stored as 104.80.
                weight = weight - (GradeContext.Config.Discont ?? 0.00m);
                // Takes the next index under the lock, so a weight and a grade never get the same
                // number.
                ++maxIndex;

                var detail = new GradeAndWeight_Detail();
                detail.Index = maxIndex;
                detail.Weight = detail.Weight.GetValueOrDefault() + weight; // 界面看到的数据
                detail.Time = DateTime.Now;
                detail.Date = this.butcherTimeInput.Date.Value;
                // Stored before it goes into details, so the local store holds each reading even
                // if grading never happens.
                BO.Utils.BillRpc.LocalGradeAndWeightBL.Insert(detail);
                details.Insert(0, detail);

                // Queued so the next grade button attaches to this weight.
                noLivestockList.Enqueue(detail);

            }

            // The rebind runs after the lock is released.
            AfterAddBindDetailGrid();
        }

        /// <summary>
        /// Expects modifyDetail to be set. Every caller shown runs it only while a record is
        /// selected.
        /// </summary>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in historyGrid.Rows)
            {
                if (modifyDetail.SID == (long)row.Cells["H_SID"].Value)
                {
                    // Puts back the default colour on the selected row. Red or other colours
                    // return on the next bind.
                    row.DefaultCellStyle.BackColor = historyGrid.RowsDefaultCellStyle.BackColor;
                    break;
                }
            }

            historyGrid.Refresh();

            // Clearing the selection makes grade buttons create new grades again instead of
            // regrading.
            this.modifyDetail = null;

            // The hidden panel is the visible sign that no record is being modified.
            modifyPanel.Hide();
       
        }


        private void btnDeleteSelected_Click(object sender, EventArgs e)
        {
            // Confirmation is asked before the selection check, so Cancel exits even when nothing
            // is selected.
            if (MessageBox.Show("确定删除选中的称重记录？", "删除选中", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }
            if (modifyDetail == null)
            {
                UMessageBox.Show("请选中要删除的记录");
                return;
            }
            lock (_obj)
            {
                // The record is only flagged and written back, not removed from the local store.
                modifyDetail.IsDeleted = true;
                // Only the IsDeleted column is written.
                BO.Utils.BillRpc.LocalGradeAndWeightBL.Update(modifyDetail, new string[] { "IsDeleted" });
                // Removed from details before ResetQueue, because ResetQueue rebuilds from details
                // and must not re-queue the deleted record.
                details.Remove(modifyDetail);

                // Only a record without technics can be in the queue, so only then is the queue
                // rebuilt.
                if (!modifyDetail.Technics.HasValue)
                {
                    ResetQueue();
                }
                modifyDetail = null;

                modifyPanel.Hide();
            }

            // With no records left, the grid keeps its binding to the same list.
            if (details.Any())
            {
                historyGrid.DataSource = details;
            }
            historyGrid.Refresh();
        }

        /// <summary>
                /// 选中履历表格某一行
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
        private void historyGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have a negative row index and are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }
            // The clicked row's bound record becomes the selection for regrading, reprinting,
            // deductions, drop flagging or deleting.
            var detail = historyGrid.CurrentRow.DataBoundItem as GradeAndWeight_Detail;
            if (modifyDetail != null)
            {
                // The previously selected row gets its normal color back before the new one is
                // taken.
                foreach (DataGridViewRow row in historyGrid.Rows)
                {
                    if (modifyDetail.SID == (long)row.Cells["H_SID"].Value)
                    {
                        row.DefaultCellStyle.BackColor = historyGrid.RowsDefaultCellStyle.BackColor;
                        break;
                    }
                }
            }
            modifyDetail = detail;
            historyGrid.Refresh();
            // The label shows the record's Index, the number also used on its barcode.
            stateLabel.Text = string.Format("您正在修改序号为 {0} 的信息", modifyDetail.Index);

            // While this panel is shown, grade and deduction buttons act on modifyDetail instead
            // of creating or queuing.
            modifyPanel.Show();
        }

        /// <summary>
                /// 烫褪表格选中变化
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
        private void tangGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }
            // The last column holds the finish button, which is handled in CellContentClick.
            if (e.ColumnIndex == tangGridView.Columns.Count - 1)
            {
                // Clicks on the finish column leave the selection unchanged.
                return;
            }
            var detail = tangGridView.CurrentRow.DataBoundItem as GradeAndWeight;

            if (tangEntity != null)
            {
                foreach (DataGridViewRow row in tangGridView.Rows)
                {
                    if (tangEntity.OrderDetail_ID == (long)row.Cells["T_OrderDetail_ID"].Value)
                    {
                        // Puts back the previous selection's colour: yellow-green if its order is
                        // finished, the default otherwise.
                        row.DefaultCellStyle.BackColor = tangEntity.Finish ? Color.YellowGreen : tangGridView.RowsDefaultCellStyle.BackColor;
                        break;
                    }
                }
            }

            // Later 烫褪 grades take their order and count from this row.
            tangEntity = detail;
            tangGridView.CurrentRow.DefaultCellStyle.SelectionBackColor = tangEntity.Finish ? Color.Yellow : tangGridView.RowsDefaultCellStyle.SelectionBackColor;
            tangGridView.Refresh();
        }

        /// <summary>
                /// 点击表格烫褪完成按钮
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
        private void tangGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }
            // Only the finish button column goes on. Other columns are handled by CellClick.
            if (e.ColumnIndex != tangGridView.ColumnCount - 1)
            {
                return;
            }
            var entity = tangGridView.CurrentRow.DataBoundItem as GradeAndWeight;

            // Pressing finish on a finished row only clears the selection.
            if (entity.Finish)
            {
                tangEntity = null;
                return;
            }

            // Set locally, so the rebind below colours and sorts it as finished before the next
            // server fetch.
            entity.Finish = true;
            // Marks the order finished in the local store by order, date and technics 0.
            BO.Utils.BillRpc.LocalGradeAndWeightBL.SetGradeFinish(entity.Order, this.butcherTimeInput.Date.Value, TANG_TECH);
            // Cleared before BindTangGrid, which then takes the grid's current row as the new
            // selection.
            tangEntity = null;
            BindTangGrid();
        }

        /// <summary>
                /// 毛剥表格选中变化
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
        private void maoGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }
            // Clicks on the finish column are left to maoGridView_CellContentClick.
            if (e.ColumnIndex == maoGridView.Columns.Count - 1)
            {
                return;
            }
            var detail = maoGridView.CurrentRow.DataBoundItem as GradeAndWeight;

            if (maoEntity != null)
            {
                foreach (DataGridViewRow row in maoGridView.Rows)
                {
                    if (maoEntity.OrderDetail_ID == (long)row.Cells["M_OrderDetail_ID"].Value)
                    {
                        // Puts back the previous 毛剥 selection's colour: yellow-green if finished,
                        // the default otherwise.
                        row.DefaultCellStyle.BackColor = maoEntity.Finish ? Color.YellowGreen : maoGridView.RowsDefaultCellStyle.BackColor;
                        break;
                    }
                }
            }

            // Later grades with technics other than 0 take their order and count from this row.
            maoEntity = detail;
            maoGridView.CurrentRow.DefaultCellStyle.SelectionBackColor = maoEntity.Finish ? Color.Yellow : maoGridView.RowsDefaultCellStyle.SelectionBackColor;
            maoGridView.Refresh();
        }

        /// <summary>
                /// 点击表格毛剥完成按钮
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
        private void maoGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }
            // Only the last column, the finish button, is handled here.
            if (e.ColumnIndex != maoGridView.ColumnCount - 1)
            {
                return;
            }
            var entity = maoGridView.CurrentRow.DataBoundItem as GradeAndWeight;

            // Pressing finish on an already finished order only clears the selection.
            if (entity.Finish)
            {
                maoEntity = null;
                return;
            }

            entity.Finish = true;
            // Marks the order finished in the local store by order, date and technics 1.
            BO.Utils.BillRpc.LocalGradeAndWeightBL.SetGradeFinish(entity.Order, this.butcherTimeInput.Date.Value, MAO_TECH);
            // Cleared before BindMaoGrid, which then takes the current row as the new selection.
            maoEntity = null;
            BindMaoGrid();
        }

        /// <summary>
                /// 设置扣重按钮
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
        private void discontBtn_Click(object sender, EventArgs e)
        {
            // The panel is rebuilt only when the settings dialog returns OK.
            if (new BodyDiscontSetting().ShowDialog() == DialogResult.OK)
            {
                BuildDiscontPanel(false);
            }
        }

        /// <summary>
                    /// build discount panel
                    /// </summary>
        private void BuildDiscontPanel(bool firstLoad)
        {
            var list = new List<BodyDiscontItem>();

            if (!firstLoad)
            {
                // Later rebuilds test the connection live, while the first one uses the saved
                // flag.
                VerifyConnection();
            }

            // Edits not uploaded yet (the marker DiscontsChanged.txt) are read from the cache.
            if (connection && !File.Exists(Path.Combine(DATA_PATH, "DiscontsChanged.txt")))
            {
                list = BillRpc.GradeAndWeightRpc.GetBodyDiscontItem();
                XmlUtil.SerializerObjToFile(list, discontPath);
            }
            else
            {
                list = XmlUtil.DeserializeFromFile<List<BodyDiscontItem>>(discontPath);
            }

            // remove unused discount item
            list = list.Where(x => x.Discont > 0.00m).OrderBy(x => x.ID).ToList();

            // Removes the old buttons, so a rebuild never leaves buttons twice.
            discontPanel.Controls.Clear();

            foreach (var item in list)
            {
                // Tag holds the deduction amount, which Convert.ToDecimal reads back on use.
                var btn = new Button()
                {
                    Name = "_D" + item.ID,
                    Text = item.Name,
                    Tag = item.Discont,
                    Size = new Size(70, 60),
                    TextAlign = ContentAlignment.MiddleCenter,
                    Margin = new Padding() { Bottom = 30 },
                    Font = new Font("宋体", 15)
                };
                btn.Click += (sender, e) =>
                {
                    // With no record selected, the click toggles the deduction for the next grade.
                    // With a record selected, it is subtracted from that record at once and saved.
                    if (this.modifyDetail == null)
                    {
                        // Pressing a different button replaces the pending deduction, and pressing
                        // the same one again clears it.
                        if (this.disBtn != btn)
                        {
                            this.disBtn = btn;
                        }
                        else
                        {
                            this.disBtn = null;
                        }
                    }
                    else
                    {
                        // A null weight counts as 0. For example, 0.00 with a 1.50 deduction
                        // becomes -1.50, and only the Weight column is written.
                        this.modifyDetail.Weight = this.modifyDetail.Weight.GetValueOrDefault() - Convert.ToDecimal(btn.Tag);
                        BO.Utils.BillRpc.LocalGradeAndWeightBL.Update(this.modifyDetail, new string[] { "Weight" });
                        // Clears the selection after the deduction, so each click applies one
                        // deduction to one record.
                        cancelBtn_Click(sender, EventArgs.Empty);
                    }
                };
                discontPanel.Controls.Add(btn);
            }
        }

        /// <summary>
                    /// 掉猪
                    /// </summary>
                    /// <param name="sender"></param>
                    /// <param name="e"></param>
        private void dropPigBtn_Click(object sender, EventArgs e)
        {
            if (modifyDetail == null)
            {
                UMessageBox.Show("请先选择要设置为掉猪的行", "错误");
                return;
            }
            // Toggles the flag, so pressing again on the same record clears it.
            modifyDetail.IsDrop = !modifyDetail.IsDrop;
            // Only IsDrop is written. The red colour from BindDetailGrid shows on the next bind,
            // because cancelBtn_Click restores the default colour.
            BO.Utils.BillRpc.LocalGradeAndWeightBL.Update(modifyDetail, new string[] { "IsDrop" });
            cancelBtn_Click(sender, EventArgs.Empty);
        }

        /// <summary>
                /// 数据校验页
                /// </summary>
                /// <param name="sender"></param>
                /// <param name="e"></param>
        private void dataConfirmBtn_Click(object sender, EventArgs e)
        {
            // The modal check window gets the picker date, not today.
            new DataConfirm(this.butcherTimeInput.Date.Value).ShowDialog();
        }

        /// <summary>
                    /// 修改选中样式
                    /// </summary>
                    /// <param name="btn"></param>
        private void SetBtnChecked(Button btn)
        {

            // Same blue as the grids' selection colour and the selected-button constants above.
            btn.BackColor = btnSelectBackColor;
            btn.ForeColor = btnSelectForeColor;
        }

        /// <summary>
                    /// 修改选中样式去除
                    /// </summary>
                    /// <param name="btn"></param>
        private void SetBtnUnCheck(Button btn)
        {
            // Restores the colours defined in the fields near the top of the class.
            btn.BackColor = btnUnSelectBackColor;
            btn.ForeColor = btnUnSelectForeColor;
        }

        /// <summary>
        /// Starts null. Removing a null handler does nothing, so the first bind only adds one.
        /// </summary>
        private ScrollEventHandler tangScroll;

        // 烫褪的vscrollbar suiting
        private void InitTangScrollBar()
        {
            // The grid's own scroll bars are off, so this bar does the scrolling. A scroll bar can
            // only reach Maximum - LargeChange + 1, and the extra 30 rows balance the 30-row
            // LargeChange so the last page can be reached. For example, with 20 rows, 4 shown and
            // a height of 65, Maximum is (20 - 4 + 30) * 65 = 2990. The top reachable value is
            // 2990 - 1950 + 1 = 1041, and 1041 / 65 = 16, so the first row shown can be row 16.
            tangScrollBar.Maximum = (tangGridView.RowCount - tangGridView.DisplayedRowCount(false) + 30) * tangGridView.RowTemplate.Height;

            tangScrollBar.Minimum = 0;

            // One arrow click moves one row of 65 px.
            tangScrollBar.SmallChange = tangGridView.RowTemplate.Height;
            tangScrollBar.LargeChange = tangGridView.RowTemplate.Height * 30;
            // Kept, so that each rebind puts this handler in place of the last one.
            tangScrollBar.Scroll -= tangScroll;
            tangScrollBar.Scroll += tangScroll = (sender, e) =>
            {

                // Integer division turns the pixel value into a row index. The index is kept in
                // tangRoll so BindTangGrid can restore it after each rebind.
                tangRoll = e.NewValue / tangGridView.RowTemplate.Height;
                tangGridView.FirstDisplayedScrollingRowIndex = tangRoll;
            };
        }

        /// <summary>
        /// Holds the 毛剥 handler so each rebind removes it before adding a new one.
        /// </summary>
        private ScrollEventHandler maoScroll;

        // 毛剥的vscrollbar suiting
        private void InitMaoScrollBar()
        {
            // The same range formula as the 烫褪 bar, using the 毛剥 grid's row count and 65 px rows.
            maoScrollBar.Maximum = (maoGridView.RowCount - maoGridView.DisplayedRowCount(false) + 30) * maoGridView.RowTemplate.Height;

            maoScrollBar.Minimum = 0;

            maoScrollBar.SmallChange = maoGridView.RowTemplate.Height;
            maoScrollBar.LargeChange = maoGridView.RowTemplate.Height * 30;
            // Kept, so that each rebind puts this handler in place of the last one.
            maoScrollBar.Scroll -= maoScroll;
            maoScrollBar.Scroll += maoScroll = (sender, e) =>
            {
                // Integer division turns pixels into a row index, kept in maoRoll for BindMaoGrid
                // to restore.
                maoRoll = e.NewValue / maoGridView.RowTemplate.Height;
                maoGridView.FirstDisplayedScrollingRowIndex = maoRoll;
            };
        }

        /// <summary>
        /// Holds the history grid handler for removal on the next bind.
        /// </summary>
        private ScrollEventHandler detailScroll;

        // 记录的vscrollbar suiting
        private void InitDetailScrollBar()
        {
            // History rows are 40 px. For example, 50 rows with 15 shown gives (50 - 15 + 30) * 40
            // = 2600.
            vScrollBar2.Maximum = (historyGrid.RowCount - historyGrid.DisplayedRowCount(false) + 30) * historyGrid.RowTemplate.Height;

            vScrollBar2.Minimum = 0;

            vScrollBar2.SmallChange = historyGrid.RowTemplate.Height;
            vScrollBar2.LargeChange = historyGrid.RowTemplate.Height * 30;
            // Kept, so that each rebind puts this handler in place of the last one.
            vScrollBar2.Scroll -= detailScroll;
            vScrollBar2.Scroll += detailScroll = (sender, e) =>
            {
                // The row index is kept in rightRoll, so BindDetailGrid can put it back after each
                // insert or delete.
                rightRoll = e.NewValue / historyGrid.RowTemplate.Height;
                historyGrid.FirstDisplayedScrollingRowIndex = rightRoll;
            };
        }

        /// <summary>
        /// The connection state from the previous call, compared so the icon is reloaded only on a
        /// change.
        /// </summary>
        private bool? last;

        /// <summary>
        /// 验证连接状态
        /// </summary>
        private void VerifyConnection()
        {
            // Called every 200 ms from ToServerTask and on each 5-second refresh, so connection is
            // rarely older than that.
            this.connection = LoginRpcUtil.TestConnection();
            // last starts null, so the first call always sets the icon. After that the icon is
            // reloaded only when the state changes.
            if (last == connection)
            {
                return;
            }
            // The stop image is the default. The working image is used only when the test
            // succeeds.
            var img = "stop.png";
            if (this.connection)
            {
                img = "working.png";
            }
            // Loads the control library from the startup folder by path to read its embedded
            // images.
            string dllPath = Path.Combine(Application.StartupPath, "QUASALIA.WinFormControl.dll");
            var ass = Assembly.LoadFile(dllPath);

            // The resource name is the images prefix plus the chosen file name.
            var stream = ass.GetManifestResourceStream("QUASALIA.WinFormControl.Images." + img);
            // This is called from the background threads as well, and the picture box must be
            // updated on the UI thread.
            if (this.InvokeRequired)
            {               
               // BeginInvoke does not wait, so the calling thread goes on while the icon is set on
               // the UI thread.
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
            // Saved after the icon is requested, so the next call skips reloading while the state
            // holds.
            last = connection;
        }

        private void GradeFrom_Load(object sender, EventArgs e)
        {
            // Started on Load, not in the constructor, and kept until FormClosing aborts it.
            syncToServer = new Thread(ToServerTask);
            syncToServer.Start();
        }

        private void ToServerTask()
        {
            // Runs for the life of the form and checks about every 200 ms. Errors go to a
            // time-stamped log file in the working folder and do not end the loop.
            while (true)
            {
                VerifyConnection();

                if (this.connection)
                {
                    try
                    {
                        // Deduction items are uploaded before the local record sync in each pass.
                        SyncDiscontToSever();
                        BO.Utils.BillRpc.LocalGradeAndWeightBL.Sync();
                    }
                    catch (Exception ex)
                    {
                        // The file name is the current time to the second followed by log.txt.
                        // Each error gets its own file, unless two errors fall in the same second.
                        File.WriteAllText(string.Format("{0:yyyyMMddHHmmss}log.txt", DateTime.Now), "错误：" + ex.Message + " \n详细信息：" + ex.StackTrace);
                    }
                }
                Thread.Sleep(200);
            }
        }

        private void SyncDiscontToSever()
        {
            var path = System.IO.Path.Combine(DATA_PATH, "DiscontsChanged.txt");

            if (System.IO.File.Exists(path))
            {
                // Uploads the cached deduction file whenever the marker file exists. The marker is
                // deleted only after the save returns, so a failed upload is tried again on the
                // next pass.
                var confs = XmlUtil.DeserializeFromFile<List<BO.BO.BaseInfo.BodyDiscontItem>>(discontPath);
                // Only each item's ID and Discont are sent. Names and other fields stay local.
                List<CTuple<long, decimal?>> list = new List<CTuple<long, decimal?>>();
                foreach (var c in confs)
                {
                    list.Add(new CTuple<long, decimal?>(c.ID, c.Discont));
                }

                BO.Utils.BillRpc.GradeAndWeightRpc.SaveBodyDiscontItem(list);

                System.IO.File.Delete(path);
            }
        }

        /// <summary>
                /// 清空数据队列
                /// </summary>
        private void ClearQuery()
        {
            if (noLivestockList == null)
            {
                return;
            }
            GradeAndWeight_Detail detail;
            // Dequeues until TryDequeue reports the queue empty, leaving the same queue object in
            // place.
            while (noLivestockList.TryDequeue(out detail))
            {
                
            }
        }

        /// <summary>
        /// A parameterless delegate that Invoke runs on the UI thread from the worker threads.
        /// </summary>
        private delegate void InvokeHandler();

        #region designer

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Disposes only designer components. The serial port and threads are handled by the
            // FormClosing handler.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The T_, M_ and H_ column names are read by name elsewhere, and each
        /// column's DataPropertyName must match a property of the bound entity.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.syncBtn = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.orderLabel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.alreadyLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tangScrollBar = new System.Windows.Forms.VScrollBar();
            this.ttPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTangTui = new System.Windows.Forms.Label();
            this.tangGridView = new QUASALIA.WinFormControl.UDataGridView();
            this.T_OrderDetail_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.T_Finish = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.T_Order = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.T_Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.T_Already = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.T_FinishBtn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.maoScrollBar = new System.Windows.Forms.VScrollBar();
            this.maoGridView = new QUASALIA.WinFormControl.UDataGridView();
            this.M_OrderDetail_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_Finish = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_Order = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_Already = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_FinishBtn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.mbPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMaoBo = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.vScrollBar2 = new System.Windows.Forms.VScrollBar();
            this.label12 = new System.Windows.Forms.Label();
            this.historyGrid = new QUASALIA.WinFormControl.UDataGridView();
            this.H_SID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H_Livestock_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H_IsDrop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H_Technics = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H_Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H_Order = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H_Technics_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H_Livestock_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H_Weight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H_Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isPrintCheckBox = new System.Windows.Forms.CheckBox();
            this.printBtn = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblChengZhong = new System.Windows.Forms.Label();
            this.butcherTimeInput = new QUASALIA.WinFormControl.UDatePicker();
            this.configBtn = new System.Windows.Forms.Button();
            this.stateLabel = new System.Windows.Forms.Label();
            this.modifyPanel = new System.Windows.Forms.Panel();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.discontBtn = new System.Windows.Forms.Button();
            this.discontPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.statePic = new System.Windows.Forms.PictureBox();
            this.btnDeleteSelected = new System.Windows.Forms.Button();
            this.lblSucessed = new System.Windows.Forms.Label();
            this.dropPigBtn = new System.Windows.Forms.Button();
            this.btnStartWeight = new System.Windows.Forms.Button();
            this.btnStopWeight = new System.Windows.Forms.Button();
            this.dataConfirmBtn = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tangGridView)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maoGridView)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.historyGrid)).BeginInit();
            this.panel1.SuspendLayout();
            this.modifyPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statePic)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 15F);
            this.label1.Location = new System.Drawing.Point(12, 143);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "宰杀日期：";
            // 
            // syncBtn
            // 
            this.syncBtn.Font = new System.Drawing.Font("宋体", 15F);
            this.syncBtn.Location = new System.Drawing.Point(274, 132);
            this.syncBtn.Name = "syncBtn";
            this.syncBtn.Size = new System.Drawing.Size(102, 43);
            this.syncBtn.TabIndex = 3;
            this.syncBtn.Text = "同步数据";
            this.syncBtn.UseVisualStyleBackColor = true;
            this.syncBtn.Click += new System.EventHandler(this.syncBtn_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 15F);
            this.label2.Location = new System.Drawing.Point(443, 136);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "屠宰顺序：";
            // 
            // orderLabel
            // 
            this.orderLabel.AutoSize = true;
            this.orderLabel.Font = new System.Drawing.Font("宋体", 15F);
            this.orderLabel.Location = new System.Drawing.Point(548, 136);
            this.orderLabel.Name = "orderLabel";
            this.orderLabel.Size = new System.Drawing.Size(19, 20);
            this.orderLabel.TabIndex = 6;
            this.orderLabel.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 15F);
            this.label4.Location = new System.Drawing.Point(599, 136);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(109, 20);
            this.label4.TabIndex = 7;
            this.label4.Text = "已宰头数：";
            // 
            // alreadyLabel
            // 
            this.alreadyLabel.AutoSize = true;
            this.alreadyLabel.Font = new System.Drawing.Font("宋体", 15F);
            this.alreadyLabel.Location = new System.Drawing.Point(700, 136);
            this.alreadyLabel.Name = "alreadyLabel";
            this.alreadyLabel.Size = new System.Drawing.Size(19, 20);
            this.alreadyLabel.TabIndex = 8;
            this.alreadyLabel.Text = "0";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tangScrollBar);
            this.groupBox1.Controls.Add(this.ttPanel);
            this.groupBox1.Controls.Add(this.lblTangTui);
            this.groupBox1.Controls.Add(this.tangGridView);
            this.groupBox1.Location = new System.Drawing.Point(16, 175);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(783, 318);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "烫褪";
            // 
            // tangScrollBar
            // 
            this.tangScrollBar.Location = new System.Drawing.Point(373, 36);
            this.tangScrollBar.Name = "tangScrollBar";
            this.tangScrollBar.Size = new System.Drawing.Size(40, 275);
            this.tangScrollBar.TabIndex = 51;
            // 
            // ttPanel
            // 
            this.ttPanel.Location = new System.Drawing.Point(431, 35);
            this.ttPanel.Name = "ttPanel";
            this.ttPanel.Size = new System.Drawing.Size(337, 276);
            this.ttPanel.TabIndex = 0;
            // 
            // lblTangTui
            // 
            this.lblTangTui.AutoSize = true;
            this.lblTangTui.Font = new System.Drawing.Font("宋体", 15F);
            this.lblTangTui.Location = new System.Drawing.Point(6, -1);
            this.lblTangTui.Name = "lblTangTui";
            this.lblTangTui.Size = new System.Drawing.Size(49, 20);
            this.lblTangTui.TabIndex = 32;
            this.lblTangTui.Text = "烫褪";
            // 
            // tangGridView
            // 
            this.tangGridView.AllowUserToAddRows = false;
            this.tangGridView.AllowUserToDeleteRows = false;
            this.tangGridView.AllowUserToResizeColumns = false;
            this.tangGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.tangGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.tangGridView.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.tangGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.tangGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tangGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.T_OrderDetail_ID,
            this.T_Finish,
            this.T_Order,
            this.T_Number,
            this.T_Already,
            this.T_FinishBtn});
            this.tangGridView.Location = new System.Drawing.Point(10, 36);
            this.tangGridView.MultiSelect = false;
            this.tangGridView.Name = "tangGridView";
            this.tangGridView.ReadOnly = true;
            this.tangGridView.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(66, 163, 218);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.tangGridView.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.tangGridView.RowTemplate.Height = 65;
            this.tangGridView.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tangGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tangGridView.Size = new System.Drawing.Size(363, 275);
            this.tangGridView.TabIndex = 4;
            this.tangGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.tangGridView_CellClick);
            this.tangGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.tangGridView_CellContentClick);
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
            // 
            // T_Number
            // 
            this.T_Number.DataPropertyName = "Number";
            this.T_Number.HeaderText = "头数";
            this.T_Number.Name = "T_Number";
            this.T_Number.ReadOnly = true;
            this.T_Number.Width = 80;
            // 
            // T_Already
            // 
            this.T_Already.DataPropertyName = "Already";
            this.T_Already.HeaderText = "已宰";
            this.T_Already.Name = "T_Already";
            this.T_Already.ReadOnly = true;
            this.T_Already.Width = 80;
            // 
            // T_FinishBtn
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.T_FinishBtn.DefaultCellStyle = dataGridViewCellStyle4;
            this.T_FinishBtn.HeaderText = "完毕";
            this.T_FinishBtn.Name = "T_FinishBtn";
            this.T_FinishBtn.ReadOnly = true;
            this.T_FinishBtn.Text = "完毕";
            this.T_FinishBtn.UseColumnTextForButtonValue = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.maoScrollBar);
            this.groupBox2.Controls.Add(this.maoGridView);
            this.groupBox2.Controls.Add(this.mbPanel);
            this.groupBox2.Location = new System.Drawing.Point(16, 508);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(783, 330);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "毛剥";
            // 
            // maoScrollBar
            // 
            this.maoScrollBar.Location = new System.Drawing.Point(373, 35);
            this.maoScrollBar.Name = "maoScrollBar";
            this.maoScrollBar.Size = new System.Drawing.Size(40, 278);
            this.maoScrollBar.TabIndex = 52;
            // 
            // maoGridView
            // 
            this.maoGridView.AllowUserToAddRows = false;
            this.maoGridView.AllowUserToDeleteRows = false;
            this.maoGridView.AllowUserToResizeColumns = false;
            this.maoGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.maoGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.maoGridView.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 12F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.maoGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.maoGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.maoGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.M_OrderDetail_ID,
            this.M_Finish,
            this.M_Order,
            this.M_Number,
            this.M_Already,
            this.M_FinishBtn});
            this.maoGridView.Location = new System.Drawing.Point(10, 35);
            this.maoGridView.MultiSelect = false;
            this.maoGridView.Name = "maoGridView";
            this.maoGridView.ReadOnly = true;
            this.maoGridView.RowHeadersVisible = false;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(66, 163, 218);
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            this.maoGridView.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.maoGridView.RowTemplate.Height = 65;
            this.maoGridView.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.maoGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.maoGridView.Size = new System.Drawing.Size(363, 278);
            this.maoGridView.TabIndex = 33;
            this.maoGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.maoGridView_CellClick);
            this.maoGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.maoGridView_CellContentClick);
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
            // 
            // M_Number
            // 
            this.M_Number.DataPropertyName = "Number";
            this.M_Number.HeaderText = "头数";
            this.M_Number.Name = "M_Number";
            this.M_Number.ReadOnly = true;
            this.M_Number.Width = 80;
            // 
            // M_Already
            // 
            this.M_Already.DataPropertyName = "Already";
            this.M_Already.HeaderText = "已宰";
            this.M_Already.Name = "M_Already";
            this.M_Already.ReadOnly = true;
            this.M_Already.Width = 80;
            // 
            // M_FinishBtn
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.Padding = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.M_FinishBtn.DefaultCellStyle = dataGridViewCellStyle8;
            this.M_FinishBtn.HeaderText = "完毕";
            this.M_FinishBtn.Name = "M_FinishBtn";
            this.M_FinishBtn.ReadOnly = true;
            this.M_FinishBtn.Text = "完毕";
            this.M_FinishBtn.UseColumnTextForButtonValue = true;
            // 
            // mbPanel
            // 
            this.mbPanel.Location = new System.Drawing.Point(431, 35);
            this.mbPanel.Name = "mbPanel";
            this.mbPanel.Size = new System.Drawing.Size(337, 278);
            this.mbPanel.TabIndex = 1;
            // 
            // lblMaoBo
            // 
            this.lblMaoBo.AutoSize = true;
            this.lblMaoBo.Font = new System.Drawing.Font("宋体", 15F);
            this.lblMaoBo.Location = new System.Drawing.Point(22, 507);
            this.lblMaoBo.Name = "lblMaoBo";
            this.lblMaoBo.Size = new System.Drawing.Size(49, 20);
            this.lblMaoBo.TabIndex = 32;
            this.lblMaoBo.Text = "毛剥";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.vScrollBar2);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.historyGrid);
            this.groupBox3.Location = new System.Drawing.Point(826, 175);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(520, 663);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "记录";
            // 
            // vScrollBar2
            // 
            this.vScrollBar2.Location = new System.Drawing.Point(479, 36);
            this.vScrollBar2.Name = "vScrollBar2";
            this.vScrollBar2.Size = new System.Drawing.Size(40, 610);
            this.vScrollBar2.TabIndex = 52;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 15F);
            this.label12.Location = new System.Drawing.Point(5, -1);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(49, 20);
            this.label12.TabIndex = 32;
            this.label12.Text = "记录";
            // 
            // historyGrid
            // 
            this.historyGrid.AllowUserToAddRows = false;
            this.historyGrid.AllowUserToDeleteRows = false;
            this.historyGrid.AllowUserToResizeColumns = false;
            this.historyGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.historyGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            this.historyGrid.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("宋体", 12F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.historyGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.historyGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.historyGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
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
            this.historyGrid.Location = new System.Drawing.Point(1, 36);
            this.historyGrid.MultiSelect = false;
            this.historyGrid.Name = "historyGrid";
            this.historyGrid.ReadOnly = true;
            this.historyGrid.RowHeadersVisible = false;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(66, 163, 218);
            this.historyGrid.RowsDefaultCellStyle = dataGridViewCellStyle11;
            this.historyGrid.RowTemplate.Height = 40;
            this.historyGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.historyGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.historyGrid.Size = new System.Drawing.Size(478, 610);
            this.historyGrid.TabIndex = 0;
            this.historyGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.historyGrid_CellClick);
            // 
            // H_SID
            // 
            this.H_SID.DataPropertyName = "SID";
            this.H_SID.HeaderText = "SID";
            this.H_SID.Name = "H_SID";
            this.H_SID.ReadOnly = true;
            this.H_SID.Visible = false;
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
            dataGridViewCellStyle12.Format = "#0.######";
            this.H_Weight.DefaultCellStyle = dataGridViewCellStyle12;
            this.H_Weight.HeaderText = "重量";
            this.H_Weight.Name = "H_Weight";
            this.H_Weight.ReadOnly = true;
            this.H_Weight.Width = 70;
            // 
            // H_Time
            // 
            this.H_Time.DataPropertyName = "Time";
            dataGridViewCellStyle13.Format = "HH:mm:ss";
            dataGridViewCellStyle13.NullValue = null;
            this.H_Time.DefaultCellStyle = dataGridViewCellStyle13;
            this.H_Time.HeaderText = "时间";
            this.H_Time.Name = "H_Time";
            this.H_Time.ReadOnly = true;
            // 
            // isPrintCheckBox
            // 
            this.isPrintCheckBox.AutoSize = true;
            this.isPrintCheckBox.Font = new System.Drawing.Font("宋体", 15F);
            this.isPrintCheckBox.Location = new System.Drawing.Point(277, 2);
            this.isPrintCheckBox.Name = "isPrintCheckBox";
            this.isPrintCheckBox.Size = new System.Drawing.Size(108, 24);
            this.isPrintCheckBox.TabIndex = 30;
            this.isPrintCheckBox.Text = "打印条码";
            this.isPrintCheckBox.UseVisualStyleBackColor = true;
            // 
            // printBtn
            // 
            this.printBtn.Font = new System.Drawing.Font("宋体", 15F);
            this.printBtn.Location = new System.Drawing.Point(274, 37);
            this.printBtn.Name = "printBtn";
            this.printBtn.Size = new System.Drawing.Size(102, 43);
            this.printBtn.TabIndex = 29;
            this.printBtn.Text = "打印选中";
            this.printBtn.UseVisualStyleBackColor = true;
            this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Controls.Add(this.lblChengZhong);
            this.panel1.Location = new System.Drawing.Point(12, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(237, 78);
            this.panel1.TabIndex = 28;
            // 
            // lblChengZhong
            // 
            this.lblChengZhong.AutoSize = true;
            this.lblChengZhong.Font = new System.Drawing.Font("宋体", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblChengZhong.ForeColor = System.Drawing.Color.Red;
            this.lblChengZhong.Location = new System.Drawing.Point(15, 18);
            this.lblChengZhong.Name = "lblChengZhong";
            this.lblChengZhong.Size = new System.Drawing.Size(97, 40);
            this.lblChengZhong.TabIndex = 0;
            this.lblChengZhong.Text = "0.00";
            // 
            // butcherTimeInput
            // 
            this.butcherTimeInput.BackColor = System.Drawing.Color.White;
            this.butcherTimeInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.butcherTimeInput.Date = new System.DateTime(2017, 9, 5, 0, 0, 0, 0);
            this.butcherTimeInput.Font = new System.Drawing.Font("宋体", 15F);
            this.butcherTimeInput.Location = new System.Drawing.Point(116, 138);
            this.butcherTimeInput.Name = "butcherTimeInput";
            this.butcherTimeInput.Size = new System.Drawing.Size(133, 30);
            this.butcherTimeInput.TabIndex = 2;
            this.butcherTimeInput.Text = "2017/09/05";
            this.butcherTimeInput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butcherTimeInput.Type = QUASALIA.WinFormControl.DateTimeType.Date;
            // 
            // configBtn
            // 
            this.configBtn.Font = new System.Drawing.Font("宋体", 15F);
            this.configBtn.Location = new System.Drawing.Point(400, 2);
            this.configBtn.Name = "configBtn";
            this.configBtn.Size = new System.Drawing.Size(102, 42);
            this.configBtn.TabIndex = 34;
            this.configBtn.Text = "称设置";
            this.configBtn.UseVisualStyleBackColor = true;
            this.configBtn.Click += new System.EventHandler(this.configBtn_Click);
            // 
            // stateLabel
            // 
            this.stateLabel.AutoSize = true;
            this.stateLabel.Font = new System.Drawing.Font("宋体", 15F);
            this.stateLabel.ForeColor = System.Drawing.Color.Red;
            this.stateLabel.Location = new System.Drawing.Point(14, 19);
            this.stateLabel.Name = "stateLabel";
            this.stateLabel.Size = new System.Drawing.Size(289, 20);
            this.stateLabel.TabIndex = 35;
            this.stateLabel.Text = "您正在修改序号为 1000 的信息";
            // 
            // modifyPanel
            // 
            this.modifyPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.modifyPanel.Controls.Add(this.cancelBtn);
            this.modifyPanel.Controls.Add(this.stateLabel);
            this.modifyPanel.Location = new System.Drawing.Point(826, 112);
            this.modifyPanel.Name = "modifyPanel";
            this.modifyPanel.Size = new System.Drawing.Size(438, 57);
            this.modifyPanel.TabIndex = 36;
            this.modifyPanel.Visible = false;
            // 
            // cancelBtn
            // 
            this.cancelBtn.Font = new System.Drawing.Font("宋体", 15F);
            this.cancelBtn.ForeColor = System.Drawing.Color.Red;
            this.cancelBtn.Location = new System.Drawing.Point(330, 6);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(102, 43);
            this.cancelBtn.TabIndex = 36;
            this.cancelBtn.Text = "取消";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // discontBtn
            // 
            this.discontBtn.Font = new System.Drawing.Font("宋体", 15F);
            this.discontBtn.Location = new System.Drawing.Point(400, 50);
            this.discontBtn.Name = "discontBtn";
            this.discontBtn.Size = new System.Drawing.Size(102, 42);
            this.discontBtn.TabIndex = 37;
            this.discontBtn.Text = "扣重项";
            this.discontBtn.UseVisualStyleBackColor = true;
            this.discontBtn.Click += new System.EventHandler(this.discontBtn_Click);
            // 
            // discontPanel
            // 
            this.discontPanel.Location = new System.Drawing.Point(1356, 182);
            this.discontPanel.Name = "discontPanel";
            this.discontPanel.Size = new System.Drawing.Size(71, 656);
            this.discontPanel.TabIndex = 33;
            // 
            // statePic
            // 
            this.statePic.ErrorImage = null;
            this.statePic.InitialImage = null;
            this.statePic.Location = new System.Drawing.Point(274, 93);
            this.statePic.Name = "statePic";
            this.statePic.Size = new System.Drawing.Size(30, 30);
            this.statePic.TabIndex = 38;
            this.statePic.TabStop = false;
            // 
            // btnDeleteSelected
            // 
            this.btnDeleteSelected.Font = new System.Drawing.Font("宋体", 15F);
            this.btnDeleteSelected.Location = new System.Drawing.Point(1197, 14);
            this.btnDeleteSelected.Name = "btnDeleteSelected";
            this.btnDeleteSelected.Size = new System.Drawing.Size(102, 54);
            this.btnDeleteSelected.TabIndex = 34;
            this.btnDeleteSelected.Text = "删除选中";
            this.btnDeleteSelected.UseVisualStyleBackColor = true;
            this.btnDeleteSelected.Click += new System.EventHandler(this.btnDeleteSelected_Click);
            // 
            // lblSucessed
            // 
            this.lblSucessed.BackColor = System.Drawing.Color.Lime;
            this.lblSucessed.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSucessed.ForeColor = System.Drawing.Color.Red;
            this.lblSucessed.Location = new System.Drawing.Point(785, 70);
            this.lblSucessed.Name = "lblSucessed";
            this.lblSucessed.Size = new System.Drawing.Size(267, 39);
            this.lblSucessed.TabIndex = 39;
            this.lblSucessed.Text = "插入级别成功";
            this.lblSucessed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSucessed.Visible = false;
            // 
            // dropPigBtn
            // 
            this.dropPigBtn.Font = new System.Drawing.Font("宋体", 15F);
            this.dropPigBtn.Location = new System.Drawing.Point(1071, 14);
            this.dropPigBtn.Name = "dropPigBtn";
            this.dropPigBtn.Size = new System.Drawing.Size(102, 54);
            this.dropPigBtn.TabIndex = 40;
            this.dropPigBtn.Text = "掉猪";
            this.dropPigBtn.UseVisualStyleBackColor = true;
            this.dropPigBtn.Click += new System.EventHandler(this.dropPigBtn_Click);
            // 
            // btnStartWeight
            // 
            this.btnStartWeight.Font = new System.Drawing.Font("宋体", 15F);
            this.btnStartWeight.Location = new System.Drawing.Point(12, 85);
            this.btnStartWeight.Name = "btnStartWeight";
            this.btnStartWeight.Size = new System.Drawing.Size(109, 42);
            this.btnStartWeight.TabIndex = 41;
            this.btnStartWeight.Text = "启用称重";
            this.btnStartWeight.UseVisualStyleBackColor = true;
            this.btnStartWeight.Click += new System.EventHandler(this.btnStartWeight_Click);
            // 
            // btnStopWeight
            // 
            this.btnStopWeight.Enabled = false;
            this.btnStopWeight.Font = new System.Drawing.Font("宋体", 15F);
            this.btnStopWeight.Location = new System.Drawing.Point(140, 85);
            this.btnStopWeight.Name = "btnStopWeight";
            this.btnStopWeight.Size = new System.Drawing.Size(109, 42);
            this.btnStopWeight.TabIndex = 41;
            this.btnStopWeight.Text = "停止称重";
            this.btnStopWeight.UseVisualStyleBackColor = true;
            this.btnStopWeight.Click += new System.EventHandler(this.btnStopWeight_Click);
            // 
            // dataConfirmBtn
            // 
            this.dataConfirmBtn.Font = new System.Drawing.Font("宋体", 15F);
            this.dataConfirmBtn.Location = new System.Drawing.Point(1321, 14);
            this.dataConfirmBtn.Name = "dataConfirmBtn";
            this.dataConfirmBtn.Size = new System.Drawing.Size(102, 54);
            this.dataConfirmBtn.TabIndex = 42;
            this.dataConfirmBtn.Text = "数据校验";
            this.dataConfirmBtn.UseVisualStyleBackColor = true;
            this.dataConfirmBtn.Click += new System.EventHandler(this.dataConfirmBtn_Click);
            // 
            // GradeFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1438, 845);
            this.Controls.Add(this.dataConfirmBtn);
            this.Controls.Add(this.btnStopWeight);
            this.Controls.Add(this.btnStartWeight);
            this.Controls.Add(this.dropPigBtn);
            this.Controls.Add(this.lblSucessed);
            this.Controls.Add(this.statePic);
            this.Controls.Add(this.discontPanel);
            this.Controls.Add(this.lblMaoBo);
            this.Controls.Add(this.discontBtn);
            this.Controls.Add(this.modifyPanel);
            this.Controls.Add(this.btnDeleteSelected);
            this.Controls.Add(this.configBtn);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.isPrintCheckBox);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.printBtn);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.alreadyLabel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.orderLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.syncBtn);
            this.Controls.Add(this.butcherTimeInput);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "GradeFrom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "称重定级";
            this.Load += new System.EventHandler(this.GradeFrom_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tangGridView)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.maoGridView)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.historyGrid)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.modifyPanel.ResumeLayout(false);
            this.modifyPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statePic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The picker whose Date feeds every query, insert, finish call and print number.
        /// </summary>
        private QUASALIA.WinFormControl.UDatePicker butcherTimeInput;
        private System.Windows.Forms.Button syncBtn;
        private QUASALIA.WinFormControl.UDataGridView tangGridView;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label orderLabel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label alreadyLabel;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Filled at startup with the technics 0 grade buttons, three per row.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel ttPanel;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Holds grade buttons for every technics code other than 0.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel mbPanel;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Controls both new-grade labels and reprints from the print button.
        /// </summary>
        private System.Windows.Forms.CheckBox isPrintCheckBox;
        private System.Windows.Forms.Button printBtn;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Live weight display, written from the reader thread through Invoke.
        /// </summary>
        private System.Windows.Forms.Label lblChengZhong;
        private System.Windows.Forms.Label lblMaoBo;
        private System.Windows.Forms.Label label12;
        private QUASALIA.WinFormControl.UDataGridView historyGrid;
        private System.Windows.Forms.Label lblTangTui;
        private System.Windows.Forms.Button configBtn;
        private System.Windows.Forms.Label stateLabel;
        /// <summary>
        /// Shown while a history record is selected for changing.
        /// </summary>
        private System.Windows.Forms.Panel modifyPanel;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button discontBtn;
        /// <summary>
        /// Cleared and refilled by BuildDiscontPanel with one button per positive deduction.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel discontPanel;
        /// <summary>
        /// Stands in for the history grid's own scroll bars, which the designer turns off.
        /// </summary>
        private System.Windows.Forms.VScrollBar vScrollBar2;
        private System.Windows.Forms.VScrollBar tangScrollBar;
        private System.Windows.Forms.VScrollBar maoScrollBar;
        private QUASALIA.WinFormControl.UDataGridView maoGridView;
        /// <summary>
        /// Shows the working or stop image set by VerifyConnection.
        /// </summary>
        private System.Windows.Forms.PictureBox statePic;
        private System.Windows.Forms.Button btnDeleteSelected;
        /// <summary>
        /// Hidden, and matched against the selected order to re-point tangEntity after rebinds.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn T_OrderDetail_ID;
        /// <summary>
        /// Hidden, and cast to bool on every bind to colour finished orders.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn T_Finish;
        private System.Windows.Forms.DataGridViewTextBoxColumn T_Order;
        private System.Windows.Forms.DataGridViewTextBoxColumn T_Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn T_Already;
        /// <summary>
        /// The last column. Clicks on it mark the order finished.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn T_FinishBtn;
        /// <summary>
        /// Hidden key for re-finding maoEntity after each refresh.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn M_OrderDetail_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn M_Finish;
        private System.Windows.Forms.DataGridViewTextBoxColumn M_Order;
        private System.Windows.Forms.DataGridViewTextBoxColumn M_Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn M_Already;
        /// <summary>
        /// The 毛剥 finish button, the last column of that grid.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn M_FinishBtn;
        /// <summary>
        /// Shown briefly after each grade button press.
        /// </summary>
        private System.Windows.Forms.Label lblSucessed;
        private System.Windows.Forms.Button dropPigBtn;
        private System.Windows.Forms.Button btnStartWeight;
        private System.Windows.Forms.Button btnStopWeight;
        private System.Windows.Forms.Button dataConfirmBtn;
        /// <summary>
        /// Hidden key that is compared with modifyDetail.SID to find the selected row.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn H_SID;
        /// <summary>
        /// No DataPropertyName is set, so this hidden column stays empty.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn H_Livestock_ID;
        /// <summary>
        /// Hidden. A true value paints the row red on bind.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn H_IsDrop;
        private System.Windows.Forms.DataGridViewTextBoxColumn H_Technics;
        private System.Windows.Forms.DataGridViewTextBoxColumn H_Index;
        private System.Windows.Forms.DataGridViewTextBoxColumn H_Order;
        private System.Windows.Forms.DataGridViewTextBoxColumn H_Technics_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn H_Livestock_Name;
        /// <summary>
        /// The format #0.###### drops trailing zeros, so 103.30 shows as 103.3.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn H_Weight;
        /// <summary>
        /// Shows only the time of day. The record's date comes from the picker.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn H_Time;

        #endregion
    }

}
