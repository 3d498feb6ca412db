/*
 * Checks UpdateFactory's version comparison and package download, and Context's update state,
 * against the update server that Tray starts before every test. CompareVersion returns 0 when the
 * server's version is newer than the one given (or for 2.x.0.0), 1 when it is not newer, and -1
 * when the server cannot be reached. The package tests move or delete files under Tray.Folder and
 * FilePath, and put them back in finally blocks.
 */
using SkizzePenAutoUpdate;
using System;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace SkizzePen.Tests
{
    /// <summary>
    /// The updater's update logic, as the tray program calls it, against the stand-in update
    /// server, which offers version 2.2.0.0.
    /// </summary>
    public class UpdaterTests
    {
        public UpdaterTests()
        {
            // xUnit builds a new instance for each test, so the server is started before every
            // one.
            Tray.StartServer();
        }

        [Fact]
        public async Task CompareVersion_OffersTheUpdateOnlyWhenTheServerIsNewer()
        {
            Assert.Equal(0, await new UpdateFactory().CompareVersion("2.1.0.0"));
            Assert.Equal(1, await new UpdateFactory().CompareVersion("2.2.0.0"));
        }

        [Theory]
        [InlineData("1.9.9.9", 0)]
        [InlineData("2.1.9.9", 0)]
        [InlineData("2.2.0.0", 1)]
        [InlineData("2.2.0.1", 1)]
        [InlineData("2.2.1.0", 1)]
        [InlineData("2.3.0.0", 1)]
        [InlineData("3.0.0.0", 1)]
        [InlineData("2.x.0.0", 0)]
        public async Task CompareVersion_ComparesEachPartInTurn(string version, int expected)
        {
            Assert.Equal(expected, await new UpdateFactory().CompareVersion(version));
        }

        [Fact]
        public async Task CompareVersion_NeedsFourParts()
        {
            // A version with three parts throws ArgumentException.
            await Assert.ThrowsAsync<ArgumentException>(() => new UpdateFactory().CompareVersion("2.1.0"));
        }

        [Fact]
        public async Task DownSetupPackage_UnzipsTheSetupToItsPath()
        {
            Directory.CreateDirectory(FilePath.DesktopPath);
            // Deleting the old setup file means the checks below see only what this download
            // wrote.
            File.Delete(FilePath.SetupPackageFilePath);

            Assert.Equal(UpdateResult.Success, await new UpdateFactory().DownSetupPackage());

            // Unzipping puts the setup at SetupPackageFilePath and a ReadMe.txt in the desktop
            // folder.
            Assert.StartsWith("#!/bin/sh", File.ReadAllText(FilePath.SetupPackageFilePath));
            Assert.StartsWith("Stand-in release notes", File.ReadAllText(Path.Combine(FilePath.DesktopPath, "ReadMe.txt")));
        }

        [Fact]
        public async Task PackageNotFound_FailsTheUpdateWithoutWaitingForTheNetwork()
        {
            string package = Path.Combine(Tray.Folder, "UpdateServer", "SkizzePenSetup.zip");
            // With the zip moved away the server has no package to offer; finally moves it back.
            File.Move(package, package + ".away");
            try
            {
                Assert.Equal(UpdateResult.Failed, await new UpdateFactory().DownSetupPackage());

                File.Delete(FilePath.SetupPackageFilePath);
                var context = new Context();
                // Context.Request runs the whole update, and with no package its state must end at
                // UpdateFailed.
                context.Request();
                Tray.Until(() => context.UpdateState == UpdateStatus.UpdateFailed);
            }
            finally
            {
                File.Move(package + ".away", package);
            }
        }

        [Fact]
        public async Task ServerDown_FailsTheCompareAndTheDownload()
        {
            await new UpdateFactory().CompareVersion("2.1.0.0");
            // A first compare runs while the server is up, then the server is stopped.
            Tray.StopServer();
            try
            {
                // With the server down, compare gives -1 and the download gives
                // DownloadFileFailed; the server restarts in finally for later tests.
                Assert.Equal(-1, await new UpdateFactory().CompareVersion("2.1.0.0"));
                Assert.Equal(UpdateResult.DownloadFileFailed, await new UpdateFactory().DownSetupPackage());
            }
            finally
            {
                Tray.StartServer();
            }
        }
    }
}
