/*
 * Shows the about dialog, appending the running assembly's version to its version label.
 */
using System;
using System.Windows.Forms;

namespace MediaTalk
{
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();

            labelVersion.Text = "Version " + GetType().Assembly.GetName().Version;
        }
    }
}
