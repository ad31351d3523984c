/*
 * Runs a weighing station in which a serial-port scale drives a live weight display, and each
 * click on a product button turns the shown weight into a barcoded record. That record is stored
 * locally, listed in the grid and optionally printed. The constructor loads dropdowns and plan
 * tasks from the server, or from XML cache files when the connection test fails. It then starts
 * four endless loops that refresh the network and sync icons, push local records to the server and
 * fetch completed totals. Start and End bracket a session, and End stamps all session records with
 * one shared end barcode and prints a summary. Enabling weighing opens the port and starts a
 * reader thread that parses frames in the model-specific format, and background threads reach
 * controls only through Invoke or BeginInvoke.
 */
using BO;
using QUASALIA.WinFormControl;
using QUASALIA.WinFormControl.WeightDataFormat;
using Forks.JsonRpc.Client;
using Newtonsoft.Json;
using SegmentationWeight.Rpc;
using SegmentationWeight.Rpc.Dto;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BO.Utils;
using System.IO;
using System.IO.Ports;

namespace SegmentationWeight
{
	/// <summary>
	/// IAfterLogin is satisfied by RoleName and Generate, and Generate hands back this same
	/// instance.
	/// </summary>
	public class SegmentationWeightForm : Form, IAfterLogin
	{
		/// <summary>
		/// Groups scale readings into runs. Readings inside the configured MinWeight..MaxWeight
		/// range build up the current run. The first reading outside that range closes the run and
		/// queues it, so one piece on the scale gives one queued run.
		/// </summary>
		private class WeighAvgControl
		{
			/// <summary>
			/// Static, so both queues are shared by every instance of the form and keep their
			/// contents after a form closes. Add enqueues and TryGetValue dequeues, and in this
			/// file both are called from the reader thread.
			/// </summary>
			private static ConcurrentQueue<List<Tuple<decimal, bool>>> mWeighList = new ConcurrentQueue<List<Tuple<decimal, bool>>>();

			/// <summary>
			/// The run being built. It is a plain list and only Add touches it, and a finished run
			/// is handed over whole to the queue.
			/// </summary>
			private static List<Tuple<decimal, bool>> _list = new List<Tuple<decimal, bool>>();

			/// <summary>
			/// Takes the oldest finished run and returns the static reading that occurs most often
			/// in it. Example: static readings 1.20, 1.22, 1.22 give 1.22. Returns false with 0
			/// when no run is queued or the run holds no static reading.
			/// </summary>
			public static bool TryGetValue(out decimal result)
			{
				if (mWeighList.TryDequeue(out List<Tuple<decimal, bool>> run))
				{
					// GroupBy keeps groups in order of first appearance, and the descending sort
					// is stable, so on a tie the value seen first in the run wins. Example: static
					// 1.20, 1.22, 1.20, 1.22 gives 1.20.
					IGrouping<decimal, decimal> grouping = (from x in (from x in run
						where x.Item2
						select x.Item1).GroupBy((decimal x) => x)
						orderby x.Count() descending
						select x).FirstOrDefault();
					// A null grouping means the run held only non-static readings, and that run
					// has already been dequeued, so it is dropped.
					if (grouping != null)
					{
						result = grouping.Key;
						return true;
					}
					result = 0m;
					return false;
				}
				result = 0m;
				return false;
			}

			/// <summary>
			/// Only in-range values are kept. An out-of-range value, such as an empty scale, never
			/// enters a run. It only ends the current run, and only when that run is not empty.
			/// </summary>
			public static void Add(decimal value, bool isStatic)
			{
				// Both bounds are inclusive. Example: with MinWeight 0.5 and MaxWeight 30,
				// readings of 0.5 and 30 join the run, and a 0.4 closes it.
				if (value >= SegmentationWeightContext.Config.MinWeight && value <= SegmentationWeightContext.Config.MaxWeight)
				{
					_list.Add(new Tuple<decimal, bool>(value, isStatic));
					return;
				}
				// A new list replaces the queued one, so the consumer and later Add calls never
				// share the same list.
				if (_list.Count > 0)
				{
					mWeighList.Enqueue(_list);
					_list = new List<Tuple<decimal, bool>>();
				}
			}
		}

		/// <summary>
		/// Bare file names, handed to XmlUtil for the dropdown cache written by InitCombox and read
		/// back when offline.
		/// </summary>
		private readonly string mDropDownSetsFileName = "SegmentationWeight_DropDownSets.xml";

		/// <summary>
		/// Cache of the last plan tasks loaded online, read back by InitPlanGoodsNumber when the
		/// connection test fails.
		/// </summary>
		private readonly string mProductTasksFileName = "SegmentationWeight_ProductTasks.xml";

		/// <summary>
		/// Assigned once, in InitCombox, from the server or from the cache.
		/// </summary>
		private DropDownSets mDropDownSets;

		/// <summary>
		/// Replaced on every batch change. RefreshUi sums it for the plan labels.
		/// </summary>
		private List<ProductTask> mProductTasks;

		/// <summary>
		/// Created unconfigured in the constructor. OpenSerialPort sets name, baud rate and data
		/// bits each time weighing is enabled.
		/// </summary>
		private SerialPort weightPort;

		/// <summary>
		/// Chosen in OpenSerialPort. It gives InQuery the frame start and end characters, the frame
		/// length and the parser.
		/// </summary>
		private IDataFormat _dataFormat;

		/// <summary>
		/// Stays null until weighing is first enabled, which is why the closing handler checks it
		/// before calling DisableWeight.
		/// </summary>
		private Thread _inQueryThread;

		/// <summary>
		/// Loop flag for InQuery. It is set true just before ReadData and cleared first thing in
		/// DisableWeight.
		/// </summary>
		private bool _mainProcessIsRun;

		/// <summary>
		/// Holds a partial frame across Read calls, so a frame split over two reads is still
		/// assembled.
		/// </summary>
		private readonly StringBuilder _dataStrBuilder = new StringBuilder();

		/// <summary>
		/// The selected goods entries from the goods-set file. The class buttons and the goods
		/// buttons are both built from it.
		/// </summary>
		private List<SegmentationWeightGoodSet> mSetList;

		/// <summary>
		/// Session list: records weighed since Start. End stamps and clears it.
		/// </summary>
		private BindingList<SegmentationWeightRecord> mWeightRecords = new BindingList<SegmentationWeightRecord>();

		/// <summary>
		/// Day list and the grid's data source. It survives End and is only pruned by Delete.
		/// </summary>
		private BindingList<SegmentationWeightRecord> mAllWeightRecords = new BindingList<SegmentationWeightRecord>();

		/// <summary>
		/// A product click sets it, and since nothing in this file resets it, later RefreshUi calls
		/// keep recomputing the plan figures.
		/// </summary>
		private bool mIsNeedRefreshPlan;

		/// <summary>
		/// These four loop threads are started in the constructor and aborted in the FormClosing
		/// handler.
		/// </summary>
		private readonly Thread _tdSyncAlreadyFromMiddleDb;

		private readonly Thread _tdSyncLocalToMiddleDb;

		private readonly Thread _tcCheckNetStatus;

		private readonly Thread _tcCheckSyncStatus;

		/// <summary>
		/// Written by CheckNetStatus and read by SyncLocalToMiddleDb. It starts false, so the first
		/// successful test draws the working icon.
		/// </summary>
		private bool laseConnection;

		/// <summary>
		/// Goods id sent with the progress query. End resets it to 0.
		/// </summary>
		private long _selectGoodsID;

		/// <summary>
		/// Daily barcode serial and the day it belongs to. GetLiuShuiHao reseeds the serial when
		/// the day changes.
		/// </summary>
		private int globleLiuShuiHao;

		private DateTime globleLiuShuiHaoDay;

		/// <summary>
		/// Set by Start and cleared by End. BtnGoods_Click refuses to create records while it is
		/// false.
		/// </summary>
		private bool _alreadyStart;

		private bool _enableWeight;

		private bool _enablePrint;

		/// <summary>
		/// Composite format for the live weight label. OpenSerialPort may widen it, and
		/// DisableWeight resets it to two decimals.
		/// </summary>
		private string format = "{0:0.00}";

		private IContainer components;

		private SplitContainer splitContainer1;

		private Panel panel1;

		private Panel panel2;

		private Label lblChengZhong;

		private Button btnWeightSet;

		private SplitContainer splitContainer2;

		private FlowLayoutPanel flpGoods;

		private FlowLayoutPanel flpClass;

		private Button btnGoodsSet;

		private TableLayoutPanel tableLayoutPanel1;

		private Label label1;

		private Label label2;

