using System;
using System.IO;

namespace ralmeVio.Web.Core {
    [Serializable]
    public class AttachedFile {
        private byte[] binaryData;

        public int FileId { get; set; }

        public string FileName { get; set; }

        public string LocalFile { get; set; }

        public int FileSize { get; set; }

        public string FileSizeFriendly { get; set; }

        public string FilePath { get; set; }

        public string ContentType { get; set; }

        public Stream FileStream { get; set; }

        public bool Uploaded { get; set; }

        public byte[] BinaryContent {
            get {
                // Bytes are filled only once, on first get; a null or empty stream leaves the
                // result null. After that the stored array is returned, even if the stream changes
                // later.
                if (binaryData == null && FileStream != null && FileStream.Length > 0) {
                    binaryData = new byte[FileStream.Length];
                    // Reads the whole stream from its start; one Read call may return fewer bytes
                    // than asked, so it reads until the array is full or the stream ends.
                    FileStream.Position = 0;
                    int read = 0, count;
                    while (read < binaryData.Length && (count = FileStream.Read(binaryData, read, binaryData.Length - read)) > 0)
                        read += count;
                }
                return binaryData;
            }
            set { binaryData = value; }
        }
    }
}
