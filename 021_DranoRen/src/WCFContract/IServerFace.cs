/*
 * Declares the WCF service contract that client and server share. Each method marked
 * OperationContract becomes a request-reply operation named after the method, and clients call it
 * through a proxy built from this interface. Many features come in two forms. One takes plain
 * parameters such as strings, ints, DataTable or dictionaries. The other takes and returns a
 * single ServiceData message. The interface holds no state, so nothing in it ties one call to
 * another. Project geometry follows an upload, search and download set of calls for each element
 * kind, and files move as message objects, as a Stream, or as a length followed by byte blocks.
 */
namespace DranoRen.WCFContract
{
    using System.ServiceModel;
    using System.Data;
    using System.Collections.Generic;

    using DranoRen.ServiceEntity;

    /// <summary>
    /// No Name or Namespace is set, so WCF's default contract namespace applies and each operation
    /// is named after its method. Renaming a method, even only its letter case, changes the action
    /// that deployed clients send, so those clients stop matching. WCF also needs operation names
    /// to be unique, so an overload with the same name would need its own OperationContract Name.
    /// </summary>
    [ServiceContract]
    public interface IServerFace
    {
        #region 菜单部分接口
        #region 获取菜单
        #region 获取角色功能菜单表
        /// <summary>
        /// The DataTable is serialized into the reply. The serializer needs the table's TableName
        /// to be set, or the call fails at run time. The operation takes no parameters, so nothing
        /// the caller sends can narrow the result here.
        /// </summary>
        [OperationContract]
        DataTable GetRolePCMenumMap();
        #endregion
        #endregion
        #endregion


        #region 获取最新版本号和下载路径等
        /// <summary>
        /// The three ref parameters travel both ways. The caller's values go out in the request,
        /// and the service's values come back in the reply and overwrite the caller's variables.
        /// For example, a client that passes bFileIsExists as false ends up with true if the
        /// service sets it. The string return value is a fourth result in the same reply.
        /// </summary>
        [OperationContract]
        string GetLastVersionCode(string strArea, ref string strFileNameOrg, ref string strFilePath, ref bool bFileIsExists);
        /// <summary>
        /// Takes no input, so the folder it returns cannot depend on the caller.
        /// </summary>
        [OperationContract]
        string GetUploadFolder();
        #endregion


        #region 文件上传下载接口函数
        /// <summary>
        /// The method returns void but is not marked IsOneWay. The client therefore still waits for
        /// the reply, and a service exception reaches it as a fault.
        /// </summary>
        [OperationContract]
        void UploadFile(UploadFileData request);
        /// <summary>
        /// The same DownloadFileData type is both the request and the reply. A client fills some of
        /// its members to ask for a file and reads the reply instance for the result.
        /// </summary>
        [OperationContract]
        DownloadFileData DownloadFile(DownloadFileData fileData);
        #endregion

        /// <summary>
        /// Takes three strings and returns an int, whose meaning is set by the implementing
        /// service.
        /// </summary>
        [OperationContract]
        int UpdateFilePath(string strVersionCode, string strFileFullPath, string strFileNameOrg);

