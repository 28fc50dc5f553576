/*
 * Shows the program's PDF manual inside the form's Acrobat ActiveX viewer, loading the file from
 * the application's startup folder when the form loads and reporting any failure in an error box.
 */
using System;
using System.Windows.Forms;


namespace PMV_Pro
{
    public partial class FormAdobeReader : Form
    {
        /// <summary>
        /// Starts with a backslash so it can be appended directly to Application.StartupPath.
        /// </summary>
        private const string MANUAL_NAME = "\\PMV PRO Manual.pdf";

        public FormAdobeReader()
        {
            InitializeComponent();
        }

        private void FormAdobeReader_Load(object sender, EventArgs e)
        {
            // Load the manual into the PDF window.
            try
            {
                axAcroPDF1.src = Application.StartupPath + MANUAL_NAME;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString() + "\nMake sure Adobe Acrobat Reader is installed.","Help Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }
    }
}
