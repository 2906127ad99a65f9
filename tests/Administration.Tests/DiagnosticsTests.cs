using System.Threading.Tasks;
using System.Windows.Forms;
using Administration.helper;
using Xunit;

namespace Administration.Tests
{
    public class DiagnosticsTests
    {
        [Fact]
        public void RowShowsTheLanguageTextOfEachStatusFromAnotherThread()
        {
            language.Checking = "Checking";
            language.Normal = "Normal";
            language.Fixed = "Fixed";
            language.RepairFailed = "Repair failed";
            using (Form form = new Form())
            {
                PrintDiagnostics_Control row = new PrintDiagnostics_Control();
                form.Controls.Add(row);
                form.Show();
                Label status = Ui.Find<Label>(row, "lbl_Status");

                foreach (var pair in new[] { (DiagnosticsStatus.Ing, "Checking"), (DiagnosticsStatus.Normal, "Normal"), (DiagnosticsStatus.Succ, "Fixed"), (DiagnosticsStatus.Fail, "Repair failed"), (DiagnosticsStatus.Wait, "") })
                {
                    Task set = Task.Run(() => { row.CurrentStatus = pair.Item1; row.ErrorMsg = "msg " + pair.Item2; });
                    Assert.True(Ui.WaitFor(() => set.IsCompleted));
                    Assert.Equal(pair.Item2, status.Text);
                    Assert.Equal("msg " + pair.Item2, Ui.Find<Label>(row, "lbl_ErrorMsg").Text);
                }
            }
        }
    }
}