        #region 用户管理接口部分
        #region 重写用户注册和登录部分
        /// <summary>
        /// Each Update method here takes plain strings and reports its result only as a bool. A
        /// false value carries no reason, so callers that need details have to use the ServiceData
        /// forms below.
        /// </summary>
        [OperationContract]
        bool UpdateUserRegGUID(string userName, string regGUID);
        [OperationContract]
        bool UpdateUserPassword(string userName, string newPassword);
        [OperationContract]
        bool UpdateUserInfo(string userName, string peopleName, string telephoneNum, string email);
        [OperationContract]
        bool UpdateSoftwareInfo(string userName, string localVersion, string registeredNum, string IPAddress);
        [OperationContract]
        bool UpdateSoftwareInfoForIPAddr(string userName, string cityAddress);
        [OperationContract]
        bool UpdateUserState(string userName, int state);
        #region 带事物源
        /// <summary>
        /// The ServiceData operations in this region mirror the plain Update methods by name. Their
        /// inputs and results are packed into one ServiceData instead of separate parameters, so
        /// which members they read and fill is decided by the implementation, not by this contract.
        /// </summary>
        [OperationContract]
        ServiceData UpdateCheckeUserState(ServiceData pcdata);
        [OperationContract]
        ServiceData UpdateCheckeSoftwareInfoForIPAddr(ServiceData pcdata);
        [OperationContract]
        ServiceData UpdateCheckeSoftwareInfo(ServiceData pcdata);
        [OperationContract]
        ServiceData UpdateCheckeUserInfo(ServiceData pcdata);
        [OperationContract]
        ServiceData UpdateCheckeUserPassword(ServiceData pcdata);
        #endregion
        /// <summary>
        /// Two operations with nearly the same name sit side by side. IsUserUsable returns a bool
        /// and IsUserUsedable returns an int. WCF tells them apart only by name, so merging or
        /// renaming either one changes what existing clients call.
        /// </summary>
        [OperationContract]
        bool IsUserUsable(string userName);
        [OperationContract]
        int IsUserUsedable(string userName);
        [OperationContract]
        bool IsUserNameAvailable(string userName);
        [OperationContract]
        bool CheckUserPassword(string userName, string password);
        [OperationContract]
        bool DidUserLogoned(string userName);
        [OperationContract]
        bool DoesNeedToUpdate(string userName);
        /// <summary>
        /// CallerUser comes from DranoRen.ServiceEntity and is serialized as a data parameter. The
        /// reply to this void operation carries no value, but the call still completes only after
        /// the service returns.
        /// </summary>
        [OperationContract]
        void UpdateUserOnlineTime(string userName, CallerUser caller);
        [OperationContract]
        System.DateTime GetUserLogTime(string userName, CallerUser caller);
        /// <summary>
        /// SendUserQuestions takes a topic and a question as strings, and the two read operations
        /// after it return topics as a List&lt;string&gt; and questions as a string[].
        /// </summary>
        [OperationContract]
        bool SendUserQuestions(string userName, string topic, string question);
        [OperationContract]
        List<string> GetUserQuestionTopics(string userName);
        [OperationContract]
        string[] GetUserQuestion(string userName, string topic);
        #region 带事物源
        /// <summary>
        /// Another ServiceData twin, sitting between the plain question and user-info operations.
        /// </summary>
        [OperationContract]
        ServiceData GetHFpeopleQuestion(ServiceData pcdata);
        #endregion
        /// <summary>
        /// The values are typed as object, so DataContractSerializer must recognise each value's
        /// run-time type. Primitive types and strings are known to it. Other types need known-type
        /// registration, or serialization of the reply fails.
        /// </summary>
        [OperationContract]
        Dictionary<string, object> GetUserInfo(string userName);
        /// <summary>
        /// UserPotency is a contract type from DranoRen.ServiceEntity. Adding or renaming its
        /// members changes the wire format both ends must agree on.
        /// </summary>
        [OperationContract]
        UserPotency GetUserPotency(string userName);
        [OperationContract]
        string GetUserCompany(string userName);
        #region 带事物源
        [OperationContract]
        ServiceData GetCheckeUserInfo(ServiceData pcdata);
        [OperationContract]
        ServiceData GetCheckeUserPotency(ServiceData pcdata);
        [OperationContract]
        ServiceData GetCheckeUserCompany(ServiceData pcdata);
        #endregion
        /// <summary>
        /// The price-time setters come in two forms, one keyed by user name and one keyed by
        /// company name. Both return a bool and take a DateTime that is sent as is.
        /// </summary>
        [OperationContract]
        bool SetUserUpdatePriceTime(string userName, System.DateTime newTime);
        [OperationContract]
        bool SetCompanyUpdatePriceTime(string companyName, System.DateTime newTime);
        [OperationContract]
        System.DateTime GetUserUpdatePriceTime(string userName);
        [OperationContract]
        System.DateTime GetMaterialsUpdateTime(string userName);
        /// <summary>
        /// The whole materials DataTable is sent in one request, so its size is limited by the
        /// binding's message size quota. LoadMaterialsPrice sends a DataTable and gets a DataTable
        /// back, so both directions are subject to that limit.
        /// </summary>
        [OperationContract]
        bool UpdateMaterialsPrice(string companyName, System.DateTime updateTime, DataTable materials);
        [OperationContract]
        DataTable LoadMaterialsPrice(string companyName, System.DateTime time, DataTable materials);
        #region 整合设备/材料价格下载和传送(5.15)
        /// <summary>
        /// Takes a kind string next to the table and the company name. The values kind accepts are
        /// defined by the implementing service.
        /// </summary>
        [OperationContract]
        DataTable LoadMaterialsAndEquipmentsPrice(string companyName, DataTable materials, string kind);
        #endregion
        #region
        /// <summary>
        /// The bool isstart is a plain input. What it changes on the server is not fixed by this
        /// contract.
        /// </summary>
        [OperationContract]
        bool UpdateMaterialsAndEquipmentsPrice(string companyName, System.DateTime updateTime, DataTable equipments, bool isstart);
        #endregion
        /// <summary>
        /// Takes both isstart and isend flags together with the table. Callers have to follow
        /// whatever call order the implementing service expects for these flags.
        /// </summary>
        [OperationContract]
        bool ManagerCompanyMaterials(string companyName, System.DateTime updateTime, DataTable materials, bool isstart, bool isend);
        #region 带事物源
        /// <summary>
        /// These ServiceData twins cover the price-time and materials operations above, plus two
        /// operations that only exist in this form: SetUserUpdateMaterialTime and
        /// SetCompanyUpdateMaterialTime.
        /// </summary>
        [OperationContract]
        ServiceData SetUserUpdateCheckePriceTime(ServiceData pcdata);
        [OperationContract]
        ServiceData SetCompanyUpdateCheckePriceTime(ServiceData pcdata);
        [OperationContract]
        ServiceData GetUserUpdateCheckePriceTime(ServiceData pcdata);
        [OperationContract]
        ServiceData GetMaterialsCheckeUpdateTime(ServiceData pcdata);
        [OperationContract]
        ServiceData UpdateMaterialsCheckePrice(ServiceData pcdata);
        #region 整合设备/材料价格下载和传送(5.15)
        [OperationContract]
        ServiceData LoadCheckeMaterialsAndEquipmentsPrice(ServiceData pcdata);
        #endregion
        #region
        [OperationContract]
        ServiceData UpdateMaterialsAndEquipmentsCheckePrice(ServiceData pcdata);
        #endregion
        [OperationContract]
        ServiceData ManagerCompanyCheckeMaterials(ServiceData pcdata);
        [OperationContract]
        ServiceData SetUserUpdateMaterialTime(ServiceData pcdata);
        [OperationContract]
        ServiceData SetCompanyUpdateMaterialTime(ServiceData pcdata);
        #endregion
        /// <summary>
        /// The image comes back as a byte[] in one message. Large images can exceed the client
        /// binding's maxReceivedMessageSize or its maxArrayLength reader quota, and the receive
        /// then fails.
        /// </summary>
        [OperationContract]
        byte[] GetImageByModel(string imageStyle, string model);
        /// <summary>
        /// Differs from GetImageByModel by taking a serial string and an extra imageKind string in
        /// place of the model.
        /// </summary>
        [OperationContract]
        byte[] GetImageBySerial(string imageStyle, string serial, string imageKind);
        #region 带事物源
        /// <summary>
        /// These are the ServiceData forms of the two image lookups, so the image bytes travel
        /// inside ServiceData under the same message size limits.
        /// </summary>
        [OperationContract]
        ServiceData GetCheckeImageByModel(ServiceData pcdata);
        [OperationContract]
        ServiceData GetCheckeImageBySerial(ServiceData pcdata);
        #endregion
        #endregion
        #endregion


