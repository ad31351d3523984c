/*
 * Runs a touch-screen workstation with three tabs: housing and quality checks for weighed bills,
 * the slaughter order, and emergency-slaughter records. On tab 1 a selected bill gets a head
 * count, one grade, one or more houses and abnormality counts, which are checked and sent to the
 * server. Tab 2 turns bills from a waiting list into ordered slaughter rows, and tab 3 records and
 * prints emergency counts per bill. Each tab keeps a "last selected" item that its keypad and grid
 * buttons act on, and optional background threads reload a grid every 5 seconds by marshalling
 * onto the UI thread. After each rebind the selection is re-pointed to the fresh row object by ID,
 * row colours are repainted, and the grid's external scroll bar is rebuilt and restored. Missing
 * selections and invalid input are reported by throwing exceptions from the event handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using BO.Utils;
using BO.BO;
using BO.Utils.BillRpc;
using QUASALIA.WinFormControl;
using System.Collections.Concurrent;
using BO.BO.Bill;

namespace QualityAndOrder
{
    /// <summary>
    /// Implements IAfterLogin through RoleName and Generate, and builds all three tabs in the
    /// constructor, so one instance serves every tab.
    /// </summary>
    public class QualityOrderForm : Form, IAfterLogin
    {
        #region 基础变量
        /// <summary>
        /// White text on this blue marks a selected grade or house button. It is the same value the
        /// designer uses as the grids' SelectionBackColor, so selected buttons and selected rows
        /// look alike.
        /// </summary>
        private readonly Color btnSelectForeColor = Color.FromArgb(255, 255, 255);
        private readonly Color btnSelectBackColor = Color.FromArgb(66, 163, 218);
        /// <summary>
        /// Colours for an unselected toggle button. New grade and house buttons start with
        /// btnUnSelectBackColor, and SetBtnUnCheck and the house click handler restore both
        /// colours.
        /// </summary>
        private Color btnUnSelectForeColor = SystemColors.ControlText;
        private Color btnUnSelectBackColor = Color.FromArgb(225, 225, 225);

        /// <summary>
        /// Which input the shared keypad on the first tab writes to: 1 is the head-count box, 2 is
        /// the selected cell of the abnormality grid. The focus handlers in the constructor switch
        /// it.
        /// </summary>
        private int keypadTarget = 1;

        /// <summary>
        /// Grade pairs of (ID text, display name) from the server. The ID text is parsed with
        /// long.Parse on submit, so it must hold a number.
        /// </summary>
        private List<System.Tuple<string, string>> hogGradeList;
        /// <summary>
        /// House groups, each with a Part name and a Details list of (ID text, name) pairs.
        /// AddHouseBtn makes one tab page per group.
        /// </summary>
        private List<HouseSplitEntity> houseList;
        /// <summary>
        /// Rows of up to three abnormality slots, bound directly to sanctionGrid. Keypad edits
        /// change these objects in place and ResetTab1Controls nulls their counts.
        /// </summary>
        private List<SanctionSplit3Part> sanctionList;
        /// <summary>
        /// The bill list last fetched for testTimeInput's date. The sync thread and commitBtn_Click
        /// replace it as a whole.
        /// </summary>
        private List<HouseAndSanctionList> weightBills;
        /// <summary>
        /// The bill being edited. Tab1AppToUI loads it from the server, GetDataFromUI fills it from
        /// the controls, and commitBtn_Click sends it and then sets it to null.
        /// </summary>
        private HouseAndSanctionEdit Dmo;

        /// <summary>
        /// Every grade button. Tab1AppToUI searches it by Name to re-select a saved grade.
        /// </summary>
        private List<Button> hogGradeBtn = new List<Button>();
        /// <summary>
        /// Every house button across all groups and pages, searched by Name when a saved bill is
        /// loaded.
        /// </summary>
        private List<Button> houseBtn = new List<Button>();
        /// <summary>
        /// The selected house buttons in tap order. That order becomes the order of the
        /// HouseDetails indexes on submit.
        /// </summary>
        private List<Button> houseSelectedBtn = new List<Button>();

        /// <summary>
        /// The thread that syncBtn starts and stops, and that FormClosing aborts if it is still
        /// alive.
        /// </summary>
        private Thread syncThread;
        /// <summary>
        /// The selected bill on tab 1, or null. Rebinding replaces it with the fresh object that
        /// has the same ID.
        /// </summary>
        private HouseAndSanctionList lastFirstSelect;
        /// <summary>
        /// The one selected grade button, or null when no grade is chosen.
        /// </summary>
        private Button currentBtn;

        /// <summary>
        /// Row index each grid was last scrolled to with its external scroll bar. -1 means there is
        /// no saved position, so a refresh leaves the scroll where it is.
        /// </summary>
        private int firstRoll = -1;
        /// <summary>
        /// r1Roll belongs to orderGrid, r2Roll to preOrderGrid and r4Roll to orderGrid3. Each one
        /// is written only by its scroll bar handler and is reset to -1 when restoring it throws.
        /// </summary>
        private int r1Roll = -1;
        private int r2Roll = -1;
        private int r4Roll = -1;
        #endregion

        /// <summary>
        /// The role name that this form offers through IAfterLogin.
        /// </summary>
        public string RoleName
        {
            get { return "验质员"; }
        }

        /// <summary>
        /// Returns this same instance, so repeated calls give one form and not new copies.
        /// </summary>
        public Form Generate()
        {
            return this;
        }

        /// <summary>
        /// Server lookups run in sequence on the UI thread before any button is built, because
        /// AddHogGradeBtn, BindSanctionGrid and AddHouseBtn read the three lists loaded here.
        /// </summary>
        public QualityOrderForm()
        {
            InitializeComponent();
            // Overrides the picker's designer value so the bill list starts on today.
            testTimeInput.Date = DateTime.Today;

            // The window title follows the selected top-level tab.
            uTabControl1.Selected += (sender, e) =>
            {
                this.Text = e.TabPage.Text;
            };

            // With column generation off, only the designer columns show. Their DataPropertyName
            // binds them, and hidden ID columns such as W_ID let code match rows by name.
            sanctionGrid.AutoGenerateColumns = false;
            weightBillGrid.AutoGenerateColumns = false;
            // The bill grid stays empty until the first sync tick or submit fills it.
            weightBillGrid.DataSource = null;

            // These calls block the constructor until the server answers. An empty list gives an
            // empty panel or no house tabs.
            hogGradeList = BaseInfoRpcUtil.GetBaseInfoEntity("GetHogGradeList");
            houseList = HouseSplitEntity.Init(BaseInfoRpcUtil.GetBaseInfoEntity("GetLiveColonyHouseList"));
            sanctionList = SanctionSplit3Part.Init(BaseInfoRpcUtil.GetSanctionList());

            // Keypad, grade buttons, abnormality grid and house tabs are built in this order from
            // the lists above.
            AddKeyPadForTab1();
            AddHogGradeBtn();
            BindSanctionGrid();
            AddHouseBtn();

            // Tapping a keypad button takes focus from the box, so this handler resets the target
            // to the box before that button's Click runs.
            numberBox.LostFocus += (sender, e) =>
            {
                keypadTarget = 1;
            };

            // Touching the grid sends later keypad presses to its current cell, until focus leaves
            // numberBox again or ResetTab1Controls sets the target back to 1.
            sanctionGrid.GotFocus += (sender, e) =>
            {
                keypadTarget = 2;
            };

            // The refresh threads loop forever and marshal onto this form, so each one that is
            // running is aborted before the form goes away.
            FormClosing += (sender, e) =>
            {
                if (syncThread != null && syncThread.IsAlive)
                {
                    syncThread.Abort();
                }
                if (orderSyncTask != null && orderSyncTask.IsAlive)
                {
                    orderSyncTask.Abort();
                }
                if (bt2SyncTask != null && bt2SyncTask.IsAlive)
                {
                    bt2SyncTask.Abort();
                }
                if (bt3SyncTask != null && bt3SyncTask.IsAlive)
                {
                    bt3SyncTask.Abort();
                }
            };

            // These run after the first tab is built; they set up the date pickers, grids and
            // keypads of the other two tabs.
            Tab2Init();
            Tab3Init();
        }

        #region Tab页1

        /// <summary>
        /// 同步任务
        /// </summary>
        private void SyncTask()
        {
            // Runs until syncBtn aborts it or the form closes. The server call and the rebinding
            // happen inside Invoke on the UI thread, so this thread only sets the 5-second pace.
            while (true)
            {
                // Invoke blocks this thread until the delegate finishes on the UI thread. A slow
                // server call therefore holds the UI, and the 5-second wait starts only after it.
                this.Invoke(new InvokeHandler(() =>
                {
                    // The date is read on each pass, so a date change takes effect on the next
                    // tick.
                    weightBills = HouseAndSanctionRpc.GetHouseAndSanctionList(testTimeInput.Date.Value);

                    // The grid is rebound before the total label. Both come from the same date.
                    BindWeightBillGrid();
                    BindNumberLabel();
                }));

                Thread.Sleep(5000);
            }
        }

        /// <summary>
        /// A parameterless delegate type, so that lambdas can be passed to Control.Invoke, which
        /// needs a concrete delegate.
        /// </summary>
        private delegate void InvokeHandler();

        /// <summary>
        /// Tab1-绑定左侧磅单列表
        /// </summary>
        private void BindWeightBillGrid()
        {
            // The second OrderBy becomes the primary key and the sort is stable. Bills not yet
            // housed (false) come first, each group ordered by ID. Example: IDs 5(housed), 3,
            // 9(housed), 1 give 1, 3, 5, 9.
            weightBillGrid.DataSource = weightBills.OrderBy(x => x.ID).OrderBy(x => x.AlreadyHouse).ToList();
            // On the first bind the grid's current row becomes the selection. If that bill is
            // already housed, the selection is dropped again and the row keeps the housed colour.
            if (lastFirstSelect == null && weightBillGrid.CurrentRow != null)
            {
                // DataBoundItem is the object in the sorted copy just bound, not the entry in
                // weightBills.
                lastFirstSelect = weightBillGrid.CurrentRow.DataBoundItem as HouseAndSanctionList;
                if (lastFirstSelect.AlreadyHouse)
                {
                    lastFirstSelect = null;
                    weightBillGrid.CurrentRow.DefaultCellStyle.BackColor = Color.YellowGreen;
                }
            }
            // Housed bills are shown in yellow-green on every refresh, because rebinding discards
            // the row styles.
            foreach (DataGridViewRow item in weightBillGrid.Rows)
            {
                // The hidden W_AlreadyHouse and W_ID cells are unboxed as bool and long, so those
                // properties must keep exactly those types.
                if ((bool)item.Cells["W_AlreadyHouse"].Value)
                {
                    item.DefaultCellStyle.BackColor = Color.YellowGreen;
                }
                // Rebinding creates new item objects. The selection is matched by ID and
                // re-pointed to the fresh object, so later reads see current server data. A housed
                // selection is marked yellow, any other uses the selection colour.
                if (lastFirstSelect != null && lastFirstSelect.ID == (long)item.Cells["W_ID"].Value)
                {
                    lastFirstSelect = item.DataBoundItem as HouseAndSanctionList;
                    if (lastFirstSelect.AlreadyHouse)
                    {
                        item.DefaultCellStyle.BackColor = Color.Yellow;
                    }
                    else
                    {
                        // The selection colour is painted as the plain back colour, so the chosen
                        // row stays marked after ClearSelection below removes the grid's own
                        // highlight.
                        item.DefaultCellStyle.BackColor = weightBillGrid.RowsDefaultCellStyle.SelectionBackColor;
                    }
                }
            }

            // The grid's own scroll bars are off, so the external bar is rebuilt for the new row
            // count and the saved row is restored.
            InitScrollBar();
            // Clears the grid's own highlight, so only the painted row colours show which bill is
            // chosen.
            weightBillGrid.ClearSelection();
            try
            {
                // If the list has shrunk, the saved index can be out of range and setting it
                // throws. The position is then forgotten instead of being retried on every
                // refresh.
                if (firstRoll != -1)
                {
                    weightBillGrid.FirstDisplayedScrollingRowIndex = firstRoll;
                }
            }
            catch
            {
                firstRoll = -1;
            }
            // Repaints after the colour changes and the scroll restore.
            weightBillGrid.Refresh();
        }

        /// <summary>
        /// Tab1-加载右侧异常明细，根据List
        /// </summary>
        private void BindSanctionGrid()
        {
            // Binds the same list object each time. Refresh then repaints the counts that were
            // changed in place.
            sanctionGrid.DataSource = sanctionList;
            sanctionGrid.Refresh();
        }

        /// <summary>
        /// Tab1-加载键盘
        /// </summary>
        private void AddKeyPadForTab1()
        {
            // Digits 1 to 9 are added first, then 0, back and clear, so the flow panel lays them
            // out as a keypad.
            for (int i = 1; i < 10; i++)
            {
                var btn = new Button()
                {
                    Name = "_" + i,
                    Text = i.ToString(),
                    Size = new Size(80, 60),
                    TextAlign = ContentAlignment.MiddleCenter,
                    Margin = new Padding() { All = 10 },
                    Font = new Font("宋体", 15),
                };
                // The lambda captures this iteration's btn, so each key reads its own Text.
                btn.Click += (sender, e) =>
                    {
                        if (keypadTarget == 1)
                        {
                            // Digits are kept as text here and parsed with int.Parse only on
                            // submit.
                            numberBox.Text = numberBox.Text + btn.Text;
                        }
                        else if (keypadTarget == 2)
                        {
                            // The grid path passes the key's text to InputSanctionNumber. That
                            // method and GetAfterNumber treat "0", "←" and "清空" as commands, so
                            // these button texts must stay exactly as they are.
                            InputSanctionNumber(btn.Text);
                        }
                    };
                keyBoardPanel.Controls.Add(btn);
            }
            var zero = new Button()
            {
                Name = "_0",
                Text = "0",
                Size = new Size(80, 60),
                TextAlign = ContentAlignment.MiddleCenter,
                Margin = new Padding() { All = 10 },
                Font = new Font("宋体", 15),
            };
            // The zero key needs its own handler because the box must not start with 0, while the
            // grid path leaves that rule to GetAfterNumber.
            zero.Click += (sender, e) =>
            {
                if (keypadTarget == 1)
                {
                    // No leading zero is allowed; a zero on an empty box is ignored.
                    if (!string.IsNullOrEmpty(numberBox.Text))
                    {
                        numberBox.Text = numberBox.Text + "0";
                    }
                }
                else if (keypadTarget == 2)
                {
                    InputSanctionNumber("0");
                }
            };
            keyBoardPanel.Controls.Add(zero);
            var back = new Button()
            {
                Name = "_back",
                Text = "←",
                Size = new Size(80, 60),
                TextAlign = ContentAlignment.MiddleCenter,
                Margin = new Padding() { All = 10 },
                Font = new Font("宋体", 15),
            };
            // Back removes one digit from whichever target is active.
            back.Click += (sender, e) =>
            {
                if (keypadTarget == 1)
                {
                    if (!string.IsNullOrEmpty(numberBox.Text))
                    {
                        // Removes the last character; an empty box is left as it is.
                        numberBox.Text = numberBox.Text.Substring(0, numberBox.Text.Length - 1);
                    }
                }
                else if (keypadTarget == 2)
                {
                    InputSanctionNumber("←");
                }
            };
            keyBoardPanel.Controls.Add(back);
            var clear = new Button()
            {
                Name = "_clear",
                Text = "清空",
                Size = new Size(80, 60),
                TextAlign = ContentAlignment.MiddleCenter,
                Margin = new Padding() { All = 10 },
                Font = new Font("宋体", 15),
            };
            // Clear empties the box, or sets the current abnormality count to null.
            clear.Click += (sender, e) =>
            {
                if (keypadTarget == 1)
                {
                    numberBox.Text = string.Empty;
                }
                else if (keypadTarget == 2)
                {
                    InputSanctionNumber("清空");
                }
            };
            keyBoardPanel.Controls.Add(clear);
        }

        /// <summary>
        /// Tab1-右侧异常明细头数处理
        /// </summary>
        /// <param name="input"></param>
        private void InputSanctionNumber(string input)
        {
            // Exceptions thrown here and in the other handlers are the way the form reports a
            // missing selection or an input error.
            if (sanctionGrid.CurrentCell == null)
            {
                // CurrentCell is null when the grid has no rows or no cell has been touched.
                throw new Exception("请选择一项异常");
            }
            // The row object itself is edited, and it is the same instance held in sanctionList.
            var dmo = sanctionGrid.CurrentRow.DataBoundItem as SanctionSplit3Part;
            // The visible columns are Name1, Number1, Name2, Number2, Name3, Number3 (0 to 5).
            // Index 4 or 5 edits part 3, 2 or 3 edits part 2, and 0 or 1 edits part 1, so a tap on
            // either the name or the count of a slot edits that slot.
            var column = sanctionGrid.SelectedCells[0].ColumnIndex;
            if (column > 3)
            {
                // A zero sanction ID marks an empty slot in a row whose abnormality count is not a
                // multiple of three. Keypad input there is ignored.
                if (dmo.Sanction_ID3 == default(long))
                {
                    return;
                }
                // If the digits overflow an int, GetAfterNumber throws before the assignment, so
                // the count keeps its old value.
                dmo.Number3 = GetAfterNumber(dmo.Number3, input);
            }
            else if (column > 1)
            {
                if (dmo.Sanction_ID2 == default(long))
                {
                    return;
                }
                dmo.Number2 = GetAfterNumber(dmo.Number2, input);
            }
            else
            {
                if (dmo.Sanction_ID1 == default(long))
                {
                    return;
                }
                dmo.Number1 = GetAfterNumber(dmo.Number1, input);
            }
            // The bound object was changed in place, so repainting shows the new count without a
            // rebind.
            sanctionGrid.Refresh();
        }

        /// <summary>
        /// Applies one keypad key to a nullable count. A digit appends, "0" appends only to an
        /// existing value (no leading zero), "←" drops the last digit, and "清空" clears to null.
        /// Examples: 12 with "0" gives 120; 7 with "←" gives null; null with "5" gives 5. Once the
        /// digits exceed the int range, int.Parse throws.
        /// </summary>
        private int? GetAfterNumber(int? oldValue, string input)
        {
            // Command keys return at once. Any other text falls through to the digit append below.
            switch (input)
            {
                case "0":
                    if (oldValue.HasValue)
                    {
                        // Example: 12 becomes the text "120" and is parsed to 120. A null count
                        // stays null.
                        return int.Parse(oldValue + "0");
                    }
                    return null;
                case "←":
                    if (oldValue.HasValue)
                    {
                        string str = oldValue.ToString();
                        // A one-digit value leaves an empty string here, which is why the result
                        // becomes null and not 0.
                        str = str.Substring(0, str.Length - 1);
                        if (!string.IsNullOrEmpty(str))
                        {
                            return int.Parse(str);
                        }
                        return null;
                    }
                    return null;
                case "清空":
                    return null;
                default:
                    break;
            }
            // Appends the key to the current digits. Example: null with "3" gives "3", and 12 with
            // "3" gives "123".
            var digits = "";
            if (oldValue.HasValue)
            {
                digits = oldValue.ToString();
            }
            digits = digits + input;
            return int.Parse(digits);
        }

        /// <summary>
        /// tab1-添加急宰等级键位
        /// </summary>
        private void AddHogGradeBtn()
        {
            // One toggle button per grade. The button's Name carries the grade ID and its Tag
            // carries the (ID, name) tuple, which GetDataFromUI and Tab1AppToUI rely on.
            foreach (var item in hogGradeList)
            {
                var btn = new Button()
                {
                    Name = "_" + item.Item1,
                    Tag = item,
                    Text = item.Item2,
                    Size = new Size(80, 60),
                    TextAlign = ContentAlignment.MiddleCenter,
                    Margin = new Padding() { Left = 20, Top = 5 },
                    Font = new Font("宋体", 15),
                    BackColor = btnUnSelectBackColor,
                };
                // At most one grade is selected. Tapping the selected button again clears the
                // selection, and tapping another one moves it.
                btn.Click += (sender, e) =>
                {
                    if (currentBtn != null)
                    {
                        SetBtnUnCheck(currentBtn);
                    }
                    if (currentBtn != btn)
                    {
                        currentBtn = btn;
                        SetBtnChecked(currentBtn);
                    }
                    else
                    {
                        currentBtn = null;
                    }
                };
                // Kept in hogGradeBtn for lookup by Name, and added to the panel so it shows.
                hogGradeBtn.Add(btn);
                hogGradePanel.Controls.Add(btn);
            }
        }

        /// <summary>
        /// Tab1-加载圈舍键位
        /// </summary>
        private void AddHouseBtn()
        {
            // Each house group gets one tab page, and its buttons are split into pages of 48.
            // Example: 100 houses give 100/48 = 2 with a remainder of 4, so 3 pages.
            int perPageAdetails = 48;
            //房间键位，每页48项
            foreach (var item in houseList)
            {
                // housePanel is laid out right to left in the designer, while each button panel
                // below sets RightToLeft to No, so house buttons still flow left to right.
                var basetabPage = new TabPage(item.Part);
                basetabPage.Name = string.Format("house_{0}", item.Part);
                // A group with no houses gets 0 pages, which leaves its tab page empty.
                int pageCount = item.Details.Count / perPageAdetails;
                if (item.Details.Count % perPageAdetails != 0)
                {
                    pageCount++;
                }
                // One page bar is shared by all pages of this group. It stays null for a group
                // with a single page.
                FlowLayoutPanel pageBtnPanel = null;
                for (int i = 0; i < pageCount; i++)
                {
                    //添加房间键位容器
                    var flow = new FlowLayoutPanel() { RightToLeft = RightToLeft.No, Name = string.Format("houseFlow_{0}", item.Part), BorderStyle = BorderStyle.FixedSingle };
                    // A page bar is built only when there is more than one page. Every page except
                    // the first starts hidden, and each page button's Tag holds the panel it
                    // shows.
                    if (pageCount > 1)
                    {
                        if (i == 0)
                        {
                            //第一个容器
                            pageBtnPanel = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 65, RightToLeft = RightToLeft.No, BorderStyle = BorderStyle.FixedSingle };
                            pageBtnPanel.Location = new Point(3, 427);
                        }
                        else
                        {
                            flow.Visible = false;
                        }
                        // Page buttons are numbered from 1, and the Tag links each one to its own
                        // panel.
                        var btn = new Button() { Text = (i + 1).ToString(), Tag = flow, Size = new Size(75, 55) };
                        btn.TextAlign = ContentAlignment.MiddleCenter;
                        btn.Margin = new Padding() { All = 5 };
                        btn.Font = new Font("宋体", 15);
                        pageBtnPanel.Controls.Add(btn);
                        // The lambda captures this group's page bar and button, so a tap only
                        // switches pages within the same group.
                        btn.Click += (sender, e) =>
                        {
                            var mflow = btn.Tag as FlowLayoutPanel;
                            // Shows only the panel tied to the tapped page button and hides all
                            // the others of this group.
                            foreach (Button pageBtn in pageBtnPanel.Controls)
                            {
                                var tflow = pageBtn.Tag as FlowLayoutPanel;
                                tflow.Visible = mflow == tflow;
                            }
                        };
                        // Multi-page panels get a fixed size, which leaves room for the page bar
                        // docked at the bottom.
                        flow.Width = 709;
                        flow.Height = 422;
                    }
                    else
                    {
                        // A single page fills the whole tab page.
                        flow.Dock = DockStyle.Fill;
                    }
                    basetabPage.Controls.Add(flow);
                    // Adding the same page bar again on each pass is harmless, because re-adding
                    // an existing child does not duplicate it.
                    if (pageBtnPanel != null)
                    {
                        basetabPage.Controls.Add(pageBtnPanel);
                    }

                    // The index of the first house on this page. Example: page i = 1 starts at
                    // house 48.
                    var start = i * perPageAdetails;
                    // At most 48 buttons per page. The break below ends a shorter last page early.
                    for (int j = 0; j < perPageAdetails; j++)
                    {
                        var margin = new Padding() { All = 5 };
                        // A wider right gap after the 4th button of each row of 8 splits every row
                        // into two blocks of four. Index+1 values 4, 12, 20… get it, while 8, 16…
                        // do not.
                        if ((start + 1) % 8 != 0 && (start + 1) % 4 == 0)
                        {
                            margin = new Padding(5, 5, 15, 5);
                        }
                        // start advances with j, so it indexes the current house, not the first
                        // house of the page.
                        System.Tuple<string, string> hd = item.Details[start];
                        // Like the grade buttons, the house button's Name holds the house ID and
                        // its Tag holds the (ID, name) tuple used when submitting and when loading
                        // a bill.
                        var btn = new Button() { Name = "_" + hd.Item1, Tag = hd, Text = hd.Item2, Size = new Size(77, 60), TextAlign = ContentAlignment.MiddleCenter, Margin = margin, Font = new Font("宋体", 12), BackColor = btnUnSelectBackColor };
                        btn.Click += (sender, e) =>
                        {
                            // Houses are multi-select: each tap toggles the button in
                            // houseSelectedBtn.
                            if (houseSelectedBtn.Contains(btn))
                            {
                                btn.BackColor = btnUnSelectBackColor;
                                btn.ForeColor = btnUnSelectForeColor;
                                houseSelectedBtn.Remove(btn);
                            }
                            else
                            {
                                btn.BackColor = btnSelectBackColor;
                                btn.ForeColor = btnSelectForeColor;
                                houseSelectedBtn.Add(btn);
                            }
                        };
                        // Each button goes into the global list for lookup and into this page's
                        // panel for display.
                        houseBtn.Add(btn);
                        flow.Controls.Add(btn);
                        // Moves on to the next house before the end-of-list check below.
                        start++;
                        // Stops on the last house so a partial final page does not index past the
                        // list.
                        if (start == item.Details.Count)
                        {
                            break;
                        }
                    }
                }
                // The group's tab page is added only after all its pages and the page bar are in
                // it.
                housePanel.TabPages.Add(basetabPage);
            }
            // Opens on the last added group tab.
            if (housePanel.TabPages.Count != 0)
            {
                housePanel.SelectedIndex = housePanel.TabPages.Count - 1;
            }
        }

        /// <summary>
        /// The designer wires all three close buttons to this handler. Closing raises FormClosing,
        /// which aborts any running refresh threads.
        /// </summary>
        private void closeBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Tab1-提交
        /// </summary>
        private void commitBtn_Click(object sender, EventArgs e)
        {
            // Any validation failure throws here, before anything is sent to the server.
            GetDataFromUI();

            // The bool result is kept for the message shown at the end.
            var result = HouseAndSanctionRpc.UpdateInsertHouseAndSanction(Dmo);
            // Cleared so the next submit starts from a fresh load of the selected bill.
            Dmo = null;

            // The bill list and total are re-read right away instead of waiting for the sync
            // thread, which may be off.
            weightBills = HouseAndSanctionRpc.GetHouseAndSanctionList(testTimeInput.Date.Value);
            BindWeightBillGrid();
            // The housed-head total changes after a submit, so it is read again with the list.
            BindNumberLabel();
            //提交成功后清空
            ResetTab1Controls();
            // A true result means the bill appears more than once in the slaughter order, so the
            // user is warned.
            if (result)
            {
                UMessageBox.Show(string.Format("提交完毕！{0} 磅单出现多次排宰", Environment.NewLine), "注意");
            }
            else
            {
                UMessageBox.Show("提交成功！");
            }
        }

        /// <summary>
        /// An aborted Thread cannot be started again, so each start creates a new one.
        /// </summary>
        private void syncBtn_Click(object sender, EventArgs e)
        {
            // The same button starts the 5-second refresh and stops it, and its colour shows the
            // state.
            if (syncThread == null || !syncThread.IsAlive)
            {
                syncThread = new Thread(SyncTask);
                syncThread.Start();
                // Green marks a running refresh. The else branch restores the system colours.
                syncBtn.BackColor = Color.FromArgb(15, 215, 107);
                syncBtn.ForeColor = Color.White;
            }
            else
            {
                // Abort ends the loop. The button colour goes back to idle right away.
                syncThread.Abort();
                syncBtn.BackColor = Color.FromKnownColor(KnownColor.Control);
                syncBtn.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
            }
        }

        /// <summary>
        /// 绑定已收头数
        /// </summary>
        private void BindNumberLabel()
        {
            // The server total for the selected date, shown as a plain number.
            var number = HouseAndSanctionRpc.GetDetailTotalNumber(testTimeInput.Date.Value);
            inHouseNumberLabel.Text = string.Format("{0}", number);
        }

        /// <summary>
        /// Tab1-从界面取数
        /// </summary>
        private void GetDataFromUI()
        {
            // Dmo is normally already loaded by Tab1AppToUI. In that case it is reused with its
            // detail lists emptied, so all server fields other than those rebuilt below are kept.
            if (Dmo == null)
            {
                // Without a loaded Dmo and without a selection there is nothing to attach the data
                // to.
                if (lastFirstSelect == null)
                {
                    throw new Exception("请选择需要处理的记录");
                }
                Dmo = new HouseAndSanctionEdit();
                // A new edit object carries only the bill ID. The remaining fields are set below.
                Dmo.ID = lastFirstSelect.ID;
            }
            else
            {
                // Details are rebuilt from the current controls, so earlier entries are dropped
                // and not duplicated.
                Dmo.HouseDetails.Clear();
                Dmo.SanctionDetails.Clear();
            }
            // The checks run in order: head count, grade, then at least one house.
            if (string.IsNullOrEmpty(numberBox.Text))
            {
                throw new Exception("数量不能为空");
            }
            if (currentBtn == null)
            {
                throw new Exception("请选等级");
            }
            if (houseSelectedBtn.Count == 0)
            {
                throw new Exception("请选择圈舍");
            }
            // The detail is added before its index is computed, so Max includes it and the
            // numbering continues from the highest index in the list.
            foreach (var item in houseSelectedBtn)
            {
                // The Tag set in AddHouseBtn gives the house ID text and name.
                var house = item.Tag as System.Tuple<string, string>;
                // The house ID text is parsed to long. Non-numeric text would throw here.
                var detail = new WeightBill_HouseDetail() { WeightBill_ID = Dmo.ID, LiveColonyHouse_ID = long.Parse(house.Item1), LiveColonyHouse_Name = house.Item2 };
                Dmo.HouseDetails.Add(detail);
                detail.Index = Dmo.HouseDetails.Max(x => x.Index) + 1;
            }
            var tuple = currentBtn.Tag as System.Tuple<string, string>;
            // The grade ID text from the button Tag is parsed the same way.
            Dmo.HogGrade_ID = long.Parse(tuple.Item1);
            Dmo.HogGrade_Name = tuple.Item2;
            // The box only ever receives keypad digits, but a value past the int range still makes
            // int.Parse throw.
            Dmo.Number = int.Parse(numberBox.Text);
            // Each grid row carries up to three abnormalities. Only slots with a non-zero count
            // become sanction details; null counts as 0.
            foreach (DataGridViewRow item in sanctionGrid.Rows)
            {
                // Every grid row is read, including rows with all counts null, which add nothing.
                var split = item.DataBoundItem as SanctionSplit3Part;
                if (split.Number1.GetValueOrDefault() != 0)
                {
                    // The detail is added first, so Max below sees it and continues the numbering.
                    var detail = new WeightBill_SanctionDetail();
                    Dmo.SanctionDetails.Add(detail);
                    detail.WeightBill_ID = Dmo.ID;
                    detail.Index = Dmo.SanctionDetails.Max(x => x.Index) + 1;
                    detail.Sanction_ID = split.Sanction_ID1;
                    detail.AbnormalItem_ID = split.AbnormalItem_ID1;
                    detail.AbnormalItem_Name = split.AbnormalItem_Name1;
                    detail.Number = split.Number1;
                }
                // Slots 2 and 3 repeat slot 1 with their own fields. Details follow row order,
                // then slot order within a row.
                if (split.Number2.GetValueOrDefault() != 0)
                {
                    var detail = new WeightBill_SanctionDetail();
                    Dmo.SanctionDetails.Add(detail);
                    detail.WeightBill_ID = Dmo.ID;
                    detail.Index = Dmo.SanctionDetails.Max(x => x.Index) + 1;
                    detail.Sanction_ID = split.Sanction_ID2;
                    detail.AbnormalItem_ID = split.AbnormalItem_ID2;
                    detail.AbnormalItem_Name = split.AbnormalItem_Name2;
                    detail.Number = split.Number2;
                }
                if (split.Number3.GetValueOrDefault() != 0)
                {
                    var detail = new WeightBill_SanctionDetail();
                    Dmo.SanctionDetails.Add(detail);
                    detail.WeightBill_ID = Dmo.ID;
                    detail.Index = Dmo.SanctionDetails.Max(x => x.Index) + 1;
                    detail.Sanction_ID = split.Sanction_ID3;
                    detail.AbnormalItem_ID = split.AbnormalItem_ID3;
                    detail.AbnormalItem_Name = split.AbnormalItem_Name3;
                    detail.Number = split.Number3;
                }
            }
        }

        /// <summary>
        /// Returns the first tab to an empty entry state: no houses, no grade, blank count, all
        /// abnormality counts null, the abnormality tab shown and keypad input to the count box.
        /// </summary>
        private void ResetTab1Controls()
        {
            // Each selected house button goes back to the unselected colours.
            foreach (var item in houseSelectedBtn)
            {
                SetBtnUnCheck(item);
            }
            // Cleared after the loop, because the list cannot change while it is being enumerated.
            houseSelectedBtn.Clear();
            if (currentBtn != null)
            {
                SetBtnUnCheck(currentBtn);
                currentBtn = null;
            }
            numberBox.Text = string.Empty;
            foreach (var item in sanctionList)
            {
                // All three slots of every row are nulled, so no count carries over to the next
                // bill.
                item.Number1 = item.Number2 = item.Number3 = null;
            }
            sanctionGrid.Refresh();
            // Index 0 of uTabControl2 is the abnormality tab page.
            uTabControl2.SelectedIndex = 0;
            keypadTarget = 1;
        }

        private void weightBillGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the column header gives RowIndex -1 and does nothing.
            if (e.RowIndex < 0)
            {
                return;
            }
            // Restores the normal colour of the previous selection before the new row is marked.
            if (lastFirstSelect != null)
            {
                foreach (DataGridViewRow item in weightBillGrid.Rows)
                {
                    if (lastFirstSelect.ID == (long)item.Cells["W_ID"].Value)
                    {
                        // A housed bill goes back to yellow-green, and any other bill to the
                        // grid's normal back colour.
                        item.DefaultCellStyle.BackColor = lastFirstSelect.AlreadyHouse ? Color.YellowGreen : weightBillGrid.RowsDefaultCellStyle.BackColor;
                        break;
                    }
                }
            }
            // The clicked row's object becomes the selection that Tab1AppToUI loads.
            lastFirstSelect = weightBillGrid.CurrentRow.DataBoundItem as HouseAndSanctionList;
            // SelectionBackColor is set because the row is selected right now. The next rebind
            // paints BackColor instead.
            weightBillGrid.CurrentRow.DefaultCellStyle.SelectionBackColor = lastFirstSelect.AlreadyHouse ? Color.Yellow : weightBillGrid.RowsDefaultCellStyle.SelectionBackColor;
            weightBillGrid.Refresh();

            // The reset must come first. Tab1AppToUI only adds selections and would otherwise
            // merge them with those of the previous bill.
            ResetTab1Controls();
            Tab1AppToUI();
        }

        /// <summary>
        /// Tab1-从Dmo向界面赋值
        /// </summary>
        private void Tab1AppToUI()
        {
            // Each selection reloads the bill's full detail from the server.
            Dmo = HouseAndSanctionRpc.GetHouseAndSanctionDetail(lastFirstSelect.ID);
            // A bill housed already shows its saved head count.
            numberBox.Text = Dmo.HouseDetails.Any() ? Dmo.Number + "" : string.Empty;
            // A bill with no saved grade leaves all grade buttons unselected.
            if (Dmo.HogGrade_ID.HasValue)
            {
                // Grades and houses are found by the ID encoded in the button Name. IDs with no
                // matching button are skipped silently.
                var hogGrade = hogGradeBtn.FirstOrDefault(x => x.Name == "_" + Dmo.HogGrade_ID);
                if (hogGrade != null)
                {
                    currentBtn = hogGrade;
                    SetBtnChecked(currentBtn);
                }
            }
            foreach (var item in Dmo.HouseDetails)
            {
                // Each saved house is matched to a button by the ID in its Name. Houses without a
                // button are skipped.
                var house = houseBtn.FirstOrDefault(x => x.Name == "_" + item.LiveColonyHouse_ID);
                if (house != null)
                {
                    SetBtnChecked(house);
                    // Added to houseSelectedBtn, so a submit without changes sends the same houses
                    // again.
                    houseSelectedBtn.Add(house);
                }
            }
            foreach (var item in Dmo.SanctionDetails)
            {
                // Each saved abnormality is matched against slot 1, then slot 2, then slot 3 of
                // the grid rows. Abnormalities not present in the grid are not shown.
                var existS = sanctionList.FirstOrDefault(x => x.AbnormalItem_ID1 == item.AbnormalItem_ID);
                if (existS != null)
                {
                    // continue stops at the first slot that matches, so one abnormality fills at
                    // most one slot.
                    existS.Number1 = item.Number;
                    continue;
                }

                var existS2 = sanctionList.FirstOrDefault(x => x.AbnormalItem_ID2 == item.AbnormalItem_ID);
                if (existS2 != null)
                {
                    existS2.Number2 = item.Number;
                    continue;
                }

                var existS3 = sanctionList.FirstOrDefault(x => x.AbnormalItem_ID3 == item.AbnormalItem_ID);
                if (existS3 != null)
                {
                    existS3.Number3 = item.Number;
                }
            }
            // Rebinds the same list so the grid shows the counts just copied in.
            sanctionGrid.DataSource = sanctionList;
            sanctionGrid.Refresh();
        }

        /// <summary>
        /// Shared by the grade and house buttons. Only the colours change, never the selection
        /// lists.
        /// </summary>
        private void SetBtnChecked(Button btn)
        {
            btn.BackColor = btnSelectBackColor;
            btn.ForeColor = btnSelectForeColor;
        }

        /// <summary>
        /// The reverse of SetBtnChecked, used by the grade toggle and by ResetTab1Controls.
        /// </summary>
        private void SetBtnUnCheck(Button btn)
        {
            btn.BackColor = btnUnSelectBackColor;
            btn.ForeColor = btnUnSelectForeColor;
        }

        /// <summary>
        /// Kept so the next InitScrollBar can remove this handler before adding a new one.
        /// </summary>
        private ScrollEventHandler firstScroll;

        /// <summary>
        /// Sizes the external bar in pixels. Example: 20 rows, 10 visible, row height 40 gives
        /// Maximum (20-10+30)*40 = 1600 and a page step of 1200. A scroll value of 400 maps to row
        /// 400/40 = 10.
        /// </summary>
        private void InitScrollBar()
        {
            vScrollBar1.Maximum = (weightBillGrid.RowCount - weightBillGrid.DisplayedRowCount(false) + 30) * weightBillGrid.RowTemplate.Height;
            vScrollBar1.Minimum = 0;
            // One arrow step moves one row height, 40 pixels with the designer's row template.
            vScrollBar1.SmallChange = weightBillGrid.RowTemplate.Height;
            vScrollBar1.LargeChange = weightBillGrid.RowTemplate.Height * 30;

            // Kept, so that each rebind puts this handler in place of the last one.
            vScrollBar1.Scroll -= firstScroll;
            vScrollBar1.Scroll += firstScroll = (sender, e) =>
                {
                    // Integer division snaps the pixel value to a whole row. Example: 130 / 40
                    // gives row 3.
                    firstRoll = e.NewValue / weightBillGrid.RowTemplate.Height;
                    weightBillGrid.FirstDisplayedScrollingRowIndex = firstRoll;
                };
        }

        #endregion

        #region Tab页2

        /// <summary>
        /// Disposes the designer's components container when the form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the three top-level tabs, their grids and buttons. The column Names set here,
        /// such as W_ID, P_Show and O_ID, are the keys the code reads cells by.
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            this.uTabControl1 = new QUASALIA.WinFormControl.UTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.uTabControl2 = new QUASALIA.WinFormControl.UTabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.sanctionGrid = new QUASALIA.WinFormControl.UDataGridView();
            this.S_AbnormalItem_Name1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.S_Number1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.S_AbnormalItem_Name2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.S_Number2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.S_AbnormalItem_Name3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.S_Number3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.S_Sanction_ID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.S_AbnormalItem_ID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.S_Sanction_ID2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.S_AbnormalItem_ID2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.S_Sanction_ID3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.S_AbnormalItem_ID3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.housePanel = new System.Windows.Forms.TabControl();
            this.inHouseNumberLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.hogGradePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.closeBtn = new System.Windows.Forms.Button();
            this.commitBtn = new System.Windows.Forms.Button();
            this.numberBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.keyBoardPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.weightBillGrid = new QUASALIA.WinFormControl.UDataGridView();
            this.W_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.W_AlreadyHouse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.W_B3ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.W_Employee_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.W_Supplier_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.W_Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.W_HouseNames = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.syncBtn = new System.Windows.Forms.Button();
            this.testTimeInput = new QUASALIA.WinFormControl.UDatePicker();
            this.label20 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.butcherSearch = new System.Windows.Forms.Button();
            this.butcherDateInput = new QUASALIA.WinFormControl.UDatePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.vScrollBar3 = new System.Windows.Forms.VScrollBar();
            this.vScrollBar2 = new System.Windows.Forms.VScrollBar();
            this.panel3 = new System.Windows.Forms.Panel();
            this.showHidden = new System.Windows.Forms.RadioButton();
            this.showAvailable = new System.Windows.Forms.RadioButton();
            this.showAll = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tab2KeyPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.closeBtn2 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.preOrderGrid = new QUASALIA.WinFormControl.UDataGridView();
            this.P_WeightBill_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_Show = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_B3ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_Supplier_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_HouseNames = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_AlreadyNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_LastNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_WeighTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_OKBtn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.P_Hidden = new System.Windows.Forms.DataGridViewButtonColumn();
            this.orderGrid = new QUASALIA.WinFormControl.UDataGridView();
            this.O_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.O_IsHurryButcher = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.O_WeightBill_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.O_SecondarySplit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.O_Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.O_Order = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.O_B3WeighBill_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.O_Supplier_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.O_LiveColonyHouse_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.O_PlanNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.O_OKBtn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tab2SyncBtn = new System.Windows.Forms.Button();
            this.tab2DateSelect = new QUASALIA.WinFormControl.UDatePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tb3CloseBtn = new System.Windows.Forms.Button();
            this.vScrollBar4 = new System.Windows.Forms.VScrollBar();
            this.tab3SearchBtn = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tab3KeyPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.orderGrid3 = new QUASALIA.WinFormControl.UDataGridView();
            this.H_WeightBill_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H_B3WeighBill_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H_Supplier_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H_LiveColonyHouse_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H_WeightNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.H_HurryNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.H_View = new System.Windows.Forms.DataGridViewButtonColumn();
            this.uTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.uTabControl2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sanctionGrid)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.weightBillGrid)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.preOrderGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderGrid)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.orderGrid3)).BeginInit();
            this.SuspendLayout();
            // 
            // uTabControl1
            // 
            this.uTabControl1.Controls.Add(this.tabPage1);
            this.uTabControl1.Controls.Add(this.tabPage2);
            this.uTabControl1.Controls.Add(this.tabPage5);
            this.uTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTabControl1.FromRightFlow = false;
            this.uTabControl1.ItemSize = new System.Drawing.Size(150, 50);
            this.uTabControl1.Location = new System.Drawing.Point(0, 0);
            this.uTabControl1.Name = "uTabControl1";
            this.uTabControl1.SelectedIndex = 0;
            this.uTabControl1.Size = new System.Drawing.Size(1362, 818);
            this.uTabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.uTabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.vScrollBar1);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.inHouseNumberLabel);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.hogGradePanel);
            this.tabPage1.Controls.Add(this.closeBtn);
            this.tabPage1.Controls.Add(this.commitBtn);
            this.tabPage1.Controls.Add(this.numberBox);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.keyBoardPanel);
            this.tabPage1.Controls.Add(this.weightBillGrid);
            this.tabPage1.Controls.Add(this.syncBtn);
            this.tabPage1.Controls.Add(this.testTimeInput);
            this.tabPage1.Controls.Add(this.label20);
            this.tabPage1.Location = new System.Drawing.Point(4, 54);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1354, 760);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "验质分圈";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Location = new System.Drawing.Point(458, 77);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(40, 403);
            this.vScrollBar1.TabIndex = 50;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.uTabControl2);
            this.panel1.Location = new System.Drawing.Point(615, 161);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(733, 596);
            this.panel1.TabIndex = 44;
            // 
            // uTabControl2
            // 
            this.uTabControl2.Controls.Add(this.tabPage3);
            this.uTabControl2.Controls.Add(this.tabPage4);
            this.uTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTabControl2.FromRightFlow = false;
            this.uTabControl2.ItemSize = new System.Drawing.Size(140, 40);
            this.uTabControl2.Location = new System.Drawing.Point(0, 0);
            this.uTabControl2.Name = "uTabControl2";
            this.uTabControl2.SelectedIndex = 0;
            this.uTabControl2.Size = new System.Drawing.Size(731, 594);
            this.uTabControl2.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.uTabControl2.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.sanctionGrid);
            this.tabPage3.Location = new System.Drawing.Point(4, 44);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(723, 546);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "验质";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // sanctionGrid
            // 
            this.sanctionGrid.AllowUserToAddRows = false;
            this.sanctionGrid.AllowUserToDeleteRows = false;
            this.sanctionGrid.AllowUserToResizeColumns = false;
            this.sanctionGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.sanctionGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.sanctionGrid.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.sanctionGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.sanctionGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sanctionGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.S_AbnormalItem_Name1,
            this.S_Number1,
            this.S_AbnormalItem_Name2,
            this.S_Number2,
            this.S_AbnormalItem_Name3,
            this.S_Number3,
            this.S_Sanction_ID1,
            this.S_AbnormalItem_ID1,
            this.S_Sanction_ID2,
            this.S_AbnormalItem_ID2,
            this.S_Sanction_ID3,
            this.S_AbnormalItem_ID3});
            this.sanctionGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sanctionGrid.Location = new System.Drawing.Point(3, 3);
            this.sanctionGrid.MultiSelect = false;
            this.sanctionGrid.Name = "sanctionGrid";
            this.sanctionGrid.ReadOnly = true;
            this.sanctionGrid.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(66, 163, 218);
            this.sanctionGrid.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.sanctionGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sanctionGrid.RowTemplate.Height = 50;
            this.sanctionGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.sanctionGrid.Size = new System.Drawing.Size(717, 540);
            this.sanctionGrid.TabIndex = 43;
            // 
            // S_AbnormalItem_Name1
            // 
            this.S_AbnormalItem_Name1.DataPropertyName = "AbnormalItem_Name1";
            this.S_AbnormalItem_Name1.HeaderText = "异常项";
            this.S_AbnormalItem_Name1.Name = "S_AbnormalItem_Name1";
            this.S_AbnormalItem_Name1.ReadOnly = true;
            // 
            // S_Number1
            // 
            this.S_Number1.DataPropertyName = "Number1";
            this.S_Number1.HeaderText = "头数";
            this.S_Number1.Name = "S_Number1";
            this.S_Number1.ReadOnly = true;
            this.S_Number1.Width = 135;
            // 
            // S_AbnormalItem_Name2
            // 
            this.S_AbnormalItem_Name2.DataPropertyName = "AbnormalItem_Name2";
            this.S_AbnormalItem_Name2.HeaderText = "异常项";
            this.S_AbnormalItem_Name2.Name = "S_AbnormalItem_Name2";
            this.S_AbnormalItem_Name2.ReadOnly = true;
            // 
            // S_Number2
            // 
            this.S_Number2.DataPropertyName = "Number2";
            this.S_Number2.HeaderText = "头数";
            this.S_Number2.Name = "S_Number2";
            this.S_Number2.ReadOnly = true;
            this.S_Number2.Width = 135;
            // 
            // S_AbnormalItem_Name3
            // 
            this.S_AbnormalItem_Name3.DataPropertyName = "AbnormalItem_Name3";
            this.S_AbnormalItem_Name3.HeaderText = "异常项";
            this.S_AbnormalItem_Name3.Name = "S_AbnormalItem_Name3";
            this.S_AbnormalItem_Name3.ReadOnly = true;
            // 
            // S_Number3
            // 
            this.S_Number3.DataPropertyName = "Number3";
            this.S_Number3.HeaderText = "头数";
            this.S_Number3.Name = "S_Number3";
            this.S_Number3.ReadOnly = true;
            this.S_Number3.Width = 135;
            // 
            // S_Sanction_ID1
            // 
            this.S_Sanction_ID1.DataPropertyName = "Sanction_ID1";
            this.S_Sanction_ID1.HeaderText = "Sanction_ID1";
            this.S_Sanction_ID1.Name = "S_Sanction_ID1";
            this.S_Sanction_ID1.ReadOnly = true;
            this.S_Sanction_ID1.Visible = false;
            // 
            // S_AbnormalItem_ID1
            // 
            this.S_AbnormalItem_ID1.DataPropertyName = "AbnormalItem_ID1";
            this.S_AbnormalItem_ID1.HeaderText = "AbnormalItem_ID1";
            this.S_AbnormalItem_ID1.Name = "S_AbnormalItem_ID1";
            this.S_AbnormalItem_ID1.ReadOnly = true;
            this.S_AbnormalItem_ID1.Visible = false;
            // 
            // S_Sanction_ID2
            // 
            this.S_Sanction_ID2.DataPropertyName = "Sanction_ID2";
            this.S_Sanction_ID2.HeaderText = "Sanction_ID2";
            this.S_Sanction_ID2.Name = "S_Sanction_ID2";
            this.S_Sanction_ID2.ReadOnly = true;
            this.S_Sanction_ID2.Visible = false;
            // 
            // S_AbnormalItem_ID2
            // 
            this.S_AbnormalItem_ID2.DataPropertyName = "AbnormalItem_ID2";
            this.S_AbnormalItem_ID2.HeaderText = "AbnormalItem_ID2";
            this.S_AbnormalItem_ID2.Name = "S_AbnormalItem_ID2";
            this.S_AbnormalItem_ID2.ReadOnly = true;
            this.S_AbnormalItem_ID2.Visible = false;
            // 
            // S_Sanction_ID3
            // 
            this.S_Sanction_ID3.DataPropertyName = "Sanction_ID3";
            this.S_Sanction_ID3.HeaderText = "Sanction_ID3";
            this.S_Sanction_ID3.Name = "S_Sanction_ID3";
            this.S_Sanction_ID3.ReadOnly = true;
            this.S_Sanction_ID3.Visible = false;
            // 
            // S_AbnormalItem_ID3
            // 
            this.S_AbnormalItem_ID3.DataPropertyName = "AbnormalItem_ID3";
            this.S_AbnormalItem_ID3.HeaderText = "AbnormalItem_ID3";
            this.S_AbnormalItem_ID3.Name = "S_AbnormalItem_ID3";
            this.S_AbnormalItem_ID3.ReadOnly = true;
            this.S_AbnormalItem_ID3.Visible = false;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.housePanel);
            this.tabPage4.Location = new System.Drawing.Point(4, 44);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(723, 546);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "圈舍";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // housePanel
            // 
            this.housePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.housePanel.Font = new System.Drawing.Font("宋体", 15F);
            this.housePanel.ItemSize = new System.Drawing.Size(96, 40);
            this.housePanel.Location = new System.Drawing.Point(3, 3);
            this.housePanel.Name = "housePanel";
            this.housePanel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.housePanel.RightToLeftLayout = true;
            this.housePanel.SelectedIndex = 0;
            this.housePanel.Size = new System.Drawing.Size(717, 540);
            this.housePanel.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.housePanel.TabIndex = 0;
            // 
            // inHouseNumberLabel
            // 
            this.inHouseNumberLabel.AutoSize = true;
            this.inHouseNumberLabel.Font = new System.Drawing.Font("宋体", 15F);
            this.inHouseNumberLabel.ForeColor = System.Drawing.Color.Red;
            this.inHouseNumberLabel.Location = new System.Drawing.Point(939, 24);
            this.inHouseNumberLabel.Name = "inHouseNumberLabel";
            this.inHouseNumberLabel.Size = new System.Drawing.Size(19, 20);
            this.inHouseNumberLabel.TabIndex = 42;
            this.inHouseNumberLabel.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 15F);
            this.label2.Location = new System.Drawing.Point(824, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 20);
            this.label2.TabIndex = 41;
            this.label2.Text = "已收头数：";
            // 
            // hogGradePanel
            // 
            this.hogGradePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.hogGradePanel.Location = new System.Drawing.Point(615, 77);
            this.hogGradePanel.Name = "hogGradePanel";
            this.hogGradePanel.Size = new System.Drawing.Size(733, 73);
            this.hogGradePanel.TabIndex = 37;
            // 
            // closeBtn
            // 
            this.closeBtn.Font = new System.Drawing.Font("宋体", 15F);
            this.closeBtn.Location = new System.Drawing.Point(1254, 9);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(94, 56);
            this.closeBtn.TabIndex = 40;
            this.closeBtn.Text = "关闭";
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // commitBtn
            // 
            this.commitBtn.Font = new System.Drawing.Font("宋体", 15F);
            this.commitBtn.Location = new System.Drawing.Point(1137, 9);
            this.commitBtn.Name = "commitBtn";
            this.commitBtn.Size = new System.Drawing.Size(94, 56);
            this.commitBtn.TabIndex = 40;
            this.commitBtn.Text = "提交";
            this.commitBtn.UseVisualStyleBackColor = true;
            this.commitBtn.Click += new System.EventHandler(this.commitBtn_Click);
            // 
            // numberBox
            // 
            this.numberBox.Font = new System.Drawing.Font("宋体", 15F);
            this.numberBox.Location = new System.Drawing.Point(686, 21);
            this.numberBox.Name = "numberBox";
            this.numberBox.Size = new System.Drawing.Size(108, 30);
            this.numberBox.TabIndex = 39;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 15F);
            this.label1.Location = new System.Drawing.Point(611, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 20);
            this.label1.TabIndex = 38;
            this.label1.Text = "头数：";
            // 
            // keyBoardPanel
            // 
            this.keyBoardPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.keyBoardPanel.Location = new System.Drawing.Point(25, 515);
            this.keyBoardPanel.Name = "keyBoardPanel";
            this.keyBoardPanel.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.keyBoardPanel.Size = new System.Drawing.Size(452, 241);
            this.keyBoardPanel.TabIndex = 37;
            // 
            // weightBillGrid
            // 
            this.weightBillGrid.AllowUserToAddRows = false;
            this.weightBillGrid.AllowUserToDeleteRows = false;
            this.weightBillGrid.AllowUserToResizeColumns = false;
            this.weightBillGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.weightBillGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.weightBillGrid.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 12F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.weightBillGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.weightBillGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.weightBillGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.W_ID,
            this.W_AlreadyHouse,
            this.W_B3ID,
            this.W_Employee_Name,
            this.W_Supplier_Name,
            this.W_Number,
            this.W_HouseNames});
            this.weightBillGrid.Location = new System.Drawing.Point(25, 77);
            this.weightBillGrid.MultiSelect = false;
            this.weightBillGrid.Name = "weightBillGrid";
            this.weightBillGrid.ReadOnly = true;
            this.weightBillGrid.RowHeadersVisible = false;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(66, 163, 218);
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            this.weightBillGrid.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.weightBillGrid.RowTemplate.Height = 40;
            this.weightBillGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.weightBillGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.weightBillGrid.Size = new System.Drawing.Size(433, 403);
            this.weightBillGrid.TabIndex = 34;
            this.weightBillGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.weightBillGrid_CellClick);
            // 
            // W_ID
            // 
            this.W_ID.DataPropertyName = "ID";
            this.W_ID.HeaderText = "ID";
            this.W_ID.Name = "W_ID";
            this.W_ID.ReadOnly = true;
            this.W_ID.Visible = false;
            // 
            // W_AlreadyHouse
            // 
            this.W_AlreadyHouse.DataPropertyName = "AlreadyHouse";
            this.W_AlreadyHouse.HeaderText = "AlreadyHouse";
            this.W_AlreadyHouse.Name = "W_AlreadyHouse";
            this.W_AlreadyHouse.ReadOnly = true;
            this.W_AlreadyHouse.Visible = false;
            // 
            // W_B3ID
            // 
            this.W_B3ID.DataPropertyName = "B3ID";
            this.W_B3ID.HeaderText = "磅单号";
            this.W_B3ID.Name = "W_B3ID";
            this.W_B3ID.ReadOnly = true;
            this.W_B3ID.Width = 80;
            // 
            // W_Employee_Name
            // 
            this.W_Employee_Name.DataPropertyName = "Employee_Name";
            this.W_Employee_Name.HeaderText = "业务员";
            this.W_Employee_Name.Name = "W_Employee_Name";
            this.W_Employee_Name.ReadOnly = true;
            this.W_Employee_Name.Width = 80;
            // 
            // W_Supplier_Name
            // 
            this.W_Supplier_Name.DataPropertyName = "Supplier_Name";
            this.W_Supplier_Name.HeaderText = "供应商";
            this.W_Supplier_Name.Name = "W_Supplier_Name";
            this.W_Supplier_Name.ReadOnly = true;
            // 
            // W_Number
            // 
            this.W_Number.DataPropertyName = "Number";
            this.W_Number.HeaderText = "头数";
            this.W_Number.Name = "W_Number";
            this.W_Number.ReadOnly = true;
            this.W_Number.Width = 65;
            // 
            // W_HouseNames
            // 
            this.W_HouseNames.DataPropertyName = "HouseNames";
            this.W_HouseNames.HeaderText = "圈舍";
            this.W_HouseNames.Name = "W_HouseNames";
            this.W_HouseNames.ReadOnly = true;
            this.W_HouseNames.Width = 105;
            // 
            // syncBtn
            // 
            this.syncBtn.Font = new System.Drawing.Font("宋体", 15F);
            this.syncBtn.Location = new System.Drawing.Point(277, 6);
            this.syncBtn.Name = "syncBtn";
            this.syncBtn.Size = new System.Drawing.Size(94, 56);
            this.syncBtn.TabIndex = 33;
            this.syncBtn.Text = "同步";
            this.syncBtn.UseVisualStyleBackColor = true;
            this.syncBtn.Click += new System.EventHandler(this.syncBtn_Click);
            // 
            // testTimeInput
            // 
            this.testTimeInput.BackColor = System.Drawing.Color.White;
            this.testTimeInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.testTimeInput.Date = new System.DateTime(2017, 9, 8, 0, 0, 0, 0);
            this.testTimeInput.Font = new System.Drawing.Font("宋体", 15F);
            this.testTimeInput.Location = new System.Drawing.Point(124, 16);
            this.testTimeInput.Name = "testTimeInput";
            this.testTimeInput.Size = new System.Drawing.Size(135, 30);
            this.testTimeInput.TabIndex = 32;
            this.testTimeInput.Text = "2017/09/08";
            this.testTimeInput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.testTimeInput.Type = QUASALIA.WinFormControl.DateTimeType.Date;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("宋体", 14F);
            this.label20.Location = new System.Drawing.Point(23, 22);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(104, 19);
            this.label20.TabIndex = 31;
            this.label20.Text = "过磅日期：";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.butcherSearch);
            this.tabPage2.Controls.Add(this.butcherDateInput);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.vScrollBar3);
            this.tabPage2.Controls.Add(this.vScrollBar2);
            this.tabPage2.Controls.Add(this.panel3);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Controls.Add(this.closeBtn2);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.preOrderGrid);
            this.tabPage2.Controls.Add(this.orderGrid);
            this.tabPage2.Controls.Add(this.tab2SyncBtn);
            this.tabPage2.Controls.Add(this.tab2DateSelect);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Location = new System.Drawing.Point(4, 54);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1354, 760);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "排宰顺序";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // butcherSearch
            // 
            this.butcherSearch.Font = new System.Drawing.Font("宋体", 15F);
            this.butcherSearch.Location = new System.Drawing.Point(277, 6);
            this.butcherSearch.Name = "butcherSearch";
            this.butcherSearch.Size = new System.Drawing.Size(94, 56);
            this.butcherSearch.TabIndex = 57;
            this.butcherSearch.Text = "查询";
            this.butcherSearch.UseVisualStyleBackColor = true;
            this.butcherSearch.Click += new System.EventHandler(this.butcherSearch_Click);
            // 
            // butcherDateInput
            // 
            this.butcherDateInput.BackColor = System.Drawing.Color.White;
            this.butcherDateInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.butcherDateInput.Date = new System.DateTime(2017, 9, 8, 0, 0, 0, 0);
            this.butcherDateInput.Font = new System.Drawing.Font("宋体", 15F);
            this.butcherDateInput.Location = new System.Drawing.Point(124, 16);
            this.butcherDateInput.Name = "butcherDateInput";
            this.butcherDateInput.Size = new System.Drawing.Size(135, 30);
            this.butcherDateInput.TabIndex = 56;
            this.butcherDateInput.Text = "2017/09/08";
            this.butcherDateInput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butcherDateInput.Type = QUASALIA.WinFormControl.DateTimeType.Date;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 14F);
            this.label3.Location = new System.Drawing.Point(23, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 19);
            this.label3.TabIndex = 55;
            this.label3.Text = "宰杀日期：";
            // 
            // vScrollBar3
            // 
            this.vScrollBar3.Location = new System.Drawing.Point(1334, 93);
            this.vScrollBar3.Name = "vScrollBar3";
            this.vScrollBar3.Size = new System.Drawing.Size(40, 663);
            this.vScrollBar3.TabIndex = 54;
            // 
            // vScrollBar2
            // 
            this.vScrollBar2.Location = new System.Drawing.Point(538, 93);
            this.vScrollBar2.Name = "vScrollBar2";
            this.vScrollBar2.Size = new System.Drawing.Size(40, 388);
            this.vScrollBar2.TabIndex = 53;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.showHidden);
            this.panel3.Controls.Add(this.showAvailable);
            this.panel3.Controls.Add(this.showAll);
            this.panel3.Location = new System.Drawing.Point(706, 82);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(416, 42);
            this.panel3.TabIndex = 45;
            // 
            // showHidden
            // 
            this.showHidden.AutoSize = true;
            this.showHidden.Font = new System.Drawing.Font("宋体", 15F);
            this.showHidden.Location = new System.Drawing.Point(161, 9);
            this.showHidden.Name = "showHidden";
            this.showHidden.Size = new System.Drawing.Size(67, 24);
            this.showHidden.TabIndex = 2;
            this.showHidden.Text = "隐藏";
            this.showHidden.UseVisualStyleBackColor = true;
            this.showHidden.CheckedChanged += new System.EventHandler(this.showRadio_CheckedChanged);
            // 
            // showAvailable
            // 
            this.showAvailable.AutoSize = true;
            this.showAvailable.Checked = true;
            this.showAvailable.Font = new System.Drawing.Font("宋体", 15F);
            this.showAvailable.Location = new System.Drawing.Point(32, 9);
            this.showAvailable.Name = "showAvailable";
            this.showAvailable.Size = new System.Drawing.Size(67, 24);
            this.showAvailable.TabIndex = 1;
            this.showAvailable.TabStop = true;
            this.showAvailable.Text = "显示";
            this.showAvailable.UseVisualStyleBackColor = true;
            this.showAvailable.CheckedChanged += new System.EventHandler(this.showRadio_CheckedChanged);
            // 
            // showAll
            // 
            this.showAll.AutoSize = true;
            this.showAll.Font = new System.Drawing.Font("宋体", 15F);
            this.showAll.Location = new System.Drawing.Point(293, 9);
            this.showAll.Name = "showAll";
            this.showAll.Size = new System.Drawing.Size(67, 24);
            this.showAll.TabIndex = 0;
            this.showAll.Text = "全部";
            this.showAll.UseVisualStyleBackColor = true;
            this.showAll.CheckedChanged += new System.EventHandler(this.showRadio_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.tab2KeyPanel);
            this.panel2.Location = new System.Drawing.Point(25, 515);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(538, 241);
            this.panel2.TabIndex = 44;
            // 
            // tab2KeyPanel
            // 
            this.tab2KeyPanel.Location = new System.Drawing.Point(38, 0);
            this.tab2KeyPanel.Name = "tab2KeyPanel";
            this.tab2KeyPanel.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.tab2KeyPanel.Size = new System.Drawing.Size(452, 241);
            this.tab2KeyPanel.TabIndex = 43;
            // 
            // closeBtn2
            // 
            this.closeBtn2.Font = new System.Drawing.Font("宋体", 15F);
            this.closeBtn2.Location = new System.Drawing.Point(1254, 9);
            this.closeBtn2.Name = "closeBtn2";
            this.closeBtn2.Size = new System.Drawing.Size(94, 56);
            this.closeBtn2.TabIndex = 41;
            this.closeBtn2.Text = "关闭";
            this.closeBtn2.UseVisualStyleBackColor = true;
            this.closeBtn2.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 15F);
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(587, 98);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 20);
            this.label6.TabIndex = 39;
            this.label6.Text = "待宰明细";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 15F);
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(21, 54);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 20);
            this.label5.TabIndex = 39;
            this.label5.Text = "排宰明细";
            // 
            // preOrderGrid
            // 
            this.preOrderGrid.AllowUserToAddRows = false;
            this.preOrderGrid.AllowUserToDeleteRows = false;
            this.preOrderGrid.AllowUserToResizeColumns = false;
            this.preOrderGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.preOrderGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.preOrderGrid.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 12F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.preOrderGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.preOrderGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.preOrderGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.P_WeightBill_ID,
            this.P_Show,
            this.P_B3ID,
            this.P_Supplier_Name,
            this.P_HouseNames,
            this.P_Number,
            this.P_AlreadyNumber,
            this.P_LastNumber,
            this.P_WeighTime,
            this.P_OKBtn,
            this.P_Hidden});
            this.preOrderGrid.Location = new System.Drawing.Point(591, 130);
            this.preOrderGrid.MultiSelect = false;
            this.preOrderGrid.Name = "preOrderGrid";
            this.preOrderGrid.ReadOnly = true;
            this.preOrderGrid.RowHeadersVisible = false;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(66, 163, 218);
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
            this.preOrderGrid.RowsDefaultCellStyle = dataGridViewCellStyle9;
            this.preOrderGrid.RowTemplate.Height = 60;
            this.preOrderGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.preOrderGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.preOrderGrid.Size = new System.Drawing.Size(743, 626);
            this.preOrderGrid.TabIndex = 38;
            this.preOrderGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.preOrderGrid_CellClick);
            this.preOrderGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.preOrderGrid_CellContentClick);
            // 
            // P_WeightBill_ID
            // 
            this.P_WeightBill_ID.DataPropertyName = "WeightBill_ID";
            this.P_WeightBill_ID.HeaderText = "WeightBill_ID";
            this.P_WeightBill_ID.Name = "P_WeightBill_ID";
            this.P_WeightBill_ID.ReadOnly = true;
            this.P_WeightBill_ID.Visible = false;
            // 
            // P_Show
            // 
            this.P_Show.DataPropertyName = "Show";
            this.P_Show.HeaderText = "Show";
            this.P_Show.Name = "P_Show";
            this.P_Show.ReadOnly = true;
            this.P_Show.Visible = false;
            // 
            // P_B3ID
            // 
            this.P_B3ID.DataPropertyName = "B3ID";
            this.P_B3ID.HeaderText = "磅单号";
            this.P_B3ID.Name = "P_B3ID";
            this.P_B3ID.ReadOnly = true;
            this.P_B3ID.Width = 80;
            // 
            // P_Supplier_Name
            // 
            this.P_Supplier_Name.DataPropertyName = "Supplier_Name";
            this.P_Supplier_Name.HeaderText = "供应商";
            this.P_Supplier_Name.Name = "P_Supplier_Name";
            this.P_Supplier_Name.ReadOnly = true;
            this.P_Supplier_Name.Width = 80;
            // 
            // P_HouseNames
            // 
            this.P_HouseNames.DataPropertyName = "HouseNames";
            this.P_HouseNames.HeaderText = "圈舍";
            this.P_HouseNames.Name = "P_HouseNames";
            this.P_HouseNames.ReadOnly = true;
            this.P_HouseNames.Width = 95;
            // 
            // P_Number
            // 
            this.P_Number.DataPropertyName = "Number";
            this.P_Number.HeaderText = "总头数";
            this.P_Number.Name = "P_Number";
            this.P_Number.ReadOnly = true;
            this.P_Number.Width = 80;
            // 
            // P_AlreadyNumber
            // 
            this.P_AlreadyNumber.DataPropertyName = "AlreadyNumber";
            this.P_AlreadyNumber.HeaderText = "已排";
            this.P_AlreadyNumber.Name = "P_AlreadyNumber";
            this.P_AlreadyNumber.ReadOnly = true;
            this.P_AlreadyNumber.Width = 65;
            // 
            // P_LastNumber
            // 
            this.P_LastNumber.DataPropertyName = "LastNumber";
            this.P_LastNumber.HeaderText = "剩余";
            this.P_LastNumber.Name = "P_LastNumber";
            this.P_LastNumber.ReadOnly = true;
            this.P_LastNumber.Width = 65;
            // 
            // P_WeighTime
            // 
            this.P_WeighTime.DataPropertyName = "WeighTime";
            dataGridViewCellStyle10.Format = "MM/dd HH:mm";
            dataGridViewCellStyle10.NullValue = null;
            this.P_WeighTime.DefaultCellStyle = dataGridViewCellStyle10;
            this.P_WeighTime.HeaderText = "过磅时间";
            this.P_WeighTime.Name = "P_WeighTime";
            this.P_WeighTime.ReadOnly = true;
            this.P_WeighTime.Width = 105;
            // 
            // P_OKBtn
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.Padding = new System.Windows.Forms.Padding(7, 10, 7, 10);
            this.P_OKBtn.DefaultCellStyle = dataGridViewCellStyle11;
            this.P_OKBtn.HeaderText = "排宰";
            this.P_OKBtn.Name = "P_OKBtn";
            this.P_OKBtn.ReadOnly = true;
            this.P_OKBtn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.P_OKBtn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.P_OKBtn.Text = "排宰";
            this.P_OKBtn.UseColumnTextForButtonValue = true;
            this.P_OKBtn.Width = 85;
            // 
            // P_Hidden
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.Padding = new System.Windows.Forms.Padding(7, 10, 7, 10);
            this.P_Hidden.DefaultCellStyle = dataGridViewCellStyle12;
            this.P_Hidden.HeaderText = "隐藏";
            this.P_Hidden.Name = "P_Hidden";
            this.P_Hidden.ReadOnly = true;
            this.P_Hidden.Text = "隐藏";
            this.P_Hidden.Width = 85;
            // 
            // orderGrid
            // 
            this.orderGrid.AllowUserToAddRows = false;
            this.orderGrid.AllowUserToDeleteRows = false;
            this.orderGrid.AllowUserToResizeColumns = false;
            this.orderGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.orderGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle13;
            this.orderGrid.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("宋体", 12F);
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.orderGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.orderGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.orderGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.O_ID,
            this.O_IsHurryButcher,
            this.O_WeightBill_ID,
            this.O_SecondarySplit,
            this.O_Date,
            this.O_Order,
            this.O_B3WeighBill_ID,
            this.O_Supplier_Name,
            this.O_LiveColonyHouse_Name,
            this.O_PlanNumber,
            this.O_OKBtn});
            this.orderGrid.Location = new System.Drawing.Point(25, 93);
            this.orderGrid.MultiSelect = false;
            this.orderGrid.Name = "orderGrid";
            this.orderGrid.ReadOnly = true;
            this.orderGrid.RowHeadersVisible = false;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.FromArgb(66, 163, 218);
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.Black;
            this.orderGrid.RowsDefaultCellStyle = dataGridViewCellStyle15;
            this.orderGrid.RowTemplate.Height = 60;
            this.orderGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.orderGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.orderGrid.Size = new System.Drawing.Size(513, 388);
            this.orderGrid.TabIndex = 38;
            this.orderGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.orderGrid_CellClick);
            this.orderGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.orderGrid_CellContentClick);
            // 
            // O_ID
            // 
            this.O_ID.DataPropertyName = "ID";
            this.O_ID.HeaderText = "ID";
            this.O_ID.Name = "O_ID";
            this.O_ID.ReadOnly = true;
            this.O_ID.Visible = false;
            // 
            // O_IsHurryButcher
            // 
            this.O_IsHurryButcher.DataPropertyName = "IsHurryButcher";
            this.O_IsHurryButcher.HeaderText = "IsHurryButcher";
            this.O_IsHurryButcher.Name = "O_IsHurryButcher";
            this.O_IsHurryButcher.ReadOnly = true;
            this.O_IsHurryButcher.Visible = false;
            // 
            // O_WeightBill_ID
            // 
            this.O_WeightBill_ID.DataPropertyName = "WeightBill_ID";
            this.O_WeightBill_ID.HeaderText = "WeightBill_ID";
            this.O_WeightBill_ID.Name = "O_WeightBill_ID";
            this.O_WeightBill_ID.ReadOnly = true;
            this.O_WeightBill_ID.Visible = false;
            // 
            // O_SecondarySplit
            // 
            this.O_SecondarySplit.DataPropertyName = "SecondarySplit";
            this.O_SecondarySplit.HeaderText = "SecondarySplit";
            this.O_SecondarySplit.Name = "O_SecondarySplit";
            this.O_SecondarySplit.ReadOnly = true;
            this.O_SecondarySplit.Visible = false;
            // 
            // O_Date
            // 
            this.O_Date.DataPropertyName = "Date";
            this.O_Date.HeaderText = "Date";
            this.O_Date.Name = "O_Date";
            this.O_Date.ReadOnly = true;
            this.O_Date.Visible = false;
            // 
            // O_Order
            // 
            this.O_Order.DataPropertyName = "Order";
            this.O_Order.HeaderText = "序号";
            this.O_Order.Name = "O_Order";
            this.O_Order.ReadOnly = true;
            this.O_Order.Width = 70;
            // 
            // O_B3WeighBill_ID
            // 
            this.O_B3WeighBill_ID.DataPropertyName = "B3WeighBill_ID";
            this.O_B3WeighBill_ID.HeaderText = "磅单号";
            this.O_B3WeighBill_ID.Name = "O_B3WeighBill_ID";
            this.O_B3WeighBill_ID.ReadOnly = true;
            this.O_B3WeighBill_ID.Width = 80;
            // 
            // O_Supplier_Name
            // 
            this.O_Supplier_Name.DataPropertyName = "Supplier_Name";
            this.O_Supplier_Name.HeaderText = "供应商";
            this.O_Supplier_Name.Name = "O_Supplier_Name";
            this.O_Supplier_Name.ReadOnly = true;
            this.O_Supplier_Name.Width = 95;
            // 
            // O_LiveColonyHouse_Name
            // 
            this.O_LiveColonyHouse_Name.DataPropertyName = "LiveColonyHouse_Name";
            this.O_LiveColonyHouse_Name.HeaderText = "圈舍";
            this.O_LiveColonyHouse_Name.Name = "O_LiveColonyHouse_Name";
            this.O_LiveColonyHouse_Name.ReadOnly = true;
            // 
            // O_PlanNumber
            // 
            this.O_PlanNumber.DataPropertyName = "PlanNumber";
            this.O_PlanNumber.HeaderText = "头数";
            this.O_PlanNumber.Name = "O_PlanNumber";
            this.O_PlanNumber.ReadOnly = true;
            this.O_PlanNumber.Width = 70;
            // 
            // O_OKBtn
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle16.Padding = new System.Windows.Forms.Padding(7, 10, 7, 10);
            this.O_OKBtn.DefaultCellStyle = dataGridViewCellStyle16;
            this.O_OKBtn.HeaderText = "确定";
            this.O_OKBtn.Name = "O_OKBtn";
            this.O_OKBtn.ReadOnly = true;
            this.O_OKBtn.Text = "确定";
            this.O_OKBtn.UseColumnTextForButtonValue = true;
            this.O_OKBtn.Width = 95;
            // 
            // tab2SyncBtn
            // 
            this.tab2SyncBtn.Font = new System.Drawing.Font("宋体", 15F);
            this.tab2SyncBtn.Location = new System.Drawing.Point(841, 7);
            this.tab2SyncBtn.Name = "tab2SyncBtn";
            this.tab2SyncBtn.Size = new System.Drawing.Size(94, 56);
            this.tab2SyncBtn.TabIndex = 37;
            this.tab2SyncBtn.Text = "同步";
            this.tab2SyncBtn.UseVisualStyleBackColor = true;
            this.tab2SyncBtn.Click += new System.EventHandler(this.tab2SyncBtn_Click);
            // 
            // tab2DateSelect
            // 
            this.tab2DateSelect.BackColor = System.Drawing.Color.White;
            this.tab2DateSelect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tab2DateSelect.Date = new System.DateTime(2017, 9, 8, 0, 0, 0, 0);
            this.tab2DateSelect.Font = new System.Drawing.Font("宋体", 15F);
            this.tab2DateSelect.Location = new System.Drawing.Point(688, 17);
            this.tab2DateSelect.Name = "tab2DateSelect";
            this.tab2DateSelect.Size = new System.Drawing.Size(135, 30);
            this.tab2DateSelect.TabIndex = 36;
            this.tab2DateSelect.Text = "2017/09/08";
            this.tab2DateSelect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tab2DateSelect.Type = QUASALIA.WinFormControl.DateTimeType.Date;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 14F);
            this.label4.Location = new System.Drawing.Point(587, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 19);
            this.label4.TabIndex = 35;
            this.label4.Text = "过磅日期：";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.tb3CloseBtn);
            this.tabPage5.Controls.Add(this.vScrollBar4);
            this.tabPage5.Controls.Add(this.tab3SearchBtn);
            this.tabPage5.Controls.Add(this.panel4);
            this.tabPage5.Controls.Add(this.label8);
            this.tabPage5.Controls.Add(this.orderGrid3);
            this.tabPage5.Location = new System.Drawing.Point(4, 54);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(1354, 760);
            this.tabPage5.TabIndex = 2;
            this.tabPage5.Text = "急宰";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tb3CloseBtn
            // 
            this.tb3CloseBtn.Font = new System.Drawing.Font("宋体", 15F);
            this.tb3CloseBtn.Location = new System.Drawing.Point(1254, 9);
            this.tb3CloseBtn.Name = "tb3CloseBtn";
            this.tb3CloseBtn.Size = new System.Drawing.Size(94, 56);
            this.tb3CloseBtn.TabIndex = 65;
            this.tb3CloseBtn.Text = "关闭";
            this.tb3CloseBtn.UseVisualStyleBackColor = true;
            this.tb3CloseBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // vScrollBar4
            // 
            this.vScrollBar4.Location = new System.Drawing.Point(760, 93);
            this.vScrollBar4.Name = "vScrollBar4";
            this.vScrollBar4.Size = new System.Drawing.Size(40, 525);
            this.vScrollBar4.TabIndex = 64;
            // 
            // tab3SearchBtn
            // 
            this.tab3SearchBtn.Font = new System.Drawing.Font("宋体", 15F);
            this.tab3SearchBtn.Location = new System.Drawing.Point(25, 6);
            this.tab3SearchBtn.Name = "tab3SearchBtn";
            this.tab3SearchBtn.Size = new System.Drawing.Size(94, 38);
            this.tab3SearchBtn.TabIndex = 63;
            this.tab3SearchBtn.Text = "查询";
            this.tab3SearchBtn.UseVisualStyleBackColor = true;
            this.tab3SearchBtn.Click += new System.EventHandler(this.tab3SearchBtn_Click);
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.tab3KeyPanel);
            this.panel4.Location = new System.Drawing.Point(819, 93);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(530, 243);
            this.panel4.TabIndex = 60;
            // 
            // tab3KeyPanel
            // 
            this.tab3KeyPanel.Location = new System.Drawing.Point(38, 0);
            this.tab3KeyPanel.Name = "tab3KeyPanel";
            this.tab3KeyPanel.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.tab3KeyPanel.Size = new System.Drawing.Size(452, 241);
            this.tab3KeyPanel.TabIndex = 43;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 15F);
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(21, 54);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(89, 20);
            this.label8.TabIndex = 59;
            this.label8.Text = "过磅记录";
            // 
            // orderGrid3
            // 
            this.orderGrid3.AllowUserToAddRows = false;
            this.orderGrid3.AllowUserToDeleteRows = false;
            this.orderGrid3.AllowUserToResizeColumns = false;
            this.orderGrid3.AllowUserToResizeRows = false;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.orderGrid3.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle17;
            this.orderGrid3.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("宋体", 12F);
            dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.orderGrid3.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.orderGrid3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.orderGrid3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.H_WeightBill_ID,
            this.H_B3WeighBill_ID,
            this.H_Supplier_Name,
            this.H_LiveColonyHouse_Name,
            this.H_WeightNumber,
            this.H_HurryNumber,
            this.dataGridViewButtonColumn1,
            this.H_View});
            this.orderGrid3.Location = new System.Drawing.Point(25, 93);
            this.orderGrid3.MultiSelect = false;
            this.orderGrid3.Name = "orderGrid3";
            this.orderGrid3.ReadOnly = true;
            this.orderGrid3.RowHeadersVisible = false;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.FromArgb(66, 163, 218);
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.Black;
            this.orderGrid3.RowsDefaultCellStyle = dataGridViewCellStyle19;
            this.orderGrid3.RowTemplate.Height = 60;
            this.orderGrid3.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.orderGrid3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.orderGrid3.Size = new System.Drawing.Size(735, 525);
            this.orderGrid3.TabIndex = 58;
            this.orderGrid3.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.orderGrid3_CellClick);
            this.orderGrid3.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.orderGrid3_CellContentClick);
            // 
            // H_WeightBill_ID
            // 
            this.H_WeightBill_ID.DataPropertyName = "WeightBill_ID";
            this.H_WeightBill_ID.HeaderText = "WeightBill_ID";
            this.H_WeightBill_ID.Name = "H_WeightBill_ID";
            this.H_WeightBill_ID.ReadOnly = true;
            this.H_WeightBill_ID.Visible = false;
            // 
            // H_B3WeighBill_ID
            // 
            this.H_B3WeighBill_ID.DataPropertyName = "B3WeighBill_ID";
            this.H_B3WeighBill_ID.HeaderText = "磅单号";
            this.H_B3WeighBill_ID.Name = "H_B3WeighBill_ID";
            this.H_B3WeighBill_ID.ReadOnly = true;
            this.H_B3WeighBill_ID.Width = 90;
            // 
            // H_Supplier_Name
            // 
            this.H_Supplier_Name.DataPropertyName = "Supplier_Name";
            this.H_Supplier_Name.HeaderText = "供应商";
            this.H_Supplier_Name.Name = "H_Supplier_Name";
            this.H_Supplier_Name.ReadOnly = true;
            this.H_Supplier_Name.Width = 110;
            // 
            // H_LiveColonyHouse_Name
            // 
            this.H_LiveColonyHouse_Name.DataPropertyName = "LiveColonyHouse_Name";
            this.H_LiveColonyHouse_Name.HeaderText = "圈舍";
            this.H_LiveColonyHouse_Name.Name = "H_LiveColonyHouse_Name";
            this.H_LiveColonyHouse_Name.ReadOnly = true;
            this.H_LiveColonyHouse_Name.Width = 130;
            // 
            // H_WeightNumber
            // 
            this.H_WeightNumber.DataPropertyName = "WeightNumber";
            this.H_WeightNumber.HeaderText = "头数";
            this.H_WeightNumber.Name = "H_WeightNumber";
            this.H_WeightNumber.ReadOnly = true;
            this.H_WeightNumber.Width = 90;
            // 
            // H_HurryNumber
            // 
            this.H_HurryNumber.DataPropertyName = "HurryNumber";
            this.H_HurryNumber.HeaderText = "急宰";
            this.H_HurryNumber.Name = "H_HurryNumber";
            this.H_HurryNumber.ReadOnly = true;
            this.H_HurryNumber.Width = 90;
            // 
            // dataGridViewButtonColumn1
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle20.Padding = new System.Windows.Forms.Padding(7, 10, 7, 10);
            this.dataGridViewButtonColumn1.DefaultCellStyle = dataGridViewCellStyle20;
            this.dataGridViewButtonColumn1.HeaderText = "确定";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.ReadOnly = true;
            this.dataGridViewButtonColumn1.Text = "确定";
            this.dataGridViewButtonColumn1.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn1.Width = 110;
            // 
            // H_View
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle21.Padding = new System.Windows.Forms.Padding(7, 10, 7, 10);
            this.H_View.DefaultCellStyle = dataGridViewCellStyle21;
            this.H_View.HeaderText = "查看";
            this.H_View.Name = "H_View";
            this.H_View.ReadOnly = true;
            this.H_View.Text = "查看";
            this.H_View.UseColumnTextForButtonValue = true;
            this.H_View.Width = 110;
            // 
            // QualityOrderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1362, 818);
            this.Controls.Add(this.uTabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "QualityOrderForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "验质分圈";
            this.uTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.uTabControl2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sanctionGrid)).EndInit();
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.weightBillGrid)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.preOrderGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderGrid)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.orderGrid3)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Stays null in this form, and Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private QUASALIA.WinFormControl.UTabControl uTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// The bill list on tab 1. Its own scroll bars are off, and vScrollBar1 scrolls it.
        /// </summary>
        private QUASALIA.WinFormControl.UDataGridView weightBillGrid;
        private System.Windows.Forms.Button syncBtn;
        private QUASALIA.WinFormControl.UDatePicker testTimeInput;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox numberBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel keyBoardPanel;
        private System.Windows.Forms.Label inHouseNumberLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.FlowLayoutPanel hogGradePanel;
        private System.Windows.Forms.Button closeBtn;
        private System.Windows.Forms.Button commitBtn;
        /// <summary>
        /// Read-only and set to cell selection, so the keypad is the only way to change its counts.
        /// </summary>
        private QUASALIA.WinFormControl.UDataGridView sanctionGrid;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// The slaughter order rows for butcherDateInput's date. Its last column is the confirm
        /// button.
        /// </summary>
        private QUASALIA.WinFormControl.UDataGridView orderGrid;
        private System.Windows.Forms.Button tab2SyncBtn;
        private QUASALIA.WinFormControl.UDatePicker tab2DateSelect;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// The waiting bills for tab2DateSelect's date. Its last two columns are the order button
        /// and the hide/show button.
        /// </summary>
        private QUASALIA.WinFormControl.UDataGridView preOrderGrid;
        private System.Windows.Forms.FlowLayoutPanel tab2KeyPanel;
        private System.Windows.Forms.Button closeBtn2;
        private System.Windows.Forms.Panel panel1;
        private QUASALIA.WinFormControl.UTabControl uTabControl2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        /// <summary>
        /// Holds one tab page per house group, added at run time by AddHouseBtn.
        /// </summary>
        private System.Windows.Forms.TabControl housePanel;
        private System.Windows.Forms.DataGridViewTextBoxColumn S_AbnormalItem_Name1;
        private System.Windows.Forms.DataGridViewTextBoxColumn S_Number1;
        private System.Windows.Forms.DataGridViewTextBoxColumn S_AbnormalItem_Name2;
        private System.Windows.Forms.DataGridViewTextBoxColumn S_Number2;
        private System.Windows.Forms.DataGridViewTextBoxColumn S_AbnormalItem_Name3;
        private System.Windows.Forms.DataGridViewTextBoxColumn S_Number3;
        private System.Windows.Forms.DataGridViewTextBoxColumn S_Sanction_ID1;
        private System.Windows.Forms.DataGridViewTextBoxColumn S_AbnormalItem_ID1;
        private System.Windows.Forms.DataGridViewTextBoxColumn S_Sanction_ID2;
        private System.Windows.Forms.DataGridViewTextBoxColumn S_AbnormalItem_ID2;
        private System.Windows.Forms.DataGridViewTextBoxColumn S_Sanction_ID3;
        private System.Windows.Forms.DataGridViewTextBoxColumn S_AbnormalItem_ID3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton showHidden;
        private System.Windows.Forms.RadioButton showAvailable;
        private System.Windows.Forms.RadioButton showAll;
        /// <summary>
        /// Hidden column that BindWeightBillGrid and weightBillGrid_CellClick read to match rows by
        /// ID.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn W_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn W_AlreadyHouse;
        private System.Windows.Forms.DataGridViewTextBoxColumn W_B3ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn W_Employee_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn W_Supplier_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn W_Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn W_HouseNames;
        /// <summary>
        /// The external scroll bar for weightBillGrid, set up by InitScrollBar.
        /// </summary>
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private System.Windows.Forms.VScrollBar vScrollBar2;
        private System.Windows.Forms.VScrollBar vScrollBar3;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_WeightBill_ID;
        /// <summary>
        /// Hidden column whose bool value drives the row colour and the hide/show button text.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn P_Show;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_B3ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_Supplier_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_HouseNames;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_AlreadyNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_LastNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_WeighTime;
        /// <summary>
        /// The second-to-last column. preOrderGrid_CellContentClick finds it by position, so the
        /// column order matters.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn P_OKBtn;
        /// <summary>
        /// The last column. Its button text is set per row when the grid is bound.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn P_Hidden;
        private System.Windows.Forms.Button butcherSearch;
        private QUASALIA.WinFormControl.UDatePicker butcherDateInput;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.VScrollBar vScrollBar4;
        private System.Windows.Forms.Button tab3SearchBtn;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.FlowLayoutPanel tab3KeyPanel;
        private System.Windows.Forms.Label label8;
        private QUASALIA.WinFormControl.UDataGridView orderGrid3;
        private System.Windows.Forms.Button tb3CloseBtn;
        private System.Windows.Forms.DataGridViewTextBoxColumn H_WeightBill_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn H_B3WeighBill_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn H_Supplier_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn H_LiveColonyHouse_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn H_WeightNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn H_HurryNumber;
        /// <summary>
        /// The second-to-last column of orderGrid3. A click records and prints an emergency count.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn1;
        /// <summary>
        /// The last column of orderGrid3, which opens the record view.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn H_View;
        private System.Windows.Forms.DataGridViewTextBoxColumn O_ID;
        /// <summary>
        /// Hidden bool column that gives emergency rows their colour.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn O_IsHurryButcher;
        private System.Windows.Forms.DataGridViewTextBoxColumn O_WeightBill_ID;
        /// <summary>
        /// Hidden bool column. Its colour wins over the emergency colour.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn O_SecondarySplit;
        private System.Windows.Forms.DataGridViewTextBoxColumn O_Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn O_Order;
        private System.Windows.Forms.DataGridViewTextBoxColumn O_B3WeighBill_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn O_Supplier_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn O_LiveColonyHouse_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn O_PlanNumber;
        /// <summary>
        /// The last column of orderGrid, found by position in orderGrid_CellContentClick.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn O_OKBtn;

        /// <summary>
        /// The waiting list from the last BindPreOrderGrid. The grid shows a sorted copy.
        /// </summary>
        private List<NeedOrderEntity> needOrderList;

        /// <summary>
        /// The order rows from the last BindOrderGrid. The grid shows a copy sorted by order,
        /// highest first.
        /// </summary>
        private List<OrderDetail> orderList;

        /// <summary>
        /// Reloads orderGrid every 5 seconds, started and stopped by butcherSearch.
        /// </summary>
        private Thread orderSyncTask;
        /// <summary>
        /// Reloads preOrderGrid every 5 seconds, started and stopped by tab2SyncBtn.
        /// </summary>
        private Thread bt2SyncTask;

        /// <summary>
        /// The waiting bill chosen through the order-button column. The new order row is built from
        /// it.
        /// </summary>
        private NeedOrderEntity lastPreOrder;

        /// <summary>
        /// The selected order row, which the tab-2 keypad edits and which sets the insert position
        /// for new rows.
        /// </summary>
        private OrderDetail lastOrderDetail;

        /// <summary>
        /// Both tab-2 pickers default to today, and the grids are cleared until the first refresh.
        /// </summary>
        private void Tab2Init()
        {
            tab2DateSelect.Date = DateTime.Today;
            butcherDateInput.Date = DateTime.Today;
            orderGrid.AutoGenerateColumns = false;
            preOrderGrid.AutoGenerateColumns = false;
            orderGrid.DataSource = null;
            preOrderGrid.DataSource = null;
            // The keypad is added to tab2KeyPanel after the grids are prepared.
            AddKeyPadForTab2();
        }


        /// <summary>
        /// Key Names start with "_2" so they differ from tab 1's keys. Each key passes its Text to
        /// InputPlanNumber, with no focus switching.
        /// </summary>
        private void AddKeyPadForTab2()
        {
            for (int i = 1; i < 10; i++)
            {
                var btn = new Button()
                {
                    Name = "_2" + i,
                    Text = i.ToString(),
                    Size = new Size(80, 60),
                    TextAlign = ContentAlignment.MiddleCenter,
                    Margin = new Padding() { All = 10 },
                    Font = new Font("宋体", 15),
                };
                btn.Click += (sender, e) =>
                {
                    InputPlanNumber(btn.Text);
                };
                tab2KeyPanel.Controls.Add(btn);
            }
            var zero = new Button()
            {
                Name = "_20",
                Text = "0",
                Size = new Size(80, 60),
                TextAlign = ContentAlignment.MiddleCenter,
                Margin = new Padding() { All = 10 },
                Font = new Font("宋体", 15),
            };
            zero.Click += (sender, e) =>
            {
                InputPlanNumber(zero.Text);
            };
            tab2KeyPanel.Controls.Add(zero);
            var back = new Button()
            {
                Name = "_2back",
                Text = "←",
                Size = new Size(80, 60),
                TextAlign = ContentAlignment.MiddleCenter,
                Margin = new Padding() { All = 10 },
                Font = new Font("宋体", 15),
            };
            back.Click += (sender, e) =>
            {
                InputPlanNumber(back.Text);
            };
            tab2KeyPanel.Controls.Add(back);
            var clear = new Button()
            {
                Name = "_2clear",
                Text = "清空",
                Size = new Size(80, 60),
                TextAlign = ContentAlignment.MiddleCenter,
                Margin = new Padding() { All = 10 },
                Font = new Font("宋体", 15),
            };
            clear.Click += (sender, e) =>
            {
                InputPlanNumber(clear.Text);
            };
            tab2KeyPanel.Controls.Add(clear);
        }


        /// <summary>
        /// Keypad input on tab 2 edits the planned head count of the selected order row in memory
        /// only. It is saved by that row's confirm button. A cleared value becomes 0.
        /// </summary>
        private void InputPlanNumber(string input)
        {
            if (lastOrderDetail == null)
            {
                throw new Exception("请选择一条排宰明细");
            }
            // A cleared count becomes 0 instead of null. Example: 7 with "←" gives 0, then "5"
            // parses "05" to 5.
            lastOrderDetail.PlanNumber = GetAfterNumber(lastOrderDetail.PlanNumber, input).GetValueOrDefault();
            // The row object was edited in place, so a repaint is enough.
            orderGrid.Refresh();
        }

        /// <summary>
        /// Toggles the 5-second refresh of the order list for the slaughter date.
        /// </summary>
        private void butcherSearch_Click(object sender, EventArgs e)
        {
            if (orderSyncTask == null || !orderSyncTask.IsAlive)
            {
                // A fresh Thread each time, because an aborted one cannot be restarted.
                orderSyncTask = new Thread(OrderSearchTask);
                orderSyncTask.Start();
                butcherSearch.BackColor = Color.FromArgb(15, 215, 107);
                butcherSearch.ForeColor = Color.White;
            }
            else
            {
                orderSyncTask.Abort();
                butcherSearch.BackColor = Color.FromKnownColor(KnownColor.Control);
                butcherSearch.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
            }
        }

        /// <summary>
        /// Toggles the 5-second refresh of the waiting list for the weighing date.
        /// </summary>
        private void tab2SyncBtn_Click(object sender, EventArgs e)
        {
            if (bt2SyncTask == null || !bt2SyncTask.IsAlive)
            {
                bt2SyncTask = new Thread(Tb2SyncTask);
                bt2SyncTask.Start();
                tab2SyncBtn.BackColor = Color.FromArgb(15, 215, 107);
                tab2SyncBtn.ForeColor = Color.White;
            }
            else
            {
                bt2SyncTask.Abort();
                tab2SyncBtn.BackColor = Color.FromKnownColor(KnownColor.Control);
                tab2SyncBtn.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
            }
        }

        /// <summary>
        /// The same 5-second loop as SyncTask, but it rebinds the waiting list.
        /// </summary>
        private void Tb2SyncTask()
        {
            while (true)
            {
                this.Invoke(new InvokeHandler(() =>
                {
                    BindPreOrderGrid();
                }));

                Thread.Sleep(5000);
            }
        }

        /// <summary>
        /// The same 5-second loop, rebinding the order rows for the slaughter date.
        /// </summary>
        private void OrderSearchTask()
        {
            while (true)
            {
                this.Invoke(new InvokeHandler(() =>
                {
                    BindOrderGrid();
                }));

                Thread.Sleep(5000);
            }
        }

        /// <summary>
        /// Hidden bills (Show false) are yellow-green, and the hide button reads "显示" for them so
        /// it toggles back. The selected bill is re-pointed to its fresh object as on tab 1.
        /// </summary>
        private void BindPreOrderGrid()
        {
            // The radio buttons choose the filter through GetSelectType, and the date comes from
            // tab2DateSelect.
            needOrderList = OrderDetailRpc.GetNeedOrderWeightBill(tab2DateSelect.Date.Value, GetSelectType());
            // Earliest weighing time first.
            preOrderGrid.DataSource = needOrderList.OrderBy(x => x.WeighTime).ToList();
            foreach (DataGridViewRow item in preOrderGrid.Rows)
            {
                // Unboxes the hidden P_Show cell. The property must be a bool.
                var show = (bool)item.Cells["P_Show"].Value;
                if (!show)
                {
                    item.DefaultCellStyle.BackColor = Color.YellowGreen;
                }
                ((DataGridViewButtonCell)item.Cells["P_Hidden"]).Value = show ? "隐藏" : "显示";
                // Matches the kept selection by bill ID and re-points it to the fresh object.
                if (lastPreOrder != null && lastPreOrder.WeightBill_ID == (long)item.Cells["P_WeightBill_ID"].Value)
                {
                    lastPreOrder = item.DataBoundItem as NeedOrderEntity;
                    if (lastPreOrder.Show)
                    {
                        item.DefaultCellStyle.BackColor = preOrderGrid.RowsDefaultCellStyle.SelectionBackColor;
                    }
                    else
                    {
                        item.DefaultCellStyle.BackColor = Color.Yellow;
                    }
                }
            }

            // Rebuilds vScrollBar3 for the new row count, then restores r2Roll below.
            InitScrollBar3();
            preOrderGrid.ClearSelection();
            try
            {
                if (r2Roll != -1)
                {
                    preOrderGrid.FirstDisplayedScrollingRowIndex = r2Roll;
                }
            }
            catch
            {
                r2Roll = -1;
            }
            preOrderGrid.Refresh();
        }

        /// <summary>
        /// Fetches the orders for the slaughter date selected in butcherDateInput.
        /// </summary>
        private void BindOrderGrid()
        {
            // Reloads the rows for butcherDateInput's date, which is separate from the waiting
            // list's date.
            orderList = OrderDetailRpc.GetOrderDetail(butcherDateInput.Date.Value);
            // A planned count typed on the keypad but not yet confirmed would be lost on each
            // refresh, so it is copied onto the freshly loaded row.
            if (lastOrderDetail != null)
            {
                // Matched by order row ID, so the typed count goes to the same row.
                var last = orderList.FirstOrDefault(x => x.ID == lastOrderDetail.ID);
                if (last != null)
                {
                    last.PlanNumber = lastOrderDetail.PlanNumber;
                }
            }
            // Highest order number first.
            orderGrid.DataSource = orderList.OrderByDescending(x => x.Order).ToList();
            // On the first bind the grid's current row becomes the selection, as on tab 1.
            if (lastOrderDetail == null && orderGrid.CurrentRow != null)
            {
                lastOrderDetail = orderGrid.CurrentRow.DataBoundItem as OrderDetail;
            }
            // Emergency rows are tinted, and secondary-split rows are tinted after them, so the
            // split colour wins when a row is both.
            foreach (DataGridViewRow item in orderGrid.Rows)
            {
                // Hidden bool cells are unboxed here, so those properties must stay bool.
                if ((bool)item.Cells["O_IsHurryButcher"].Value)
                {
                    item.DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#CC9999");
                }
                if ((bool)item.Cells["O_SecondarySplit"].Value)
                {
                    item.DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#6699CC");
                }

                // The selected row uses an emergency or split variant of the selection colour, and
                // split wins here too.
                if (lastOrderDetail != null && lastOrderDetail.ID == (long)item.Cells["O_ID"].Value)
                {
                    lastOrderDetail = item.DataBoundItem as OrderDetail;
                    var color = orderGrid.RowsDefaultCellStyle.SelectionBackColor;
                    if (lastOrderDetail.IsHurryButcher)
                    {
                        color = ColorTranslator.FromHtml("#FF9900");
                    }
                    if (lastOrderDetail.SecondarySplit)
                    {
                        color = ColorTranslator.FromHtml("#006699");
                    }
                    item.DefaultCellStyle.BackColor = color;
                }
            }
            // vScrollBar2 is rebuilt, then r1Roll is restored below.
            InitScrollBar2();
            orderGrid.ClearSelection();
            try
            {
                if (r1Roll != -1)
                {
                    orderGrid.FirstDisplayedScrollingRowIndex = r1Roll;
                }
            }
            catch
            {
                r1Roll = -1;
            }
            orderGrid.Refresh();
        }


        private void preOrderGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks are ignored.
            if (e.RowIndex == -1)
            {
                return;
            }
            // Only the last two columns act: ColumnCount-2 is the order button and ColumnCount-1
            // is the hide/show button.
            if (e.ColumnIndex < preOrderGrid.ColumnCount - 2)
            {
                return;
            }
            if (e.ColumnIndex == preOrderGrid.ColumnCount - 2)
            {
                // Filled with the position the new row should take.
                var order = 0;
                // A selected order row from another slaughter date is not used as the insert
                // position.
                if (lastOrderDetail != null && lastOrderDetail.Date != butcherDateInput.Date)
                {
                    lastOrderDetail = null;
                }
                // With an order row selected, the new entry gets that row's order + 1. Otherwise
                // it gets the date's highest order + 1, which puts it last. Example: the selected
                // row is 4, so the new row is 5.
                if (lastOrderDetail != null)
                {
                    //排在指定ID的后面
                    order = OrderDetailRpc.GetCurrentOrder(lastOrderDetail.ID);
                }
                else
                {
                    // Used when no row is selected for the slaughter date. The increment below
                    // puts the new row after the highest one.
                    order = OrderDetailRpc.GetMaxOrder(butcherDateInput.Date.Value);
                }
                order++;
                // The planned count defaults to the bill's remaining head count.
                var om = new OrderDetail()
                {
                    Order = order,
                    LiveColonyHouse_Name = lastPreOrder.HouseNames,
                    PlanNumber = lastPreOrder.LastNumber,
                    WeightBill_ID = lastPreOrder.WeightBill_ID,
                    B3WeighBill_ID = lastPreOrder.B3ID,
                    Date = butcherDateInput.Date.Value,
                };
                // Uses lastPreOrder, which preOrderGrid_CellClick sets for a click on this same
                // column.
                OrderDetailRpc.Insert(om);
                // The new row becomes the selection, so the keypad edits its count next.
                lastOrderDetail = om;
                // Rebinding re-points lastOrderDetail to the matching fresh row, if one is found.
                BindOrderGrid();
            }
            else
            {
                // Flips the Show flag of the bill in the current row.
                OrderDetailRpc.ChangeShowType((long)preOrderGrid.CurrentRow.Cells["P_WeightBill_ID"].Value, !(bool)preOrderGrid.CurrentRow.Cells["P_Show"].Value);
            }
            // Both branches change remaining counts or visibility, so the waiting list is
            // reloaded.
            BindPreOrderGrid();
        }

        private void preOrderGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }
            // lastPreOrder is set only by a click on the order-button column. A click anywhere
            // else clears it.
            var model = preOrderGrid.CurrentRow.DataBoundItem as NeedOrderEntity;
            if (e.ColumnIndex == preOrderGrid.ColumnCount - 2)
            {
                if (lastPreOrder != null)
                {
                    foreach (DataGridViewRow item in preOrderGrid.Rows)
                    {
                        // The old row goes back to its normal colour: default if shown,
                        // yellow-green if hidden.
                        if (lastPreOrder.WeightBill_ID == (long)item.Cells["P_WeightBill_ID"].Value)
                        {
                            item.DefaultCellStyle.BackColor = lastPreOrder.Show ? preOrderGrid.RowsDefaultCellStyle.BackColor : Color.YellowGreen;
                            break;
                        }
                    }
                }
                lastPreOrder = model;
                // A hidden bill is marked yellow, any other bill uses the grid's selection colour.
                preOrderGrid.CurrentRow.DefaultCellStyle.SelectionBackColor = lastPreOrder.Show ? preOrderGrid.RowsDefaultCellStyle.SelectionBackColor : Color.Yellow;
            }
            else
            {
                // A click outside the order column clears the choice, so a later order click needs
                // a fresh selection.
                lastPreOrder = null;
            }
            preOrderGrid.Refresh();
        }

        private void orderGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }
            // Only the confirm column, the last one, saves the keypad-edited count.
            if (e.ColumnIndex != orderGrid.ColumnCount - 1)
            {
                return;
            }

            // A negative count is rejected before any server call.
            if (lastOrderDetail.PlanNumber < 0)
            {
                throw new Exception("排宰头数不能小于0");
            }
            // The count is checked against the server's remaining number for this bill, excluding
            // this row, so the row can keep or lower its own share.
            var lastNumber = OrderDetailRpc.GetLastNumber(lastOrderDetail.WeightBill_ID, lastOrderDetail.ID);
            if (lastOrderDetail.PlanNumber > lastNumber)
            {
                throw new Exception("排宰总头数多于过磅头数");
            }
            // The saved count, compared with the edited one.
            var org = OrderDetailRpc.GetCurrentOrderPlanNumber(lastOrderDetail.ID);
            // Unchanged counts are not sent.
            if (lastOrderDetail.PlanNumber == org)
            {
                return;
            }
            // A count of 0 deletes the order row, and the selection is cleared with it.
            if (lastOrderDetail.PlanNumber == 0)
            {
                // Deleting removes the row, so no selection is kept for it.
                OrderDetailRpc.Delete(lastOrderDetail.ID);
                lastOrderDetail = null;
            }
            else
            {
                // Any other changed count is saved.
                OrderDetailRpc.UpdateNumber(lastOrderDetail.ID, lastOrderDetail.PlanNumber);
            }
            // Both lists are rebound, because a change to the planned count changes the remaining
            // numbers on the waiting list.
            BindPreOrderGrid();
            BindOrderGrid();
        }

        private void orderGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }
            // The row object becomes the selection below.
            var model = orderGrid.CurrentRow.DataBoundItem as OrderDetail;
            // Restores the previous row's status colour: secondary split over emergency over
            // default.
            if (lastOrderDetail != null)
            {
                foreach (DataGridViewRow item in orderGrid.Rows)
                {
                    if (lastOrderDetail.ID == (long)item.Cells["O_ID"].Value)
                    {
                        // The default back colour is the base, then emergency, then split, the
                        // same order BindOrderGrid uses.
                        var color = orderGrid.RowsDefaultCellStyle.BackColor;
                        if (lastOrderDetail.IsHurryButcher)
                        {
                            color = ColorTranslator.FromHtml("#CC9999");
                        }
                        if (lastOrderDetail.SecondarySplit)
                        {
                            color = ColorTranslator.FromHtml("#6699CC");
                        }
                        item.DefaultCellStyle.BackColor = color;
                        break;
                    }
                }
            }
            lastOrderDetail = model;
            // The selection colour uses the same priority as the status colours.
            var selectionColor = orderGrid.RowsDefaultCellStyle.SelectionBackColor;
            if (lastOrderDetail.IsHurryButcher)
            {
                selectionColor = ColorTranslator.FromHtml("#FF9900");
            }
            if (lastOrderDetail.SecondarySplit)
            {
                selectionColor = ColorTranslator.FromHtml("#006699");
            }
            orderGrid.CurrentRow.DefaultCellStyle.SelectionBackColor = selectionColor;
            orderGrid.Refresh();
        }

        /// <summary>
        /// Filter for the waiting list: true shows visible bills, false shows hidden ones, and null
        /// shows all.
        /// </summary>
        private bool? GetSelectType()
        {
            // Null means no filter, and it is returned when neither radio button above is checked.
            bool? selectType = null;
            if (showAvailable.Checked)
            {
                selectType = true;
            }
            else if (showHidden.Checked)
            {
                selectType = false;
            }
            return selectType;
        }

        /// <summary>
        /// Fires for both the radio button being unchecked and the one being checked, so one change
        /// reloads twice.
        /// </summary>
        private void showRadio_CheckedChanged(object sender, EventArgs e)
        {
            BindPreOrderGrid();
        }

        
        /// <summary>
        /// Kept so that InitScrollBar2 can remove the last handler.
        /// </summary>
        private ScrollEventHandler r1Scroll;

        /// <summary>
        /// The same sizing as InitScrollBar, applied to orderGrid with its 60-pixel rows. Example:
        /// a scroll value of 180 maps to row 3.
        /// </summary>
        private void InitScrollBar2()
        {
            vScrollBar2.Maximum = (orderGrid.RowCount - orderGrid.DisplayedRowCount(false) + 30) * orderGrid.RowTemplate.Height;
            vScrollBar2.Minimum = 0;
            vScrollBar2.SmallChange = orderGrid.RowTemplate.Height;
            vScrollBar2.LargeChange = orderGrid.RowTemplate.Height * 30;

            // Kept, so that each rebind puts this handler in place of the last one.
            vScrollBar2.Scroll -= r1Scroll;
            vScrollBar2.Scroll += r1Scroll = (sender, e) =>
            {
                r1Roll = e.NewValue / orderGrid.RowTemplate.Height;
                orderGrid.FirstDisplayedScrollingRowIndex = r1Roll;
            };
        }

        /// <summary>
        /// Kept so that InitScrollBar3 can remove the last handler.
        /// </summary>
        private ScrollEventHandler r2Scroll;

        /// <summary>
        /// The same sizing as InitScrollBar, applied to preOrderGrid. The row comes from integer
        /// division by 60.
        /// </summary>
        private void InitScrollBar3()
        {
            vScrollBar3.Maximum = (preOrderGrid.RowCount - preOrderGrid.DisplayedRowCount(false) + 30) * preOrderGrid.RowTemplate.Height;
            vScrollBar3.Minimum = 0;
            vScrollBar3.SmallChange = preOrderGrid.RowTemplate.Height;
            vScrollBar3.LargeChange = preOrderGrid.RowTemplate.Height * 30;

            // Kept, so that each rebind puts this handler in place of the last one.
            vScrollBar3.Scroll -= r2Scroll;
            vScrollBar3.Scroll += r2Scroll = (sender, e) =>
            {
                r2Roll = e.NewValue / preOrderGrid.RowTemplate.Height;
                preOrderGrid.FirstDisplayedScrollingRowIndex = r2Roll;
            };
        }
        #endregion

        #region Tab页3

        /// <summary>
        /// Reloads orderGrid3 every 5 seconds, started and stopped by tab3SearchBtn.
        /// </summary>
        private Thread bt3SyncTask;

        /// <summary>
        /// The selected bill on tab 3, which its keypad and buttons act on. Only a grid click sets
        /// it.
        /// </summary>
        private SelectHurryList lastHurry;

        /// <summary>
        /// Tab 3 has no date picker of its own, so only the grid and keypad are prepared here.
        /// </summary>
        private void Tab3Init()
        {
            orderGrid3.AutoGenerateColumns = false;
            orderGrid3.DataSource = null;

            AddKeyPadForTab3();
        }

        /// <summary>
        /// Key Names start with "_3" to keep them apart from the other tabs' keys. Each key passes
        /// its Text to InputHurryNumber.
        /// </summary>
        private void AddKeyPadForTab3()
        {
            for (int i = 1; i < 10; i++)
            {
                var btn = new Button()
                {
                    Name = "_3" + i,
                    Text = i.ToString(),
                    Size = new Size(80, 60),
                    TextAlign = ContentAlignment.MiddleCenter,
                    Margin = new Padding() { All = 10 },
                    Font = new Font("宋体", 15),
                };
                btn.Click += (sender, e) =>
                {
                    InputHurryNumber(btn.Text);
                };
                tab3KeyPanel.Controls.Add(btn);
            }
            var zero = new Button()
            {
                Name = "_30",
                Text = "0",
                Size = new Size(80, 60),
                TextAlign = ContentAlignment.MiddleCenter,
                Margin = new Padding() { All = 10 },
                Font = new Font("宋体", 15),
            };
            zero.Click += (sender, e) =>
            {
                InputHurryNumber(zero.Text);
            };
            tab3KeyPanel.Controls.Add(zero);
            var back = new Button()
            {
                Name = "_3back",
                Text = "←",
                Size = new Size(80, 60),
                TextAlign = ContentAlignment.MiddleCenter,
                Margin = new Padding() { All = 10 },
                Font = new Font("宋体", 15),
            };
            back.Click += (sender, e) =>
            {
                InputHurryNumber(back.Text);
            };
            tab3KeyPanel.Controls.Add(back);
            var clear = new Button()
            {
                Name = "_3clear",
                Text = "清空",
                Size = new Size(80, 60),
                TextAlign = ContentAlignment.MiddleCenter,
                Margin = new Padding() { All = 10 },
                Font = new Font("宋体", 15),
            };
            clear.Click += (sender, e) =>
            {
                InputHurryNumber(clear.Text);
            };
            tab3KeyPanel.Controls.Add(clear);
        }

        /// <summary>
        /// Keypad input on tab 3 edits the selected bill's emergency count in memory; a cleared
        /// value becomes 0.
        /// </summary>
        private void InputHurryNumber(string input)
        {
            if (lastHurry == null)
            {
                throw new Exception("请选择一条排宰明细");
            }
            // Same rule as tab 2. Example: 4 with "清空" gives 0, then "2" gives 2.
            lastHurry.HurryNumber = GetAfterNumber(lastHurry.HurryNumber, input).GetValueOrDefault();
            orderGrid3.Refresh();
        }

        /// <summary>
        /// Starts the refresh with a new thread, or aborts the running one.
        /// </summary>
        private void tab3SearchBtn_Click(object sender, EventArgs e)
        {
            if (bt3SyncTask == null || !bt3SyncTask.IsAlive)
            {
                bt3SyncTask = new Thread(Tb3SyncTask);
                bt3SyncTask.Start();
                tab3SearchBtn.BackColor = Color.FromArgb(15, 215, 107);
                tab3SearchBtn.ForeColor = Color.White;
            }
            else
            {
                bt3SyncTask.Abort();
                tab3SearchBtn.BackColor = Color.FromKnownColor(KnownColor.Control);
                tab3SearchBtn.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
            }
        }


        /// <summary>
        /// The same 5-second loop, rebinding orderGrid3.
        /// </summary>
        private void Tb3SyncTask()
        {
            while (true)
            {
                this.Invoke(new InvokeHandler(() =>
                {
                    BindOrderGrid3();
                }));

                Thread.Sleep(5000);
            }
        }

        /// <summary>
        /// The last emergency list fetched, keyed by bill ID.
        /// </summary>
        List<SelectHurryList> hurryList;

        /// <summary>
        /// The list follows the slaughter date of tab 2's butcherDateInput; tab 3 has no date
        /// picker of its own.
        /// </summary>
        private void BindOrderGrid3()
        {
            hurryList = OrderDetailRpc.GetSelectHurryList(butcherDateInput.Date.Value);
            // Keeps an unsaved keypad count across refreshes, as on the order grid.
            if (lastHurry != null)
            {
                // Matched by bill ID, because this list has one row per bill.
                var last = hurryList.FirstOrDefault(x => x.WeightBill_ID == lastHurry.WeightBill_ID);
                if (last != null)
                {
                    last.HurryNumber = lastHurry.HurryNumber;
                }
            }
            // Sorted by weighing bill number, highest first.
            orderGrid3.DataSource = hurryList.OrderByDescending(x => x.B3WeighBill_ID).ToList();
            // Only the selected row gets a colour on this grid.
            foreach (DataGridViewRow item in orderGrid3.Rows)
            {
                if (lastHurry != null && lastHurry.WeightBill_ID == (long)item.Cells["H_WeightBill_ID"].Value)
                {
                    lastHurry = item.DataBoundItem as SelectHurryList;
                    item.DefaultCellStyle.BackColor = orderGrid3.RowsDefaultCellStyle.SelectionBackColor;
                }
            }
            // vScrollBar4 is rebuilt, then r4Roll is restored below.
            InitScrollBar4();
            orderGrid3.ClearSelection();
            try
            {
                if (r4Roll != -1)
                {
                    orderGrid3.FirstDisplayedScrollingRowIndex = r4Roll;
                }
            }
            catch
            {
                r4Roll = -1;
            }
            orderGrid3.Refresh();
        }

        private void orderGrid3_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }
            // Only the last two columns act: ColumnCount-2 records and prints, and ColumnCount-1
            // opens the record view.
            if (e.ColumnIndex < orderGrid3.ColumnCount - 2)
            {
                return;
            }

            // This column records the count, shows a warning if needed, reloads the total and
            // prints.
            if (e.ColumnIndex == orderGrid3.ColumnCount - 2)
            {
                // A zero count records nothing.
                if (lastHurry.HurryNumber == 0)
                {
                    return;
                }
                // The count may not exceed the bill's weighed head count.
                if (lastHurry.HurryNumber > lastHurry.WeightNumber)
                {
                    throw new Exception("急宰头数多余排宰头数");
                }
                var multi = false;
                // Returns the record to print, and sets multi through the out argument.
                var hd = OrderDetailRpc.InsertHurryRecord(lastHurry, out multi);
                // The printed record shows the bill's total weighed head count next to the
                // emergency count.
                hd.TotalNumber = lastHurry.WeightNumber;
                // multi signals that several order rows matched this bill, so the user must adjust
                // the order by hand.
                if (multi)
                {
                    UMessageBox.Show("排宰顺序出现多条记录，请手动修改", "注意");
                }
                // After saving, the count is reloaded from the server, so the row shows the
                // recorded total instead of the typed value.
                lastHurry.HurryNumber = OrderDetailRpc.GetHurryRecordNumber(lastHurry.WeightBill_ID);
                orderGrid3.Refresh();
                // Prints after the grid is refreshed, then confirms to the user.
                HurryRecordPrint.Print(hd);
                UMessageBox.Show("打印成功");
            }
            else
            {
                // Opens the record view for this bill with its weighed head count.
                var view = new HurryRecordView(lastHurry.WeightBill_ID, lastHurry.WeightNumber);
                if (view.ShowDialog() == DialogResult.OK)
                {
                    // The dialog's Result is taken off the shown count.
                    lastHurry.HurryNumber -= view.Result;
                    orderGrid3.Refresh();
                }
            }
        }

        private void orderGrid3_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }
            // The clicked row becomes the selection.
            var model = orderGrid3.CurrentRow.DataBoundItem as SelectHurryList;
            if (lastHurry != null)
            {
                foreach (DataGridViewRow item in orderGrid3.Rows)
                {
                    if (lastHurry.WeightBill_ID == (long)item.Cells["H_WeightBill_ID"].Value)
                    {
                        // This grid has no status colours, so the old row goes back to the
                        // default.
                        item.DefaultCellStyle.BackColor = orderGrid3.RowsDefaultCellStyle.BackColor;
                        break;
                    }
                }
            }
            lastHurry = model;
            // Clicks on the record button skip the refresh here; that column's handler refreshes
            // itself.
            if (e.ColumnIndex != orderGrid3.Columns.Count - 2)
            {
                orderGrid3.Refresh();
            }
        }

        /// <summary>
        /// Kept so that InitScrollBar4 can remove the last handler.
        /// </summary>
        private ScrollEventHandler r4Scroll;

        /// <summary>
        /// The same sizing as InitScrollBar, applied to orderGrid3, and the scroll handler writes
        /// r4Roll.
        /// </summary>
        private void InitScrollBar4()
        {
            vScrollBar4.Maximum = (orderGrid3.RowCount - orderGrid3.DisplayedRowCount(false) + 30) * orderGrid3.RowTemplate.Height;
            vScrollBar4.Minimum = 0;
            vScrollBar4.SmallChange = orderGrid3.RowTemplate.Height;
            vScrollBar4.LargeChange = orderGrid3.RowTemplate.Height * 30;

            // Kept, so that each rebind puts this handler in place of the last one.
            vScrollBar4.Scroll -= r4Scroll;
            vScrollBar4.Scroll += r4Scroll = (sender, e) =>
            {
                r4Roll = e.NewValue / orderGrid3.RowTemplate.Height;
                orderGrid3.FirstDisplayedScrollingRowIndex = r4Roll;
            };
        }
        #endregion
    }
}
