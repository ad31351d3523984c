/*
 * Reads a weighing scale over the serial port and shows the live reading in weightLabel. Clicking
 * enableCheckBox opens the port with the WeightContext.Config settings and picks an IDataFormat
 * parser. It then starts two threads: InQuery cuts incoming characters into frames and queues
 * them, and OutQuery parses each frame, stores the formatted weight in _displayValue and sends
 * WmUpdDisplayMessage to the form's handle. DefWndProc handles that message on the UI thread by
 * writing the label. WeightValue reads the label back as the current weight, and DisableWeight
 * stops both threads and closes the port.
 */
using System;
using System.Collections.Concurrent;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using QUASALIA.WinFormControl;
using QUASALIA.WinFormControl.WeightDataFormat;

namespace ButcherWeight
{
    /// <summary>
    /// 称重模组显示的主界面
    /// </summary>
    public partial class WeightForm : Form
    {
        /// <summary>
        /// Id of the window message OutQuery sends to MainHandle and DefWndProc intercepts to
        /// refresh weightLabel.
        /// </summary>
        private const int WmUpdDisplayMessage = 0x502;
        /// <summary>
        /// 称重所用数据格式的屏幕接口
        /// </summary>
        private IDataFormat _dataFormat;
        /// <summary>
        /// 称重串口数据读取线程
        /// </summary>
        private Thread _inQueryThread;
        /// <summary>
        /// 串口数据分析线程
        /// </summary>
        private Thread _outQueryThread;
        /// <summary>
        /// 称重读取线程运行标志
        /// </summary>
        private bool _mainProcessIsRun;
        /// <summary>
        /// 称读取到的数据
        /// </summary>
        private string _displayValue;

        /// <summary>
        /// Run flag of the SyncTask loop in the main form file; the constructor sets it true and
        /// Dispose sets it false.
        /// </summary>
        private bool mainIsRun = false;
        /// <summary>
        /// 缓存数据用的字符串变量
        /// </summary>
        private readonly StringBuilder _dataStrBuilder = new StringBuilder();
        /// <summary>
        /// 缓存串口读入数据用的队列
        /// </summary>
        private readonly ConcurrentQueue<string> _dataQueue = new ConcurrentQueue<string>();
        /// <summary>
        /// 主窗体对象句柄值
        /// </summary>
        private int _mainHandle;

        /// <summary>
        /// Composite format for every displayed weight, shared by OutQuery, DefWndProc and
        /// WeightValue. OpenSerialPort may replace it from the config and DisableWeight restores
        /// it; a configured Format of 0.0 gives {0:0.0}, so 12.34 shows as 12.3.
        /// </summary>
        private string format = "{0:0.00}";

        private delegate void InvokeHandler();

        /// <summary>
        /// 主窗体句柄
        /// </summary>
        private int MainHandle
        {
            get
            {
                if (_mainHandle == 0)
                {
                    // This form's own window, cached; another window with the same title is not
                    // this one.
                    _mainHandle = Handle.ToInt32();
                }
                return _mainHandle;
            }
        }

