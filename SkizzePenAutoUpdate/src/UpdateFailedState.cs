/*
 * Terminal state that reports UpdateFailed, entered when the server answers with an error status;
 * its Handle ends the chain.
 */
namespace SkizzePenAutoUpdate
{
    /// <summary>
    /// 更新失败状态类
    /// </summary>
    public sealed class UpdateFailedState : IState
    {
        public UpdateStatus State
        {
            get
            {
                return UpdateStatus.UpdateFailed;
            }
        }

        public void Handle(Context context)
        {
        }
    }
}
