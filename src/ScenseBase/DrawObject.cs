using System.Drawing;

namespace ScenseBase
{
    /// <summary>
    /// 场景中可绘制对象的基类
    /// </summary>
    public abstract class DrawObject
    {
        /// <summary>
        /// 所在场景
        /// </summary>
        protected Scene m_scene = null;
        /// <summary>
        /// 当前绘图画布
        /// </summary>
        protected Graphics m_g = null;
        protected string m_name = "";
        /// <summary>
        /// 是否选中
        /// </summary>
        protected bool m_bSelected = false;
        private Object_Type m_type = Object_Type.OBJ_NONE;

        public DrawObject(Scene sc, string name)
        {
            m_scene = sc;
            m_name = name;
        }
        public void settype(Object_Type type)
        {
            m_type = type;
        }
        public Object_Type gettype()
        {
            return m_type;
        }
        public void Selected()
        {
            m_bSelected = true;
        }
        public void unSelected()
        {
            m_bSelected = false;
        }

        public abstract DrawObject instance(Scene sc, string name);
        public abstract void onProperty();
        public abstract float getNearverticalPoint(PointF p);
        public abstract void draw();

        /// <summary>
        /// 点击测试，未击中返回 null
        /// </summary>
        public virtual Hitinfo isHit(PointF p, float w)
        {
            return null;
        }
        /// <summary>
        /// 框选测试
        /// </summary>
        public virtual bool onhitrect(RectangleF selectrec)
        {
            return false;
        }
        public virtual void Move(PointF p)
        {
        }
        public virtual void rotate(PointF center, float angle)
        {
        }
        public virtual void scale(bool x, bool y, float scale)
        {
        }
    }
}