        #region 项目上传下载接口部分
        #region 门上传下载
        /// <summary>
        /// Each element is uploaded as a Dictionary&lt;string, object&gt;, so the known-type rule
        /// for object values applies to every upload in this region. The int return is the only
        /// result the caller gets back.
        /// </summary>
        [OperationContract]
        int UploadOneDoor(Dictionary<string, object> doorData);
        /// <summary>
        /// The search takes a count num followed by parent IDs. For doors these are a wall, a room,
        /// a floor and a project. It returns the matches as an int[].
        /// </summary>
        [OperationContract]
        int[] SearchDoors(int num, int parentWallID,
                          int parentRoomID, int parentFloorID,
                          int parentProjectID);
        /// <summary>
        /// Downloads a single door by an int ID and returns it as a dictionary shaped like the
        /// upload input.
        /// </summary>
        [OperationContract]
        Dictionary<string, object> DownloadOneDoor(int ID);
        #endregion
        #region 墙上传下载
        [OperationContract]
        int UploadOneWall(Dictionary<string, object> wallData);
        /// <summary>
        /// Wall searches take no wall parent, only room, floor and project IDs after num.
        /// </summary>
        [OperationContract]
        int[] SearchWalls(int num, int parentRoomID,
                          int parentFloorID, int parentProjectID);
        [OperationContract]
        Dictionary<string, object> DownloadOneWall(int ID);
        #endregion
        #region 窗上传下载
        [OperationContract]
        int UploadOneWindow(Dictionary<string, object> windowData);
        /// <summary>
        /// Window searches take the same five parameters as door searches, with a wall ID first
        /// among the parents.
        /// </summary>
        [OperationContract]
        int[] SearchWindows(int num, int parentWallID, int parentRoomID,
                            int parentFloorID, int parentProjectID);
        [OperationContract]
        Dictionary<string, object> DownloadOneWindow(int ID);
        #endregion
        #region 内机上传下载
        [OperationContract]
        int UploadOneIndoorAC(Dictionary<string, object> indoorAC);
        /// <summary>
        /// Indoor unit searches are scoped by room, floor and project.
        /// </summary>
        [OperationContract]
        int[] SearchIndoorACs(int num, int parentRoomID, 
                              int parentFloorID, int parentProjectID);
        [OperationContract]
        Dictionary<string, object> DownloadOneIndoorAC(int ID);
        #endregion
        #region 外机上传下载
        [OperationContract]
        int UploadOneOutdoorAC(Dictionary<string, object> outdoorAC);
        /// <summary>
        /// Outdoor unit searches take the same parent parameters as indoor unit searches.
        /// </summary>
        [OperationContract]
        int[] SearchOutdoorACs(int num, int parentRoomID, 
                               int parentFloorID, int parentProjectID);
        [OperationContract]
        Dictionary<string, object> DownloadOneOutdoorAC(int ID);
        #endregion
        #region 底图上传下载
        [OperationContract]
        int UploadOneDrawBase(Dictionary<string, object> drawBaseData);
        /// <summary>
        /// Draw-base searches are also scoped by room, floor and project.
        /// </summary>
        [OperationContract]
        int[] SearchDrawBases(int num, int parentRoomID,
                              int parentFloorID, int parentProjectID);
        [OperationContract]
        Dictionary<string, object> DownloadOneDrawBase(int ID);
        #endregion
        #region 房间上传下载
        [OperationContract]
        int UploadOneRoom(Dictionary<string, object> roomData);
        /// <summary>
        /// Room searches take only floor and project IDs.
        /// </summary>
        [OperationContract]
        int[] SearchRooms(int num, int parentFloorID, int parentProjectID);
        [OperationContract]
        Dictionary<string, object> DownloadOneRoom(int ID);
        #endregion
        #region 楼层上传下载
        [OperationContract]
        int UploadOneFloor(Dictionary<string, object> floorData);
        /// <summary>
        /// Floor searches take only a project ID, which makes them the top of the search chain.
        /// </summary>
        [OperationContract]
        int[] SearchFloors(int num, int parentProjectID);
        [OperationContract]
        Dictionary<string, object> DownloadOneFloor(int ID);
        #endregion
        #region 分支管路上传下载
        [OperationContract]
        int UploadOneBranch(Dictionary<string, object> branchData);
        /// <summary>
        /// Branch searches are scoped by room, floor and project, like the equipment searches.
        /// </summary>
        [OperationContract]
        int[] SearchBranchs(int num, int parentRoomID,
                         int parentFloorID, int parentProjectID);
        [OperationContract]
        Dictionary<string, object> DownloadOneBranch(int ID);
        #endregion
        #region 干管线上传下载
        [OperationContract]
        int UploadOneConnectLine(Dictionary<string, object> ConnLineData);
        /// <summary>
        /// Connect-line searches skip the room level and take only floor and project IDs.
        /// </summary>
        [OperationContract]
        int[] SearchConnectLines(int num, 
                            int parentFloorID, int parentProjectID);
        [OperationContract]
        Dictionary<string, object> DownloadOneConnectLine(int ID);
        #endregion
        #region 干管线连接点上传下载
        [OperationContract]
        int UploadOneConnectPoint(Dictionary<string, object> ConnPointData);
        /// <summary>
        /// This search is the only one with a parentUnitID and three bool filters. The meaning of
        /// each flag, and of combining them, is set by the implementation.
        /// </summary>
        [OperationContract]
        int[] SearchConnectPoints(int num, int parentUnitID,
                       int parentFloorID, int parentProjectID,
                       bool isODACPoint, bool isIDACPoint, bool isBranchPoint);
        [OperationContract]
        Dictionary<string, object> DownloadOneConnectPoint(int ID);
        #endregion

