using System;
#if Out_Channel
using GameFramework;
#endif

namespace CommLib
{
    public enum G_DataType
    {
        Start,
        /// <summary>
        /// 常量标记开始
        /// </summary>
        Constant_Start = Start,
        /// <summary>
        /// 历史记录, 最高距离
        /// </summary>
        Distance_Highest = 0,
        /// <summary>
        /// 历史记录, 最高分数
        /// </summary>
        Score_Highest,
        /// <summary>
        /// 游戏状态
        /// </summary>
        Game_Status,
        Get_Pet_Distance,
        Card_Min_Distance,
        Card_Max_Distance,
        Server_CallBack,
        Random_Card_Num,
        PackageList_Data,
        Need_Confirm_Payment,
        Coin_Add_Rate,
        Score_Add_Rate,
        Prop_Add_Time,
        Prop_Add_Rate,
        Activity_ID,
        Game_Mode,
        GAME_CHANNEL,

        GAME_APP_ID,
        Open_Activity,
        Channel_Icon,
        CONFIG_VERSION,
        /// <summary>
        /// 企业用户计费
        /// 跳过道具购买页
        /// </summary>
        SKIP_PROP_PAGE,
        /// <summary>
        /// 企业用户计费 
        /// 关闭结算界面的礼包确认
        /// </summary>
        CLOSE_GIFT_CONFIRM,
        /// <summary>
        /// none, search, window, ingame, timing, daydialog, 
        /// </summary>
        PUSH_TYPE,
        PROP_PUSH_TIME,
        AdvanceButtonPosition,
        Open_Gift_Reward,
        /// <summary>
        /// 集中式需要购买视频会员
        /// </summary>
        VIP_Button_Collection,
        Channel_ID,
        Channel_ScriptDefineSymbol,
        Need_Confirm_Currency,
        /// <summary>
        /// 常量标记结束
        /// </summary>
        Constant_End = 34,
        D = 34,

        #region 游戏存储数据

        /// <summary>
        /// === === === 游戏存储数据标记开始 === === ===
        /// </summary>
        Var_Start = 35,
        /// <summary>
        /// D开头的, 在游戏开始前必需重置
        /// </summary>
        D_Reset_At_Game_Start_Begine = 35,
        /// <summary>
        /// 距离
        /// </summary>
        Distance_Game = 35,
        /// <summary>
        /// 分数
        /// </summary>
        Score_Game,
        /// <summary>
        /// 星星
        /// </summary>
        Game_Star,
        /// <summary>
        /// 游戏结果
        /// </summary>
        Game_Result,
        /// <summary>
        /// 金币
        /// </summary>
        Coin_Collection,
        /// <summary>
        /// 钻石
        /// </summary>
        Diamond_Collectdion,
        /// <summary>
        /// 冲刺本次总击杀怪物数
        /// </summary>
        Kill_NPC_Batter,
        /// <summary>
        /// 击杀怪物
        /// </summary>
        Kill_NPC,
        /// <summary>
        /// 收集纪念胶卷
        /// </summary>
        Collect_Reel,
        /// <summary>
        /// 收集碎片{PickUpType.碎片}
        /// </summary>
        Collect_Fragment,
        /// <summary>
        /// 收集小道具
        /// </summary>
        Collect_Item,
        /// <summary>
        /// 遇敌逃跑数
        /// </summary>
        Miss_NPC,
        /// <summary>
        /// 规定时间
        /// </summary>
        Game_Time_Total,
        /// <summary>
        /// 剩余时间
        /// </summary>
        Game_Time_Remain,
        /// <summary>
        /// 游戏开始时间
        /// </summary>
        Game_Time_Start,
        /// <summary>
        /// 复活次数
        /// </summary>
        Resurrect_Count,
        /// <summary>
        /// 无尽模式,记录死亡的Road名, 用于重置
        /// </summary>
        Dead_RoadName,
        // ========= Final_Card 专用 = === === === === =
        /// <summary>
        /// 随机卡片槽位
        /// </summary>
        Card,
        // ========= GameDesert 专用 = === === === === =
        /// <summary>
        /// 宝箱
        /// </summary>
        Box,
        /// <summary>
        /// 新手教学, 帮助中选中的新手任务, Constant_Define.TutorialHelpName
        /// </summary>
        Tutorial,
        // ========= Ride-Segway 专用 = === === === === =
        /// <summary>
        /// 选项, 获得红包
        /// </summary>
        红包,
        /// <summary>
        /// 选项, 获得话费
        /// </summary>
        话费,
        /// <summary>
        /// 抽奖券
        /// </summary>
        抽奖券,
        /// <summary>
        /// 临时数据1, 用于客户端逻辑存储检测, 不会记录到存档中
        /// </summary>
        Tmp_Data1=97,
        /// <summary>
        /// 临时数据2, 用于客户端逻辑存储检测, 不会记录到存档中
        /// </summary>
        Tmp_Data2,
        /// <summary>
        /// 临时数据3, 用于客户端逻辑存储检测, 不会记录到存档中
        /// </summary>
        Tmp_Data3,

        
        /// <summary>
        /// D开头的, 在游戏开始前必需重置
        /// </summary>
        D_Reset_At_Game_Start_End=100,
        /// <summary>
        /// 主角, 类型是unit id
        /// </summary>
        Role_Id,
        /// <summary>
        /// 武器, 类型是unit id
        /// </summary>
        Weapon_Id,
        /// <summary>
        /// 生命最大值
        /// </summary>
        Health_Max,
        /// <summary>
        /// 生命
        /// </summary>
        Health,
        /// <summary>
        /// 游戏难度等级
        /// </summary>
        Game_Level,
        /// <summary>
        /// 宠物Id
        /// </summary>
        Pet_ID,
        Rider_ID,
        /// <summary>
        /// 道具掉落频率加成
        /// </summary>
        ItemDropAdd,
        Role_Attack,
        Role_Defense,

