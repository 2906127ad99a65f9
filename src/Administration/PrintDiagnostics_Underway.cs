/*
 * Runs a two-step printer check inside a panel. When the panel becomes visible after a user click,
 * it queues a print-spooler service check and a printer-status check. Each item the queue hands
 * back through ProcessItemEvent marks its row as in progress, runs its check, waits one second and
 * writes the status and message into that row. Hiding the panel sets a pause flag, empties the
 * queue and resets both rows to Wait. Once the queue's task list is empty after a check or a
 * failure, the title and button switch to completed text. ServiceUtil wraps ServiceController to
 * test whether a service exists or runs and to start it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Administration.helper;
namespace Administration
{
    /// <summary>
    /// 打印机诊断中
    /// </summary>
    public partial class PrintDiagnostics_Underway : UserControl
    {
        /// <summary>
        /// 打印机名称
        /// </summary>
        string PrinterName;

        /// <summary>
        /// IsMouseClick starts false, so visibility changes that happen during form setup queue no
        /// checks until a caller sets it to true.
        /// </summary>
        public PrintDiagnostics_Underway()
        {
            InitializeComponent();

            taskQueue = new ProcessQueue<TaskQ>();
            taskQueue.ProcessExceptionEvent += new Action<object, Exception, TaskQ>(ProcessQueue_ProcessExceptionEvent);
            taskQueue.ProcessItemEvent += new Action<TaskQ>(ProcessQueue_ProcessItemEvent);
            IsMouseClick = false;
        }
        /// <summary>
        /// taskQueue诊断任务
        /// </summary>
        private ProcessQueue<TaskQ> taskQueue;
        /// <summary>
        /// 当前诊断任务
        /// </summary>
        private TaskQ CurrentTaskQ;
        /// <summary>
        /// 诊断任务
        /// </summary>
        internal class TaskQ
        {
            /// <summary>
            /// Every new task gets a fresh id in the hyphen-free 32-digit "N" Guid format and
            /// starts with IsExce false; the item handler flips that flag so a task handed over
            /// twice runs only once.
            /// </summary>
            public TaskQ(int tasktype, DiagnosticsStatus status)
            {
                Guid = System.Guid.NewGuid().ToString("N");
                IsExce = false;
                TaskType = tasktype;
                TaskStatus = status;
            }
            /// <summary>
            /// 1：系统打印服务 2：打印机状态
            /// </summary>
            public int TaskType { get; set; }
            public string Guid;
            /// <summary>
            /// 是否已经执行
            /// </summary>
            public bool IsExce { get; set; }
            /// <summary>
            /// 任务状态
            /// </summary>
            public DiagnosticsStatus TaskStatus { get; set; }
        }
        /// <summary>
        /// 诊断类别一：标题二文本
        /// </summary>
        [DefaultValue("xxxx")]
        public string SettinglblTitleTwo
        {
            get { return this.lbl_TitleTwo.Text; }
            // Stores the raw name for PrinterTaskStatus and shows it with a localized prefix; for
            // example, value "P1" gives the label text language.Printer + "：P1".
            set
            {
                PrinterName = value;
                this.lbl_TitleTwo.Text = helper.language.Printer + "：" + value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// True while the panel is hidden; the item handler tests it both before and after a check.
        /// </summary>
        bool isPause;
        private bool IsPause
        {
            get { return isPause; }
            set { isPause = value; }
        }

        /// <summary>
        /// Read by OnVisibleChanged; while it is false, showing or hiding the panel changes
        /// nothing.
        /// </summary>
        public bool IsMouseClick;

        private void ProcessQueue_ProcessItemEvent(TaskQ value)
        {
            // Checked again after the one-second wait, so a task that finishes after the panel is
            // hidden, or hidden and shown again, leaves the rows that were reset to Wait untouched.
            if (IsPause) return;
            if (value.IsExce) return;
            value.IsExce = true;
            // Records the running task so that the test after the wait can see whether
            // OnVisibleChanged cleared it to null.
            CurrentTaskQ = value;
            //诊断结果 详细信息
            var result = Tuple.Create(DiagnosticsStatus.Normal, "");
            switch (CurrentTaskQ.TaskType)
            {
                case 1:
                    // The row shows Ing before the check starts, so it stays in that state through
                    // the check and the one-second wait.
                    pdc_Service.CurrentStatus = DiagnosticsStatus.Ing;
                    result = JudgmentService();
                    break;
                case 2:
                    pdc_Task.CurrentStatus = DiagnosticsStatus.Ing;
                    result = PrinterTaskStatus();
                    break;
            }

            //休息一秒
            Thread.Sleep(1000);

            // Comparing against value also catches the case where a newer task has replaced
            // CurrentTaskQ in the meantime.
            if (IsPause || CurrentTaskQ != value) return;

            switch (CurrentTaskQ.TaskType)
            {
                case 1:
                    pdc_Service.ErrorMsg = result.Item2;
                    pdc_Service.CurrentStatus = result.Item1;
                    break;
                case 2:
                    pdc_Task.ErrorMsg = result.Item2;
                    pdc_Task.CurrentStatus = result.Item1;
                    break;
            }
            CurrentTaskQ = null;
            DiagnosticsComplete();
        }
        /// <summary>
        /// For an exception reported by the queue, only the task's row is set to Fail; its ErrorMsg
        /// is left as it was, and the completion test runs just as it does after a normal result.
        /// </summary>
        private void ProcessQueue_ProcessExceptionEvent(object obj, Exception ex, TaskQ value)
        {
            switch (value.TaskType)
            {
                case 1:
                    pdc_Service.CurrentStatus = DiagnosticsStatus.Fail;
                    break;
                case 2:
                    pdc_Task.CurrentStatus = DiagnosticsStatus.Fail;
                    break;
            }
            CurrentTaskQ = null;
            DiagnosticsComplete();
        }

        private void btn_Cancel_MouseDown(object sender, MouseEventArgs e)
        {
            // The control does not hide itself here; the reset in OnVisibleChanged runs only if a
            // handler of this event hides the panel.
            GlobalEvent.Exce_PrintDiagnostics_CancelEvent();
        }

        /// <summary>
        /// 诊断类别一：系统打印服务
        /// </summary>
        private Tuple<DiagnosticsStatus, string> JudgmentService()
        {
            // Outcomes: Normal if the spooler is already running; Succ if it was stopped and runs
            // after a start attempt and a one-second pause; Fail with ErrorMsg4 if it still is not
            // running or starting it throws; Fail with ErrorMsg5 if no service with that name
            // exists.
            DiagnosticsStatus ds = DiagnosticsStatus.Normal;
            string des = string.Empty;
            if (ServiceUtil.ServiceIsExisted("SPOOLER")) // 如果服务存在
            {
                if (ServiceUtil.IsRun("SPOOLER")) //如果服务正在运行
                {
                    ds = DiagnosticsStatus.Normal;
                    des = string.Empty;
                }
                else
                {
                    //如果服务正在在停止状态中，则启动服务
                    try
                    {
                        ServiceUtil.StartService("SPOOLER");
                        // IsRun counts StartPending as running, so a service that is still
                        // starting after this pause is reported as Succ.
                        Thread.Sleep(1000);
                        if (ServiceUtil.IsRun("SPOOLER"))
                        {
                            ds = DiagnosticsStatus.Succ;
                            des = string.Empty;
                        }
                        else
                        {
                            ds = DiagnosticsStatus.Fail;
                            des = helper.language.ErrorMsg4;
                        }
                    }
                    catch
                    {
                        ds = DiagnosticsStatus.Fail;
                        des = helper.language.ErrorMsg4;
                    }
                }
            }
            else
            {
                ds = DiagnosticsStatus.Fail;
                des = helper.language.ErrorMsg5;
            }
            return Tuple.Create(ds, des);
        }

        /// <summary>
        /// 诊断类别二：打印机状态
        /// </summary>
        private Tuple<DiagnosticsStatus, string> PrinterTaskStatus()
        {
            // Code 0 gives Normal with an empty message; any other code gives Fail with the text
            // GetPrinterStatusMessage returns for that code. When CheckIsEnable is false, the
            // code's text is replaced by NoPrinter.
            DiagnosticsStatus ds = DiagnosticsStatus.Normal;
            // Reads the name stored by SettinglblTitleTwo, so that property has to be set before
            // the panel is shown.
            int code = PrinterHelper.GetPrinterStatusCodeInt(PrinterName);
            string des = string.Empty;
            if (PrinterHelper.CheckIsEnable(PrinterName, code))
            {
                des = PrinterHelper.GetPrinterStatusMessage(code);
                switch (code)
                {
                    case 0:
                        des = string.Empty;
                        ds = DiagnosticsStatus.Normal;
                        break;
                    default:
                        ds = DiagnosticsStatus.Fail;
                        break;
                }
            }
            else
            {
                des = helper.language.NoPrinter;
                ds = DiagnosticsStatus.Fail;
            }
            return Tuple.Create(ds, des);
        }
        private void DiagnosticsComplete()
        {
            // The title and button change only when the task list is empty at this point, so
            // finishing one task while another is still listed leaves them as they are.
            if (taskQueue.GetTaskList().Count <= 0)
            {
                btn_Cancel.Text = helper.language.Confirm;
                lbl_TitleOne.Text = helper.language.DiagnosisCompleted;
            }
        }
        /// <summary>
        /// 显示时会被触发
        /// </summary>
        /// <param name="e"></param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (!IsMouseClick)
                return;

            if (this.Visible)
            {
                // IsPause is cleared before the tasks are queued, because the item handler returns
                // at once while paused. The service check is queued ahead of the printer-status
                // check.
                IsPause = false;
                //重置
                btn_Cancel.Text = helper.language.Cancel;
                lbl_TitleOne.Text = helper.language.PrintDiagnosticsUnderwayTitleOne;
                // New TaskQ objects on every show mean the IsExce flags of earlier runs do not
                // carry over.
                taskQueue.Enqueue(new TaskQ(1, DiagnosticsStatus.Wait));
                taskQueue.Enqueue(new TaskQ(2, DiagnosticsStatus.Wait));
                
            }
            else
            {
                // The pause is set first, then CurrentTaskQ is cleared and the queue is emptied,
                // so a check still in its wait fails the post-wait test and does not overwrite the
                // Wait states set below.
                IsPause = true;
                CurrentTaskQ = null;
                taskQueue.ClearAll();
                pdc_Service.CurrentStatus = DiagnosticsStatus.Wait;
                pdc_Task.CurrentStatus = DiagnosticsStatus.Wait;
            }
        }

        private void Button_MouseHover(object sender, EventArgs e)
        {
            (sender as Button).BackgroundImage = Administration.Properties.Resources.RounBack_s;
        }

        private void Button_MouseLeave(object sender, EventArgs e)
        {
            (sender as Button).BackgroundImage = Administration.Properties.Resources.RounBack;
        }

        /// <summary>
        /// These localized texts are set once at load; OnVisibleChanged sets them again on each
        /// show after a click, replacing the Confirm and DiagnosisCompleted texts left from the
        /// previous run.
        /// </summary>
        private void PrintDiagnostics_Underway_Load(object sender, EventArgs e)
        {
            lbl_TitleOne.Text = helper.language.PrintDiagnosticsUnderwayTitleOne;
            btn_Cancel.Text = helper.language.Cancel;
        }
    }
    /// <summary>
    /// 服务操作辅助类；
    /// </summary>
    public static class ServiceUtil
    {
        /// <summary>
        /// 判断服务是否已运行
        /// </summary>
        /// <param name="name">服务名称</param>
        /// <returns>True为运行，False为未运行</returns>
        public static bool IsRun(string name)
        {
            //服务是否运行，默认为false
            bool blsResult = false;

            // An exception while reading the status makes the result false instead of being passed
            // to the caller.
            try
            {
                //判断服务是否存在
                if (!ServiceIsExisted(name)) return false;

                //实例化服务控制类
                ServiceController sc = new ServiceController(name);

                //判断是否运行或正在运行
                if (sc.Status == ServiceControllerStatus.StartPending || sc.Status == ServiceControllerStatus.Running)
                {
                    blsResult = true;
                }
                sc.Close();
            }
            catch
            {
                blsResult = false;
            }

            return blsResult;
        }

        /// <summary>
        /// 启动服务
        /// </summary>
        /// <param name="name">服务名称</param>
        /// <returns>启动成功返回True，否则False</returns>
        public static bool StartService(string name)
        {
            // The service is started only from Stopped or StopPending, and the code then waits up
            // to ten seconds for Running. On timeout WaitForStatus throws; the exception is
            // rethrown here and JudgmentService catches it as Fail. From any other state the
            // method returns true without starting the service.
            ServiceController sc = null;
            try
            {
                sc = new ServiceController(name);

                //当服务是停止状态时，或是停止中时启动服务
                if (sc.Status == ServiceControllerStatus.Stopped ||
                    sc.Status == ServiceControllerStatus.StopPending)
                {
                    sc.Start();
                    sc.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 10));
                }
                sc.Close();
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (sc != null) sc.Close();
            }
        }

        /// <summary>
        /// 判断服务是否存在
        /// </summary>
        /// <param name="serviceName">服务名称</param>
        /// <returns>True为存在，False为不存在</returns>
        public static bool ServiceIsExisted(string serviceName)
        {
            // Names are compared after ToLower, so "spooler" matches "SPOOLER"; display names are
            // not checked. IsRun calls this too, so a single spooler check can enumerate all
            // services several times.
            ServiceController[] services = ServiceController.GetServices();
            foreach (ServiceController s in services)
                if (s.ServiceName.ToLower() == serviceName.ToLower()) return true;
            return false;
        }
    }
}