        #region 带事物源
        #region 门上传下载
        /// <summary>
        /// The ServiceData region repeats the upload, search and download trio for each of the ten
        /// element kinds, in the same order as the plain methods above.
        /// </summary>
        [OperationContract]
        ServiceData UploadCheckeOneDoor(ServiceData pcdata);
        [OperationContract]
        ServiceData SearchCheckeDoors(ServiceData pcdata);
        [OperationContract]
        ServiceData DownloadCheckeOneDoor(ServiceData pcdata);
        #endregion

        #region 墙上传下载
        [OperationContract]
        ServiceData UploadCheckeOneWall(ServiceData pcdata);
        [OperationContract]
        ServiceData SearchCheckeWalls(ServiceData pcdata);
        [OperationContract]
        ServiceData DownloadCheckeOneWall(ServiceData pcdata);
        #endregion

        #region 窗上传下载
        [OperationContract]
        ServiceData  UploadCheckeOneWindow(ServiceData pcdata);
        [OperationContract]
        ServiceData  SearchCheckeWindows(ServiceData pcdata);
        [OperationContract]
        ServiceData DownloadCheckeOneWindow(ServiceData pcdata);
        #endregion

        #region 内机上传下载
        [OperationContract]
        ServiceData UploadCheckeOneIndoorAC(ServiceData pcdata);
        [OperationContract]
        ServiceData SearchCheckeIndoorACs(ServiceData pcdata);
        [OperationContract]
        ServiceData DownloadCheckeOneIndoorAC(ServiceData pcdata);
        #endregion

