/*
 * Checks language selection. The first test points Default's private config path at a temporary
 * copy of config.xml, then shows that the culture seen on the first read is stored and outranks a
 * later culture. The second test loads the language files and checks captions on FormRegister and
 * FormMain against them. The tests change static state through reflection and public fields; the
 * thread culture is restored in a finally block.
 */
using System;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;
using Administration.Forms;
using Administration.helper;
using NorviTra.SignIn;
using SignIn.Forms;
using Xunit;
using language = Administration.helper.language;

namespace Administration.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void TheFirstStartSavesTheMachineCultureAndTheNextStartKeepsIt()
        {
            // Writing into a temp copy leaves the output folder's config.xml unchanged between
            // runs.
            string config = Path.GetTempFileName();
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.xml"), config, true);
            // Under the test host Application.StartupPath is the host's folder: point Default at a copy.
            typeof(Default).GetField("LanguageDefine", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, config);
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
                Assert.Equal("zh-CN", Default.ReadDefaultLanguage());
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                // The result stays zh-CN after the culture switches to en-US, because the first
                // read stored its answer; the next assert finds that answer in the Setting node.
                Assert.Equal("zh-CN", Default.ReadDefaultLanguage());
                Assert.Equal("zh-CN", SignInLanguageAdmin.Read(config, "Setting", ""));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void LanguageFieldsAndFormCaptionsComeFromTheLanguageFiles()
        {
            // Under xunit's AppDomain BaseDirectory has no trailing separator, so the program's
            // BaseDirectory + "XmlLanguage.xml" names a file beside the output folder.
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            if (!baseDir.EndsWith("/"))
                File.Copy(Path.Combine(baseDir, "XmlLanguage.xml"), baseDir + "XmlLanguage.xml", true);
            // A second load is a change of language.
            language.GetXMLValue("en-US");
            language.GetXMLValue("zh-CN");
            // Localization.Load reads beside Application.StartupPath, the test host's folder here.
            Assert.True((bool)typeof(Localization).GetMethod("readLanguage", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Localization", "lang.zh-CN.xml") }));
            // With zh-CN loaded, Install holds the Chinese caption and _RIS keeps its {0}
            // placeholder.
            Assert.Equal("安装", language.Install);
            Assert.Contains("{0}", language._RIS);

            // This is set before the forms are built, because the captions asserted below are the
            // Chinese ones.
            SignInLanguageAdmin._DefaultLanguage = "zh-cn";
            using (FormRegister register = new FormRegister())
            {
                Assert.Equal("注册", register.Text);
                Assert.Equal("发送验证码", Ui.Find<Button>(register, "BtnGetVerificationCode").Text);
                // The phone box starts out holding the loaded account prompt text, not an empty
                // string.
                Assert.Equal(language._Account, Ui.Find<TextBox>(register, "TxtPhoneNumber").Text);
            }
            using (FormMain main = new FormMain())
            {
                TabControl tabs = Ui.Find<TabControl>(main, "TabControlMain");
                // Tab captions are compared in order, so reordering the pages fails this test.
                Assert.Equal(new[] { "驱动", "打印机", "诊断", "售后" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
            }
        }
    }
}
