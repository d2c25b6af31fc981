using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DalriRa;
using ScenseBase;
using Xunit;

namespace DalriRa.Tests
{
    public class HouseTests
    {
        private Scene m_scene = new Scene();

        [Fact]
        public void addObject_lists_objects_by_type_and_delObject_removes_them()
        {
            House house = new House(m_scene, "house");
            Room room = new Room(m_scene, "room");
            Room wall = new Room(m_scene, "wall");
            wall.settype(Object_Type.OBJ_WALL);
            Room text = new Room(m_scene, "text");
            text.settype(Object_Type.OBJ_LINETEXT);
            house.addObject(room);
            house.addObject(null);
            house.addObject(wall);
            house.addObject(text);

            Assert.Equal(3, house.getObectList().Count);
            Assert.Equal(new DrawObject[] { room }, house.getRoomList());
            Assert.Equal(new DrawObject[] { wall }, house.getWallList());
            Assert.Equal(new DrawObject[] { text }, house.getTextLineList());

            house.delObject(wall);
            Assert.Equal(new DrawObject[] { room, text }, house.getObectList());
        }

        [Fact]
        public void onhitrect_selects_rooms_and_delSeleted_deletes_them()
        {
            House house = new House(m_scene, "house");
            Room a = new Room(m_scene, "a");
            Room b = new Room(m_scene, "b");
            house.addObject(a);
            house.addObject(b);

            house.onhitrect(new RectangleF(0, 0, 100, 100));
            Assert.Equal(new DrawObject[] { a, b }, house.getSelectObectList());

            house.delSeleted();
            Assert.Empty(house.getObectList());
            Assert.Empty(house.getSelectObectList());
        }

        [Fact]
        public void isHit_and_isTestHot_on_rooms_not_hit()
        {
            House house = new House(m_scene, "house");
            Room room = new Room(m_scene, "room");
            house.addObject(room);
            house.onhitrect(new RectangleF(0, 0, 100, 100));

            Assert.Null(house.isHit(new PointF(5, 5)));
            Assert.Empty(house.getSelectObectList());

            Assert.Null(house.isTestHot(new PointF(5, 5)));
        }

        [Fact]
        public void left_click_on_the_scene_reaches_HouseOperate_and_redraws()
        {
            Form form = Program.createMainForm();
            Scene scene = (Scene)form.Controls[0];
            form.Show();

            scene.getGraphics().FillRectangle(Brushes.Black, 0, 0, 10, 10);
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(scene, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });

            Bitmap buffer = (Bitmap)typeof(Scene).GetField("m_buffer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(scene);
            Assert.Equal(Color.White.ToArgb(), buffer.GetPixel(5, 5).ToArgb());
            form.Close();
        }
    }
}
