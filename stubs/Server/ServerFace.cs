// Stand-in for the maker's service: the IServerFace calls that the program makes, on the stand-in's own folder.
using System;
using System.IO;
using System.ServiceModel;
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
        /// Keeps the file under files/FileFolder with a new GUID for its name, and the project
        /// record (DataXML) beside it under the same GUID.
        /// </summary>
        public void UploadFile(UploadFileData request)
        {
            string folder = Path.Combine(filesFolder, Path.GetFileName(request.FileFolder ?? "") ?? "");
            Directory.CreateDirectory(folder);
            string guid = Guid.NewGuid().ToString("N");
            using (FileStream file = File.Create(Path.Combine(folder, guid + Path.GetFileName(request.Extension ?? ""))))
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
    }
}
