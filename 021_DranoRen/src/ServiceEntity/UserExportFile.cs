/*
 * Plain record naming an exported file, the user and project it belongs to, and whether it covers
 * every room. Its upload time is DateTime.MinValue until set.
 */
using System;

namespace DranoRen.ServiceEntity
{
    public class UserExportFile
    {
        private string userName;
        private string projectName;
        private string exportFileName;
        private bool isExportAllRoom;
        private DateTime uploadTime;

        public string UserName { get { return userName; } set { userName = value; } }
        public string ProjectName { get { return projectName; } set { projectName = value; } }
        public string ExportFileName { get { return exportFileName; } set { exportFileName = value; } }
        public bool IsExportAllRoom { get { return isExportAllRoom; } set { isExportAllRoom = value; } }
        public DateTime UploadTime { get { return uploadTime; } set { uploadTime = value; } }
    }
}