		private Label label3;

		private Label lblGoodsName;

		private Label lblNumber;

		private Label lblWeight;

		private UDataGridView uDataGridView1;

		private Panel panel3;

		private ComboBox cbxBatch;

		private ComboBox cbxWorkUnit;

		private Label label6;

		private Label label5;

		private ComboBox cbxWorkShop;

		private Label label4;

		private Label label7;

		private Label label8;

		private Label label9;

		private Label lblPlanWeight;

		private Label lblPlanNumber;

		private Label lblLeftWeight;

		private Label lblLeftNumber;

		private Label label11;

		private Label label10;

		private PictureBox picSyncStatus;

		private PictureBox picNetStatus;

		private Button btnEnd;

		private Button btnStart;

		private Label lblGoodsSpec;

		private Button btnEnableWeight;

		private Button btnEnablePrint;

		private Button btnRePrint;

		private Button btnSumbit;

		private Button btnDelete;

		private DataGridViewTextBoxColumn 序号;

		private DataGridViewTextBoxColumn 条码;

		private DataGridViewTextBoxColumn 产品;

		private DataGridViewTextBoxColumn 重量;

		public SegmentationWeightForm()
		{
			InitializeComponent();
			// The grid columns are declared in InitializeComponent and bound by DataPropertyName.
			// Without this line, the grid would also add a column for each record property.
			uDataGridView1.AutoGenerateColumns = false;
			// Only the object is created here. OpenSerialPort sets name, baud rate and data bits
			// before each open.
			weightPort = new SerialPort();
			// Stops the reader thread and closes the port before the polling threads are aborted.
			// The background loops run forever, so they end only here.
			base.FormClosing += delegate
			{
				// The IsAlive check guards DisableWeight, which reads _inQueryThread directly and
				// would fail on a form where weighing was never enabled.
				if (_inQueryThread != null && _inQueryThread.IsAlive)
				{
					DisableWeight();
				}
				if (_tdSyncLocalToMiddleDb != null && _tdSyncLocalToMiddleDb.IsAlive)
				{
					_tdSyncLocalToMiddleDb.Abort();
				}
				if (_tdSyncAlreadyFromMiddleDb != null && _tdSyncAlreadyFromMiddleDb.IsAlive)
				{
					_tdSyncAlreadyFromMiddleDb.Abort();
				}
				if (_tcCheckNetStatus != null && _tcCheckNetStatus.IsAlive)
				{
					_tcCheckNetStatus.Abort();
				}
				if (_tcCheckSyncStatus != null && _tcCheckSyncStatus.IsAlive)
				{
					_tcCheckSyncStatus.Abort();
				}
			};
			// The combo boxes must be bound before InitPlanGoodsNumber reads cbxBatch.Text, and
			// before the threads that read the labels and combos start.
			InitCombox();
			InitPlanGoodsNumber();
			// Threads created with new Thread are foreground threads by default, so these endless
			// loops would keep the process alive if the closing handler did not abort them.
			_tdSyncAlreadyFromMiddleDb = new Thread(SyncAlreadyFromMiddleDb);
			_tdSyncAlreadyFromMiddleDb.Start();
			_tdSyncLocalToMiddleDb = new Thread(SyncLocalToMiddleDb);
			_tdSyncLocalToMiddleDb.Start();
			_tcCheckNetStatus = new Thread(CheckNetStatus);
			_tcCheckNetStatus.Start();
			_tcCheckSyncStatus = new Thread(CheckSyncStatus);
			_tcCheckSyncStatus.Start();
		}

		/// <summary>
		/// Polls once a second and reloads the sync-status icon from QUASALIA.WinFormControl.dll
		/// resources on every pass; the icon it replaces is disposed.
		/// </summary>
		private void CheckSyncStatus()
		{
			while (true)
			{
				string imageName = "stop.png";
				// Queried on every pass, so the icon lags the sync state by at most about one
				// second.
				if (SegmentationWeightRecordRpc.GetInstance().IsSyncSucessed())
				{
					imageName = "working.png";
				}
				string path = Path.Combine(Application.StartupPath, "QUASALIA.WinFormControl.dll");
				Stream manifestResourceStream = Assembly.LoadFile(path).GetManifestResourceStream($"QUASALIA.WinFormControl.Images.{imageName}");
				if (InvokeRequired)
				{
					BeginInvoke(new Action(delegate
					{
						Image old = picSyncStatus.Image;
						// The stream is not closed, because an image made by Image.FromStream
						// keeps reading from its stream for as long as the image lives.
						picSyncStatus.Image = Image.FromStream(manifestResourceStream);
						old?.Dispose();
						picSyncStatus.Refresh();
					}));
				}
				else
				{
					Image old = picSyncStatus.Image;
					picSyncStatus.Image = Image.FromStream(manifestResourceStream);
					old?.Dispose();
					picSyncStatus.Refresh();
				}
				Thread.Sleep(1000);
			}
		}

		/// <summary>
		/// Redraws the network icon while the connection is down, or once on the first successful
		/// test after being down. While it stays up, it only sleeps. laseConnection also gates
		/// SyncLocalToMiddleDb. Exceptions are swallowed so the loop keeps running.
		/// </summary>
		private void CheckNetStatus()
		{
			while (true)
			{
				try
				{
					bool isConnected = LoginRpcUtil.TestConnection(500);
					// Connection down: the stop icon is redrawn on every pass. First success after
					// being down: the working icon is drawn once. Still up: the else branch only
					// sleeps.
					if (!isConnected || !laseConnection)
					{
						string imageName = "stop.png";
						if (isConnected)
						{
							imageName = "working.png";
						}
						string path = Path.Combine(Application.StartupPath, "QUASALIA.WinFormControl.dll");
						Stream manifestResourceStream = Assembly.LoadFile(path).GetManifestResourceStream($"QUASALIA.WinFormControl.Images.{imageName}");
						if (InvokeRequired)
						{
							BeginInvoke(new Action(delegate
							{
								picNetStatus.Image = Image.FromStream(manifestResourceStream);
								picNetStatus.Refresh();
							}));
						}
						else
						{
							picNetStatus.Image = Image.FromStream(manifestResourceStream);
							picNetStatus.Refresh();
						}
						laseConnection = isConnected;
					}
					else
					{
						// The continue skips the sleep at the loop bottom, so each pass waits
						// exactly once whichever branch it takes.
						Thread.Sleep(1000);
						continue;
					}
				}
				catch (Exception)
				{
				}
				Thread.Sleep(1000);
			}
		}

		/// <summary>
		/// Every second while connected and once the window exists, posts SyncToServer to the UI
		/// thread, so the sync runs on the UI thread rather than on this one.
		/// </summary>
		private void SyncLocalToMiddleDb()
		{
			while (true)
			{
				// BeginInvoke needs the window handle, so nothing is posted before the form has
				// been shown.
				if (laseConnection && IsHandleCreated)
				{
					this.BeginInvoke(new Action(delegate
					{
						// Posted with BeginInvoke, so whatever time SyncToServer takes is spent on
						// the UI thread.
						SegmentationWeightRecordRpc.GetInstance().SyncToServer();
					}));
				}
				Thread.Sleep(1000);
			}
		}

		/// <summary>
		/// The handler is wired in InitializeComponent, so it is already attached when InitCombox
		/// binds the batch list.
		/// </summary>
		private void cbxBatch_SelectedIndexChanged(object sender, EventArgs e)
		{
			InitPlanGoodsNumber();
		}

		/// <summary>
		/// With a connection, loads the plan tasks for the batch shown in cbxBatch and caches them
		/// to XML. Without one, reads the last cached file instead. Nothing is loaded while the
		/// batch box text equals the type-name string.
		/// </summary>
		private void InitPlanGoodsNumber()
		{
			if (cbxBatch.Text != "SegmentationWeight.DropDownSet_Detail")
			{
				if (LoginRpcUtil.TestConnection(1000))
				{
					// The batch goes to the server as its display text, not its ID. The reply is a
					// JSON string that is deserialized next.
					string json = RpcFacade.Call<string>("/MainSystem/B3ClientService/Rpcs/BillRpc/ProductTaskRpc/GetListByBatch", cbxBatch.Text);
					mProductTasks = JsonConvert.DeserializeObject<List<ProductTask>>(json);
					// Each online load overwrites the cache, so the offline path always sees the
					// tasks from the most recent successful load.
					XmlUtil.SerializerObjToFile(mProductTasks, mProductTasksFileName);
				}
				else
				{
					mProductTasks = XmlUtil.DeserializeFromFile<List<ProductTask>>(mProductTasksFileName);
				}
			}
		}

