using System;
using System.Drawing;
using System.Windows.Forms;
using ScenseBase;

namespace DalriRa
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(createMainForm());
        }
        /// <summary>
        /// 主窗口：场景、户型操作和户型
        /// </summary>
        internal static Form createMainForm()
        {
            Form form = new Form();
            form.Text = "户型";
            form.ClientSize = new Size(800, 600);
            Scene scene = new Scene();
            scene.Dock = DockStyle.Fill;
            form.Controls.Add(scene);
            HouseOperate operate = new HouseOperate(scene);
            scene.setCurOperate(operate);
            operate.AddObject(operate.instanceobject());
            return form;
        }
    }
}
