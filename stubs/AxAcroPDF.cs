// Stand-in for Adobe Reader's ActiveX PDF control, which needs COM and Adobe Reader, neither
// of which is here. It renders no page: it takes the document as the control does, reading
// the file that src names (a file that can't be read throws), then shows its path.
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace AxAcroPDFLib
{
    public class AxAcroPDF : Control, ISupportInitialize
    {
        public AxHost.State OcxState { get; set; }

        public string src
        {
            get
            {
                return Text;
            }
            set
            {
                File.ReadAllBytes(value);
                Text = value;
                Invalidate();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor);
        }
    }
}
