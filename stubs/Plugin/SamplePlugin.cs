// Stand-in for a plugin of the shell, the part a shop's own programs would provide: its tab shows
// how many times it was entered, and its properties are a message box with its name.
using System.Drawing;
using System.Windows.Forms;
using Zendedor.Interfaces;

namespace Zendedor.SamplePlugin
{
    public class SamplePlugin : IPlugin
    {
        private readonly TabPage tab = new TabPage("Sample");
        private readonly Label entered = new Label();
        private int count;

        public SamplePlugin()
        {
            entered.AutoSize = true;
            entered.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold, GraphicsUnit.Pixel);
            entered.Location = new Point(100, 100);
            entered.Name = "LblEntered";
            tab.Name = "TabSample";
            tab.Controls.Add(entered);
        }

        public TabPage Tab
        {
            get { return tab; }
        }

        public void TabEnter()
        {
            count++;
            entered.Text = "Entered " + count + " times";
        }

        public void SetProperties()
        {
            MessageBox.Show(ToString());
        }

        public override string ToString()
        {
            return "Sample plugin";
        }
    }
}
