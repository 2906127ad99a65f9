/*
 * Checks three things about SignInLanguageAdmin: paths without a leading slash resolve under the
 * document element, updateinfo writes a nested node, and a missing node reads as an empty string.
 */
using System.IO;
using NorviTra.SignIn;
using Xunit;

namespace Administration.Tests
{
    public class SignInSettingsTests
    {
        [Fact]
        public void NodePathsResolveUnderTheDocumentElement()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<Language><Setting>en-US</Setting><Valve><Tip>False</Tip></Valve><en-US><data>English</data></en-US></Language>");

            SignInLanguageAdmin.updateinfo(path, "Valve/Tip", "", "True");

            Assert.Equal("en-US", SignInLanguageAdmin.Read(path, "Setting", ""));
            Assert.Equal("True", SignInLanguageAdmin.Read(path, "Valve/Tip", ""));
            Assert.Equal("English", SignInLanguageAdmin.Read(path, "/Language/en-US/data", ""));
            Assert.Equal("", SignInLanguageAdmin.Read(path, "Missing", ""));
        }
    }
}
