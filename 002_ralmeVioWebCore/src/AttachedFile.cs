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
                    // Reads from the stream's current position, and one Read call may return fewer
                    // bytes than asked.
                    FileStream.Read(binaryData, 0, Convert.ToInt32(FileStream.Length));
                }
                return binaryData;
            }
            set { binaryData = value; }
        }
    }
}
