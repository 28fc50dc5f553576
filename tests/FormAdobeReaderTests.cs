using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PMV_Pro.Tests
{
    /// <summary>
    /// The manual is looked up beside the running exe, which here is the test host; the shipped
    /// one is put there for the time of a test.
    /// </summary>
    public class FormAdobeReaderTests : MainWindowTest
    {
        private string strManual = Application.StartupPath + "\\PMV PRO Manual.pdf";
        private string strHelpError;

        /// <summary>
        /// Opens the manual from Help > Manual, closing a "Help Error" box if one shows.
        /// </summary>
        private Form OpenManual()
        {
            using (Timer closeBox = new Timer())
            {
                closeBox.Tick += (sender, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => "Help Error" == f.Text);
                    if (null != box)
                    {
                        strHelpError = box.Text;
                        box.Close();
                    }
                };
                closeBox.Start();
                ((ToolStripMenuItem)form.MainMenuStrip.Items[1]).DropDownItems[0].PerformClick();
                Pump();
            }
            return Application.OpenForms.OfType<FormAdobeReader>().Single();
        }

        [Fact]
        public void ManualShowsTheDocumentBesideTheExe()
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PMV PRO Manual.pdf"), strManual);
            try
            {
                Form manual = OpenManual();
                Assert.Null(strHelpError);
                Assert.Equal("PMV Pro Manual", manual.Text);
                Assert.Equal(strManual, manual.Controls[0].Text);
                manual.Close();
            }
            finally
            {
                File.Delete(strManual);
            }
        }

        [Fact]
        public void MissingManualShowsHelpErrorAndGoesOn()
        {
            Form manual = OpenManual();

            Assert.Equal("Help Error", strHelpError);
            Assert.Equal("", manual.Controls[0].Text);
            manual.Close();
        }
    }
}
