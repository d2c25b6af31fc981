/*
 * Holds a hit record that links to further hits in a chain.
 */
namespace ScenseBase
{
    /// <summary>
    /// 点击信息，m_next 指向下一个击中的对象
    /// </summary>
    public class Hitinfo
    {
        public HIT_STATE m_hitstate = HIT_STATE.HIT_NONE;
        /// <summary>
        /// Null ends the chain of hit records.
        /// </summary>
        public Hitinfo m_next = null;
    }
}
