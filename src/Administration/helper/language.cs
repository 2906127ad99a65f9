using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace Administration.helper
{
    /// <summary>
    /// Holds the interface texts as public static fields. GetXMLValue overwrites a field only when
    /// the XML has a child element whose name is exactly the field's name. Any field with no
    /// matching element keeps its initializer or stays null.
    /// </summary>
    public class language
    {
        public static string _ErrorVerificationCode;
        public static string _Account;
        public static string _Password;
        public static string _ConfirmPassword;
        public static string _IdentifyingCode;
        public static string _RegisteFail;
        public static string _Plsbb;
        public static string _RIS;
        public static string _NetStatusError;
        public static string _PasswordsDiffer;
        public static string _SelectIndustry;
        public static string _Petca;
        public static string _SendVerificationCode;
        public static string ErrorPhoneNumber;
        public static string ErrorVerificationCode;
        public static string ErrorPassword;
        public static string ErrorUserName;
        public static string SuccessfulRevision;
        public static string SuccessrRegister;
        public static string SuccessfulLogin;
        public static string PhoneNumber;
        public static string SendVerificationCode;
        public static string Install;
        public static string BeingInstalled;
        public static string InstallationFailure;
        public static string SuccessfulInstallation;
        public static string Uninstall;
        public static string UninstallFailed;
        public static string UninstallSuccessful;
        public static string Uninstalling;
        public static string Unloaded;
        public static string SelectFolders;
        public static string PictureFile;
        public static string ImmediateDetection;
        public static string ISConnectComputer;
        public static string OneClickUpgrade;
        public static string ServerConnectionFailed;
        public static string DecompressionFail;
        public static string DetectionDriver;
        public static string UnloadingDrive;
        public static string ManualInstallation;
        public static string LatestVersion;
        public static string Upgrade;
        public static string Upgraded;

        /// <summary>
        /// The initializer values here are only defaults. An element named CellPhoneNumber,
        /// Password and so on in the chosen language node replaces them at load time.
        /// </summary>
        public static string CellPhoneNumber = "CellPhoneNumber";

        /// <summary>
        /// 密码
        /// </summary>
        public static string Password = "password";

        /// <summary>
        /// 确认密码
        /// </summary>
        public static string ConfirmPassword = "confirm";

        /// <summary>
        /// 导入行业
        /// </summary>
        public static string ImportIndustry = "Industry";

        /// <summary>
        /// 验证码
        /// </summary>
        public static string IdentifyingCode = "ValidCode";

        /// <summary>
        /// 获取验证码失败
        /// </summary>
        public static string GetVerificationCodeFail = "GetVerificationCodeFail";

        /// <summary>
        /// 初始化失败
        /// </summary>
        public static string RegisteFail = "InitFail";

        /// <summary>
        /// 提交成功!
        /// </summary>
        public static string SuccessfulSubmission = "Submitsucc";

        /// <summary>
        /// 提交失败！
        /// </summary>
        public static string SubmissionFailure = "SubmitFail";

        /// <summary>
        ///  正在卸载...
        /// </summary>
        public static string Unloading = "Uninstalling";

        /// <summary>
        /// 正在安装...
        /// </summary>
        public static string Installing = "Installing";

        /// <summary>
        /// 正在卸载驱动...
        /// </summary>
        public static string UnloadingDrive1 = "Uninstallingdriver";

        /// <summary>
        /// 行业
        /// </summary>
        public static string industry = "industry";

        /// <summary>
        /// 修改失败
        /// </summary>
        public static string ModificationFailed = "modifyFail";


        /// <summary>
        /// 未安装
        /// </summary>
        public static string Uninstallint = "NoInstallation";

        /// <summary>
        /// 原始
        /// </summary>
        public static string Data = "Data";

        /// <summary>
        /// 请先加载
        /// </summary>
        public static string CantLoad;

        /// <summary>
        /// 错误
        /// </summary>
        public static string Error;

        /// <summary>
        /// 在线联系我们
        /// </summary>
        public static string OnlineContact;

        /// <summary>
        /// 续费
        /// </summary>
        public static string Renew;

        /// <summary>
        /// 打印诊断
        /// </summary>
        public static string PrintDiagnosticsTitle;
        /// <summary>
        /// 遇到打印问题？
        /// </summary>
        public static string PrintDiagnosticsMsg;
        /// <summary>
        /// 立即开始
        /// </summary>
        public static string PrintDiagnosticsStart;
        /// <summary>
        /// 打印随机故障修复及连接打印机连接电脑状态修复
        /// </summary>
        public static string PrintDiagnosticsTitleOne;
        /// <summary>
        /// 可检测打印机驱动、状态、缺墨、连接及硬件故障等
        /// </summary>
        public static string PrintDiagnosticsTitleTwo;
        /// <summary>
        /// 打印状态诊断
        /// </summary>
        public static string PrintDiagnosticsTitleStatus;

        /// <summary>
        /// 打印测试页
        /// </summary>
        public static string PrintTestPage;

        /// <summary>
        /// 查看驱动首选项
        /// </summary>
        public static string ViewDriverPreferences;

        /// <summary>
        /// 查看打印作业
        /// </summary>
        public static string LookPrintJob;

        /// <summary>
        /// 诊断进行中！
        /// </summary>
        public static string PrintDiagnosticsUnderwayTitleOne;
        /// <summary>
        /// 取消
        /// </summary>
        public static string Cancel;
        /// <summary>
        /// 名称
        /// </summary>
        public static string Name;
        /// <summary>
        /// 状态
        /// </summary>
        public static string Status;
        /// <summary>
        /// 版本
        /// </summary>
        public static string Version;
        /// <summary>
        /// 描述
        /// </summary>
        public static string Description;
        /// <summary>
        /// 操作
        /// </summary>
        public static string Action;
        /// <summary>
        /// 服务已停止！
        /// </summary>
        public static string ErrorMsg;
        /// <summary>
        /// 驱动未安装！
        /// </summary>
        public static string ErrorMsg1;
        /// <summary>
        /// 没有连接到电脑，请先连接！
        /// </summary>
        public static string ErrorMsg2;
        /// <summary>
        /// 打印机未连接到网络，请先连接！
        /// </summary>
        public static string ErrorMsg3;
        /// <summary>
        /// 故障提示
        /// </summary>
        public static string AdviceType;
        /// <summary>
        /// 单据号输入有误
        /// </summary>
        public static string InputNumber;
        /// <summary>
        /// 请选择打印机：
        /// </summary>
        public static string SelectPrinter;
        /// <summary>
        /// 正在使用该打印机打印的文件
        /// </summary>
        public static string PrinteringNum;
        /// <summary>
        /// exe存活状态
        /// </summary>
        public static string ExeAlive;
        /// <summary>
        /// 重启
        /// </summary>
        public static string Restart;
        /// <summary>
        /// 提示
        /// </summary>
        public static string Prompt;
        /// <summary>
        /// 打印机未卸载，请关闭程序未卸载继续
        /// </summary>
        public static string UninstallPrinterName;
        /// <summary>
        /// 打印机未安装，请选择其他
        /// </summary>
        public static string InstallPrinterName;
        /// <summary>
        /// 就绪
        /// </summary>
        public static string Ready;
        /// <summary>
        /// 忙碌
        /// </summary>
        public static string Busy;
        /// <summary>
        /// 打开
        /// </summary>
        public static string Opened;
        /// <summary>
        /// 打印机错误
        /// </summary>
        public static string PrinterError;
        /// <summary>
        /// 初始化
        /// </summary>
        public static string Initialization;
        /// <summary>
        /// 输出中
        /// </summary>
        public static string Outputing;
        /// <summary>
        /// 手动馈纸
        /// </summary>
        public static string ManualPaperFeeding;
        /// <summary>
        /// 缺少墨粉
        /// </summary>
        public static string NoToner;
        /// <summary>
        /// 不可用
        /// </summary>
        public static string NotAvailable;
        /// <summary>
        /// 脱机
        /// </summary>
        public static string Offline;
        /// <summary>
        /// 内存不足
        /// </summary>
        public static string OutOfMemory;
        /// <summary>
        /// 输出端口已满
        /// </summary>
        public static string OutputPortFull;
        /// <summary>
        /// 正在打印
        /// </summary>
        public static string CanNotPrint;
        /// <summary>
        /// 纸张卡住
        /// </summary>
        public static string PaperStopper;
        /// <summary>
        /// 纸张用完
        /// </summary>
        public static string PaperOut;
        /// <summary>
        /// 纸张问题
        /// </summary>
        public static string PaperProblem;
        /// <summary>
        /// 挂起
        /// </summary>
        public static string Suspend;
        /// <summary>
        /// 正在删除...
        /// </summary>
        public static string Deleting;
        /// <summary>
        ///立即打印 
        /// </summary>
        public static string PrintNow;
        /// <summary>
        /// 正在处理
        /// </summary>
        public static string Processing;
        /// <summary>
        /// 墨粉不足
        /// </summary>
        public static string TonerLow;
        /// <summary>
        /// 用户干预
        /// </summary>
        public static string UserInterventionRequired;
        /// <summary>
        /// 正在加热
        /// </summary>
        public static string Heating;
        /// <summary>
        /// 未知
        /// </summary>
        public static string Unknown;
        /// <summary>
        /// 正在检测
        /// </summary>
        public static string Checking;
        /// <summary>
        /// 正常
        /// </summary>
        public static string Normal;
        /// <summary>
        /// 修复成功
        /// </summary>
        public static string Fixed;
        /// <summary>
        /// 修复失败
        /// </summary>
        public static string RepairFailed;
        /// <summary>
        /// 检测中
        /// </summary>
        public static string InDiagnosis;
        /// <summary>
        /// 打印机：
        /// </summary>
        public static string Printer;
        /// <summary>
        /// 您的打印机没有脱机，可以进行打印！
        /// </summary>
        public static string ErrorMsg4;
        /// <summary>
        /// 您的打印机已连接电脑开机且就绪，可以进行打印！
        /// </summary>
        public static string ErrorMsg5;
        /// <summary>
        /// 没有打印机
        /// </summary>
        public static string NoPrinter;
        /// <summary>
        /// 确定
        /// </summary>
        public static string Confirm;
        /// <summary>
        /// 诊断任务已完成
        /// </summary>
        public static string DiagnosisCompleted;
        /// <summary>
        /// 重启打印机或同时重启电脑和打印机，再次检测打印机状态！
        /// </summary>
        public static string TestPageMsg1;
        /// <summary>
        /// 电脑将会开始打印出一张带有打印机型号、打印机状态、IP地址、网关（子网掩码）、MAC地址的诊断报告
        /// </summary>
        public static string TestPageMsg2;
        /// <summary>
        /// 如仍无法打印，请正确连接打印机或更换连接线，并重启电脑和打印机，再次点击检测打印机状态！
        /// </summary>
        public static string TestPageMsg3;
        /// <summary>
        /// 初始化
        /// </summary>
        public static string ErrorMsg6;

        //售后故障报修
        /// <summary>
        /// 打印机接上电源后
        /// </summary>
        public static string AfterSaleMsg1;
        /// <summary>
        /// 恢复打印机上的重置按钮60秒
        /// </summary>
        public static string AfterSaleMsg2;
        /// <summary>
        /// 键显示打印机网络信息
        /// </summary>
        public static string AfterSaleMsg3;
        /// <summary>
        /// 检查打印机的网络连接、调整打印机的网络信息配置。
        /// </summary>
        public static string AfterSaleMsg4;
        /// <summary>
        /// 文件名：
        /// </summary>
        public static string AfterSaleMsg5;
        /// <summary>
        /// 打印状态：
        /// </summary>
        public static string AfterSaleMsg6;
        /// <summary>
        /// 上传中：
        /// </summary>
        public static string AfterSaleMsg7;
        /// <summary>
        /// 上传中
        /// </summary>
        public static string AfterSaleMsg8;
        /// <summary>
        /// 拔出打印机USB线
        /// </summary>
        public static string UnpluggingUSB;
        /// <summary>
        /// 字典文体
        /// </summary>
        protected static Dictionary<string, string> DicLanguage = new Dictionary<string, string>();

        /// <summary>
        /// 获取对应语言项
        /// </summary>
        /// <param name="language"></param>
        public static void GetXMLValue(string language)
        {
            try
            {
                // Every failure below is caught and logged by the outer handler. The fields then
                // keep whatever values they had before the call.
                XmlDocument doc = new XmlDocument();
                // The file is read from the program's base directory, not from the current working
                // directory. If the file is missing, Load throws and the exception is logged.
                string langPath = AppDomain.CurrentDomain.BaseDirectory + "XmlLanguage.xml";
                doc.Load(langPath);
                XmlElement xe = doc.DocumentElement;
                // The language argument is used as an XPath expression relative to the root
                // element. If no child matches, SelectSingleNode returns null and this line throws
                // NullReferenceException. The exception is caught below, and no field is changed.
                var xnl = xe.SelectSingleNode(language).ChildNodes;
                // ChildNodes also holds comment and text nodes, with names like "#comment". No
                // field has such a name, so those nodes are never applied.
                // DicLanguage is static: the previous call's texts are cleared, so that a second
                // call, such as a change of language, can load its own.
                DicLanguage.Clear();
                foreach (XmlNode node in xnl)
                {
                    // If a name already exists in DicLanguage, Add throws ArgumentException, for
                    // example when two elements share a name. The outer catch then ends the whole
                    // load before any field is set.
                    DicLanguage.Add(node.Name, node.InnerText);
                }
                // Assignment runs only after the whole language node has been read into the
                // dictionary. Because of this, a failure while reading leaves every field
                // unchanged.
                foreach (var item in DicLanguage)
                {
                    try
                    {
                        // The lookup uses GetFields() with no binding flags, so it sees only
                        // public fields, both instance and static. It matches names
                        // case-sensitively, so an element named "password" does not set the field
                        // Password. All the matched fields here are static, so SetValue ignores
                        // its first argument. A key with no matching field is skipped without
                        // error.
                        typeof(language).GetFields().FirstOrDefault(f => f.Name == item.Key)?.SetValue(item.Value, item.Value);
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, not the stack trace or the language requested.
                SimpleLog.Log(ex.Message);
            }
        }
    }

}