		/// <summary>
		/// Dropdown lists follow the same pattern: fetch from the server and cache to XML when
		/// online, otherwise read the cached file. A missing set leaves its combo box unbound. Work
		/// units use Code as their value, because that value goes into the barcode.
		/// </summary>
		private void InitCombox()
		{
			if (LoginRpcUtil.TestConnection(500))
			{
				// Fetching all three sets in one step means a failed RPC here throws, and the
				// cache is not rewritten.
				mDropDownSets = GetmDropDownSets();
				XmlUtil.SerializerObjToFile(mDropDownSets, mDropDownSetsFileName);
			}
			else
			{
				mDropDownSets = XmlUtil.DeserializeFromFile<DropDownSets>(mDropDownSetsFileName);
			}
			DropDownSet workShopSet = mDropDownSets.Details.FirstOrDefault((DropDownSet x) => x.Name == DropDownSets.车间);
			if (workShopSet != null)
			{
				// The sets are found by Name, so the order in which GetmDropDownSets adds them
				// does not matter.
				cbxWorkShop.DataSource = workShopSet.Details;
				cbxWorkShop.DisplayMember = "Name";
				cbxWorkShop.ValueMember = "ID";
			}
			DropDownSet workUnitSet = mDropDownSets.Details.FirstOrDefault((DropDownSet x) => x.Name == DropDownSets.单元);
			if (workUnitSet != null)
			{
				cbxWorkUnit.DataSource = workUnitSet.Details;
				cbxWorkUnit.DisplayMember = "Name";
				cbxWorkUnit.ValueMember = "Code";
			}
			DropDownSet batchSet = mDropDownSets.Details.FirstOrDefault((DropDownSet x) => x.Name == DropDownSets.批次);
			if (batchSet != null)
			{
				cbxBatch.DataSource = batchSet.Details;
				cbxBatch.DisplayMember = "Name";
				cbxBatch.ValueMember = "ID";
			}
		}

		/// <summary>
		/// The collection initializer adds into the Details list that DropDownSets itself creates.
		/// Each builder makes one RPC.
		/// </summary>
		private DropDownSets GetmDropDownSets()
		{
			return new DropDownSets
			{
				Details = 
				{
					GetWrokUnitSet(),
					GetWrokShopSet(),
					GetProductBatchSet()
				}
			};
		}

		/// <summary>
		/// Copies the server's JSON list into a new set stored under the fixed batch key. The shop
		/// and unit builders below do the same with their own key.
		/// </summary>
		private DropDownSet GetProductBatchSet()
		{
			string json = RpcFacade.Call<string>("/MainSystem/B3ClientService/Rpcs/BaseInfoRpc/GetProductBatchList");
			DropDownSet dropDownSet = new DropDownSet();
			dropDownSet.Name = DropDownSets.批次;
			foreach (DropDownSet_Detail item in JsonConvert.DeserializeObject<List<DropDownSet_Detail>>(json))
			{
				dropDownSet.Details.Add(item);
			}
			return dropDownSet;
		}

		private DropDownSet GetWrokShopSet()
		{
			string json = RpcFacade.Call<string>("/MainSystem/B3ClientService/Rpcs/BaseInfoRpc/GetWorkShopList");
			DropDownSet dropDownSet = new DropDownSet();
			dropDownSet.Name = DropDownSets.车间;
			foreach (DropDownSet_Detail item in JsonConvert.DeserializeObject<List<DropDownSet_Detail>>(json))
			{
				dropDownSet.Details.Add(item);
			}
			return dropDownSet;
		}

		private DropDownSet GetWrokUnitSet()
		{
			string json = RpcFacade.Call<string>("/MainSystem/B3ClientService/Rpcs/BaseInfoRpc/GetWorkUnitList");
			DropDownSet dropDownSet = new DropDownSet();
			dropDownSet.Name = DropDownSets.单元;
			foreach (DropDownSet_Detail item in JsonConvert.DeserializeObject<List<DropDownSet_Detail>>(json))
			{
				dropDownSet.Details.Add(item);
			}
			return dropDownSet;
		}

		/// <summary>
		/// Does nothing unless weighing is enabled. Throws when the baud rate is not configured.
		/// The protocol is chosen by scale model, and unknown names fall back to the Xk3190D10
		/// format.
		/// </summary>
		private void OpenSerialPort()
		{
			if (_enableWeight)
			{
				if (!SegmentationWeightContext.Config.RateSet.HasValue)
				{
					throw new Exception("请先配置称相关信息");
				}
				weightPort.PortName = SegmentationWeightContext.Config.ComSet;
				weightPort.BaudRate = SegmentationWeightContext.Config.RateSet.Value;
				// BitSet is read with .Value, so an unset BitSet throws InvalidOperationException
				// here, before the try around Open.
				weightPort.DataBits = SegmentationWeightContext.Config.BitSet.Value;
				// The buffer size is set before Open, because SerialPort does not accept a new
				// buffer size once the port is open.
				weightPort.ReadBufferSize = 409600;
				if (!string.IsNullOrEmpty(SegmentationWeightContext.Config.Format))
				{
					// Wraps the configured pattern into a composite format. Example: "0.000"
					// becomes "{0:0.000}".
					format = "{0:{format}}".Replace("{format}", SegmentationWeightContext.Config.Format);
				}
				// Model names are matched exactly and case-sensitively. IND231 shares the Xk3124
				// frame format.
				switch (SegmentationWeightContext.Config.WeightSet)
				{
				case "IND560":
					_dataFormat = new IND560DataFormat();
					break;
				case "IND231":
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
						weightPort.Open();
					}
					// Thrown, as the refusal above, so no reader starts on a closed port.
					catch (InvalidOperationException)
					{
						throw new Exception("指定的端口已打开");
					}
					catch (UnauthorizedAccessException)
					{
						throw new Exception("对端口的访问被拒绝");
					}
				}
			}
		}

		/// <summary>
		/// The new thread is kept in _inQueryThread so DisableWeight and the closing handler can
		/// check and stop it. Each enable starts a fresh thread.
		/// </summary>
		private void ReadData()
		{
			(_inQueryThread = new Thread(InQuery)).Start();
		}

		/// <summary>
		/// Reads raw characters and assembles frames. A Beginchar always restarts the frame. An
		/// Endchar completes it only when exactly DataLength-1 characters come before it, so the
		/// full frame is DataLength characters long. Characters arriving before any Beginchar are
		/// dropped.
		/// </summary>
		private void InQuery()
		{
			while (_mainProcessIsRun)
			{
				// When nothing is waiting, the loop sleeps 1 ms and then goes on with an empty
				// buffer, so that pass reads nothing.
				int bytesToRead = weightPort.BytesToRead;
				if (bytesToRead == 0)
				{
					Thread.Sleep(1);
				}
				char[] buffer = new char[bytesToRead];
				if (weightPort.IsOpen)
				{
					weightPort.Read(buffer, 0, bytesToRead);
					foreach (char c in buffer)
					{
						if (c == _dataFormat.Beginchar)
						{
							_dataStrBuilder.Clear();
							_dataStrBuilder.Append(c);
							continue;
						}
						// Example: with DataLength 12, an Endchar completes the frame only when
						// the builder already holds 11 characters. An Endchar at any other length
						// falls through and is stored as data.
						if (c == _dataFormat.Endchar && _dataStrBuilder.Length == _dataFormat.DataLength - 1)
						{
							_dataStrBuilder.Append(c);
							if (_dataFormat.ParseAscii(_dataStrBuilder.ToString(), out string data, out bool isStatic))
							{
								// WeightType 0 shows each parsed value directly, with an empty
								// value shown as 0. Any other type also feeds WeighAvgControl to
								// collect runs.
								if (SegmentationWeightContext.Config.WeightType == 0)
								{
									if (string.IsNullOrEmpty(data))
									{
										data = "0";
									}
									// Invoke waits for the UI thread, so the reader does not
									// continue until the label has been updated.
									Invoke(new Action(delegate
									{
										lblChengZhong.Text = string.Format(format, decimal.Parse(data));
										if (data != "0")
										{
											_ = isStatic;
										}
									}));
								}
								else
								{
									// Only values that parse feed WeighAvgControl. A frame that
									// parses but carries a non-numeric value updates nothing.
									if (decimal.TryParse(data, out decimal result))
									{
										Invoke(new Action(delegate
										{
											lblChengZhong.Text = string.Format(format, result);
										}));
										WeighAvgControl.Add(result, isStatic);
									}
									// One queued run is taken for each parsed frame. The value it
									// yields is not written to any control here.
									if (WeighAvgControl.TryGetValue(out result))
									{
										Invoke(new Action(delegate
										{
											if (data != "0")
											{
												_ = isStatic;
											}
										}));
									}
								}
							}
							// The buffer is cleared after every completed frame, whether or not it
							// parsed.
							_dataStrBuilder.Clear();
						}
						else if (_dataStrBuilder.Length != 0)
						{
							_dataStrBuilder.Append(c);
						}
					}
				}
			}
		}

