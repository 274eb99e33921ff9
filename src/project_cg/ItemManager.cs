namespace project_cg
{
    /// <summary>
    /// 道具: 编号 (ItemID) 与数量
    /// </summary>
    public class Item
    {
        public int id;
        public int Count;
    }

    /// <summary>
    /// 道具管理
    /// </summary>
    public class ItemManager
    {
        /// <summary>
        /// Created once when the class is first used and shared by all callers.
        /// </summary>
        public static ItemManager instance = new ItemManager();

        /// <summary>
        /// 新建一个该编号的道具, 数量为0
        /// </summary>
        public Item CloneItem(int id)
        {
            // A new object on each call, so counts added to one item never reach another.
            Item item = new Item();
            item.id = id;
            item.Count = 0;
            return item;
        }
    }
}
