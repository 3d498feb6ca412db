/*
 * Uninstalls the old program after a successful download. Success moves to InstallingState, and
 * false (bad product code or refused elevation) moves to CancelState; the chain then continues
 * immediately.
 */
using System.Net.Http;

namespace SkizzePenAutoUpdate
{
    /// <summary>
    /// 开始更新程序
    /// </summary>
    public sealed class UnstallProgramState : IState
    {
        public UpdateStatus State
        {
            get
            {
                return UpdateStatus.Unintalling;
            }
        }

        public void Handle(Context context)
        {
            if(context.UnstallOldProgram())
            {
                context.State = new InstallingState();
            }
            else
            {
                context.State = new CancelState();
            }

            context.Request();
        }
    }
}