		/// <summary>
		/// Clearing _mainProcessIsRun first and then waiting briefly lets InQuery leave its loop on
		/// its own before Abort is used. The display format goes back to two decimals.
		/// </summary>
		private void DisableWeight()
		{
			_mainProcessIsRun = false;
			// Zero is shown in the format still in force before it is reset. Example: "{0:0.000}"
			// shows 0.000.
			lblChengZhong.Text = string.Format(format, 0);
			format = "{0:0.00}";
			// The 10 ms pause gives InQuery time to see the cleared flag and leave its loop on its
			// own.
			Thread.Sleep(10);
			if (_inQueryThread.IsAlive)
			{
				_inQueryThread.Abort();
			}
			if (weightPort.IsOpen)
			{
				weightPort.Close();
			}
		}

		private void btnGoodsSet_Click(object sender, EventArgs e)
		{
			SegmentationWeightGoodsSetForm segmentationWeightGoodsSetForm = new SegmentationWeightGoodsSetForm();
			if (segmentationWeightGoodsSetForm.ShowDialog() == DialogResult.OK)
			{
				// Only an OK result rebuilds the buttons. Cancelling the settings dialog leaves
				// the current buttons unchanged.
				InitControl();
			}
		}

		private void SegmentationWeightForm_Load(object sender, EventArgs e)
		{
			// Runs a second time after the constructor's call, with the batch box now bound.
			InitPlanGoodsNumber();
			InitWeightRecords();
			// The plan flag is still false at load, so this only binds the grid to today's
			// records.
			RefreshUi();
			InitControl();
			btnEnd.BackColor = SystemColors.Control;
			btnStart.BackColor = Color.Green;
		}

		private void InitWeightRecords()
		{
			mAllWeightRecords = GetAllWeightRecords();
		}

		/// <summary>
		/// Today's records are inserted at the top while Index counts up, so the grid shows the
		/// newest first and the top row carries the highest Index.
		/// </summary>
		private BindingList<SegmentationWeightRecord> GetAllWeightRecords()
		{
			// Example: records A, B, C in server order end up shown as C (Index 3), B (2), A (1).
			BindingList<SegmentationWeightRecord> todayList = SegmentationWeightRecordRpc.GetInstance().GetTodayList();
			BindingList<SegmentationWeightRecord> bindingList = new BindingList<SegmentationWeightRecord>();
			foreach (SegmentationWeightRecord item in todayList)
			{
				item.Index = bindingList.Count + 1;
				bindingList.Insert(0, item);
			}
			return bindingList;
		}

		/// <summary>
		/// Reads the goods-set file and keeps the selected entries. If none are selected, the
		/// existing class buttons are left untouched. One class button is made per distinct Name.
		/// </summary>
		private void InitControl()
		{
			// The file name comes from the settings form's static field, so both forms read and
			// write the same file.
			mSetList = (from x in XmlUtil.DeserializeFromFile<List<SegmentationWeightGoodSet>>(SegmentationWeightGoodsSetForm.SegmentationWeightGoodsSetFileName)
				where x.IsSelected
				select x).ToList();
			if (mSetList.Count < 1)
			{
				return;
			}
			flpClass.Controls.Clear();
			// Groups come out in order of each name's first appearance in the file.
			foreach (IGrouping<string, SegmentationWeightGoodSet> group in from x in mSetList
				group x by x.Name)
			{
				Button button = CreateClassButton(group.Key);
				flpClass.Controls.Add(button);
			}
		}

		private Button CreateClassButton(string text)
		{
			Button button = new Button
			{
				Text = text
			};
			// Every class button shares Btn_Click, which tells the buttons apart by their Text.
			button.Click += Btn_Click;
			button.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			button.BackColor = SystemColors.Control;
			button.Width = 100;
			button.Height = 60;
			return button;
		}

		private void Btn_Click(object sender, EventArgs e)
		{
			// Only the clicked class is highlighted. The goods panel is then rebuilt from mSetList
			// with the entries of that class.
			string text = (sender as Button).Text;
			foreach (Button control in flpClass.Controls)
			{
				if (control.Text == text)
				{
					control.BackColor = Color.Aqua;
				}
				else
				{
					control.BackColor = SystemColors.Control;
				}
			}
			flpGoods.Controls.Clear();
			foreach (SegmentationWeightGoodSet set in from x in mSetList
				where x.Name == text
				select x)
			{
				Button button = CreateGoodsButton(set);
				flpGoods.Controls.Add(button);
			}
		}

