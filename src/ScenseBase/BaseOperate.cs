using System.Windows.Forms;

namespace ScenseBase
{
    /// <summary>
    /// 场景操作基类，处理场景转来的鼠标、键盘和拖放
    /// </summary>
    public abstract class BaseOperate
    {
        protected Scene m_scene = null;
        protected string m_name = "";

        public BaseOperate(Scene sc, string name)
        {
            m_scene = sc;
            m_name = name;
        }
        public abstract void InitUI();
        public abstract DrawObject instanceobject();
        public abstract void mousemove(MOUSE_TYPE mousetype, int x, int y);
        public abstract void mouseup(MOUSE_TYPE mousetype, int x, int y);
        public abstract void mousedown(MOUSE_TYPE mousetype, int x, int y);
        public abstract void OnkeyDown(int e);
        public abstract void OnDragDrop(object sender, DragEventArgs e);
    }
}
