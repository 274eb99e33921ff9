namespace GameFramework
{
    /// <summary>
    /// 游戏事件的基类。_TAG 为事件的类名, GameEventDispatcher 按它查找监听器
    /// </summary>
    public class GameEvent
    {
        public string _TAG;

        public GameEvent()
        {
            // GetType gives the subclass, so each event's tag is its own class name.
            _TAG = GetType().Name;
        }
    }
}