        /// <summary>
        /// 按称配置打开串口
        /// </summary>
        private void OpenSerialPort()
        {
            // Checked means weighing is already on, with the port open and the threads running, so
            // there is nothing to open.
            if (enableCheckBox.Checked)
            {
                return;
            }
            // RateSet is the field tested to decide whether the scale has been configured in the
            // weightSet dialog.
            if (!WeightContext.Config.RateSet.HasValue)
            {
                throw new Exception("请先配置称相关信息");
            }
            weightSerialPort.PortName = WeightContext.Config.ComSet;
            weightSerialPort.BaudRate = WeightContext.Config.RateSet.Value;
            weightSerialPort.DataBits = WeightContext.Config.BitSet.Value;
            // Set before Open so the driver buffer is sized for a scale that streams continuously.
            weightSerialPort.ReadBufferSize = 409600;
            if (!string.IsNullOrEmpty(WeightContext.Config.Format))
            {
                format = "{0:{format}}".Replace("{format}", WeightContext.Config.Format);
            }

            // The scale model name picks the frame parser; any unknown or empty name falls back to
            // the Xk3190D10 format.
            switch (WeightContext.Config.WeightSet)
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

            // Open failures are thrown to the user, so the caller starts no reader thread on a
            // closed port.
            if (!weightSerialPort.IsOpen)
            {
                try
                {
                    weightSerialPort.Open();
                }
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

        /// <summary>
        /// 启动串口读取与解析线程
        /// </summary>
        private void ReadData()
        {
            // Both loops test _mainProcessIsRun, so the caller must set it true first or the
            // threads end at once.
            _inQueryThread = new Thread(InQuery);
            _inQueryThread.Start();
            _outQueryThread = new Thread(OutQuery);
            _outQueryThread.Start();
        }

        /// <summary>
        /// 读取串口数据并按帧放入队列
        /// </summary>
        private void InQuery()
        {
            // Polls BytesToRead; with nothing waiting it sleeps 1 ms, and the read that follows
            // takes zero characters.
            while (_mainProcessIsRun)
            {
                int count = weightSerialPort.BytesToRead;
                if (count == 0)
                {
                    Thread.Sleep(1);
                }
                char[] buffer = new char[count];
                if (weightSerialPort.IsOpen)
                {
                    weightSerialPort.Read(buffer, 0, count);
                    foreach (char c in buffer)
                    {
                        // A Beginchar starts a new frame and drops any partial one. An Endchar
                        // closes and queues the frame, including that character. A frame that has
                        // grown past Bufsize is also closed on its next character, so a lost end
                        // character cannot make it grow without limit.
                        if (c == _dataFormat.Beginchar)
                        {
                            _dataStrBuilder.Clear();
                            _dataStrBuilder.Append(c);
                        }
                        else if (c == _dataFormat.Endchar || _dataStrBuilder.Length > _dataFormat.Bufsize)
                        {
                            _dataStrBuilder.Append(c);
                            _dataQueue.Enqueue(_dataStrBuilder.ToString());
                            _dataStrBuilder.Clear();
                        }
                        else
                        {
                            _dataStrBuilder.Append(c);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 解析队列中的数据并通知界面刷新
        /// </summary>
        private void OutQuery()
        {
            while (_mainProcessIsRun)
            {
                try
                {
                    bool isStatic;
                    string weight, data;
                    // Takes one frame per pass, sleeping 1 ms when the queue is empty. Only frames
                    // the parser accepts update the display.
                    if (!_dataQueue.TryDequeue(out data))
                    {
                        Thread.Sleep(1);
                        continue;
                    }
                    if (_dataFormat.ParseAscii(data, out weight, out isStatic))
                    {
                        if (string.IsNullOrEmpty(weight))
                        {
                            weight = "0";
                        }
                        // With the default format a parsed "123.4" becomes "123.40"; DefWndProc
                        // parses and formats this string again on the UI thread.
                        _displayValue = string.Format(format, decimal.Parse(weight));
                        WinApiSendMessage.SendMessage(MainHandle, WmUpdDisplayMessage, 0, 0);
                    }
                }
                catch (Exception)
                {
                    // Any failure, such as a weight string decimal.Parse rejects, pauses the loop
                    // for a second before it reads the next frame.
                    Thread.Sleep(1000);
                    continue;
                }
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// 停用称重
        /// </summary>
        private void DisableWeight()
        {
            // The flag is cleared first so both loops can exit on their own during the 10 ms
            // sleep, and only threads still alive are aborted. WeightValue is reset with the
            // current format before format goes back to its default. Requires that ReadData has
            // run, since both thread fields are used without a null check.
            _mainProcessIsRun = false;
            WeightValue = 0;
            format = "{0:0.00}";
            Thread.Sleep(10);
            if (_inQueryThread.IsAlive)
            {
                _inQueryThread.Abort();
            }
            if (_outQueryThread.IsAlive)
            {
                _outQueryThread.Abort();
            }
            if (weightSerialPort.IsOpen)
            {
                weightSerialPort.Close();
            }
        }

        /// <summary>
        /// 启用/停用称重
        /// </summary>
        public void enableCheckBox_Click(object sender, EventArgs e)
        {
            // The designer sets AutoCheck to false, so the box only changes state when the toggle
            // below runs. If OpenSerialPort throws, the box stays unchecked and the read buttons
            // stay disabled.
            if (!enableCheckBox.Checked)
            {
                OpenSerialPort();
                _mainProcessIsRun = true;
                ReadData();
            }
            else
            {
                DisableWeight();
            }
            enableCheckBox.CheckState = enableCheckBox.Checked ? CheckState.Unchecked : CheckState.Checked;
            readMaoBtn.Enabled = readPiBtn.Enabled = enableCheckBox.Checked;
        }

        /// <summary>
        /// 当前称重值
        /// </summary>
        private decimal? WeightValue
        {
            get
            {
                // Parses whatever the label shows. Setting null formats to an empty string, so the
                // getter then returns null.
                if (!string.IsNullOrEmpty(weightLabel.Text))
                {
                    return decimal.Parse(weightLabel.Text);
                }
                return null;
            }
            set
            {
                weightLabel.Text = string.Format(format, value);
            }
        }

        protected override void DefWndProc(ref Message m)
        {
            // Handled here without calling the base, so the scale's refresh message never reaches
            // default processing.
            if (m.Msg == WmUpdDisplayMessage)
            {
                weightLabel.Text = string.Format(format, decimal.Parse(_displayValue));
                return;
            }
            base.DefWndProc(ref m);
        }
    }
}