        #region 外机上传下载
        [OperationContract]
        ServiceData UploadCheckeOneOutdoorAC(ServiceData pcdata);
        [OperationContract]
        ServiceData SearchCheckeOutdoorACs(ServiceData pcdata);
        [OperationContract]
        ServiceData DownloadCheckeOneOutdoorAC(ServiceData pcdata);
        #endregion

        #region 底图上传下载
        [OperationContract]
        ServiceData UploadCheckeOneDrawBase(ServiceData pcdata);
        [OperationContract]
        ServiceData SearchCheckeDrawBases(ServiceData pcdata);
        [OperationContract]
        ServiceData DownloadCheckeOneDrawBase(ServiceData pcdata);
        #endregion

        #region 房间上传下载
        [OperationContract]
        ServiceData UploadCheckeOneRoom(ServiceData pcdata);
        [OperationContract]
        ServiceData SearchCheckeRooms(ServiceData pcdata);
        [OperationContract]
        ServiceData DownloadCheckeOneRoom(ServiceData pcdata);
        #endregion

        #region 楼层上传下载
        [OperationContract]
        ServiceData UploadCheckeOneFloor(ServiceData pcdata);
        [OperationContract]
        ServiceData SearchCheckeFloors(ServiceData pcdata);
        [OperationContract]
        ServiceData DownloadCheckeOneFloor(ServiceData pcdata);
        #endregion

        #region 分支管路上传下载
        [OperationContract]
        ServiceData UploadCheckeOneBranch(ServiceData pcdata);
        [OperationContract]
        ServiceData SearchCheckeBranchs(ServiceData pcdata);
        [OperationContract]
        ServiceData DownloadCheckeOneBranch(ServiceData pcdata);
        #endregion

        #region 干管线上传下载
        [OperationContract]
        ServiceData UploadCheckeOneConnectLine(ServiceData pcdata);
        [OperationContract]
        ServiceData SearchCheckeConnectLines(ServiceData pcdata);
        [OperationContract]
        ServiceData DownloadCheckeOneConnectLine(ServiceData pcdata);
        #endregion

        #region 干管线连接点上传下载
        [OperationContract]
        ServiceData UploadCheckeOneConnectPoint(ServiceData pcdata);
        [OperationContract]
        ServiceData SearchCheckeConnectPoints(ServiceData pcdata);
        [OperationContract]
        ServiceData DownloadCheckeOneConnectPoint(ServiceData pcdata);
        #endregion
        #endregion
        #endregion


        #region 项目文件上传下载接口部分
        #region 项目上传下载
        /// <summary>
        /// Returns void, so the caller gets no sign of whether the row was inserted unless a fault
        /// is raised.
        /// </summary>
        [OperationContract]
        void InsertIntoUserTable(string userName, string password);
        /// <summary>
        /// Reports a single bool for the UserProject sent in.
        /// </summary>
        [OperationContract]
        bool CheckSameProject(string userName, UserProject userProject);

