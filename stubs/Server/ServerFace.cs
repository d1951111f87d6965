// Stand-in for the maker's service: the IServerFace calls that the program makes, on the stand-in's own folder.
using System;
using System.IO;
using System.ServiceModel;
using System.Xml.Serialization;
using DranoRen.ServiceEntity;
using DranoRen.WCFContract;

namespace StandInServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public partial class ServerFace : IServerFace
    {
        private readonly UserStore users;
        private readonly string filesFolder;

        public ServerFace(UserStore users, string folder)
        {
            this.users = users;
            filesFolder = Path.Combine(folder, "files");
        }

        public bool CheckUserPassword(string userName, string password)
        {
            return users.CheckPassword(userName, password);
        }

        public void InsertIntoUserTable(string userName, string password)
        {
            if (!users.Add(userName, password))
            {
                throw new FaultException("The user name is taken: " + userName);
            }
        }

        public bool UpdateUserState(string userName, int state)
        {
            return users.Record(userName, "state", state.ToString());
        }

        public bool UpdateSoftwareInfo(string userName, string localVersion, string registeredNum, string IPAddress)
        {
            return users.Record(userName, "version", localVersion, registeredNum, IPAddress);
        }

        public bool UpdateSoftwareInfoForIPAddr(string userName, string cityAddress)
        {
            return users.Record(userName, "address", cityAddress);
        }

        /// <summary>
        /// Keeps the file under files/FileFolder with a new GUID for its name (or as FileFullName,
        /// which a template's file gives, replacing an earlier upload), and the project record
        /// (DataXML) beside it under the same GUID.
        /// </summary>
        public void UploadFile(UploadFileData request)
        {
            string folder = Path.Combine(filesFolder, Path.GetFileName(request.FileFolder ?? "") ?? "");
            Directory.CreateDirectory(folder);
            string guid = Guid.NewGuid().ToString("N");
            string name = string.IsNullOrEmpty(request.FileFullName) ? guid + Path.GetFileName(request.Extension ?? "") : Path.GetFileName(request.FileFullName);
            using (FileStream file = File.Create(Path.Combine(folder, name)))
            {
                request.FileData.CopyTo(file);
            }
            if (!string.IsNullOrEmpty(request.DataXML))
            {
                File.WriteAllText(Path.Combine(folder, guid + ".xml"), request.DataXML);
            }
        }

        public DownloadFileData DownloadFile(DownloadFileData fileData)
        {
            string name = Path.GetFileName(fileData.FileGUID + fileData.Extension);
            if (Directory.Exists(filesFolder))
            {
                foreach (string path in Directory.GetFiles(filesFolder, name, SearchOption.AllDirectories))
                {
                    DownloadFileData answer = new DownloadFileData();
                    answer.FileGUID = fileData.FileGUID;
                    answer.Extension = fileData.Extension;
                    answer.FileData = new MemoryStream(File.ReadAllBytes(path));
                    return answer;
                }
            }
            throw new FaultException("No such file: " + name);
        }

        /// <summary>
        /// Keeps a template's record and image as files/TempletFiles/&lt;name&gt;.xml and .jpg, beside
        /// its file (UploadFile); an earlier check of the template no longer holds. Answers the
        /// template's number among those kept.
        /// </summary>
        public int UploadTempletRoom(string userName, TempletRoom templetRoom, byte[] imageBytes, int floorID, int projectID)
        {
            if (!users.Contains(userName))
            {
                throw new FaultException("No such user: " + userName);
            }
            string path = TempletPath(templetRoom.TempletRoomName);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            templetRoom.UserName = userName;
            using (FileStream file = File.Create(path + ".xml"))
            {
                new XmlSerializer(typeof(TempletRoom)).Serialize(file, templetRoom);
            }
            File.WriteAllBytes(path + ".jpg", imageBytes ?? new byte[0]);
            File.Delete(path + ".check");
            string[] records = Directory.GetFiles(Path.GetDirectoryName(path), "*.xml");
            Array.Sort(records, StringComparer.Ordinal);
            return Array.IndexOf(records, path + ".xml") + 1;
        }

        /// <summary>
        /// The template's record and image by its name; null when none is kept.
        /// </summary>
        public TempletRoom DownloadTempletRoom(string userName, string templetRoomName, out byte[] imageData)
        {
            string path = TempletPath(templetRoomName);
            imageData = File.Exists(path + ".jpg") ? File.ReadAllBytes(path + ".jpg") : null;
            if (!File.Exists(path + ".xml"))
            {
                return null;
            }
            using (FileStream file = File.OpenRead(path + ".xml"))
            {
                return (TempletRoom)new XmlSerializer(typeof(TempletRoom)).Deserialize(file);
            }
        }

        /// <summary>
        /// Records the template usable or not as &lt;name&gt;.check: "usable&lt;TAB&gt;checker&lt;TAB&gt;time".
        /// </summary>
        public bool CheckOneTempletRoom(string checkerName, string templetRoomName, bool checkUsable, DateTime checkTime, out bool isExist)
        {
            string path = TempletPath(templetRoomName);
            isExist = File.Exists(path + ".xml");
            if (isExist)
            {
                File.WriteAllText(path + ".check", checkUsable + "\t" + checkerName + "\t" + checkTime.ToString("s") + "\n");
            }
            return isExist;
        }

        private string TempletPath(string templetRoomName)
        {
            return Path.Combine(filesFolder, "TempletFiles", Path.GetFileName(templetRoomName ?? ""));
        }
    }
}
