using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Dorvenix.ControlCenter2
{
    /// <summary>
    /// A message dialog with a link to the Dorvenix web site for help.
    /// </summary>
    public partial class MessageWithLinkForm : Form
    {
        public MessageWithLinkForm()
        {
            InitializeComponent();
        }

        public string Message
        {
            get { return messageLabel.Text; }
            set { messageLabel.Text = value; }
        }

        private void OnLinkLabelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(linkLabel.Text);
        }
    }
}