        /*//////////////////////////获取单个工程的方法///////////////////////*/
        [OperationContract]
        List<string> SearchProjectsOfUser(string userName);//获取我的工程页面的方法
        [OperationContract]
        List<string> SearchProjectsOfCompany(string userName, bool canused);//获取公司工程页面的方法
        [OperationContract]
        List<string> SearchAllProjects();//获取工程管理页面并且检索工程兑换码的方法
        [OperationContract]
        int SearchOneProject(string userName, string projectName);//检索某个工程并返回工程ID的方法

        /// <summary>
        /// Sends the whole UserProject plus a floorCount in one request and gets an int back.
        /// </summary>
        [OperationContract]
        int UploadProject(string userName, UserProject userProject, int floorCount);
        [OperationContract]
        UserProject DownloadProject(string userName, string projectName);//获取某个工程的方法
        /// <summary>
        /// Project calls are addressed by user name and project name, so no project ID is needed
        /// for download or delete.
        /// </summary>
        [OperationContract]
        bool DeleteProjectInfo(string userName, string projectName);//删除某个工程的方法
        /// <summary>
        /// The bool return and the out parameter isExist come back in the same reply, which gives
        /// the caller two separate results from one call.
        /// </summary>
        [OperationContract]
        bool CheckOneProject(string checkerName,
                             string projectName, bool checkUsable,
                             System.DateTime checkTime, out bool isExist);//让项目某个工程不可用
        /// <summary>
        /// Returns a Dictionary&lt;string, int&gt;, which pairs each string key with an int value.
        /// </summary>
        [OperationContract]
        Dictionary<string, int> SearchAllCheckProjects();//获取所有工程的方法
        [OperationContract]
        Dictionary<string, int> SearchCheckProjectsOfCompany(string userName);//获取公司下的审核工程
        #endregion
        #endregion


        #region 模板房间文件上传下载接口部分
        #region 模板房间上传下载
        /// <summary>
        /// Takes the same userName and TempletRoom pair as the upload calls below and returns only
        /// a bool.
        /// </summary>
        [OperationContract]
        bool CheckSameTempletRoom(string userName, TempletRoom templetRoom);

        /*///////////////////////获取模板房间的方法//////////////////////////*/
        [OperationContract]
        int UploadTempletRoom(string userName, TempletRoom templetRoom,
                              byte[] imageBytes, int floorID, int projectID);
        /// <summary>
        /// Has exactly the same parameters as UploadTempletRoom, image bytes included. Only the
        /// operation name selects which service method runs.
        /// </summary>
        [OperationContract]
        int UploadTempletRoomWithPic(string userName, TempletRoom templetRoom,
                              byte[] imageBytes, int floorID, int projectID);
        [OperationContract]
        List<string> searchTempletRooms(string userName);//获取我的模板页面的方法
        [OperationContract]
        List<string> searchAllTempletRooms();//用于获取维护页面的方法
        [OperationContract]
        List<string> searchCompanyTempletRooms(string userName, bool canused);
        /// <summary>
        /// Unlike the other template-room searches, this one also takes a projectID and returns a
        /// single int.
        /// </summary>
        [OperationContract]
        int searchOneTempletRoom(string userName, string templetRoomName, int projectID);
        /// <summary>
        /// The TempletRoom is the return value, and the image bytes arrive through the out
        /// parameter in the same reply.
        /// </summary>
        [OperationContract]
        TempletRoom DownloadTempletRoom(string userName, string templetRoomName,
                                        out byte[] imageData);//通过房间名获取房间的方法
        /// <summary>
        /// Same signature as DownloadTempletRoom. Only the name tells the two operations apart.
        /// </summary>
        [OperationContract]
        TempletRoom DownloadTempletRoomWithPic(string userName, string templetRoomName,
                                        out byte[] imageData);
        /// <summary>
        /// Uses the same bool plus out isExist pattern as CheckOneProject, applied to a template
        /// room name.
        /// </summary>
        [OperationContract]
        bool CheckOneTempletRoom(string checkerName,
                             string templetRoomName, bool checkUsable,
                             System.DateTime checkTime, out bool isExist);//让审核项目某个房间不可用
        [OperationContract]
        Dictionary<string, int> searchAllCheckTempletRooms();//用于获取维护页面的方法
        [OperationContract]
        Dictionary<string, int> searchCompanyCheckTempletRooms(string userName);//获取公司审核页面的方法
        #endregion
        #endregion


