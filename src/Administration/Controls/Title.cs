/*
 * The column header row for the driver list. On load, each label's designer caption is replaced by
 * the matching text from the language resources.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Administration.Controls
{
    public partial class Title : UserControl
    {
        public Title()
        {
            InitializeComponent();
        }

        private void Title_Load(object sender, EventArgs e)
        {
            TxtModel.Text = helper.language.Name;
            TxtState.Text = helper.language.Status;
            TxtVersion.Text = helper.language.Version;
            TxtDescription.Text = helper.language.Description;
            label1.Text = helper.language.Action;
        }
    }
}