        Weapon_Attack = 112,
        Weapon_Attack_Range,
        /// <summary>
        /// 上一次消耗的道具数量
        /// </summary>
        Last_Consume_Prop,
        /// <summary>
        /// 任务进度
        /// </summary>
        Task_Progress,
        /// <summary>
        /// 任务总量
        /// </summary>
        Task_Total,
        
        /// <summary>
        /// 冲刺模式武器枪序号
        /// </summary>
        Weapon_Index,
        /// <summary>
        /// 游戏模式
        /// </summary>
        Game_Level_Type,
        Game_Level_Times,
        /// <summary>
        /// 小车的血量
        /// </summary>
        Car_Blood,
        //================ 礼包模式 ================ 
        /// <summary>
        /// 角色皮肤
        /// </summary>
        Skin_Index,
        //================ 滑雪模式 ================ 
        /// <summary>
        /// 滑雪模式选择的滑雪板
        /// </summary>
        Snow_Board_Index,
         /// <summary>
        /// 状态码>0允许游戏开始
        /// </summary>
        Status_Code,

        Tmp_Data4,
        活动类型,
        挑战选手_ID,
        参赛NPC,
        挑战分数,

        游戏难度,
        帽子,
        Ship_ID = 帽子,
        背包,
        /// <summary>
        /// =========== 游戏存储数据标记结束 ===========
        /// </summary>
        Var_End = 149,
        

        #endregion

        Count=150
    }
    /// <summary>
    /// 游戏的当前状态
    /// </summary>
    public enum G_GameStatus
    {
        /// <summary>
        /// 启动菜单页面
        /// </summary>
        Menu,
        /// <summary>
        /// 正常游戏中...
        /// </summary>
        Running,
        /// <summary>
        /// 游戏暂停
        /// </summary>
        Pause,
        /// <summary>
        /// 主角死亡
        /// </summary>
        Die,
    }
    /// <summary>
    /// 数据的值类型
    /// </summary>
    [Serializable]
    public enum G_ValueType
    {
        Int,
        Float,
        String,
        UnKnown,
    }
    /// <summary>
    /// 游戏渠道编码
    /// </summary>
    public enum GameChannel
    {
        NORMAL, 默认 = NORMAL,
        QIHOO,
        奇虎360 = QIHOO,
        TENCENT,
        腾讯 = TENCENT,
        TENCENT_SPECIAL,
        腾讯专版 = TENCENT_SPECIAL,
        BAIDU,
        百度 = BAIDU,
        CM, 移动 = CM,
        CT,
        CMMM, 移动MM = CMMM,
        CU=9, 联通=CU,
        CX  = 10, 电信=CX,
        BaiDu_Special = 11,
        悠悠村 = 12,
        PPS =13,
        纯净包 = 14,
        安智包 = 15,
        陌陌包 = 16,
        乐视 = 17,
        联想 = 18,
        MI,
    }
}