        #region 整合后接口
        /// <summary>
        /// This ServiceData operation takes no input, so its result cannot depend on anything the
        /// caller sends.
        /// </summary>
        [OperationContract]
        ServiceData searchAllTempletRoomsByUser();
        [OperationContract]
        ServiceData searchCheckTempletRoomsofCompanyByUser(ServiceData pcdata);
        [OperationContract]
        ServiceData searchTempletRoomsofCompanyByUser(ServiceData pcdata);
        [OperationContract]
        ServiceData DownloadTempletRoomByUser(ServiceData pcdata);
        /// <summary>
        /// The ServiceData forms of the template-room upload, search, same-check and download
        /// operations. All of them carry their inputs and results inside ServiceData.
        /// </summary>
        [OperationContract]
        ServiceData CheckUploadTempletRoom(ServiceData pcdata);
        [OperationContract]
        ServiceData ChecksearchTempletRooms(ServiceData pcdata);
        [OperationContract]
        ServiceData SameTempletRoomCheck(ServiceData pcdata);
        [OperationContract]
        ServiceData CheckUploadTempletRoomWithPic(ServiceData pcdata);
        [OperationContract]
        ServiceData CheckDownloadTempletRoomWithPic(ServiceData pcdata);
        [OperationContract]
        ServiceData ChecksOneTempletRoom(ServiceData pcdata);
        /// <summary>
        /// Like searchAllTempletRoomsByUser, this one takes no parameters and returns ServiceData.
        /// </summary>
        [OperationContract]
        ServiceData ChecksearchAllTempletRoomsCheck();
        #endregion


        #region 项目文件上传功能下载
        #region 上传文件
        /// <summary>
        /// Returns void and is not one-way, so the upload call finishes only after the service
        /// returns.
        /// </summary>
        [OperationContract]
        void UploadExportFile(string userName, UserExportFile userExportFile);
        #endregion
        #endregion


        #region 在线用户上传和接收文件
        #region
        /// <summary>
        /// The only operation in the online-user transfer region, and it uses the ServiceData form.
        /// </summary>
        [OperationContract]
        ServiceData SetUpdateKindRecard(ServiceData pcdata);
        #endregion
        #endregion


        #region 介入网驿接口
        #region 分组管理
        #region 获取分组好友列表
        /// <summary>
        /// Every group operation from here to the end of the group region takes one ServiceData and
        /// returns one.
        /// </summary>
        [OperationContract]
        ServiceData SearchPeopleOfUser(ServiceData pcdata);
        #endregion

        #region 新群主添加群成员
        [OperationContract]
        ServiceData AddGroupNewsOfUser(ServiceData pcdata);
        #endregion

        #region 获取群消息
        [OperationContract]
        ServiceData SearchGroupNewsOfUser(ServiceData pcdata);
        #endregion

        #region 同意加入群
        [OperationContract]
        ServiceData AgreeGroupNewsOfUser(ServiceData pcdata);
        #endregion

        #region 拒绝加入群
        [OperationContract]
        ServiceData NotAgreeGroupNewsOfUser(ServiceData pcdata);
        #endregion

        #region 退出群
        [OperationContract]
        ServiceData ExitGroupOfUser(ServiceData pcdata);
        #endregion

        #region 解散组
        [OperationContract]
        ServiceData ExitMyGroupOfUser(ServiceData pcdata);
        #endregion

        #region 获取群解散消息
        [OperationContract]
        ServiceData SearchExitMyGroupOfUser(ServiceData pcdata);
        #endregion

        #region 获取群名称
        [OperationContract]
        ServiceData SearchMyGroupOfUser(ServiceData pcdata);
        #endregion

        #region 获取某用户的主管用户
        [OperationContract]
        ServiceData SearchMyDirectorUserOfUser(ServiceData pcdata);
        #endregion

        #region 获取群消息挤兑或者群为无效
        [OperationContract]
        ServiceData SearchExitGroupNewsOfUser(ServiceData pcdata);
        #endregion

        #region 获取群解散消息挤兑或者群为无效
        [OperationContract]
        ServiceData SearchDeleteGroupNewsOfUser(ServiceData pcdata);
        #endregion

        #region 群解散消息接收后删除
        [OperationContract]
        ServiceData DeleteGroupNewsOfUser(ServiceData pcdata);
        #endregion
        #endregion

