/*
 * Chooses the first step. An existing setup package at FilePath.SetupPackageFilePath is installed
 * directly, skipping download and uninstall; otherwise the download state runs, and Request
 * continues at once.
 */
using System.Net.NetworkInformation;

namespace SkizzePenAutoUpdate
{
    /// <summary>
    /// 未开始状态
    /// </summary>
    public sealed class NoStartState : IState
    {
        public UpdateStatus State
        {
            get
            {
                return UpdateStatus.NoStart;
            }
        }

        public void Handle(Context context)
        {
            if (System.IO.File.Exists(FilePath.SetupPackageFilePath))
            {
                context.State = new InstallingState();
            }
            else
            {
                context.State = new DownFileState();
            }
            context.Request();
        }
    }
}
