/*
 * Converts a ProjectInfo tree (floors, rooms, DrawBase shapes, IDACUnit, ODACUnit and BranchUnit
 * items, ConnectLine and ConnectPoint records) to and from string-keyed dictionaries exchanged
 * with the service behind ServiceBase.Face. Each per-item upload method sends the parent's
 * dictionary first, then passes the ID the service returns down to its children as their parent
 * ID. Each download method reads a parent's dictionary and takes the child counts stored in it. It
 * then asks a Search method for that many child IDs and rebuilds each child the same way. The
 * withACs flag decides whether unit, branch and line records take part. Every catch logs the
 * exception and yields false, 0, null or nothing instead of rethrowing.
 */
using VALVAFEN.Draw;
using DranoRen.ServiceEntity;
using DranoRen.ServiceFacade;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Windows.Forms;
using VALVAFEN.Room;
using System.Drawing;
using VALVAFEN.ACSystem;
using VALVAFEN.Project;

namespace VALVAFEN.Common
{
    /// <summary>
    /// Has no fields, and every member is static, so nothing is kept between calls; all persistent
    /// state lives on the service side and is reached through ServiceBase.Face.
    /// </summary>
    public class ProjectManager
    {
        /// <summary>
        /// 上传导出模块
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="exportFileName"></param>
        /// <returns></returns>
        public static bool UploadExportFile(string userName, string exportFileName)
        {
            return true;
        }