		private Button CreateGoodsButton(SegmentationWeightGoodSet set)
		{
			Button button = new Button
			{
				Text = set.Goods_Name,
				Tag = set,
				Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134)
			};
			button.Click += BtnGoods_Click;
			button.BackColor = SystemColors.Control;
			button.Width = 140;
			button.Height = 80;
			return button;
		}

		/// <summary>
		/// Requires Start first. Each click makes one record from the weight currently shown. The
		/// record is inserted locally first to get its ID, then added to both the day list and the
		/// session list, and then printed if printing is on. DoEvents lets the green highlight
		/// paint before the work runs.
		/// </summary>
		private void BtnGoods_Click(object sender, EventArgs e)
		{
			if (!_alreadyStart)
			{
				MessageBox.Show("先点击开始按钮");
				return;
			}
			(sender as Button).BackColor = Color.Green;
			Button button = sender as Button;
			Application.DoEvents();
			SegmentationWeightGoodSet segmentationWeightGoodSet = button.Tag as SegmentationWeightGoodSet;
			// The labels and _selectGoodsID change before GetRecordBySet runs. If that call throws
			// because no work unit is chosen, the labels still show the new product but no record
			// is stored.
			lblGoodsName.Text = segmentationWeightGoodSet.Goods_Name;
			lblGoodsSpec.Text = segmentationWeightGoodSet.Goods_Spec;
			_selectGoodsID = segmentationWeightGoodSet.Goods_ID;
			mIsNeedRefreshPlan = true;
			SegmentationWeightRecord record = GetRecordBySet(segmentationWeightGoodSet);
			long id = LocalDmoSession.Insert(record);
			record.ID = id;
			// The Index continues from the day list. Example: with 5 records today, the new one
			// gets 6.
			record.Index = mAllWeightRecords.Count + 1;
			mAllWeightRecords.Insert(0, record);
			mWeightRecords.Insert(0, record);
			RefreshUi();
			if (_enablePrint)
			{
				PrintGoodsEntity(record);
			}
			button.BackColor = SystemColors.Control;
			Application.DoEvents();
		}

		private void PrintGoodsEntity(SegmentationWeightRecord record)
		{
			SegmentationWeightPrint.Print5050(CreatePrintEntity(record));
		}

		private PrintEntity CreatePrintEntity(SegmentationWeightRecord record)
		{
			PrintEntity printEntity = new PrintEntity();
			printEntity.AccountingUnit_Name = "示例食品厂";
			printEntity.Goods_Name = record.Goods_Name;
			printEntity.Date = DateTime.Today;
			printEntity.Checker = "001";
			printEntity.StoreCondition = "0-4℃   4日";
			printEntity.Place = "示例市示例路1号";
			printEntity.TelNumber = "000-00000000";
			printEntity.BarCode = record.BarCode;
			// The QR payload is the configured OutAddress followed by a query string carrying the
			// barcode and goods id.
			printEntity._2DQRCode = ButcherAppContext.Context.UrlConfig.OutAddress + $"?code={printEntity.BarCode}&gid={record.Goods_ID}";
			// "#0.##" drops trailing zeros. Examples: 2.50 prints as 2.5, 3 as 3, and 0.456 as
			// 0.46.
			printEntity.Weight = record.Weight.ToString("#0.##");
			return printEntity;
		}

		/// <summary>
		/// Plan figures are the sums of the batch tasks whose Goods_Name matches the selected
		/// product. Number is the weight and SecondNumber the count. The grid is bound only when
		/// there is at least one record.
		/// </summary>
		private void RefreshUi()
		{
			if (mIsNeedRefreshPlan)
			{
				// Tasks are matched by the product name label, not by goods id. No matching task
				// gives a sum of 0, shown as "0".
				lblPlanWeight.Text = (from x in mProductTasks
					where x.Goods_Name == lblGoodsName.Text
					select x).Sum((ProductTask x) => x.Number).ToString("#0.##");
				lblPlanNumber.Text = (from x in mProductTasks
					where x.Goods_Name == lblGoodsName.Text
					select x).Sum((ProductTask x) => x.SecondNumber).ToString("#0.##");
			}
			if (mAllWeightRecords.Count >= 1)
			{
				uDataGridView1.DataSource = mAllWeightRecords;
				// Clearing the current cell means Reprint and Delete only act after the user picks
				// a row.
				uDataGridView1.CurrentCell = null;
			}
		}

		/// <summary>
		/// Every 2 s while a product is selected, asks the server for "weight,count" for the
		/// selected goods and batch. Remaining equals plan minus done. Example: a plan of 100 and
		/// 40 done shows 60. Failures are only logged.
		/// </summary>
		private void SyncAlreadyFromMiddleDb()
		{
			while (true)
			{
				// An empty product label, as set by End, pauses the polling until the next product
				// click.
				if (!string.IsNullOrWhiteSpace(lblGoodsName.Text) && IsHandleCreated)
				{
					BeginInvoke(new Action(delegate
					{
						try
						{
							// The reply is split on commas. Element 0 is the weight and element 1
							// the count. A reply without a comma throws inside the try and is only
							// logged.
							string[] weightAndNumber = RpcFacade.Call<string>("/MainSystem/B3ClientService/Rpcs/BillRpc/SegmentationWeightRecordRpc/GetCountByNameAndBatch", _selectGoodsID, cbxBatch.Text).Split(',');
							lblNumber.Text = weightAndNumber[1];
							lblWeight.Text = weightAndNumber[0];
							lblLeftNumber.Text = (GetDecimal(lblPlanNumber.Text) - GetDecimal(lblNumber.Text)).ToString();
							lblLeftWeight.Text = (GetDecimal(lblPlanWeight.Text) - GetDecimal(lblWeight.Text)).ToString();
						}
						catch (Exception ex)
						{
							LogUtil.Error(ex.ToString());
						}
					}));
				}
				Thread.Sleep(2000);
			}
		}

		/// <summary>
		/// An empty label counts as 0, so cleared plan labels do not break the subtraction.
		/// </summary>
		private decimal GetDecimal(string value)
		{
			// Only an exactly empty string maps to 0. Other non-numeric text throws
			// FormatException, which the caller's try catches.
			if (value == "")
			{
				return decimal.Zero;
			}
			return decimal.Parse(value);
		}

		/// <summary>
		/// The barcode is the fixed prefix, then today's date as yyyyMMdd, then the work-unit code,
		/// then a 5-digit daily serial. Weight is parsed back from the displayed scale text.
		/// </summary>
		private SegmentationWeightRecord GetRecordBySet(SegmentationWeightGoodSet set)
		{
			if (string.IsNullOrWhiteSpace(cbxWorkUnit.SelectedValue?.ToString()))
			{
				throw new Exception("请选择工作单元");
			}
			SegmentationWeightRecord segmentationWeightRecord = new SegmentationWeightRecord();
			segmentationWeightRecord.Goods_ID = set.Goods_ID;
			string liuShuiHao = GetLiuShuiHao();
			// Example: the prefix, 8 date digits, a work-unit code of 07 and serial 00043 are
			// joined with no separators.
			segmentationWeightRecord.BarCode = "A26091201" + DateTime.Today.ToString("yyyyMMdd") + $"{cbxWorkUnit.SelectedValue}" + liuShuiHao;
			segmentationWeightRecord.Goods_Name = set.Goods_Name;
			segmentationWeightRecord.Goods_Spec = set.Goods_Spec;
			segmentationWeightRecord.BiaoShi = cbxWorkUnit.Text;
			segmentationWeightRecord.ProductBatch = cbxBatch.Text;
			// The weight comes from the label text, so it is rounded to the display format.
			// Example: a raw 1.2345 shown with "{0:0.00}" is stored as 1.23.
			decimal weight = Convert.ToDecimal(lblChengZhong.Text);
			segmentationWeightRecord.Weight = weight;
			// Left empty until End writes the shared end barcode into it.
			segmentationWeightRecord.CardBarCode = "";
			return segmentationWeightRecord;
		}

		/// <summary>
		/// On first use each day, the serial is seeded from that day's total count, then
		/// incremented. Example: a count of 42 yields "00043". A count of 0 is re-seeded on the
		/// next call.
		/// </summary>
		private string GetLiuShuiHao()
		{
			if (globleLiuShuiHao == 0 || globleLiuShuiHaoDay != DateTime.Today)
			{
				globleLiuShuiHaoDay = DateTime.Today;
				// The seed comes from the RPC class's day count, so the serial continues after
				// records made earlier in the day.
				globleLiuShuiHao = SegmentationWeightRecordRpc.GetTodayTotalCount(DateTime.Today);
			}
			globleLiuShuiHao++;
			// D5 pads to five digits. Past 99999 the serial grows to six digits, and the barcode
			// grows with it.
			return globleLiuShuiHao.ToString("D5");
		}

		public string RoleName => "分割称重";

		public Form Generate()
		{
			// Returns this instance itself, so the same form, with its running threads, is what
			// the caller shows.
			return this;
		}

		private void btnWeightSet_Click(object sender, EventArgs e)
		{
			WeightSettingFrom weightSettingFrom = new WeightSettingFrom();
			// The new settings take effect the next time weighing is enabled, because
			// OpenSerialPort reads the config on each open.
			weightSettingFrom.ShowDialog();
		}

		private void btnStart_Click(object sender, EventArgs e)
		{
			// Start only sets the session flag and button states. It does not touch the scale or
			// the printer.
			_alreadyStart = true;
			btnStart.Enabled = false;
			btnEnd.Enabled = true;
			btnStart.BackColor = SystemColors.Control;
			btnEnd.BackColor = Color.ForestGreen;
		}

		/// <summary>
		/// Ends the session. Every record weighed since Start gets the same end barcode ("fgend" +
		/// work unit + yyyyMMddHHmmss), saved locally, and a summary label is printed. Only the
		/// session list is cleared. The day list stays.
		/// </summary>
		private void btnEnd_Click(object sender, EventArgs e)
		{
			_alreadyStart = false;
			_selectGoodsID = 0L;
			// Clearing the product name also pauses the progress polling in
			// SyncAlreadyFromMiddleDb.
			lblGoodsName.Text = "";
			lblPlanWeight.Text = "";
			lblPlanNumber.Text = "";
			lblLeftNumber.Text = "";
			lblLeftWeight.Text = "";
			if (mWeightRecords.Count > 0)
			{
				// The timestamp has a resolution of one second, so one end barcode is shared by
				// the whole session.
				string endBarCode = GetEndBarCode();
				foreach (SegmentationWeightRecord record in mWeightRecords)
				{
					record.CardBarCode = endBarCode;
					// Only the CardBarCode column is written for each record.
					LocalDmoSession.Update(record, "CardBarCode");
				}
				// The summary is printed before the list is cleared, because PrintEnd sums
				// mWeightRecords.
				PrintEnd(endBarCode);
				mWeightRecords.Clear();
			}
			btnStart.Enabled = true;
			btnEnd.Enabled = false;
			btnEnd.BackColor = SystemColors.Control;
			btnStart.BackColor = Color.ForestGreen;
		}

		/// <summary>
		/// Total weight and piece count cover only the current session's records.
		/// </summary>
		private void PrintEnd(string barcode)
		{
			SegmentationWeightPrint.PrintEnd5050(new PrintEntity
			{
				Weight = mWeightRecords.Sum((SegmentationWeightRecord x) => x.Weight).ToString(),
				Number = mWeightRecords.Count.ToString(),
				BarCode = barcode,
				AccountingUnit_Name = "示例食品厂"
			});
		}

		private string GetEndBarCode()
		{
			// Example: work-unit code 07 gives "fgend07" followed by 14 timestamp digits.
			return $"fgend{cbxWorkUnit.SelectedValue}{DateTime.Now:yyyyMMddHHmmss}";
		}

		private void btnEnableWeight_Click(object sender, EventArgs e)
		{
			// The flag is flipped first, and OpenSerialPort only does its work while it is true.
			_enableWeight = !_enableWeight;
			if (_enableWeight)
			{
				try
				{
					OpenSerialPort();
				}
				catch
				{
					// Refused, the scale stays off, so the next click starts it again.
					_enableWeight = false;
					// The rethrown exception leaves the handler, so the button text and colour
					// stay unchanged.
					throw;
				}
				btnEnableWeight.Text = "停止称重";
				btnEnableWeight.BackColor = Color.ForestGreen;
				// The flag must be true before ReadData starts the thread, or InQuery would leave
				// its loop at once.
				_mainProcessIsRun = true;
				ReadData();
			}
			else
			{
				btnEnableWeight.Text = "开始称重";
				btnEnableWeight.BackColor = SystemColors.Control;
				btnEnableWeight.UseVisualStyleBackColor = true;
				DisableWeight();
			}
		}

		private void btnEnablePrint_Click(object sender, EventArgs e)
		{
			// Printing only affects later product clicks and reprints. Records already stored are
			// not printed again.
			_enablePrint = !_enablePrint;
			if (_enablePrint)
			{
				btnEnablePrint.Text = "停止打码";
				btnEnablePrint.BackColor = Color.ForestGreen;
			}
			else
			{
				btnEnablePrint.Text = "开始打码";
				btnEnablePrint.BackColor = SystemColors.Control;
				btnEnablePrint.UseVisualStyleBackColor = true;
			}
		}

		/// <summary>
		/// Reprints only while printing is enabled, using the selected grid row.
		/// </summary>
		private void btnRePrint_Click(object sender, EventArgs e)
		{
			if (_enablePrint)
			{
				DataGridViewRow currentRow = uDataGridView1.CurrentRow;
				// Works on the record behind the selected row, which can be any record of the day.
				if (currentRow != null && currentRow.DataBoundItem is SegmentationWeightRecord record)
				{
					PrintGoodsEntity(record);
					uDataGridView1.CurrentCell = null;
				}
			}
		}

		/// <summary>
		/// Deletes the local record and removes it from the grid, the day list and the session
		/// list.
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("删除无法恢复，确定删除?", "删除", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
			{
				DataGridViewRow currentRow = uDataGridView1.CurrentRow;
				if (currentRow != null)
				{
					if (currentRow.DataBoundItem is SegmentationWeightRecord segmentationWeightRecord)
					{
						LocalDmoSession.SaveDelete<SegmentationWeightRecord>(segmentationWeightRecord.ID);
						// The row goes with its record from mAllWeightRecords, the grid's data source.
						uDataGridView1.Refresh();
						uDataGridView1.CurrentCell = null;
						// Removing the record from the bound day list removes its grid row.
						// Removing it from the session list keeps it out of End's stamping and
						// summary, and that Remove does nothing if the record belongs to an
						// earlier session.
						mAllWeightRecords.Remove(segmentationWeightRecord);
						mWeightRecords.Remove(segmentationWeightRecord);
					}
				}
			}
		}

		/// <summary>
		/// Creates today's output bill only when online and after local records have synced. A
		/// positive result is the new bill's id, and -1 reports completion without a bill id. The
		/// button stays disabled until the call returns.
		/// </summary>
		private void btnSumbit_Click(object sender, EventArgs e)
		{
			try
			{
				btnSumbit.Enabled = false;
				// DoEvents lets the disabled state paint before the blocking network calls.
				Application.DoEvents();
				if (!LoginRpcUtil.TestConnection(1000))
				{
					MessageBox.Show("没有网络，请通知管理员");
				}
				else if (SegmentationWeightRecordRpc.GetInstance().IsSyncSucessed())
				{
					long billId = RpcFacade.Call<long>("/MainSystem/B3ClientService/Rpcs/BillRpc/SegmentationWeightRecordRpc/CreateTodayB3OutputBill");
					if (billId > 0)
					{
						MessageBox.Show("同步完成,创建产出单:" + billId);
					}
					else if (billId == -1)
					{
						MessageBox.Show("同步完成");
					}
					else
					{
						MessageBox.Show("同步失败");
					}
				}
				else
				{
					MessageBox.Show("请等待数据同步完成");
				}
			}
			catch (Exception ex)
			{
				LogUtil.Error(ex);
				// The full exception text, stack trace included, is shown to the user after being
				// logged.
				MessageBox.Show(ex.ToString());
			}
			finally
			{
				btnSumbit.Enabled = true;
			}
		}

		/// <summary>
		/// Only designer components are disposed here. The loop threads are stopped by the
		/// FormClosing handler.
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
		/// Builds the layout and wires the Load, button click and batch-change handlers. End starts
		/// disabled, so Start must be pressed first.
		/// </summary>
		private void InitializeComponent()
		{
			splitContainer1 = new System.Windows.Forms.SplitContainer();
			panel1 = new System.Windows.Forms.Panel();
			btnEnablePrint = new System.Windows.Forms.Button();
			btnEnableWeight = new System.Windows.Forms.Button();
			btnEnd = new System.Windows.Forms.Button();
			btnStart = new System.Windows.Forms.Button();
			picSyncStatus = new System.Windows.Forms.PictureBox();
			picNetStatus = new System.Windows.Forms.PictureBox();
			label11 = new System.Windows.Forms.Label();
			label10 = new System.Windows.Forms.Label();
			panel3 = new System.Windows.Forms.Panel();
			cbxBatch = new System.Windows.Forms.ComboBox();
			cbxWorkUnit = new System.Windows.Forms.ComboBox();
			label6 = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			cbxWorkShop = new System.Windows.Forms.ComboBox();
			label4 = new System.Windows.Forms.Label();
			panel2 = new System.Windows.Forms.Panel();
			lblChengZhong = new System.Windows.Forms.Label();
			btnWeightSet = new System.Windows.Forms.Button();
			splitContainer2 = new System.Windows.Forms.SplitContainer();
			btnGoodsSet = new System.Windows.Forms.Button();
			flpGoods = new System.Windows.Forms.FlowLayoutPanel();
			flpClass = new System.Windows.Forms.FlowLayoutPanel();
			uDataGridView1 = new QUASALIA.WinFormControl.UDataGridView();
			tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			lblGoodsName = new System.Windows.Forms.Label();
			label8 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			label7 = new System.Windows.Forms.Label();
			label9 = new System.Windows.Forms.Label();
			lblPlanWeight = new System.Windows.Forms.Label();
			lblNumber = new System.Windows.Forms.Label();
			lblWeight = new System.Windows.Forms.Label();
			lblPlanNumber = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			lblLeftWeight = new System.Windows.Forms.Label();
			lblLeftNumber = new System.Windows.Forms.Label();
			lblGoodsSpec = new System.Windows.Forms.Label();
			btnRePrint = new System.Windows.Forms.Button();
			btnDelete = new System.Windows.Forms.Button();
			btnSumbit = new System.Windows.Forms.Button();
			序号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			条码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			产品 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			重量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)picSyncStatus).BeginInit();
			((System.ComponentModel.ISupportInitialize)picNetStatus).BeginInit();
			panel3.SuspendLayout();
			panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)splitContainer2).BeginInit();
			splitContainer2.Panel1.SuspendLayout();
			splitContainer2.Panel2.SuspendLayout();
			splitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)uDataGridView1).BeginInit();
			tableLayoutPanel1.SuspendLayout();
			SuspendLayout();
			splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			splitContainer1.Location = new System.Drawing.Point(0, 0);
			splitContainer1.Name = "splitContainer1";
			splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			splitContainer1.Panel1.Controls.Add(panel1);
			splitContainer1.Panel2.Controls.Add(splitContainer2);
			splitContainer1.Size = new System.Drawing.Size(1117, 587);
			splitContainer1.SplitterDistance = 125;
			splitContainer1.SplitterWidth = 1;
			splitContainer1.TabIndex = 0;
			panel1.Controls.Add(btnEnablePrint);
			panel1.Controls.Add(btnEnableWeight);
			panel1.Controls.Add(btnEnd);
			panel1.Controls.Add(btnStart);
			panel1.Controls.Add(picSyncStatus);
			panel1.Controls.Add(picNetStatus);
			panel1.Controls.Add(label11);
			panel1.Controls.Add(label10);
			panel1.Controls.Add(panel3);
			panel1.Controls.Add(panel2);
			panel1.Controls.Add(btnWeightSet);
			panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			panel1.Location = new System.Drawing.Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(1115, 123);
			panel1.TabIndex = 2;
			btnEnablePrint.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			btnEnablePrint.Location = new System.Drawing.Point(468, 17);
			btnEnablePrint.Name = "btnEnablePrint";
			btnEnablePrint.Size = new System.Drawing.Size(111, 34);
			btnEnablePrint.TabIndex = 41;
			btnEnablePrint.Text = "启用打码";
			btnEnablePrint.UseVisualStyleBackColor = true;
			btnEnablePrint.Click += new System.EventHandler(btnEnablePrint_Click);
			btnEnableWeight.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			btnEnableWeight.Location = new System.Drawing.Point(247, 16);
			btnEnableWeight.Name = "btnEnableWeight";
			btnEnableWeight.Size = new System.Drawing.Size(111, 34);
			btnEnableWeight.TabIndex = 41;
			btnEnableWeight.Text = "启用称重";
			btnEnableWeight.UseVisualStyleBackColor = true;
			btnEnableWeight.Click += new System.EventHandler(btnEnableWeight_Click);
			btnEnd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			btnEnd.Enabled = false;
			btnEnd.Font = new System.Drawing.Font("宋体", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			btnEnd.Location = new System.Drawing.Point(689, 28);
			btnEnd.Name = "btnEnd";
			btnEnd.Size = new System.Drawing.Size(75, 60);
			btnEnd.TabIndex = 40;
			btnEnd.Text = "结束";
			btnEnd.UseVisualStyleBackColor = true;
			btnEnd.Click += new System.EventHandler(btnEnd_Click);
			btnStart.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			btnStart.Font = new System.Drawing.Font("宋体", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			btnStart.Location = new System.Drawing.Point(585, 28);
			btnStart.Name = "btnStart";
			btnStart.Size = new System.Drawing.Size(75, 60);
			btnStart.TabIndex = 40;
			btnStart.Text = "开始";
			btnStart.UseVisualStyleBackColor = true;
			btnStart.Click += new System.EventHandler(btnStart_Click);
			picSyncStatus.ErrorImage = null;
			picSyncStatus.InitialImage = null;
			picSyncStatus.Location = new System.Drawing.Point(415, 65);
			picSyncStatus.Name = "picSyncStatus";
			picSyncStatus.Size = new System.Drawing.Size(30, 30);
			picSyncStatus.TabIndex = 39;
			picSyncStatus.TabStop = false;
			picNetStatus.ErrorImage = null;
			picNetStatus.InitialImage = null;
			picNetStatus.Location = new System.Drawing.Point(415, 20);
			picNetStatus.Name = "picNetStatus";
			picNetStatus.Size = new System.Drawing.Size(30, 30);
			picNetStatus.TabIndex = 39;
			picNetStatus.TabStop = false;
			label11.AutoSize = true;
			label11.Location = new System.Drawing.Point(380, 76);
			label11.Name = "label11";
			label11.Size = new System.Drawing.Size(29, 12);
			label11.TabIndex = 35;
			label11.Text = "同步";
			label10.AutoSize = true;
			label10.Location = new System.Drawing.Point(380, 28);
			label10.Name = "label10";
			label10.Size = new System.Drawing.Size(29, 12);
			label10.TabIndex = 35;
			label10.Text = "网络";
			panel3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel3.Controls.Add(cbxBatch);
			panel3.Controls.Add(cbxWorkUnit);
			panel3.Controls.Add(label6);
			panel3.Controls.Add(label5);
			panel3.Controls.Add(cbxWorkShop);
			panel3.Controls.Add(label4);
			panel3.Location = new System.Drawing.Point(797, 5);
			panel3.Name = "panel3";
			panel3.Size = new System.Drawing.Size(191, 114);
			panel3.TabIndex = 34;
			cbxBatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbxBatch.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			cbxBatch.FormattingEnabled = true;
			cbxBatch.Location = new System.Drawing.Point(56, 85);
			cbxBatch.Name = "cbxBatch";
			cbxBatch.Size = new System.Drawing.Size(121, 24);
			cbxBatch.TabIndex = 39;
			cbxBatch.SelectedIndexChanged += new System.EventHandler(cbxBatch_SelectedIndexChanged);
			cbxWorkUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbxWorkUnit.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			cbxWorkUnit.FormattingEnabled = true;
			cbxWorkUnit.Location = new System.Drawing.Point(57, 48);
			cbxWorkUnit.Name = "cbxWorkUnit";
			cbxWorkUnit.Size = new System.Drawing.Size(121, 24);
			cbxWorkUnit.TabIndex = 40;
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point(9, 91);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(41, 12);
			label6.TabIndex = 36;
			label6.Text = "批次：";
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(9, 55);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(41, 12);
			label5.TabIndex = 37;
			label5.Text = "单元：";
			cbxWorkShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbxWorkShop.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			cbxWorkShop.FormattingEnabled = true;
			cbxWorkShop.Location = new System.Drawing.Point(57, 7);
			cbxWorkShop.Name = "cbxWorkShop";
			cbxWorkShop.Size = new System.Drawing.Size(121, 24);
			cbxWorkShop.TabIndex = 41;
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(9, 11);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(41, 12);
			label4.TabIndex = 38;
			label4.Text = "车间：";
			panel2.BackColor = System.Drawing.Color.Black;
			panel2.Controls.Add(lblChengZhong);
			panel2.Location = new System.Drawing.Point(4, 19);
			panel2.Name = "panel2";
			panel2.Size = new System.Drawing.Size(224, 78);
			panel2.TabIndex = 32;
			lblChengZhong.AutoSize = true;
			lblChengZhong.Font = new System.Drawing.Font("宋体", 30f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			lblChengZhong.ForeColor = System.Drawing.Color.Red;
			lblChengZhong.Location = new System.Drawing.Point(15, 18);
			lblChengZhong.Name = "lblChengZhong";
			lblChengZhong.Size = new System.Drawing.Size(97, 40);
			lblChengZhong.TabIndex = 0;
			lblChengZhong.Text = "0.00";
			btnWeightSet.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			btnWeightSet.Location = new System.Drawing.Point(247, 62);
			btnWeightSet.Name = "btnWeightSet";
			btnWeightSet.Size = new System.Drawing.Size(111, 33);
			btnWeightSet.TabIndex = 0;
			btnWeightSet.Text = "称设置";
			btnWeightSet.UseVisualStyleBackColor = true;
			btnWeightSet.Click += new System.EventHandler(btnWeightSet_Click);
			splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			splitContainer2.Location = new System.Drawing.Point(0, 0);
			splitContainer2.Name = "splitContainer2";
			splitContainer2.Panel1.Controls.Add(btnGoodsSet);
			splitContainer2.Panel1.Controls.Add(flpGoods);
			splitContainer2.Panel1.Controls.Add(flpClass);
			splitContainer2.Panel2.Controls.Add(btnSumbit);
			splitContainer2.Panel2.Controls.Add(btnDelete);
			splitContainer2.Panel2.Controls.Add(btnRePrint);
			splitContainer2.Panel2.Controls.Add(uDataGridView1);
			splitContainer2.Panel2.Controls.Add(tableLayoutPanel1);
			splitContainer2.Size = new System.Drawing.Size(1117, 461);
			splitContainer2.SplitterDistance = 729;
			splitContainer2.SplitterWidth = 1;
			splitContainer2.TabIndex = 0;
			btnGoodsSet.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			btnGoodsSet.Font = new System.Drawing.Font("宋体", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			btnGoodsSet.Location = new System.Drawing.Point(628, 16);
			btnGoodsSet.Name = "btnGoodsSet";
			btnGoodsSet.Size = new System.Drawing.Size(95, 50);
			btnGoodsSet.TabIndex = 34;
			btnGoodsSet.Text = "产品设置";
			btnGoodsSet.UseVisualStyleBackColor = true;
			btnGoodsSet.Click += new System.EventHandler(btnGoodsSet_Click);
			flpGoods.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			flpGoods.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			flpGoods.Location = new System.Drawing.Point(4, 87);
			flpGoods.Name = "flpGoods";
			flpGoods.Size = new System.Drawing.Size(719, 369);
			flpGoods.TabIndex = 1;
			flpClass.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			flpClass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			flpClass.Location = new System.Drawing.Point(4, 4);
			flpClass.Name = "flpClass";
			flpClass.Size = new System.Drawing.Size(604, 76);
			flpClass.TabIndex = 0;
			uDataGridView1.AllowUserToAddRows = false;
			uDataGridView1.AllowUserToDeleteRows = false;
			uDataGridView1.AllowUserToResizeColumns = false;
			uDataGridView1.AllowUserToResizeRows = false;
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			dataGridViewCellStyle.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
			uDataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
			uDataGridView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			uDataGridView1.BackgroundColor = System.Drawing.Color.White;
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 12f);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			uDataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			uDataGridView1.ColumnHeadersHeight = 40;
			uDataGridView1.Columns.AddRange(序号, 条码, 产品, 重量);
			uDataGridView1.Location = new System.Drawing.Point(3, 108);
			uDataGridView1.MultiSelect = false;
			uDataGridView1.Name = "uDataGridView1";
			uDataGridView1.ReadOnly = true;
			uDataGridView1.RowHeadersVisible = false;
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(66, 163, 218);
			uDataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle3;
			uDataGridView1.RowTemplate.Height = 40;
			uDataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			uDataGridView1.Size = new System.Drawing.Size(386, 295);
			uDataGridView1.TabIndex = 1;
			tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			tableLayoutPanel1.ColumnCount = 5;
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 58.22785f));
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.77215f));
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68f));
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58f));
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85f));
			tableLayoutPanel1.Controls.Add(lblGoodsName, 0, 1);
			tableLayoutPanel1.Controls.Add(label8, 0, 0);
			tableLayoutPanel1.Controls.Add(label3, 1, 1);
			tableLayoutPanel1.Controls.Add(label2, 1, 2);
			tableLayoutPanel1.Controls.Add(label7, 4, 0);
			tableLayoutPanel1.Controls.Add(label9, 3, 0);
			tableLayoutPanel1.Controls.Add(lblPlanWeight, 2, 1);
			tableLayoutPanel1.Controls.Add(lblNumber, 3, 2);
			tableLayoutPanel1.Controls.Add(lblWeight, 3, 1);
			tableLayoutPanel1.Controls.Add(lblPlanNumber, 2, 2);
			tableLayoutPanel1.Controls.Add(label1, 2, 0);
			tableLayoutPanel1.Controls.Add(lblLeftWeight, 4, 1);
			tableLayoutPanel1.Controls.Add(lblLeftNumber, 4, 2);
			tableLayoutPanel1.Controls.Add(lblGoodsSpec, 0, 2);
			tableLayoutPanel1.Location = new System.Drawing.Point(3, 4);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 3;
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333f));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333f));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333f));
			tableLayoutPanel1.Size = new System.Drawing.Size(389, 98);
			tableLayoutPanel1.TabIndex = 0;
			lblGoodsName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lblGoodsName.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			lblGoodsName.Location = new System.Drawing.Point(4, 33);
			lblGoodsName.Name = "lblGoodsName";
			lblGoodsName.Size = new System.Drawing.Size(94, 31);
			lblGoodsName.TabIndex = 0;
			lblGoodsName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			label8.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			label8.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			label8.Location = new System.Drawing.Point(4, 1);
			label8.Name = "label8";
			label8.Size = new System.Drawing.Size(94, 31);
			label8.TabIndex = 0;
			label8.Text = "产品";
			label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			label3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			label3.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			label3.Location = new System.Drawing.Point(105, 33);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(65, 31);
			label3.TabIndex = 0;
			label3.Text = "重量";
			label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			label2.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			label2.Location = new System.Drawing.Point(105, 65);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(65, 32);
			label2.TabIndex = 0;
			label2.Text = "数量";
			label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			label7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			label7.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			label7.Location = new System.Drawing.Point(305, 1);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(80, 31);
			label7.TabIndex = 0;
			label7.Text = "剩余";
			label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			label9.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			label9.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			label9.Location = new System.Drawing.Point(246, 1);
			label9.Name = "label9";
			label9.Size = new System.Drawing.Size(52, 31);
			label9.TabIndex = 0;
			label9.Text = "完工";
			label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lblPlanWeight.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lblPlanWeight.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			lblPlanWeight.Location = new System.Drawing.Point(177, 33);
			lblPlanWeight.Name = "lblPlanWeight";
			lblPlanWeight.Size = new System.Drawing.Size(62, 31);
			lblPlanWeight.TabIndex = 0;
			lblPlanWeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lblNumber.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lblNumber.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			lblNumber.Location = new System.Drawing.Point(246, 65);
			lblNumber.Name = "lblNumber";
			lblNumber.Size = new System.Drawing.Size(52, 32);
			lblNumber.TabIndex = 0;
			lblNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lblWeight.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lblWeight.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			lblWeight.Location = new System.Drawing.Point(246, 33);
			lblWeight.Name = "lblWeight";
			lblWeight.Size = new System.Drawing.Size(52, 31);
			lblWeight.TabIndex = 0;
			lblWeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lblPlanNumber.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lblPlanNumber.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			lblPlanNumber.Location = new System.Drawing.Point(177, 65);
			lblPlanNumber.Name = "lblPlanNumber";
			lblPlanNumber.Size = new System.Drawing.Size(62, 32);
			lblPlanNumber.TabIndex = 0;
			lblPlanNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			label1.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			label1.Location = new System.Drawing.Point(177, 1);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(62, 31);
			label1.TabIndex = 0;
			label1.Text = "订货";
			label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lblLeftWeight.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lblLeftWeight.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			lblLeftWeight.Location = new System.Drawing.Point(305, 33);
			lblLeftWeight.Name = "lblLeftWeight";
			lblLeftWeight.Size = new System.Drawing.Size(80, 31);
			lblLeftWeight.TabIndex = 0;
			lblLeftWeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lblLeftNumber.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lblLeftNumber.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			lblLeftNumber.Location = new System.Drawing.Point(305, 65);
			lblLeftNumber.Name = "lblLeftNumber";
			lblLeftNumber.Size = new System.Drawing.Size(80, 32);
			lblLeftNumber.TabIndex = 0;
			lblLeftNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lblGoodsSpec.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lblGoodsSpec.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			lblGoodsSpec.Location = new System.Drawing.Point(4, 65);
			lblGoodsSpec.Name = "lblGoodsSpec";
			lblGoodsSpec.Size = new System.Drawing.Size(94, 32);
			lblGoodsSpec.TabIndex = 0;
			lblGoodsSpec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			btnRePrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			btnRePrint.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			btnRePrint.Location = new System.Drawing.Point(10, 409);
			btnRePrint.Name = "btnRePrint";
			btnRePrint.Size = new System.Drawing.Size(75, 45);
			btnRePrint.TabIndex = 2;
			btnRePrint.Text = "补打";
			btnRePrint.UseVisualStyleBackColor = true;
			btnRePrint.Click += new System.EventHandler(btnRePrint_Click);
			btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			btnDelete.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			btnDelete.Location = new System.Drawing.Point(142, 409);
			btnDelete.Name = "btnDelete";
			btnDelete.Size = new System.Drawing.Size(75, 45);
			btnDelete.TabIndex = 2;
			btnDelete.Text = "删除";
			btnDelete.UseVisualStyleBackColor = true;
			btnDelete.Click += new System.EventHandler(btnDelete_Click);
			btnSumbit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			btnSumbit.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			btnSumbit.Location = new System.Drawing.Point(275, 409);
			btnSumbit.Name = "btnSumbit";
			btnSumbit.Size = new System.Drawing.Size(75, 45);
			btnSumbit.TabIndex = 2;
			btnSumbit.Text = "提交";
			btnSumbit.UseVisualStyleBackColor = true;
			btnSumbit.Click += new System.EventHandler(btnSumbit_Click);
			序号.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			序号.DataPropertyName = "Index";
			序号.HeaderText = "序号";
			序号.Name = "序号";
			序号.ReadOnly = true;
			序号.Width = 60;
			条码.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			条码.DataPropertyName = "BarCode";
			条码.HeaderText = "条码";
			条码.Name = "条码";
			条码.ReadOnly = true;
			条码.Width = 60;
			产品.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			产品.DataPropertyName = "Goods_Name";
			产品.HeaderText = "产品";
			产品.MinimumWidth = 100;
			产品.Name = "产品";
			产品.ReadOnly = true;
			重量.DataPropertyName = "Weight";
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			dataGridViewCellStyle4.Format = "#0.##";
			重量.DefaultCellStyle = dataGridViewCellStyle4;
			重量.HeaderText = "重量";
			重量.Name = "重量";
			重量.ReadOnly = true;
			重量.Width = 80;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1117, 587);
			base.Controls.Add(splitContainer1);
			base.MinimizeBox = false;
			base.Name = "SegmentationWeightForm";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "分割品车间称重计数";
			base.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			base.Load += new System.EventHandler(SegmentationWeightForm_Load);
			splitContainer1.Panel1.ResumeLayout(false);
			splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
			splitContainer1.ResumeLayout(false);
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)picSyncStatus).EndInit();
			((System.ComponentModel.ISupportInitialize)picNetStatus).EndInit();
			panel3.ResumeLayout(false);
			panel3.PerformLayout();
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			splitContainer2.Panel1.ResumeLayout(false);
			splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)splitContainer2).EndInit();
			splitContainer2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)uDataGridView1).EndInit();
			tableLayoutPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
