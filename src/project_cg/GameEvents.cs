using GameFramework;

namespace project_cg
{
    /// <summary>
    /// 消耗道具 (Last_Consume_Prop)
    /// </summary>
    public class G_ConsumeEvent : GameEvent
    {
        /// <summary>
        /// Renaming an event class changes its tag, so listeners registered under the old name stop
        /// receiving it.
        /// </summary>
        public int count;

        public G_ConsumeEvent(int count)
        {
            this.count = count;
        }
    }

    /// <summary>
    /// 游戏状态改变 (Game_Status)
    /// </summary>
    public class G_GameStatusEvent : GameEvent
    {
    }

    /// <summary>
    /// 生命改变 (Health)
    /// </summary>
    public class G_HealthEvent : GameEvent
    {
    }

    /// <summary>
    /// 收集金币 (Coin_Collection)
    /// </summary>
    public class G_CollectionCoinEvent : GameEvent
    {
    }

    /// <summary>
    /// 击杀怪物 (Kill_NPC)
    /// </summary>
    public class G_KillNpcEvent : GameEvent
    {
    }

    /// <summary>
    /// 开始游戏, 带当前关卡
    /// </summary>
    public class G_StartGameEvent : GameEvent
    {
        /// <summary>
        /// ResetInGame sends the current Game_Level here, including -1.
        /// </summary>
        public int curLevelId;

        public G_StartGameEvent(int curLevelId)
        {
            this.curLevelId = curLevelId;
        }
    }

    /// <summary>
    /// 任务进度改变 (Task_Progress)
    /// </summary>
    public class G_TaskProgressChangeEvent : GameEvent
    {
    }

    /// <summary>
    /// 剩余时间改变 (Game_Time_Remain)
    /// </summary>
    public class G_TimeRemainChangeEvent : GameEvent
    {
    }
}
