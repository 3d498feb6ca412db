namespace SkizzePenAutoUpdate
{
    public interface IState
    {
        /// <summary>
        /// 更新状态字段
        /// </summary>
        UpdateStatus State { get; }

        /// <summary>
        /// 状态处理
        /// </summary>
        /// <param name="context">封装类对象</param>
        void Handle(Context context);
    }
}
