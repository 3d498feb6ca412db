/*
 * Downloads and unpacks update files over the shared HttpClient and manages backup copies of the
 * updater's own files. DownFile saves a whole response body to disk, and DownZipFile streams a zip
 * response and extracts its entries next to the target path; both turn transport errors into
 * UpdateResult values instead of throwing. CopyFile and DeleteBackupsFile work on the names in
 * FilePath.FileLists, copying them from the install folder into the temporary update folder and
 * removing them again.
 */
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using ICSharpCode.SharpZipLib.Zip;

namespace SkizzePenAutoUpdate
{
    /// <summary>
    /// 文件类
    /// </summary>
    class FileFactory
    {
        private static readonly FastZip fastZip = new FastZip();

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="uri">网络地址</param>
        /// <param name="targetPath">本地保存地址</param>
        /// <returns></returns>
        public static async Task<UpdateResult> DownFile(string uri, string targetPath)
        {
            // Stays None until the file has been written, so only a completed write yields
            // Success.
            UpdateResult result = UpdateResult.None;

            try
            {
                // 发送并获取请求返回对象
                HttpResponseMessage response = await HttpClientInstance.GetInstance().GetAsync(uri);

                // A non-2xx status throws HttpRequestException here, so the catch below reports it
                // as DownloadFileFailed, the same as a lost connection.
                response.EnsureSuccessStatusCode();

                // 获取响应内容
                var bytes = await response.Content.ReadAsByteArrayAsync();

                // The whole body is already in memory; File.Create replaces any existing file at
                // targetPath.
                using (var fs = File.Create(targetPath)) // 将内容写入文件流
                {
                    await fs.WriteAsync(bytes, 0, bytes.Length);
                }
                result = UpdateResult.Success;
            }
            catch (HttpRequestException e)
            {

                result = UpdateResult.DownloadFileFailed;
            }
            catch (TaskCanceledException e)
            {
                // 用户取消更新
                result = UpdateResult.UserCancel;
            }
            // HttpClient also raises TaskCanceledException when its 20-minute timeout expires, so
            // a timeout is reported as UserCancel as well. Other exceptions, such as IO errors
            // while writing, propagate to the caller.
            return result;
        }

