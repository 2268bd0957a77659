/*
 * Packs a directory tree into numbered .dat chunks and unpacks them again, XOR-masking every chunk
 * with a key derived from a fixed string. Pack runs synchronously. DoPack walks the tree and
 * appends each file's relative path and bytes to the shared _buffer. NewFile writes that buffer
 * out as 1.dat, 2.dat and so on once a randomised size threshold is passed, and PackFinish then
 * writes 0.dat with the chunk count and total byte size. Unpack runs through Loader callbacks: it
 * reads 0.dat, then loads the chunks one at a time and advances the returned progress.
 */
using TordeZo;
using System;
using System.IO;
using UnityEngine;

namespace VelbeRex.CYTERIA
{
    /// <summary>
    /// AssetBundlePacker 用于打包文件及解包（加密）
    /// </summary>
    public class AssetBundlePacker
    {
        public const String Extension = ".dat";

        /// <summary>
        /// Running state of one Pack call: fileSize counts bytes in the chunk being built,
        /// totalSize counts bytes across all chunks, and fileCount is the number of the last chunk
        /// written.
        /// </summary>
        private struct PackParam
        {
            public String rootPath;
            public String targetPath;
            public Int32 fileCount;
            public Int32 fileSize;
            public Int32 totalSize;
            public Int32 maxFileSize;
            public Int32 fileSizeRange;
        }

        private struct UnpackParam
        {
            public ProgressInfo progressInfo;
            public String sourcePath;
            public String targetPath;
            public Int32 totalFileCount;
            public Int32 loadedFileCount;
        }

        private byte[] _keyBytes;
        private ByteBuffer _buffer;
        private Loader _loader;
        private PackParam _packParam;
        private UnpackParam _unpackParam;

        public AssetBundlePacker()
        {
            _keyBytes = Utils.StringToBytes(GameUtils.Md5Encode("YOUR_PACK_KEY"));
        }

        /// <summary>
        /// XORs each byte in place with the key, repeating the key every keyLength bytes, so the
        /// passed array itself is changed. XOR is its own inverse, which is why Decode simply calls
        /// this: 0x41 masked with key byte 0x20 gives 0x61, and masking again gives 0x41.
        /// </summary>
        private byte[] Encode(byte[] bytes)
        {
            var keyLength = _keyBytes.Length;
            for (int i = 0, length = bytes.Length; i < length; i++)
            {
                bytes[i] = (byte)(bytes[i] ^ _keyBytes[i % keyLength]);
            }
            return bytes;
        }

        private byte[] Decode(byte[] bytes)
        {
            return Encode(bytes);
        }


        /// <summary>
        /// 解包
        /// </summary>
        /// <param name="sourcePath">源路径</param>
        /// <param name="targetPath">目标路径</param>
        public IProgressUnit Unpack(string sourcePath, string targetPath)
        {
            var progressUnit = new ProgressUnit();
            _unpackParam = new UnpackParam()
            {
                progressInfo = progressUnit.ProgressInfo,
                sourcePath = sourcePath,
                targetPath = targetPath
            };
            _loader = new Loader();
            progressUnit.ProgressInfo.maxValue = 1L;
            LoadPackInfo();
            return progressUnit;
        }

        private void LoadPackInfo()
        {
            var url = _unpackParam.sourcePath + "/0" + Extension;
            _loader.Load(url, LoadPackInfoCompleted, true);
        }

        private void LoadPackInfoCompleted(WWW www)
        {
            // Without the index the chunk count is unknown, so the unpack ends at once and reports
            // full progress.
            if (!string.IsNullOrEmpty(www.error))
            {
                UnpackFinish();
                return;
            }
            var buffer = new ByteBuffer(Decode(www.bytes));
            // Reads the two ints in the order PackFinish wrote them: the chunk count, then the
            // total bytes, which become the progress maximum.
            _unpackParam.totalFileCount = buffer.ReadInt();
            _unpackParam.progressInfo.maxValue = buffer.ReadInt();
            _unpackParam.loadedFileCount = 0;
            buffer.Close();
            DoUnpack(1);
        }

        private void DoUnpack(int index)
        {
            var url = _unpackParam.sourcePath + "/" + index + Extension;
            _loader.Load(url, LoadPackCallback, true);
        }

        private void LoadPackCallback(WWW www)
        {
            if (!string.IsNullOrEmpty(www.error))
            {
                UnpackFileComplete();
                return;
            }
            try
            {
                var buffer = new ByteBuffer(Decode(www.bytes));

                // Entries are read until ReadString yields an empty name. Each name is relative to
                // the packed root, so "ui/a.ab" is written to targetPath/ui/a.ab, and the
                // directory targetPath/ui is created first if needed.
                while (true)
                {
                    var name = buffer.ReadString();
                    if (string.IsNullOrEmpty(name))
                    {
                        break;
                    }
                    var path = _unpackParam.targetPath + "/" + name;
                    var dir = path.Substring(0, path.LastIndexOf('/'));
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    var bytes = buffer.ReadBytes();
                    File.WriteAllBytes(path, bytes);
                    _unpackParam.progressInfo.value += bytes.Length;
                }
                buffer.Close();
                UnpackFileComplete();
            }
            catch (Exception)
            {
                // A chunk that fails to load or parse is still counted, so the sequence moves on
                // to the next chunk.
                UnpackFileComplete();
            }
        }

