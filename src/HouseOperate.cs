/*
 * Connects a Scene to house editing: it can create a House as its drawing object, add objects to
 * the scene and trigger scene redraws. The mouse, key and drag handlers do nothing, except that
 * mousedown redraws the scene for any button.
 */
using System.Drawing;
using System.Windows.Forms;
using ScenseBase;

namespace DalriRa
{
    class HouseOperate : BaseOperate
    {
        public override void InitUI()
        {
        }
        /// <summary>
        /// Created on first use by AddObject when a scene is present; added objects go into the
        /// scene, not into this house.
        /// </summary>
        private House m_curhouse = null;
        /// <summary>
        /// Passes a null scene, so redraw and AddObject do nothing while m_scene stays null.
        /// </summary>
        public HouseOperate()
            : base(null, "HouseOperate")
        {
        }
        public HouseOperate(Scene sc)
            : base(sc, "HouseOperate")
        {
        }
        public void redraw()
        {
            if (m_scene != null)
            {
                m_scene.draw();
            }
        }
        public override DrawObject instanceobject()
        {
            return new House(m_scene, "House");
        }
        /// <summary>
        /// Null objects and a missing scene are ignored.
        /// </summary>
        public void AddObject(DrawObject obj)
        {
            if (obj == null)
            {
                return;
            }
            if (m_scene != null)
            {
                if (m_curhouse==null) m_curhouse = new House(m_scene, "house");
                m_scene.addObject(obj);
            }
        }
        public override void mousemove(MOUSE_TYPE mousetype, int x, int y)
        {

        }
        public override void mouseup(MOUSE_TYPE mousetype, int x, int y)
        {

        }
        public override void mousedown(MOUSE_TYPE mousetype, int x, int y)
        {
            if (mousetype == MOUSE_TYPE.MB_LEFT)
            {

            }
            redraw();
        }
        public override void OnkeyDown(int e)
        { }
        public override void OnDragDrop(object sender, DragEventArgs e)
        {

        }
    }
}