        #region 上传、下载工程信息
        /// <summary>
        /// 将工程上传到服务器
        /// </summary>
        /// <returns></returns>
        public static bool UploadProjectInfo(string userName, ProjectInfo projectInfo, bool withACs)
        {
            // EndpointNotFoundException is caught on its own so that only an unreachable endpoint
            // shows a message box; any other exception is only logged, and the method reports
            // failure as false in both cases.
            try
            {
                // 上传UserProject
                UserProject userProject = new UserProject();
                // Copies the project header into UserProject, the entity type the service side
                // works with; the download methods below copy the same properties back in the
                // reverse direction.
                userProject.UserName = userName;
                userProject.ProjectName = projectInfo.ProjectName;
                userProject.ProjectCreatedTime = projectInfo.DateCreate;
                userProject.OwnerName = projectInfo.OwnerName;
                userProject.OwnerTel = projectInfo.OwnerTel;
                userProject.OwnerAddress = projectInfo.OwnerAddr;
                userProject.OwnerStreet = projectInfo.OwnerStreet;
                userProject.OwnerGarden = projectInfo.OwnerGarden;
                userProject.OwnerBuilding = projectInfo.OwnerBuilding;
                userProject.OwnerRoomNum = projectInfo.OwnerRoomNum;
                userProject.OwnerEmail = projectInfo.OwnerEmail;
                // The seller name is read through ThePerson, so a ProjectInfo whose ThePerson is
                // null throws here and ends in the generic catch, which returns false.
                userProject.SellerName = projectInfo.ThePerson.Name;
                userProject.SellerTel = projectInfo.SellTel;
                userProject.Generation = projectInfo.Generation;
                userProject.Corner = projectInfo.Corner;
                userProject.SyncIndex = projectInfo.SyncIndex;
                userProject.Corporation = projectInfo.Corporation;
                // 加入公司申报信息
                userProject.CorpDeclare = projectInfo.corpDeclare;
                #region 报价相关
                userProject.IsDrawProject = projectInfo.IsDrawProject;
                userProject.Area = projectInfo.Area;
                // The project's RoomType is stored under the entity's RoomCount property, and
                // PriceAll under TotalPrice; DownloadProjectInfo maps RoomCount back into
                // RoomType, so the pairing has to stay the same on both sides.
                userProject.RoomCount = projectInfo.RoomType;
                userProject.TotalPrice = projectInfo.PriceAll;
                userProject.SubPrice = projectInfo.SubPrice;
                #endregion
                // The user name goes into a one-element User array and the floor count into nData,
                // so this packet carries the header entity plus how many floors the project has.
                ServiceData projectData = new ServiceData();
                projectData.User = new string[1];
                projectData.User[0] = userName;
                projectData.userProject = userProject;
                // AllFloor.Count is read here, before AllFloor is tested for null further down, so
                // a null floor list throws at this point and the method returns false through the
                // generic catch.
                projectData.nData = projectInfo.AllFloor.Count;

                ServiceData sData = new ServiceData();
                sData.nData = 0;
                // 上传Floor
                if (projectInfo.AllFloor != null && sData.nData > 0)
                {

                    for (int n = 0; n < projectInfo.AllFloor.Count; n++)
                    {
                        Floor floor = projectInfo.AllFloor[n];
                        // UploadOneFloor catches its own exceptions and returns 0 on failure, so a
                        // floor that fails to upload does not stop the remaining floors or change
                        // this method's result.
                        UploadOneFloor(floor, sData.nData, withACs);
                    }
                }
                // True here means only that no exception escaped this method; failures inside the
                // per-floor, per-room and per-unit uploads are logged where they happen and are
                // not reported back up.
                return true;
            }
            catch (EndpointNotFoundException e)
            {
                // The message tells the user to check the network connection; the full exception
                // text goes to the log.
                MessageBox.Show("上传方案至服务器失败,请检查网络连接.", "提示");
                Logger.Write("PriceManager上传方案至服务器,UploadProjectInfo()." + e.ToString());
                return false;
            }
            catch (Exception e)
            {
                // Any other failure, such as a null reference while copying the header, is logged
                // with its full stack text and reported as false without a message box.
                Logger.Write("ProjectManager中上传工程信息至服务器时出现问题,UploadProjectInfo()." + e.ToString());
                return false;
            }
        }
        /// <summary>
        /// 通过pcdata包含的UserName和ProjectName，从服务器上下载数据包，重建工程信息
        /// </summary>
        /// <param name="pcdata">只包含UserName和ProjectName</param>
        /// <returns></returns>
        public static ProjectInfo DownloadProjectInfo(ServiceData pcdata, bool withACs)
        {
            // Rebuilds a ProjectInfo from service data and returns null when no project is found,
            // when there is no UserProject, or when any step throws; the pcdata argument is not
            // read in the code shown.
            try
            {
                #region 下载工程信息
                ServiceData servicedata = new ServiceData { 
                    nData = 0 };

                int projectID = 0;
                // A negative nData is the not-found signal, which shows a message and returns
                // null; otherwise nData becomes the projectID that the floor search and every
                // child download are keyed by.
                if (servicedata.nData < 0)
                {
                    MessageBox.Show("服务器上未找到对应的方案信息.", "提示");
                    return null;
                }
                else
                    projectID = servicedata.nData;
                UserProject up = new UserProject();
                up = servicedata.userProject;

                ProjectInfo projectInfo = new ProjectInfo();
                // A missing UserProject returns null silently, without the message box used for
                // the not-found case.
                if (up == null)
                    return null;
                // Copies the entity back into the model property by property; this is the reverse
                // of the mapping in UploadProjectInfo, including RoomCount going back into
                // RoomType.
                projectInfo.ProjectName = up.ProjectName;
                projectInfo.UserName = up.UserName;
                projectInfo.DateCreate = up.ProjectCreatedTime;
                projectInfo.OwnerName = up.OwnerName;
                projectInfo.OwnerTel = up.OwnerTel;
                projectInfo.OwnerAddr = up.OwnerAddress;
                projectInfo.OwnerStreet = up.OwnerStreet;
                projectInfo.OwnerGarden = up.OwnerGarden;
                projectInfo.OwnerBuilding = up.OwnerBuilding;
                projectInfo.OwnerRoomNum = up.OwnerRoomNum;
                projectInfo.OwnerEmail = up.OwnerEmail;
                projectInfo.ThePerson.Name = up.SellerName;
                projectInfo.SellTel = up.SellerTel;
                projectInfo.Area = up.Area;
                projectInfo.RoomType = up.RoomCount;
                projectInfo.Generation = up.Generation;
                projectInfo.Corner = up.Corner;
                projectInfo.SyncIndex = up.SyncIndex;
                projectInfo.Corporation = up.Corporation;
                projectInfo.corpDeclare = up.CorpDeclare;
                projectInfo.IsDrawProject = up.IsDrawProject;
                #region 报价相关
                projectInfo.Area = up.Area;
                projectInfo.RoomType = up.RoomCount;
                #endregion
                // FloorCount decides whether floors are fetched. With 3, SearchFloors(3,
                // projectID) is asked for three IDs and each is downloaded in array order. With 0
                // or less, AllFloor is set to a new empty list.
                int floorCount = up.FloorCount;
                if (floorCount > 0)
                {
                    // 下载Floor
                    int[] floorIDAry = ServiceBase.Face.SearchFloors(floorCount, projectID);
                    // A null ID array from the service skips the loop and leaves AllFloor as the
                    // ProjectInfo constructor made it.
                    if (floorIDAry != null)
                    {
                        for (int i = 0; i < floorIDAry.Length; i++)
                        {
                            // DownloadOneFloor returns null when the service gives no dictionary
                            // or when it throws, and that null is still added, so AllFloor can
                            // hold null entries.
                            Floor newFloor = DownloadOneFloor(floorIDAry[i], projectID, withACs);
                            projectInfo.AllFloor.Add(newFloor);
                            if (projectInfo.IsDrawProject)
                            {
                            }
                        }
                    }
                }
                else
                    projectInfo.AllFloor = new List<Floor>();
                #endregion

                // Reaching here means the header was copied and every floor ID returned by the
                // search was tried; individual floor failures show up only as null entries and log
                // lines.
                return projectInfo;
            }
            catch (EndpointNotFoundException e)
            {
                // Only an unreachable endpoint produces this message; the caller receives null in
                // every failure path.
                MessageBox.Show("下载服务器上的方案时有问题!", "提示");
                Logger.Write("PriceManager下载服务器上的方案时异常,DownloadProjectInfo()." + e.ToString());
                return null;
            }
            catch (Exception e)
            {
                // Any other exception, including a cast failure while reading the header, is
                // logged and turns into null.
                Logger.Write("ProjectManager中从服务器上下载工程信息时出现问题,DownloadProjectInfo()." + e.ToString());
                return null;
            }
        }
        /// <summary>
        /// Looks up a project by user name and project name, then rebuilds it like
        /// DownloadProjectInfo, with the same null result for every failure.
        /// </summary>
        public static ProjectInfo DownloadProjectInfoByUser(string userName, string projectName, bool withACs)
        {
            try
            {
                #region 下载工程信息
                int projectID = 0;
                // SearchOneProject resolves the name pair to a project ID, and that ID keys the
                // floor search below.
                projectID = ServiceBase.Face.SearchOneProject(userName, projectName);
                // A negative ID means the service found no such project; the user is told and null
                // is returned.
                if (projectID < 0)
                {
                    MessageBox.Show("服务器上未找到对应的方案信息.", "提示");
                    return null;
                }
                ServiceData servicedata = new ServiceData();
                servicedata.User = new string[2];
                servicedata.User[0] = userName;
                servicedata.User[1] = projectName;
                UserProject up = servicedata.userProject;

                ProjectInfo projectInfo = new ProjectInfo();
                // A missing UserProject returns null silently, without the message box used for
                // the not-found case.
                if (up == null)
                    return null;
                // Unlike DownloadProjectInfo, this copy sets neither UserName nor Area nor
                // RoomType on the result; everything else matches the other download.
                projectInfo.ProjectName = up.ProjectName;
                projectInfo.DateCreate = up.ProjectCreatedTime;
                projectInfo.OwnerName = up.OwnerName;
                projectInfo.OwnerTel = up.OwnerTel;
                projectInfo.OwnerAddr = up.OwnerAddress;
                projectInfo.OwnerStreet = up.OwnerStreet;
                projectInfo.OwnerGarden = up.OwnerGarden;
                projectInfo.OwnerBuilding = up.OwnerBuilding;
                projectInfo.OwnerRoomNum = up.OwnerRoomNum;
                projectInfo.OwnerEmail = up.OwnerEmail;
                projectInfo.ThePerson.Name = up.SellerName;
                projectInfo.SellTel = up.SellerTel;
                projectInfo.Generation = up.Generation;
                projectInfo.Corner = up.Corner;
                projectInfo.SyncIndex = up.SyncIndex;
                projectInfo.Corporation = up.Corporation;
              // 加入公司申报信息
                projectInfo.corpDeclare = up.CorpDeclare;
                projectInfo.IsDrawProject = up.IsDrawProject;
                // Same floor rule as the other download: a positive FloorCount triggers
                // SearchFloors with the resolved projectID, while zero or less leaves an empty
                // list.
                int floorCount = up.FloorCount;
                if (floorCount > 0)
                {
                    // 下载Floor
                    int[] floorIDAry = ServiceBase.Face.SearchFloors(floorCount, projectID);
                    if (floorIDAry != null)
                    {
                        for (int i = 0; i < floorIDAry.Length; i++)
                        {
                            // Each floor ID is rebuilt with its rooms and, when withACs is set,
                            // its units and lines; a failed floor arrives as a null entry.
                            Floor newFloor = DownloadOneFloor(floorIDAry[i], projectID, withACs);
                            projectInfo.AllFloor.Add(newFloor);
                            if (projectInfo.IsDrawProject)
                            {
                            }
                        }
                    }
                }
                else
                    projectInfo.AllFloor = new List<Floor>();
                #endregion

                return projectInfo;
            }
            catch (EndpointNotFoundException e)
            {
                MessageBox.Show("下载服务器上的方案时有问题!", "提示");
                Logger.Write("PriceManager下载服务器上的方案时异常,DownloadProjectInfo()." + e.ToString());
                return null;
            }
            catch (Exception e)
            {
                Logger.Write("ProjectManager中从服务器上下载工程信息时出现问题,DownloadProjectInfo()." + e.ToString());
                return null;
            }
        }
        /// <summary>
        /// 上传单层楼的信息
        /// </summary>
        /// <param name="currFloor">要上传的楼层信息</param>
        /// <param name="projectID">父工程ID号</param>
        /// <returns></returns>
        private static int UploadOneFloor(Floor currFloor, int projectID, bool withACs)
        {
            // Sends one floor's scalar data, gets the floor's ID back from the service, then
            // uploads its rooms and, when withACs is set, its outdoor units, branches and
            // connecting lines under that ID. Returns the ID, or 0 for a null floor or any
            // exception.
            try
            {
                Dictionary<string, object> floorDataDict = new Dictionary<string, object>();
                if (currFloor != null)
                {
                    floorDataDict.Add("Num", currFloor.Num);
                    // A null name goes up as a placeholder string, and DownloadOneFloor reads
                    // FloorName back as stored, so a floor saved without a name returns carrying
                    // the placeholder.
                    floorDataDict.Add("FloorName", currFloor.FloorName == null ? "standardFloor" : currFloor.FloorName);
                    floorDataDict.Add("OutWallThickness", currFloor.OutWallThickness);
                    floorDataDict.Add("InWallThickness", currFloor.InWallThickness);
                    floorDataDict.Add("FloorHeight", currFloor.floorHeight);
                    floorDataDict.Add("InWallNum", currFloor.IWallNum);
                    floorDataDict.Add("RoomNum", currFloor.RoomNum);
                    // The child counts are stored with the floor so that DownloadOneFloor knows
                    // how many IDs to request for each child kind; a null list counts as 0.
                    floorDataDict.Add("RoomCount", currFloor.AllRoomUnit == null ? 0 : currFloor.AllRoomUnit.Count);
                    floorDataDict.Add("ODACCount", currFloor.ODACUnitList == null ? 0 : currFloor.ODACUnitList.Count);
                    floorDataDict.Add("BranchCount", currFloor.BranchUnitList == null ? 0 : currFloor.BranchUnitList.Count);
                    floorDataDict.Add("ConnectLineCount", currFloor.conLineList == null ? 0 : currFloor.conLineList.Count);
                    // FarPoint is reduced to two corner points. Max comes from the first element,
                    // and Min needs at least two elements or it stays 0.
                    if (currFloor.FarPoint != null)
                    {
                        // Example: FarPoint {(1200,800),(0,0)} stores MaxPointX 1200, MaxPointY
                        // 800, MinPointX 0 from the last element and MinPointY 0 from element 1;
                        // with a single element the Min values are 0.
                        floorDataDict.Add("MaxPointX", currFloor.FarPoint.Length > 0 ? currFloor.FarPoint[0].X : 0);
                        floorDataDict.Add("MaxPointY", currFloor.FarPoint.Length > 0 ? currFloor.FarPoint[0].Y : 0);
                        floorDataDict.Add("MinPointX", currFloor.FarPoint.Length > 1 ? currFloor.FarPoint[currFloor.FarPoint.Length - 1].X : 0);
                        floorDataDict.Add("MinPointY", currFloor.FarPoint.Length > 1 ? currFloor.FarPoint[1].Y : 0);
                    }
                    else
                    {
                        // A null FarPoint stores four zeros, and DownloadOneFloor then rebuilds it
                        // as a two-point array at the origin, not as null.
                        floorDataDict.Add("MaxPointX", 0);
                        floorDataDict.Add("MaxPointY", 0);
                        floorDataDict.Add("MinPointX", 0);
                        floorDataDict.Add("MinPointY", 0);
                    }
                    // ParentProjectID links the floor to the project on the service side; the
                    // search calls during download filter by this ID.
                    floorDataDict.Add("ParentProjectID", projectID);

                    ServiceData posData = new ServiceData();
                    posData.ObjectDictData = floorDataDict;
                    // nData goes out as 0 and is read from the reply, which is how the service
                    // returns the floor's new ID.
                    posData.nData = 0;

                    // The reply replaces posData. Its nData is this floor's ID, which every room,
                    // outdoor unit, branch and line below receives and which the method returns.
                    posData = ServiceBase.Face.UploadCheckeOneFloor(posData);

                    //上传所有房间
                    if (currFloor.AllRoomUnit != null)
                    {
                        for (int n = 0; n < currFloor.AllRoomUnit.Count; n++)
                        {
                            RoomUnit currRoom = currFloor.AllRoomUnit[n];
                            // Rooms are uploaded whether or not withACs is set, each with its list
                            // index as num and the floor ID from the service reply as parent.
                            UploadOneRoom(currRoom, n, posData.nData, projectID, withACs);
                        }
                    }
                    //上传所有室外机
                    if (withACs)
                    {
                        // Outdoor units, branches and lines are uploaded only when withACs is
                        // true; otherwise their counts are still stored in the floor dictionary,
                        // but no records follow.
                        if (currFloor.ODACUnitList != null)
                        {
                            for (int k = 0; k < currFloor.ODACUnitList.Count; k++)
                            {
                                ODACUnit currODACUnit = currFloor.ODACUnitList[k];
                                // Outdoor units hang off the floor rather than a room, so 0 is
                                // passed as the room ID; DownloadOneFloor searches for them with
                                // the same 0.
                                UploadOneOutdoorAC(currODACUnit, k, 0, posData.nData, projectID, withACs);
                            }
                        }
                        //上传所有分歧管
                        if (currFloor.BranchUnitList != null)
                        {
                            for (int j = 0; j < currFloor.BranchUnitList.Count; j++)
                            {
                                BranchUnit currBranchUnit = currFloor.BranchUnitList[j];
                                UploadOneBranch(currBranchUnit, j, 0, posData.nData, projectID, withACs);
                            }
                        }
                        //上传连接管路集合
                        if (currFloor.conLineList != null)
                        {
                            for (int m = 0; m < currFloor.conLineList.Count; m++)
                            {
                                ConnectLine currConnLine = currFloor.conLineList[m];
                                // Lines get their list index as Num and are tied to the floor and
                                // project only, with no room or unit parent.
                                UploadOneConnectLine(currConnLine, m, posData.nData, projectID);
                            }
                        }
                    }
                    // The ID handed back is the one the service assigned to this floor in its
                    // reply.
                    return posData.nData;
                }
                // A null floor uploads nothing and yields 0, the same value the catch returns.
                return 0;
            }
            catch (Exception e)
            {
                Logger.Write("ProjectManager中上传系统信息时出现问题,UploadOneFloor()." + e.ToString());
                return 0;
            }

        }
        /// <summary>
        /// 下载楼层信息
        /// </summary>
        /// <param name="ID"></param>
        private static Floor DownloadOneFloor(int floorID, int projectID, bool withACs)
        {
            // Rebuilds one floor from its dictionary, then pulls its rooms and, when withACs is
            // set, its outdoor units, branches and lines by asking the service for the child IDs
            // stored under the counts. Returns null when there is no dictionary or anything
            // throws.
            try
            {
                Floor floor = new Floor();
                // The keys read below are the ones UploadOneFloor writes. A missing key throws
                // KeyNotFoundException, and a stored value of another type fails the (int)
                // unboxing, so either case ends in the catch and the floor comes back null.
                Dictionary<string, object> floorDataDict = ServiceBase.Face.DownloadOneFloor(floorID);
                if (floorDataDict != null)
                {
                    floor.Num = (int)floorDataDict["Num"];
                    floor.FloorName = (string)floorDataDict["FloorName"];
                    floor.OutWallThickness = (int)floorDataDict["OutWallThickness"];
                    floor.InWallThickness = (int)floorDataDict["InWallThickness"];
                    // FloorHeight goes through Convert.ToSingle rather than a direct cast, so any
                    // numeric type the service returns is accepted, while the other fields must
                    // arrive as boxed int.
                    floor.floorHeight = Convert.ToSingle(floorDataDict["FloorHeight"]);
                    floor.IWallNum = (int)floorDataDict["InWallNum"];
                    floor.RoomNum = (int)floorDataDict["RoomNum"];
                    int roomCount = (int)floorDataDict["RoomCount"];
                    int odacCount = (int)floorDataDict["ODACCount"];
                    int branchCount = (int)floorDataDict["BranchCount"];
                    int conLineCount = (int)floorDataDict["ConnectLineCount"];
                    // Point is a struct, so setting point[0].X writes straight into the array
                    // element; the result is always a two-element array, whatever length FarPoint
                    // had when it was uploaded.
                    Point[] point ={ new Point(), new Point() };
                    point[0].X = (int)floorDataDict["MaxPointX"];
                    point[0].Y = (int)floorDataDict["MaxPointY"];
                    point[1].X = (int)floorDataDict["MinPointX"];
                    point[1].Y = (int)floorDataDict["MinPointY"];
                    floor.FarPoint = point;

                    //下载房间数据
                    if (roomCount > 0)
                    {
                        // The stored RoomCount is passed with the floor and project IDs, and the
                        // service answers with the room IDs to fetch.
                        int[] roomIDAry = ServiceBase.Face.SearchRooms(roomCount, floorID, projectID);

                        if (roomIDAry != null)
                        {
                            for (int i = 0; i < roomIDAry.Length; i++)
                            {
                                // Rooms are downloaded regardless of withACs; the flag is passed
                                // on so each room decides whether to fetch its indoor units, and a
                                // failed room is added as null.
                                RoomUnit currRoom = DownloadOneRoom(roomIDAry[i], floorID, projectID, withACs);
                                floor.AllRoomUnit.Add(currRoom);
                            }
                        }
                    }
                    // The three AC-related collections are fetched only when withACs is true and
                    // their stored counts are positive.
                    if (withACs)
                    {
                        //下载室外机数据
                        if (odacCount > 0)
                        {
                            // Room ID 0 matches the value UploadOneFloor sends for outdoor units,
                            // which belong to the floor directly.
                            int[] odacIDAry = ServiceBase.Face.SearchOutdoorACs(odacCount, 0, floorID, projectID);
                            if (odacIDAry != null)
                            {
                                for (int j = 0; j < odacIDAry.Length; j++)
                                {
                                    ODACUnit newODU = DownloadOneOutdoorAC(odacIDAry[j], 0, floorID, projectID, withACs);
                                    floor.ODACUnitList.Add(newODU);
                                }
                            }
                        }
                        //下载分歧管数据
                        if (branchCount > 0)
                        {
                            int[] branchIDAry = ServiceBase.Face.SearchBranchs(branchCount, 0, floorID, projectID);
                            if (branchIDAry != null)
                            {
                                for (int k = 0; k < branchIDAry.Length; k++)
                                {
                                    BranchUnit newBU = DownloadOneBranch(branchIDAry[k], 0, floorID, projectID, withACs);
                                    floor.BranchUnitList.Add(newBU);
                                }
                            }
                        }
                        //下载连管路数据
                        if (conLineCount > 0)
                        {
                            int[] connLineIDAry = ServiceBase.Face.SearchConnectLines(conLineCount, floorID, projectID);
                            if (connLineIDAry != null)
                            {
                                for (int k = 0; k < connLineIDAry.Length; k++)
                                {
                                    ConnectLine newCL = DownloadOneConnectLine(connLineIDAry[k], floorID, projectID);
                                    floor.conLineList.Add(newCL);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without withACs the three lists are replaced with new empty lists, so
                        // the returned floor never carries units, branches or lines from the
                        // service.
                        floor.ODACUnitList = new List<ODACUnit>();
                        floor.BranchUnitList = new List<BranchUnit>();
                        floor.conLineList = new List<ConnectLine>();
                    }
                    // The floor is returned even when some child downloads failed, since those
                    // failures appear only as null list entries.
                    return floor;
                }
                return null;
            }
            catch (Exception e)
            {
                Logger.Write("ProjectManager中下载系统信息时出现问题,DownloadOneFloor()." + e.ToString());
                return null;
            }
        }
        /// <summary>
        /// 上传单个房间的信息
        /// </summary>
        /// <param name="currRoomUnit">要上传的单个房间</param>
        /// <param name="num">标识</param>
        /// <param name="floorID">父楼层ID号</param>
        /// <param name="projectID">父工程ID号</param>
        /// <returns></returns>
        private static void UploadOneRoom(RoomUnit currRoom, int num, int floorID, int projectID, bool withACs)
        {
            // Sends one room's data, takes the room ID the service returns, then uploads the
            // room's DrawBase shapes and, when withACs is set, its indoor units under that ID.
            // Nothing is returned, so failures are visible only in the log.
            try
            {
                Dictionary<string, object> roomDataDict = new Dictionary<string, object>();
                if (currRoom != null)
                {
                    roomDataDict.Add("Num", currRoom.Num);
                    roomDataDict.Add("FloorNum", currRoom.floorNum);
                    // RoomType is stored as its integer value; DownloadOneRoom maps 0 to 5 back to
                    // the enum by hand, so a new enum member needs a matching case there.
                    roomDataDict.Add("RoomType", (int)currRoom.RoomType);
                    // A null name or UnitFlag goes up as a placeholder, and DownloadOneRoom reads
                    // both strings back as stored, so the placeholder returns instead of null; the
                    // same holds for Top and Underground.
                    roomDataDict.Add("RoomName", currRoom.strRoomName == null ? "myDomain" : currRoom.strRoomName);
                    roomDataDict.Add("RoomDIYName", currRoom.UnitFlag == null ? "myDomain" : currRoom.UnitFlag);
                    // The DrawBase and IDACUnit counts tell DownloadOneRoom how many child IDs to
                    // request; a null list counts as 0.
                    roomDataDict.Add("DrawBaseCount", currRoom.AllDrawBase == null ? 0 : currRoom.AllDrawBase.Count);
                    roomDataDict.Add("LocationX", currRoom.Origin.X);
                    roomDataDict.Add("LocationY", currRoom.Origin.Y);
                    roomDataDict.Add("LengthA", currRoom.lengthA);
                    roomDataDict.Add("LengthB", currRoom.lengthB);
                    roomDataDict.Add("LengthC", currRoom.lengthC);
                    roomDataDict.Add("LengthD", currRoom.lengthD);
                    roomDataDict.Add("Area", currRoom.Area);
                    roomDataDict.Add("RoomTop", currRoom.Top == null ? "roomTop" : currRoom.Top);
                    roomDataDict.Add("Underground", currRoom.Underground == null ? "underground" : currRoom.Underground);
                    roomDataDict.Add("WallHeight", currRoom.WallHeight);
                    roomDataDict.Add("HasDoorLight", currRoom.HasDoorLight);
                    roomDataDict.Add("IsOpenKitchen", currRoom.IsOpenKitchen);
                    roomDataDict.Add("IsSouthward", currRoom.IsSouthward);
                    roomDataDict.Add("IsLocked", currRoom.isLocked);
                    roomDataDict.Add("CoolBurthen", currRoom.CoolBurthen);
                    roomDataDict.Add("HeatBurthen", currRoom.HeatBurthen);
                    // The indoor unit count is stored even when withACs is false, although no
                    // IDACUnit records are uploaded in that case.
                    roomDataDict.Add("IDACCount", currRoom.IDACUnitList == null ? 0 : currRoom.IDACUnitList.Count);
                    roomDataDict.Add("ParentFloorID", floorID);
                    roomDataDict.Add("ParentProjectID", projectID);
                    // !!!!!! 添加DrawBUnit类型信息
                    if (currRoom.AllDrawBase != null && currRoom.AllDrawBase.Count > 0)
                    {
                        // Only the first DrawBase of the room decides the room-level TriangleType;
                        // a room with no shapes stores 0.
                        DrawBase drawBase = currRoom.AllDrawBase[0];
                        // The switch has no default, so a DrawFormType other than None, Rectangle
                        // or Triangle adds no TriangleType key. The Triangle case casts to
                        // DrawTriangle, and if that cast fails the room and its children are not
                        // uploaded.
                        switch (drawBase.DrawFormType)
                        {
                            case DrawFormTypeEnum.None:
                                roomDataDict.Add("TriangleType", 0);
                                break;
                            case DrawFormTypeEnum.Rectangle:
                                roomDataDict.Add("TriangleType", 0);
                                break;
                            case DrawFormTypeEnum.Triangle:
                                roomDataDict.Add("TriangleType", (int)((DrawTriangle)drawBase).TriangleForm);
                                break;
                        }
                    }
                    else
                        roomDataDict.Add("TriangleType", 0);
                    // The returned ID becomes the parent room ID of every shape and indoor unit
                    // below; shapes are sent whether or not withACs is set.
                    int roomID = ServiceBase.Face.UploadOneRoom(roomDataDict);
                    // 上传DrawBase
                    if (currRoom.AllDrawBase != null)
                    {
                        for (int i = 0; i < currRoom.AllDrawBase.Count; i++)
                        {
                            DrawBase currDrawBase = currRoom.AllDrawBase[i];
                            UploadOneDrawBase(currDrawBase, i, roomID, floorID, projectID, withACs);
                        }
                    }
                    if (withACs)
                    {
                        // 上传IDACUnit
                        if (currRoom.IDACUnitList != null)
                        {
                            for (int i = 0; i < currRoom.IDACUnitList.Count; i++)
                            {
                                IDACUnit currIDACUnit = currRoom.IDACUnitList[i];
                                // Indoor units belong to the room, so unlike outdoor units they
                                // receive the real room ID, and DownloadOneRoom searches for them
                                // with the room's own ID.
                                UploadOneIndoorAC(currIDACUnit, i, roomID, floorID, projectID, withACs);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write("ProjectManager中上传房间信息时出现问题,UploadOneRoom()." + e.ToString());
            }
        }
        /// <summary>
        /// 下载房间信息
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="floorID"></param>
        /// <param name="projectID"></param>
        private static RoomUnit DownloadOneRoom(int ID, int floorID, int projectID, bool withACs)
        {
            // Rebuilds one room from its dictionary, downloads its DrawBase shapes, and when
            // withACs is set its indoor units, then calls Init and sets Area. Returns null when
            // there is no dictionary or anything throws.
            try
            {
                RoomUnit currRoom = new RoomUnit();
                // A null dictionary yields null, and DownloadOneFloor adds that null to the
                // floor's room list.
                Dictionary<string, object> roomDataDict = ServiceBase.Face.DownloadOneRoom(ID);
                if (roomDataDict != null)
                {
                    // The selection flags are cleared because they belong to the editing session
                    // and are not part of the stored data.
                    currRoom.IsFrameChoose = false;
                    currRoom.IsMouseChoose = false;
                    currRoom.Num = (int)roomDataDict["Num"];
                    currRoom.floorNum = (int)roomDataDict["FloorNum"];
                    // The stored integer is mapped case by case: 2 becomes LForm and 5 Rhombus,
                    // while a value such as 7 matches no case and leaves RoomType as the RoomUnit
                    // constructor set it.
                    switch ((int)roomDataDict["RoomType"])
                    {
                        case 0:
                            currRoom.RoomType = RoomTypeEnum.None;
                            break;
                        case 1:
                            currRoom.RoomType = RoomTypeEnum.Rectangle;
                            break;
                        case 2:
                            currRoom.RoomType = RoomTypeEnum.LForm;
                            break;
                        case 3:
                            currRoom.RoomType = RoomTypeEnum.TForm;
                            break;
                        case 4:
                            currRoom.RoomType = RoomTypeEnum.Triangle;
                            break;
                        case 5:
                            currRoom.RoomType = RoomTypeEnum.Rhombus;
                            break;
                    }
                    currRoom.strRoomName = (string)roomDataDict["RoomName"];
                    currRoom.UnitFlag = (string)roomDataDict["RoomDIYName"];
                    Point point = new Point((int)roomDataDict["LocationX"], (int)roomDataDict["LocationY"]);
                    currRoom.Origin = point;
                    currRoom.lengthA = (int)roomDataDict["LengthA"];
                    currRoom.lengthB = (int)roomDataDict["LengthB"];
                    currRoom.lengthC = (int)roomDataDict["LengthC"];
                    currRoom.lengthD = (int)roomDataDict["LengthD"];
                    currRoom.Top = (string)roomDataDict["RoomTop"];
                    currRoom.Underground = (string)roomDataDict["Underground"];
                    currRoom.WallHeight = (int)roomDataDict["WallHeight"];
                    currRoom.HasDoorLight = (bool)roomDataDict["HasDoorLight"];
                    currRoom.IsOpenKitchen = (bool)roomDataDict["IsOpenKitchen"];
                    currRoom.IsSouthward = (bool)roomDataDict["IsSouthward"];
                    currRoom.isLocked = (bool)roomDataDict["IsLocked"];
                    // The two burden values go through Convert.ToSingle, so any numeric type
                    // returned by the service is accepted.
                    currRoom.CoolBurthen = Convert.ToSingle(roomDataDict["CoolBurthen"]);
                    currRoom.HeatBurthen = Convert.ToSingle(roomDataDict["HeatBurthen"]);
                    // These keys are read through ContainsKey, so their absence gives 0 instead of
                    // throwing; UploadOneRoom does not write them.
                    int owCount = roomDataDict.ContainsKey("OutWallsCount") ? (int)roomDataDict["OutWallsCount"] : 0;
                    int iwCount = roomDataDict.ContainsKey("InWallsCount") ? (int)roomDataDict["InWallsCount"] : 0;
                    // IDACCount and DrawBaseCount are read without a guard, so a dictionary
                    // missing either key throws and the room comes back null.
                    int idaCount = (int)roomDataDict["IDACCount"];
                    int odaCount = roomDataDict.ContainsKey("ODACCount") ? (int)roomDataDict["ODACCount"] : 0;
                    int branchCount = roomDataDict.ContainsKey("BranchCount") ? (int)roomDataDict["BranchCount"] : 0;
                    int drawbCount = (int)roomDataDict["DrawBaseCount"];


                    //下载DrawBase数据
                    if (drawbCount > 0)
                    {
                        // The room's own ID is passed as the parent, matching the roomID
                        // UploadOneRoom hands to each DrawBase upload.
                        int[] drawBaseIDAry = ServiceBase.Face.SearchDrawBases(drawbCount, ID, floorID, projectID);
                        if (drawBaseIDAry != null)
                        {
                            for (int i = 0; i < drawBaseIDAry.Length; i++)
                            {
                                DrawBase currDrawBase = DownloadOneDrawBase(drawBaseIDAry[i], ID, floorID, projectID, withACs);
                                // A shape that fails to download, or has a stored DrawType outside
                                // 1 and 2, is added as null.
                                currRoom.AllDrawBase.Add(currDrawBase);
                            }
                        }
                    }

                    //下载IDACUnit数据
                    if (withACs)
                    {
                        if (idaCount > 0)
                        {
                            int[] idaIDAry = ServiceBase.Face.SearchIndoorACs(idaCount, ID, floorID, projectID);
                            if (idaIDAry != null)
                            {
                                for (int i = 0; i < idaIDAry.Length; i++)
                                {
                                    // Indoor units are fetched only with withACs; without it the
                                    // list is replaced by an empty one.
                                    IDACUnit currIDACUnit = DownloadOneIndoorAC(idaIDAry[i], ID, floorID, projectID, withACs);
                                    currRoom.IDACUnitList.Add(currIDACUnit);
                                }
                            }
                        }
                    }
                    else
                        currRoom.IDACUnitList = new List<IDACUnit>();
                    // Init runs only after the shapes and indoor units have been added, so it sees
                    // the rebuilt lists.
                    currRoom.Init();
                    // Area is assigned after Init, so the stored value is what the room holds when
                    // it is returned, whatever Init does with Area.
                    currRoom.Area = Convert.ToSingle(roomDataDict["Area"]);
                    return currRoom;
                }
                return null;
            }
            catch (Exception e)
            {
                Logger.Write("ProjectManager中下载房间信息时出现问题,DownloadOneRoom()." + e.ToString());
                return null;
            }
        }
        /// <summary>
        /// 上传DrawBase类信息
        /// </summary>
        /// <param name="currDrawBase"></param>
        /// <param name="num"></param>
        /// <param name="roomID"></param>
        /// <param name="floorID"></param>
        /// <param name="projectID"></param>
        private static void UploadOneDrawBase(DrawBase currDrawBase, int num, int roomID, int floorID, int projectID, bool withACs)
        {
            // Flattens one shape into a dictionary and sends it; shapes have no children, so the
            // ID the service returns is not used.
            try
            {
                Dictionary<string, object> drawbaseDataDict = new Dictionary<string, object>();
                if (currDrawBase != null)
                {
                    drawbaseDataDict.Add("Num", currDrawBase.Num);
                    drawbaseDataDict.Add("RoomNum", currDrawBase.RoomNum);
                    // IsTriangle and TriangleType are derived from DrawFormType. Only a Triangle
                    // gets true and its TriangleForm value, which needs the object to be a
                    // DrawTriangle.
                    switch (currDrawBase.DrawFormType)
                    {
                        case DrawFormTypeEnum.None:
                            drawbaseDataDict.Add("IsTriangle", false);
                            drawbaseDataDict.Add("TriangleType", 0);
                            break;
                        case DrawFormTypeEnum.Rectangle:
                            drawbaseDataDict.Add("IsTriangle", false);
                            drawbaseDataDict.Add("TriangleType", 0);
                            break;
                        case DrawFormTypeEnum.Triangle:
                            drawbaseDataDict.Add("IsTriangle", true);
                            DrawTriangle drawTriangle = (DrawTriangle)currDrawBase;
                            drawbaseDataDict.Add("TriangleType", (int)drawTriangle.TriangleForm);
                            break;
                        // Any other DrawFormType is stored like a rectangle, with IsTriangle false
                        // and TriangleType 0.
                        default:
                            drawbaseDataDict.Add("IsTriangle", false);
                            drawbaseDataDict.Add("TriangleType", 0);
                            break;
                    }
                    // The shape kind is stored as its integer value; DownloadOneDrawBase builds a
                    // DrawRectangle for 1, a DrawTriangle for 2 and nothing for any other value.
                    drawbaseDataDict.Add("DrawType", (int)currDrawBase.DrawFormType);
                    drawbaseDataDict.Add("LocationX", currDrawBase.Origin.X);
                    drawbaseDataDict.Add("LocationY", currDrawBase.Origin.Y);
                    drawbaseDataDict.Add("Width", currDrawBase.Width);
                    drawbaseDataDict.Add("Length", currDrawBase.Length);
                    drawbaseDataDict.Add("LengthForSize", currDrawBase.LengthForSize);
                    drawbaseDataDict.Add("WidthForSize", currDrawBase.WidthForSize);
                    drawbaseDataDict.Add("ParentRoomID", roomID);
                    drawbaseDataDict.Add("ParentFloorID", floorID);
                    drawbaseDataDict.Add("ParentProjectID", projectID);
                    // Both the Size fields and the plain Width and Length go up, and
                    // DownloadOneDrawBase restores all four.
                    ServiceBase.Face.UploadOneDrawBase(drawbaseDataDict);
                }
            }
            catch (Exception e)
            {
                Logger.Write("ProjectManager中出现问题,UploadOneDrawBase()." + e.ToString());
            }
        }
        /// <summary>
        /// 下载DrawBase类信息
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="roomID"></param>
        /// <param name="floorID"></param>
        /// <param name="projectID"></param>
        private static DrawBase DownloadOneDrawBase(int ID, int roomID, int floorID, int projectID, bool withACs)
        {
            // Rebuilds one shape from its stored DrawType: 1 gives a DrawRectangle and 2 a
            // DrawTriangle with its TriangleForm. Any other value, a null dictionary or an
            // exception gives null.
            try
            {
                Dictionary<string, object> drawbaseDataDict = ServiceBase.Face.DownloadOneDrawBase(ID);
                if (drawbaseDataDict != null)
                {
                    // DrawType decides which concrete class is built, so the common fields are
                    // read separately in each case rather than once before the switch.
                    int drawType = (int)drawbaseDataDict["DrawType"];
                    switch (drawType)
                    {
                        // A stored 0 builds nothing and falls through to the null return.
                        case 0:
                            break;
                        case 1:
                            DrawRectangle drawRect = new DrawRectangle();
                            drawRect.Num = (int)drawbaseDataDict["Num"];
                            drawRect.RoomNum = (int)drawbaseDataDict["RoomNum"];
                            Point rPoint = new Point((int)drawbaseDataDict["LocationX"], (int)drawbaseDataDict["LocationY"]);
                            drawRect.Origin = rPoint;
                            drawRect.Width = (int)drawbaseDataDict["Width"];
                            drawRect.Length = (int)drawbaseDataDict["Length"];
                            drawRect.LengthForSize = (int)drawbaseDataDict["LengthForSize"];
                            drawRect.WidthForSize = (int)drawbaseDataDict["WidthForSize"];
                            return drawRect;
                        case 2:
                            DrawTriangle drawTri = new DrawTriangle();
                            drawTri.Num = (int)drawbaseDataDict["Num"];
                            drawTri.RoomNum = (int)drawbaseDataDict["RoomNum"];
                            Point tPoint = new Point((int)drawbaseDataDict["LocationX"], (int)drawbaseDataDict["LocationY"]);
                            drawTri.Origin = tPoint;
                            drawTri.Width = (int)drawbaseDataDict["Width"];
                            drawTri.Length = (int)drawbaseDataDict["Length"];
                            drawTri.LengthForSize = (int)drawbaseDataDict["LengthForSize"];
                            drawTri.WidthForSize = (int)drawbaseDataDict["WidthForSize"];
                            // drawType is reused to hold the triangle form. Example: 3 gives TR, 1
                            // gives BR, and a value outside 0 to 4 leaves TriangleForm as the
                            // DrawTriangle constructor set it.
                            drawType = (int)drawbaseDataDict["TriangleType"];
                            switch (drawType)
                            {
                                case 0:
                                    drawTri.TriangleForm = TriangleFormEnum.None;
                                    break;
                                case 1:
                                    drawTri.TriangleForm = TriangleFormEnum.BR;
                                    break;
                                case 2:
                                    drawTri.TriangleForm = TriangleFormEnum.BL;
                                    break;
                                case 3:
                                    drawTri.TriangleForm = TriangleFormEnum.TR;
                                    break;
                                case 4:
                                    drawTri.TriangleForm = TriangleFormEnum.TL;
                                    break;
                            }
                            return drawTri;
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                Logger.Write("ProjectManager中出现问题,DownloadOneDrawBase()." + e.ToString());
                return null;
            }
        }
        /// <summary>
        /// 上传室外机信息
        /// </summary>
        /// <param name="currODACUnit"></param>
        /// <param name="num"></param>
        /// <param name="roomID"></param>
        /// <param name="floorID"></param>
        /// <param name="projectID"></param>
        private static void UploadOneOutdoorAC(ODACUnit currODACUnit, int num, int roomID, int floorID, int projectID, bool withACs)
        {
            // Flattens one outdoor unit and sends it, then uploads each of its ConnectPoints with
            // the unit's new ID as parent and the outdoor-point flag set.
            try
            {
                Dictionary<string, object> acDataDict = new Dictionary<string, object>();
                if (currODACUnit != null)
                {
                    acDataDict.Add("Num", currODACUnit.Num);
                    acDataDict.Add("RoomNum", currODACUnit.RoomNum);
                    acDataDict.Add("FloorNum", currODACUnit.floorNum);
                    acDataDict.Add("WidthX", currODACUnit.WidthX);
                    acDataDict.Add("LengthY", currODACUnit.LengthY);
                    acDataDict.Add("LocationX", currODACUnit.Origin.X);
                    acDataDict.Add("LocationY", currODACUnit.Origin.Y);
                    acDataDict.Add("Width", currODACUnit.Width);
                    acDataDict.Add("Length", currODACUnit.Length);
                    acDataDict.Add("Corner", currODACUnit.Corner);
                    acDataDict.Add("OutdoorID", currODACUnit.ID);
                    // Null strings go up as placeholders. DownloadOneOutdoorAC compares Serial,
                    // SubSerial, ImageName and SystemNum against the same placeholders and turns
                    // them back into null.
                    acDataDict.Add("OutdoorSerial", currODACUnit.Serial == null ? "ASerial" : currODACUnit.Serial);
                    acDataDict.Add("OutdoorSubSerial", currODACUnit.SubSerial == null ? "SuperSubSerial" : currODACUnit.SubSerial);
                    acDataDict.Add("OutdoorModel", currODACUnit.Model == null ? "未知型号" : currODACUnit.Model);
                    acDataDict.Add("ImageName", currODACUnit.ImgName == null ? "outdoor" : currODACUnit.ImgName);
                    acDataDict.Add("SystemNum", currODACUnit.SystemNum == null ? "firstSystem" : currODACUnit.SystemNum);
                    // fanDirection is stored as an integer and mapped back by hand in
                    // DownloadOneOutdoorAC for 0 to 4.
                    acDataDict.Add("Direction", (int)currODACUnit.fanDirection);
                    acDataDict.Add("IsInside", currODACUnit.IsOnTheInside);
                    acDataDict.Add("LengthToIDAC", currODACUnit.LengthToFarIDAC);
                    acDataDict.Add("HeightToIDAC", currODACUnit.HighToIDAC);
                    acDataDict.Add("IsSetLength", currODACUnit.isSetlength);
                    acDataDict.Add("IsSetHeight", currODACUnit.isSetHeight);
                    // ConnPointCount lets the download request exactly that many ConnectPoint IDs;
                    // a null list stores 0.
                    acDataDict.Add("ConnPointCount", currODACUnit.connectPointList == null ? 0 : currODACUnit.connectPointList.Count);
                    acDataDict.Add("ParentRoomID", roomID);
                    acDataDict.Add("ParentFloorID", floorID);
                    acDataDict.Add("ParentProjectID", projectID);
                    acDataDict.Add("Generation", currODACUnit.Generation);
                    // A null Level goes up as a placeholder, and DownloadOneOutdoorAC reads Level
                    // back as stored, so the placeholder returns instead of null.
                    acDataDict.Add("Level", currODACUnit.Level == null ? "none" : currODACUnit.Level);

                    // The returned ID is the parent of this unit's connection points, and
                    // DownloadOneOutdoorAC passes its own record ID the same way when searching
                    // for them.
                    int odacID = ServiceBase.Face.UploadOneOutdoorAC(acDataDict);
                    // Upload ConnectPoints
                    if (currODACUnit.connectPointList != null)
                    {
                        for (int i = 0; i < currODACUnit.connectPointList.Count; i++)
                        {
                            ConnectPoint connectPoint = currODACUnit.connectPointList[i];
                            // The flag triple true, false, false marks these as outdoor-unit
                            // points; the download search uses the same triple.
                            UploadOneConnectPoint(connectPoint, i, odacID, floorID, projectID, true, false, false);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Only the exception message is logged here, not the full stack text that several
                // other methods write.
                Logger.Write("ProjectManager中出现问题,UploadOneOutdoorAC()." + e.Message);
            }
        }
        /// <summary>
        /// 下载室外机信息
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="roomID"></param>
        /// <param name="floorID"></param>
        /// <param name="projectID"></param>
        private static ODACUnit DownloadOneOutdoorAC(int ID, int roomID, int floorID, int projectID, bool withACs)
        {
            // Rebuilds one outdoor unit, restoring nulls from the placeholder strings, and
            // downloads its connection points with the outdoor-point flags. Returns null when
            // there is no dictionary or anything throws.
            try
            {
                ODACUnit newODAC = new ODACUnit();
                Dictionary<string, object> acDataDict = ServiceBase.Face.DownloadOneOutdoorAC(ID);
                if (acDataDict != null)
                {
                    // Only the frame-selection flag is cleared here; it is not part of the stored
                    // data.
                    newODAC.IsFrameChoose = false;
                    newODAC.Num = (int)acDataDict["Num"];
                    newODAC.RoomNum = (int)acDataDict["RoomNum"];
                    newODAC.floorNum = (int)acDataDict["FloorNum"];
                    newODAC.WidthX = (int)acDataDict["WidthX"];
                    newODAC.LengthY = (int)acDataDict["LengthY"];
                    Point point = new Point((int)acDataDict["LocationX"], (int)acDataDict["LocationY"]);
                    newODAC.Origin = point;
                    newODAC.Width = (int)acDataDict["Width"];
                    newODAC.Length = (int)acDataDict["Length"];
                    newODAC.Corner = (int)acDataDict["Corner"];
                    newODAC.ID = (int)acDataDict["OutdoorID"];
                    newODAC.Generation = (int)acDataDict["Generation"];
                    newODAC.Level = (string)acDataDict["Level"];

                    // Placeholder check: a stored value equal to the upload's null placeholder
                    // becomes null, and any other string is kept as it is.
                    if ((string)acDataDict["OutdoorSerial"] == "ASerial")
                        newODAC.Serial = null;
                    else
                        newODAC.Serial = (string)acDataDict["OutdoorSerial"];
                    if ((string)acDataDict["OutdoorSubSerial"] == "SuperSubSerial")
                        newODAC.SubSerial = null;
                    else
                        newODAC.SubSerial = (string)acDataDict["OutdoorSubSerial"];
                    if ((string)acDataDict["OutdoorModel"] == "NB123")
                        newODAC.Model = null;
                    else
                        newODAC.Model = (string)acDataDict["OutdoorModel"];
                    if ((string)acDataDict["ImageName"] == "outdoor")
                        newODAC.ImgName = null;
                    else
                        newODAC.ImgName = (string)acDataDict["ImageName"];
                    if ((string)acDataDict["SystemNum"] == "firstSystem")
                        newODAC.SystemNum = null;
                    else
                        newODAC.SystemNum = (string)acDataDict["SystemNum"];
                    // Example: a stored 3 gives Left, while a value outside 0 to 4 leaves
                    // fanDirection at the ODACUnit default.
                    switch ((int)acDataDict["Direction"])
                    {
                        case 0:
                            newODAC.fanDirection = DirectionEnum.None;
                            break;
                        case 1:
                            newODAC.fanDirection = DirectionEnum.Top;
                            break;
                        case 2:
                            newODAC.fanDirection = DirectionEnum.Bottom;
                            break;
                        case 3:
                            newODAC.fanDirection = DirectionEnum.Left;
                            break;
                        case 4:
                            newODAC.fanDirection = DirectionEnum.Right;
                            break;
                    }
                    newODAC.IsOnTheInside = (bool)acDataDict["IsInside"];
                    // The length and height to the indoor side go through Convert.ToSingle, so any
                    // numeric type returned by the service is accepted.
                    newODAC.LengthToFarIDAC = Convert.ToSingle(acDataDict["LengthToIDAC"]);
                    newODAC.HighToIDAC = Convert.ToSingle(acDataDict["HeightToIDAC"]);
                    newODAC.isSetlength = (bool)acDataDict["IsSetLength"];
                    newODAC.isSetHeight = (bool)acDataDict["IsSetHeight"];
                    int conPointCount = (int)acDataDict["ConnPointCount"];
                    // Download ConnectPoints
                    if (conPointCount > 0)
                    {
                        // The search is keyed by this record's ID plus the flag triple, which must
                        // match the triple UploadOneOutdoorAC used when storing the points.
                        int[] connPointAry = ServiceBase.Face.SearchConnectPoints(conPointCount, ID, floorID, projectID, true, false, false);
                        if (connPointAry != null)
                        {
                            for (int i = 0; i < connPointAry.Length; i++)
                            {
                                ConnectPoint newConnP = DownloadOneConnectPoint(connPointAry[i], ID, floorID, projectID, true, false, false);
                                newODAC.connectPointList.Add(newConnP);
                            }
                        }
                    }
                    return newODAC;
                }
                return null;
            }
            catch (Exception e)
            {
                Logger.Write("ProjectManager中出现问题,DownloadOneOutdoorAC()." + e.Message);
                return null;
            }
        }
        /// <summary>
        /// 上传室内机信息
        /// </summary>
        /// <param name="currIDACUnit"></param>
        /// <param name="num"></param>
        /// <param name="roomID"></param>
        /// <param name="floorID"></param>
        /// <param name="projectID"></param>
        private static void UploadOneIndoorAC(IDACUnit currIDACUnit, int num, int roomID, int floorID, int projectID, bool withACs)
        {
            // Flattens one indoor unit and sends it under its room, then uploads its ConnectPoints
            // with the indoor-point flag set; unlike the outdoor unit, no RoomNum key is written.
            try
            {
                Dictionary<string, object> acDataDict = new Dictionary<string, object>();
                if (currIDACUnit != null)
                {
                    acDataDict.Add("Num", currIDACUnit.Num);
                    acDataDict.Add("FloorNum", currIDACUnit.floorNum);
                    acDataDict.Add("WidthX", currIDACUnit.WidthX);
                    acDataDict.Add("LengthY", currIDACUnit.LengthY);
                    acDataDict.Add("LocationX", currIDACUnit.Origin.X);
                    acDataDict.Add("LocationY", currIDACUnit.Origin.Y);
                    acDataDict.Add("Width", currIDACUnit.Width);
                    acDataDict.Add("Length", currIDACUnit.Length);
                    acDataDict.Add("Corner", currIDACUnit.Corner);
                    acDataDict.Add("IndoorID", currIDACUnit.ID);
                    // The Serial placeholder differs from the outdoor one, and DownloadOneIndoorAC
                    // compares against this exact string when turning it back into null.
                    acDataDict.Add("IndoorSerial", currIDACUnit.Serial == null ? "AASerial" : currIDACUnit.Serial);
                    acDataDict.Add("IndoorSubSerial", currIDACUnit.SubSerial == null ? "SuperSubSerial" : currIDACUnit.SubSerial);
                    acDataDict.Add("IndoorModel", currIDACUnit.Model == null ? "未知型号" : currIDACUnit.Model);
                    acDataDict.Add("ImageName", currIDACUnit.ImgName == null ? "indoor" : currIDACUnit.ImgName);
                    acDataDict.Add("SystemNum", currIDACUnit.SystemNum == null ? "secondSystem" : currIDACUnit.SystemNum);
                    acDataDict.Add("Direction", (int)currIDACUnit.fanDirection);
                    acDataDict.Add("ConnPointCount", currIDACUnit.connectPointList == null ? 0 : currIDACUnit.connectPointList.Count);
                    acDataDict.Add("ParentRoomID", roomID);
                    acDataDict.Add("ParentFloorID", floorID);
                    acDataDict.Add("ParentProjectID", projectID);
                    acDataDict.Add("Generation", currIDACUnit.Generation);
                    // A null Level goes up as a placeholder, and DownloadOneIndoorAC reads Level
                    // back as stored.
                    acDataDict.Add("Level", currIDACUnit.Level == null ? "未知套餐" : currIDACUnit.Level);

                    int idacID = ServiceBase.Face.UploadOneIndoorAC(acDataDict);
                    // Upload ConnectPoints
                    if (currIDACUnit.connectPointList != null)
                    {
                        for (int i = 0; i < currIDACUnit.connectPointList.Count; i++)
                        {
                            ConnectPoint connectPoint = currIDACUnit.connectPointList[i];
                            // The flag triple false, true, false marks indoor-unit points, and
                            // DownloadOneIndoorAC searches with the same triple.
                            UploadOneConnectPoint(connectPoint, i, idacID, floorID, projectID, false, true, false);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write("ProjectManager中出现问题,UploadOneIndoorAC()." + e.Message);
            }
        }
        /// <summary>
        /// 下载室内机信息
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="roomID"></param>
        /// <param name="floorID"></param>
        /// <param name="projectID"></param>
        private static IDACUnit DownloadOneIndoorAC(int ID, int roomID, int floorID, int projectID, bool withACs)
        {
            // Rebuilds one indoor unit, restoring nulls from the placeholders, and downloads its
            // connection points with the indoor-point flags. Returns null when there is no
            // dictionary or anything throws.
            try
            {
                IDACUnit newIDAC = new IDACUnit();
                // UnitId is given a fresh Guid before the dictionary is fetched; it is not read
                // from the stored data, so each download yields a new identity.
                newIDAC.UnitId = Guid.NewGuid();
                Dictionary<string, object> acDataDict = ServiceBase.Face.DownloadOneIndoorAC(ID);
                if (acDataDict != null)
                {
                    newIDAC.Num = (int)acDataDict["Num"];
                    newIDAC.floorNum = (int)acDataDict["FloorNum"];
                    newIDAC.WidthX = (int)acDataDict["WidthX"];
                    newIDAC.LengthY = (int)acDataDict["LengthY"];
                    Point point = new Point((int)acDataDict["LocationX"], (int)acDataDict["LocationY"]);
                    newIDAC.Origin = point;
                    newIDAC.Width = (int)acDataDict["Width"];
                    newIDAC.Length = (int)acDataDict["Length"];
                    newIDAC.Corner = (int)acDataDict["Corner"];
                    newIDAC.ID = (int)acDataDict["IndoorID"];
                    newIDAC.Generation = (int)acDataDict["Generation"];
                    newIDAC.Level = (string)acDataDict["Level"];
                    // Same placeholder rule as the outdoor unit, but using the indoor
                    // placeholders; for example, a stored Serial equal to the indoor placeholder
                    // becomes null.
                    if ((string)acDataDict["IndoorSerial"] == "AASerial")
                        newIDAC.Serial = null;
                    else
                        newIDAC.Serial = (string)acDataDict["IndoorSerial"];
                    if ((string)acDataDict["IndoorSubSerial"] == "SuperSubSerial")
                        newIDAC.SubSerial = null;
                    else
                        newIDAC.SubSerial = (string)acDataDict["IndoorSubSerial"];
                    if ((string)acDataDict["IndoorModel"] == "OhMyGod")
                        newIDAC.Model = null;
                    else
                        newIDAC.Model = (string)acDataDict["IndoorModel"];
                    if ((string)acDataDict["ImageName"] == "indoor")
                        newIDAC.ImgName = null;
                    else
                        newIDAC.ImgName = (string)acDataDict["ImageName"];
                    if ((string)acDataDict["SystemNum"] == "secondSystem")
                        newIDAC.SystemNum = null;
                    else
                        newIDAC.SystemNum = (string)acDataDict["SystemNum"];
                    // Direction 0 to 4 maps to the enum by hand; any other stored value leaves
                    // fanDirection unchanged.
                    switch ((int)acDataDict["Direction"])
                    {
                        case 0:
                            newIDAC.fanDirection = DirectionEnum.None;
                            break;
                        case 1:
                            newIDAC.fanDirection = DirectionEnum.Top;
                            break;
                        case 2:
                            newIDAC.fanDirection = DirectionEnum.Bottom;
                            break;
                        case 3:
                            newIDAC.fanDirection = DirectionEnum.Left;
                            break;
                        case 4:
                            newIDAC.fanDirection = DirectionEnum.Right;
                            break;
                    }
                    int conPointCount = (int)acDataDict["ConnPointCount"];
                    // Download ConnectPoints
                    if (conPointCount > 0)
                    {
                        // The indoor-point triple here has to match UploadOneIndoorAC, or the
                        // search returns the points of another kind.
                        int[] connPointAry = ServiceBase.Face.SearchConnectPoints(conPointCount, ID, floorID, projectID, false, true, false);
                        if (connPointAry != null)
                        {
                            for (int i = 0; i < connPointAry.Length; i++)
                            {
                                ConnectPoint newConnP = DownloadOneConnectPoint(connPointAry[i], ID, floorID, projectID, false, true, false);
                                newIDAC.connectPointList.Add(newConnP);
                            }
                        }
                    }
                    return newIDAC;
                }
                return null;
            }
            catch (Exception e)
            {
                Logger.Write("ProjectManager中出现问题,DownloadOneIndoorAC()." + e.Message);
                return null;
            }
        }
        /// <summary>
        /// 上传分歧管信息
        /// </summary>
        /// <param name="currBranchUnit"></param>
        /// <param name="num"></param>
        /// <param name="roomID"></param>
        /// <param name="floorID"></param>
        /// <param name="projectID"></param>
        private static void UploadOneBranch(BranchUnit currBranchUnit, int num, int roomID, int floorID, int projectID, bool withACs)
        {
            // Flattens one branch and sends it, then uploads its ConnectPoints with the
            // branch-point flag set; like outdoor units, branches arrive with room ID 0 from
            // UploadOneFloor.
            try
            {
                Dictionary<string, object> branchDataDict = new Dictionary<string, object>();
                if (currBranchUnit != null)
                {
                    branchDataDict.Add("Num", currBranchUnit.Num);
                    branchDataDict.Add("RoomNum", currBranchUnit.RoomNum);
                    branchDataDict.Add("FloorNum", currBranchUnit.floorNum);
                    branchDataDict.Add("LocationX", currBranchUnit.Origin.X);
                    branchDataDict.Add("LocationY", currBranchUnit.Origin.Y);
                    branchDataDict.Add("Width", currBranchUnit.Width);
                    branchDataDict.Add("Length", currBranchUnit.Length);
                    branchDataDict.Add("Corner", currBranchUnit.Corner);
                    branchDataDict.Add("BranchID", currBranchUnit.ID);
                    // Sort, Model and SystemNum go up with placeholders for null, and
                    // DownloadOneBranch maps each of the three back to null.
                    branchDataDict.Add("BranchSort", currBranchUnit.Sort == null ? "CSort" : currBranchUnit.Sort);
                    branchDataDict.Add("BranchModel", currBranchUnit.Model == null ? "NX123" : currBranchUnit.Model);
                    branchDataDict.Add("SystemNum", currBranchUnit.SystemNum == null ? "thirdSystem" : currBranchUnit.SystemNum);
                    branchDataDict.Add("ConnPointCount", currBranchUnit.connectPointList == null ? 0 : currBranchUnit.connectPointList.Count);
                    branchDataDict.Add("ParentRoomID", roomID);
                    branchDataDict.Add("ParentFloorID", floorID);
                    branchDataDict.Add("ParentProjectID", projectID);
                    branchDataDict.Add("Generation", currBranchUnit.Generation);
                    // A null Level goes up as a placeholder, and DownloadOneBranch reads Level
                    // back as stored.
                    branchDataDict.Add("Level", currBranchUnit.Level == null ? "未知套餐" : currBranchUnit.Level);

                    int branchID = ServiceBase.Face.UploadOneBranch(branchDataDict);
                    // Upload ConnectPoints
                    if (currBranchUnit.connectPointList != null)
                    {
                        for (int i = 0; i < currBranchUnit.connectPointList.Count; i++)
                        {
                            ConnectPoint connectPoint = currBranchUnit.connectPointList[i];
                            // The flag triple false, false, true marks branch points, and
                            // DownloadOneBranch searches with the same triple.
                            UploadOneConnectPoint(connectPoint, i, branchID, floorID, projectID, false, false, true);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write("ProjectManager中出现问题,UploadOneBranch()." + e.ToString());
            }
        }
        /// <summary>
        /// 下载分歧管信息
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="roomID"></param>
        /// <param name="floorID"></param>
        /// <param name="projectID"></param>
        private static BranchUnit DownloadOneBranch(int ID, int roomID, int floorID, int projectID, bool withACs)
        {
            // Rebuilds one branch, restoring the three placeholder strings to null, and downloads
            // its connection points with the branch-point flags. Returns null when there is no
            // dictionary or anything throws.
            try
            {
                BranchUnit newBranchUnit = new BranchUnit();
                Dictionary<string, object> branchDataDict = ServiceBase.Face.DownloadOneBranch(ID);
                if (branchDataDict != null)
                {
                    newBranchUnit.IsFrameChoose = false;
                    newBranchUnit.Num = (int)branchDataDict["Num"];
                    newBranchUnit.RoomNum = (int)branchDataDict["RoomNum"];
                    newBranchUnit.floorNum = (int)branchDataDict["FloorNum"];
                    Point point = new Point((int)branchDataDict["LocationX"], (int)branchDataDict["LocationY"]);
                    newBranchUnit.Origin = point;
                    newBranchUnit.Width = (int)branchDataDict["Width"];
                    newBranchUnit.Length = (int)branchDataDict["Length"];
                    newBranchUnit.Corner = (int)branchDataDict["Corner"];
                    newBranchUnit.ID = (int)branchDataDict["BranchID"];
                    newBranchUnit.Generation = (int)branchDataDict["Generation"];
                    newBranchUnit.Level = (string)branchDataDict["Level"];

                    // Example: a stored Sort equal to the placeholder becomes null, while any
                    // other value is kept as it is.
                    if ((string)branchDataDict["BranchSort"] == "CSort")
                        newBranchUnit.Sort = null;
                    else
                        newBranchUnit.Sort = (string)branchDataDict["BranchSort"];
                    if ((string)branchDataDict["BranchModel"] == "NX123")
                        newBranchUnit.Model = null;
                    else
                        newBranchUnit.Model = (string)branchDataDict["BranchModel"];
                    if ((string)branchDataDict["SystemNum"] == "thirdSystem")
                        newBranchUnit.SystemNum = null;
                    else
                        newBranchUnit.SystemNum = (string)branchDataDict["SystemNum"];
                    int conPointCount = (int)branchDataDict["ConnPointCount"];
                    // Download ConnectPoints
                    if (conPointCount > 0)
                    {
                        // The search uses this branch record's ID as parent together with the
                        // branch triple written by UploadOneBranch.
                        int[] connPointAry = ServiceBase.Face.SearchConnectPoints(conPointCount, ID, floorID, projectID, false, false, true);
                        if (connPointAry != null)
                        {
                            for (int i = 0; i < connPointAry.Length; i++)
                            {
                                ConnectPoint newConnP = DownloadOneConnectPoint(connPointAry[i], ID, floorID, projectID, false, false, true);
                                newBranchUnit.connectPointList.Add(newConnP);
                            }
                        }
                    }
                    return newBranchUnit;
                }
                return null;
            }
            catch (Exception e)
            {
                Logger.Write("ProjectManager中出现问题,DownloadOneBranch()." + e.ToString());
                return null;
            }
        }
        /// <summary>
        /// 上传ConnectLine对象
        /// </summary>
        /// <param name="currConnLine"></param>
        /// <param name="num"></param>
        /// <param name="floorID"></param>
        /// <param name="projectID"></param>
        private static void UploadOneConnectLine(ConnectLine currConnLine, int num, int floorID, int projectID)
        {
            // Flattens one connecting line and sends it; lines have no children, so the ID the
            // service returns is not used.
            try
            {
                Dictionary<string, object> connLineDataDict = new Dictionary<string, object>();
                if (currConnLine != null)
                {
                    // Num is the line's index in the floor list as passed by UploadOneFloor, not a
                    // field of the line, and DownloadOneConnectLine does not read it back.
                    connLineDataDict.Add("Num", num);
                    connLineDataDict.Add("IsCanMoved", currConnLine.isCanMoved);
                    // Both the prime head and tail points and the current head and tail points are
                    // stored, each as separate X and Y entries.
                    connLineDataDict.Add("PrimeHeadPointX", currConnLine.primeHeadPoint.X);
                    connLineDataDict.Add("PrimeHeadPointY", currConnLine.primeHeadPoint.Y);
                    connLineDataDict.Add("PrimeTailPointX", currConnLine.primeTailPoint.X);
                    connLineDataDict.Add("PrimeTailPointY", currConnLine.primeTailPoint.Y);
                    connLineDataDict.Add("HeadPointX", currConnLine.headPoint.X);
                    connLineDataDict.Add("HeadPointY", currConnLine.headPoint.Y);
                    connLineDataDict.Add("TailPointX", currConnLine.tailPoint.X);
                    connLineDataDict.Add("TailPointY", currConnLine.tailPoint.Y);
                    connLineDataDict.Add("ParentFloorID", floorID);
                    connLineDataDict.Add("ParentProjectID", projectID);

                    // Each line is tied to its floor and project only; DownloadOneFloor finds it
                    // again through SearchConnectLines with the same two IDs.
                    ServiceBase.Face.UploadOneConnectLine(connLineDataDict);
                }
            }
            catch (Exception e)
            {
                Logger.Write("ProjectManager中出现问题,UploadOneConnectLine()." + e.ToString());
            }
        }
        /// <summary>
        /// 下载ConnectLine对象
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="floorID"></param>
        /// <param name="projectID"></param>
        private static ConnectLine DownloadOneConnectLine(int ID, int floorID, int projectID)
        {
            // Rebuilds one connecting line's four points and its movable flag; returns null when
            // there is no dictionary or anything throws.
            try
            {
                ConnectLine newCL = new ConnectLine();
                Dictionary<string, object> connLineDataDict = ServiceBase.Face.DownloadOneConnectLine(ID);
                if (connLineDataDict != null)
                {
                    // The selection flag is cleared because it is session state and is not stored.
                    newCL.isSelected = false;
                    newCL.isCanMoved = (bool)connLineDataDict["IsCanMoved"];
                    Point point1 = new Point { X = (int)connLineDataDict["PrimeHeadPointX"], Y = (int)connLineDataDict["PrimeHeadPointY"] };
                    newCL.primeHeadPoint = point1;
                    Point point2 = new Point { X = (int)connLineDataDict["PrimeTailPointX"], Y = (int)connLineDataDict["PrimeTailPointY"] };
                    newCL.primeTailPoint = point2;
                    Point point3 = new Point((int)connLineDataDict["HeadPointX"], (int)connLineDataDict["HeadPointY"]);
                    newCL.headPoint = point3;
                    Point point4 = new Point((int)connLineDataDict["TailPointX"], (int)connLineDataDict["TailPointY"]);
                    newCL.tailPoint = point4;
                    // The line is returned with only the stored fields and isSelected set; other
                    // ConnectLine members keep their constructor values.
                    return newCL;
                }
                return null;
            }
            catch (Exception e)
            {
                Logger.Write("ProjectManager中出现问题,DownloadOneConnectLine()." + e.ToString());
                return null;
            }
        }
        /// <summary>
        /// 上传ConnectPoint对象
        /// </summary>
        /// <param name="currConnPoint"></param>
        /// <param name="num"></param>
        /// <param name="parentID"></param>
        /// <param name="floorID"></param>
        /// <param name="projectID"></param>
        private static void UploadOneConnectPoint(ConnectPoint currConnPoint, int num, int parentID, int floorID, int projectID,
            bool isODACPoint, bool isIDACPoint, bool isBranchPoint)
        {
            // Flattens one connection point plus its tail-unit data and sends it under its parent
            // unit; the three flags record which kind of unit the parent is.
            try
            {
                Dictionary<string, object> connPointDataDict = new Dictionary<string, object>();
                if (currConnPoint != null)
                {
                    // Every call in this class sets exactly one of the three flags, and the
                    // download search filters on the same triple, so the flags act as the parent's
                    // type tag.
                    connPointDataDict.Add("IsODACPoint", isODACPoint);
                    connPointDataDict.Add("IsIDACPoint", isIDACPoint);
                    connPointDataDict.Add("IsBranchPoint", isBranchPoint);
                    connPointDataDict.Add("IsMatch", currConnPoint.isMatch);
                    connPointDataDict.Add("IsHighLight", currConnPoint.isHighlight);
                    // Position, the unit name, the towards value and NumCorresp go up with
                    // placeholders for null, and DownloadOneConnectPoint turns each placeholder
                    // back into null.
                    connPointDataDict.Add("Position", currConnPoint.Position == null ? "top" : currConnPoint.Position);
                    connPointDataDict.Add("RoomNum", currConnPoint.roomNum);
                    connPointDataDict.Add("ConnUnitName", currConnPoint.conUnitName == null ? "ET" : currConnPoint.conUnitName);
                    connPointDataDict.Add("ConnUnitTowards", currConnPoint.conUnitTowards == null ? "South" : currConnPoint.conUnitTowards);
                    connPointDataDict.Add("HeadPointX", currConnPoint.headPoint.X);
                    connPointDataDict.Add("HeadPointY", currConnPoint.headPoint.Y);
                    connPointDataDict.Add("NumCorresp", currConnPoint.numCorresp == null ? "deepth" : currConnPoint.numCorresp);
                    connPointDataDict.Add("LiquidTubeDiameter", currConnPoint.LiquidTubeDiameter);
                    connPointDataDict.Add("GasTubeDiameter", currConnPoint.GasTubeDiameter);
                    // The tail unit is flattened into the same dictionary, so a point and its tail
                    // are stored as one record.
                    if (currConnPoint.tailUnit != null)
                    {
                        connPointDataDict.Add("TailUnitNum", currConnPoint.tailUnit.Num);
                        connPointDataDict.Add("TailUnitSubSerial", currConnPoint.tailUnit.subSerial == null ? "tailSerial" : currConnPoint.tailUnit.subSerial);
                        connPointDataDict.Add("TailUnitFloorNum", currConnPoint.tailUnit.floorNum);
                        connPointDataDict.Add("TailUnitRoomNum", currConnPoint.tailUnit.roomNum);
                        connPointDataDict.Add("TailUnitSystemNum", currConnPoint.tailUnit.SystemNum == null ? "forthSystem" : currConnPoint.tailUnit.SystemNum);
                        connPointDataDict.Add("IsDrawConnLine", currConnPoint.tailUnit.isDrawConLine);
                        connPointDataDict.Add("TailUnitPosition", currConnPoint.tailUnit.Position == null ? "top" : currConnPoint.tailUnit.Position);

                        connPointDataDict.Add("TailUnitConnUnitName", currConnPoint.tailUnit.conUnitName == null ? "ET" : currConnPoint.tailUnit.conUnitName);
                        connPointDataDict.Add("TailUnitTowards", currConnPoint.tailUnit.conUnitTowards == null ? "South" : currConnPoint.tailUnit.conUnitTowards);
                        connPointDataDict.Add("TailPointX", currConnPoint.tailUnit.tailPoint.X);
                        connPointDataDict.Add("TailPointY", currConnPoint.tailUnit.tailPoint.Y);
                    }
                    else
                    {
                        // With no tail unit, the numbers are stored as -1 and the strings as the
                        // tail placeholders, so DownloadOneConnectPoint always finds every tail
                        // key present.
                        connPointDataDict.Add("TailUnitNum", -1);
                        connPointDataDict.Add("TailUnitSubSerial", "tailSerial");
                        connPointDataDict.Add("TailUnitFloorNum", -1);
                        connPointDataDict.Add("TailUnitRoomNum", -1);
                        connPointDataDict.Add("TailUnitSystemNum", "forthSystem");
                        connPointDataDict.Add("IsDrawConnLine", false);
                        connPointDataDict.Add("TailUnitPosition", "top");
                        connPointDataDict.Add("TailUnitConnUnitName", "ET");
                        connPointDataDict.Add("TailUnitTowards", "South");
                        connPointDataDict.Add("TailPointX", 0);
                        connPointDataDict.Add("TailPointY", 0);
                    }
                    // ParentUnitID holds the ID of the outdoor unit, indoor unit or branch that
                    // owns the point; the flags above say which.
                    connPointDataDict.Add("ParentUnitID", parentID);
                    connPointDataDict.Add("ParentFloorID", floorID);
                    connPointDataDict.Add("ParentProjectID", projectID);
                    // Points have no children, so the ID the service returns is not used.
                    ServiceBase.Face.UploadOneConnectPoint(connPointDataDict);
                }
            }
            catch (Exception e)
            {
                Logger.Write("ProjectManager中出现问题,UploadOneConnectPoint()." + e.ToString());
            }
        }
        /// <summary>
        /// 下载ConnectPoint对象
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="parentID"></param>
        /// <param name="floorID"></param>
        /// <param name="projectID"></param>
        /// <param name="isODACPoint"></param>
        /// <param name="isIDACPoint"></param>
        private static ConnectPoint DownloadOneConnectPoint(int ID, int parentID, int floorID, int projectID,
            bool isODACPoint, bool isIDACPoint, bool isBranchPoint)
        {
            // Rebuilds one connection point and always attaches a CorrespondUnit built from the
            // tail keys; returns null when there is no dictionary or anything throws.
            try
            {
                ConnectPoint newConnPoint = new ConnectPoint();
                Dictionary<string, object> connPointDataDict = ServiceBase.Face.DownloadOneConnectPoint(ID);
                if (connPointDataDict != null)
                {
                    newConnPoint.isSelected = false;
                    newConnPoint.isMatch = (bool)connPointDataDict["IsMatch"];
                    newConnPoint.isHighlight = (bool)connPointDataDict["IsHighLight"];
                    // Each placeholder compared here is the one UploadOneConnectPoint writes for a
                    // null value; a stored placeholder becomes null, and anything else is kept.
                    if ((string)connPointDataDict["Position"] == "top")
                        newConnPoint.Position = null;
                    else
                        newConnPoint.Position = (string)connPointDataDict["Position"];
                    newConnPoint.roomNum = (int)connPointDataDict["RoomNum"];
                    if ((string)connPointDataDict["ConnUnitName"] == "ET")
                        newConnPoint.conUnitName = null;
                    else
                        newConnPoint.conUnitName = (string)connPointDataDict["ConnUnitName"];
                    if ((string)connPointDataDict["ConnUnitTowards"] == "South")
                        newConnPoint.conUnitTowards = null;
                    else
                        newConnPoint.conUnitTowards = (string)connPointDataDict["ConnUnitTowards"];
                    Point point = new Point((int)connPointDataDict["HeadPointX"], (int)connPointDataDict["HeadPointY"]);
                    newConnPoint.headPoint = point;
                    if ((string)connPointDataDict["NumCorresp"] == "deepth")
                        newConnPoint.numCorresp = null;
                    else
                        newConnPoint.numCorresp = (string)connPointDataDict["NumCorresp"];
                    newConnPoint.LiquidTubeDiameter = Convert.ToSingle(connPointDataDict["LiquidTubeDiameter"]);
                    newConnPoint.GasTubeDiameter = Convert.ToSingle(connPointDataDict["GasTubeDiameter"]);
                    newConnPoint.isHighlight = (bool)connPointDataDict["IsHighLight"];
                    // A CorrespondUnit is created whether or not the uploaded point had a tail
                    // unit, so a missing tail comes back as a unit with Num -1 rather than as
                    // null.
                    CorrespondUnit curresPUnit = new CorrespondUnit();
                    // Example: a point uploaded without a tail returns with Num, floorNum and
                    // roomNum at -1, null strings and a tail point at the origin.
                    curresPUnit.Num = (int)connPointDataDict["TailUnitNum"];
                    if ((string)connPointDataDict["TailUnitSubSerial"] == "tailSerial")
                        curresPUnit.subSerial = null;
                    else
                        curresPUnit.subSerial = (string)connPointDataDict["TailUnitSubSerial"];
                    curresPUnit.floorNum = (int)connPointDataDict["TailUnitFloorNum"];
                    curresPUnit.roomNum = (int)connPointDataDict["TailUnitRoomNum"];
                    if ((string)connPointDataDict["TailUnitSystemNum"] == "forthSystem")
                        curresPUnit.SystemNum = null;
                    else
                        curresPUnit.SystemNum = (string)connPointDataDict["TailUnitSystemNum"];
                    curresPUnit.isDrawConLine = (bool)connPointDataDict["IsDrawConnLine"];
                    if ((string)connPointDataDict["TailUnitPosition"] == "top")
                        curresPUnit.Position = null;
                    else
                        curresPUnit.Position = (string)connPointDataDict["TailUnitPosition"];
                    if ((string)connPointDataDict["TailUnitConnUnitName"] == "ET")
                        curresPUnit.conUnitName = null;
                    else
                        curresPUnit.conUnitName = (string)connPointDataDict["TailUnitConnUnitName"];
                    curresPUnit.conUnitTowards = (string)connPointDataDict["TailUnitTowards"];
                    if ((string)connPointDataDict["TailUnitTowards"] == "South")
                        curresPUnit.conUnitTowards = null;
                    else
                        curresPUnit.conUnitTowards = (string)connPointDataDict["TailUnitTowards"];
                    // The tail point is rebuilt from two separate integers, as are all points in
                    // this class.
                    Point point1 = new Point((int)connPointDataDict["TailPointX"], (int)connPointDataDict["TailPointY"]);
                    curresPUnit.tailPoint = point1;
                    newConnPoint.tailUnit = curresPUnit;
                    // The rebuilt point is added to its parent unit's connectPointList by the
                    // calling download method.
                    return newConnPoint;
                }
                return null;
            }
            catch (Exception e)
            {
                // Any failure while reading a key or unboxing a value is logged, and null is
                // returned, which the caller adds to the list.
                Logger.Write("ProjectManager中出现问题,DownloadOneConnectPoint()." + e.ToString());
                return null;
            }
        }
        #endregion
    }
}