        private void UnpackFileComplete()
        {
            _unpackParam.loadedFileCount++;
            // Chunks are numbered from 1, so after n chunks have been handled the next one fetched
            // is n + 1. With 3 chunks the loads are 1, 2 and 3, and the third call finishes.
            if (_unpackParam.loadedFileCount >= _unpackParam.totalFileCount)
            {
                UnpackFinish();
            }
            else
            {
                DoUnpack(_unpackParam.loadedFileCount + 1);
            }
        }

        /// <summary>
        /// Sets progress to 1 both on success and when 0.dat fails; this is the value
        /// GameResourceLoader polls for.
        /// </summary>
        private void UnpackFinish()
        {
            _unpackParam.progressInfo.value = _unpackParam.progressInfo.maxValue;
            _unpackParam.progressInfo.progress = 1f;
            CloseBuffer();
        }

        /// <summary>
        /// 打包
        /// </summary>
        /// <param name="sourcePath">资源目录路径</param>
        /// <param name="targetPath">目标输出目录路径</param>
        /// <param name="maxFileSize">单个文件最大的大小（约）</param>
        /// <param name="fileSizeRange">文件上下波动的范围</param>
        public void Pack(string sourcePath, string targetPath, int maxFileSize, int fileSizeRange)
        {
            if (!Directory.Exists(sourcePath))
            {
                return;
            }
            if (Directory.Exists(targetPath))
            {
                Directory.Delete(targetPath, true);
            }
            Directory.CreateDirectory(targetPath);
            _buffer = new ByteBuffer();

            _packParam = new PackParam()
            {
                rootPath = sourcePath,
                fileSize = 0,
                fileCount = 0,
                totalSize = 0,
                maxFileSize = maxFileSize,
                fileSizeRange = fileSizeRange,
                targetPath = targetPath
            };
            DoPack(sourcePath);
            PackFinish();
        }

        private void PackFinish()
        {
            // Flushes the last partial chunk first; the buffer left afterwards then receives the
            // index data.
            NewFile();
            _buffer.WriteInt(_packParam.fileCount);
            _buffer.WriteInt(_packParam.totalSize);
            var indexPath = _packParam.targetPath + "/0" + Extension;
            File.WriteAllBytes(indexPath, Encode(_buffer.ToBytes()));
            CloseBuffer();
        }

        private void DoPack(string sourcePath)
        {
            var directoryInfo = new DirectoryInfo(sourcePath);
            var fileInfos = directoryInfo.GetFiles();
            for (int i = 0, count = fileInfos.Length; i < count; i++)
            {
                var fileInfo = fileInfos[i];
                if (fileInfo.Extension == ".meta" || fileInfo.Extension == ".manifest")
                {
                    continue;
                }
                var relativePath = fileInfo.FullName.Replace("\\", "/").Substring(_packParam.rootPath.Length + 1);
                var length = (int)fileInfo.Length;
                _buffer.WriteString(relativePath);
                _buffer.WriteBytes(File.ReadAllBytes(fileInfo.FullName));
                _packParam.fileSize += length;
                _packParam.totalSize += length;
                // The threshold is redrawn for every file. With maxFileSize 1,000,000 and
                // fileSizeRange 100,000 it falls between 900,000 and 1,099,999, because the int
                // Random.Range excludes its upper bound. Since the check runs after the file is
                // added, a chunk can exceed the threshold by one whole file.
                if (_packParam.fileSize >= _packParam.maxFileSize + UnityEngine.Random.Range(-_packParam.fileSizeRange, _packParam.fileSizeRange))
                {
                    NewFile();
                }
            }

            // Subdirectories are packed depth first, after this directory's own files, and chunk
            // contents follow that order.
            var directoryInfos = directoryInfo.GetDirectories();
            for (int i = 0, count = directoryInfos.Length; i < count; i++)
            {
                DoPack(directoryInfos[i].FullName);
            }
        }

        private void NewBuffer()
        {
            CloseBuffer();
            _buffer = new ByteBuffer();
        }

        private void NewBuffer(byte[] bytes)
        {
            CloseBuffer();
            _buffer = new ByteBuffer(bytes);
        }

        private void CloseBuffer()
        {
            if (_buffer != null)
            {
                _buffer.Close();
            }
        }

        /// <summary>
        /// Writes the buffer as the next chunk only when it holds file bytes, then starts a fresh
        /// buffer. fileCount is incremented before use, so the first chunk is 1.dat and 0.dat is
        /// left for the index.
        /// </summary>
        private void NewFile()
        {
            if (_buffer == null)
            {
                _buffer = new ByteBuffer();
            }
            else if (_packParam.fileSize > 0)
            {
                var path = _packParam.targetPath + "/" + ++_packParam.fileCount + Extension;
                File.WriteAllBytes(path, Encode(_buffer.ToBytes()));
                NewBuffer();
            }
            _packParam.fileSize = 0;
        }
    }
}
