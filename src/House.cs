/*
 * Models a floor plan as a House that owns a flat list of drawable objects such as walls, rooms
 * and text lines, and drives drawing, moving, rotating, scaling, selection and hit testing over
 * that list. The type queries filter the list by the type tag each constructor sets with settype.
 * Selection lives in a second list, and adding to or clearing it marks the objects and redraws at
 * once. Hit tests ask each object in insertion order and chain every real hit through m_next,
 * returning the first. Room is a DrawObject tagged as a room whose overrides do nothing or return
 * fixed values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using ScenseBase;

namespace DalriRa
{
    /// <summary>
    /// Holds one object together with the objects linked after and before it, as a single node-like
    /// record; each Room keeps one instance.
    /// </summary>
    public class ObjectoneLink
    {
        public DrawObject m_cur = null;
        /// <summary>
        /// 下一个
        /// </summary>
        public DrawObject m_child = null;
        /// <summary>
        /// 上一个
        /// </summary>
        public DrawObject m_fater = null;
    }
    /// <summary>
    /// 房间
    /// </summary>
    public class Room : DrawObject
    {
        private House m_Hosue = null;
        private List<DrawObject> m_grounds = new List<DrawObject>();
        private ObjectoneLink m_oneLink = new ObjectoneLink();
        /// <summary>
        /// 房间初始化
        /// </summary>
        public Room(Scene sc, string name)
            : base(sc, name)
        {
            // House.getObjList matches on this tag, so getRoomList finds a Room only because of
            // this call.
            settype(Object_Type.OBJ_ROOM);
        }
        
        public override DrawObject instance(Scene sc, string name)
        {
            return new Room(sc, name);
        }
        /// <summary>
        /// Returns a new Hitinfo with whatever hit state its constructor sets; House.isHit and
        /// isTestHot chain it only when that state is not HIT_NONE.
        /// </summary>
        public override Hitinfo isHit(PointF p, float w)
        {
            Hitinfo info = new Hitinfo();
            return info;
        }
        public override void onProperty()
        {

        }
        /// <summary>
        /// Always true, so a rectangle selection in House.onhitrect selects every room, whatever
        /// the rectangle.
        /// </summary>
        public override bool onhitrect(RectangleF selectrec)
        {
            return true;
        }
        public override float getNearverticalPoint(PointF p)
        {
            return 0;
        }

        /// <summary>
        /// Draws to the window graphics taken from the scene and disposes them afterwards, while
        /// draw uses the scene's own graphics and leaves them open.
        /// </summary>
        public void DrawWin()
        {
            m_g = m_scene.getWinGraphics();
            inDraw();
            m_g.Dispose();
        }
        public override void draw()
        {
            m_g = m_scene.getGraphics();
            inDraw();
        }
        private void inDraw()
        {
        }

        public override void Move(PointF p)
        {

        }
        public override void rotate(PointF center, float angle)
        {

        }
        public override void scale(bool x, bool y, float scale)
        {

        }
    }
    /// <summary>
    /// 户型
    /// </summary>
    public class House : DrawObject
    {
        /// <summary>
        /// Every object of the house in insertion order; drawing, transforms and hit tests all walk
        /// it in this order.
        /// </summary>
        private List<DrawObject> m_objs = new List<DrawObject>();

        public void setopstate(OP_STATE opstate)
        {
            m_opstate = opstate;
        }
        public OP_STATE getopstate()
        {
            return m_opstate;
        }
        public void setfloorheigth(float floorheigth)
        {
            m_floorheigth = floorheigth;
        }
        public float getfloorheigth()
        {
            return m_floorheigth;
        }
        public void setDuplexCheck(bool bDuplex)
        {//是否跃层
            m_isDuplex = bDuplex;
        }
        public bool getDuplexCheck()
        {
            return m_isDuplex;
        }
        public void sethouseStyle(HOUSE_STYLE houseStyle)
        {
            m_houseStyle = houseStyle;
        }
        public HOUSE_STYLE gethouseStyle()
        {
            return m_houseStyle;
        }
        public Room getCurRoom()
        {
            return m_curRoom;
        }
        public void setCurRoom(Room curRoom)
        {
            m_curRoom = curRoom;
        }
        /// <summary>
        /// Objects currently selected; cancelSelect and every delObject call empty it.
        /// </summary>
        private List<DrawObject> m_Selectedobjs = new List<DrawObject>();

        public List<DrawObject> getRoomList()
        {
            return getObjList(Object_Type.OBJ_ROOM);
        }
        public List<DrawObject> getWallList()
        {//获取墙列表
            return getObjList(Object_Type.OBJ_WALL);
        }

        public List<DrawObject> getTextLineList()
        {// 户型线条列表
            return getObjList(Object_Type.OBJ_LINETEXT);
        }

        /// <summary>
        /// Builds a new list on each call, so changing the result does not change the house; a type
        /// with no objects yields an empty list.
        /// </summary>
        public List<DrawObject> getObjList(Object_Type objtype)
        { //用于获取指定类型的对象列表
            List<DrawObject> list = new List<DrawObject>();
            foreach (DrawObject obj in m_objs)
            {
                if (obj.gettype() == objtype)
                {
                    list.Add(obj);
                }
            }
            return list;
        }
        /// <summary>
        /// 当前正在入户型对象
        /// </summary>
        protected DrawObject m_curObject = null;
        /// <summary>
        /// 当前房间
        /// </summary>
        private Room m_curRoom = null;

        /// <summary>
        /// 楼层高度三千
        /// </summary>
        private float m_floorheigth = 3000;
        /// <summary>
        /// 是否跃层
        /// </summary>
        private bool m_isDuplex = false;
        /// <summary>
        /// 户型风格
        /// </summary>
        private HOUSE_STYLE m_houseStyle = HOUSE_STYLE.ALLCORRD;
        /// <summary>
        /// 当前操作状态 ，画线状态
        /// </summary>
        private OP_STATE m_opstate = OP_STATE.OP_LINE;
        public House(Scene sc, string name)
            : base(sc, name)
        {
            settype(Object_Type.OBJ_HOUSE);
        }
        public override DrawObject instance(Scene sc, string name)
        {
            return new House(sc, name);
        }

        public override void onProperty()
        {

        }
        public override float getNearverticalPoint(PointF p)
        {
            return 0;
        }
        /// <summary>
        /// Same split as Room: window graphics are disposed here, scene graphics in draw are not.
        /// </summary>
        public void DrawWin()
        {
            m_g = m_scene.getWinGraphics();
            inDraw();
            m_g.Dispose();
        }
        /// <summary>
        /// Null is ignored, but duplicates are not checked, so an object added twice is drawn and
        /// transformed twice.
        /// </summary>
        public void addObject(DrawObject obj)
        {
            if (obj == null)
            {
                return;
            }
            m_objs.Add(obj);
        }
        public override void draw()
        {
            m_g = m_scene.getGraphics();
            inDraw();
        }
        /// <summary>
        /// Each child is drawn through its own draw method; the m_g set by the caller is not handed
        /// to the children.
        /// </summary>
        private void inDraw()
        {
            for (int i = 0; i < m_objs.Count(); i++)
            {
                DrawObject obj = m_objs[i];
                obj.draw();
            }
        }

        /// <summary>
        /// Forwards the offset to every contained object; the house keeps no position of its own.
        /// </summary>
        public void Move(PointF p)
        {
            foreach (DrawObject obj in m_objs)
            {
                obj.Move(p);
            }
        }
        public void rotate(PointF center, float angle)
        {
            foreach (DrawObject obj in m_objs)
            {
                obj.rotate(center, angle);
            }
        }
        public void scale(bool x, bool y, float scale)
        {
            foreach (DrawObject obj in m_objs)
            {
                obj.scale(x, y, scale);
            }
        }
        /// <summary>
        /// Returns the live list, so changes made by the caller alter the house contents directly.
        /// </summary>
        public List<DrawObject> getObectList()
        {
            return m_objs;
        }
        public List<DrawObject> getSelectObectList()
        {
            return m_Selectedobjs;
        }
        /// <summary>
        /// 取消选择
        /// </summary>
        public void cancelSelect()
        {
            foreach (DrawObject one in m_Selectedobjs)
            {
                one.unSelected();
            }
            m_Selectedobjs.Clear();
            draw();
        }
        /// <summary>
        /// There is no duplicate check, so selecting the same object twice stores it twice; each
        /// call redraws the whole house.
        /// </summary>
        public void addSelectObj(DrawObject one)
        {
            one.Selected();
            m_Selectedobjs.Add(one);
            draw();
        }
        /// <summary>
        /// Removes the first element equal to obj, and break leaves the loop right after Remove so
        /// the enumerator is not advanced over the changed list. The selection is emptied even when
        /// obj was not found, without calling unSelected on its objects.
        /// </summary>
        public void delObject(DrawObject obj)
        {
            foreach (DrawObject one in m_objs)
            {
                if (one.Equals(obj))
                {
                    m_objs.Remove(obj);
                    break;
                }
            }
            m_Selectedobjs.Clear();
        }
        /// <summary>
        /// Replaces the selection with every object whose own onhitrect accepts the rectangle; each
        /// match redraws through addSelectObj, then one final draw follows, and the result is
        /// always true.
        /// </summary>
        public bool onhitrect(RectangleF selectrec)
        {
            cancelSelect();
            foreach (DrawObject one in m_objs)
            {
                if (one.onhitrect(selectrec))
                {
                    addSelectObj(one);
                }
            }
            draw();
            return true;
        }
        /// <summary>
        /// Iterates a copy because each delObject call empties m_Selectedobjs; enumerating the live
        /// list would throw as soon as it changed.
        /// </summary>
        public void delSeleted()
        {
            foreach (DrawObject one in m_Selectedobjs.ToList())
            {
                delObject(one);
            }
            cancelSelect();
            draw();
        }
        /// <summary>
        /// Hit tests without touching the selection, using a default tolerance of 3.5. Results that
        /// are not null and not HIT_NONE are linked in m_objs order through m_next, with head
        /// keeping the first and firstinfo the tail. For hits on the second and fourth objects, the
        /// second's info is returned and its m_next is the fourth's. Null is returned when nothing
        /// is hit.
        /// </summary>
        public Hitinfo isTestHot(PointF p, float w = 3.5f)
        {
            Hitinfo firstinfo = null;
            Hitinfo head = firstinfo;
            foreach (DrawObject obj in m_objs)
            {
                Hitinfo info = obj.isHit(p, w);
                if (info != null)
                {
                    if (info.m_hitstate != HIT_STATE.HIT_NONE)
                    {
                        if (head == null)
                        {
                            head = firstinfo = info;
                        }
                        else
                        {
                            firstinfo.m_next = info;
                            firstinfo = info;
                        }
                    }
                    else
                    {

                    }
                }
                else
                {

                }
            }
            return head;
        }
        /// <summary>
        /// 当前鼠标点击
        /// </summary>
        public Hitinfo isHit(PointF p, bool bAddSelect = true)
        {
            if (bAddSelect) cancelSelect();
            Hitinfo firstinfo = null;
            Hitinfo head = firstinfo;
            float w = 10;
            foreach (DrawObject obj in m_objs)
            {
                Hitinfo info = obj.isHit(p,w);
                if (info != null)
                {
                    if (info.m_hitstate != HIT_STATE.HIT_NONE)
                    {
                        if (bAddSelect) addSelectObj(obj);
                        if (head == null)
                        {
                            head = firstinfo = info;
                        }
                        else
                        {
                            firstinfo.m_next = info;
                            firstinfo = info;
                        }
                    }
                    else
                    {

                    }
                }
                else
                {

                }
            }
            return head;
        }
    }
}
