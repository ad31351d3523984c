using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BO.Utils;
using Forks.JsonRpc.Client;
using SegmentationWeight;
using SegmentationWeight.Rpc.Dto;
using Xunit;

namespace Backend.Tests.Segmentation
{
    /// <summary>
    /// The 分割称重 station in a test: a fresh offline database and working folder (where its local
    /// files and the printer log go), its window opened as Client.exe opens it, its parts reached by
    /// name.
    /// </summary>
    internal static class Station
    {
        public static TestServer Start()
        {
            var server = TestStation.Start();
            typeof(SegmentationWeightContext).GetField("_config", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            return server;
        }

        public static SegmentationWeightForm Open()
        {
            var form = (SegmentationWeightForm)new SegmentationWeightForm().Generate();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// What the network check sets once the server answers. (It cannot here: it loads its icons
        /// from the start folder, and a test's start folder is the test host's.)
        /// </summary>
        public static void Online(this Form form)
        {
            FormDriver.Set(form, "laseConnection", true);
        }

        public static T Get<T>(this Form form, string name)
        {
            return FormDriver.Get<T>(form, name);
        }

        public static void Press(this Form form, string button)
        {
            form.Get<Button>(button).PerformClick();
        }

        public static Button Button(this Control panel, string text)
        {
            return panel.Controls.OfType<Button>().Single(x => x.Text == text);
        }

        /// <summary>
        /// Picks a category and a goods with the weight shown as the scale would show it; answers
        /// the new top row.
        /// </summary>
        public static SegmentationWeightRecord Weigh(this Form form, string category, string goods, string weight)
        {
            form.Get<Label>("lblChengZhong").Text = weight;
            form.Get<FlowLayoutPanel>("flpClass").Button(category).PerformClick();
            form.Get<FlowLayoutPanel>("flpGoods").Button(goods).PerformClick();
            return form.Get<BindingList<SegmentationWeightRecord>>("mAllWeightRecords")[0];
        }

        public static void GoodsSets(params SegmentationWeightGoodSet[] sets)
        {
            XmlUtil.SerializerObjToFile(sets.ToList(), SegmentationWeightGoodsSetForm.SegmentationWeightGoodsSetFileName);
        }

        public static SegmentationWeightRecord[] Local()
        {
            return TestServer.Main.List<SegmentationWeightRecord>(ButcherAppContext.Context.UrlConfig.OfflineSqlConnection).ToArray();
        }

        /// <summary>
        /// Runs the action; the modal window it opens (a dialog) is given to answer.
        /// </summary>
        public static void Modal(Action action, Action<Form> answer)
        {
            using (new FormDriver { OnDialog = answer })
            {
                action();
            }
        }

        /// <summary>
        /// The text of the message box the action shows, answered with the result given.
        /// </summary>
        public static string Message(Action action, DialogResult result = DialogResult.OK)
        {
            using (var driver = new FormDriver { Answer = result })
            {
                action();
                return driver.Messages.Single();
            }
        }

        /// <summary>
        /// Runs the action while the server cannot be reached.
        /// </summary>
        public static void ServerDown(Action action)
        {
            var url = typeof(RpcFacade).GetProperty("Url");
            var up = RpcFacade.Url;
            url.SetValue(null, "http://127.0.0.1:9");
            try
            {
                action();
            }
            finally
            {
                url.SetValue(null, up);
            }
        }
    }
}