        #region 订货接口
        #region 维护开启和停止订货功能
        /// <summary>
        /// The order operations also use only the ServiceData form. Switching ordering on or off is
        /// split between one operation for all users and one for a company's users.
        /// </summary>
        [OperationContract]
        ServiceData UploadOrderStateOfAllUser(ServiceData pcdata);
        #endregion

        #region 管理员开启和停止子用户订货功能
        [OperationContract]
        ServiceData UploadOrderStateOfCompanyUser(ServiceData pcdata);
        #endregion

        #region 判断子用户订货功能状态
        [OperationContract]
        ServiceData IsUserOrderStateAvailable(ServiceData pcdata);
        #endregion

        #region 用户获取是否开启下订单状态
        [OperationContract]
        ServiceData SearchOrderStateOfAllUser(ServiceData pcdata);
        #endregion

        #region 公司获取子用户订货状态
        [OperationContract]
        ServiceData SearchOrderStateOfCompanyUser(ServiceData pcdata);
        #endregion

        #region 公司获取子用户订单
        [OperationContract]
        ServiceData SearchOrdersOfCompanyUser(ServiceData pcdata);
        #endregion

        #region 用户搜索所有订单
        [OperationContract]
        ServiceData SearchOrdersAllOfUser(ServiceData pcdata);
        #endregion

        #region 用户个人搜索订单
        [OperationContract]
        ServiceData SearchMyOrdersOfUser(ServiceData pcdata);
        #endregion
           
        #region 用户个人修改订单信息
        [OperationContract]
        ServiceData UpdateOrderOfUser(ServiceData pcdata);
        #endregion

        #region 管理员搜索用户订单
        /// <summary>
        /// The search and update order operations share the same ServiceData in and out signature,
        /// so only the operation name decides which service method runs.
        /// </summary>
        [OperationContract]
        ServiceData SearchAllOrders(ServiceData pcdata);
        #endregion

        #region 管理员修改用户订单
        [OperationContract]
        ServiceData SearchOrders(ServiceData pcdata);
        #endregion

        #region 订单删除
        [OperationContract]
        ServiceData DeleteOrderOfUser(ServiceData pcdata);
        #endregion
        #endregion
        #endregion 介入网驿接口

        #region CS说明书接口

        #region  获取批量电气说明书
        /// <summary>
        /// The manual operations return their results inside ServiceData. Two of them are for
        /// lookup by model, one of which returns text.
        /// </summary>
        [OperationContract]
        ServiceData GetlistBooklist(ServiceData pcdata);
        #endregion


        #region  单纯获取指定的型号说明书连接，用于客户浏览
        [OperationContract]
        ServiceData GetBooklistWebUri(ServiceData pcdata);
        [OperationContract]
        ServiceData GetBooklistWebUritext(ServiceData pcdata);
        #endregion

        #endregion

        #region 基线系统新增接口
        #region 下载文件
        /// <summary>
        /// A Stream return makes the stream the whole reply body. With buffered transfer it is read
        /// fully before sending, so the binding needs streamed transfer mode to send it in pieces.
        /// The client should close the stream it receives to release the connection.
        /// GetFileByteLength and GetFileByteBlock below work with int offsets, so they cover files
        /// up to int.MaxValue bytes. For example, a 10,000,000 byte file read in four 2,500,000
        /// byte blocks uses start indexes 0, 2,500,000, 5,000,000 and 7,500,000.
        /// </summary>
        [OperationContract]
        System.IO.Stream DownFile(string strFileFullPath);
        /// <summary>
        /// 获取要下载的文件字节数
        /// </summary>
        /// <param name="strFileFullPath">文件路径</param>
        /// <returns>文件字节数</returns>
        [OperationContract]
        int GetFileByteLength(string strFileFullPath);

        /// <summary>
        /// 获取文件字节数据块   
        /// </summary>
        /// <param name="strFileFullPath">文件全路径</param>
        /// <param name="iThreadStartIndex">读取字节数开始位置</param>
        /// <param name="iThreadBlock">读取字节总数</param>
        /// <returns>字节数组块</returns>
        [OperationContract]
        byte[] GetFileByteBlock(string strFileFullPath, int iThreadStartIndex, int iThreadBlock);

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="strFileFullPath">完整路径</param>
        /// <returns>成功：True 失败：False</returns>
        [OperationContract]
        bool DeleteFile(string strFileFullPath);
        #endregion

        #endregion
    }
}