        /// <summary>
        /// 下载压缩文件
        /// </summary>
        /// <param name="uri">网络地址</param>
        /// <param name="targetPath">本地保存地址</param>
        /// <returns></returns>
        public static async Task<UpdateResult> DownZipFile(string uri, string targetPath)
        {
            // Remains None when the response stream is null, so the caller then sees neither
            // success nor failure.
            UpdateResult updateResult = UpdateResult.None;
            try
            {
                HttpResponseMessage httpService = await HttpClientInstance.GetInstance().GetAsync(uri);

                // 服务器返回错误状态时网络正常，等待网络重连无用：更新失败
                if (!httpService.IsSuccessStatusCode)
                {
                    // The message box blocks the calling thread until it is dismissed, so the
                    // state chain pauses here before returning Failed.
                    MessageBox.Show(ConfigFactory.NetError, "Notice", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return UpdateResult.Failed;
                }

                // 获取流对象
                var stream = await httpService.Content.ReadAsStreamAsync();
                if (stream != null)
                {
                    // Entries are extracted into the folder that contains targetPath. For the
                    // setup package, the zip's files land in the desktop folder, and one of them
                    // must carry the SetupPackageFilePath name for the install step to find it.
                    DecompressionZipFile(stream, targetPath);
                    updateResult = UpdateResult.Success;
                }
            }
            catch (HttpRequestException e)
            {
                // Unlike DownFile, this shows the network error to the user before the state chain
                // switches to waiting for reconnection.
                updateResult = UpdateResult.DownloadFileFailed;
                MessageBox.Show(ConfigFactory.NetError, "Notice", MessageBoxButton.OK,
                    MessageBoxImage.Hand);
            }
            catch (TaskCanceledException e)
            {
                // 用户取消更新
                updateResult = UpdateResult.UserCancel;
            }
            return updateResult;
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool UploadFile(string fileName)
        {
            return false;
        }

        /// <summary>
        /// 压缩文件
        /// </summary>
        public static void CompressionFile()
        {
        }

        /// <summary>
        /// 拷贝文件(备份用户文件)
        /// </summary>
        public static bool CopyFile()
        {
            // Returns false without copying when the install folder is missing. A missing source
            // file stops the loop and leaves any files already copied in place.
            if (Directory.Exists(FilePath.SoftwareSetupPath) == false)
            {
                return false;
            }

            foreach (string filePath in FilePath.FileLists)
            {
                string sourcePath = Path.Combine(FilePath.SoftwareSetupPath, filePath);
                if (!File.Exists(sourcePath))
                {
                    return false;
                }

                // TemporaryPath creates the update folder on access, so File.Copy has an existing
                // target directory; overwrite true replaces copies left by an earlier run.
                string targetPath = Path.Combine(FilePath.TemporaryPath, filePath);
                File.Copy(sourcePath, targetPath, true);
            }

            return true;
        }

        /// <summary>
        /// 拷贝图标文件
        /// </summary>
        public static void CopyIconFile()
        {
        }

        /// <summary>
        /// 删除临时备份文件
        /// </summary>
        public static void DeleteBackupsFile()
        {
            string directoryPath = FilePath.TemporaryPath;
            foreach (string filePath in FilePath.FileLists)
            {
                Delete(Path.Combine(directoryPath, filePath));
            }

            // The non-recursive Directory.Delete only succeeds on an empty folder, so other files
            // kept there, such as the version file at FilePath.UpdateConfigurationFilePath, make
            // it throw.
            if (Directory.Exists(directoryPath))
            {
                Directory.Delete(directoryPath);
            }
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static bool Delete(string file)
        {
            // Returns false instead of throwing when the file is absent, so callers can delete
            // without checking first.
            if (!File.Exists(file))
            {
                return false;
            }
            File.Delete(file);
            return true;
        }

        /// <summary>
        /// 获取文件长度
        /// </summary>
        /// <param name="file">文件路径</param>
        /// <returns>不存在返回 -1</returns>
        public static long GetFileLength(string file)
        {
            // The -1 sentinel separates a missing file from an existing empty one, whose length is
            // 0.
            if (!File.Exists(file))
            {
                return -1;
            }

            // The type is fully qualified because FileInfo in this namespace is the update-file
            // record class.
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(file);
            return fileInfo.Length;
        }

        /// <summary>
        /// 解压文件
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="targetPath"></param>
        private static void DecompressionZipFile(Stream stream, string targetPath)
        {
            if (stream == null)
            {
                return;
            }

            using (ZipInputStream zipInput = new ZipInputStream(stream))
            {
                ZipEntry zipEntry;
                while ((zipEntry = zipInput.GetNextEntry()) != null)
                {
                    // Directory entries are skipped, and Path.GetFileName drops the folder part of
                    // each entry name. A nested zip therefore flattens into one folder, and
                    // same-named files from different folders overwrite each other.
                    if (zipEntry.IsDirectory)
                    {
                        continue;
                    }
                    string fileName = Path.GetFileName(zipEntry.Name);

                    // Read returns the current entry's decompressed bytes and 0 at its end, so the
                    // inner loop copies one entry. For example, a 5000-byte entry takes reads of
                    // 2048, 2048 and 904 bytes.
                    byte[] data = new byte[2048];
                    // 每个文件按其名称解压到目标文件所在的文件夹
                    using (FileStream fs = File.Create(Path.Combine(Path.GetDirectoryName(targetPath), fileName)))
                    {
                        int size;
                        while ((size = zipInput.Read(data, 0, data.Length)) > 0)
                        {
                            fs.Write(data, 0, size);
                        }
                    }
                }
            }
        }
    }
}
