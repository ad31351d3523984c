/*
 * Edits pig weighing bills. The form loads the bill list through WeightBillRpc and loads one bill
 * (Dmo) into the controls and into the working lists _details and _farmerDetails. The user adds
 * gross and tare readings from the scale to those lists and sends the whole bill back with
 * commitBtn. AppToUI fills the controls and lists from Dmo, and GetFromUI copies them back, so a
 * save always runs GetFromUI before sending. A background SyncTask thread polls every two seconds
 * to fill in B3ID values and first-row numbers. It shares dmoList with the UI thread under
 * _billLock and refreshes grids through Invoke.
 */
using BO.Utils;
using BO.Utils.BillRpc;
using QUASALIA.WinFormControl;
using QUASALIA.WinFormControl.WeightDataFormat;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace ButcherWeight
{
    using BO.BO;
    using Control = System.Windows.Forms.Control;

    public partial class WeightForm : Form, IAfterLogin
    {
        /// <summary>
        /// Role name this form reports through IAfterLogin.
        /// </summary>
        public string RoleName
        {
            get { return "过磅员"; }
        }

        /// <summary>
        /// Returns this form instance itself rather than building a new one.
        /// </summary>
        public Form Generate()
        {
            return this;
        }

        #region 变量

        /// <summary>
        /// Bills shown in billGrid; also read by the background SyncTask thread, which walks this
        /// list and the bills' rows under _billLock, the lock the UI thread changes them under.
        /// </summary>
        private List<WeightBill> dmoList = new List<WeightBill>(); //收购项目单列表
        private readonly object _billLock = new object();
        /// <summary>
        /// Bill being edited. An ID of 0 means it has not been saved, which commitBtn_Click uses to
        /// decide whether to add it to dmoList and deleteBtn_Click uses to skip the server delete.
        /// </summary>
        private WeightBill Dmo = new WeightBill(); //收购项目单
        /// <summary>
        /// Working copy of the bill's farmer rows, bound to farmerGrid. AppToUI rebuilds it from
        /// Dmo without rows flagged DeleteState.
        /// </summary>
        private List<WeightBill_FarmerDetail> _farmerDetails = new List<WeightBill_FarmerDetail>();
        /// <summary>
        /// Working copy of the bill's weighing rows, bound to weightGrid and copied into
        /// Dmo.Details on save.
        /// </summary>
        private List<WeightBill_Detail> _details = new List<WeightBill_Detail>();
        /// <summary>
        /// Saved farmer rows removed in farmerGrid, each flagged DeleteState and sent with the next
        /// save so the server can remove them.
        /// </summary>
        private List<WeightBill_FarmerDetail> _fDelete = new List<WeightBill_FarmerDetail>();

        /// <summary>
        /// Single scale readings for the current bill. A save sends only the new readings (ID 0)
        /// and those flagged Delete, then clears the list.
        /// </summary>
        private List<WeightDetail> weightRecord = new List<WeightDetail>();

        #endregion

        public WeightForm()
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = false; //无视线程安全

            supplierSelect.Init("BaseInfoRpc/GetSupplierList");
            purchaseTypeSelect.Init("BaseInfoRpc/GetPurchaseTypeList");
            carSelect.Init("BaseInfoRpc/GetCarList");
            liveVarietiesSelect.Init("BaseInfoRpc/GetLiveVarietiesList");
            employeeSelect.Init("BaseInfoRpc/GetEmployeeList");
            hogGradeSelect.Init("BaseInfoRpc/GetHogGradeList");
            zoneSelect.Init("BaseInfoRpc/GetZoneList");
            farmerSelect.Init("BaseInfoRpc/GetFarmerList");
            // The two q* boxes only filter the list in queryBtn_Click; the others feed GetFromUI.
            qCarSelect.Init("BaseInfoRpc/GetCarList");
            qSupplierSelect.Init("BaseInfoRpc/GetSupplierList");
            //养殖户选择中不允许选择空
            farmerSelect.EnableTopItem = false;

            weightTimeSelect.Date = DateTime.Now;
            // A new form starts with no animal test date.
            testTimeInput.Date = null;

            // The first list load happens before the sync thread starts.
            dmoList = WeightBillRpc.GetWeightBillList();

            // Only the designer columns appear, each bound to its property through
            // DataPropertyName.
            billGrid.AutoGenerateColumns = false;
            farmerGrid.AutoGenerateColumns = false;
            weightGrid.AutoGenerateColumns = false;
            houseGird.AutoGenerateColumns = false;
            abnormalGrid.AutoGenerateColumns = false;

            BindWeightBill();
            //同步线程运行标志
            mainIsRun = true;

            #region 添加窗体关闭事件
            // A background thread does not keep the process alive once the form has gone.
            System.Threading.Thread selectThread = new System.Threading.Thread(SyncTask);
            selectThread.IsBackground = true;
            selectThread.Start();

            // Stops the sync thread and, if the scale reader thread is running, the whole scale
            // pipeline before the form closes.
            FormClosing += (s, e) =>
               {
                   if (selectThread.IsAlive)
                   {
                       selectThread.Abort();
                   }
                   if (_inQueryThread != null && _inQueryThread.IsAlive)
                   {
                       DisableWeight();
                   }
               };
            #endregion
        }

        /// <summary>
        /// 每2秒同步一次过磅单、过磅明细及养殖户明细的B3ID
        /// </summary>
        private void SyncTask()
        {
            // Each pass waits two seconds, then fills missing B3IDs on bills, first-row numbers,
            // and missing B3IDs on weighing and farmer rows, in that order.
            while (mainIsRun)
            {
                Thread.Sleep(2000);

                #region 同步过磅单
                var isChange = false;
                List<long?> ids;
                lock (_billLock)
                {
                    // IDs are collected under the lock and the RPC runs outside it, so the UI
                    // thread, which takes the same lock, does not wait on the network call.
                    ids = dmoList.Where(x => !x.B3ID.HasValue).Select(x => (long?)x.ID).ToList();
                }

                if (ids.Any())
                {
                    // Each tuple pairs a bill ID with its B3ID. IDs no longer in dmoList, for
                    // example after a delete or query, are skipped.
                    var b3Ids = WeightBillRpc.SyncBillB3Ids(ids);

                    lock (_billLock)
                    {
                        foreach (var item in b3Ids)
                        {
                            var dmo = dmoList.FirstOrDefault(x => x.ID == item.Item1);
                            if (dmo != null)
                            {
                                dmo.B3ID = item.Item2;

                                if (!isChange)
                                {
                                    isChange = true;
                                }
                            }

                        }
                    }
                }
                #endregion


                #region 同步过磅0号
                var isNumberChange = SyncWeightDetailFirstNumber();
                if (isChange || isNumberChange)
                {
                    // Invoke runs the refresh on the UI thread and blocks this thread until it
                    // finishes.
                    InvokeHandler refreshBillGrid = () =>
                    {
                        billGrid.Refresh();
                    };
                    Invoke(refreshBillGrid);
                }
                #endregion

                #region 同步详情和养殖户
                // The lists hold the same row objects as the bills, so B3IDs set on them outside
                // the lock show up in the bills and grids.
                var details = new List<WeightBill_Detail>();
                var fDetails = new List<WeightBill_FarmerDetail>();
                lock (_billLock)
                {
                    foreach (var item in dmoList)
                    {
                        details.AddRange(item.Details.Where(x => !x.B3ID.HasValue));
                        fDetails.AddRange(item.FarmerDetails.Where(x => !x.B3ID.HasValue));
                    }
                }
                if (details.Any())
                {
                    var detailIds = details.Select(x => (long?)x.ID).ToList();

                    var b3Ids = WeightBillRpc.SyncWeightDetailB3Ids(detailIds);

                    foreach (var item in b3Ids)
                    {
                        var detail = details.FirstOrDefault(x => x.ID == item.Item1);
                        if (detail != null)
                        {
                            detail.B3ID = item.Item2;
                        }
                    }
                }

                if (fDetails.Any())
                {
                    var farmerDetailIds = fDetails.Select(x => (long?)x.ID).ToList();

                    var b3Ids = WeightBillRpc.SyncFarmerDetailB3Ids(farmerDetailIds);

                    foreach (var item in b3Ids)
                    {
                        var detail = fDetails.FirstOrDefault(x => x.ID == item.Item1);
                        if (detail != null)
                        {
                            detail.B3ID = item.Item2;
                        }
                    }
                }
                #endregion

            }
        }
        /// <summary>
        /// 同步称重明细首条记录的称号
        /// </summary>
        /// <returns>是否需要刷新列表</returns>
        private bool SyncWeightDetailFirstNumber()
        {
            // Only the first weighing row of each bill is sent. For a bill with rows A and B, only
            // A's ID goes to the server, and A's Number is replaced when the server's differs.
            // Returns true when any number changed, so SyncTask refreshes billGrid.
            var firstDetails = new List<WeightBill_Detail>();
            #region 取每条过磅单头部的过磅明细ID
            lock (_billLock)
            {
                foreach (var dmo in dmoList)
                {
                    if (dmo.Details.Any())
                    {
                        firstDetails.Add(dmo.Details.First());
                    }
                }
            }
            #endregion
            #region 获取过磅首部明细记录的称号
            if (firstDetails.Any())
            {
                var tuples = WeightBillRpc.SyncWeightDetailFirstNumber(firstDetails.Select(x => (long?)x.ID).ToList());
                var isChanged = false;
                foreach (var item in tuples)
                {
                    var firstDetail = firstDetails.First(x => x.ID == item.Item2);
                    if (firstDetail.Number != item.Item3)//Item3是称号
                    {
                        firstDetail.Number = item.Item3;
                        if (!isChanged)
                        {
                            isChanged = true;
                        }
                        //将修改映射到表中
                        // On the UI thread, which owns the grid and the bill being edited.
                        Invoke(new InvokeHandler(() =>
                        {
                            // For the open bill, the matching row in _details is updated by ID and
                            // weightGrid is rebound, so the new number shows at once.
                            if (firstDetail.WeightBill_ID == Dmo.ID)//当前编辑的过磅单
                            {
                                _details.First(x => x.ID == firstDetail.ID).Number = firstDetail.Number;
                                weightGrid.DataSource = _details;
                                weightGrid.Refresh();
                            }
                        }));
                    }
                }
                return isChanged;
            }
            return false;

            #endregion
        }

        /// <summary>
        /// 绑定过磅单
        /// </summary>
        private void BindWeightBill()
        {
            // The second OrderBy becomes the main key, and LINQ ordering is stable, so the
            // ID-descending order survives within each group. Unfinished bills come first, each
            // group newest first: IDs 3 finished, 4 and 5 unfinished give 5, 4, 3.
            billGrid.DataSource = dmoList.OrderByDescending(x => x.ID).OrderBy(x => x.FinishWeight).ToList();
            foreach (DataGridViewRow row in billGrid.Rows)
            {
                // The hidden M_FinishWeight cell drives the colour; finished bills are shaded
                // yellow-green.
                if ((bool)row.Cells["M_FinishWeight"].Value)
                {
                    row.DefaultCellStyle.BackColor = System.Drawing.Color.YellowGreen;
                }
            }
            billGrid.Refresh();
        }

        #region 业务逻辑方法
        /// <summary>
        /// 退出操作 <br/>
        /// 1.检查是否启用称重 <br/>
        /// </summary>
        private void exitBtn_Click(object sender, EventArgs e)
        {
            // Setting Checked in code does not raise Click, so the scale is stopped by the
            // FormClosing handler that Close runs.
            if (enableCheckBox.Checked)
            {
                enableCheckBox.Checked = false;
            }
            Close();
        }
        /// <summary>
        /// 保存收购项目单
        /// </summary>
        private void commitBtn_Click(object sender, EventArgs e)
        {
            // A bill can only be saved with at least one weighing row.
            if (!_details.Any())
            {
                throw new Exception("没有称重记录");
            }

            // GetFromUI can throw on a bad number, which happens before the bill's row lists are
            // replaced.
            GetFromUI();
            lock (_billLock)
            {
                Dmo.Details.Clear();
                Dmo.Details.AddRange(_details.ToList());
                Dmo.FarmerDetails.Clear();
                Dmo.FarmerDetails.AddRange(_farmerDetails.ToList());
                // Deleted farmer rows are appended after the live ones so the server receives
                // both; _fDelete is cleared after the send, so they go with this bill only.
                Dmo.FarmerDetails.AddRange(_fDelete.ToList());
            }

            // Taken before Send so that a bill that was new is added to dmoList just once.
            var isNew = Dmo.ID == 0;
            // Readings already saved and not deleted stay out of the request.
            var list = weightRecord.Where(x => x.Delete || x.ID == 0).ToList();
            var success = WeightBillRpc.Send(Dmo, list);
            // Both lists are cleared after the send whatever it returned. Only the success message
            // depends on the result.
            _fDelete.Clear();

            weightRecord.Clear();
            if (isNew)
            {
                lock (_billLock)
                {
                    dmoList.Add(Dmo);
                }
            }
            BindWeightBill();
            if (success)
            {
                MessageBox.Show("保存成功！");
            }
        }
        /// <summary>
        /// 按钮操作，新建
        /// </summary>
        private void createBtn_Click(object sender, EventArgs e)
        {
            // A fresh bill with ID 0 and the weighing time set to now. AppToUI then clears the
            // controls and the row lists.
            Dmo = new WeightBill();
            Dmo.WeighTime = DateTime.Now;

            AppToUI();
        }
        /// <summary>
        /// 读取毛重
        /// </summary>
        private void readMaoBtn_Click(object sender, EventArgs e)
        {
            WeightBill_Detail detail = new WeightBill_Detail();

            #region 添加过磅记录
            // With no current row, a new row is appended. Its Index is one past the largest in the
            // list, which includes the new row with its initial Index, so rows 1 and 2 give 3.
            if (weightGrid.CurrentRow == null)
            {
                _details.Add(detail);

                detail.Index = _details.Max(x => x.Index) + 1;
                detail.WeightBill_ID = Dmo.ID;
            }
            else
            {
                detail = weightGrid.CurrentRow.DataBoundItem as WeightBill_Detail;
            }
            #endregion
            #region 称重输出
            // Readings add up on a row: gross 500 plus a reading of 320 gives 820, and with tare
            // 60 the net becomes 760. Missing values count as 0.
            detail.MaoWeight = (detail.MaoWeight ?? 0) + (WeightValue ?? 0);
            detail.Weight = (detail.MaoWeight ?? 0) - (detail.PiWeight ?? 0);
            #endregion
            #region 添加称重记录
            var wDetail = new WeightDetail();
            wDetail.Time = DateTime.Now;
            wDetail.Type = "毛重";
            wDetail.Weight = WeightValue ?? 0;
            // Links the reading to its row by ID, which is still 0 for a row that has not been
            // saved.
            wDetail.WeightBill_Detail_ID = detail.ID;
            weightRecord.Add(wDetail);
            #endregion

            // Rebinding makes a newly appended row appear in the grid.
            weightGrid.DataSource = _details;
            weightGrid.Refresh();

            // Clears the label so the same reading is not added again; it stays blank until the
            // next scale frame arrives.
            WeightValue = null;
        }

        /// <summary>
        /// 读取皮重
        /// </summary>
        private void readPiBtn_Click(object sender, EventArgs e)
        {
            // Tare always goes onto an existing row and never creates one.
            if (weightGrid.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选中过磅记录");
                return;
            }

            var detail = weightGrid.CurrentRow.DataBoundItem as WeightBill_Detail;

            detail.PiWeight = (detail.PiWeight ?? 0) + (WeightValue ?? 0);
            // Unlike the gross path, a missing gross here is not treated as 0, so the net weight
            // is left empty.
            detail.Weight = (detail.MaoWeight) - (detail.PiWeight);

            var wDetail = new WeightDetail();
            wDetail.Time = DateTime.Now;
            wDetail.Type = "皮重";
            wDetail.Weight = WeightValue ?? 0;
            wDetail.WeightBill_Detail_ID = detail.ID;
            weightRecord.Add(wDetail);

            weightGrid.Refresh();

            WeightValue = null;
        }
        /// <summary>
        /// 改变养殖户选择
        /// </summary>
        private void farmerSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Empty choices are ignored, and a farmer already on the bill is not added twice.
            if (farmerSelect.IsEmpty)
            {
                return;
            }
            //判断当前养殖户项目表中是否存在
            WeightBill_FarmerDetail detail = new WeightBill_FarmerDetail();
            detail.Farmer_ID = farmerSelect.LongValue;

            if (_farmerDetails.Any(x => x.Farmer_ID == detail.Farmer_ID))
            {
                return;
            }


            detail.Farmer_Name = farmerSelect.DisplayValue;

            _farmerDetails.Add(detail);

            // Same numbering as the weighing rows: the next Index after the largest present.
            detail.Index = _farmerDetails.Max(x => x.Index) + 1;
            detail.WeightBill_ID = Dmo.ID;

            // Setting the source to null first makes the grid rebuild its rows from the grown
            // list.
            farmerGrid.DataSource = null;
            farmerGrid.DataSource = _farmerDetails;
            farmerGrid.Refresh();
            // Clearing the box lets the same or another farmer be picked next.
            farmerSelect.Clear();
        }
        #endregion

        #region UI操作
        /// <summary>
        /// 从UI获取信息
        /// </summary>
        private void GetFromUI()
        {

            Dmo.Employee_ID = employeeSelect.LongValue;
            Dmo.Employee_Name = employeeSelect.DisplayValue;

            Dmo.WeighTime = weightTimeSelect.Date;
            Dmo.Supplier_ID = supplierSelect.LongValue;
            Dmo.Supplier_Name = supplierSelect.DisplayValue;
            Dmo.Zone_ID = zoneSelect.LongValue;
            Dmo.Zone_Name = zoneSelect.DisplayValue;

            Dmo.PurchaseType_ID = null;
            if (!purchaseTypeSelect.IsEmpty)
            {
                // The purchase type ID is stored as a short, so the selected value must parse as
                // one.
                Dmo.PurchaseType_ID = short.Parse(purchaseTypeSelect.Value);
            }
            Dmo.PurchaseType_Name = purchaseTypeSelect.DisplayValue;

            Dmo.Car_ID = carSelect.LongValue;
            Dmo.Car_Name = carSelect.DisplayValue;
            Dmo.LiveVarieties_ID = liveVarietiesSelect.LongValue;
            Dmo.LiveVarieties_Name = liveVarietiesSelect.DisplayValue;

            Dmo.HogGrade_ID = hogGradeSelect.LongValue;
            Dmo.HogGrade_Name = hogGradeSelect.DisplayValue;

            // Empty text stores null, and text that does not parse throws. The fields set before
            // the throw are already written to Dmo.
            if (!string.IsNullOrEmpty(penWeightInput.Text))
            {
                decimal result = 0;
                if (!decimal.TryParse(penWeightInput.Text.Trim(), out result))
                {
                    throw new Exception("棚前重量输入错误");
                }
                Dmo.ShackWeight = result;
            }
            else
            {
                Dmo.ShackWeight = null;
            }

            if (!string.IsNullOrEmpty(penPriceInput.Text))
            {
                decimal result = 0;
                if (!decimal.TryParse(penPriceInput.Text.Trim(), out result))
                {
                    throw new Exception("棚前单价输入错误");
                }
                Dmo.ShackPrice = result;
            }
            else
            {
                Dmo.ShackPrice = null;
            }

            if (!string.IsNullOrEmpty(jingjianInput.Text))
            {
                decimal result = 0;
                if (!decimal.TryParse(jingjianInput.Text.Trim(), out result))
                {
                    throw new Exception("经检费输入错误");
                }
                Dmo.JingJianFee = result;
            }
            else
            {
                Dmo.JingJianFee = null;
            }

            if (!string.IsNullOrEmpty(discontInput.Text))
            {
                decimal result = 0;
                if (!decimal.TryParse(discontInput.Text.Trim(), out result))
                {
                    throw new Exception("猪场扣款输入错误");
                }
                Dmo.DiscontMoney = result;
            }
            else
            {
                Dmo.DiscontMoney = null;
            }

            Dmo.AnimalTestNumber = testCardNumberInput.Text;
            Dmo.AnimalTestDate = testTimeInput.Date;
            Dmo.AnimalTestMan = testManInput.Text;

            Dmo.Remark = remarkInput.Text;

            #region 获取过磅记录重量、数量等信息
            // Grid rows are matched to the working lists by Index, so Index values must stay
            // unique within each list.
            foreach (DataGridViewRow row in farmerGrid.Rows)
            {
                var dmo = row.DataBoundItem as WeightBill_FarmerDetail;
                var fDetail = _farmerDetails.First(x => x.Index == dmo.Index);
                fDetail.Number = dmo.Number;
                fDetail.Weight = dmo.Weight;
            }


            foreach (DataGridViewRow row in weightGrid.Rows)
            {
                var dmo = row.DataBoundItem as WeightBill_Detail;
                var detail = _details.First(x => x.Index == dmo.Index);
                detail.Number = dmo.Number;
                detail.MaoWeight = dmo.MaoWeight;
                detail.PiWeight = dmo.PiWeight;
                // Net weight is recomputed as gross minus tare, with missing values as 0: gross
                // 820 and no tare give 820.
                detail.Weight = (dmo.MaoWeight ?? 0) - (dmo.PiWeight ?? 0);
            }
            #endregion

        }
        /// <summary>
        /// 从数据对象更新到UI
        /// </summary>
        private void AppToUI()
        {
            // Controls are cleared first, and only fields with a value are filled, so empty fields
            // stay blank.
            ResetControl();

            if (Dmo.Employee_ID != null)
            {
                employeeSelect.Fill(Dmo.Employee_Name, Dmo.Employee_ID + "");
            }
            if (Dmo.WeighTime != null)
            {
                weightTimeSelect.Date = Dmo.WeighTime;
            }
            if (Dmo.Supplier_ID != null)
            {
                supplierSelect.Fill(Dmo.Supplier_Name, Dmo.Supplier_ID + "");
            }
            if (Dmo.Zone_ID != null)
            {
                zoneSelect.Fill(Dmo.Zone_Name, Dmo.Zone_ID + "");
            }
            if (Dmo.PurchaseType_ID != null)
            {
                purchaseTypeSelect.Fill(Dmo.PurchaseType_Name, Dmo.PurchaseType_ID + "");
            }
            if (Dmo.Car_ID != null)
            {
                carSelect.Fill(Dmo.Car_Name, Dmo.Car_ID + "");
            }
            if (Dmo.LiveVarieties_ID != null)
            {
                liveVarietiesSelect.Fill(Dmo.LiveVarieties_Name, Dmo.LiveVarieties_ID + "");
            }
            if (Dmo.HogGrade_ID != null)
            {
                hogGradeSelect.Fill(Dmo.HogGrade_Name, Dmo.HogGrade_ID + "");
            }

            if (Dmo.ShackWeight != null)
            {
                penWeightInput.Text = Dmo.ShackWeight.Value.ToString();
            }

            if (Dmo.ShackPrice != null)
            {
                penPriceInput.Text = Dmo.ShackPrice.Value.ToString();
            }

            if (Dmo.ShackMoney != null)
            {
                penMoneyInput.Text = Dmo.ShackMoney.Value.ToString();
            }

            if (Dmo.JingJianFee != null)
            {
                jingjianInput.Text = Dmo.JingJianFee.Value.ToString();
            }

            if (Dmo.DiscontMoney != null)
            {
                discontInput.Text = Dmo.DiscontMoney.Value.ToString();
            }

            if (!string.IsNullOrEmpty(Dmo.AnimalTestNumber))
            {
                testCardNumberInput.Text = Dmo.AnimalTestNumber;
            }
            if (Dmo.AnimalTestDate != null)
            {
                testTimeInput.Date = Dmo.AnimalTestDate.Value;
            }
            if (!string.IsNullOrEmpty(Dmo.AnimalTestMan))
            {
                testManInput.Text = Dmo.AnimalTestMan;
            }

            if (!string.IsNullOrEmpty(Dmo.Remark))
            {
                remarkInput.Text = Dmo.Remark;
            }

            // Working lists are new lists built from the bill's rows, and readings from the
            // previous bill are dropped.
            _farmerDetails = Dmo.FarmerDetails.Where(x => !x.DeleteState).ToList();
            _details = Dmo.Details.ToList();
            weightRecord.Clear();
            // An empty list leaves the grid unbound, as ResetControl left it.
            if (_farmerDetails.Any())
            {
                farmerGrid.DataSource = _farmerDetails;
            }

            if (_details.Any())
            {
                weightGrid.DataSource = _details;
            }
        }

        /// <summary>
        /// 重置UI
        /// </summary>
        private void ResetControl()
        {
            // Clears every input and unbinds both row grids. The working lists are not touched
            // here.
            employeeSelect.Clear();
            weightTimeSelect.Date = null;
            supplierSelect.Clear();
            zoneSelect.Clear();
            purchaseTypeSelect.Clear();
            carSelect.Clear();
            liveVarietiesSelect.Clear();
            hogGradeSelect.Clear();
            penWeightInput.Text = null;
            penPriceInput.Text = null;
            penMoneyInput.Text = null;
            jingjianInput.Text = null;
            discontInput.Text = null;
            testCardNumberInput.Text = null;
            testTimeInput.Date = null;
            testManInput.Text = null;
            remarkInput.Text = null;

            farmerGrid.DataSource = null;
            weightGrid.DataSource = null;
        }
        #endregion

        /// <summary>
        /// 查询列表双击事件
        /// </summary>
        private void billGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means the header was double-clicked.
            if (e.RowIndex < 0)
            {
                return;
            }
            //设置当前选中对象
            var id = Convert.ToInt64(billGrid.CurrentRow.Cells["M_ID"].Value);
            // The bill is looked up by the hidden M_ID column and becomes the same object held in
            // dmoList, so edits change that entry.
            Dmo = dmoList.First(x => x.ID == id);
            AppToUI();
        }
        /// <summary>
        /// 称重称设置
        /// </summary>
        private void weightSet_Click(object sender, EventArgs e)
        {
            var cfgForm = new WeightConfig();
            cfgForm.ShowDialog();
        }


        /// <summary>
        ///删除当前选择的过磅单
        /// </summary>
        private void deleteBtn_Click(object sender, EventArgs e)
        {
            // Only a saved bill is deleted on the server. An unsaved one is just dropped from the
            // form.
            if (Dmo.ID != 0)
            {
                WeightBillRpc.Delete(Dmo.ID);
            }

            if (dmoList.Any(x => x.ID == Dmo.ID))
            {
                lock (_billLock)
                {
                    dmoList.Remove(dmoList.First(x => x.ID == Dmo.ID));
                }
                BindWeightBill();
            }

            // After a delete the form moves to a fresh empty bill.
            createBtn_Click(sender, e);
            MessageBox.Show("删除成功！");
        }
        /// <summary>
        /// 查询按钮
        /// </summary>
        private void queryBtn_Click(object sender, EventArgs e)
        {
            // The filter values come from the two query boxes, and the bill list is replaced
            // wholesale.
            dmoList = WeightBillRpc.GetWeightBillList(qCarSelect.LongValue, qSupplierSelect.LongValue);
            BindWeightBill();
        }
        /// <summary>
        /// 删除养殖户绑定
        /// </summary>
        private void farmerGrid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only a right-click on a data row opens the menu.
            if (e.Button != MouseButtons.Right || e.RowIndex<0)
            {
                return;
            }

            // The row under the pointer becomes the selection, so farmerDelete acts on it.
            if (!farmerGrid.Rows[e.RowIndex].Selected)
            {
                farmerGrid.ClearSelection();
                farmerGrid.Rows[e.RowIndex].Selected = true;
            }

            farmerMenu.Show(Control.MousePosition.X, Control.MousePosition.Y);
        }

        private void farmerDelete_Click(object sender, EventArgs e)
        {
            // The row the right-click selected, which need not be the current row.
            var dmo = farmerGrid.SelectedRows[0].DataBoundItem as WeightBill_FarmerDetail;
            // A new list, which the grid binds afresh: the grid keeps its position for the old one.
            _farmerDetails = _farmerDetails.Where(x => x != dmo).ToList();
            // Indexes are renumbered from 1: removing the second of three rows leaves 1 and 2.
            for (int i = 0; i < _farmerDetails.Count; i++)
            {
                _farmerDetails[i].Index = i + 1;
            }
            // Only rows already saved are kept for deletion on the server. Unsaved ones are just
            // dropped.
            if (dmo.ID != 0)
            {
                dmo.DeleteState = true;
                _fDelete.Add(dmo);
            }
            farmerGrid.DataSource = null;
            if (_farmerDetails.Any())
            {
                farmerGrid.DataSource = _farmerDetails;
            }
            farmerGrid.Refresh();
        }
        /// <summary>
        /// 查看毛重或皮重 磅数记录
        /// </summary>
        private void viewDetailBtn_Click(object sender, EventArgs e)
        {
            // Reading history is shown for the first weighing row only.
            if (_details.Count==0)
            {
                MessageBox.Show("没有过磅记录");
                return;
            }

            var dmo = _details.First();

            if (dmo.ID != 0)
            {
                // Server readings come newest first and each is inserted at the front, so IDs 9,
                // 8, 7 end up as 7, 8, 9 ahead of the new readings. Readings already held are
                // skipped.
                foreach (var item in WeightBillRpc.GetWeightRecord(dmo.ID).OrderByDescending(x => x.ID))
                {
                    if (!weightRecord.Any(x => x.ID == item.ID))
                    {
                        weightRecord.Insert(0, item);
                    }
                }
            }
            var form = new RecordView(weightRecord);
            var result = form.ShowDialog();
            if (result == DialogResult.OK)
            {
                // After the dialog, gross and tare are rebuilt from the row's non-deleted
                // readings: e.g. gross 500 + 320, tare 60, gives net 760.
                dmo.MaoWeight = weightRecord.Where(x => x.WeightBill_Detail_ID == dmo.ID && x.Type == "毛重" && !x.Delete).Sum(x => x.Weight);
                dmo.PiWeight = weightRecord.Where(x => x.WeightBill_Detail_ID == dmo.ID && x.Type == "皮重" && !x.Delete).Sum(x => x.Weight);
                dmo.Weight = (dmo.MaoWeight) - (dmo.PiWeight);
                weightGrid.Refresh();
            }
        }

        /// <summary>
        /// Pen money is weight times price, so 1200 and 8.5 give 10200. If either box does not
        /// parse it shows 0. The text is parsed as typed, without the trimming GetFromUI applies.
        /// </summary>
        private void penWeightPriceInput_TextChanged(object sender, EventArgs e)
        {
            decimal penWeight = 0;
            decimal penPrice = 0;
            if (decimal.TryParse(penWeightInput.Text, out penWeight) && decimal.TryParse(penPriceInput.Text, out penPrice))
            {
                this.penMoneyInput.Text = (penWeight * penPrice).ToString("#0.######");
            }
            else
            {
                this.penMoneyInput.Text = "0";
            }
        }
    }
}
