using System.ComponentModel;

namespace Transitionals.Enums
{
    /// <summary>
    /// Built in transition kinds
    /// </summary>
    public enum TransitionKind
    {
        /// <summary>
        /// 星TransitionKind
        /// </summary>
        [Description("星")]
        StarTransition,
        /// <summary>
        /// 3d旋转TransitionKind
        /// </summary>
        [Description("3d旋转")]
        RotateTransition,
        /// <summary>
        /// 组件慢慢下拉TransitionKind
        /// </summary>
        [Description("下拉")]
        VerticalWipeTransition,
        /// <summary>
        /// 翻页TransitionKind
        /// </summary>
        [Description("翻页")]
        PageTransition,
        /// <summary>
        /// 滚轮旋转出TransitionKind
        /// </summary>
        [Description("旋转出")]
        RollTransition,
        /// <summary>
        /// 棋盒菱形TransitionKind
        /// </summary>
        [Description("棋盒棱形")]
        DiamondsTransition,
        /// <summary>
        /// 垂直百叶窗切换TransitionKind
        /// </summary>
        [Description("垂直百叶窗")]
        VerticalBlindsTransition,
        /// <summary>
        /// 组件慢慢左拉TransitionKind
        /// </summary>
        [Description("左拉")]
        HorizontalWipeTransition,
        /// <summary>
        /// 带模糊抖动的淡入淡出TransitionKind
        /// </summary>
        [Description("淡入")]
        FadeAndBlurTransition,
        /// <summary>
        /// 球形散开TransitionKind
        /// </summary>
        [Description("球形散开")]
        ExplosionTransition,
        /// <summary>
        /// 棋盒方形TransitionKind
        /// </summary>
        [Description("棋盒方形")]
        CheckerboardTransition,
        /// <summary>
        /// 飞入TransitionKind
        /// </summary>
        [Description("飞入")]
        TranslateTransition,
        /// <summary>
        /// 大面积旋转TransitionKind
        /// </summary>
        [Description("旋转擦除")]
        RotateWipeTransition,
        /// <summary>
        /// 柱状TransitionKind
        /// </summary>
        [Description("柱状")]
        MeltTransition,
        /// <summary>
        /// 对角线擦除TransitionKind
        /// </summary>
        [Description("斜擦除")]
        DiagonalWipeTransition,
        /// <summary>
        /// 单面翻书TransitionKind
        /// </summary>
        [Description("单面翻书")]
        FlipTransition,
        /// <summary>
        /// 球状棋盒TransitionKind
        /// </summary>
        [Description("球状棋盒")]
        DotsTransition,
        /// <summary>
        /// 带位移的淡入淡出TransitionKind
        /// </summary>
        [Description("淡入")]
        FadeAndGrowTransition,
        /// <summary>
        /// 双面积旋转擦除TransitionKind
        /// </summary>
        [Description("双线擦除")]
        DoubleRotateWipeTransition,
        /// <summary>
        /// 门状TransitionKind
        /// </summary>
        [Description("门状")]
        DoorTransition,
        /// <summary>
        /// 水平百叶窗切换TransitionKind
        /// </summary>
        [Description("水平百叶窗")]
        HorizontalBlindsTransition,
        /// <summary>
        /// 淡入淡出TransitionKind
        /// </summary>
        [Description("溶解")]
        FadeTransition,
        /// <summary>
        /// 随机效果Transition
        /// </summary>
        [Description("随机")]
        Random,
        /// <summary>
        /// 无效果Transition
        /// </summary>
        [Description("无")]
        None
    }
}
