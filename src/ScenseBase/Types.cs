namespace ScenseBase
{
    /// <summary>
    /// 点击状态
    /// </summary>
    public enum HIT_STATE
    {
        HIT_NONE
    }
    /// <summary>
    /// 对象类型
    /// </summary>
    public enum Object_Type
    {
        OBJ_NONE,
        OBJ_HOUSE,
        OBJ_ROOM,
        OBJ_WALL,
        OBJ_LINETEXT
    }
    /// <summary>
    /// 操作状态
    /// </summary>
    public enum OP_STATE
    {
        OP_LINE
    }
    /// <summary>
    /// 户型风格
    /// </summary>
    public enum HOUSE_STYLE
    {
        ALLCORRD
    }
    /// <summary>
    /// 鼠标按键
    /// </summary>
    public enum MOUSE_TYPE
    {
        MB_NONE,
        MB_LEFT,
        MB_RIGHT,
        MB_MIDDLE
    }
}
