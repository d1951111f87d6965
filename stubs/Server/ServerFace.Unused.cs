// Stand-in for the maker's service: the IServerFace calls that the program never makes, which answer with a fault.
using System;
using System.Collections.Generic;
using System.Data;
using DranoRen.ServiceEntity;

namespace StandInServer
{
    public partial class ServerFace
    {
        public DataTable GetRolePCMenumMap() { throw Unused(); }
        public string GetLastVersionCode(string strArea, ref string strFileNameOrg, ref string strFilePath, ref bool bFileIsExists) { throw Unused(); }
        public string GetUploadFolder() { throw Unused(); }
        public int UpdateFilePath(string strVersionCode, string strFileFullPath, string strFileNameOrg) { throw Unused(); }
        public bool UpdateUserRegGUID(string userName, string regGUID) { throw Unused(); }
        public bool UpdateUserPassword(string userName, string newPassword) { throw Unused(); }
        public bool UpdateUserInfo(string userName, string peopleName, string telephoneNum, string email) { throw Unused(); }
        public ServiceData UpdateCheckeUserState(ServiceData pcdata) { throw Unused(); }
        public ServiceData UpdateCheckeSoftwareInfoForIPAddr(ServiceData pcdata) { throw Unused(); }
        public ServiceData UpdateCheckeSoftwareInfo(ServiceData pcdata) { throw Unused(); }
        public ServiceData UpdateCheckeUserInfo(ServiceData pcdata) { throw Unused(); }
        public ServiceData UpdateCheckeUserPassword(ServiceData pcdata) { throw Unused(); }
        public bool IsUserUsable(string userName) { throw Unused(); }
        public int IsUserUsedable(string userName) { throw Unused(); }
        public bool IsUserNameAvailable(string userName) { throw Unused(); }
        public bool DidUserLogoned(string userName) { throw Unused(); }
        public bool DoesNeedToUpdate(string userName) { throw Unused(); }
        public void UpdateUserOnlineTime(string userName, CallerUser caller) { throw Unused(); }
        public System.DateTime GetUserLogTime(string userName, CallerUser caller) { throw Unused(); }
        public bool SendUserQuestions(string userName, string topic, string question) { throw Unused(); }
        public List<string> GetUserQuestionTopics(string userName) { throw Unused(); }
        public string[] GetUserQuestion(string userName, string topic) { throw Unused(); }
        public ServiceData GetHFpeopleQuestion(ServiceData pcdata) { throw Unused(); }
        public Dictionary<string, object> GetUserInfo(string userName) { throw Unused(); }
        public UserPotency GetUserPotency(string userName) { throw Unused(); }
        public string GetUserCompany(string userName) { throw Unused(); }
        public ServiceData GetCheckeUserInfo(ServiceData pcdata) { throw Unused(); }
        public ServiceData GetCheckeUserPotency(ServiceData pcdata) { throw Unused(); }
        public ServiceData GetCheckeUserCompany(ServiceData pcdata) { throw Unused(); }
        public bool SetUserUpdatePriceTime(string userName, System.DateTime newTime) { throw Unused(); }
        public bool SetCompanyUpdatePriceTime(string companyName, System.DateTime newTime) { throw Unused(); }
        public System.DateTime GetUserUpdatePriceTime(string userName) { throw Unused(); }
        public System.DateTime GetMaterialsUpdateTime(string userName) { throw Unused(); }
        public bool UpdateMaterialsPrice(string companyName, System.DateTime updateTime, DataTable materials) { throw Unused(); }
        public DataTable LoadMaterialsPrice(string companyName, System.DateTime time, DataTable materials) { throw Unused(); }
        public DataTable LoadMaterialsAndEquipmentsPrice(string companyName, DataTable materials, string kind) { throw Unused(); }
        public bool UpdateMaterialsAndEquipmentsPrice(string companyName, System.DateTime updateTime, DataTable equipments, bool isstart) { throw Unused(); }
        public bool ManagerCompanyMaterials(string companyName, System.DateTime updateTime, DataTable materials, bool isstart, bool isend) { throw Unused(); }
        public ServiceData SetUserUpdateCheckePriceTime(ServiceData pcdata) { throw Unused(); }
        public ServiceData SetCompanyUpdateCheckePriceTime(ServiceData pcdata) { throw Unused(); }
        public ServiceData GetUserUpdateCheckePriceTime(ServiceData pcdata) { throw Unused(); }
        public ServiceData GetMaterialsCheckeUpdateTime(ServiceData pcdata) { throw Unused(); }
        public ServiceData UpdateMaterialsCheckePrice(ServiceData pcdata) { throw Unused(); }
        public ServiceData LoadCheckeMaterialsAndEquipmentsPrice(ServiceData pcdata) { throw Unused(); }
        public ServiceData UpdateMaterialsAndEquipmentsCheckePrice(ServiceData pcdata) { throw Unused(); }
        public ServiceData ManagerCompanyCheckeMaterials(ServiceData pcdata) { throw Unused(); }
        public ServiceData SetUserUpdateMaterialTime(ServiceData pcdata) { throw Unused(); }
        public ServiceData SetCompanyUpdateMaterialTime(ServiceData pcdata) { throw Unused(); }
        public byte[] GetImageByModel(string imageStyle, string model) { throw Unused(); }
        public byte[] GetImageBySerial(string imageStyle, string serial, string imageKind) { throw Unused(); }
        public ServiceData GetCheckeImageByModel(ServiceData pcdata) { throw Unused(); }
        public ServiceData GetCheckeImageBySerial(ServiceData pcdata) { throw Unused(); }
        public int UploadOneDoor(Dictionary<string, object> doorData) { throw Unused(); }
        public int[] SearchDoors(int num, int parentWallID, int parentRoomID, int parentFloorID, int parentProjectID) { throw Unused(); }
        public Dictionary<string, object> DownloadOneDoor(int ID) { throw Unused(); }
        public int UploadOneWall(Dictionary<string, object> wallData) { throw Unused(); }
        public int[] SearchWalls(int num, int parentRoomID, int parentFloorID, int parentProjectID) { throw Unused(); }
        public Dictionary<string, object> DownloadOneWall(int ID) { throw Unused(); }
        public int UploadOneWindow(Dictionary<string, object> windowData) { throw Unused(); }
        public int[] SearchWindows(int num, int parentWallID, int parentRoomID, int parentFloorID, int parentProjectID) { throw Unused(); }
        public Dictionary<string, object> DownloadOneWindow(int ID) { throw Unused(); }
        public int UploadOneIndoorAC(Dictionary<string, object> indoorAC) { throw Unused(); }
        public int[] SearchIndoorACs(int num, int parentRoomID, int parentFloorID, int parentProjectID) { throw Unused(); }
        public Dictionary<string, object> DownloadOneIndoorAC(int ID) { throw Unused(); }
        public int UploadOneOutdoorAC(Dictionary<string, object> outdoorAC) { throw Unused(); }
        public int[] SearchOutdoorACs(int num, int parentRoomID, int parentFloorID, int parentProjectID) { throw Unused(); }
        public Dictionary<string, object> DownloadOneOutdoorAC(int ID) { throw Unused(); }
        public int UploadOneDrawBase(Dictionary<string, object> drawBaseData) { throw Unused(); }
        public int[] SearchDrawBases(int num, int parentRoomID, int parentFloorID, int parentProjectID) { throw Unused(); }
        public Dictionary<string, object> DownloadOneDrawBase(int ID) { throw Unused(); }
        public int UploadOneRoom(Dictionary<string, object> roomData) { throw Unused(); }
        public int[] SearchRooms(int num, int parentFloorID, int parentProjectID) { throw Unused(); }
        public Dictionary<string, object> DownloadOneRoom(int ID) { throw Unused(); }
        public int UploadOneFloor(Dictionary<string, object> floorData) { throw Unused(); }
        public int[] SearchFloors(int num, int parentProjectID) { throw Unused(); }
        public Dictionary<string, object> DownloadOneFloor(int ID) { throw Unused(); }
        public int UploadOneBranch(Dictionary<string, object> branchData) { throw Unused(); }
        public int[] SearchBranchs(int num, int parentRoomID, int parentFloorID, int parentProjectID) { throw Unused(); }
        public Dictionary<string, object> DownloadOneBranch(int ID) { throw Unused(); }
        public int UploadOneConnectLine(Dictionary<string, object> ConnLineData) { throw Unused(); }
        public int[] SearchConnectLines(int num, int parentFloorID, int parentProjectID) { throw Unused(); }
        public Dictionary<string, object> DownloadOneConnectLine(int ID) { throw Unused(); }
        public int UploadOneConnectPoint(Dictionary<string, object> ConnPointData) { throw Unused(); }
        public int[] SearchConnectPoints(int num, int parentUnitID, int parentFloorID, int parentProjectID, bool isODACPoint, bool isIDACPoint, bool isBranchPoint) { throw Unused(); }
        public Dictionary<string, object> DownloadOneConnectPoint(int ID) { throw Unused(); }
        public ServiceData UploadCheckeOneDoor(ServiceData pcdata) { throw Unused(); }
        public ServiceData SearchCheckeDoors(ServiceData pcdata) { throw Unused(); }
        public ServiceData DownloadCheckeOneDoor(ServiceData pcdata) { throw Unused(); }
        public ServiceData UploadCheckeOneWall(ServiceData pcdata) { throw Unused(); }
        public ServiceData SearchCheckeWalls(ServiceData pcdata) { throw Unused(); }
        public ServiceData DownloadCheckeOneWall(ServiceData pcdata) { throw Unused(); }
        public ServiceData UploadCheckeOneWindow(ServiceData pcdata) { throw Unused(); }
        public ServiceData SearchCheckeWindows(ServiceData pcdata) { throw Unused(); }
        public ServiceData DownloadCheckeOneWindow(ServiceData pcdata) { throw Unused(); }
        public ServiceData UploadCheckeOneIndoorAC(ServiceData pcdata) { throw Unused(); }
        public ServiceData SearchCheckeIndoorACs(ServiceData pcdata) { throw Unused(); }
        public ServiceData DownloadCheckeOneIndoorAC(ServiceData pcdata) { throw Unused(); }
        public ServiceData UploadCheckeOneOutdoorAC(ServiceData pcdata) { throw Unused(); }
        public ServiceData SearchCheckeOutdoorACs(ServiceData pcdata) { throw Unused(); }
        public ServiceData DownloadCheckeOneOutdoorAC(ServiceData pcdata) { throw Unused(); }
        public ServiceData UploadCheckeOneDrawBase(ServiceData pcdata) { throw Unused(); }
        public ServiceData SearchCheckeDrawBases(ServiceData pcdata) { throw Unused(); }
        public ServiceData DownloadCheckeOneDrawBase(ServiceData pcdata) { throw Unused(); }
        public ServiceData UploadCheckeOneRoom(ServiceData pcdata) { throw Unused(); }
        public ServiceData SearchCheckeRooms(ServiceData pcdata) { throw Unused(); }
        public ServiceData DownloadCheckeOneRoom(ServiceData pcdata) { throw Unused(); }
        public ServiceData UploadCheckeOneFloor(ServiceData pcdata) { throw Unused(); }
        public ServiceData SearchCheckeFloors(ServiceData pcdata) { throw Unused(); }
        public ServiceData DownloadCheckeOneFloor(ServiceData pcdata) { throw Unused(); }
        public ServiceData UploadCheckeOneBranch(ServiceData pcdata) { throw Unused(); }
        public ServiceData SearchCheckeBranchs(ServiceData pcdata) { throw Unused(); }
        public ServiceData DownloadCheckeOneBranch(ServiceData pcdata) { throw Unused(); }
        public ServiceData UploadCheckeOneConnectLine(ServiceData pcdata) { throw Unused(); }
        public ServiceData SearchCheckeConnectLines(ServiceData pcdata) { throw Unused(); }
        public ServiceData DownloadCheckeOneConnectLine(ServiceData pcdata) { throw Unused(); }
        public ServiceData UploadCheckeOneConnectPoint(ServiceData pcdata) { throw Unused(); }
        public ServiceData SearchCheckeConnectPoints(ServiceData pcdata) { throw Unused(); }
        public ServiceData DownloadCheckeOneConnectPoint(ServiceData pcdata) { throw Unused(); }
        public bool CheckSameProject(string userName, UserProject userProject) { throw Unused(); }
        public List<string> SearchProjectsOfUser(string userName) { throw Unused(); }
        public List<string> SearchProjectsOfCompany(string userName, bool canused) { throw Unused(); }
        public List<string> SearchAllProjects() { throw Unused(); }
        public int SearchOneProject(string userName, string projectName) { throw Unused(); }
        public int UploadProject(string userName, UserProject userProject, int floorCount) { throw Unused(); }
        public UserProject DownloadProject(string userName, string projectName) { throw Unused(); }
        public bool DeleteProjectInfo(string userName, string projectName) { throw Unused(); }
        public bool CheckOneProject(string checkerName, string projectName, bool checkUsable, System.DateTime checkTime, out bool isExist) { throw Unused(); }
        public Dictionary<string, int> SearchAllCheckProjects() { throw Unused(); }
        public Dictionary<string, int> SearchCheckProjectsOfCompany(string userName) { throw Unused(); }
        public bool CheckSameTempletRoom(string userName, TempletRoom templetRoom) { throw Unused(); }
        public int UploadTempletRoomWithPic(string userName, TempletRoom templetRoom, byte[] imageBytes, int floorID, int projectID) { throw Unused(); }
        public List<string> searchTempletRooms(string userName) { throw Unused(); }
        public List<string> searchAllTempletRooms() { throw Unused(); }
        public List<string> searchCompanyTempletRooms(string userName, bool canused) { throw Unused(); }
        public int searchOneTempletRoom(string userName, string templetRoomName, int projectID) { throw Unused(); }
        public TempletRoom DownloadTempletRoomWithPic(string userName, string templetRoomName, out byte[] imageData) { throw Unused(); }
        public Dictionary<string, int> searchAllCheckTempletRooms() { throw Unused(); }
        public Dictionary<string, int> searchCompanyCheckTempletRooms(string userName) { throw Unused(); }
        public ServiceData searchAllTempletRoomsByUser() { throw Unused(); }
        public ServiceData searchCheckTempletRoomsofCompanyByUser(ServiceData pcdata) { throw Unused(); }
        public ServiceData searchTempletRoomsofCompanyByUser(ServiceData pcdata) { throw Unused(); }
        public ServiceData DownloadTempletRoomByUser(ServiceData pcdata) { throw Unused(); }
        public ServiceData CheckUploadTempletRoom(ServiceData pcdata) { throw Unused(); }
        public ServiceData ChecksearchTempletRooms(ServiceData pcdata) { throw Unused(); }
        public ServiceData SameTempletRoomCheck(ServiceData pcdata) { throw Unused(); }
        public ServiceData CheckUploadTempletRoomWithPic(ServiceData pcdata) { throw Unused(); }
        public ServiceData CheckDownloadTempletRoomWithPic(ServiceData pcdata) { throw Unused(); }
        public ServiceData ChecksOneTempletRoom(ServiceData pcdata) { throw Unused(); }
        public ServiceData ChecksearchAllTempletRoomsCheck() { throw Unused(); }
        public void UploadExportFile(string userName, UserExportFile userExportFile) { throw Unused(); }
        public ServiceData SetUpdateKindRecard(ServiceData pcdata) { throw Unused(); }
        public ServiceData SearchPeopleOfUser(ServiceData pcdata) { throw Unused(); }
        public ServiceData AddGroupNewsOfUser(ServiceData pcdata) { throw Unused(); }
        public ServiceData SearchGroupNewsOfUser(ServiceData pcdata) { throw Unused(); }
        public ServiceData AgreeGroupNewsOfUser(ServiceData pcdata) { throw Unused(); }
        public ServiceData NotAgreeGroupNewsOfUser(ServiceData pcdata) { throw Unused(); }
        public ServiceData ExitGroupOfUser(ServiceData pcdata) { throw Unused(); }
        public ServiceData ExitMyGroupOfUser(ServiceData pcdata) { throw Unused(); }
        public ServiceData SearchExitMyGroupOfUser(ServiceData pcdata) { throw Unused(); }
        public ServiceData SearchMyGroupOfUser(ServiceData pcdata) { throw Unused(); }
        public ServiceData SearchMyDirectorUserOfUser(ServiceData pcdata) { throw Unused(); }
        public ServiceData SearchExitGroupNewsOfUser(ServiceData pcdata) { throw Unused(); }
        public ServiceData SearchDeleteGroupNewsOfUser(ServiceData pcdata) { throw Unused(); }
        public ServiceData DeleteGroupNewsOfUser(ServiceData pcdata) { throw Unused(); }
        public ServiceData UploadOrderStateOfAllUser(ServiceData pcdata) { throw Unused(); }
        public ServiceData UploadOrderStateOfCompanyUser(ServiceData pcdata) { throw Unused(); }
        public ServiceData IsUserOrderStateAvailable(ServiceData pcdata) { throw Unused(); }
        public ServiceData SearchOrderStateOfAllUser(ServiceData pcdata) { throw Unused(); }
        public ServiceData SearchOrderStateOfCompanyUser(ServiceData pcdata) { throw Unused(); }
        public ServiceData SearchOrdersOfCompanyUser(ServiceData pcdata) { throw Unused(); }
        public ServiceData SearchOrdersAllOfUser(ServiceData pcdata) { throw Unused(); }
        public ServiceData SearchMyOrdersOfUser(ServiceData pcdata) { throw Unused(); }
        public ServiceData UpdateOrderOfUser(ServiceData pcdata) { throw Unused(); }
        public ServiceData SearchAllOrders(ServiceData pcdata) { throw Unused(); }
        public ServiceData SearchOrders(ServiceData pcdata) { throw Unused(); }
        public ServiceData DeleteOrderOfUser(ServiceData pcdata) { throw Unused(); }
        public ServiceData GetlistBooklist(ServiceData pcdata) { throw Unused(); }
        public ServiceData GetBooklistWebUri(ServiceData pcdata) { throw Unused(); }
        public ServiceData GetBooklistWebUritext(ServiceData pcdata) { throw Unused(); }
        public System.IO.Stream DownFile(string strFileFullPath) { throw Unused(); }
        public int GetFileByteLength(string strFileFullPath) { throw Unused(); }
        public byte[] GetFileByteBlock(string strFileFullPath, int iThreadStartIndex, int iThreadBlock) { throw Unused(); }
        public bool DeleteFile(string strFileFullPath) { throw Unused(); }

        private static NotSupportedException Unused()
        {
            return new NotSupportedException("The stand-in server does not answer this call.");
        }
    }
}
